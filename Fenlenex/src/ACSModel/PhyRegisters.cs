/*
 * Describes a three-port device's registers and statistics counters as named lists and reads them
 * over the current ACS link using text commands. The constructor only builds the objects;
 * ReadPhyRegisters then sends one "?PHYREG" query per grouped register, and ReadMIBCounters either
 * sends "?PHYMIB" queries or, when asked not to, reaches each counter by writing two
 * access-control registers and reading four data registers. Each query writes its outcome onto the
 * object it was given (Value, validity flag and reply text), so callers read results from the
 * shared public lists afterwards. Counter readings add into TotalValue until
 * ClearMIBCounterHistory zeroes it.
 */
namespace Fenlenex.ACSModel
{
    using ACSCommLink;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Every query and write goes through ACSLinkManager.Instance.CurrentLink() at the moment it is
    /// sent; building a PHY sends nothing over the link.
    /// </summary>
    public class PHY
    {
        /// <summary>
        /// These six registers serve only the indirect counter path in ReadMIBCounters; they belong
        /// to no group, so ReadPhyRegisters never queries them.
        /// </summary>
        private PhyRegister phyRegisterIndirectAccessControl0 = new PhyRegister("IndirectAccessControl0", 0x79, 0, 74);
        private PhyRegister phyRegisterIndirectAccessControl1 = new PhyRegister("IndirectAccessControl1", 0x7a, 0, 74);
        private PhyRegister phyRegisterIndirectData0 = new PhyRegister("IndirectData0", 0x83, 0, 76);
        /// <summary>
        /// The literal 130 is 0x82, so the data registers run from IndirectData0 at 0x83 down to
        /// IndirectData3 at 0x80.
        /// </summary>
        private PhyRegister phyRegisterIndirectData1 = new PhyRegister("IndirectData1", 130, 0, 76);
        private PhyRegister phyRegisterIndirectData2 = new PhyRegister("IndirectData2", 0x81, 0, 76);
        private PhyRegister phyRegisterIndirectData3 = new PhyRegister("IndirectData3", 0x80, 0, 76);
        /// <summary>
        /// InitializePHYRegisters replaces this with a new list, so the list created here is
        /// discarded during construction.
        /// </summary>
        public System.Collections.Generic.List<PhyRegisterList> phyRegisterGroups = new System.Collections.Generic.List<PhyRegisterList>();
        /// <summary>
        /// Filled by InitializeMIBCounters with the port 1 and port 2 lists only;
        /// droppedPacketCounters is kept apart, so ClearMIBCounterHistory and the per-group loop in
        /// ReadMIBCounters never touch it.
        /// </summary>
        public System.Collections.Generic.List<MIBCounterList> mibCounterGroups = new System.Collections.Generic.List<MIBCounterList>();
        public PhyRegisterList advancedControlRegisters;
        /// <summary>
        /// Six counters at offsets 0x100 to 0x105; ReadMIBCounters handles them with their own
        /// last-reading rule and only when usePHYMIB is true.
        /// </summary>
        public MIBCounterList droppedPacketCounters;
        public PhyRegisterList globalRegisters;
        public MIBCounterList mib1Counters;
        public MIBCounterList mib2Counters;
        public PhyRegisterList port1Registers;
        public PhyRegisterList port2Registers;
        public PhyRegisterList port3Registers;

        /// <summary>
        /// Registers are built before counters; both steps only create objects, with no link
        /// traffic.
        /// </summary>
        public PHY()
        {
            this.InitializePHYRegisters();
            this.InitializeMIBCounters();
        }

        /// <summary>
        /// Zeroes TotalValue for the port 1 and port 2 counters only; Value, Response, validity and
        /// the dropped-packet counters keep their current contents.
        /// </summary>
        public void ClearMIBCounterHistory()
        {
            foreach (MIBCounterList counter in this.mibCounterGroups)
            {
                foreach (PhyMIBCounter counter2 in counter)
                {
                    counter2.TotalValue = 0L;
                }
            }
        }

        /// <summary>
        /// Each call builds fresh PhyRegister objects and a fresh group list in the order global,
        /// port 1, port 2, port 3, advanced, which is also the order ReadPhyRegisters queries them.
        /// A caller holding an earlier group or list keeps the old objects, which later reads no
        /// longer update.
        /// </summary>
        public void InitializePHYRegisters()
        {
            this.InitializeGlobalRegisters();
            this.InitializePort1Registers();
            this.InitializePort2Registers();
            this.InitializePort3Registers();
            this.InitializeAdvancedControlRegisters();
            this.phyRegisterGroups = new System.Collections.Generic.List<PhyRegisterList>();
            this.phyRegisterGroups.Add(this.globalRegisters);
            this.phyRegisterGroups.Add(this.port1Registers);
            this.phyRegisterGroups.Add(this.port2Registers);
            this.phyRegisterGroups.Add(this.port3Registers);
            this.phyRegisterGroups.Add(this.advancedControlRegisters);
        }

