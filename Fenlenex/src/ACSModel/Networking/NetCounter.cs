/*
 * Defines the named network counters that can be read over the current controller link and fetches
 * their values, one request at a time, as comma-separated text. NetCounterCatalog builds one
 * shared NetCounters entry per catalog kind, STATUS and ERROR, on first access. Each entry holds a
 * request command and an ordered list of counter names. A NetCounters object builds each request
 * from its command and a counter's position in that list, sends it through the current link, and
 * reduces the reply to a single value or an error marker. GetHeaders and GetCounters accept the
 * same index array, so a header row and a value row built from it line up column for column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Fenlenex.ACSModel.Networking
{
    /// <summary>
    /// Static registry that is built on first access and reused afterward.
    /// </summary>
    public class NetCounterCatalog
    {
        /// <summary>
        /// Selects which shared counter set to use, and serves as the key into Catalog.
        /// </summary>
        public enum NetCatalogItem { STATUS, ERROR };
        private static Dictionary<NetCatalogItem, NetCounters> theCatalog_;
        public static Dictionary<NetCatalogItem, NetCounters> Catalog
        {
            get
            {
                // theCatalog_ stays null until the first read of Catalog.
                if (theCatalog_ == null)
                {
                    InitializeCatalogs();
                }

                return theCatalog_;
            }
        }

        /// <summary>
        /// Fills both entries. Each command string is what GetCounter sends, and the order of each
        /// list fixes the index sent for every counter.
        /// </summary>
        private static void InitializeCatalogs()
        {
            theCatalog_ = new Dictionary<NetCatalogItem, NetCounters>();

            // STATUS entry, whose requests use the NETSTAT command.
            NetCounters ns = new NetCounters("NETSTAT", NetCatalogItem.STATUS);
            // Position in this list is both the index sent with the request and the column order
            // of the headers. Inserting, removing or reordering a name shifts every later column.
            // Bracketed suffixes such as [0], [1] and [ETHER] are kept as part of the header text.
            ns.ConfiguredCounters = new List<string>(new string[] {
                "NetIF_StatRxNbrOctets[0]",       
                "NetIF_StatRxNbrOctetsPrev[0]",   
                "NetIF_StatRxNbrOctetsPerSec[0]", 
                "NetIF_StatRxNbrOctetsPerSecMax[0]",
                "NetIF_StatRxNbrPktCtr[0]",
                "NetIF_StatRxNbrPktCtrPerSec[0]",
                "NetIF_StatRxNbrPktCtrPerSecMax[0]",
                "NetIF_StatRxNbrPktCtrProcessed[0]",
                "NetIF_StatRxNbrPktCtrProcessedPrev[0]",
                "NetIF_StatTxNbrOctets[0]",
                "NetIF_StatTxNbrOctetsPrev[0]",
                "NetIF_StatTxNbrOctetsPerSec[0]",
                "NetIF_StatTxNbrOctetsPerSecMax[0]",
                "NetIF_StatTxNbrPktCtr[0]",
                "NetIF_StatTxNbrPktCtrPerSec[0]",
                "NetIF_StatTxNbrPktCtrPerSecMax[0]",
                "NetIF_StatTxNbrPktCtrProcessed[0]",
                "NetIF_StatTxNbrPktCtrProcessedPrev[0]",
                "NetIF_StatRxNbrOctets[1]",
                "NetIF_StatRxNbrOctetsPrev[1]",
                "NetIF_StatRxNbrOctetsPerSec[1]",
                "NetIF_StatRxNbrOctetsPerSecMax[1]",
                "NetIF_StatRxNbrPktCtr[1]",
                "NetIF_StatRxNbrPktCtrPerSec[1]",
                "NetIF_StatRxNbrPktCtrPerSecMax[1]",
                "NetIF_StatRxNbrPktCtrProcessed[1]",
                "NetIF_StatRxNbrPktCtrProcessedPrev[1]",
                "NetIF_StatTxNbrOctets[1]",
                "NetIF_StatTxNbrOctetsPrev[1]",
                "NetIF_StatTxNbrOctetsPerSec[1]",
                "NetIF_StatTxNbrOctetsPerSecMax[1]",
                "NetIF_StatTxNbrPktCtr[1]",
                "NetIF_StatTxNbrPktCtrPerSec[1]",
                "NetIF_StatTxNbrPktCtrPerSecMax[1]",
                "NetIF_StatTxNbrPktCtrProcessed[1]",
                "NetIF_StatTxNbrPktCtrProcessedPrev[1]",
                "NetIF_StatRxPktCtr",
                "NetIF_StatTxPktCtr",
                "NetIF_StatTkPktDeallocCtr",
                "NetIF_Loopback_StatRxPktCtr",
                "NetIF_Loopback_StatRxPktProcessedCtr",
                "NetIF_Loopback_StatTxPktCtr",
                "NetIF_802x_StatRxCtr",
                "NetIF_802x_StatRxPktCtr",
                "NetIF_802x_StatRxPktProcessedCtr",
                "NetIF_802x_StatTxPktCtr",
                "NetIF_802x_StatRxPktBroadcastCtr",
                "NetIF_802x_StatTxPktBroadcastCtr",
                "NetIF_802x_StatTxPktMulticastCtr",
                "NetIF_802x_StatRxCtr[ETHER]",
                "NetIF_802x_StatRxPktCtr[ETHER]",
                "NetIF_802x_StatRxPktProcessedCtr[ETHER]",
                "NetIF_802x_StatTxPktCtr[ETHER]",
                "NetIF_802x_StatRxPktBroadcastCtr[ETHER]",
                "NetIF_802x_StatTxPktBroadcastCtr[ETHER]",
                "NetIF_802x_StatTxPktMulticastCtr[ETHER]",
                "NetIF_Ether_StatRxPktCtr",
                "NetIF_Ether_StatTxPktCtr",
                "NetARP_StatRxPktCtr",
                "NetARP_StatRxMsgProcessedCtr",
                "NetARP_StatRxMsgReqProcessedCtr",
                "NetARP_StatRxMsgReplyProcessedCtr",
                "NetARP_StatTxMsgCtr",
                "NetARP_StatTxMsgReqCtr",
                "NetARP_StatTxMsgReplyCtr",
                "NetIP_StatRxPktCtr",
                "NetIP_StatRxDatagramProcessedCtr",
                "NetIP_StatRxDestLocalHostCtr",
                "NetIP_StatRxBroadcastCtr",
                "NetIP_StatRxFragCtr",
                "NetIP_StatRxFragDatagramReasmCtr",
                "NetIP_StatTxDatagramCtr",
                "NetIP_StatTxDestThisHostCtr",
                "NetIP_StatTxDestLocalHostCtr",
                "NetIP_StatTxDestLocalLinkCtr",
                "NetIP_StatTxDestLocalNetCtr",
                "NetIP_StatTxDestRemoteNetCtr",
                "NetIP_StatTxDestBroadcastCtr",
                "NetIP_StatTxDestMulticastCtr",
                "NetICMP_StatRxMsgCtr",
                "NetICMP_StatRxMsgProcessedCtr",
                "NetICMP_StatRxMsgErrProcessedCtr",
                "NetICMP_StatRxMsgReqProcessedCtr",
                "NetICMP_StatRxMsgReplyProcessedCtr",
                "NetICMP_StatTxMsgCtr",
                "NetICMP_StatTxMsgErrCtr",
                "NetICMP_StatTxMsgReqCtr",
                "NetICMP_StatTxMsgReplyCtr",
                "NetUDP_StatRxPktCtr",
                "NetUDP_StatRxDatagramProcessedCtr",
                "NetUDP_StatTxDatagramCtr",
                "NetTCP_StatRxPktCtr",
                "NetTCP_StatRxSegProcessedCtr",
                "NetTCP_StatTxSegCtr",
                "NetTCP_StatTxSegConnSyncCtr",
                "NetTCP_StatTxSegConnCloseCtr",
                "NetTCP_StatTxSegConnAckCtr",
                "NetTCP_StatTxSegConnResetCtr",
                "NetTCP_StatTxSegConnProbeCtr",
                "NetTCP_StatTxSegConnKeppAliveCtr",
                "NetTCP_StatTxSegConnTxQ_Ctr",
                "NetTCP_StatTxSegConnReTxQ_Ctr",
                "NetSock_StatRxPktCtr",
                "NetSock_StatRxPktProcessedCtr"
            });

            // Dictionary.Add throws on a repeated key, which is why this runs only while
            // theCatalog_ is null.
            theCatalog_.Add(NetCatalogItem.STATUS, ns);

            // ERROR entry, laid out like STATUS but sending the NETERR command.
            NetCounters ne = new NetCounters("NETERR", NetCatalogItem.ERROR);
            // As with the status list, each name's position is the index requested for it, so any
            // edit here changes which index each header is paired with.
            ne.ConfiguredCounters = new List<string>(new string[] {
                "Net_ErrInvalidTransactionTypeCtr",
                "NetTmr_ErrNoneAvailCtr",
                "NetBuF_ErrNoneAvailCtr",
                "NetBuF_ErrInvalidTypeCtr",
                "NetBuF_ErrSizeCtr",
                "NetBuF_ErrLenCtr",
                "NetConn_ErrNoneAvailCtr",
                "NetConn_ErrNotUsedCtr",
                "NetConn_ErrCloseCtr",
                "NetConn_ErrInvalidConnCtr",
                "NetConn_ErrInvalidAddrLenCtr",
                "NetConn_ErrInvalidConnAddrInUseCtr",
                "NetConn_ErrInvalidFamilyCtr",
                "NetConn_ErrInvalidProtocolIxCtr",
                "NetIF_ErrRxInvalidProtocolCtr[0]",
                "NetIF_ErrRxInvalidBufIxCtr[0]",
                "NetIF_ErrRxPktDiscardedCtr[0]",
                "NetIF_ErrTxInvalidProtocolCtr[0]",
                "NetIF_ErrTxInvalidBufIxCtr[0]",
                "NetIF_ErrTxpktDiscardedCtr[0]",
                "NetIF_ErrBufLostCtr[0]",
                "NetIF_ErrRxInvalidProtocolCtr[1]",
                "NetIF_ErrRxInvalidBufIxCtr[1]",
                "NetIF_ErrRxPktDiscardedCtr[1]",
                "NetIF_ErrTxInvalidProtocolCtr[1]",
                "NetIF_ErrTxInvalidBufIxCtr[1]",
                "NetIF_ErrTxpktDiscardedCtr[1]",
                "NetIF_ErrBufLostCtr[1]",
                "NetIF_ErrRxPktDiscardedCtr",
                "NetIF_ErrTxPktDeallocCtr",
                "NetIF_ErrTxPktDiscardedCtr",
                "NetIF_ErrNullPtrCtr",
                "NetIF_Loopback_ErrRxPktDiscardedCtr",
                "NetIF_Loopback_ErrTxPktDiscardedCtr",
                "NetIF_802x_ErrNullPtrCtr",
                "NetIF_802x_ErrRxInvalidFrameCtr",
                "NetIF_802x_ErrRxInvalidAddrDestCtr",
                "NetIF_802x_ErrRxInvalidAddrSrcCtr",
                "NetIF_802x_ErrRxInvalidProtocolCtr",
                "NetIF_802x_ErrRxPktDiscardedCtr",
                "NetIF_802x_ErrTxInvalidBufLenCtr",
                "NetIF_802x_ErrTxProtocolCtr",
                "NetIF_802x_ErrTxPktDiscardedCtr",
                "NetIF_802x_ErrNullPtrCtr[ETHER]",
                "NetIF_802x_ErrRxInvalidFrameCtr[ETHER]",
                "NetIF_802x_ErrRxInvalidAddrDestCtr[ETHER]",
                "NetIF_802x_ErrRxInvalidAddrSrcCtr[ETHER]",
                "NetIF_802x_ErrRxInvalidProtocolCtr[ETHER]",
                "NetIF_802x_ErrRxPktDiscardedCtr[ETHER]",
                "NetIF_802x_ErrTxInvalidBufLenCtr[ETHER]",
                "NetIF_802x_ErrTxProtocolCtr[ETHER]",
                "NetIF_802x_ErrTxPktDiscardedCtr[ETHER]",
                "NetIF_Ether_ErrNullPtrCtr",
                "NetIF_Ether_ErrRxPktDiscardedCtr",
                "NetIF_Ether_ErrTxPktDiscardedCtr",
                "NetARP_ErrNoneAvailCtr",
                "NetARP_ErrRxHdrHW_TypeCtr",
                "NetARP_ErrRxHdrHW_AddrLenCtr",
                "NetARP_ErrRxHdrHW_AddrCtr",
                "NetARP_ErrRxHdrProtocolTypeCtr",
                "NetARP_ErrRxHdrProtocolAddrLenCtr",
                "NetARP_ErrRxHdrProtocolAddrCtr",
                "NetARP_ErrRxHdrOpCodeCtr",
                "NetARP_ErrRxHdrOpAddrCtr",
                "NetARP_ErrRxHdrMsgLenCtr",
                "NetARP_ErrRxPktTargetReplyCtr",
                "NetARP_ErrRxPktTargetNotThisHostCtr",
                "NetARP_ErrRxPktDiscardedCtr",
                "NetARP_ErrTxPktInvalidBufIxCtr",
                "NetARP_ErrTxPktDiscardedCtr",
                "NetARP_ErrNullPtrCtr",
                "NetIP_ErrNullPtrCtr",
                "NetIP_ErrCfgAddrHostCfgdCtr",
                "NetIP_ErrCfgAddrDfltGatewayCtr",
                "NetIP_ErrCfgAddrHostCfgdInUseCtr",
                "NetIP_ErrCfgAddrStateCtr",
                "NetIP_ErrCfgAddrNotFoundCtr",
                "NetIP_ErrCfgAddrTblSizeCtr",
                "NetIP_ErrCfgAddrTblEmptyCtr",
                "NetIP_ErrCfgAddrTblFullCtr",
                "NetIP_ErrRxHdrVerCtr",
                "NetIP_ErrRxHdrLenCtr",
                "NetIP_ErrRxHdrTotLenCtr",
                "NetIP_ErrRxHdrFlagsCtr",
                "NetIP_ErrRxHdrFragCtr",
                "NetIP_ErrRxHdrProtocolCtr",
                "NetIP_ErrRxHdrChkSumCtr",
                "NetIP_ErrRxHdrAddrSrcCtr",
                "NetIP_ErrRxHdrOptsCtr",
                "NetIP_ErrRxHdrOptsBufNoneAvailCtr",
                "NetIP_ErrRxHdrOptsBufWrCtr",
                "NetIP_ErrRxDestCtr",
                "NetIP_ErrRxDestBroadbandCtr",
                "NetIP_ErrRxFragSizeCtr",
                "NetIP_ErrRxFragDiscardedCtr",
                "NetIP_ErrRxFragDatagramDiscardedCtr",
                "NetIP_ErrRxFragDatagramTimeoutCtr",
                "NetIP_ErrRxInvalidProtocolCtr",
                "NetIP_ErrRxPktDiscardedCtr",
                "NetIP_ErrTxInvalidProtocolCtr",
                "NetIP_ErrTxOptTypeCtr",
                "NetIP_ErrTxDestCtr",
                "NetIP_ErrTxPktDiscardedCtr",
                "NetIP_ErrTxInvalidBufIxCtr",
                "NetIP_ErrTxHdrTOS_Ctr",
                "NetIP_ErrTxHdrTTL_Ctr",
                "NetIP_ErrTxHdrDataLenCtr",
                "NetIP_ErrTxHdrAddrSrcCtr",
                "NetIP_ErrTxHdrAddrDestCtr",
                "NetIP_ErrTxHdrFlagsCtr",
                "NetIP_ErrTxHdrOptLenCtr",
                "NetIP_ErrTxHdrOptCfgCtr",
                "NetICMP_ErrRxHdrTypeCtr",
                "NetICMP_ErrRxHdrCodeCtr",
                "NetICMP_ErrRxHdrMsgLenCtr",
                "NetICMP_ErrRxHdrPtrCtr",
                "NetICMP_ErrRxHdrChkSumCtr",
                "NetICMP_ErrRxBroadcastCtr",
                "NetICMP_ErrRxMulticastCtr",
                "NetICMP_ErrRxPktDiscardedCtr",
                "NetICMP_ErrTxInvalidLenCtr",
                "NetICMP_ErrTxHdrTypeCtr",
                "NetICMP_ErrTxHdrCodeCtr",
                "NetICMP_ErrTxPktDiscardedCtr",
                "NetUDP_ErrNullPtrCtr",
                "NetUDP_ErrInvalidFlagsCtr",
                "NetUDP_ErrRxHdrDatagramLenCtr",
                "NetUDP_ErrRxHdrPortSrcCtr",
                "NetUDP_ErrHdrPortDestCtr",
                "NetUDP_ErrHdrChkSumCtr",
                "NetUDP_ErrRxDestCtr",
                "NetUDP_ErrRxPktDiscardedCtr",
                "NetUDP_ErrTxPktDiscardedCtr",
                "NetUDP_ErrtxInvalidSizeCtr",
                "NetTCP_ErrNullPtrCtr",
                "NetTCP_ErrNoneAvailCtr",
                "NetTCP_ErrNotUsedCtr",
                "NetTCP_ErrRxHdrLenCtr",
                "NetTCP_ErrRxHdrSegLenCtr",
                "NetTCP_ErrRxHdrPortSrcCtr",
                "NetTCP_ErrRxHdrPortDestCtr",
                "NetTCP_ErrRxHdrFlags",
                "NetTCP_ErrRxHdrChkSumCtr",
                "NetTCP_ErrRxHdrOptsCtr",
                "NetTCP_ErrRxHdrDestCtr",
                "NetTCP_ErrRxHdrPktDiscardedCtr",
                "NetTCP_ErrTxOptTypeCtr",
                "NetTCP_ErrTxPktDiscardedCtr",
                "NetTCP_ErrConnInvalidCtr",
                "NetTCP_ErrConnInvalidOpCtr",
                "NetTCP_ErrConnInvalidStateCtr",
                "NetTCP_ErrConnCloseCtr",
                "NetSock_ErrNullPtrCtr",
                "NetSock_ErrNullSizeCtr",
                "NetSock_ErrNoneAvailCtr",
                "NetSock_ErrNotUsedCtr",
                "NetSock_ErrCloseCtr",
                "NetSock_ErrInvalidFamilyCtr",
                "NetSock_ErrInvalidProtocolCtr",
                "NetSock_ErrInvalidSockTypeCtr",
                "NetSock_ErrInvalidSockCtr",
                "NetSock_ErrInvalidFlagsCtr",
                "NetSock_ErrInvalidOpCtr",
                "NetSock_ErrInvalidStateCtr",
                "NetSock_ErrInvalidAddrCtr",
                "NetSock_ErrInvalidAddrLenCtr",
                "NetSock_ErrInvalidAddrInUseCtr",
                "NetSock_ErrInvalidPortNbrCtr",
                "NetSock_ErrInvalidConnInUseCtr",
                "NetSock_ErrConnAcceptQ_NoneAvailCtr",
                "NetSock_ErrRandomPortNbrNoneAvailCtr",
                "NetSock_ErrRxDestCtr",
                "NetSock_ErrRxPktDiscardedCtr",
                "NetSock_ErrTxInvalidSizeCtr"
            });
            // Only the two NetCatalogItem values are registered. Indexing Catalog with any other
            // value throws KeyNotFoundException.
            theCatalog_.Add(NetCatalogItem.ERROR, ne);
        }
    }

    /// <summary>
    /// One counter set: the command name used in requests, the catalog kind it belongs to, and an
    /// ordered list of counter names.
    /// </summary>
    public class NetCounters : INetCounterDictionary, INetCounters
    {
        /// <summary>
        /// Chooses which shared catalog entry GetHeaders and GetAllCounters read. It is a public
        /// field, so changing it redirects those methods.
        /// </summary>
        public NetCounterCatalog.NetCatalogItem CatalogItem;

        /// <summary>
        /// Inserted verbatim into every request that GetCounter builds.
        /// </summary>
        public string CounterCommand
        {
            get
            {
                return counterCommand_;
            }
            set
            {
                counterCommand_ = value;
            }
        }

        /// <summary>
        /// Method form of the CounterCommand property, reading the same backing field.
        /// </summary>
        public string GetCounterCommand()
        {
            return CounterCommand;
        }

        /// <summary>
        /// Method form of the CounterCommand setter, writing the same backing field.
        /// </summary>
        public void SetCounterCommand(string command)
        {
            CounterCommand = command;
        }

        /// <summary>
        /// Starts empty, and both constructors overwrite it.
        /// </summary>
        private string counterCommand_ = "";

        /// <summary>
        /// Used by the catalog to create the shared STATUS and ERROR entries. The name list starts
        /// empty and is filled in afterward.
        /// </summary>
        public NetCounters(string command, NetCounterCatalog.NetCatalogItem catalogItem)
        {
            CounterCommand = command;
            CatalogItem = catalogItem;
            configuredCounters_ = new List<string>();
        }

        /// <summary>
        /// Defaults to the status command and kind, with an empty name list of its own.
        /// </summary>
        public NetCounters()
        {
            configuredCounters_ = new List<string>();
            CounterCommand = "NETSTAT";
            CatalogItem = NetCounterCatalog.NetCatalogItem.STATUS;
        }

        /// <summary>
        /// This object's own name list. GetHeaders and GetAllCounters ignore it and read the list
        /// of the shared catalog entry for CatalogItem instead.
        /// </summary>
        private List<string> configuredCounters_;
        public List<string> ConfiguredCounters {
            get
            {
                return configuredCounters_;
            }
            set
            {
                configuredCounters_ = value;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<string> GetConfiguredCounters()
        {
            return ConfiguredCounters;
        }

        /// <summary>
        /// Header row for every counter in the shared entry, built from indices 0 through Count-1.
        /// </summary>
        public string GetHeaders()
        {
            int[] indices = new int[NetCounterCatalog.Catalog[CatalogItem].ConfiguredCounters.Count];
            for (int i = 0; i < indices.Length; i++)
            {
                indices[i] = (int)i;
            }

            return GetHeaders(indices);
        }

        /// <summary>
        /// Joins the names at the given positions in the order given. A reordered or repeated index
        /// array therefore yields the same columns that GetCounters produces for it. An index
        /// outside the list throws ArgumentOutOfRangeException.
        /// </summary>
        public string GetHeaders(int[] indicies)
        {
            StringBuilder buf = new StringBuilder();

            foreach (int index in indicies)
            {
                buf.Append(NetCounterCatalog.Catalog[CatalogItem].ConfiguredCounters[index]);
                buf.Append(",");
            }

            string str = buf.ToString();
            // Removes the separator appended after the last name. Indices {0, 2} over names A, B,
            // C build "A,C," and return "A,C". An empty array returns an empty string.
            if (str.EndsWith(","))
            {
                str = str.TrimEnd(',');
            }

            return str;
        }

        /// <summary>
        /// Reads one counter and returns its value text. It returns "ERR" when the send fails or
        /// the reply contains ERR, and "SW ERR" when the reply has no carriage return.
        /// </summary>
        public string GetCounter(int index)
        {
            // The index is sent as lowercase hex with a 0x prefix inside quotes. Command NETSTAT
            // with index 26 gives ?NETSTAT="0x1a".
            string command = string.Format("?{0}=\"0x{1:x}\"", CounterCommand, index);
            // Each call is a separate request on whichever link is current at that moment.
            ACSCommLink.ACSCommandResponse response = ACSCommLink.ACSLinkManager.Instance.CurrentLink().SendString(command, true);
            if (!response.WasSuccessful())
            {
                return "ERR";
            }

            // Any occurrence of ERR anywhere in the reply counts as a failure, and this is checked
            // before the value line is examined.
            if (!response.Response.Contains("ERR"))
            {
                // Splits on carriage return only. A reply "1234;\r" gives "1234;" and an empty
                // string, so having at least two pieces means a carriage return was present.
                string[] lines = response.Response.Split('\r');
                if(lines.Count() >= 2)
                {
                    // Only the first line is used, and every semicolon in it is removed, so
                    // "1234;" becomes "1234".
                    return lines[0].Replace(";", "");
                }
                else
                {
                    // A reply without any carriage return is reported as SW ERR, which is distinct
                    // from the ERR marker.
                    return "SW ERR";
                }

            }
            else
            {
                return "ERR";
            }
        }

        /// <summary>
        /// Queries the counters one after another and joins the results with commas in index order.
        /// Failures appear as ERR or SW ERR in their own column, so the row keeps one column per
        /// index.
        /// </summary>
        public string GetCounters(int[] indicies)
        {
            StringBuilder buf = new StringBuilder();

            foreach (int index in indicies)
            {
                buf.Append(GetCounter(index));
                buf.Append(",");
                // Processes pending window messages between requests so a form stays responsive
                // during a long sweep. This also lets UI event handlers run in the middle of the
                // loop.
                System.Windows.Forms.Application.DoEvents();
            }

            // Strips the trailing separator. An empty index array yields an empty string.
            string str = buf.ToString();
            if (str.EndsWith(","))
            {
                str = str.TrimEnd(',');
            }

            return str;
        }

        /// <summary>
        /// Value row that matches GetHeaders(): one request per counter in the shared entry for
        /// CatalogItem, starting at index 0.
        /// </summary>
        public string GetAllCounters()
        {
            int[] indices = new int[NetCounterCatalog.Catalog[CatalogItem].ConfiguredCounters.Count];
            for (int i = 0; i < indices.Length; i++)
            {
                indices[i] = (int)i;
            }

            return GetCounters(indices);
        }
    }
}
