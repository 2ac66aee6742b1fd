/*
 * Holds a drive's Ethernet configuration as parameter objects and moves it between this model and
 * the drive through ACSCommAPI commands. SendSettingsToDrive writes the addressing mode, UDP
 * socket mode, static addressing, DNS, link configuration and network input registers, with most
 * steps gated by a DriveRuleSet support flag. ReadSettingsFromDrive reads the same set back and
 * ends with PollEthernetStatus, which refreshes the read-only speed, duplex, link status and
 * address status values. The send, read and poll methods first check the static HWStatus flags,
 * which all instances share. ServoEthernetSettings keeps its own UDP socket flag, which defaults
 * to on, and hands it to the base before delegating to it.
 */
using System;
using System.Collections.Generic;
using ACSCommLink;
using Fenlenex.Units;
using System.Xml.Serialization;
using Fenlenex.ACSModel.ModelParameterCatalog;

namespace Fenlenex.ACSModel
{
    /// <summary>
    /// XmlInclude lets an XmlSerializer built for EthernetSettings write and read
    /// ServoEthernetSettings objects held where an EthernetSettings is declared.
    /// </summary>
    [XmlInclude(typeof(ServoEthernetSettings))]	
	public class EthernetSettings : DriveIO
	{
        /// <summary>
        /// The numeric order matters because PollEthernetStatus casts the drive's duplex number
        /// straight to this enum: 0 is Unknown, 1 Half, 2 Full and 3 Auto.
        /// </summary>
        public enum LinkDuplexMode
        {
            Unknown,
            Half,
            Full,
            Auto
        }

        /// <summary>
        /// PollEthernetStatus casts LINKSTAT and NETADDST replies to this enum, so 0 maps to Down
        /// and 1 to Up; any other number becomes an unnamed enum value.
        /// </summary>
        public enum LinkStat
        {
            Down,
            Up
        }

        private BoolParameter _udpSockEnabled = new BoolParameter() { Value = false };
        private BoolParameter _dhcpEnabled    = new BoolParameter() { Value = false };
        /// <summary>
        /// Defaults to true, so on drives with NVM Ethernet support SendSettingsToDrive writes the
        /// StaticFromNvm addressing mode unless a read or the caller clears this flag.
        /// </summary>
        private BoolParameter _nvmEnabled = new BoolParameter() { Value = true };
        private StringParameter _hostName     = new StringParameter() { Value = "ACS" };
        private StringParameter _ipAddr       = new StringParameter() { Value = "192.168.0.100" };
        /// <summary>
        /// Empty by default. The static address block in SendSettingsToDrive needs address, gateway
        /// and mask all non-empty, so no IP settings are sent until a gateway is given.
        /// </summary>
        private StringParameter _ipGateway    = new StringParameter() { Value = string.Empty };
        private StringParameter _ipMask       = new StringParameter() { Value = "255.255.255.0" };
        private StringParameter _dns1 = new StringParameter() { Value = "192.168.0.1" };
        private StringParameter _dns2   = new StringParameter() { Value = "192.168.0.1" };

        /// <summary>
        /// Whole megabits per second in the range 0 to 10000; only PollEthernetStatus updates it.
        /// </summary>
        private DecimalParameter _linkSpeed   = new DecimalParameter() { Value = decimal.Zero,DecimalPlaces=0,Min=decimal.Zero,Max=10000,Units="Mbps"};
        /// <summary>
        /// Backing store for LinkConfig. It holds the NetworkLinkConfig enum as a long so that it
        /// can be sent and read as LINKCFG.
        /// </summary>
        private LongParameter _linkConfig     = new LongParameter() { Value = 0 };
        /// <summary>
        /// These three keep their enum defaults (Unknown, Down, Down) until PollEthernetStatus
        /// reads them from a connected drive.
        /// </summary>
        private LinkDuplexMode _linkDuplex;
        private LinkStat _linkStatus;
        private LinkStat _networkAddressStatus;

        /// <summary>
        /// These hold catalog display names, not register codes. SendSettingsToDrive maps them to
        /// hex tokens, and ReadSettingsFromDrive maps the codes back to names.
        /// </summary>
        private StringParameter _netInputReg1 = new StringParameter() { Value = "ADC" };
        private StringParameter _netInputReg2 = new StringParameter() { Value = "AOUT" };

