/*
 * Updates a drive's firmware over the serial link held by ACSLinkManager, using ACSCommAPI command
 * objects for each device setting. Program, RunBootLoader and RunApplicationCode first check that
 * the link is connected. Program asks the device for its maximum transfer size, reads the whole
 * image file, announces the image length, and streams numbered blocks that each carry a CRC16. It
 * then sends a CRC and asks the device to apply the image, polling until it answers. Status text
 * goes to OnBootLoaderMessage, and also to OnLogMessage when flagged; detailed traces go only to
 * OnLogMessage.
 */
using ACSCommLink;
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using IxbeVik;

namespace TFUTCommon
{
    public class USBBootloaderLoader : IBootLoader
    {
        public event BootLoaderProgressHandler OnBootLoaderProgressUpdate;
        public event BootLoaderMessageHandler OnBootLoaderMessage;
        public event LogMessageHandler OnLogMessage;

        private static USBBootloaderLoader instance_;
        public USBBootloaderLoader()
        {
            instance_ = this;
        }

        public BootLoaderStatus Connect(bool isServo = false)
        {
            ACSLinkManager.Instance.RS232Link().LegacySupport = true;
            bool connected = ACSLinkManager.Instance.RS232Link().Connect(true);
            // A failed connect is both shown and logged, while success below is only shown.
            if (!connected)
            {
                SignalMessage("Error: Unable to connect to device", true);
                return BootLoaderStatus.Failed;
            }

            SignalMessage("Connection Successful", false);
            return BootLoaderStatus.Succeeded;
        }

        public bool IsConnected()
        {
            return ACSLinkManager.Instance.RS232Link().IsConnected();
        }

        /// <summary>
        /// Disconnecting an already closed link counts as success; only a Disconnect call that
        /// returns false gives Failed.
        /// </summary>
        public BootLoaderStatus Disconnect()
        {
            BootLoaderStatus ret = BootLoaderStatus.Succeeded;

            if (ACSLinkManager.Instance.RS232Link().IsConnected())
            {
                ret = ACSLinkManager.Instance.RS232Link().Disconnect() ? BootLoaderStatus.Succeeded : BootLoaderStatus.Failed;
            }

            return ret;
        }

        /// <summary>
        /// Only a STANDARD USB detection maps to ConnectedStandard; every other detected type
        /// returns NotConnected, so this loader never reports ConnectedNonStandard.
        /// </summary>
        public BootLoaderConnectionType ConnectionType()
        {
            if (IxbeVik.Environment.UsbCommunicationsType == IxbeVik.Environment.UsbDetectedType.STANDARD)
            {
                return BootLoaderConnectionType.ConnectedStandard;
            }

            return BootLoaderConnectionType.NotConnected;
        }

        public BootLoaderStatus Erase(string filename)
        {
            return BootLoaderStatus.Succeeded;
        }

        /// <summary>
        /// Reads the device's BLMAXTFR value, stores it as the link's firmware packet length and
        /// uses it as the packet size. Convert.ToInt32 throws OverflowException for a value beyond
        /// Int32 range; this happens outside the file overload's try, so the exception reaches the
        /// caller.
        /// </summary>
        public BootLoaderStatus Program(string filename)
        {
            if (IsConnected() == true)
            {
                long size = 0;
                ACSCommandResponse resp;

                resp = ACSCommAPI.Instance.BLMAXTFR.Get();
                if (resp.WasSuccessful() == true)
                {
                    size = resp.ResponseValueLong();
                    ACSLinkManager.Instance.RS232Link().FirmwarePacketLength = Convert.ToInt32(size);

                    return this.Program(filename, Convert.ToInt32(size));
                }
                else
                {
                    SignalMessage("Max Transfer Rate 'GET' not successful", true);
                }
            }
            else
            {
                SignalMessage("Programming Error: Not Connected", true);
            }

            return BootLoaderStatus.Failed;
        }

        /// <summary>
        /// Loads the whole file into memory and hands it to the byte-array overload. Any exception
        /// from opening, reading or programming is caught here: a short failure line is shown but
        /// not logged, and the full exception text goes to the log.
        /// </summary>
        BootLoaderStatus Program(string filename, int maxTransmitSize)
        {
            try
            {
                FileInfo fi = new FileInfo(filename);
                UInt32 fileLen = (UInt32)fi.Length;
                byte[] buffer = new byte[fileLen];
                Int32 filePos = 0;

                FileStream fs = new FileStream(filename, FileMode.Open);
                fs.Read(buffer, filePos, (Int32)fileLen);
                fs.Close();

                return this.Program(buffer, maxTransmitSize);
            }
            catch (Exception ex)
            {
                SignalMessage("Programming Failed", false);
                LogMessage(String.Format("Programming Failed:{0}", ex.ToString()));
                return BootLoaderStatus.Failed;
            }
        }

