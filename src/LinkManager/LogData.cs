/*
 * Decodes a lap summary and up to three log records from received byte buffers and writes them out
 * as comma-separated rows. SetLapData fills the total, best and average lap times, and SetData
 * fills the LogBuf records and the record count. SaveLogData then writes a header block when it
 * starts a fresh file, followed by one row per record. The lap counter LapView and the lap number
 * and lap time of the last row written persist between SaveLogData calls, so an appending call
 * continues the numbering and leaves repeated lap labels and lap times blank. Temperature cells
 * are scaled and formatted by ConvertTemp, and Fahrenheit values are converted from the raw byte
 * first.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;

namespace LinkManager
{
    class LogData
    {
        /// <summary>
        /// Running lap label number, written as L000, L001 and so on; it is reset to 0 whenever a
        /// header is written.
        /// </summary>
        ushort LapView;
        byte[] TotalLap;
        byte[] BestLap;
        byte[] AveLap;

        /// <summary>
        /// Lap number and lap time of the last row written; the next row is compared against them
        /// to decide which cells to leave blank.
        /// </summary>
        ushort OldLap;
        byte[] OldLapTime;
        LogBuf[] LogWork;
        /// <summary>
        /// Number of valid entries in LogWork, at most 3.
        /// </summary>
        byte RecordCnt;

        /// <summary>
        /// Name bytes for the two temperature columns and their custom unit names; a 255 byte ends
        /// a name early.
        /// </summary>
        public byte[] TempName1 = new byte[5];
        public byte[] TempName2 = new byte[5];
        public byte[] UnitName1 = new byte[3];
        public byte[] UnitName2 = new byte[3];

        public LogData()
        {
            LapView = 0;
            TotalLap = new byte[3];
            BestLap = new byte[3];
            AveLap = new byte[3];
            OldLap = 0;
            OldLapTime = new byte[3];
            LogWork = new LogBuf[3] { new LogBuf(), new LogBuf(), new LogBuf() };
            RecordCnt = 0;
        }
        public void SetLapData(byte[] data, int offset = 0)
        {
            // Needs nine bytes from offset: three three-byte times copied in the order total,
            // best, average. A buffer that is too short leaves the previous values untouched.
            if (data.Length < (9 + offset))
            {
                return;
            }
            int idx = offset;
            Array.Copy(data, idx, TotalLap, 0, 3);
            idx = idx + 3;
            Array.Copy(data, idx, BestLap, 0, 3);
            idx = idx + 3;
            Array.Copy(data, idx, AveLap, 0, 3);
            idx = idx + 3;
        }

        public void SetData(byte[] data, int offset = 0)
        {
            // Layout after offset: one count byte, then 24 bytes per record: lap (2), lap time
            // (3), recording time (3), St and Th as signed bytes, Rpm (2), Volt (2), two
            // temperatures, two unit codes, two rates and two 16-bit offsets.
            if (data.Length < (23 + offset))
            {
                return;
            }
            int idx = offset;
            RecordCnt = data[idx];
            idx ++;
            // Counts above 3 are clamped to the three preallocated LogBuf slots; slots past the
            // count keep their old contents.
            if(RecordCnt > 3)
            {
                RecordCnt = 3;
            }

            for (int i = 0; i < RecordCnt; i++)
            {
                LogWork[i].Lap = Utilities.ToUShort(data, idx);
                idx += 2;

                Array.Copy(data, idx, LogWork[i].LapTime, 0, 3);
                idx += 3;
                Array.Copy(data, idx, LogWork[i].RecTime, 0, 3);
                idx += 3;
                LogWork[i].St = (sbyte)data[idx++];
                LogWork[i].Th = (sbyte)data[idx++];
                LogWork[i].Rpm = Utilities.ToUShort(data, idx);
                idx += 2;
                LogWork[i].Volt = Utilities.ToUShort(data, idx);
                idx += 2;
                LogWork[i].Temp[0] = data[idx++];
                LogWork[i].Temp[1] = data[idx++];
                for(int j = 0; j < 2; j++)
                {
                    LogWork[i].TempUnit[j] = data[idx++];
                }
                LogWork[i].TempRate[0] = data[idx++];
                LogWork[i].TempRate[1] = data[idx++];
                LogWork[i].TempOffset[0] = Utilities.ToShort(data, idx);
                idx += 2;
                LogWork[i].TempOffset[1] = Utilities.ToShort(data, idx);
                idx += 2;
            }
        }
        int ConvertFahrenheit(byte cel)
        {
            // Integer arithmetic truncates: 25 gives 25*9/5 = 45 plus 32 = 77, and 37 gives 66
            // plus 32 = 98.
            return (cel * 9 / 5) + 32;
        }

        string ConvertTemp(int data, byte rate, short offset)
        {
            // The product is handled in hundredths of a degree; for example, value 25 with offset
            // 0 and rate 100 gives work 2500.
            long work = (data + offset) * rate;
            string resultStr;
            double temp;

            // The branches pick precision by magnitude and round half away from zero. Results that
            // would round to 1000 or more are capped at "999" or "-999", magnitudes from 99.95
            // show whole degrees, magnitudes from 10.00 show one decimal, and the rest show two
            // decimals.
            if ((work + 50) >= 100000)
            {
                resultStr = "999";
            }
            else if ((work - 50) <= -100000)
            {
                resultStr = "-999";
            }
            else if ((work + 5) >= 10000)
            {
                work = (work + 50) / 100;
                resultStr = work.ToString();
            }
            else if ((work - 5) <= -10000)
            {
                work = (work - 50) / 100;
                resultStr = work.ToString();
            }
            else if (work >= 1000)
            {
                // Worked: 2500 becomes 2505/10 = 250, which is written as "25.0"; 12345 instead
                // takes the whole-degree branch above, giving 12395/100 = 123.
                work = (work + 5) / 10;
                temp = work / 10d;
                resultStr = temp.ToString("F1", CultureInfo.InvariantCulture);
            }
            else if (work <= -1000)
            {
                work = (work - 5) / 10;
                temp = work / 10d;
                resultStr = temp.ToString("F1", CultureInfo.InvariantCulture);
            }
            else if (work >= 100)
            {
                // Magnitudes under 1000 keep two decimals, so 250 is written as "2.50".
                temp = work / 100d;
                resultStr = temp.ToString("F2", CultureInfo.InvariantCulture);
            }
            else if (work <= -100)
            {
                temp = work / 100d;
                resultStr = temp.ToString("F2", CultureInfo.InvariantCulture);
            }
            else
            {
                temp = work / 100d;
                resultStr = temp.ToString("F2", CultureInfo.InvariantCulture);
            }
            return resultStr;
        }

        public void SaveLogData(string path, bool append = false)
        {
            // Opening with append false truncates the file, and the same flag decides whether the
            // header block is written.
            using (StreamWriter file = new StreamWriter(path, append))
            if (file != null)
            {
                if (!append)
                {
                    StringBuilder str_buf = new StringBuilder();
                    str_buf.AppendFormat("TOTAL LAP,'{0:D2}:{1:D2}.{2:D2}\r\n", TotalLap[0], TotalLap[1], TotalLap[2]);
                    str_buf.AppendFormat("BEST LAP,'{0:D2}:{1:D2}.{2:D2}\r\n", BestLap[0], BestLap[1], BestLap[2]);
                    str_buf.AppendFormat("AVERAGE LAP,'{0:D2}:{1:D2}.{2:D2}\r\n", AveLap[0], AveLap[1], AveLap[2]);

                    str_buf.Append("LAP,LAP TIME,REC TIME,ST(%),TH(%),RPM,VOLT(V),");
                    for (int i = 0; i < 5; i++)
                    {
                        if(TempName1[i] == 255)
                        {
                            break;
                        }
                        str_buf.Append(Utilities.ConvName(TempName1[i]));
                    }

                    // The unit suffix comes from the first record's unit code: 0 gives Celsius, 1
                    // Fahrenheit, 2 the custom UnitName bytes, and any other code no suffix.
                    if (LogWork[0].TempUnit[0] == 1)
                    {
                        str_buf.Append("(deg F),");
                    }
                    else if (LogWork[0].TempUnit[0] == 0)
                    {
                        str_buf.Append("(deg C),");
                    }
                    else if (LogWork[0].TempUnit[0] == 2)
                    {
                        str_buf.Append("(");
                        for (int i = 0; i < 3; i++)
                        {
                            if (UnitName1[i] == 255)
                            {
                                break;
                            }
                            str_buf.Append(Utilities.ConvName(UnitName1[i]));
                        }
                        str_buf.Append("),");
                    }
                    else
                    {
                        str_buf.Append(",");
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        if (TempName2[i] == 255)
                        {
                            break;
                        }
                        str_buf.Append(Utilities.ConvName(TempName2[i]));
                    }

                    if (LogWork[0].TempUnit[1] == 1)
                    {
                        str_buf.Append("(deg F),");
                    }
                    else if (LogWork[0].TempUnit[1] == 0)
                    {
                        str_buf.Append("(deg C),");
                    }
                    else if (LogWork[0].TempUnit[1] == 2)
                    {
                        str_buf.Append("(");
                        for (int i = 0; i < 3; i++)
                        {
                            if (UnitName2[i] == 255)
                            {
                                break;
                            }
                            str_buf.Append(Utilities.ConvName(UnitName2[i]));
                        }
                        str_buf.Append("),");
                    }
                    else
                    {
                        str_buf.Append(",");
                    }

                    file.WriteLine(str_buf);
                    // Lap numbering restarts for a new file.
                    LapView = 0;
                }

                StringBuilder buf = new StringBuilder();

                for (int i = 0; i < RecordCnt; i++)
                {
                    // Because append is set to true after each row, later rows in the same call
                    // compare against the row just written. A lap label is emitted only when the
                    // lap number changes; otherwise the LAP cell stays empty.
                    if (!append || !LogWork[i].Lap.Equals(OldLap))
                    {
                        buf.AppendFormat("L{0:D3}", LapView);
                        LapView ++;
                    }
                    // The lap time is written only when the lap or the lap time differs from the
                    // previous row; otherwise just the separator is written.
                    if (!append || !LogWork[i].Lap.Equals(OldLap) || !LogWork[i].LapTime.SequenceEqual(OldLapTime))
                    {
                        buf.AppendFormat(",'{0:D2}:{1:D2}.{2:D2}", LogWork[i].LapTime[0], LogWork[i].LapTime[1], LogWork[i].LapTime[2]);
                    }
                    else
                    {
                        buf.Append(",");
                    }

                    // The third byte of the recording time is written multiplied by 5.
                    buf.AppendFormat(",'{0:D2}:{1:D2}.{2:D2}", LogWork[i].RecTime[0], LogWork[i].RecTime[1], (LogWork[i].RecTime[2]) * 5);
                    buf.Append(",").Append(LogWork[i].St);
                    buf.Append(",").Append(LogWork[i].Th);
                    // Rpm is written doubled and Volt divided by 100, so a Volt of 745 gives 7.45.
                    buf.Append(",").Append(LogWork[i].Rpm * 2);
                    buf.Append(",").Append((LogWork[i].Volt / 100d).ToString(CultureInfo.InvariantCulture));
                    for (int j = 0; j < 2; j++)
                    {
                        string result;

                        buf.Append(",");
                        // A temperature byte of 255 leaves the cell empty after its comma.
                        if (LogWork[i].Temp[j] != 255)
                        {
                            if (LogWork[i].TempUnit[j] == 0)
                            {
                                result = ConvertTemp(LogWork[i].Temp[j], LogWork[i].TempRate[j], LogWork[i].TempOffset[j]);
                            }
                            else if (LogWork[i].TempUnit[j] == 1)
                            {
                                // Unit code 1 converts the raw byte to Fahrenheit before scaling;
                                // codes 0 and 2 scale the raw byte directly, and other codes write
                                // it unscaled.
                                result = ConvertTemp(ConvertFahrenheit(LogWork[i].Temp[j]), LogWork[i].TempRate[j], LogWork[i].TempOffset[j]);
                            }
                            else if (LogWork[i].TempUnit[j] == 2)
                            {
                                result = ConvertTemp(LogWork[i].Temp[j], LogWork[i].TempRate[j], LogWork[i].TempOffset[j]);
                            }
                            else
                            {
                                result = LogWork[i].Temp[j].ToString();
                            }
                            buf.Append(result);
                        }
                    }
                    buf.Append("\r\n");
                    OldLap = LogWork[i].Lap;
                    Array.Copy(LogWork[i].LapTime, 0, OldLapTime, 0, 3);
                    append = true;
                }

                file.Write(buf);
            }
        }

        /// <summary>
        /// One decoded log record as filled by SetData; its arrays are allocated once and
        /// overwritten in place.
        /// </summary>
        private class LogBuf
        {
            public ushort Lap;
            public byte[] LapTime;
            public byte[] RecTime;
            public sbyte St;
            public sbyte Th;
            public ushort Rpm;
            public ushort Volt;
            public byte[] Temp;
            public byte[] TempUnit;
            public byte[] TempRate;
            public short[] TempOffset;

            public LogBuf()
            {
                Lap = 0;
                LapTime = new byte[3];
                RecTime = new byte[3];
                St = 0;
                Th = 0;
                Rpm = 0;
                Volt = 0;
                Temp = new byte[2];
                TempUnit = new byte[2];
                TempRate = new byte[2];
                TempOffset = new short[2];
            }
        }
    }
}
