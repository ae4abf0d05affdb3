/*
 * Runs MainForm as the application's main window with visual styles on, until that window closes.
 */
using System;
using System.Windows.Forms;

namespace SD012_PCR_LE
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