        /// <summary>
        /// Addresses covered: 0x43, 0x60 to 0x78, 0x9a to 0xbd, 0xc0 to 0xc4 and 0xc6. Decimal
        /// literals such as 100, 110, 120, 160, 170 and 180 are 0x64, 0x6e, 0x78, 0xa0, 0xaa and
        /// 0xb4, so each run is contiguous. Addresses 0x79 to 0x99, 0xbe, 0xbf and 0xc5 are not
        /// listed, so ReadPhyRegisters never queries them.
        /// </summary>
        private void InitializeAdvancedControlRegisters()
        {
            this.advancedControlRegisters = new PhyRegisterList();
            this.advancedControlRegisters.Add(new PhyRegister("Reset", 0x43, 0, 0x43));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 0", 0x60, 0, 0x44));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 1", 0x61, 0, 0x44));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 2", 0x62, 0, 0x44));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 3", 0x63, 0, 0x45));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 4", 100, 0, 0x45));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 5", 0x65, 0, 0x45));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 6", 0x66, 0, 70));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 7", 0x67, 0, 70));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 8", 0x68, 0, 70));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 9", 0x69, 0, 0x47));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 10", 0x6a, 0, 0x47));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 11", 0x6b, 0, 0x47));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 12", 0x6c, 0, 0x48));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 13", 0x6d, 0, 0x48));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 14", 110, 0, 0x48));
            this.advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 15", 0x6f, 0, 0x49));
            this.advancedControlRegisters.Add(new PhyRegister("MAC Address Register 0", 0x70, 0, 0x49));
            this.advancedControlRegisters.Add(new PhyRegister("MAC Address Register 1", 0x71, 0, 0x49));
            this.advancedControlRegisters.Add(new PhyRegister("MAC Address Register 2", 0x72, 0, 0x49));
            this.advancedControlRegisters.Add(new PhyRegister("MAC Address Register 3", 0x73, 0, 0x49));
            this.advancedControlRegisters.Add(new PhyRegister("MAC Address Register 4", 0x74, 0, 0x49));
            this.advancedControlRegisters.Add(new PhyRegister("MAC Address Register 5", 0x75, 0, 0x49));
            this.advancedControlRegisters.Add(new PhyRegister("User Defined Register 1", 0x76, 0, 0x4a));
            this.advancedControlRegisters.Add(new PhyRegister("User Defined Register 2", 0x77, 0, 0x4a));
            this.advancedControlRegisters.Add(new PhyRegister("User Defined Register 3", 120, 0, 0x4a));
            this.advancedControlRegisters.Add(new PhyRegister("Port 1 Q0 Egress data rate limit", 0x9a, 0, 0x4d));
            this.advancedControlRegisters.Add(new PhyRegister("Port 1 Q1 Egress data rate limit", 0x9b, 0, 0x4d));
            this.advancedControlRegisters.Add(new PhyRegister("Port 1 Q2 Egress data rate limit", 0x9c, 0, 0x4d));
            this.advancedControlRegisters.Add(new PhyRegister("Port 1 Q3 Egress data rate limit", 0x9d, 0, 0x4d));
            this.advancedControlRegisters.Add(new PhyRegister("Port 2 Q0 Egress data rate limit", 0x9e, 0, 0x4d));
            this.advancedControlRegisters.Add(new PhyRegister("Port 2 Q1 Egress data rate limit", 0x9f, 0, 0x4d));
            this.advancedControlRegisters.Add(new PhyRegister("Port 2 Q2 Egress data rate limit", 160, 0, 0x4d));
            this.advancedControlRegisters.Add(new PhyRegister("Port 2 Q3 Egress data rate limit", 0xa1, 0, 0x4d));
            this.advancedControlRegisters.Add(new PhyRegister("Port 3 Q0 Egress data rate limit", 0xa2, 0, 0x4d));
            this.advancedControlRegisters.Add(new PhyRegister("Port 3 Q1 Egress data rate limit", 0xa3, 0, 0x4d));
            this.advancedControlRegisters.Add(new PhyRegister("Port 3 Q2 Egress data rate limit", 0xa4, 0, 0x4d));
            this.advancedControlRegisters.Add(new PhyRegister("Port 3 Q3 Egress data rate limit", 0xa5, 0, 0x4d));
            this.advancedControlRegisters.Add(new PhyRegister("KSZ8873 mode indicator", 0xa6, 0, 0x4e));
            this.advancedControlRegisters.Add(new PhyRegister("High Priority Packet Buffer Reserved for Q3", 0xa7, 0, 0x4e));
            this.advancedControlRegisters.Add(new PhyRegister("High Priority Packet Buffer Reserved for Q2", 0xa8, 0, 0x4e));
            this.advancedControlRegisters.Add(new PhyRegister("High Priority Packet Buffer Reserved for Q1", 0xa9, 0, 0x4e));
            this.advancedControlRegisters.Add(new PhyRegister("High Priority Packet Buffer Reserved for Q0", 170, 0, 0x4e));
            this.advancedControlRegisters.Add(new PhyRegister("PM Usage Flow Control Select Mode 1", 0xab, 0, 0x4e));
            this.advancedControlRegisters.Add(new PhyRegister("PM Usage Flow Control Select Mode 2", 0xac, 0, 0x4e));
            this.advancedControlRegisters.Add(new PhyRegister("PM Usage Flow Control Select Mode 3", 0xad, 0, 0x4f));
            this.advancedControlRegisters.Add(new PhyRegister("PM Usage Flow Control Select Mode 4", 0xae, 0, 0x4f));
            this.advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q3 in Port 1", 0xaf, 0, 0x4f));
            this.advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q2 in Port 1", 0xb0, 0, 0x4f));
            this.advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q1 in Port 1", 0xb1, 0, 0x4f));
            this.advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q0 in Port 1", 0xb2, 0, 80));
            this.advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q3 in Port 2", 0xb3, 0, 80));
            this.advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q2 in Port 2", 180, 0, 80));
            this.advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q1 in Port 2", 0xb5, 0, 80));
            this.advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q0 in Port 2", 0xb6, 0, 80));
            this.advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q3 in Port 3", 0xb7, 0, 0x51));
            this.advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q2 in Port 3", 0xb8, 0, 0x51));
            this.advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q1 in Port 3", 0xb9, 0, 0x51));
            this.advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q0 in Port 3", 0xba, 0, 0x51));
            this.advancedControlRegisters.Add(new PhyRegister("Interrupt enable register", 0xbb, 0, 0x52));
            this.advancedControlRegisters.Add(new PhyRegister("Link Change Interrupt", 0xbc, 0, 0x52));
            this.advancedControlRegisters.Add(new PhyRegister("Force Pause Off Iteration Limit Enable", 0xbd, 0, 0x52));
            this.advancedControlRegisters.Add(new PhyRegister("Fiber Signal Threshold", 0xc0, 0, 0x52));
            this.advancedControlRegisters.Add(new PhyRegister("Internal 1.8V LDO Control", 0xc1, 0, 0x52));
            this.advancedControlRegisters.Add(new PhyRegister("Insert SRC PVID", 0xc2, 0, 0x53));
            this.advancedControlRegisters.Add(new PhyRegister("Power Management and LED Mode", 0xc3, 0, 0x53));
            this.advancedControlRegisters.Add(new PhyRegister("Sleep Mode", 0xc4, 0, 0x54));
            this.advancedControlRegisters.Add(new PhyRegister("Forward Invalid VID Frame and Host Mode", 0xc6, 0, 0x54));
        }

        /// <summary>
        /// Addresses 0 to 15 (0x00 to 0x0f), one register each in ascending order.
        /// </summary>
        private void InitializeGlobalRegisters()
        {
            this.globalRegisters = new PhyRegisterList();
            this.globalRegisters.Add(new PhyRegister("ChipID0", 0, 0, 0x33));
            this.globalRegisters.Add(new PhyRegister("ChipID1", 1, 0, 0x33));
            this.globalRegisters.Add(new PhyRegister("GlobalControl0", 2, 0, 0x33));
            this.globalRegisters.Add(new PhyRegister("GlobalControl1", 3, 0, 0x34));
            this.globalRegisters.Add(new PhyRegister("GlobalControl2", 4, 0, 0x34));
            this.globalRegisters.Add(new PhyRegister("GlobalControl3", 5, 0, 0x35));
            this.globalRegisters.Add(new PhyRegister("GlobalControl4", 6, 0, 0x36));
            this.globalRegisters.Add(new PhyRegister("GlobalControl5", 7, 0, 0x36));
            this.globalRegisters.Add(new PhyRegister("GlobalControl6", 8, 0, 0x37));
            this.globalRegisters.Add(new PhyRegister("GlobalControl7", 9, 0, 0x37));
            this.globalRegisters.Add(new PhyRegister("GlobalControl8", 10, 0, 0x37));
            this.globalRegisters.Add(new PhyRegister("GlobalControl9", 11, 0, 0x37));
            this.globalRegisters.Add(new PhyRegister("GlobalControl10", 12, 0, 0x37));
            this.globalRegisters.Add(new PhyRegister("GlobalControl11", 13, 0, 0x37));
            this.globalRegisters.Add(new PhyRegister("GlobalControl12", 14, 0, 0x38));
            this.globalRegisters.Add(new PhyRegister("GlobalControl13", 15, 0, 0x38));
        }

        /// <summary>
        /// Each list field is assigned before its InitializeMIBCounters(port) call because that
        /// overload adds to the field rather than to a list it creates; reversing the order would
        /// hit a null list. The dropped-packet counters are built inline at offsets 0x100 to 0x105
        /// and are not added to mibCounterGroups.
        /// </summary>
        private void InitializeMIBCounters()
        {
            this.mibCounterGroups = new System.Collections.Generic.List<MIBCounterList>();
            this.mib1Counters = new MIBCounterList();
            this.InitializeMIBCounters(1);
            this.mibCounterGroups.Add(this.mib1Counters);
            this.mib2Counters = new MIBCounterList();
            this.InitializeMIBCounters(2);
            this.mibCounterGroups.Add(this.mib2Counters);
            this.droppedPacketCounters = new MIBCounterList();
            this.droppedPacketCounters.Add(new PhyMIBCounter("Port 1 Tx Drop Packets", 0x100, 0x5b, "TX packets dropped due to lack of resources"));
            this.droppedPacketCounters.Add(new PhyMIBCounter("Port 2 Tx Drop Packets", 0x101, 0x5b, "TX packets dropped due to lack of resources"));
            this.droppedPacketCounters.Add(new PhyMIBCounter("Port 3 Tx Drop Packets", 0x102, 0x5b, "TX packets dropped due to lack of resources"));
            this.droppedPacketCounters.Add(new PhyMIBCounter("Port 1 Rx Drop Packets", 0x103, 0x5b, "RX packets dropped due to lack of resources"));
            this.droppedPacketCounters.Add(new PhyMIBCounter("Port 2 Rx Drop Packets", 260, 0x5b, "RX packets dropped due to lack of resources"));
            this.droppedPacketCounters.Add(new PhyMIBCounter("Port 3 Rx Drop Packets", 0x105, 0x5b, "RX packets dropped due to lack of resources"));
        }

        /// <summary>
        /// Adds 32 counters to the port's list at offsets base + 0 to base + 0x1f, where base is 0
        /// for port 1 and 0x20 for port 2. For example port 2's RxCRCError gets offset 0x20 + 7 =
        /// 0x27 and the name "2:RxCRCError". Any other port value throws ApplicationException
        /// before anything is added.
        /// </summary>
        private void InitializeMIBCounters(ushort port)
        {
            MIBCounterList list;
            ushort num;
            switch (port)
            {
                case 1:
                    num = 0;
                    list = this.mib1Counters;
                    break;

                case 2:
                    num = 0x20;
                    list = this.mib2Counters;
                    break;

                default:
                    throw new System.ApplicationException(string.Format("Software error: AddPhyMIBCounters port = {0}", port));
            }
            // The cast back to ushort is required because num + 0 is evaluated as int.
            list.Add(new PhyMIBCounter(string.Format("{0}:RxLoPriorityByte", port), (ushort) (num + 0), 0x59, "Rx lo-priority (default) octet count including bad packets"));
            list.Add(new PhyMIBCounter(string.Format("{0}:RxHiPriorityByte", port), (ushort) (num + 1), 0x59, "Rx hi-priority octet count including bad packets"));
            list.Add(new PhyMIBCounter(string.Format("{0}:RxUndersizePkt", port), (ushort) (num + 2), 0x59, "Rx undersize packets w/ good CRC"));
            list.Add(new PhyMIBCounter(string.Format("{0}:RxFragments", port), (ushort) (num + 3), 0x59, "Rx fragment packets w/ bad CRC, symbol erros or alignment errors"));
            list.Add(new PhyMIBCounter(string.Format("{0}:RxOversize", port), (ushort) (num + 4), 0x59, "Rx oversize packets w/ good CRC (max: 1536 or 1522 bytes)"));
            list.Add(new PhyMIBCounter(string.Format("{0}:RxJabbers", port), (ushort) (num + 5), 0x59, "Rx packets longer than 1522 bytes w/ either CRC errors, alignment errors or symbol erros (depends on max packet size setting)"));
            list.Add(new PhyMIBCounter(string.Format("{0}:RxSymbolError", port), (ushort) (num + 6), 0x59, "Rx packets w/ invalid data symbol and legal packet size."));
            list.Add(new PhyMIBCounter(string.Format("{0}:RxCRCError", port), (ushort) (num + 7), 0x59, "Rx packets within (64, 1522) bytes w/ an integral number of bytes and a bad CRC (upper limit depends on max packet size setting)"));
            list.Add(new PhyMIBCounter(string.Format("{0}:RxAlignmentError", port), (ushort) (num + 8), 0x59, "Rx packets within (64, 1522) bytes w/ a non-integral number of bytes and a bad CRC (upper limit depends on max packet size setting)"));
            list.Add(new PhyMIBCounter(string.Format("{0}:RxControl8808Pkts", port), (ushort) (num + 9), 0x59, "Number of MAC control frames received by a port with 88-08h in EtherType field"));
            list.Add(new PhyMIBCounter(string.Format("{0}:RxPausePkts", port), (ushort) (num + 10), 0x59, "Number of PAUSE frames received by a port.  Pause frame is qualified with EtherType (88-0xh), DA, control opcode (00-01), data length (64B min), and a valid CRC"));
            list.Add(new PhyMIBCounter(string.Format("{0}:RxBroadcast", port), (ushort) (num + 11), 0x59, "Rx good broadcast packets (not including error broadcast packets or valid multicast packets)"));
            list.Add(new PhyMIBCounter(string.Format("{0}:RxMulticast", port), (ushort) (num + 12), 0x59, "Rx good multicast packets (not including MAC control frames, error multicast packets or valid broadcast packets)"));
            list.Add(new PhyMIBCounter(string.Format("{0}:RxUnicast", port), (ushort) (num + 13), 0x59, "Rx good unicast packets"));
            list.Add(new PhyMIBCounter(string.Format("{0}:Rx64Octets", port), (ushort) (num + 14), 0x59, "Total Rx packets (bad packets included) that were 64 octets in length"));
            list.Add(new PhyMIBCounter(string.Format("{0}:Rx65to127Octets", port), (ushort) (num + 15), 0x59, "Total Rx packets (bad packets included) that were between 65 and 127 octets in length"));
            list.Add(new PhyMIBCounter(string.Format("{0}:Rx128to255Octets", port), (ushort) (num + 0x10), 0x59, "Total Rx packets (bad packets included) that were between 128 and 255 octets in length"));
            list.Add(new PhyMIBCounter(string.Format("{0}:Rx256to511Octets", port), (ushort) (num + 0x11), 0x59, "Total Rx packets (bad packets included) that were between 256 and 511 octets in length"));
            list.Add(new PhyMIBCounter(string.Format("{0}:Rx512to1023Octets", port), (ushort) (num + 0x12), 0x59, "Total Rx packets (bad packets included) that were between 512 and 1023 octets in length"));
            list.Add(new PhyMIBCounter(string.Format("{0}:Rx1024to1522Octets", port), (ushort) (num + 0x13), 0x59, "Total Rx packets (bad packets included) that were between 1024 and 1522 octets in length (upper limit depends on masx packet size setting)"));
            // Tx counters start at base + 20 (0x14), directly after the 20 Rx counters.
            list.Add(new PhyMIBCounter(string.Format("{0}:TxLoPriorityByte", port), (ushort) (num + 20), 0x59, "Tx lo-priority good octet count including PAUSE packets"));
            list.Add(new PhyMIBCounter(string.Format("{0}:TxHiPriorityByte", port), (ushort) (num + 0x15), 0x59, "Tx hi-priority good octet count including PAUSE packets"));
            list.Add(new PhyMIBCounter(string.Format("{0}:TxLateCollision", port), (ushort) (num + 0x16), 0x59, "The number of times a collision is detected later than 512 bit-times into the Tx of a packet"));
            list.Add(new PhyMIBCounter(string.Format("{0}:TxPausePkts", port), (ushort) (num + 0x17), 90, "Number of PAUSE frames transmitted by a port"));
            list.Add(new PhyMIBCounter(string.Format("{0}:TxBroadcastPkts", port), (ushort) (num + 0x18), 90, "Tx good broadcast packets (not including error broadcast or valid multicast packets)"));
            list.Add(new PhyMIBCounter(string.Format("{0}:TxMulticastPkts", port), (ushort) (num + 0x19), 90, "Tx good multicast packets (not including error multicast or valid broadcast packets)"));
            list.Add(new PhyMIBCounter(string.Format("{0}:TxUnicastPkts", port), (ushort) (num + 0x1a), 90, "Tx good unicast packets"));
            list.Add(new PhyMIBCounter(string.Format("{0}:TxDeferred", port), (ushort) (num + 0x1b), 90, "Tx packets by a port for which the 1st Tx attempt is delayed due to the busy medium"));
            list.Add(new PhyMIBCounter(string.Format("{0}:TxTotalCollision", port), (ushort) (num + 0x1c), 90, "Tx total collision, half duplex only"));
            list.Add(new PhyMIBCounter(string.Format("{0}:TxExcessiveCollision", port), (ushort) (num + 0x1d), 90, "A count of frames for which Tx fails due to exessive collisions"));
            list.Add(new PhyMIBCounter(string.Format("{0}:TxSingleCollision", port), (ushort) (num + 30), 90, "Successfully Tx frames on a port for which Tx is inhibited by exactly one collision"));
            list.Add(new PhyMIBCounter(string.Format("{0}:TxMultipleCollision", port), (ushort) (num + 0x1f), 90, "Successfully Tx frames on a port for which Tx is inhibited by more than one collision"));
        }

        /// <summary>
        /// Port 1 occupies 0x10 to 0x1f. Ports 2 and 3 repeat the same 16-entry layout shifted by
        /// 0x10 per port, so register k of port N sits at 0x10 * N + k; for example port 3 Status 1
        /// is 0x30 + 0xf = 0x3f. The literal 20 here is 0x14.
        /// </summary>
        private void InitializePort1Registers()
        {
            this.port1Registers = new PhyRegisterList();
            this.port1Registers.Add(new PhyRegister("Port 1 Control 0", 0x10, 0, 0x39));
            this.port1Registers.Add(new PhyRegister("Port 1 Control 1", 0x11, 0, 0x3a));
            this.port1Registers.Add(new PhyRegister("Port 1 Control 2", 0x12, 0, 0x3a));
            this.port1Registers.Add(new PhyRegister("Port 1 Control 3", 0x13, 0, 0x3b));
            this.port1Registers.Add(new PhyRegister("Port 1 Control 4", 20, 0, 0x3b));
            this.port1Registers.Add(new PhyRegister("Port 1 Control 5", 0x15, 0, 0x3b));
            this.port1Registers.Add(new PhyRegister("Port 1 Q0 ingress data rate limit", 0x16, 0, 60));
            this.port1Registers.Add(new PhyRegister("Port 1 Q1 ingress data rate limit", 0x17, 0, 0x3d));
            this.port1Registers.Add(new PhyRegister("Port 1 Q2 ingress data rate limit", 0x18, 0, 0x3d));
            this.port1Registers.Add(new PhyRegister("Port 1 Q3 ingress data rate limit", 0x19, 0, 0x3d));
            this.port1Registers.Add(new PhyRegister("Port 1 PHY Special Control/Status", 0x1a, 0, 0x3f));
            this.port1Registers.Add(new PhyRegister("Port 1 Not Supported", 0x1b, 0, 0x3f));
            this.port1Registers.Add(new PhyRegister("Port 1 Control 12", 0x1c, 0, 0x40));
            this.port1Registers.Add(new PhyRegister("Port 1 Control 13", 0x1d, 0, 0x40));
            this.port1Registers.Add(new PhyRegister("Port 1 Status 0", 30, 0, 0x41));
            this.port1Registers.Add(new PhyRegister("Port 1 Status 1", 0x1f, 0, 0x43));
        }

        /// <summary>
        /// Same layout as port 1 at 0x20 to 0x2f; the literal 40 is 0x28.
        /// </summary>
        private void InitializePort2Registers()
        {
            this.port2Registers = new PhyRegisterList();
            this.port2Registers.Add(new PhyRegister("Port 2 Control 0", 0x20, 0, 0x39));
            this.port2Registers.Add(new PhyRegister("Port 2 Control 1", 0x21, 0, 0x3a));
            this.port2Registers.Add(new PhyRegister("Port 2 Control 2", 0x22, 0, 0x3a));
            this.port2Registers.Add(new PhyRegister("Port 2 Control 3", 0x23, 0, 0x3b));
            this.port2Registers.Add(new PhyRegister("Port 2 Control 4", 0x24, 0, 0x3b));
            this.port2Registers.Add(new PhyRegister("Port 2 Control 5", 0x25, 0, 0x3b));
            this.port2Registers.Add(new PhyRegister("Port 2 Q0 ingress data rate limit", 0x26, 0, 60));
            this.port2Registers.Add(new PhyRegister("Port 2 Q1 ingress data rate limit", 0x27, 0, 0x3d));
            this.port2Registers.Add(new PhyRegister("Port 2 Q2 ingress data rate limit", 40, 0, 0x3d));
            this.port2Registers.Add(new PhyRegister("Port 2 Q3 ingress data rate limit", 0x29, 0, 0x3d));
            this.port2Registers.Add(new PhyRegister("Port 2 PHY Special Control/Status", 0x2a, 0, 0x3f));
            this.port2Registers.Add(new PhyRegister("Port 2 Not Supported", 0x2b, 0, 0x3f));
            this.port2Registers.Add(new PhyRegister("Port 2 Control 12", 0x2c, 0, 0x40));
            this.port2Registers.Add(new PhyRegister("Port 2 Control 13", 0x2d, 0, 0x40));
            this.port2Registers.Add(new PhyRegister("Port 2 Status 0", 0x2e, 0, 0x41));
            this.port2Registers.Add(new PhyRegister("Port 2 Status 1", 0x2f, 0, 0x43));
        }

        /// <summary>
        /// Same layout at 0x30 to 0x3f; the literal 50 is 0x32.
        /// </summary>
        private void InitializePort3Registers()
        {
            this.port3Registers = new PhyRegisterList();
            this.port3Registers.Add(new PhyRegister("Port 3 Control 0", 0x30, 0, 0x39));
            this.port3Registers.Add(new PhyRegister("Port 3 Control 1", 0x31, 0, 0x3a));
            this.port3Registers.Add(new PhyRegister("Port 3 Control 2", 50, 0, 0x3a));
            this.port3Registers.Add(new PhyRegister("Port 3 Control 3", 0x33, 0, 0x3b));
            this.port3Registers.Add(new PhyRegister("Port 3 Control 4", 0x34, 0, 0x3b));
            this.port3Registers.Add(new PhyRegister("Port 3 Control 5", 0x35, 0, 0x3b));
            this.port3Registers.Add(new PhyRegister("Port 3 Q0 ingress data rate limit", 0x36, 0, 60));
            this.port3Registers.Add(new PhyRegister("Port 3 Q1 ingress data rate limit", 0x37, 0, 0x3d));
            this.port3Registers.Add(new PhyRegister("Port 3 Q2 ingress data rate limit", 0x38, 0, 0x3d));
            this.port3Registers.Add(new PhyRegister("Port 3 Q3 ingress data rate limit", 0x39, 0, 0x3d));
            this.port3Registers.Add(new PhyRegister("Port 3 PHY Special Control/Status", 0x3a, 0, 0x3f));
            this.port3Registers.Add(new PhyRegister("Port 3 Not Supported", 0x3b, 0, 0x3f));
            this.port3Registers.Add(new PhyRegister("Port 3 Control 12", 0x3c, 0, 0x40));
            this.port3Registers.Add(new PhyRegister("Port 3 Control 13", 0x3d, 0, 0x40));
            this.port3Registers.Add(new PhyRegister("Port 3 Status 0", 0x3e, 0, 0x41));
            this.port3Registers.Add(new PhyRegister("Port 3 Status 1", 0x3f, 0, 0x43));
        }

        /// <summary>
        /// Reads the dropped-packet counters and then the port 1 and port 2 counters, writing
        /// Value, validity and Response onto each counter object. With usePHYMIB true each counter
        /// costs one "?PHYMIB" query; with false the dropped-packet counters are skipped and each
        /// port counter costs two register writes and four register reads. A TimeoutException from
        /// a "?PHYMIB" query is caught neither here nor in QueryMIBCounter, so it ends the whole
        /// pass with later counters unread.
        /// </summary>
        public void ReadMIBCounters(bool usePHYMIB = true)
        {
            foreach (PhyMIBCounter counter in this.droppedPacketCounters)
            {
                if (usePHYMIB)
                {
                    this.QueryMIBCounter(counter);
                    // For these counters TotalValue holds the previous raw reading rather than a
                    // sum, and Value ends as 0 when nothing changed. Trace: reading 5 with
                    // TotalValue 0 stores TotalValue 5 and leaves Value 5; reading 5 again
                    // matches, so Value becomes 0; reading 7 next stores TotalValue 7 and Value 7.
                    // The validity flag is not consulted, so a failed query compares whatever
                    // Value was left.
                    if (counter.TotalValue == counter.Value)
                    {
                        counter.Value = 0;
                        continue;
                    }
                    counter.TotalValue = counter.Value;
                }
            }
            foreach (MIBCounterList list in this.mibCounterGroups)
            {
                foreach (PhyMIBCounter counter2 in list)
                {
                    // In PHYMIB mode the counter is queried directly; otherwise it is fetched
                    // indirectly, but only if writing 0x1c to 0x79 and then the counter offset to
                    // 0x7a both report OK, the second write being skipped when the first fails.
                    if (usePHYMIB)
                    {
                        this.QueryMIBCounter(counter2);
                        if (counter2.isValid())
                        {
                            // TotalValue sums every valid reading; invalid reads add nothing and
                            // leave the total as it was.
                            counter2.TotalValue += counter2.Value;
                        }
                    }
                    else if (this.SetPHYRegister(0x79, 0x1c) && this.SetPHYRegister(0x7a, counter2.Offset()))
                    {
                        // The four data registers are read from IndirectData3 (0x80) to
                        // IndirectData0 (0x83); each call resets that register's validity and
                        // Response, though its Value changes only when the reply parses.
                        this.QueryPHYRegister(this.phyRegisterIndirectData3, false);
                        this.QueryPHYRegister(this.phyRegisterIndirectData2, false);
                        this.QueryPHYRegister(this.phyRegisterIndirectData1, false);
                        this.QueryPHYRegister(this.phyRegisterIndirectData0, false);
                        // The counter is built from the low byte up: IndirectData0 gives bits 0-7,
                        // IndirectData1 bits 8-15, IndirectData2 bits 16-23, and only the low six
                        // bits of IndirectData3 give bits 24-29. For example data 3..0 = 0x41,
                        // 0x00, 0x01, 0x02 gives 0x02 + 0x0100 + 0 + (0x01 << 24) = 0x01000102.
                        int num = this.phyRegisterIndirectData0.Value;
                        num += this.phyRegisterIndirectData1.Value << 8;
                        num += this.phyRegisterIndirectData2.Value << 0x10;
                        num += (this.phyRegisterIndirectData3.Value & 0x3f) << 0x18;
                        counter2.Value = (uint) num;
                        // The reading counts as valid only when bit 0x40 of IndirectData3 is set,
                        // bit 0x80 is clear and all four register queries were valid; with 0x41 it
                        // is valid, while 0xC1 or 0x01 is not.
                        counter2.setIsValid((((this.phyRegisterIndirectData3.Value & 0x40) != 0) && ((this.phyRegisterIndirectData3.Value & 0x80) == 0)) && (((this.phyRegisterIndirectData3.isValid() && this.phyRegisterIndirectData2.isValid()) && this.phyRegisterIndirectData1.isValid()) && this.phyRegisterIndirectData0.isValid()));
                        // A set bit 0x80 and a clear bit 0x40 are reported by suffixes on
                        // IndirectData3's Response; because the next QueryPHYRegister call
                        // replaces that Response, suffixes never carry over to the next counter.
                        if ((this.phyRegisterIndirectData3.Value & 0x80) != 0)
                        {
                            this.phyRegisterIndirectData3.Response = this.phyRegisterIndirectData3.Response + "/OVERFLOW";
                        }
                        if ((this.phyRegisterIndirectData3.Value & 0x40) == 0)
                        {
                            this.phyRegisterIndirectData3.Response = this.phyRegisterIndirectData3.Response + "/INVALID_COUNT";
                        }
                        // Response lists the four replies from IndirectData3 down to
                        // IndirectData0, comma-separated, including any suffix added above.
                        counter2.Response = string.Format("{0},{1},{2},{3}", new object[] { this.phyRegisterIndirectData3.Response, this.phyRegisterIndirectData2.Response, this.phyRegisterIndirectData1.Response, this.phyRegisterIndirectData0.Response });
                        if (counter2.isValid())
                        {
                            counter2.TotalValue += counter2.Value;
                        }
                    }
                    else
                    {
                        // If either setup write fails, Value and TotalValue are untouched and the
                        // message shows the offset in upper-case hex, e.g. offset 0x2a appears as
                        // 0x2A.
                        counter2.setIsValid(false);
                        counter2.Response = string.Format("Error configuring for PHY Indirect register 0x{0:X}", counter2.Offset());
                    }
                }
            }
        }

        /// <summary>
        /// Queries each register of each group in phyRegisterGroups order with "?PHYREG"; a timeout
        /// or error reply is recorded on that register and the loop moves on, so one bad register
        /// does not stop the pass.
        /// </summary>
        public void ReadPhyRegisters()
        {
            foreach (PhyRegisterList list in this.phyRegisterGroups)
            {
                foreach (PhyRegister register in list)
                {
                    this.QueryPHYRegister(register, false);
                }
            }
        }

        /// <summary>
        /// Sends a "?PHYMIB" query for the counter's offset and stores the result on it: a failed
        /// send or a reply containing "ERR" clears validity and copies the whole reply to Response;
        /// otherwise the reply is split at carriage returns.
        /// </summary>
        private void QueryMIBCounter(PhyMIBCounter reg)
        {
            // Offset 0x27 gives the command ?PHYMIB="0x27", with the offset in lower-case hex
            // inside double quotes.
            string command = string.Format("?{0}=\"0x{1:x}\"", "PHYMIB", reg.Offset());
            ACSCommLink.ACSCommandResponse linkResponse = ACSLinkManager.Instance.CurrentLink().SendString(command, true);
            if (!linkResponse.WasSuccessful())
            {
                reg.setIsValid(false);
            }
            else
            {
                // When the send succeeded, the reply is still rejected if it contains "ERR"
                // anywhere.
                reg.setIsValid(!linkResponse.Response.Contains("ERR"));
            }
            if (!reg.isValid())
            {
                reg.Response = linkResponse.Response;
            }
            else
            {
                string[] strArray = linkResponse.Response.Split(new char[] { '\r' });
                if (strArray.Count<string>() >= 2)
                {
                    uint num;
                    // Semicolons are removed before parsing, so a first part "57;" sets Value to
                    // 57; text that does not parse as a uint leaves Value unchanged and clears
                    // validity.
                    if (uint.TryParse(strArray[0].Replace(";", ""), out num))
                    {
                        reg.Value = num;
                    }
                    else
                    {
                        reg.setIsValid(false);
                    }
                    // The second part becomes Response even when parsing failed.
                    reg.Response = strArray[1];
                }
                else
                {
                    // With fewer than two parts the counter stays valid and Value keeps its
                    // previous number; only Response shows the "Software Error: " text.
                    reg.Response = "Software Error: " + linkResponse.ResponseValue();
                }
            }
        }

        /// <summary>
        /// Same request and parsing steps as QueryMIBCounter, using the register's address and a
        /// "?PHYREG" command, or "?PHYMIB" when isMIBCounter is true. Unlike the counter query it
        /// catches TimeoutException, and a first part that does not parse as a ushort leaves both
        /// Value and validity as they were.
        /// </summary>
        private void QueryPHYRegister(PhyRegister reg, bool isMIBCounter = false)
        {
            string command = string.Format("?{0}=\"0x{1:x}\"", isMIBCounter ? "PHYMIB" : "PHYREG", reg.Address());
            ACSCommLink.ACSCommandResponse response = new ACSCommLink.ACSCommandResponse();
            try
            {
                response = ACSLinkManager.Instance.CurrentLink().SendString(command, true);
            }
            catch (System.TimeoutException)
            {
                // A timeout stores "timeout" and clears validity; Value keeps its previous
                // contents.
                reg.Response = "timeout";
                reg.setIsValid(false);
                return;
            }
            if (!response.WasSuccessful())
            {
                reg.setIsValid(false);
            }
            else
            {
                reg.setIsValid(!response.Response.Contains("ERR"));
            }
            if (!reg.isValid())
            {
                reg.Response = response.Response;
            }
            else
            {
                string[] strArray = response.Response.Split(new char[] { '\r' });
                if (strArray.Count<string>() >= 2)
                {
                    // The first part must be a decimal number once semicolons are stripped, so
                    // "12;" gives 12.
                    strArray[0] = strArray[0].Replace(";", string.Empty);
                    ushort num;
                    if (ushort.TryParse(strArray[0], out num))
                    {
                        reg.Value = num;
                    }
                    reg.Response = strArray[1];
                }
                else
                {
                    reg.Response = "Software Error: " + response.ResponseValue();
                }
            }
        }

        /// <summary>
        /// Writes one register with a command such as PHYREG="0x79 0x1c" (both numbers in
        /// lower-case hex) and returns whether the reply contains "OK".
        /// </summary>
        private bool SetPHYRegister(ushort address, ushort value)
        {
            string command = string.Format("PHYREG=\"0x{0:x} 0x{1:x}\"", address, value);
            ACSCommLink.ACSCommandResponse response = ACSLinkManager.Instance.CurrentLink().SendString(command, true);
            // Success is judged only by the "OK" substring in the reply; WasSuccessful is not
            // consulted.
            if (response.Response.Contains("OK"))
            {
                return true;
            }
            // On failure the sent command and the reply go to the console and false is returned;
            // nothing is thrown.
            System.Console.WriteLine(string.Format("SetPHYRegister Error: {0} => {1}", response.Command, response.Response));
            return false;
        }
    }

    /// <summary>
    /// BindingList raises ListChanged when entries are added, removed or reset, so views bound to a
    /// register group see those changes; the class adds no members.
    /// </summary>
    public class PhyRegisterList : BindingList<PhyRegister>
    {
    }

    /// <summary>
    /// Same as PhyRegisterList but for counters: a BindingList with no added members.
    /// </summary>
    public class MIBCounterList : BindingList<PhyMIBCounter>
    {
    }
}