        /// <summary>
        /// Each packet is blockSize bytes: byte 0 is 0x40, bytes 1 to 4 hold the block index and
        /// bytes 5 and 6 the payload's CRC16, both in machine byte order, followed by the payload.
        /// A packet carries at most blockSize - 7 payload bytes, so blockSize must exceed 7.
        /// Example: blockSize 64 gives 57 bytes per packet, and a 1000-byte image takes 18 packets,
        /// the last with 31 bytes and zero padding.
        /// </summary>
        public BootLoaderStatus Program(byte[] downloadBuffer, int blockSize)
        {
            byte[] outbuf = new byte[blockSize];
            byte[] blkbuf = new byte[blockSize];
            UInt32 bankAddress = 0;
            Int32 srcIndex = 0;
            UInt32 totalSent = 0;
            long bytesremaining = downloadBuffer.Length;
            int retryCounter = 0;
            UInt16 crc16 = 0;

            if (ACSCommAPI.Instance.BLEXPLEN.Set(downloadBuffer.Length).WasSuccessful() == false)
            {
                SignalMessage("Program failed to set transfer length", true);
                return BootLoaderStatus.Failed;
            }

            /* Generate and transmit the packet */
            while (bytesremaining > 0)
            {
                // Clearing zero-pads a short final block so bytes from the previous packet are not
                // sent again; the packet always goes out at full blockSize length.
                Array.Clear(outbuf, 0, outbuf.Length);
                Int32 blockBytes = (Int32)Math.Min(bytesremaining, blockSize - 1 - 4 - 2);

                outbuf[0] = 0x40;
                byte[] bankAddressBytes = BitConverter.GetBytes(bankAddress);
                Buffer.BlockCopy(bankAddressBytes, 0, outbuf, 1, bankAddressBytes.Length);

                Buffer.BlockCopy(downloadBuffer, srcIndex, blkbuf, 0, blockBytes);
                // The CRC is taken over the payload copied into blkbuf, with blockBytes as the
                // length.
                crc16 = ACSCrc.CRC16(blkbuf, Convert.ToUInt16(blockBytes));
                byte[] crcBytes = BitConverter.GetBytes(crc16);
                Buffer.BlockCopy(crcBytes, 0, outbuf, bankAddressBytes.Length + 1, crcBytes.Length);

                Buffer.BlockCopy(downloadBuffer, srcIndex, outbuf, bankAddressBytes.Length + crcBytes.Length + 1, blockBytes);

                // Any reply that contains the substring OK counts as accepted.
                string swrsp = ACSLinkManager.Instance.RS232Link().SendAndWaitForresponse(outbuf, outbuf.Length, true);

                if (swrsp.Contains("OK") == true)
                {
                    // bankAddress counts blocks, not bytes, so it rises by one per accepted
                    // packet. After a rejected reply no position field moves, and the next pass
                    // rebuilds and resends the same block with the same index.
                    bankAddress += 1;
                    bytesremaining -= blockBytes;
                    srcIndex += blockBytes;
                    retryCounter = 0;
                }
                else
                {
                    SignalMessage("Retrying Sequence: " + bankAddress.ToString() + " - " + swrsp.Trim(), true);
                    retryCounter += 1;
                }

                LogMessage(string.Format("Bootloader Download\n\tblock[{0}], sent {1}, remaining: {2}", bankAddress, blockBytes, bytesremaining));

                BootLoaderProgressHandler pp = OnBootLoaderProgressUpdate;
                // Progress is raised only after an accepted block, and totalSent grows only inside
                // this branch, so it stays at zero when nobody subscribes.
                if ((pp != null) && (retryCounter == 0))
                {
                    totalSent += (uint)blockBytes;
                    string status = "Program status TBD";
                    pp(Convert.ToUInt32(downloadBuffer.Length), totalSent, status);
                    System.Windows.Forms.Application.DoEvents();
                }

                // The counter resets on each accepted block, so the transfer stops after 11
                // consecutive rejections of one block, before the device is asked to apply
                // anything.
                if (retryCounter > 10)
                    return BootLoaderStatus.Failed;

                // DoEvents keeps the Windows Forms message loop running while this transfer
                // occupies the calling thread.
                System.Windows.Forms.Application.DoEvents(); 
            }

            // At this point crc16 holds the CRC of the last block sent, not of the whole image. A
            // failed set is reported, but the apply step still runs.
            if (ACSCommAPI.Instance.BLEXPCRC.Set(crc16).WasSuccessful() == false)
            {
                SignalMessage("Program was not able to set CRC", true);
            }

            ACSCommandResponse response = ACSCommAPI.Instance.BLAPPLY.Set(1);

            int retrycnt = 0;
            long cnt = 0;
            // Polls every 100 ms, up to 50 times (about 5 s), until the BLAPPLY reply converts to
            // an integer; each conversion exception counts as one retry. The first reply that
            // converts ends the loop, even if its value is zero. If all 50 fail, cnt stays 0 and
            // the check below fails.
            while (retrycnt < 50)
            {
                System.Threading.Thread.Sleep(100);
                response = ACSCommAPI.Instance.BLAPPLY.Get();

                try
                {
                    cnt = Convert.ToInt32(response.ResponseValueDecimal());
                }
                catch
                {
                    retrycnt += 1;
                    continue;
                }

                break;
            }

            // Success needs the last Get to succeed and report a nonzero value.
            if (response.WasSuccessful() == false || cnt == 0)
            {
                SignalMessage("Program was not applied", true);
                return BootLoaderStatus.Failed;
            }

            return BootLoaderStatus.Succeeded;
        }

