// Stand-in for the LM3 unit: not the device's firmware, a plain responder that lets LinkManager's jobs run.
// It answers the frames that CommForm sends: version check, parameters, firmware blocks and the lap log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LinkManager.Stubs
{
    public class Unit
    {
        // Version that the unit reports to 0xA7 (LM3 = 3.x.x); a test may set an older one.
        public readonly byte[] FirmVersion = { 3, 1, 0 };

        // Widths of a log record's fields, in the order LogData.SetData reads them (24 bytes):
        // lap, lap time (min sec 1/100), rec time (min sec 1/20), st, th, rpm, volt,
        // temp 1 and 2, temp unit 1 and 2, temp rate 1 and 2, temp offset 1 and 2.
        static readonly int[] RecordFields = { 2, 1, 1, 1, 1, 1, 1, 1, 1, 2, 2, 1, 1, 1, 1, 1, 1, 2, 2 };

        public readonly Dictionary<int, byte[]> Params = new Dictionary<int, byte[]>();
        public readonly List<byte[]> Log = new List<byte[]>();

        readonly string firmPath;
        readonly byte[] version = new byte[3];
        byte[] block = new byte[FirmData.BLOCK_LENGTH];
        byte[] address = new byte[FirmData.ADDRESS_LENGTH];
        int logPos;

        /// <summary>
        /// Parameters as M12ModelRecord has them, all zero; the log from a text file of one record a line.
        /// Firmware blocks received are written to firmPath in the .tom layout.
        /// </summary>
        public Unit(string firmPath, string logPath)
        {
            this.firmPath = firmPath;
            foreach (KeyValuePair<int, BaseModel.BaseParam> param in new ModelData().dictionary)
            {
                Params[param.Key] = new byte[param.Value.func_size];
            }
            foreach (string line in File.ReadAllLines(logPath))
            {
                string[] fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                byte[] record = new byte[RecordFields.Sum()];
                for (int i = 0, pos = 0; i < RecordFields.Length; pos += RecordFields[i], i++)
                {
                    int value = int.Parse(fields[i]);
                    if (RecordFields[i] == 1) Utilities.SetBytes((byte)value, record, pos);
                    else Utilities.SetBytes((ushort)value, record, pos);
                }
                Log.Add(record);
            }
        }

        /// <summary>
        /// Answers command frames on the line (a pty path) until it closes.
        /// Reads and writes go through two unbuffered streams: Mono's FileStream writes back what it read
        /// when one stream does both on a pty.
        /// </summary>
        public void Run(string port)
        {
            using (FileStream input = new FileStream(port, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (FileStream output = new FileStream(port, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                FrameData reply = new FrameData();
                byte[] head = new byte[FrameData.HEADER_LENGTH];
                while (true)
                {
                    ReadFully(input, head);
                    FrameData.Decode(head, 0, head.Length);
                    byte[] body = new byte[Utilities.ToUShort(head, 2)];   // data, checksum, ETX
                    ReadFully(input, body);
                    FrameData.Decode(body, 0, body.Length);

                    byte[] data = Answer(head[1], body);
                    reply.CreateCommandFrame(head[1], data, (ushort)data.Length);
                    output.Write(reply.Frame, 0, reply.FrameLength);
                    output.Flush();
                }
            }
        }

        static void ReadFully(Stream input, byte[] buffer)
        {
            for (int n = 0; n < buffer.Length; )
            {
                int read = input.Read(buffer, n, buffer.Length - n);
                if (read == 0) throw new EndOfStreamException();
                n += read;
            }
        }

        static byte[] Ack(params byte[] data)
        {
            return new byte[] { FrameData.ACK }.Concat(data).ToArray();
        }

        byte[] Answer(byte id, byte[] data)
        {
            switch (id)
            {
                case 0xA7:
                    Array.Copy(data, version, version.Length);
                    return Ack(new byte[] { 3 }.Concat(FirmVersion).ToArray());
                case 0xA2:
                    File.WriteAllBytes(firmPath, version);
                    return Ack();
                case 0xA3:
                    address = data.Take(FirmData.ADDRESS_LENGTH).ToArray();
                    return Ack();
                case 0xA4:
                    Array.Copy(data, block, block.Length);
                    using (FileStream file = new FileStream(firmPath, FileMode.Append))
                    {
                        file.Write(address, 0, address.Length);
                        file.Write(block, 0, block.Length);
                    }
                    return Ack();
                case 0xA5:
                    return Ack(block);
                case 0xB0:
                    byte[] value = Params[Utilities.ToUShort(data, 0)];
                    return Ack(new byte[] { data[0], data[1], (byte)value.Length }.Concat(value).ToArray());
                case 0xC0:
                    byte[] param = Params[Utilities.ToUShort(data, 0)];
                    Array.Copy(data, 2, param, 0, param.Length);
                    return Ack();
                case 0xD2:
                    logPos = 0;
                    int[] laps = Log.GroupBy(record => Utilities.ToUShort(record, 0))
                        .Select(lap => lap.First()).Select(record => record[2] * 6000 + record[3] * 100 + record[4]).ToArray();
                    return Ack(new[] { laps.Sum(), laps.Min(), laps.Sum() / laps.Length }
                        .SelectMany(t => new[] { (byte)(t / 6000), (byte)(t / 100 % 60), (byte)(t % 100) }).ToArray());
                case 0xD0:
                    if (logPos == Log.Count) return Ack(0xD0);
                    byte[][] records = Log.Skip(logPos).Take(3).ToArray();
                    logPos += records.Length;
                    return Ack(new byte[] { (byte)records.Length }.Concat(records.SelectMany(record => record)).ToArray());
                default:        // 0xA0 entry, 0xA1
                    return Ack();
            }
        }
    }
}
