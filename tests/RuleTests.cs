/*
 * Checks FrameData and ModelData with no serial line. A command frame, decoded in place, serves as
 * a reply that each case corrupts in one spot to get that spot's message; .mdl content written and
 * read back must give the same lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace LinkManager.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// The frame carries answer, then 0xF1, 0x00, 5 as the reply's data; the result is "OK" or
        /// the message CheckResponseFrame leaves in err_message.
        /// </summary>
        static string Check(byte id, byte answer, Action<FrameData> change)
        {
            FrameData frame = new FrameData();
            frame.CreateCommandFrame(id, new byte[] { answer, 0xF1, 0x00, 5 }, 4);
            // CreateCommandFrame leaves the frame encoded for the line; decoding makes it look
            // received.
            FrameData.Decode(frame.Frame, 0, frame.FrameLength);
            change(frame);
            return frame.CheckResponseFrame(id) ? "OK" : frame.err_message;
        }

        [Fact]
        public void CommandFrame_DecodesToAReplyThatIsCheckedForChecksumCommandAndAck()
        {
            FrameData frame = new FrameData();
            frame.CreateCommandFrame(0xB0, new byte[] { 0xF1, 0x00 }, 2);
            Assert.Equal(new byte[] { 0xFD, 0x4F, 0xFB, 0xFF, 0x0E, 0xFF, 0x0E, 0xFC }, frame.Frame.Take(frame.FrameLength));

            Assert.Equal("OK", Check(0xB0, FrameData.ACK, f => { }));
            Assert.Equal("CMD:B0 STX Error.", Check(0xB0, FrameData.ACK, f => f.Frame[0] = 0));
            Assert.Equal("CMD:B0 ETX Error.", Check(0xB0, FrameData.ACK, f => f.Frame[f.FrameLength - 1] = 0));
            Assert.Equal("CMD:B0 CheckSum Error.", Check(0xB0, FrameData.ACK, f => f.Frame[f.FrameLength - 2]++));
            Assert.Equal("CMD:B0 Command Error.", Check(0xB0, FrameData.ACK, f => f.Frame[1] = 0xC0));
            // A NAK's message depends on the command: 0xA2 reports an update error, others a
            // mismatch; a byte that is neither ACK nor NAK is unknown.
            Assert.Equal("Data Mismatch!!", Check(0xB0, FrameData.NAK, f => { }));
            Assert.Equal("Up Date Error!!\nPlease Retry.", Check(0xA2, FrameData.NAK, f => { }));
            Assert.Equal("CMD:B0 Unknown Data!!", Check(0xB0, 0x00, f => { }));
        }

        [Fact]
        public void ModelFile_ReadAndWrittenBack_IsUnchanged()
        {
            string path = Path.GetTempFileName();
            Models.Write(path, "3.1");

            ModelData model = new ModelData();
            model.ReadModelData(path);
            List<string> lines = null;
            model.CreateSaveLines(ref lines);

            // The version comes from the first line, "3.1"; the parameters must come back in
            // ModelData's order.
            Assert.Equal(new byte[] { 3, 1 }, new[] { model.ver_a, model.ver_b });
            Assert.Equal(Models.ParamLines(), lines);
        }

        [Fact]
        public void HistoryParameter_WrittenToAModelFileAndReadBack_IsUnchanged()
        {
            BaseModel.HistoryParam saved = new BaseModel.HistoryParam(300, ParamType.EPERRDAT, 20, new[] { new EpErrDat(), new EpErrDat() });
            BaseModel.HistoryParam read = new BaseModel.HistoryParam(300, ParamType.EPERRDAT, 20, new[] { new EpErrDat(), new EpErrDat() });
            saved.SetParam(new byte[] { 3, 1, 0, 7, 2, 0, 0x78, 0x56, 0x34, 0x12, 2, 9, 1, 4, 1, 0, 1, 0, 0, 0 }, 20);
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "LM3 firmware Ver.,3.1,", "MODEL No.,1,", "", "Func No.,Parameter,", saved.GetSaveLine() });

            ModelData model = new ModelData();
            // Registered under 300 so that ReadModelData can fill it from the saved line.
            model.dictionary.Add(saved.func_no, read);
            model.ReadModelData(path);

            Assert.Equal(saved.GetSaveLine(), read.GetSaveLine());
        }
    }
}
