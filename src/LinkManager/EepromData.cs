/*
 * Converts two fixed byte layouts in both directions: a 3-byte lap time of minutes, seconds and
 * hundredths, and a 10-byte error record. Reading copies fields from a caller's array starting at
 * an offset. GetBytes builds a new array in the same field order through Utilities.SetBytes.
 */
using System;

namespace LinkManager
{
    /// <devdoc>
    /// <para>周回時間のデータクラスです。
    /// </para>
    /// </devdoc>
    public class EpLapDat
    {
        public byte min;
        public byte sec;
        public byte sec100;

        public void ToEpLapDat(byte[] bytes, int offset)
        {
            min = bytes[offset + 0];
            sec = bytes[offset + 1];
            sec100 = bytes[offset + 2];
        }

        public byte[] GetBytes()
        {
            byte[] bytes = new byte[3];

            Utilities.SetBytes(min, bytes, 0);
            Utilities.SetBytes(sec, bytes, 1);
            Utilities.SetBytes(sec100, bytes, 2);

            return bytes;
        }
    }

    /// <devdoc>
    /// <para>エラー情報のデータクラスです。
    /// </para>
    /// </devdoc>
    public class EpErrDat
    {
        public byte ver_a;
        public byte ver_b;
        public byte ver_c;
        public byte num;
        public byte capt;
        public UInt32 addr;

        public void ToEpErrDat(byte[] bytes, int offset)
        {
            ver_a   = bytes[offset + 0];
            ver_b   = bytes[offset + 1];
            ver_c   = bytes[offset + 2];
            num     = bytes[offset + 3];
            capt    = bytes[offset + 4];
            // Byte 5 is skipped on read; addr starts at offset 6, the last field of the 10-byte
            // record.
            addr    = Utilities.ToUInt32(bytes, offset + 6);
        }

        public byte[] GetBytes()
        {
            byte[] bytes = new byte[10];

            Utilities.SetBytes(ver_a, bytes, 0);
            Utilities.SetBytes(ver_b, bytes, 1);
            Utilities.SetBytes(ver_c, bytes, 2);
            Utilities.SetBytes(num, bytes, 3);
            Utilities.SetBytes(capt, bytes, 4);
            // Byte 5 is written as zero, keeping addr at offset 6 to match what ToEpErrDat reads.
            Utilities.SetBytes((byte)0, bytes, 5);
            Utilities.SetBytes(addr, bytes, 6);

            return bytes;
        }
    }
}