        public BootLoaderStatus Reset()
        {
            if (ACSCommAPI.Instance.RESET.Send().WasSuccessful() == true)
            {
                return BootLoaderStatus.Succeeded;
            }

            return BootLoaderStatus.Failed;
        }

        /// <summary>
        /// Sets MANMODE to a fixed value, then sets BLUPDATE to 1. A failure in either step goes
        /// only to the log, not to the message event, and MANMODE stays set after success.
        /// </summary>
        public BootLoaderStatus RunBootLoader()
        {
            if (this.IsConnected() == true)
            {
                if (ACSCommAPI.Instance.MANMODE.Set(900557394).WasSuccessful() == true)
                {
                    if (ACSCommAPI.Instance.BLUPDATE.Set(1).WasSuccessful() == true)
                    {
                        SignalMessage("Drive in Bootloader Update Mode", true);
                        return BootLoaderStatus.Succeeded;
                    }
                    else
                    {
                        LogMessage("Bootloader Update Set Failed");
                    }
                }
                else
                {
                    LogMessage("Mode Change Failed");
                }
            }

            return BootLoaderStatus.Failed;
        }

        /// <summary>
        /// Follows the RunBootLoader sequence but clears BLUPDATE and then sets MANMODE back to 0;
        /// the result of that last Set is ignored.
        /// </summary>
        public BootLoaderStatus RunApplicationCode()
        {
            if (this.IsConnected() == true)
            {
                if (ACSCommAPI.Instance.MANMODE.Set(900557394).WasSuccessful() == true)
                {
                    if (ACSCommAPI.Instance.BLUPDATE.Set(0).WasSuccessful() == true)
                    {
                        SignalMessage("Drive in Application Mode", true);
                        ACSCommAPI.Instance.MANMODE.Set(0);
                        return BootLoaderStatus.Succeeded;
                    }
                    else
                    {
                        LogMessage("Bootloader Update Clear Failed");
                    }
                }
                else
                {
                    LogMessage("Mode Change Failed");
                }
            }

            return BootLoaderStatus.Failed;
        }
        
        public void OnDeviceChange(System.Windows.Forms.Message m)
        {

        }

        private void ProgramProgressHandler(uint bytesToProgram, uint bytesProgrammed, string msg)
        {
            BootLoaderProgressHandler pp = OnBootLoaderProgressUpdate;
            if (pp != null)
                pp(bytesToProgram, bytesProgrammed, msg);
        }

        /// <summary>
        /// Always raises the message event, and raises the log event too when logToFile is true.
        /// Each event is copied to a local before the null check, so a handler removed in between
        /// can't cause a null call.
        /// </summary>
        void SignalMessage(string message, bool logToFile)
        {
            BootLoaderMessageHandler bl = OnBootLoaderMessage;
            if (bl != null)
                bl(message);

            if (logToFile == true)
            {
                LogMessageHandler lg = OnLogMessage;
                if (lg != null)
                    lg(message);
            }
        }

        void LogMessage(string message)
        {
            LogMessageHandler lg = OnLogMessage;
            if (lg != null)
                lg(message);
        }

    }
}
