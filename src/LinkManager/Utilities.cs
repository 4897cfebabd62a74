/*
 * Writes numbers into byte arrays and reads them back, low byte first, at a given offset. It also
 * compares byte ranges and turns one byte into a string. Signed overloads go through their
 * unsigned counterparts, so the bit pattern is kept unchanged. No method checks bounds: an offset
 * too near the array end throws IndexOutOfRangeException.
 */
namespace LinkManager
{
    /// <devdoc>
    /// <para>バイト列の変換を行うクラスです。数値はリトルエンディアンです。
    /// </para>
    /// </devdoc>
    public static class Utilities
    {
        public static void SetBytes(byte value, byte[] bytes, int offset)
        {
            bytes[offset] = value;
        }

        public static void SetBytes(sbyte value, byte[] bytes, int offset)
        {
            bytes[offset] = (byte)value;
        }

        public static void SetBytes(short value, byte[] bytes, int offset)
        {
            // For example, -2 becomes 0xFFFE and is stored as FE FF.
            SetBytes((ushort)value, bytes, offset);
        }

        public static void SetBytes(ushort value, byte[] bytes, int offset = 0)
        {
            bytes[offset] = (byte)value;
            // For example, 0x1234 is stored as 34 at offset and 12 at offset + 1.
            bytes[offset + 1] = (byte)(value >> 8);
        }

        public static void SetBytes(int value, byte[] bytes, int offset)
        {
            SetBytes((uint)value, bytes, offset);
        }

        public static void SetBytes(uint value, byte[] bytes, int offset)
        {
            for (int i = 0; i < 4; i++)
            {
                // Shifts by 0, 8, 16 and 24 bits, so 0x12345678 is stored as 78 56 34 12.
                bytes[offset + i] = (byte)(value >> (8 * i));
            }
        }

        public static ushort ToUShort(byte[] bytes, int offset)
        {
            return (ushort)(bytes[offset] | (bytes[offset + 1] << 8));
        }

        public static short ToShort(byte[] bytes, int offset)
        {
            return (short)ToUShort(bytes, offset);
        }

        public static uint ToUInt32(byte[] bytes, int offset)
        {
            // The low half comes from offset and the high half from offset + 2. The shifted int
            // may turn negative when the top bit is set, but the cast to uint keeps the bits.
            return (uint)(ToUShort(bytes, offset) | (ToUShort(bytes, offset + 2) << 16));
        }

        public static int ToInt32(byte[] bytes, int offset)
        {
            return (int)ToUInt32(bytes, offset);
        }

        public static char ToChar(byte[] bytes, int offset)
        {
            // Reads two bytes as one UTF-16 code unit, not as a single ASCII byte.
            return (char)ToUShort(bytes, offset);
        }

        /// <devdoc>
        /// <para>2つのバイト列の指定範囲が一致するか比較します。
        /// </para>
        /// </devdoc>
        public static bool CompareData(byte[] a, byte[] b, int length, int offsetA, int offsetB)
        {
            // A length of zero compares nothing and returns true.
            for (int i = 0; i < length; i++)
            {
                if (a[offsetA + i] != b[offsetB + i]) return false;
            }
            return true;
        }

        /// <devdoc>
        /// <para>ユニットから受信した名前の1文字(ASCIIコード)を文字列にします。
        /// </para>
        /// </devdoc>
        public static string ConvName(byte code)
        {
            // Maps the byte directly to the character with the same code (0 to 255), so 65 gives
            // "A".
            return ((char)code).ToString();
        }
    }
}
