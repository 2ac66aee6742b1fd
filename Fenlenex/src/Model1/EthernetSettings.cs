/*
 * Holds a drive's network configuration (DHCP flag, host name, address, gateway, mask) as
 * parameter objects and moves it between this model and the drive through the DriveIO helpers and
 * the ACSCommAPI singleton. Whether the settings can be read or written depends on the static
 * HWStatus flags, which all instances share: both transfers do nothing unless the autonegotiation
 * flag is set. Sending writes the DHCP flag first and, only when DHCP is off, the host name and
 * any changed address triple, using a gateway-reset sequence that keeps going past drive errors.
 * The MAC address is read from the drive on every access, and Phy is excluded from XML
 * serialization.
 */
using System;
using Fenlenex.Units;
using ACSCommLink;
using ACSModel;
using System.Xml.Serialization;
using Fenlenex.Application;

namespace Fenlenex.Model1
{
    public class EthernetSettings : DriveIO
    {
        /// <summary>
        /// Static, so setting it for one instance changes availability for every instance.
        /// </summary>
        public static ACSCommAPI.HWSTATType HWStatus
        {
            get;
            set;
        }

        public bool isAvailable()
        {
            return HWStatus.HasFlag(ACSCommAPI.HWSTATType.AUTONEGOTIATION_AVAILABLE);
        }

        public bool isPHYOverI2CAvailable()
        {
            return HWStatus.HasFlag(ACSCommAPI.HWSTATType.PHYI2C_AVAILABLE);
        }

        public BoolParameter DHCPEnabled
        {
            get;
            set;
        }

        public StringParameter HostName
        {
            get;
            set;
        }

        public StringParameter IPAddr
        {
            get;
            set;
        }

        public StringParameter IPGateway
        {
            get;
            set;
        }

        public StringParameter IPMask
        {
            get;
            set;
        }

        public StringParameter MACAddr
        {
            get
            {
                StringParameter ret = new StringParameter();
                // Queries the drive on each get and wraps the reply in a fresh StringParameter;
                // there is no setter.
                ret.Value = ACSCommAPI.Instance.MACADDR.Get().ResponseValueString();
                return ret;
            }
        }

        /// <summary>
        /// The PHY hardware ethernet physical layer settings.
        /// </summary>
        [XmlIgnore()] // because PHY may not be available, we'll handle it separately.
        public PHY Phy
        {
            get;
            set;
        }

        public EthernetSettings()
            : base()
        {
            DHCPEnabled = new BoolParameter();
            HostName = new StringParameter();
            IPAddr = new StringParameter();
            IPGateway = new StringParameter();
            IPMask = new StringParameter();
            Phy = new PHY();

        }

        public ACSCommAPI.DHCPSTATType CurrentDHCPSTAT()
        {
            // In simulation, the drive is not queried and the status is reported as unknown.
            if (isDriveIOSimulated == true)
            {
                return ACSCommAPI.DHCPSTATType.DHCP_UNKNOWN;
            }
            return ACSCommAPI.Instance.CurrentDHCPSTAT();
        }

        public void SendSettingsToDrive()
        {
            if (okToSend() == true && isAvailable() == true)
            {
                SendDriveValue(ACSCommAPI.Instance.DHCPEN, DHCPEnabled);
                
                // With DHCP on, only the DHCP flag is sent, and the host name and address fields
                // are left as they are on the drive.
                if (DHCPEnabled.Value == false)
                {
                    SendDriveValue(ACSCommAPI.Instance.HOSTNAME, HostName);

                    if (IPAddr.IsModified == true || IPGateway.IsModified == true || IPMask.IsModified == true)
                    {
                        // when we do this sequence, the drive may throw an exception when setting the IPGW (if modified),
                        // so each value is sent through a try/catch
                        if (IPAddr.Value.Length > 0 && IPGateway.Value.Length > 0 && IPMask.Value.Length > 0)
                        {
                            StringParameter defaultGW = new StringParameter();
                            defaultGW.Value = "0.0.0.0";
                            TrySendDriveValue(ACSCommAPI.Instance.IPGW, defaultGW);

                            TrySendDriveValue(ACSCommAPI.Instance.IPADDR, IPAddr);
                            // Forced so the real gateway is resent at the end even when only the
                            // address or mask changed, since the drive's gateway was just
                            // overwritten with 0.0.0.0.
                            IPGateway.IsModified = true;

                            TrySendDriveValue(ACSCommAPI.Instance.IPMASK, IPMask);
                            TrySendDriveValue(ACSCommAPI.Instance.IPGW, IPGateway);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Skips the send in simulation or when the value is unmodified. Any exception is
        /// swallowed, so the remaining steps still run and the caller is not told that a value
        /// failed.
        /// </summary>
        protected void TrySendDriveValue(ACSCommLink.ACSReadableWritableParameter param, StringParameter value)
        {
            if (isDriveIOSimulated == false && value.IsModified == true)
            {
                try
                {
                    SendDriveValue(param, value);
                }
                catch (System.Exception)
                {
                }
            }
        }

        public void ReadSettingsFromDrive()
        {
            if (isAvailable() == true)
            {
                // The DHCP flag and address fields are read back in the same order they are sent,
                // followed by the drive's Ethernet diagnostics.
                ReadDriveValue(DHCPEnabled, ACSCommAPI.Instance.DHCPEN);
                ReadDriveValue(HostName, ACSCommAPI.Instance.HOSTNAME);
                ReadDriveValue(IPAddr, ACSCommAPI.Instance.IPADDR);
                ReadDriveValue(IPGateway, ACSCommAPI.Instance.IPGW);
                ReadDriveValue(IPMask, ACSCommAPI.Instance.IPMASK);

                ACSCommAPI.Instance.ReadEthernetDiagnostics();
            }
        }

    }
}
