// Part of the stand-in ACS drive (Program.cs): the drive's own update loader, which the firmware
// tools (TFUTCommon USBBootloaderLoader) drive over RS-232. In update mode (BLUPDATE=1) a line that starts
// with '@' is a binary frame BLMAXTFR bytes long: '@', the block index (4 bytes), the CRC16 of the
// payload (2 bytes), then the payload, of which only what BLEXPLEN still expects counts. A frame
// in sequence with a good CRC is kept and answered OK, else ERR. BLAPPLY=1 applies the image when
// it holds BLEXPLEN bytes and its last block's CRC is BLEXPCRC; ?BLAPPLY then gives the bytes
// applied, 0 when nothing was.
using System;
using System.Collections.Generic;
using System.Linq;
using ACSCommLink;

namespace StandInDrive
{
    partial class Drive
    {
        private readonly List<byte> image = new List<byte>();
        private ushort lastBlockCrc;

        public int FrameLength
        {
            get { lock (key) return Value("BLUPDATE") == 1 ? (int)Value("BLMAXTFR") : 0; }
        }

        public string Block(byte[] frame)
        {
            lock (key)
            {
                uint index = BitConverter.ToUInt32(frame, 1);
                if (index == 0)
                    image.Clear();
                if (index * (frame.Length - 7) != image.Count)
                    return "ERR:Block out of sequence\r\n";
                byte[] payload = frame.Skip(7).Take((int)Math.Min(frame.Length - 7, Value("BLEXPLEN") - image.Count)).ToArray();
                lastBlockCrc = BitConverter.ToUInt16(frame, 5);
                if (ACSCrc.CRC16(payload, (ushort)payload.Length) != lastBlockCrc)
                    return "ERR:CRC\r\n";
                image.AddRange(payload);
                return "OK\r\n";
            }
        }

        private void Apply()
        {
            bool whole = image.Count > 0 && image.Count == Value("BLEXPLEN") && lastBlockCrc == Value("BLEXPCRC");
            values["BLAPPLY"] = whole ? image.Count.ToString() : "0";
        }
    }
}
