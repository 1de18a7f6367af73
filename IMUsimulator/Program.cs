using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using IMUsimulator.Properties;

namespace IMUsimulator
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 選択言語でUIを表示
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.SelectLanguage);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());

            // Application.Restart under Mono closes the forms without FormClosed, so the port is
            // closed here too, which also ends its reader thread.
            MainForm.sc.SerialPortClose();
        }
    }
}
