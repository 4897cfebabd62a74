/*
 * Builds outgoing command frames and validates incoming response frames in one shared byte buffer.
 * CreateCommandFrame lays out the start byte, the command id, a two-byte length, the payload, a
 * one-byte checksum and the end byte, then bit-inverts the whole frame in place. Decode undoes
 * that inversion, because inverting twice restores every byte. CheckResponseFrame reads Frame,
 * FrameLength and DataLength as already set for a received frame, and puts the first failed check
 * into err_message.
 */
using System;

namespace LinkManager
{
    public class FrameData
    {
        public const byte STX = 0x02;
        public const byte ETX = 0x03;
        public const byte ACK = 0x06;
        public const byte NAK = 0x15;

        public const int HEADER_LENGTH = 4;
        public const int DATA_LENGTH = 1024;
        public const int FRAME_LENGTH = HEADER_LENGTH + DATA_LENGTH + 1 + 2;   // data portion + checksum + footer

        public int FrameLength;
        /// <summary>
        /// Holds the payload length plus 2, the same value that CreateCommandFrame writes into the
        /// length field.
        /// </summary>
        public int FrameDataLength;
        public int DataLength;
        public byte[] Frame = new byte[FRAME_LENGTH];
        public byte[] Data = new byte[DATA_LENGTH];
        public string err_message = "";

        /// <summary>
        /// 電文全体のエンコード
        /// </summary>
        public void Encode()
        {
            Decode(Frame, 0, FrameLength);
        }

        /// <summary>
        /// 電文全体のエンコード・デコード(反転)
        /// </summary>
        public static void Decode(byte[] data, int offset, int length)
        {
            for (int i = 0; i < length; i++)
            {
                // Bitwise NOT, so 0x02 becomes 0xFD, and a second pass turns it back into 0x02.
                data[offset + i] = (byte)~data[offset + i];
            }
        }

        /// <summary>
        /// チェックサムの算出
        /// </summary>
        static byte CheckSum(byte[] data, int offset, int length)
        {
            int chkSum = 0;
            for (int i = 0; i < length; i++)
            {
                chkSum += data[offset + i];
            }
            // Only the low byte of the sum is kept: bytes 0xF0 and 0x20 add up to 0x110 and give
            // 0x10.
            return (byte)chkSum;
        }

        /// <summary>
        /// コマンド電文の生成
        /// </summary>
        public void CreateCommandFrame(byte id, byte[] data, UInt16 dataLength)
        {
            DataLength = dataLength;
            FrameDataLength = dataLength + 2;
            FrameLength = 0;
            Frame[FrameLength] = STX;
            FrameLength++;
            Frame[FrameLength] = id;
            FrameLength++;
            // The length field counts the payload plus 2; for a 2-byte payload it holds 4.
            Utilities.SetBytes((UInt16)(dataLength+2), Frame, FrameLength);
            FrameLength += 2;

            Array.Copy(data, 0, Frame, FrameLength, dataLength);
            FrameLength += dataLength;
            // The checksum covers only the payload starting at HEADER_LENGTH, and it is taken
            // before Encode inverts the frame.
            Frame[FrameLength] = CheckSum(Frame, HEADER_LENGTH, dataLength);
            FrameLength++;
            Frame[FrameLength] = ETX;
            FrameLength++;
            Encode();
        }

        /// <summary>
        /// Checks run in a fixed order (STX, ETX, checksum, command id, then the answer byte), and
        /// only the first failure's message is kept.
        /// </summary>
        public bool CheckResponseFrame(byte id)
        {
            if (Frame[0] != FrameData.STX)
            {
                err_message = "CMD:" + id.ToString("X") + " STX Error.";
                return false;
            }
            if (Frame[FrameLength-1] != FrameData.ETX)
            {
                err_message = "CMD:" + id.ToString("X") + " ETX Error.";
                return false;
            }
            if (Frame[FrameLength - 2] != CheckSum(Frame, HEADER_LENGTH, DataLength))
            {
                err_message = "CMD:" + id.ToString("X") + " CheckSum Error.";
                return false;
            }
            if (Frame[1] != id)
            {
                err_message = "CMD:" + id.ToString("X") + " Command Error.";
                return false;
            }
            // The first payload byte carries the answer, ACK or NAK; for commands 0xA2 and 0xA5 a
            // NAK produces a retry prompt instead of the mismatch message.
            if (Frame[HEADER_LENGTH] == FrameData.NAK)
            {
                if(id == 0xA2 || id == 0xA5)
                {
                    err_message = "Up Date Error!!\nPlease Retry.";
                }
                else
                {
                    err_message = "Data Mismatch!!";
                }
                return false;
            }
            if (Frame[HEADER_LENGTH] != FrameData.ACK)
            {
                err_message = "CMD:" + id.ToString("X") + " Unknown Data!!";
                return false;
            }
            return true;
        }
    }
}
