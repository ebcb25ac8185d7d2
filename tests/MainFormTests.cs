/*
 * Drives MainForm through its named controls and checks three things. Showing the form loads the
 * saved proxy setting into the static ProxySetting. The help menu opens a TextureHelpForm. The
 * download button fetches an archive from a local site process into the Zips folder.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GmlDownloader.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void LoadReadsSavedProxySetting()
        {
            TestHelper.ClearSavedSettings();
            TestHelper.SaveProxySetting("proxy.local", 3128, "proxyuser", "secret");
            // The static fields are reset first, so these asserts can only pass if showing the
            // form reads back what SaveProxySetting wrote.
            ProxySetting.HasUseProxy = false;
            ProxySetting.Host = "";
            ProxySetting.Port = 0;

            using (var form = new MainForm())
            {
                form.Show();
                Assert.True(ProxySetting.HasUseProxy);
                Assert.Equal("proxy.local", ProxySetting.Host);
                Assert.Equal(3128, ProxySetting.Port);
            }
        }

        [Fact]
        public void HelpMenuOpensTextureHelpForm()
        {
            using (var form = new MainForm())
            {
                form.Show();
                var menu = TestHelper.Find<MenuStrip>(form, "menuStrip1");
                var help = (ToolStripMenuItem)menu.Items["helpToolStripMenuItem"];
                help.DropDownItems["textureHelpToolStripMenuItem"].PerformClick();
                // Single fails when the click opened no help form or more than one.
                var helpForm = Application.OpenForms.OfType<TextureHelpForm>().Single();
                Assert.True(helpForm.Visible);
                helpForm.Close();
            }
        }

        [Fact]
        public void DownloadButtonSavesServedArchive()
        {
            TestHelper.ClearSavedSettings();
            using (var site = new GsiSiteProcess())
            using (var form = new MainForm())
            {
                var bytes = site.AddArchive("FG-GML-533945-DEM5A.zip");
                form.Show();
                TestHelper.Find<TextBox>(form, "userIdTextbox").Text = GsiSiteProcess.User;
                TestHelper.Find<TextBox>(form, "passwordTextbox").Text = GsiSiteProcess.Password;
                TestHelper.Find<TextBox>(form, "meshCodeTextbox").Text = "533945";
                TestHelper.Find<RadioButton>(form, "mesh5mRadioButton").Checked = true;
                TestHelper.Find<RadioButton>(form, "laserRadioButton").Checked = true;
                var button = TestHelper.Find<Button>(form, "downloadButton");

                button.PerformClick();
                // The button stays disabled while the download runs, and WaitFor pumps messages
                // until it is enabled again, which marks the end of the download.
                Assert.False(button.Enabled);
                TestHelper.WaitFor(() => button.Enabled);

                // AddArchive returned random bytes, so equal contents show the file came from this
                // site.
                Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(TestHelper.ZipsFolder, "FG-GML-533945-DEM5A.zip")));
                // The last request the site received must be the logout page with status 200, so
                // the download must end by logging out.
                Assert.Equal("GET /download/LogOut.php 200", site.Log.Last());
            }
        }
    }
}