        /// <summary>
        /// Static, so one hardware status is shared by every instance; isAvailable reads it to gate
        /// the send, read and poll methods.
        /// </summary>
        public static ACSCommAPI.HWSTATType HWStatus { get; set; }

        public bool isAvailable()
        {
            // True only when the EthernetPresent bit is set in HWStatus; the other bits are
            // ignored.
            return HWStatus.HasFlag(ACSCommAPI.HWSTATType.EthernetPresent);
        }

        /// <summary>
        /// Sets whether a link is setup using UPD Sockets, or it is setup using TCP/IP sockets
        /// </summary>
        public BoolParameter UDPSockEnabled
        {
            get { return _udpSockEnabled; }
            set { _udpSockEnabled = value; }
        }

        /// <summary>
        /// Kept out of the XML directly; the element named DHCPEnabled is written and read as a
        /// string through DHCPEnabledSerialize instead.
        /// </summary>
        [XmlIgnore]
        /// <summary>
        /// Sets whether this device will retrieve its network setup information from a DHCP server
        /// </summary>
        public BoolParameter DHCPEnabled
        {
            get { return _dhcpEnabled; }
            set { _dhcpEnabled = value; }
        }

        [XmlElement("DHCPEnabled")]
        public string DHCPEnabledSerialize
        {
            get { return (DHCPEnabled.Value) ? "True" : "False"; }
            set
            {
                // The two exact spellings are matched first. Anything else goes to
                // XmlConvert.ToBoolean, which also accepts true, false, 1 and 0 and throws
                // FormatException otherwise; for example, 1 sets the flag and Yes makes
                // deserialization fail.
                if (value.Equals("True"))
                {
                    DHCPEnabled.Value = true;
                    return;
                }
                if (value.Equals("False"))
                {
                    DHCPEnabled.Value = false;
                    return;
                }

                DHCPEnabled.Value = System.Xml.XmlConvert.ToBoolean(value);
            }
        }

        public BoolParameter NVMEnabled
        {
            get { return _nvmEnabled; }
            set { _nvmEnabled = value; }
        }

        /// <summary>
        /// Hostname associated with the drive on a network
        /// </summary>
        public StringParameter HostName
        {
            get { return _hostName; }
            set { _hostName = value; }
        }
        /// <summary>
        /// Static IP Address
        /// </summary>
        public StringParameter IPAddr
        {
            get { return _ipAddr; }
            set { _ipAddr = value; }
        }
        /// <summary>
        /// Static Network Gateway IP Address
        /// </summary>
        public StringParameter IPGateway
        {
            get { return _ipGateway; }
            set { _ipGateway = value; }
        }
        /// <summary>
        /// Subnet mask IP
        /// </summary>
        public StringParameter IPMask
        {
            get { return _ipMask; }
            set { _ipMask = value; }
        }
        /// <summary>
        /// Primary DNS IP
        /// </summary>
        public StringParameter DNS1
        {
            get { return _dns1; }
            set { _dns1 = value; }
        }
        /// <summary>
        /// Secondary DNS IP
        /// </summary>
        public StringParameter DNS2
        {
            get { return _dns2; }
            set { _dns2 = value; }
        }
        /// <summary>
        /// Mac address to access the drive on the network
        /// </summary>
        public StringParameter MACAddr
        {
            // Queries the drive on every get instead of using a stored field, and returns a new
            // StringParameter each time.
            get
            {
                const int maxRetries = 5;

                string str = string.Empty;

                // Each attempt reads MACADDR twice and accepts the value only when both reads
                // succeed and agree, so five attempts mean at most ten reads. If no attempt yields
                // a matching pair, str stays empty.
                for (int iRetries = 0; iRetries < maxRetries; iRetries++)
                {
                    ACSCommandResponse resp1 = ACSCommAPI.Instance.MACADDR.Get();
                    ACSCommandResponse resp2 = ACSCommAPI.Instance.MACADDR.Get();

                    if (resp1.WasSuccessful() && resp2.WasSuccessful() && (resp1.ResponseValueString() == resp2.ResponseValueString()))
                    {
                        str = resp1.ResponseValueString();
                        break;  //both responses match, we can count on this value
                    }
                }

                StringParameter param = new StringParameter() { Value = str };
                // An empty result, whether from failed reads or an empty reply, is shown as N/A.
                if (param.Value == string.Empty)
                {
                    param.Value = "N/A";
                }

                return param;
            }
        }
        /// <summary>
        /// Current link Speed
        /// </summary>
        public DecimalParameter LinkSpeed
        {
            // Read-only from outside; PollEthernetStatus writes the backing field.
            get { return _linkSpeed; }
        }
        /// <summary>
        /// Current link duplex mode
        /// </summary>
        public LinkDuplexMode LinkDuplex
        {
            get { return _linkDuplex; }
        }
        /// <summary>
        /// Power up value used to set the transmit and receive network speed
        /// </summary>
        public ACSCommAPI.NetworkLinkConfig LinkConfig
        {
            // Casts between the enum and the stored long, so the value round-trips as the enum's
            // underlying number.
            get { return (ACSCommAPI.NetworkLinkConfig)_linkConfig.Value; }
            set { _linkConfig.Value = (long)value; }
        }
        /// <summary>
        /// Current link status
        /// </summary>
        public LinkStat LinkStatus
        {
            get { return _linkStatus; }
        }
        /// <summary>
        /// Current network address status
        /// </summary>
        public LinkStat NetworkAddressStatus
        {
            get { return _networkAddressStatus; }
        }
        /// <summary>
        /// Sets the drive power up value which ethernet input register value is eventually reflected out to
        /// field I/O.
        /// </summary>
        public StringParameter NetworkInputRegister1
        {
            get { return _netInputReg1; }
            set { _netInputReg1 = value; }
        }
        /// <summary>
        /// Sets the drive power up value which ethernet input register value is eventually reflected out to
        /// field I/O.
        /// </summary>
        public StringParameter NetworkInputRegister2
        {
            get { return _netInputReg2; }
            set { _netInputReg2 = value; }
        }

