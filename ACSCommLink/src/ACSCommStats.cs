using System;
using System.Threading;

namespace ACSCommLink
{
    /// <summary>
    /// Counts the links' connects, sends and receives, and their errors.
    /// </summary>
    public static class ACSCommStats
    {
        public enum ACSCommStatReg
        {
            NUM_CONNECTS,
            NUM_DISCONNECTS,
            NUM_SENDS,
            NUM_SEND_ERRORS,
            NUM_RECEIVES,
            NUM_RECEIVE_ERRORS
        }

        private static readonly long[] counters_ = new long[Enum.GetValues(typeof(ACSCommStatReg)).Length];

        public static void IncrementCounter(ACSCommStatReg reg)
        {
            Interlocked.Increment(ref counters_[(int)reg]);
        }

        public static long GetCounter(ACSCommStatReg reg)
        {
            return Interlocked.Read(ref counters_[(int)reg]);
        }
    }

    /// <summary>
    /// CRC-16/CCITT (polynomial 0x1021, start value 0xFFFF, most significant bit first) over the
    /// first length bytes of data.
    /// </summary>
    public static class ACSCrc
    {
        public static ushort CRC16(byte[] data, ushort length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            return crc;
        }
    }
}
