using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using LinkManager.Stubs;

namespace LinkManager.Tests
{
    /// <summary>
    /// A serial line: a socat pty pair in a folder of its own. The program opens Port; the unit's side is UnitEnd.
    /// </summary>
    sealed class Line : IDisposable
    {
        /// <summary>
        /// Each line gets a random folder of its own, so the links of tests running at once don't
        /// collide.
        /// </summary>
        public readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        public string Port { get { return Path.Combine(Dir, "port"); } }
        public string UnitEnd { get { return Path.Combine(Dir, "unit"); } }
        public string Received { get { return Path.Combine(Dir, "received.tom"); } }
        readonly Process socat;

        public Line()
        {
            // raw,echo=0 passes bytes unchanged and echoes nothing back to the sender.
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + UnitEnd) { UseShellExecute = false });
            // This waits up to 5 s for both links. If they never appear, the constructor doesn't
            // throw; opening the port fails later.
            for (int i = 0; i < 50 && !(File.Exists(Port) && File.Exists(UnitEnd)); i++) Thread.Sleep(100);
        }

        /// <summary>
        /// Starts the LM3 unit's stand-in on the line, with the sample log.
        /// </summary>
        public Unit StartUnit()
        {
            Unit unit = new Unit(Received, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "laps.txt"));
            // Killing socat ends the pty and makes the unit's read throw IOException. Being a
            // background thread, it can't keep the test process alive.
            new Thread(() => { try { unit.Run(UnitEnd); } catch (IOException) { } }) { IsBackground = true }.Start();
            return unit;
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
            // socat is killed first because its pty links live in Dir.
            Directory.Delete(Dir, true);
        }
    }
}
