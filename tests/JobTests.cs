/*
 * Runs each job form's backgroundWorker1_DoWork by reflection on the test thread, then checks both
 * its result string and what reached the unit or the file. Each test opens its own socat pty pair
 * through Line and starts the responder before the job, since the responder only answers frames it
 * is sent. Parameters, firmware version and log live in the unit object, so a test sets them
 * between runs and reads them afterwards.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LinkManager.Tests
{
    /// <summary>
    /// Each job's form, run through its backgroundWorker1_DoWork against the LM3 unit's stand-in on a pty pair.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Reaches the forms' private fields and DoWork handler.
        /// </summary>
        const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// e.Result of a job that succeeds; failures start with "The operation failed." and a
        /// newline.
        /// </summary>
        const string Completed = "The operation was completed.";

        /// <summary>
        /// GetField returns null for a misspelt name, so SetValue then throws a
        /// NullReferenceException.
        /// </summary>
        static void Set(object form, string field, object value)
        {
            form.GetType().GetField(field, Members).SetValue(form, value);
        }

        /// <summary>
        /// What Initialize sets after its file dialog, then the job as the BackgroundWorker runs it; its result.
        /// </summary>
        static string Run(CommForm form, string port, string file)
        {
            using (form)
            {
                form.PortName = port;
                ((Label)typeof(CommForm).GetField("label1", Members).GetValue(form)).Text = file;
                DoWorkEventArgs e = new DoWorkEventArgs(null);
                object worker = typeof(CommForm).GetField("backgroundWorker1", Members).GetValue(form);
                // DoWork runs synchronously here; an exception inside it reaches the test wrapped
                // in a TargetInvocationException.
                typeof(CommForm).GetMethod("backgroundWorker1_DoWork", Members).Invoke(form, new[] { worker, e });
                return (string)e.Result;
            }
        }

        static ModelSaveForm ModelSave()
        {
            // A new form each call, as Run disposes the one it is given.
            ModelSaveForm form = new ModelSaveForm();
            Set(form, "firm_ver", new byte[3]);
            return form;
        }

        /// <summary>
        /// Writes a .mdl whose first line holds version, e.g. "LM3 firmware Ver.,2.9,", then loads
        /// it through ModelLoadForm.
        /// </summary>
        static string ModelLoad(Line line, string version)
        {
            string mdl = Path.Combine(line.Dir, version + ".mdl");
            Models.Write(mdl, version);
            ModelLoadForm form = new ModelLoadForm();
            Set(form, "path", mdl);
            Set(form, "firm_ver", new byte[3]);
            return Run(form, line.Port, mdl);
        }

        /// <summary>
        /// The saved file must match Models.Write for 3.1, the version the responder reports by
        /// default.
        /// </summary>
        [Fact]
        public void ModelSave_WritesEveryParameterThatTheUnitHolds()
        {
            using (Line line = new Line())
            {
                Stubs.Unit unit = line.StartUnit();
                foreach (var param in Models.Bytes) param.Value.CopyTo(unit.Params[param.Key], 0);
                string mdl = Path.Combine(line.Dir, "saved.mdl");

                Assert.Equal(Completed, Run(ModelSave(), line.Port, mdl));
                Assert.Equal(Models.Write(Path.Combine(line.Dir, "expected.mdl"), "3.1"), File.ReadAllLines(mdl));

                // a unit older than LM3: nothing is saved
                unit.FirmVersion[0] = 2;
                // Deleted first so the check below proves the refused job made no file; the
                // responder now reports 2.1.0.
                File.Delete(mdl);
                Assert.Equal("The operation failed.\n(version mismatch)", Run(ModelSave(), line.Port, mdl));
                Assert.False(File.Exists(mdl));
            }
        }

        [Fact]
        public void ModelLoad_WritesTheFilesParametersToTheUnit_UnlessItsVersionIsBelow3()
        {
            using (Line line = new Line())
            {
                Stubs.Unit unit = line.StartUnit();

                // The file's version 2.9 is below 3, so every parameter keeps the zero bytes it
                // began with.
                Assert.Equal("The operation failed.\n(version mismatch)", ModelLoad(line, "2.9"));
                Assert.All(unit.Params.Values, value => Assert.All(value, b => Assert.Equal(0, b)));

                Assert.Equal(Completed, ModelLoad(line, "3.1"));
                foreach (var param in Models.Bytes) Assert.Equal(param.Value, unit.Params[param.Key]);
                // Only the six Models parameters end non-zero; all others are written as the zeros
                // their lines hold.
                Assert.Equal(Models.Bytes.Count, unit.Params.Values.Count(value => value.Any(b => b != 0)));
            }
        }

        [Fact]
        public void LogSave_WritesTheLapSummaryTheNamesAndOneLineARecord()
        {
            using (Line line = new Line())
            {
                Stubs.Unit unit = line.StartUnit();
                // Names and a unit as stored; the header below shows OIL without its 255 bytes.
                unit.Params[0xF1] = new byte[] { (byte)'W', (byte)'A', (byte)'T', (byte)'E', (byte)'R' };
                unit.Params[0xF7] = new byte[] { (byte)'O', (byte)'I', (byte)'L', 255, 255 };
                unit.Params[0xF8] = new byte[] { (byte)'p', (byte)'s', (byte)'i' };
                string csv = Path.Combine(line.Dir, "log.csv");

                // on a PC whose regional setting writes decimals with a comma
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // de-DE would write 7,42; the expected lines keep dots, so the job's formatting
                // must not follow the thread's culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    Assert.Equal(Completed, Run(new LogSaveForm(), line.Port, csv));
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
                // The summary uses each lap's first record: 3215 + 3188 + 3302 + 3302 = 13007
                // hundredths, i.e. '02:10.07, and 13007 / 4 = 3251 gives '00:32.51. Rows after a
                // lap's first start with two empty fields.
                Assert.Equal(new[]
                {
                    "TOTAL LAP,'02:10.07",
                    "BEST LAP,'00:31.88",
                    "AVERAGE LAP,'00:32.51",
                    "LAP,LAP TIME,REC TIME,ST(%),TH(%),RPM,VOLT(V),WATER(deg C),OIL(psi),",
                    "L000,'00:32.15,'00:05.20,10,85,12000,7.42,65.0,40.0",
                    ",,'00:20.50,-15,60,11000,7.38,66.0,41.0",
                    "L001,'00:31.88,'00:40.10,5,90,12200,7.35,67.0,42.0",
                    ",,'00:55.80,-30,40,10400,7.31,68.0,43.0",
                    "L002,'00:33.02,'01:12.40,0,100,12600,7.29,64.0,44.0",
                    "L003,'00:33.02,'01:30.00,5,95,12400,7.26,70.0,45.0",     // a new lap as long as the last
                }, File.ReadAllLines(csv));
            }
        }

        [Fact]
        public void FirmwareUpdate_SendsTheTomFilesVersionAndBlocks()
        {
            using (Line line = new Line())
            {
                line.StartUnit();
                // A 3-byte version then three 260-byte address-and-block entries, as the responder
                // writes them on 0xA2 and 0xA4, so the received file should equal this one; seed 1
                // repeats the bytes.
                byte[] firm = new byte[3 + 3 * 260];
                new Random(1).NextBytes(firm);
                string tom = Path.Combine(line.Dir, "firm.tom");
                File.WriteAllBytes(tom, firm);

                Assert.Equal(Completed, Run(new FirmUpdateForm(), line.Port, tom));
                // the last block is sent without a reply: give the unit time to take it
                for (int i = 0; i < 40 && new FileInfo(line.Received).Length < firm.Length; i++) Thread.Sleep(50);
                Assert.Equal(firm, File.ReadAllBytes(line.Received));
            }
        }

        [Fact]
        public void FirmwareFileNotEndingOnAWholeBlock_IsRefused()
        {
            string tom = Path.GetTempFileName();
            // After the version, the last 100 bytes make no whole 260-byte entry.
            File.WriteAllBytes(tom, new byte[3 + 260 + 100]);

            // Nothing answers on /dev/null, so this message comes from the file check.
            Assert.Equal("The operation failed.\n(Firmware file error)", Run(new FirmUpdateForm(), "/dev/null", tom));
        }

        [Fact]
        public void BadReplyOrSilentLine_FailsTheJobWithItsMessage()
        {
            using (Line line = new Line())
            {
                string mdl = Path.Combine(line.Dir, "saved.mdl");
                FrameData reply = new FrameData();
                // A valid 0xA7 reply, ACK and version 3.1.0, with the checksum byte before ETX
                // flipped.
                reply.CreateCommandFrame(0xA7, new byte[] { FrameData.ACK, 3, 3, 1, 0 }, 5);
                reply.Frame[reply.FrameLength - 2] ^= 0xFF;
                Thread unit = new Thread(() =>
                {
                    using (FileStream input = new FileStream(line.UnitEnd, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
                    using (FileStream output = new FileStream(line.UnitEnd, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
                    {
                        // Answers the first command once and closes, so the second run gets no
                        // reply and times out.
                        input.Read(new byte[16], 0, 16);        // the command has come
                        output.Write(reply.Frame, 0, reply.FrameLength);
                    }
                });
                unit.Start();

                Assert.Equal("The operation failed.\nCMD:A7 CheckSum Error.", Run(ModelSave(), line.Port, mdl));
                unit.Join();
                Assert.Equal("The operation failed.\nTimeout\nPlease Retry.", Run(ModelSave(), line.Port, mdl));
                Assert.False(File.Exists(mdl));
            }
        }
    }
}
