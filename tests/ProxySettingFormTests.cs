/*
 * Tests the proxy dialog in three ways. The dialog shows a setting that was saved through the
 * dialog itself. Its port box accepts a five-digit port entered one character at a time. A
 * download through the local site acting as proxy fails with a wrong password and succeeds with
 * the right saved one.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GmlDownloader.Tests
{
    public class ProxySettingFormTests
    {
        [Fact]
        public void OkSavesWhatItShows()
        {
            TestHelper.ClearSavedSettings();
            TestHelper.SaveProxySetting("proxy.local", 8080, "proxyuser", "秘密pass");
            // Clearing the static password keeps a leftover value from making the password box
            // assert pass, and the saved value contains non-ASCII characters.
            ProxySetting.Password = null;

            using (var form = new ProxySettingForm())
            {
                form.Show();
                Assert.True(TestHelper.Find<CheckBox>(form, "hasUseProxyCheckBox").Checked);
                Assert.True(TestHelper.Find<RadioButton>(form, "manualSettingRadioButton").Checked);
                Assert.Equal("proxy.local", TestHelper.Find<TextBox>(form, "hostTextbox").Text);
                Assert.Equal("8080", TestHelper.Find<TextBox>(form, "portTextbox").Text);
                Assert.True(TestHelper.Find<CheckBox>(form, "hasUserAuthCheckBox").Checked);
                Assert.Equal("proxyuser", TestHelper.Find<TextBox>(form, "userNameTextbox").Text);
                Assert.Equal("秘密pass", TestHelper.Find<TextBox>(form, "passwordTextbox").Text);
            }
        }

        [Fact]
        public void PortBoxTakesFiveDigitPort()
        {
            TestHelper.ClearSavedSettings();
            using (var form = new ProxySettingForm())
            {
                form.Show();
                TestHelper.Find<CheckBox>(form, "hasUseProxyCheckBox").Checked = true;
                TestHelper.Find<RadioButton>(form, "manualSettingRadioButton").Checked = true;
                var port = TestHelper.Find<TextBox>(form, "portTextbox");
                // キー入力と同じく、1文字ずつ WM_CHAR を送る
                var wndProc = typeof(TextBox).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (var c in "10080")
                    wndProc.Invoke(port, new object[] { Message.Create(port.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
                Assert.Equal("10080", port.Text);
            }
        }

        [Fact]
        public void DownloadThroughProxyUsesSavedPassword()
        {
            TestHelper.ClearSavedSettings();
            // The extra user and password are passed to the site process, so it also demands proxy
            // credentials.
            using (var site = new GsiSiteProcess("proxyuser", "proxypass"))
            {
                var bytes = site.AddArchive("FG-GML-5339-DEM10B.zip");
                // 平文の http なので、プロキシを通らなければスタンドインに届かない
                Properties.Settings.Default["GsiDownloadUrl"] = "http://fgd.gsi.go.jp/download/";
                Action download = () => TestHelper.DownloadMesh(GsiSiteProcess.Password, "5339", MeshSizeType.Mesh10m, Mesh5mSurveyType.None);

                // With the wrong password the site answers the menu request with 407, and the
                // download must throw ApplicationException.
                TestHelper.SaveProxySetting("127.0.0.1", site.Port, "proxyuser", "wrong");
                Assert.Throws<ApplicationException>(download);
                Assert.Equal("GET /download/menu.php 407", site.Log[site.Log.Length - 1]);

                // Saving again through the dialog replaces the bad password, so the same download
                // must now succeed.
                TestHelper.SaveProxySetting("127.0.0.1", site.Port, "proxyuser", "proxypass");
                download();
                Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(TestHelper.ZipsFolder, "FG-GML-5339-DEM10B.zip")));
            }
            // Clearing again keeps a proxy that points at the stopped site's port out of later
            // tests.
            TestHelper.ClearSavedSettings();
        }
    }
}
