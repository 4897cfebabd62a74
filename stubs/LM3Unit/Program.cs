// Stand-in for the LM3 unit: starts the unit's responder on one end of a serial line (a socat pty).
namespace LinkManager.Stubs
{
    static class Program
    {
        /// <summary>
        /// LM3Unit PORT FIRMWARE_OUT LOG_FILE
        /// </summary>
        static void Main(string[] args)
        {
            new Unit(args[1], args[2]).Run(args[0]);
        }
    }
}
