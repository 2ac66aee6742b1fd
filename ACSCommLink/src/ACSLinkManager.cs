using System;

namespace ACSCommLink
{
    /// <summary>
    /// Holds the one RS-232 (also USB) link and the one Ethernet UDP link, and which of them the
    /// commands go through. The serial link starts as the current one.
    /// </summary>
    public class ACSLinkManager
    {
        /// <summary>
        /// Callers spell the link types several ways; the equal values make the spellings one type.
        /// </summary>
        public enum LinkSelectionType
        {
            LinkTypeRS232 = 0, RS232 = 0, kLinkRS232 = 0,
            LinkTypeEthernetUDP = 1, ETHERNET = 1, Ethernet = 1, kLinkEthernet = 1,
            kLinkUSB = 2
        }

        private static ACSLinkManager instance_ = null;
        private ACSSerialLink rs232Link_ = null;
        private ACSUDPLink ethernetUDPLink_ = null;

        public static ACSLinkManager Instance
        {
            get
            {
                if (instance_ == null)
                {
                    instance_ = new ACSLinkManager();
                }
                return instance_;
            }
        }

        public LinkSelectionType CurrentLinkType { get; set; }

        /// <summary>
        /// The links are built on first use, so each opens its comm log only when it is needed.
        /// </summary>
        public ACSSerialLink RS232Link()
        {
            if (rs232Link_ == null)
            {
                rs232Link_ = new ACSSerialLink();
            }
            return rs232Link_;
        }

        public ACSUDPLink EthernetUDPLink()
        {
            if (ethernetUDPLink_ == null)
            {
                ethernetUDPLink_ = new ACSUDPLink();
            }
            return ethernetUDPLink_;
        }

        public ACSLink CurrentLink()
        {
            if (CurrentLinkType == LinkSelectionType.LinkTypeEthernetUDP)
                return EthernetUDPLink();
            return RS232Link();
        }
    }
}
