/*
 * Provides shared helpers for the UI tests. They find named controls, pump messages until a
 * condition holds, run a download off the calling thread, and reset or save proxy settings through
 * the real dialog. GsiSiteProcess starts a site executable under mono on a free loopback port,
 * points the GsiDownloadUrl setting at it, keeps its output lines as a request log, and serves
 * archives written to a temp folder. Tests create the site before downloading, and disposing it
 * kills the process and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

// フォーム、レジストリ、ProxySetting の静的な値を共有するので、テストは順に実行する
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GmlDownloader.Tests
{
    static class TestHelper
    {
        /// <summary>
        /// Downloads are saved here, beside the test binaries. GsiSiteProcess creates the folder,
        /// and AddArchive removes stale copies from it.
        /// </summary>
        public static readonly string ZipsFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Zips");

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // The search covers all nested controls, and Single throws when the name is missing or
            // matches more than once.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// メッセージを処理しながら条件が満たされるまで待つ
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                // The check runs before each poll, so a condition that never becomes true fails
                // after 60 seconds instead of hanging the run.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "timed out");
                // DoEvents lets queued UI work run on this thread while it waits, such as the
                // handler that re-enables a button.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Downloader3 でダウンロードする。フォームのスレッドの同期コンテキストを避けて、別スレッドで待つ。
        /// </summary>
        public static string DownloadMesh(string password, string meshCode, MeshSizeType meshSize, Mesh5mSurveyType surveyType, string saveDir = null)
        {
            var downloader = new Downloader3(GsiSiteProcess.User, password);
            // Task.Run starts the download without the caller's synchronization context, so
            // blocking on GetResult here does not wait on continuations queued back to this
            // thread.
            return Task.Run(() => downloader.DownloadMesh(meshCode, meshSize, surveyType, MeshDataType.Base, saveDir ?? ZipsFolder)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// 保存されたプロキシ設定を消して、ProxySetting を既定値に戻す
        /// </summary>
        public static void ClearSavedSettings()
        {
            var key = RegistryManager.UserAppDataRegistry;
            foreach (var name in key.GetValueNames())
                key.DeleteValue(name);
            ProxySetting.ReadFromRegistry();
        }

        /// <summary>
        /// プロキシ設定ダイアログで設定を保存する
        /// </summary>
        public static void SaveProxySetting(string host, int port, string userName, string password)
        {
            using (var form = new ProxySettingForm())
            {
                form.Show();
                Find<CheckBox>(form, "hasUseProxyCheckBox").Checked = true;
                Find<RadioButton>(form, "manualSettingRadioButton").Checked = true;
                Find<TextBox>(form, "hostTextbox").Text = host;
                Find<TextBox>(form, "portTextbox").Text = port.ToString();
                Find<CheckBox>(form, "hasUserAuthCheckBox").Checked = true;
                Find<TextBox>(form, "userNameTextbox").Text = userName;
                Find<TextBox>(form, "passwordTextbox").Text = password;
                // Clicking OK lets the dialog's own save code write the setting, so tests store
                // values the same way a user does.
                Find<Button>(form, "okButton").PerformClick();
            }
        }
    }

    /// <summary>
    /// スタンドインのサイト(stubs/GsiSite)を空いているポートで起動し、GsiDownloadUrl をそこに向ける
    /// </summary>
    sealed class GsiSiteProcess : IDisposable
    {
        public const string User = "user1";
        public const string Password = "pass1";

        public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        public readonly int Port;
        private readonly List<string> log = new List<string>();
        private readonly Process process;

        public GsiSiteProcess(params string[] proxyUserAndPassword)
        {
            Directory.CreateDirectory(Folder);
            Directory.CreateDirectory(TestHelper.ZipsFolder);
            // Port 0 makes the system choose a free port, which is read and then released for the
            // child process to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GsiSite.exe");
            var args = new[] { exe, Port.ToString(), User, Password, Folder }.Concat(proxyUserAndPassword);
            // Each argument is wrapped in quotes. Any proxy user and password follow the folder as
            // extra arguments.
            process = Process.Start(new ProcessStartInfo("mono", string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Output lines arrive on another thread, so every access to the list takes its lock.
            process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
            process.BeginOutputReadLine();
            // The constructor waits for the first output line, which shows the site has started.
            // The Log property skips that line.
            TestHelper.WaitFor(() => { lock (log) return log.Count > 0; });
            Properties.Settings.Default["GsiDownloadUrl"] = "http://127.0.0.1:" + Port + "/download/";
        }

        /// <summary>
        /// サイトが受けたリクエスト("GET /download/menu.php 200" の形)
        /// </summary>
        public string[] Log
        {
            get { lock (log) return log.Skip(1).ToArray(); }
        }

        /// <summary>
        /// サイトにアーカイブを置き、その中身を返す。Zips に残った同名のファイルは消す。
        /// </summary>
        public byte[] AddArchive(string fileName)
        {
            var bytes = new byte[4096];
            new Random().NextBytes(bytes);
            File.WriteAllBytes(Path.Combine(Folder, fileName), bytes);
            // Removing an earlier download means a later read from Zips can only see the file this
            // test fetched.
            File.Delete(Path.Combine(TestHelper.ZipsFolder, fileName));
            return bytes;
        }

        public void Dispose()
        {
            // The process is killed and waited for before the folder is deleted.
            process.Kill();
            process.WaitForExit();
            Directory.Delete(Folder, true);
        }
    }
}