        [XmlIgnore]
        public PHY Phy { get; set; }

        /// <summary>
        /// Phy is XmlIgnore, so its value comes only from this constructor and never from XML. The
        /// UDP flag is rebuilt as false, the same value as its field initializer.
        /// </summary>
        public EthernetSettings()
        {
            Phy = new PHY();

            UDPSockEnabled = new BoolParameter();
            UDPSockEnabled.Value = false;
        }

        /// <summary>
        /// In simulation this returns DHCPError without contacting the drive; otherwise it asks
        /// ACSCommAPI for the live DHCP state. Unlike the send and read methods, it does not check
        /// isAvailable.
        /// </summary>
        public ACSCommAPI.DHCPSTATType CurrentDHCPSTAT()
        {
            if (isDriveIOSimulated)
            {
                return ACSCommAPI.DHCPSTATType.DHCPError;
            }

            return ACSCommAPI.Instance.CurrentDHCPSTAT();
        }

        #region IDriveIO Members

        public virtual void SendSettingsToDrive()
        {
            //if link is down, prevent further errors by not sending any ethernet settings
            if (okToSend() && isAvailable())
            {
                // Forced NVM support overrides the caller's NVMEnabled choice before the
                // addressing mode is chosen below.
                if (DriveRuleSet.Instance.ForceNVM_EthernetSupport == DriveRuleSet.Support.Supported)
                {
                    NVMEnabled.Value = true;
                }

                // With NVM support, DHCPEN carries an addressing mode: StaticFromNvm when
                // NVMEnabled is set, otherwise the DHCP flag. Without NVM support, DHCPEN gets the
                // plain DHCP flag.
                if (DriveRuleSet.Instance.NVMEthernetSupport == DriveRuleSet.Support.Supported)
                {
                    if (NVMEnabled.Value)
                    {
                        SendDriveValue(ACSCommAPI.Instance.DHCPEN, (long)ACSCommAPI.EthernetAddressingMode.EthernetAddressingMode_StaticFromNvm);
                    }
                    else
                    {
                        // Flagged as modified before sending, so the DHCP choice counts as a
                        // change whenever NVM addressing is off.
                        DHCPEnabled.IsModified = true;
                        SendDriveValue(ACSCommAPI.Instance.DHCPEN, DHCPEnabled);
                    }
                }
                else
                {
                    SendDriveValue(ACSCommAPI.Instance.DHCPEN, DHCPEnabled);
                }

                if (DriveRuleSet.Instance.UdpConnectionSupport == DriveRuleSet.Support.Supported)
                {
                    // UDPSEN goes out here only when the rule set supports UDP connections;
                    // ServoEthernetSettings also sends it without that check.
                    SendDriveValue(ACSCommAPI.Instance.UDPSEN, UDPSockEnabled);
                }

                // This block is gated on DHCPEnabled alone. NVMEnabled does not skip it, so the
                // hostname, address and DNS values still go out after StaticFromNvm was sent.
                if (DHCPEnabled.Value == false)
                {
                    SendDriveValue(ACSCommAPI.Instance.HOSTNAME, HostName);

                    //DHCP is false, set the values
                    if (IPAddr.IsModified || IPGateway.IsModified || IPMask.IsModified)
                    {
                        // All three must be non-empty; if any one is empty, the whole address
                        // block is skipped, not only the empty value.
                        if ((IPAddr.Value.Length > 0) && (IPGateway.Value.Length > 0) && (IPMask.Value.Length > 0))
                        {
                            //reset unless its empty
                            StringParameter sp = new StringParameter();
                            sp.Value = "0.0.0.0";
                            TrySendDriveValue(ACSCommAPI.Instance.IPGW, sp);

                            TrySendDriveValue(ACSCommAPI.Instance.IPADDR, IPAddr);
                            // Marks the gateway as modified so TrySendDriveValue sends it even
                            // when only the address or the mask changed.
                            IPGateway.IsModified = true;
                            TrySendDriveValue(ACSCommAPI.Instance.IPMASK, IPMask);
                            TrySendDriveValue(ACSCommAPI.Instance.IPGW, IPGateway);
                        }
                    }
                    // Each DNS server is sent only under static addressing and only where the rule
                    // set supports it.
                    if (DriveRuleSet.Instance.Dns1EthernetSupport == DriveRuleSet.Support.Supported)
                    {
                        SendDriveValue(ACSCommAPI.Instance.DNS1, DNS1);
                    }
                    if(DriveRuleSet.Instance.Dns2EthernetSupport==DriveRuleSet.Support.Supported)
                    {
                        SendDriveValue(ACSCommAPI.Instance.DNS2, DNS2);
                    }
                }
                // Writes the stored LinkConfig number as LINKCFG.
                if (DriveRuleSet.Instance.EthernetSpeedDuplexConfig == DriveRuleSet.Support.Supported)
                {
                    SendDriveValue(ACSCommAPI.Instance.LINKCFG, _linkConfig);
                }
                if (DriveRuleSet.Instance.NetworkInputRegisterUpdateSupport == DriveRuleSet.Support.Supported)
                {
                    DriveActuatorModelParameterCatalog instance = DriveActuatorModelParameterCatalog.Instance;

                    //convert display value to registry value
                    ACS_Drive_Parameter param = instance.GetDriveParameter(_netInputReg1.Value);
                    // The display name is looked up in the parameter catalog and its Token is
                    // parsed as base 16; for example, a token of 1A is sent as 26.
                    ACSCommAPI.Instance.NETINONE.Set(Convert.ToInt32(param.Token, 16));
                    param = instance.GetDriveParameter(_netInputReg2.Value);
                    ACSCommAPI.Instance.NETINTWO.Set(Convert.ToInt32(param.Token, 16));
                }
            }
        }
        /// <summary>
        /// Sends only when the drive is not simulated and the value is flagged as modified. Any
        /// exception from the send is swallowed, so a failed write leaves no trace here.
        /// </summary>
        protected void TrySendDriveValue(ACSReadableWritableParameter param, StringParameter value)
        {
            if ((!isDriveIOSimulated) && (value.IsModified))
            {
                try
                {
                    SendDriveValue(param, value);
                }
                catch (Exception)
                {
                    //ignore, since we don't know when an exception is truely an error
                }
            }
        }

