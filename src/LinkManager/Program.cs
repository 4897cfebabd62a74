/*
 * Starts the application: enables visual styles, sets the text rendering default, and runs
 * MenuForm on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace LinkManager
{
    static class Program
    {
        /// <devdoc>
        /// <para>アプリケーションのメイン エントリ ポイントです。
        /// </para>
        /// </devdoc>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MenuForm());
        }
    }
}
