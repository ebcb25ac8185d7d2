/*
 * Entry point that sets HTTP and visual-style options, then runs MainForm until it closes.
 */
using System;
using System.Windows.Forms;
using System.Net;

namespace GmlDownloader {
    static class Program {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main() {

            // Otherwise HttpWebRequest sends Expect: 100-continue and waits before sending a POST
            // body.
            ServicePointManager.Expect100Continue = false;
            //デフォルトでは、Expect100ContinueはHttpWebRequestで有効になっている。

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
