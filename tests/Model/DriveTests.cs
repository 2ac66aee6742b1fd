/*
 * Exercises Drive, MotionManager, MotionSequencer and EthernetScanner against the drive at
 * StandIn.Address over Ethernet UDP. ConnectedDrive selects the Ethernet link, connects and checks
 * the connection, then reads the drive model into the assembly's shared Drive. Every test
 * therefore works on the same singleton and the same drive state. Several tests write through the
 * model, overwrite the local copies, and read back to show the values came from the drive. One
 * test puts a UDP relay between link and drive to spoil a reply. The scanner test turns link
 * retries off and restores them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ACSCommLink;
using Fenlenex.ACSModel;
using Fenlenex.Units;
using Xunit;

namespace IxbeVik.Tests.Model
{
    /// <summary>
    /// The drive model's jobs through Drive, MotionManager and the mode records, against the
    /// stand-in drive that .ci/run starts.
    /// </summary>
    public class DriveTests
    {
        internal static Drive ConnectedDrive()
        {
            ACSLinkManager.Instance.CurrentLinkType = ACSLinkManager.LinkSelectionType.Ethernet;
            ACSLinkManager.Instance.EthernetUDPLink().Connect(StandIn.Address);
            Assert.True(ACSLinkManager.Instance.CurrentLink().IsConnected());
            Drive drive = DriveActuatorMotorAssembly.Instance.Drive;
            // Reading the model picks the model-specific settings types, as
            // DriveModelPicksServoOrStepper shows.
            drive.ReadDriveModelFromDrive();
            return drive;
        }

        [Fact]
        public void SettingsRoundTripThroughTheDrive()
        {
            Drive drive = ConnectedDrive();
            // Starts from the drive's current settings, so only the changed ones differ.
            drive.ReadSettingsFromDrive();
            drive.Name.Value = "AXIS-7";
            drive.ModeSelectType = ACSCommAPI.ModeSelectType.Network_Point_Table;
            drive.IOConfiguration.DigIn2 = ACSCommAPI.DigitalInputConfiguration.Home;
            drive.ModeSetupRecordList.modeSetupRecords[2].Distance.Value = 1.5m;
            drive.SendSettingsToDrive();

            // Overwrites the local values so the following read can only restore them from the
            // drive.
            drive.Name.Value = "";
            drive.ModeSelectType = ACSCommAPI.ModeSelectType.Digital;
            drive.IOConfiguration.DigIn2 = ACSCommAPI.DigitalInputConfiguration.None;
            drive.ModeSetupRecordList.modeSetupRecords[2].Distance.Value = 0m;
            drive.ReadSettingsFromDrive();
            Assert.Equal("AXIS-7", drive.Name.Value);
            Assert.Equal(ACSCommAPI.ModeSelectType.Network_Point_Table, drive.ModeSelectType);
            Assert.Equal(16u, drive.ModeSetupRecordList.numberOfModeSetupRecords);
            Assert.Equal(ACSCommAPI.DigitalInputConfiguration.Home, drive.IOConfiguration.DigIn2);
            Assert.Equal(1.5m, drive.ModeSetupRecordList.modeSetupRecords[2].Distance.Value);
        }

        [Fact]
        public void UnparseableReplyIsAskedAgain()
        {
            Drive drive = ConnectedDrive();
            // Sets AIOUNITS to 0 and AIMIN to 2.5, so the later read of AnalogIOVoltageMin has 2.5
            // as its known expected value.
            ACSCommAPI.Instance.AIOUNITS.Set(0L);
            ACSCommAPI.Instance.AIMIN.Set(2.5m);
            // A relay between link and drive spoils the first reply to ?AIMIN.
            UdpClient relay = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            // The relay thread passes one query to the drive and its reply back to the sender at a
            // time; it ends when relay.Close makes Receive throw, which the empty catch swallows.
            new Thread(() =>
            {
                UdpClient toDrive = new UdpClient(StandIn.Address, ACSUDPLink.defaultPort);
                bool spoilt = false;
                try
                {
                    while (true)
                    {
                        IPEndPoint from = null, back = null;
                        byte[] query = relay.Receive(ref from);
                        toDrive.Send(query, query.Length);
                        byte[] reply = toDrive.Receive(ref back);
                        // Only the first reply to a ?AIMIN query is replaced, so the link's
                        // repeated query gets the real value.
                        if (!spoilt && Encoding.ASCII.GetString(query).StartsWith("?AIMIN"))
                        {
                            spoilt = true;
                            // The substitute is framed like a reply with a CRC16 over its bytes
                            // appended high byte first, so the link gets a well-framed reply whose
                            // value it can't parse.
                            reply = Encoding.ASCII.GetBytes("#?;\r\nOK\r\n");
                            ushort crc = ACSCrc.CRC16(reply, (ushort)reply.Length);
                            reply = reply.Concat(new[] { (byte)(crc >> 8), (byte)crc }).ToArray();
                        }
                        relay.Send(reply, reply.Length, from);
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            try
            {
                // The relay was bound to port 0 on loopback, so the system chose a free port, read
                // back here from LocalEndPoint.
                ACSLinkManager.Instance.EthernetUDPLink().Connect("127.0.0.1", ((IPEndPoint)relay.Client.LocalEndPoint).Port);
                drive.ReadSettingsFromDrive();
            }
            finally
            {
                // Closing the relay ends its thread, and the link is reconnected to the drive
                // directly whether or not the read succeeded.
                relay.Close();
                ACSLinkManager.Instance.EthernetUDPLink().Connect(StandIn.Address);
            }
            // 2.5 can only arrive if the link asked again after the spoilt reply.
            Assert.Equal(2.5m, drive.AnalogIOVoltageMin.Value);
        }

        [Fact]
        public void FlashAndFactoryDefaultsReachTheDrive()
        {
            Drive drive = ConnectedDrive();
            // The quotes are part of the written value; the reply comes back without them.
            ACSCommAPI.Instance.DRVNAME.Set("\"STORED\"");
            drive.WriteParametersToFlash();
            ACSCommAPI.Instance.DRVNAME.Set("\"CHANGED\"");
            // Reading from flash brings back the stored name in place of CHANGED; restoring
            // factory defaults then sets it to ACS-AXIS.
            drive.ReadParametersFromFlash();
            Assert.Equal("STORED", ACSCommAPI.Instance.DRVNAME.Get().ResponseValueString());
            drive.RestoreFactoryDefaults();
            Assert.Equal("ACS-AXIS", ACSCommAPI.Instance.DRVNAME.Get().ResponseValueString());
        }

        [Fact]
        public void DriveModelPicksServoOrStepper()
        {
            Drive drive = ConnectedDrive();
            try
            {
                // A servo model gives ServoEthernetSettings; after DRVPART is switched to ST1048ED
                // and the model is read again, plain EthernetSettings.
                Assert.Equal("SV2048ED", drive.DriveModel.Value);
                Assert.IsType<ServoEthernetSettings>(drive.EthernetSettings);
                ACSCommAPI.Instance.DRVPART.Set("\"ST1048ED\"");
                drive.ReadDriveModelFromDrive();
                Assert.IsType<EthernetSettings>(drive.EthernetSettings);
            }
            finally
            {
                // Puts the model back even on failure, since the shared Drive and the drive's
                // state carry over to other tests.
                ACSCommAPI.Instance.DRVPART.Set("\"SV2048ED\"");
                drive.ReadDriveModelFromDrive();
            }
        }

        [Fact]
        public void MotionManagerEnablesHomesMovesAndStops()
        {
            Drive drive = ConnectedDrive();
            MotionManager motion = DriveActuatorMotorAssembly.Instance.MotionManager;
            motion.EnableDrive();
            motion.Home();
            // Polls status so isEnabled and isHomed reflect the drive.
            ACSCommAPI.Instance.PollACSStatus();
            Assert.True(motion.isEnabled);
            Assert.True(motion.isHomed);

            // The drive works in mm: a 1 in move goes out as 25.4 and polls back as 1 in.
            UserUnits.Instance.ConfiguredUserUnitGroup = UserUnits.UserUnitGroup.US;
            motion.RequestedPosition.Value = 1m;
            motion.MoveType = ACSCommAPI.MoveType.Absolute;
            Assert.True(motion.Move());
            ACSCommAPI.Instance.PollACSStatus();
            Assert.Equal(25.4m, ACSCommAPI.Instance.CurrentPosition());
            // Converts the drive's position back to user units and records the move type it
            // reports.
            motion.PollCurrentMoveStatus();
            Assert.Equal(1m, motion.PolledPosition.Value);
            Assert.Equal(ACSCommAPI.MoveType.Absolute, motion.PolledMoveType);
            motion.Stop();
            motion.DisableDrive();
            // Polls after disabling so isEnabled is read from the drive again.
            ACSCommAPI.Instance.PollACSStatus();
            Assert.False(motion.isEnabled);
        }

        [Fact]
        public void ScanFindsTheDriveOnTheSubnet()
        {
            Drive drive = ConnectedDrive();
            ACSCommAPI.Instance.DRVNAME.Set("\"SCANNED\"");
            ACSLinkManager.Instance.EthernetUDPLink().Disconnect();
            // Retries are saved and set to 0 so scan probes are not repeated; the finally restores
            // them for later tests.
            int retries = ACSUDPLink.Retries;
            ACSUDPLink.Retries = 0;
            List<string> found = null;
            EthernetScanner scanner = new EthernetScanner() { TryConnect = true };
            // found is checked right after RunScan returns, so the scan completes before
            // returning; entries read as name - address.
            scanner.OnScanComplete += addresses => found = addresses;
            try
            {
                scanner.RunScan(StandIn.Address);
            }
            finally
            {
                ACSUDPLink.Retries = retries;
            }
            Assert.Contains("SCANNED - " + StandIn.Address, found);
        }

        [Fact]
        public void SequencerRunsModeRecordsInTurn()
        {
            Drive drive = ConnectedDrive();
            MotionManager motion = DriveActuatorMotorAssembly.Instance.MotionManager;
            motion.Home();
            ACSCommAPI.Instance.PollACSStatus();
            // Point table mode, with records 0 and 1 as absolute moves to 0.25 and 1.25 at
            // velocity 1, with accel and decel of 10.
            drive.ModeSelectType = ACSCommAPI.ModeSelectType.Network_Point_Table;
            for (int i = 0; i < 2; i++)
            {
                ModeSetupRecord record = drive.ModeSetupRecordList.modeSetupRecords[i];
                record.Type = ACSCommAPI.MoveType.Absolute;
                record.Distance.Value = i + 0.25m;
                record.Velocity.Value = 1m;
                record.Accel.Value = record.Decel.Value = 10m;
            }
            MotionSequencer sequencer = drive.MotionSequencer;
            sequencer.Reset();
            // Sixteen slots, where -1 marks an empty one, so the run is record 0 and then record
            // 1.
            sequencer.SequenceList = new[] { 0, 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };

            // RunNext returns the index of the record it ran, and the drive ends at that record's
            // distance in system units; past the last record it returns -1 and the run is over.
            Assert.Equal(0, sequencer.RunNext());
            Assert.Equal(drive.ModeSetupRecordList.modeSetupRecords[0].Distance.SystemValue, ACSCommAPI.Instance.CurrentPosition());
            Assert.Equal(1, sequencer.RunNext());
            Assert.Equal(drive.ModeSetupRecordList.modeSetupRecords[1].Distance.SystemValue, ACSCommAPI.Instance.CurrentPosition());
            Assert.Equal(-1, sequencer.RunNext());
            Assert.False(sequencer.RunInProgress);
        }
    }
}
