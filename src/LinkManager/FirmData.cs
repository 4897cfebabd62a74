/*
 * Loads a firmware file into memory. Create reads every byte of the file and accepts it only if
 * its length is exactly the 3-byte version header plus one or more whole address-and-data records.
 * It then copies the header into Version and splits the rest into FirmRecord entries, kept in file
 * order.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LinkManager
{
    /// <devdoc>
    /// <para>ファームウェアファイル(*.tom)のデータクラスです。
    /// バージョン3バイトの後に、アドレス4バイトとデータ256バイトのブロックが続きます。
    /// </para>
    /// </devdoc>
    public class FirmData
    {
        public const int ADDRESS_LENGTH = 4;
        public const int BLOCK_LENGTH = 256;

        public byte[] Version = new byte[3];
        public List<FirmRecord> Records = new List<FirmRecord>();

        /// <devdoc>
        /// <para>ファイルを読み込みます。読めない場合やブロックが不完全な場合はfalseを返します。
        /// </para>
        /// </devdoc>
        public bool Create(string path)
        {
            byte[] file;
            try
            {
                file = File.ReadAllBytes(path);
            }
            catch (Exception)
            {
                // Any read failure, such as a missing file or denied access, returns false and
                // leaves Version and Records untouched.
                return false;
            }

            int recordLength = ADDRESS_LENGTH + BLOCK_LENGTH;
            // For example, a 523-byte file gives (523 - 3) / 260 = 2 blocks and passes the check.
            // A 524-byte file also gives 2 blocks but fails it, because 3 + 2 * 260 is not 524. A
            // file under 263 bytes gives fewer than one block and is rejected.
            int blocks = (file.Length - Version.Length) / recordLength;
            if (blocks < 1 || Version.Length + blocks * recordLength != file.Length) return false;

            Array.Copy(file, Version, Version.Length);
            // Cleared so that calling Create again replaces the records instead of appending to
            // them. This only happens after validation, so a rejected file keeps the earlier
            // contents.
            Records.Clear();
            for (int i = 0; i < blocks; i++)
            {
                FirmRecord record = new FirmRecord();
                int offset = Version.Length + i * recordLength;
                Array.Copy(file, offset, record.Address, 0, ADDRESS_LENGTH);
                Array.Copy(file, offset + ADDRESS_LENGTH, record.Data, 0, BLOCK_LENGTH);
                Records.Add(record);
            }
            return true;
        }
    }

    /// <devdoc>
    /// <para>ファームウェアの1ブロック(アドレスとデータ)です。
    /// </para>
    /// </devdoc>
    public class FirmRecord
    {
        public byte[] Address = new byte[FirmData.ADDRESS_LENGTH];
        public byte[] Data = new byte[FirmData.BLOCK_LENGTH];
    }
}
