/*
 * Dialog that edits the static ProxySetting values: on load it reloads them from the registry and
 * copies them into the controls, OK copies the controls back and writes them to the registry
 * before closing, and Cancel closes without saving. The password is encrypted with a fixed key
 * after an eight-character prefix is prepended, and Display strips those eight characters after
 * decrypting. Check box and radio handlers enable or disable the groups they govern.
 */
using System;
using System.Windows.Forms;

namespace GmlDownloader
{
    public partial class ProxySettingForm : Form
    {
        public ProxySettingForm()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            UpdateSetting();
            Close();
        }

        private void Display()
        {
            hasUseProxyCheckBox.Checked = ProxySetting.HasUseProxy;

            if( ProxySetting.SettingType == ProxySettingType.UseIeSetting )
                 useIeSettingRadioButton.Checked = true;
            else
                manualSettingRadioButton.Checked = true;

            hostTextbox.Text = ProxySetting.Host;

            // Port 0 stands for not set and is shown as an empty box.
            if (ProxySetting.Port != 0)
                portTextbox.Text = ProxySetting.Port.ToString();
            else
                portTextbox.Text = "";

            hasUserAuthCheckBox.Checked = ProxySetting.HasUserAuth;            
            userNameTextbox.Text = ProxySetting.UserName;

            if (ProxySetting.Password != null)
                passwordTextbox.Text = Encrypt.DecryptString(Convert.ToBase64String(ProxySetting.Password), "PROXY_PASSWORD_KEY_PLACEHOLDER").Substring(8);
            else
                passwordTextbox.Text = "";

        }

        public void UpdateSetting()
        {
            ProxySetting.HasUseProxy = hasUseProxyCheckBox.Checked;

            if (useIeSettingRadioButton.Checked)
                ProxySetting.SettingType = ProxySettingType.UseIeSetting;
            else
                ProxySetting.SettingType = ProxySettingType.Manual;

            ProxySetting.Host = hostTextbox.Text;

            int port;
            // Any text that does not parse, including an empty box, is saved as port 0.
            if( int.TryParse( portTextbox.Text,out port) )
                 ProxySetting.Port = port;
            else
                ProxySetting.Port = 0;

            ProxySetting.HasUserAuth = hasUserAuthCheckBox.Checked;
            ProxySetting.UserName = userNameTextbox.Text;

            //プロテクト文字を追加しておく。
            ProxySetting.Password = Convert.FromBase64String(Encrypt.EncryptString("godaidev" + passwordTextbox.Text, "PROXY_PASSWORD_KEY_PLACEHOLDER"));

            ProxySetting.WriteToRegistry();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ProxySettingForm_Load(object sender, EventArgs e)
        {
            ProxySetting.ReadFromRegistry();
            Display();
        }

        private void hasUserAuthCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            authGroupBox.Enabled = hasUserAuthCheckBox.Checked;
        }

        private void manualSettingRadioButton_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void useIeSettingRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Host and port are editable only while the IE setting is not chosen.
            proxyGroupBox.Enabled = !useIeSettingRadioButton.Checked;
        }

        private void hasUseProxyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            proxySettingGroupBox.Enabled = hasUseProxyCheckBox.Checked;
        }

        private void portTextbox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }

        private void portTextbox_TextChanged(object sender, EventArgs e)
        {
            int num;
            // An empty box counts as valid, so clearing the field also clears the error icon.
            if (portTextbox.Text == "" || int.TryParse(portTextbox.Text, out num))
            {
                portErrorProvider.SetError(portTextbox, null);
            }
            else
            {
                portErrorProvider.SetError(portTextbox, "数値のみの入力です。");
            }

        }

    }
}
