/*
 * Keeps an in-memory model of a switch chip's control registers and MIB counters, and refreshes it
 * by sending text commands over the current ACS communication link. The constructor builds named
 * register lists grouped into phyRegisterGroups, counter lists grouped into mibCounterGroups, and
 * a separate list of drop counters. The read methods walk these groups in order and store each
 * reply's Value, Response and validity back on the same objects. ReadMIBCounters also keeps a
 * TotalValue per counter across calls, which ClearMIBCounterHistory resets for the per-port groups
 * only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using ACSCommLink;
using Fenlenex.Units;

namespace ACSModel
{
    public class PHY
    {
        /// <summary>
        /// Built by InitializeGlobalRegisters with addresses 0 to 15 in ascending order.
        /// </summary>
        public PhyRegisterList globalRegisters;
        /// <summary>
        /// Each port block is sixteen consecutive addresses starting at 16 times the port number:
        /// port 1 covers 16 to 31, port 2 covers 32 to 47 and port 3 covers 48 to 63. Every block
        /// uses the same layout of names.
        /// </summary>
        public PhyRegisterList port1Registers;
        public PhyRegisterList port2Registers;
        public PhyRegisterList port3Registers;
        /// <summary>
        /// Holds a sparse set of registers from 0x43 and 0x60 upward. The indirect data registers
        /// at 0x80 to 0x83 are kept in separate fields and are not in this list, so
        /// ReadPhyRegisters never reads them.
        /// </summary>
        public PhyRegisterList advancedControlRegisters;

        /// <summary>
        /// Sets the order in which ReadPhyRegisters visits the lists. It holds the list objects
        /// that were current when InitializePHYRegisters last ran, so reassigning one list field on
        /// its own would leave this group pointing at the old list.
        /// </summary>
        public List<PhyRegisterList> phyRegisterGroups;

        /// <summary>
        /// Per-port counter lists for ports 1 and 2. InitializeMIBCounters(ushort) fills each with
        /// 32 counters.
        /// </summary>
        public MIBCounterList mib1Counters;
        public MIBCounterList mib2Counters;
        /// <summary>
        /// Kept outside mibCounterGroups, so ReadMIBCounters handles it with its own update rule
        /// and ClearMIBCounterHistory does not reset it.
        /// </summary>
        public MIBCounterList droppedPacketCounters;
        public List<MIBCounterList> mibCounterGroups;

        // MIB status
        PhyRegister phyRegisterIndirectAccessControl0 = new PhyRegister("IndirectAccessControl0", 0x79, 0, 74);
        PhyRegister phyRegisterIndirectAccessControl1 = new PhyRegister("IndirectAccessControl1", 0x7A, 0, 74);
        /// <summary>
        /// The four data registers are scratch objects reused by the indirect read path in
        /// ReadMIBCounters. Each counter read overwrites their Value and Response, so their
        /// contents only describe the most recent counter, and any concurrent readers would share
        /// them.
        /// </summary>
        PhyRegister phyRegisterIndirectData3 = new PhyRegister("IndirectData3", 0x80, 0, 76);
        PhyRegister phyRegisterIndirectData2 = new PhyRegister("IndirectData2", 0x81, 0, 76);
        PhyRegister phyRegisterIndirectData1 = new PhyRegister("IndirectData1", 0x82, 0, 76);
        PhyRegister phyRegisterIndirectData0 = new PhyRegister("IndirectData0", 0x83, 0, 76);

        /// <summary>
        /// Both group lists are created here and then replaced again inside the initializers. After
        /// construction every list field and group is non-null, so the read methods can be called
        /// straight away.
        /// </summary>
        public PHY()
        {
            phyRegisterGroups = new List<PhyRegisterList>();
            mibCounterGroups = new List<MIBCounterList>();
            InitializePHYRegisters();
            InitializeMIBCounters();
        }

        /// <summary>
        /// Rebuilding replaces every register object, so calling this again after a read discards
        /// all stored values and responses. The five per-group builders must run before the group
        /// list is filled, because the list stores whatever objects the fields hold at that moment.
        /// </summary>
        public void InitializePHYRegisters()
        {
            InitializeGlobalRegisters();
            InitializePort1Registers();
            InitializePort2Registers();
            InitializePort3Registers();
            InitializeAdvancedControlRegisters();

            phyRegisterGroups = new List<PhyRegisterList>();
            phyRegisterGroups.Add(globalRegisters);
            phyRegisterGroups.Add(port1Registers);
            phyRegisterGroups.Add(port2Registers);
            phyRegisterGroups.Add(port3Registers);
            phyRegisterGroups.Add(advancedControlRegisters);
        }

        /// <summary>
        /// Each builder creates a new list and appends entries in ascending address order.
        /// ReadPhyRegisters queries them in this same order.
        /// </summary>
        void InitializeGlobalRegisters()
        {
            globalRegisters = new PhyRegisterList();
            globalRegisters.Add(new PhyRegister("ChipID0", 0, 0, 51));
            globalRegisters.Add(new PhyRegister("ChipID1", 1, 0, 51));
            globalRegisters.Add(new PhyRegister("GlobalControl0", 2, 0, 51));
            globalRegisters.Add(new PhyRegister("GlobalControl1", 3, 0, 52));
            globalRegisters.Add(new PhyRegister("GlobalControl2", 4, 0, 52));
            globalRegisters.Add(new PhyRegister("GlobalControl3", 5, 0, 53));
            globalRegisters.Add(new PhyRegister("GlobalControl4", 6, 0, 54));
            globalRegisters.Add(new PhyRegister("GlobalControl5", 7, 0, 54));
            globalRegisters.Add(new PhyRegister("GlobalControl6", 8, 0, 55));
            globalRegisters.Add(new PhyRegister("GlobalControl7", 9, 0, 55));
            globalRegisters.Add(new PhyRegister("GlobalControl8", 10, 0, 55));
            globalRegisters.Add(new PhyRegister("GlobalControl9", 11, 0, 55));
            globalRegisters.Add(new PhyRegister("GlobalControl10", 12, 0, 55));
            globalRegisters.Add(new PhyRegister("GlobalControl11", 13, 0, 55));
            globalRegisters.Add(new PhyRegister("GlobalControl12", 14, 0, 56));
            globalRegisters.Add(new PhyRegister("GlobalControl13", 15, 0, 56));
        }

        /// <summary>
        /// The port 1, 2 and 3 builders differ only in the name prefix and the base address, which
        /// is 16 times the port number. Entries named Not Supported are still part of the list and
        /// are queried like any other.
        /// </summary>
        void InitializePort1Registers()
        {
            port1Registers = new PhyRegisterList();
            port1Registers.Add(new PhyRegister("Port 1 Control 0", 16, 0, 57));
            port1Registers.Add(new PhyRegister("Port 1 Control 1", 17, 0, 58));
            port1Registers.Add(new PhyRegister("Port 1 Control 2", 18, 0, 58));
            port1Registers.Add(new PhyRegister("Port 1 Control 3", 19, 0, 59));
            port1Registers.Add(new PhyRegister("Port 1 Control 4", 20, 0, 59));
            port1Registers.Add(new PhyRegister("Port 1 Control 5", 21, 0, 59));
            port1Registers.Add(new PhyRegister("Port 1 Q0 ingress data rate limit", 22, 0, 60));
            port1Registers.Add(new PhyRegister("Port 1 Q1 ingress data rate limit", 23, 0, 61));
            port1Registers.Add(new PhyRegister("Port 1 Q2 ingress data rate limit", 24, 0, 61));
            port1Registers.Add(new PhyRegister("Port 1 Q3 ingress data rate limit", 25, 0, 61));
            port1Registers.Add(new PhyRegister("Port 1 PHY Special Control/Status", 26, 0, 63));
            port1Registers.Add(new PhyRegister("Port 1 Not Supported", 27, 0, 63));
            port1Registers.Add(new PhyRegister("Port 1 Control 12", 28, 0, 64));
            port1Registers.Add(new PhyRegister("Port 1 Control 13", 29, 0, 64));
            port1Registers.Add(new PhyRegister("Port 1 Status 0", 30, 0, 65));
            port1Registers.Add(new PhyRegister("Port 1 Status 1", 31, 0, 67));
        }

        void InitializePort2Registers()
        {
            port2Registers = new PhyRegisterList();
            port2Registers.Add(new PhyRegister("Port 2 Control 0", 32, 0, 57));
            port2Registers.Add(new PhyRegister("Port 2 Control 1", 33, 0, 58));
            port2Registers.Add(new PhyRegister("Port 2 Control 2", 34, 0, 58));
            port2Registers.Add(new PhyRegister("Port 2 Control 3", 35, 0, 59));
            port2Registers.Add(new PhyRegister("Port 2 Control 4", 36, 0, 59));
            port2Registers.Add(new PhyRegister("Port 2 Control 5", 37, 0, 59));
            port2Registers.Add(new PhyRegister("Port 2 Q0 ingress data rate limit", 38, 0, 60));
            port2Registers.Add(new PhyRegister("Port 2 Q1 ingress data rate limit", 39, 0, 61));
            port2Registers.Add(new PhyRegister("Port 2 Q2 ingress data rate limit", 40, 0, 61));
            port2Registers.Add(new PhyRegister("Port 2 Q3 ingress data rate limit", 41, 0, 61));
            port2Registers.Add(new PhyRegister("Port 2 PHY Special Control/Status", 42, 0, 63));
            port2Registers.Add(new PhyRegister("Port 2 Not Supported", 43, 0, 63));
            port2Registers.Add(new PhyRegister("Port 2 Control 12", 44, 0, 64));
            port2Registers.Add(new PhyRegister("Port 2 Control 13", 45, 0, 64));
            port2Registers.Add(new PhyRegister("Port 2 Status 0", 46, 0, 65));
            port2Registers.Add(new PhyRegister("Port 2 Status 1", 47, 0, 67));
        }

        void InitializePort3Registers()
        {
            port3Registers = new PhyRegisterList();
            port3Registers.Add(new PhyRegister("Port 3 Control 0", 48, 0, 57));
            port3Registers.Add(new PhyRegister("Port 3 Control 1", 49, 0, 58));
            port3Registers.Add(new PhyRegister("Port 3 Control 2", 50, 0, 58));
            port3Registers.Add(new PhyRegister("Port 3 Control 3", 51, 0, 59));
            port3Registers.Add(new PhyRegister("Port 3 Control 4", 52, 0, 59));
            port3Registers.Add(new PhyRegister("Port 3 Control 5", 53, 0, 59));
            port3Registers.Add(new PhyRegister("Port 3 Q0 ingress data rate limit", 54, 0, 60));
            port3Registers.Add(new PhyRegister("Port 3 Q1 ingress data rate limit", 55, 0, 61));
            port3Registers.Add(new PhyRegister("Port 3 Q2 ingress data rate limit", 56, 0, 61));
            port3Registers.Add(new PhyRegister("Port 3 Q3 ingress data rate limit", 57, 0, 61));
            port3Registers.Add(new PhyRegister("Port 3 PHY Special Control/Status", 58, 0, 63));
            port3Registers.Add(new PhyRegister("Port 3 Not Supported", 59, 0, 63));
            port3Registers.Add(new PhyRegister("Port 3 Control 12", 60, 0, 64));
            port3Registers.Add(new PhyRegister("Port 3 Control 13", 61, 0, 64));
            port3Registers.Add(new PhyRegister("Port 3 Status 0", 62, 0, 65));
            port3Registers.Add(new PhyRegister("Port 3 Status 1", 63, 0, 67));
        }

        /// <summary>
        /// Addresses here are not contiguous. After 0x43 the list runs from 0x60 to 0x78, then
        /// jumps to 0x9A and continues to 0xBD, then covers 0xC0 to 0xC4 and ends with 0xC6.
        /// </summary>
        void InitializeAdvancedControlRegisters()
        {
            advancedControlRegisters = new PhyRegisterList();
            advancedControlRegisters.Add(new PhyRegister("Reset", 0x43, 0, 67));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 0", 0x60, 0, 68));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 1", 0x61, 0, 68));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 2", 0x62, 0, 68));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 3", 0x63, 0, 69));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 4", 0x64, 0, 69));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 5", 0x65, 0, 69));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 6", 0x66, 0, 70));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 7", 0x67, 0, 70));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 8", 0x68, 0, 70));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 9", 0x69, 0, 71));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 10", 0x6A, 0, 71));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 11", 0x6B, 0, 71));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 12", 0x6C, 0, 72));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 13", 0x6D, 0, 72));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 14", 0x6E, 0, 72));
            advancedControlRegisters.Add(new PhyRegister("TOS Priority Control Register 15", 0x6F, 0, 73));
            advancedControlRegisters.Add(new PhyRegister("MAC Address Register 0", 0x70, 0, 73));
            advancedControlRegisters.Add(new PhyRegister("MAC Address Register 1", 0x71, 0, 73));
            advancedControlRegisters.Add(new PhyRegister("MAC Address Register 2", 0x72, 0, 73));
            advancedControlRegisters.Add(new PhyRegister("MAC Address Register 3", 0x73, 0, 73));
            advancedControlRegisters.Add(new PhyRegister("MAC Address Register 4", 0x74, 0, 73));
            advancedControlRegisters.Add(new PhyRegister("MAC Address Register 5", 0x75, 0, 73));
            advancedControlRegisters.Add(new PhyRegister("User Defined Register 1", 0x76, 0, 74));
            advancedControlRegisters.Add(new PhyRegister("User Defined Register 2", 0x77, 0, 74));
            advancedControlRegisters.Add(new PhyRegister("User Defined Register 3", 0x78, 0, 74));
            advancedControlRegisters.Add(new PhyRegister("Port 1 Q0 Egress data rate limit", 0x9A, 0, 77));
            advancedControlRegisters.Add(new PhyRegister("Port 1 Q1 Egress data rate limit", 0x9B, 0, 77));
            advancedControlRegisters.Add(new PhyRegister("Port 1 Q2 Egress data rate limit", 0x9C, 0, 77));
            advancedControlRegisters.Add(new PhyRegister("Port 1 Q3 Egress data rate limit", 0x9D, 0, 77));
            advancedControlRegisters.Add(new PhyRegister("Port 2 Q0 Egress data rate limit", 0x9E, 0, 77));
            advancedControlRegisters.Add(new PhyRegister("Port 2 Q1 Egress data rate limit", 0x9F, 0, 77));
            advancedControlRegisters.Add(new PhyRegister("Port 2 Q2 Egress data rate limit", 0xA0, 0, 77));
            advancedControlRegisters.Add(new PhyRegister("Port 2 Q3 Egress data rate limit", 0xA1, 0, 77));
            advancedControlRegisters.Add(new PhyRegister("Port 3 Q0 Egress data rate limit", 0xA2, 0, 77));
            advancedControlRegisters.Add(new PhyRegister("Port 3 Q1 Egress data rate limit", 0xA3, 0, 77));
            advancedControlRegisters.Add(new PhyRegister("Port 3 Q2 Egress data rate limit", 0xA4, 0, 77));
            advancedControlRegisters.Add(new PhyRegister("Port 3 Q3 Egress data rate limit", 0xA5, 0, 77));
            advancedControlRegisters.Add(new PhyRegister("KSZ8873 mode indicator", 0xA6, 0, 78));
            advancedControlRegisters.Add(new PhyRegister("High Priority Packet Buffer Reserved for Q3", 0xA7, 0, 78));
            advancedControlRegisters.Add(new PhyRegister("High Priority Packet Buffer Reserved for Q2", 0xA8, 0, 78));
            advancedControlRegisters.Add(new PhyRegister("High Priority Packet Buffer Reserved for Q1", 0xA9, 0, 78));
            advancedControlRegisters.Add(new PhyRegister("High Priority Packet Buffer Reserved for Q0", 0xAA, 0, 78));
            advancedControlRegisters.Add(new PhyRegister("PM Usage Flow Control Select Mode 1", 0xAB, 0, 78));
            advancedControlRegisters.Add(new PhyRegister("PM Usage Flow Control Select Mode 2", 0xAC, 0, 78));
            advancedControlRegisters.Add(new PhyRegister("PM Usage Flow Control Select Mode 3", 0xAD, 0, 79));
            advancedControlRegisters.Add(new PhyRegister("PM Usage Flow Control Select Mode 4", 0xAE, 0, 79));
            advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q3 in Port 1", 0xAF, 0, 79));
            advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q2 in Port 1", 0xB0, 0, 79));
            advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q1 in Port 1", 0xB1, 0, 79));
            advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q0 in Port 1", 0xB2, 0, 80));
            advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q3 in Port 2", 0xB3, 0, 80));
            advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q2 in Port 2", 0xB4, 0, 80));
            advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q1 in Port 2", 0xB5, 0, 80));
            advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q0 in Port 2", 0xB6, 0, 80));
            advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q3 in Port 3", 0xB7, 0, 81));
            advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q2 in Port 3", 0xB8, 0, 81));
            advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q1 in Port 3", 0xB9, 0, 81));
            advancedControlRegisters.Add(new PhyRegister("TXQ Split for Q0 in Port 3", 0xBA, 0, 81));
            advancedControlRegisters.Add(new PhyRegister("Interrupt enable register", 0xBB, 0, 82));
            advancedControlRegisters.Add(new PhyRegister("Link Change Interrupt", 0xBC, 0, 82));
            advancedControlRegisters.Add(new PhyRegister("Force Pause Off Iteration Limit Enable", 0xBD, 0, 82));
            advancedControlRegisters.Add(new PhyRegister("Fiber Signal Threshold", 0xC0, 0, 82));
            advancedControlRegisters.Add(new PhyRegister("Internal 1.8V LDO Control", 0xC1, 0, 82));
            advancedControlRegisters.Add(new PhyRegister("Insert SRC PVID", 0xC2, 0, 83));
            advancedControlRegisters.Add(new PhyRegister("Power Management and LED Mode", 0xC3, 0, 83));
            advancedControlRegisters.Add(new PhyRegister("Sleep Mode", 0xC4, 0, 84));
            advancedControlRegisters.Add(new PhyRegister("Forward Invalid VID Frame and Host Mode", 0xC6, 0, 84));
        }

        /// <summary>
        /// The port list fields must be assigned before the per-port overload is called, because
        /// that overload appends to whichever field it selects instead of creating its own list.
        /// The drop counters use offsets 0x100 to 0x105, above the 0x00 to 0x3F range taken by the
        /// two port groups.
        /// </summary>
        void InitializeMIBCounters()
        {
            mibCounterGroups = new List<MIBCounterList>();
            mib1Counters = new MIBCounterList();
            InitializeMIBCounters(1);
            mibCounterGroups.Add(mib1Counters);
            mib2Counters = new MIBCounterList();
            InitializeMIBCounters(2);
            mibCounterGroups.Add(mib2Counters);
            droppedPacketCounters = new MIBCounterList();
            // Each drop counter is later read individually through QueryMIBCounter, using these
            // offsets.
            droppedPacketCounters.Add(new PhyMIBCounter("Port 1 Tx Drop Packets", 0x100, 91, "TX packets dropped due to lack of resources"));
            droppedPacketCounters.Add(new PhyMIBCounter("Port 2 Tx Drop Packets", 0x101, 91, "TX packets dropped due to lack of resources"));
            droppedPacketCounters.Add(new PhyMIBCounter("Port 3 Tx Drop Packets", 0x102, 91, "TX packets dropped due to lack of resources"));
            droppedPacketCounters.Add(new PhyMIBCounter("Port 1 Rx Drop Packets", 0x103, 91, "RX packets dropped due to lack of resources"));
            droppedPacketCounters.Add(new PhyMIBCounter("Port 2 Rx Drop Packets", 0x104, 91, "RX packets dropped due to lack of resources"));
            droppedPacketCounters.Add(new PhyMIBCounter("Port 3 Rx Drop Packets", 0x105, 91, "RX packets dropped due to lack of resources"));
            
        }
 
        /// <summary>
        /// Adds 32 counters to the list for the given port, with offsets from indexOffset to
        /// indexOffset plus 0x1F. For port 2, RxCRCError gets 0x20 + 0x07 = 0x27. Names carry the
        /// port number as a prefix, as in "2:RxCRCError".
        /// </summary>
        void InitializeMIBCounters(ushort port)
        {
            MIBCounterList mibList;
            ushort indexOffset = 0;

            switch (port)
            {
                case 0x1:
                    indexOffset = 0x0;
                    mibList = mib1Counters;
                    break;
                case 0x2:
                    indexOffset = 0x20;
                    mibList = mib2Counters;
                    break;
                // Only ports 1 and 2 have counter lists. Any other value, including 0 or 3, throws
                // instead of appending to an unassigned list.
                default:
                    throw new ApplicationException(string.Format("Software error: AddPhyMIBCounters port = {0}", port));
            }
           
            mibList.Add(new PhyMIBCounter(string.Format("{0}:RxLoPriorityByte", port), (ushort)(indexOffset + 0x00), 89, "Rx lo-priority (default) octet count including bad packets"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:RxHiPriorityByte", port), (ushort)(indexOffset + 0x01), 89, "Rx hi-priority octet count including bad packets"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:RxUndersizePkt", port), (ushort)(indexOffset + 0x02), 89, "Rx undersize packets w/ good CRC"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:RxFragments", port), (ushort)(indexOffset + 0x03), 89, "Rx fragment packets w/ bad CRC, symbol erros or alignment errors"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:RxOversize", port), (ushort)(indexOffset + 0x04), 89, "Rx oversize packets w/ good CRC (max: 1536 or 1522 bytes)"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:RxJabbers", port), (ushort)(indexOffset + 0x05), 89, "Rx packets longer than 1522 bytes w/ either CRC errors, alignment errors or symbol erros (depends on max packet size setting)"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:RxSymbolError", port), (ushort)(indexOffset + 0x06), 89, "Rx packets w/ invalid data symbol and legal packet size."));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:RxCRCError", port), (ushort)(indexOffset + 0x07), 89, "Rx packets within (64, 1522) bytes w/ an integral number of bytes and a bad CRC (upper limit depends on max packet size setting)"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:RxAlignmentError", port), (ushort)(indexOffset + 0x08), 89, "Rx packets within (64, 1522) bytes w/ a non-integral number of bytes and a bad CRC (upper limit depends on max packet size setting)"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:RxControl8808Pkts", port), (ushort)(indexOffset + 0x09), 89, "Number of MAC control frames received by a port with 88-08h in EtherType field"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:RxPausePkts", port), (ushort)(indexOffset + 0x0A), 89, "Number of PAUSE frames received by a port.  Pause frame is qualified with EtherType (88-0xh), DA, control opcode (00-01), data length (64B min), and a valid CRC"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:RxBroadcast", port), (ushort)(indexOffset + 0x0B), 89, "Rx good broadcast packets (not including error broadcast packets or valid multicast packets)"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:RxMulticast", port), (ushort)(indexOffset + 0x0C), 89, "Rx good multicast packets (not including MAC control frames, error multicast packets or valid broadcast packets)"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:RxUnicast", port), (ushort)(indexOffset + 0x0D), 89, "Rx good unicast packets"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:Rx64Octets", port), (ushort)(indexOffset + 0x0E), 89, "Total Rx packets (bad packets included) that were 64 octets in length"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:Rx65to127Octets", port), (ushort)(indexOffset + 0x0F), 89, "Total Rx packets (bad packets included) that were between 65 and 127 octets in length"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:Rx128to255Octets", port), (ushort)(indexOffset + 0x10), 89, "Total Rx packets (bad packets included) that were between 128 and 255 octets in length"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:Rx256to511Octets", port), (ushort)(indexOffset + 0x11), 89, "Total Rx packets (bad packets included) that were between 256 and 511 octets in length"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:Rx512to1023Octets", port), (ushort)(indexOffset + 0x12), 89, "Total Rx packets (bad packets included) that were between 512 and 1023 octets in length"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:Rx1024to1522Octets", port), (ushort)(indexOffset + 0x13), 89, "Total Rx packets (bad packets included) that were between 1024 and 1522 octets in length (upper limit depends on masx packet size setting)"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:TxLoPriorityByte", port), (ushort)(indexOffset + 0x14), 89, "Tx lo-priority good octet count including PAUSE packets"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:TxHiPriorityByte", port), (ushort)(indexOffset + 0x15), 89, "Tx hi-priority good octet count including PAUSE packets"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:TxLateCollision", port), (ushort)(indexOffset + 0x16), 89, "The number of times a collision is detected later than 512 bit-times into the Tx of a packet"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:TxPausePkts", port), (ushort)(indexOffset + 0x17), 90, "Number of PAUSE frames transmitted by a port"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:TxBroadcastPkts", port), (ushort)(indexOffset + 0x18), 90, "Tx good broadcast packets (not including error broadcast or valid multicast packets)"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:TxMulticastPkts", port), (ushort)(indexOffset + 0x19), 90, "Tx good multicast packets (not including error multicast or valid broadcast packets)"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:TxUnicastPkts", port), (ushort)(indexOffset + 0x1A), 90, "Tx good unicast packets"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:TxDeferred", port), (ushort)(indexOffset + 0x1B), 90, "Tx packets by a port for which the 1st Tx attempt is delayed due to the busy medium"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:TxTotalCollision", port), (ushort)(indexOffset + 0x1C), 90, "Tx total collision, half duplex only"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:TxExcessiveCollision", port), (ushort)(indexOffset + 0x1D), 90, "A count of frames for which Tx fails due to exessive collisions"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:TxSingleCollision", port), (ushort)(indexOffset + 0x1E), 90, "Successfully Tx frames on a port for which Tx is inhibited by exactly one collision"));
            mibList.Add(new PhyMIBCounter(string.Format("{0}:TxMultipleCollision", port), (ushort)(indexOffset + 0x1F), 90, "Successfully Tx frames on a port for which Tx is inhibited by more than one collision"));
        }

        /// <summary>
        /// Queries a single MIB counter through the PHYMIB command
        /// </summary>
        /// <param name="reg">The counter to read; its offset selects the MIB counter</param>
        void QueryMIBCounter(PhyMIBCounter reg)
        {
            string cmd;
            ACSCommandResponse resp;
            string[] list;
            uint value;
            string tmp;

            // The offset is formatted as lowercase hex without padding. Offset 0x27 gives the
            // command ?PHYMIB="0x27", and 0x100 gives ?PHYMIB="0x100".
            cmd = string.Format("?{0}=\"0x{1:x}\"", "PHYMIB", reg.Offset());
            resp = ACSLinkManager.Instance.CurrentLink().SendString(cmd, true);
            // Any reply containing the text ERR marks the counter invalid, and the raw reply is
            // kept as its Response for display. Value is left as it was.
            reg.setIsValid(resp.Response.Contains("ERR") == false);
            if (!reg.isValid())
            {
                reg.Response = resp.Response;
                return;
            }
            
            // successful response looks like: 306;0x1003\r\rSUCCESS OK\r

            list = resp.Response.Split('\r');
            // A reply with fewer than two carriage-return-separated segments cannot be read. In
            // that case validity stays as set above, and only the Response records the problem.
            if (list.Count() >= 2)
            {
                // All semicolons are removed from the first segment, and what remains must parse
                // as a plain unsigned decimal. If it does not parse, Value keeps its old content
                // and the counter is marked invalid.
                tmp = list[0].Replace(";", "");
                if (uint.TryParse(tmp, out value))
                {
                    reg.Value = value;
                }
                else
                {
                    reg.setIsValid(false);
                }
                reg.Response = list[1];
            }
            else
            {
                // The prefix makes a malformed reply visible to whoever displays the counter's
                // Response, alongside the reply's value text.
                reg.Response = "Software Error: " + resp.ResponseValue();
            }
            
        }

        /// <summary>
        /// Uses the same request and reply handling as QueryMIBCounter, but keys the request by the
        /// register's Address and parses the reply into a 16-bit value. isMIBCounter only switches
        /// the command name from PHYREG to PHYMIB.
        /// </summary>
        void QueryPHYRegister(PhyRegister reg, bool isMIBCounter = false)
        {
            string cmd;
            ACSCommandResponse resp;
            string[] list;
            ushort value;

            cmd = string.Format("?{0}=\"0x{1:x}\"", isMIBCounter ? "PHYMIB" : "PHYREG",reg.Address());
            resp = ACSLinkManager.Instance.CurrentLink().SendString(cmd, true);
            reg.setIsValid (resp.Response.Contains("ERR") == false);
            if (! reg.isValid())
            {
                reg.Response = resp.Response;
                return;
            }
            // successful response looks like: 306;0x1003\r\rSUCCESS OK\r

            list = resp.Response.Split('\r');
            if (list.Count() >= 2)
            {
                // Only the text before the first semicolon is parsed, so the sample reply
                // "306;0x1003" gives Value 306. If that text does not parse, Value is left
                // unchanged and the register stays marked valid.
                if (ushort.TryParse(list[0].Split(';')[0], out value))
                {
                    reg.Value = value;
                }
                reg.Response = list[1];
            }
            else
            {
                reg.Response = "Software Error: " + resp.ResponseValue();
            }
        }

        /// <summary>
        /// Sends a write command of the form PHYREG="0x79 0x1c", with both numbers in lowercase
        /// hex. It reports success only when the reply contains OK anywhere in its text.
        /// </summary>
        bool SetPHYRegister(ushort address, ushort value)
        {
            bool rval = false;
            string command;
            ACSCommandResponse resp;
            
            command = string.Format("PHYREG=\"0x{0:x} 0x{1:x}\"",address, value);
            resp = ACSLinkManager.Instance.CurrentLink().SendString(command, true);
            if ( resp.Response.Contains("OK"))
            {
                rval = true;
            }
            else
            {
                rval = false;
                // Failures are written to the console with the sent command and the reply. The
                // caller only receives false.
                Console.WriteLine(string.Format("SetPHYRegister Error: {0} => {1}", resp.Command, resp.Response));
            }
            return rval;
        }

        /// <summary>
        /// Sends one query per register across all five groups, in group order, so a full pass
        /// issues one command per entry. Failures are recorded on each register and do not stop the
        /// loop.
        /// </summary>
        public void ReadPhyRegisters()
        {
            foreach (PhyRegisterList regList in phyRegisterGroups)
            {
                foreach (PhyRegister reg in regList)
                {
                    QueryPHYRegister(reg);
                }
            }
        }

        /// <summary>
        /// Updates the drop counters first and then every per-port counter. For the port groups,
        /// each call adds the latest valid Value to TotalValue, so totals grow across repeated
        /// calls until ClearMIBCounterHistory runs.
        /// </summary>
        public void ReadMIBCounters()
        {
            // This flag picks the reading method for every per-port counter in the call. True
            // means one PHYMIB query per counter; false means the indirect register sequence.
            bool useVersion1 = true;

            foreach (PhyMIBCounter count in droppedPacketCounters)
            {
                QueryMIBCounter(count);
                // For drop counters, TotalValue stores the previous raw reading rather than a sum.
                // Starting from TotalValue 0, a reading of 5 sets TotalValue to 5; an equal
                // reading of 5 on the next call reports Value 0; a later reading of 7 sets
                // TotalValue to 7 and keeps Value 7. This rule runs whether or not the query
                // succeeded.
                if (count.TotalValue == count.Value)
                {
                    count.Value = 0;
                }
                else
                {
                    count.TotalValue = count.Value;
                }
            }

            foreach (MIBCounterList list in mibCounterGroups)
            {              
                foreach (PhyMIBCounter count in list)
                {
                    if (useVersion1)
                    {
                        // The direct path reads the counter with a single PHYMIB command. Only
                        // valid readings are added to the running total.
                        QueryMIBCounter(count);
                        if (count.isValid())
                        {
                            count.TotalValue += count.Value;
                        }
                    }
                    else
                    {
                        // The indirect path writes 0x1c to register 0x79 and the counter offset to
                        // 0x7A, then reads the four data registers. Because && short-circuits,
                        // 0x7A is not written if the write to 0x79 fails.
                        if (SetPHYRegister(0x79, 0x1c) && SetPHYRegister(0x7A, count.Offset()))
                        {
                            QueryPHYRegister(phyRegisterIndirectData3);
                            QueryPHYRegister(phyRegisterIndirectData2);
                            QueryPHYRegister(phyRegisterIndirectData1);
                            QueryPHYRegister(phyRegisterIndirectData0);

                            // Data0 supplies bits 0 to 7, Data1 bits 8 to 15, Data2 bits 16 to 23,
                            // and the low six bits of Data3 supply bits 24 to 29. For example,
                            // Data3 0x41, Data2 0x00, Data1 0x01 and Data0 0x02 give (0x01 << 24)
                            // + (0x01 << 8) + 0x02 = 16777474. Since 0x41 has bit 6 set and bit 7
                            // clear, that reading is valid.
                            int value = phyRegisterIndirectData0.Value;
                            value += (phyRegisterIndirectData1.Value << 8);
                            value += (phyRegisterIndirectData2.Value << 16);

                            value += ((phyRegisterIndirectData3.Value & 0x3F) << 24);

                            // Value is stored before the validity check, so an invalid reading
                            // still replaces Value but is not added to TotalValue. Validity also
                            // requires bit 7 of Data3 to be clear and all four register reads to
                            // have succeeded.
                            count.Value = (uint)value;
                            // make sure the 30th bit in register 80 is set
                            count.setIsValid((phyRegisterIndirectData3.Value & (1 << 6)) != 0 &&
                                              (phyRegisterIndirectData3.Value & (1 << 7)) == 0 &&
                                              phyRegisterIndirectData3.isValid() &&
                                              phyRegisterIndirectData2.isValid() &&
                                              phyRegisterIndirectData1.isValid() &&
                                              phyRegisterIndirectData0.isValid());
                            // The flag tags are appended to the Data3 response, which comes first
                            // in the comma-separated Response built for the counter.
                            if ((phyRegisterIndirectData3.Value & (1 << 7)) != 0)
                            {// overflow flag
                                phyRegisterIndirectData3.Response += "/OVERFLOW";
                            }
                            if ((phyRegisterIndirectData3.Value & (1 << 6)) == 0)
                            {// valid count flag
                                phyRegisterIndirectData3.Response += "/INVALID_COUNT";
                            }
                            // The combined response lists Data3 to Data0 from high byte to low
                            // byte, each with its own reply text.
                            count.Response = string.Format("{0},{1},{2},{3}", phyRegisterIndirectData3.Response, phyRegisterIndirectData2.Response, phyRegisterIndirectData1.Response, phyRegisterIndirectData0.Response);
                            if (count.isValid())
                            {
                                count.TotalValue += count.Value;
                            }
                        }
                        else
                        {
                            // A setup failure marks the counter invalid and records the offset in
                            // uppercase hex, such as 0x27. Value and TotalValue are left
                            // untouched.
                            count.setIsValid(false);
                            count.Response = string.Format("Error configuring for PHY Indirect register 0x{0:X}", count.Offset());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the per-port groups are reset. Drop counters keep their TotalValue as the last
        /// reading, and Value on every counter stays as it was.
        /// </summary>
        public void ClearMIBCounterHistory()
        {
            foreach (MIBCounterList list in mibCounterGroups)
            {
                foreach (PhyMIBCounter count in list)
                {
                    count.TotalValue = 0;
                }
            }
        }

    }
}
