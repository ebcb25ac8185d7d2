using System;
using System.IO;
using System.Windows.Forms;

namespace GmlDownloader
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // 保存されたプロキシ設定をダウンロードでも使う
            ProxySetting.ReadFromRegistry();
            exWebBrowser.Navigate(Properties.Settings.Default.GsiDownloadUrl + "menu.php");
        }

        private async void downloadButton_Click(object sender, EventArgs e)
        {
            downloadButton.Enabled = false;
            try
            {
                // 保存先のZipsフォルダ(postDownloadDemが使う)
                var zipsFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Zips");
                Directory.CreateDirectory(zipsFolder);

                var meshSize = mesh5mRadioButton.Checked ? MeshSizeType.Mesh5m : MeshSizeType.Mesh10m;
                // 測量の種類は5mメッシュのみ
                var surveyType = Mesh5mSurveyType.None;
                if (meshSize == MeshSizeType.Mesh5m)
                    surveyType = laserRadioButton.Checked ? Mesh5mSurveyType.Laser : Mesh5mSurveyType.Photo;

                var downloader = new Downloader3(userIdTextbox.Text, passwordTextbox.Text);
                var fileName = await downloader.DownloadMesh(meshCodeTextbox.Text, meshSize, surveyType, MeshDataType.Base, zipsFolder);
                PopupHelper.ShowPopupCenter(fileName + " をダウンロードしました。", 'i', this);
            }
            catch (Exception ex)
            {
                PopupHelper.ShowErrorPopupCenter(ex.Message, this);
            }
            finally
            {
                downloadButton.Enabled = true;
            }
        }

        private void mesh5mRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            surveyGroupBox.Visible = mesh5mRadioButton.Checked;
        }

        private void proxySettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new ProxySettingForm())
            {
                form.ShowDialog(this);
            }
        }

        private void textureHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new TextureHelpForm().Show(this);
        }

        private void exWebBrowser_MouseEnter(object sender, MouseEventArgs e)
        {
            exWebBrowser.Focus();
        }
    }
}
