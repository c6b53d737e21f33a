/*
 * Starts the Windows Forms application on an STA thread and runs Form1 as its main window until it
 * closes.
 */
using System;
using System.Windows.Forms;
using MTGCardJapanizer.Properties;

namespace MTGCardJapanizer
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
            Application.Run(new Form1());
        }
    }
}
