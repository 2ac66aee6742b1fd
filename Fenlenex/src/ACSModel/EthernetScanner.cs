using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using ACSCommLink;
using System.Net;
using System.Net.Sockets;
using Fenlenex.ACSModel;

namespace Fenlenex.ACSModel
{
    /// <summary>
    /// Pings one /24 subnet synchronously on the calling thread and can optionally connect to each
    /// host that replies to read its drive name.
    /// </summary>
    public class EthernetScanner
    {
        /// <summary>
        /// This event signals the main form when the ping command has completed sending all 255 pings
        /// </summary>
        /// <param name="addresses">the addresses found</param>
        public delegate void ScanComplete(List<string> addresses);

        /// <summary>
        /// This event si called when the ping command has completed pinging all 255 ip addresses
        /// </summary>
        public event ScanComplete OnScanComplete = null;

        /// <summary>
        /// This event is fired for each ping.. so this will fire 255 times.
        /// </summary>
        public event PingComplete OnPingComplete = null;

        public delegate void PingComplete(int totalItems, int itemsRemaining, string ipAddress);

        private int timeout_ = 100;
        private byte[] buffer_ = Encoding.ASCII.GetBytes(".");
        private Ping pingSender_;
        private PingOptions pingOptions_;
        private AutoResetEvent waiter_;
        public List<string> foundAddresses = null;

        private object lockObj = new object();
        private int counter = 0;
        public bool TryConnect = false;

        private bool cancel = false;

        /// <summary>
        /// This is used to stop the scan
        /// </summary>
        public void CancelScan()
        {
            cancel = true;
        }

        /// <summary>
        /// This starts the scan for 255 IP's
        /// </summary>
        /// <param name="ip">An IP on the subnet to scan, for example 192.168.1.xxx</param>
        public void RunScan(string ip)
        {
            cancel = false;
            foundAddresses = new List<string>();

            // Only the first three octets are kept. An input with fewer than three dots is used
            // unchanged as the prefix.
            String[] parts = ip.Split('.');
            if (parts.Length >= 3)
            {
                ip = parts[0] + "." + parts[1] + "." + parts[2] + ".";
            }
            PingIt(ip);
        }

        /// <summary>
        /// This gets all the local IP addresses for each network card
        /// </summary>
        /// <returns>A list of all ip's of this PC in a list</returns>
        public List<string> GetIPAddresses()
        {
            // This local list hides the foundAddresses field; it covers only IPv4 addresses on
            // interfaces that are up.
            List<string> foundAddresses = new List<string>();
            foreach (NetworkInterface f in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (f.OperationalStatus == OperationalStatus.Up)
                {
                    foreach (UnicastIPAddressInformation d in f.GetIPProperties().UnicastAddresses)
                    {
                        if (d.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            foundAddresses.Add(d.Address.ToString());
                        }
                    }
                }
            }
            return foundAddresses;
        }

        /// <summary>
        /// This method pings the subnet address 255 times and collects a list of addresses that 
        /// pinged back
        /// </summary>
        /// <param name="ipAddress_">the network to ping, example "192.168.0."</param>
        private void PingIt(String ipAddress_)
        {
            counter = 255;

            // Hosts .0 to .254 are probed, 255 in all; .255 is never pinged.
            for (int j = 0; j < 255; j++)
            {
                string friendlyName = string.Empty;

                pingSender_ = new Ping();
                pingOptions_ = new PingOptions(64, true);
                // A new Ping and options are created for every address; waiter_ is assigned but
                // never waited on in this method.
                waiter_ = new AutoResetEvent(true);

                string ipAddress = ipAddress_ + j.ToString();

                try
                {
                    PingReply reply = pingSender_.Send(ipAddress, timeout_, buffer_, pingOptions_);
                    counter--;
                    if (reply.Status == IPStatus.Success)
                    {
                        // Connection is attempted only when no link is already up, so an existing
                        // connection turns the scan into plain ping collection.
                        if (TryConnect && !ACSLinkManager.Instance.CurrentLink().IsConnected())
                        {
                            ACSLinkManager.Instance.EthernetUDPLink().Address = IPAddress.Parse(ipAddress);
                            ACSLinkManager.Instance.EthernetUDPLink().Connect();
                            if (ACSLinkManager.Instance.EthernetUDPLink().IsConnected())
                            {
                                // The link type is switched to Ethernet before the VER query, and
                                // it is not restored after the disconnect.
                                ACSLinkManager.Instance.CurrentLinkType = ACSLinkManager.LinkSelectionType.Ethernet;
                                // A reply whose version text contains "timeout" means that host is
                                // left out of the list.
                                if (!ACSCommAPI.Instance.VER.Get().ResponseValueString().ToLower().Contains("timeout"))
                                {  
                                    string FA = ACSCommAPI.Instance.DRVNAME.Get().ResponseValueString();
                                    if (FA != string.Empty)
                                    {
                                        friendlyName = FA + " - " + ipAddress;
                                    }
                                    else
                                    {
                                        friendlyName = ipAddress;
                                    }
                                    foundAddresses.Add(friendlyName);
                                }
                                ACSLinkManager.Instance.EthernetUDPLink().Disconnect();
                            }
                        }
                        else
                        {
                            foundAddresses.Add(reply.Address.ToString());
                        }
                        // Cancel is checked only after a successful reply, so a cancelled scan
                        // keeps going until the next host answers.
                        if (cancel == true)
                            break;
                    }
                }
                catch
                {
                    // Any exception ends the whole scan, sets the remaining count to 0, and skips
                    // this address's progress event.
                    counter = 0;
                    friendlyName = String.Empty;
                    break;
                }
                if (OnPingComplete != null)
                {
                    // For plain replies friendlyName stays empty, so progress events carry an
                    // address only when a drive name was resolved.
                    OnPingComplete(255, counter, friendlyName);
                }
                // Application.DoEvents keeps the form responsive during the blocking loop, which
                // can also let UI handlers run in the middle of a scan.
                System.Windows.Forms.Application.DoEvents();
            }
            // scan complete.. return the array to the main form
            if (OnScanComplete != null)
            {
                OnScanComplete(foundAddresses);
            }
        }
    }
}
