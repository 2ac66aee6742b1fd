/*
 * Checks the ACSCommLink rules in three ways: reply parsing on ACSCommandResponse objects with no
 * link at all, UDP framing against a local UdpClient that plays the drive, and indexed parameters
 * and status polling through ACSCommAPI against the drive at StandIn.Address. ConnectedApi selects
 * the Ethernet link on the shared ACSLinkManager singleton and connects it before
 * ACSCommAPI.Instance is used. Because every test that calls it shares that singleton state, their
 * results depend on that order of calls.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using ACSCommLink;
using Xunit;

namespace IxbeVik.Tests.CommLink
{
    /// <summary>
    /// The comm link rules, through ACSCommAPI and the UDP link, against the stand-in drive that
    /// .ci/run starts.
    /// </summary>
    public class CommLinkTests
    {
        private static ACSCommAPI ConnectedApi()
        {
            ACSLinkManager.Instance.CurrentLinkType = ACSLinkManager.LinkSelectionType.Ethernet;
            ACSLinkManager.Instance.EthernetUDPLink().Connect(StandIn.Address);
            Assert.True(ACSLinkManager.Instance.CurrentLink().IsConnected());
            return ACSCommAPI.Instance;
        }

        [Fact]
        public void RepliesParseIntoValueSuccessOrFailure()
        {
            // The value is the text before the semicolon, and the trailing OK marks success, so
            // -2.5 parses as a decimal.
            var value = new ACSCommandResponse { Command = "?POS", Response = "-2.5;\rOK\r" };
            Assert.True(value.WasSuccessful());
            Assert.Equal(-2.5m, value.ResponseValueDecimal());
            // A semicolon inside quotes does not split the value, and \r\n line ends are accepted.
            // ResponseValue keeps the quotes while ResponseValueString strips them.
            var text = new ACSCommandResponse { Command = "?DRVNAME", Response = "\"A;B\";\r\nOK\r\n" };
            Assert.Equal("\"A;B\"", text.ResponseValue());
            Assert.Equal("A;B", text.ResponseValueString());
            // A setting reply carries no value, so its value string is empty.
            var set = new ACSCommandResponse { Command = "POS=1", Response = "OK\r" };
            Assert.True(set.WasSuccessful());
            Assert.Equal("", set.ResponseValueString());
            var refused = new ACSCommandResponse { Command = "X=1", Response = "ERR:Parameter not found\r" };
            Assert.False(refused.WasSuccessful());
            Assert.Equal("ERR:Parameter not found", refused.FailureString());
            // A reply of <timeout> has no number: ResponseValueLong throws an ApplicationException
            // whose message mentions parsing, and FailureString reports the same.
            var lost = new ACSCommandResponse { Command = "?CPOS", Response = "<timeout>" };
            Assert.Contains("timeout", lost.ResponseValueString());
            Assert.Contains("parse", Assert.Throws<ApplicationException>(() => lost.ResponseValueLong()).Message);
            Assert.Contains("parse", lost.FailureString());
        }

        [Fact]
        public void UdpDatagramsCarryACrcHighByteFirstAndABadReplyCrcIsATimeout()
        {
            // Binding to port 0 lets the system choose a free port, which QuickConnect then reads
            // back from the socket's endpoint.
            using (var drive = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                var link = new ACSUDPLink();
                Assert.True(link.QuickConnect("127.0.0.1", ((IPEndPoint)drive.Client.LocalEndPoint).Port));
                link.WriteLine("123456789");
                IPEndPoint sender = null;
                // Bytes 0 to 8 carry the nine payload characters, and bytes 9 and 10 carry the CRC
                // with its high byte 0x29 first.
                byte[] datagram = drive.Receive(ref sender);
                // 0x29B1 is the CRC-16/CCITT check value of "123456789".
                Assert.Equal(new byte[] { 0x29, 0xB1 }, new[] { datagram[9], datagram[10] });
                Assert.Equal("123456789", Encoding.ASCII.GetString(datagram, 0, 9));
                // The reply carries CRC 0x0000 rather than the CRC of "OK", so the link rejects it
                // and ReadLine ends in <timeout>.
                drive.Send(new byte[] { (byte)'O', (byte)'K', 0x00, 0x00 }, 4, sender);
                Assert.EndsWith("<timeout>", link.ReadLine());
                link.Disconnect();
            }
        }

        [Fact]
        public void IndexedParametersSelectTheSlotAndPseudoIndexedOnesSpellIt()
        {
            ACSCommAPI api = ConnectedApi();
            // An indexed Set prefixes "# n;" to select slot n, so slot 3 with 2.5 gives "#
            // 3;POS=2.5". idxCIDX spells its name as IDXRCIDX.
            Assert.Equal("# 3;POS=2.5", api.iPOS.Set(3, 2.5m).Command);
            Assert.Equal("# 3;MOTT=5", api.iMOTT.Set(3, 5L).Command);
            Assert.Equal("# 2;IDXRCIDX=4", api.idxCIDX.Set(2, 4).Command);
            Assert.Equal(2.5m, api.iPOS.Get(3).ResponseValueDecimal());
            Assert.Equal(4, api.idxCIDX.Get(2).ResponseValueLong());
            // iSP has no slot prefix and spells the index into the name instead, so index 2
            // becomes SPTWO.
            Assert.Equal("SPTWO=\"LABEL\"", api.iSP.Set(2, "LABEL").Command);
            Assert.Equal("LABEL", api.iSP.Get(2).ResponseValueString());
            Assert.Equal("# 3;RUN", api.iRUN.Send(3).Command);
        }

        [Fact]
        public void StatusPollKeepsTheDriveStatusWithNoHandlers()
        {
            ACSCommAPI api = ConnectedApi();
            Assert.True(api.DRVON.Send().WasSuccessful());
            api.PollACSStatus();
            Assert.True((api.LastDriveStatus & ACSCommAPI.STATType.DriveEnabled) != 0);
            Assert.True(api.DRVOFF.Send().WasSuccessful());
            api.PollACSStatus();
            Assert.True((api.LastDriveStatus & ACSCommAPI.STATType.DriveEnabled) == 0);
        }
    }
}
