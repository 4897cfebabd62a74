using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LinkManager.Tests
{
    /// <summary>
    /// A model with non-zero values of several types: each one's .mdl line and its bytes in the unit.
    /// </summary>
    static class Models
    {
        public static readonly Dictionary<int, string> Lines = new Dictionary<int, string>
        {
            { 1, "F0001,5," },                          // byte
            { 14, "F0014,-1234," },                     // short
            { 26, "F0026,-3,4,-5,6,-7," },              // sbyte[5]
            { 47, "F0047," + string.Join("\r\n,", Enumerable.Range(0, 5)
                .Select(row => string.Concat(Enumerable.Range(row * 9 + 1, 9).Select(v => v + ",")))) },  // byte[5, 9]
            { 159, "F0159,-123456," },                  // int (ParamType.INT)
            { 160, "F0160,60000," },                    // ushort
        };

        public static readonly Dictionary<int, byte[]> Bytes = new Dictionary<int, byte[]>
        {
            { 1, new byte[] { 5 } },
            { 14, new byte[] { 0x2E, 0xFB } },
            { 26, new byte[] { 0xFD, 4, 0xFB, 6, 0xF9 } },
            { 47, Enumerable.Range(1, 45).Select(v => (byte)v).ToArray() },
            { 159, new byte[] { 0xC0, 0x1D, 0xFE, 0xFF } },
            { 160, new byte[] { 0x60, 0xEA } },
        };

        /// <summary>
        /// The lines of every parameter (zero but for Lines), in ModelData's order (F0001 first).
        /// </summary>
        public static List<string> ParamLines()
        {
            List<string> lines = new List<string>();
            new ModelData().CreateSaveLines(ref lines);
            // Lines hold F0001 at index 0, so parameter n sits at n - 1.
            foreach (KeyValuePair<int, string> line in Lines) lines[line.Key - 1] = line.Value;
            return lines;
        }

        /// <summary>
        /// Writes the .mdl file as ModelSaveForm.SaveFile does; the lines that a reader sees.
        /// </summary>
        public static string[] Write(string path, string version)
        {
            List<string> lines = ParamLines();
            // 0xC3 is 195, the index of F0196.
            lines.RemoveAt(0xC3);       // F0196 stands in the MODEL No. line
            File.WriteAllLines(path, new[] { "LM3 firmware Ver.," + version + ",", "MODEL No.,1,", "", "Func No.,Parameter," }.Concat(lines));
            return File.ReadAllLines(path);
        }
    }
}