        /// <summary>
        /// Does nothing unless isAvailable passes. The final two calls refresh diagnostics and link
        /// status after the configured values have been read.
        /// </summary>
        public virtual void ReadSettingsFromDrive()
        {
            if (isAvailable())
            {
                if (DriveRuleSet.Instance.UdpConnectionSupport == DriveRuleSet.Support.Supported)
                {
                    ReadDriveValue(UDPSockEnabled, ACSCommAPI.Instance.UDPSEN);
                }

                if (DriveRuleSet.Instance.EthernetSpeedDuplexConfig == DriveRuleSet.Support.Supported)
                {
                    ReadDriveValue(_linkConfig, ACSCommAPI.Instance.LINKCFG);
                }

                if (DriveRuleSet.Instance.NVMEthernetSupport == DriveRuleSet.Support.Supported)
                {
                    // With NVM support, DHCPEN holds an addressing mode, which is unpacked into
                    // the DHCP and NVM flags.
                    LongParameter param = new LongParameter();
                    ReadDriveValue(param, ACSCommAPI.Instance.DHCPEN);
                    switch ((ACSCommAPI.EthernetAddressingMode)(int)param.Value)
                    {
                        case ACSCommAPI.EthernetAddressingMode.EthernetAddressingMode_Static:
                            DHCPEnabled.Value = false;
                            NVMEnabled.Value = false;
                            break;
                        case ACSCommAPI.EthernetAddressingMode.EthernetAddressingMode_Dynamic:
                            DHCPEnabled.Value = true;
                            NVMEnabled.Value = false;
                            break;
                        // Any unrecognised mode value is treated as StaticFromNvm.
                        default:
                        case ACSCommAPI.EthernetAddressingMode.EthernetAddressingMode_StaticFromNvm:
                            DHCPEnabled.Value = false;
                            NVMEnabled.Value = true;
                            break;
                    }
                }
                else
                {
                    ReadDriveValue(DHCPEnabled, ACSCommAPI.Instance.DHCPEN);
                }

                // The hostname, address, gateway and mask are read on every available drive, even
                // when DHCP is on.
                ReadDriveValue(HostName, ACSCommAPI.Instance.HOSTNAME);
                ReadDriveValue(IPAddr, ACSCommAPI.Instance.IPADDR);
                ReadDriveValue(IPGateway, ACSCommAPI.Instance.IPGW);
                ReadDriveValue(IPMask, ACSCommAPI.Instance.IPMASK);

                if (DriveRuleSet.Instance.Dns1EthernetSupport == DriveRuleSet.Support.Supported)
                {
                    ReadDriveValue(DNS1, ACSCommAPI.Instance.DNS1);
                }
                if (DriveRuleSet.Instance.Dns2EthernetSupport == DriveRuleSet.Support.Supported)
                {
                    ReadDriveValue(DNS2, ACSCommAPI.Instance.DNS2);
                }
                if (DriveRuleSet.Instance.NetworkInputRegisterUpdateSupport == DriveRuleSet.Support.Supported)
                {
                    // Reverse of the send mapping: the catalog is scanned for the first parameter
                    // whose hex Token equals the register's numeric value, and that parameter's
                    // Name becomes the displayed register; a reply of 26 matches a token of 1A.
                    // Entries with a null or unparseable token are skipped. If the read fails or
                    // nothing matches, the register keeps its previous name.
                    List<ACS_Drive_Parameter> list = DriveActuatorModelParameterCatalog.Instance.GetDriveParameters();
                    ACSCommandResponse resp = ACSCommAPI.Instance.NETINONE.Get();
                    if (resp.WasSuccessful())
                    {
                        foreach (ACS_Drive_Parameter param in list)
                        {
                            if (param.Token != null)
                            {
                                try
                                {
                                    if (Convert.ToInt32(param.Token, 16) == resp.ResponseValueDecimal())
                                    {
                                        NetworkInputRegister1.Value = param.Name;
                                        break;
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }

                    // Same lookup for the second register, reusing the catalog list fetched above.
                    resp = ACSCommAPI.Instance.NETINTWO.Get();
                    if (resp.WasSuccessful())
                    {
                        foreach (ACS_Drive_Parameter param in list)
                        {
                            if (param.Token != null)
                            {
                                try
                                {
                                    if (Convert.ToInt32(param.Token, 16) == resp.ResponseValueDecimal())
                                    {
                                        NetworkInputRegister2.Value = param.Name;
                                        break;
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                ACSCommAPI.Instance.ReadEthernetDiagnostics();
                PollEthernetStatus();
            }
        }

        /// <summary>
        /// Grabs status information from the drive pertaining to the ethernet link
        /// </summary>
        public void PollEthernetStatus()
        {
            // Reads from the drive only when Ethernet hardware is present and the current link is
            // connected.
            if (isAvailable())
            {
                // Full statistics give speed, duplex and status. Drives that support only status
                // report LINKSTAT alone, and speed and duplex keep their last values.
                if (DriveRuleSet.Instance.EthernetStatistics == DriveRuleSet.Support.Supported)
                {
                    if (ACSLinkManager.Instance.CurrentLink().IsConnected())
                    {
                        ACSCommandResponse linkSpeedResp = ACSCommAPI.Instance.LINKSPEED.Get();
                        ACSCommandResponse linkDupResp = ACSCommAPI.Instance.LINKDUP.Get();
                        ACSCommandResponse linkStatResp = ACSCommAPI.Instance.LINKSTAT.Get();

                        _linkSpeed.Value = linkSpeedResp.ResponseValueDecimal();
                        // Reply numbers are cast straight to the enums, so values outside their
                        // ranges are kept as unnamed numbers.
                        _linkDuplex = (LinkDuplexMode)linkDupResp.ResponseValueLong();
                        _linkStatus = (LinkStat)linkStatResp.ResponseValueLong();
                    }
                }
                else if (DriveRuleSet.Instance.EthernetStatusSupport == DriveRuleSet.Support.Supported)
                {
                    if (ACSLinkManager.Instance.CurrentLink().IsConnected())
                    {
                        ACSCommandResponse linkStatResp = ACSCommAPI.Instance.LINKSTAT.Get();
                        _linkStatus = (LinkStat)linkStatResp.ResponseValueLong();
                    }
                }
                // Address status is polled whenever NVM Ethernet support is present, separately
                // from the statistics branch above.
                if (DriveRuleSet.Instance.NVMEthernetSupport == DriveRuleSet.Support.Supported)
                {
                    if (ACSLinkManager.Instance.CurrentLink().IsConnected())
                    {
                        ACSCommandResponse networkAddressStatus = ACSCommAPI.Instance.NETADDST.Get();
                        _networkAddressStatus = (LinkStat)networkAddressStatus.ResponseValueLong();
                    }
                }
            }
        }
        #endregion
    }
	/// <summary>
	/// Servo variant whose UDP socket flag defaults to true and is written to the drive even when
	/// the rule set does not report UDP support.
	/// </summary>
	public class ServoEthernetSettings:EthernetSettings
	{
        /// <summary>
        /// This field is separate from the base field. The new UDPSockEnabled below hides the base
        /// property, so code holding an EthernetSettings reference sees the base object until
        /// SendSettingsToDrive links the two.
        /// </summary>
        private BoolParameter _udpSockEnabled = new BoolParameter() { Value = false };

        public new BoolParameter UDPSockEnabled
        {
            get { return _udpSockEnabled; }
            set { _udpSockEnabled = value; }
        }
        /// <summary>
        /// The base constructor runs first and sets its own flag to false; this constructor then
        /// sets the hiding flag to true.
        /// </summary>
        public ServoEthernetSettings()
            : base()
        {
            UDPSockEnabled = new BoolParameter();
            UDPSockEnabled.Value = true;
        }
        public override void SendSettingsToDrive()
        {
            //if link is down, prevent further errors by not sending any ethernet settings
            if (okToSend() && isAvailable())
            {
                // Sent unconditionally here, then the base method may send UDPSEN again when the
                // rule set supports UDP; the base property shares this value, so both writes agree.
                SendDriveValue(ACSCommAPI.Instance.UDPSEN, UDPSockEnabled);
            }

            // Runs even when nothing was sent above, so after any call the base and derived
            // properties refer to the same BoolParameter.
            base.UDPSockEnabled = UDPSockEnabled;
            base.SendSettingsToDrive();
        }
        public override void ReadSettingsFromDrive()
        {
            if (isAvailable())
            {
                // Reads into this class's flag whatever the UDP rule says. The base read then
                // fills the base property, which is the same object only after SendSettingsToDrive
                // has linked them.
                ReadDriveValue(UDPSockEnabled, ACSCommAPI.Instance.UDPSEN);
            }

            base.ReadSettingsFromDrive();
        }
	}
}
