namespace GmlDownloader
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.proxySettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textureHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.userIdTextbox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.passwordTextbox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.meshCodeTextbox = new System.Windows.Forms.TextBox();
            this.mesh5mRadioButton = new System.Windows.Forms.RadioButton();
            this.mesh10mRadioButton = new System.Windows.Forms.RadioButton();
            this.surveyGroupBox = new System.Windows.Forms.GroupBox();
            this.photoRadioButton = new System.Windows.Forms.RadioButton();
            this.laserRadioButton = new System.Windows.Forms.RadioButton();
            this.downloadButton = new System.Windows.Forms.Button();
            this.exWebBrowser = new GmlDownloader.ExWebBrowser();
            this.menuStrip1.SuspendLayout();
            this.surveyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.proxySettingToolStripMenuItem});
            this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            this.settingToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.settingToolStripMenuItem.Text = "設定(&S)";
            // 
            // proxySettingToolStripMenuItem
            // 
            this.proxySettingToolStripMenuItem.Name = "proxySettingToolStripMenuItem";
            this.proxySettingToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.proxySettingToolStripMenuItem.Text = "HTTPプロキシの設定(&P)...";
            this.proxySettingToolStripMenuItem.Click += new System.EventHandler(this.proxySettingToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.textureHelpToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.helpToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // textureHelpToolStripMenuItem
            // 
            this.textureHelpToolStripMenuItem.Name = "textureHelpToolStripMenuItem";
            this.textureHelpToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.textureHelpToolStripMenuItem.Text = "テクスチャのヘルプ(&T)";
            this.textureHelpToolStripMenuItem.Click += new System.EventHandler(this.textureHelpToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "ユーザーID";
            // 
            // userIdTextbox
            // 
            this.userIdTextbox.Location = new System.Drawing.Point(96, 35);
            this.userIdTextbox.Name = "userIdTextbox";
            this.userIdTextbox.Size = new System.Drawing.Size(144, 19);
            this.userIdTextbox.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "パスワード";
            // 
            // passwordTextbox
            // 
            this.passwordTextbox.Location = new System.Drawing.Point(96, 60);
            this.passwordTextbox.Name = "passwordTextbox";
            this.passwordTextbox.PasswordChar = '*';
            this.passwordTextbox.Size = new System.Drawing.Size(144, 19);
            this.passwordTextbox.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "メッシュコード";
            // 
            // meshCodeTextbox
            // 
            this.meshCodeTextbox.Location = new System.Drawing.Point(96, 85);
            this.meshCodeTextbox.Name = "meshCodeTextbox";
            this.meshCodeTextbox.Size = new System.Drawing.Size(144, 19);
            this.meshCodeTextbox.TabIndex = 6;
            // 
            // mesh5mRadioButton
            // 
            this.mesh5mRadioButton.AutoSize = true;
            this.mesh5mRadioButton.Location = new System.Drawing.Point(96, 112);
            this.mesh5mRadioButton.Name = "mesh5mRadioButton";
            this.mesh5mRadioButton.Size = new System.Drawing.Size(59, 16);
            this.mesh5mRadioButton.TabIndex = 7;
            this.mesh5mRadioButton.Text = "5mメッシュ";
            this.mesh5mRadioButton.UseVisualStyleBackColor = true;
            this.mesh5mRadioButton.CheckedChanged += new System.EventHandler(this.mesh5mRadioButton_CheckedChanged);
            // 
            // mesh10mRadioButton
            // 
            this.mesh10mRadioButton.AutoSize = true;
            this.mesh10mRadioButton.Checked = true;
            this.mesh10mRadioButton.Location = new System.Drawing.Point(168, 112);
            this.mesh10mRadioButton.Name = "mesh10mRadioButton";
            this.mesh10mRadioButton.Size = new System.Drawing.Size(65, 16);
            this.mesh10mRadioButton.TabIndex = 8;
            this.mesh10mRadioButton.TabStop = true;
            this.mesh10mRadioButton.Text = "10mメッシュ";
            this.mesh10mRadioButton.UseVisualStyleBackColor = true;
            // 
            // surveyGroupBox
            // 
            this.surveyGroupBox.Controls.Add(this.photoRadioButton);
            this.surveyGroupBox.Controls.Add(this.laserRadioButton);
            this.surveyGroupBox.Location = new System.Drawing.Point(12, 136);
            this.surveyGroupBox.Name = "surveyGroupBox";
            this.surveyGroupBox.Size = new System.Drawing.Size(228, 44);
            this.surveyGroupBox.TabIndex = 9;
            this.surveyGroupBox.TabStop = false;
            this.surveyGroupBox.Text = "5mメッシュの測量";
            this.surveyGroupBox.Visible = false;
            // 
            // photoRadioButton
            // 
            this.photoRadioButton.AutoSize = true;
            this.photoRadioButton.Checked = true;
            this.photoRadioButton.Location = new System.Drawing.Point(16, 18);
            this.photoRadioButton.Name = "photoRadioButton";
            this.photoRadioButton.Size = new System.Drawing.Size(71, 16);
            this.photoRadioButton.TabIndex = 0;
            this.photoRadioButton.TabStop = true;
            this.photoRadioButton.Text = "写真測量";
            this.photoRadioButton.UseVisualStyleBackColor = true;
            // 
            // laserRadioButton
            // 
            this.laserRadioButton.AutoSize = true;
            this.laserRadioButton.Location = new System.Drawing.Point(112, 18);
            this.laserRadioButton.Name = "laserRadioButton";
            this.laserRadioButton.Size = new System.Drawing.Size(75, 16);
            this.laserRadioButton.TabIndex = 1;
            this.laserRadioButton.Text = "レーザ測量";
            this.laserRadioButton.UseVisualStyleBackColor = true;
            // 
            // downloadButton
            // 
            this.downloadButton.Location = new System.Drawing.Point(12, 190);
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Size = new System.Drawing.Size(228, 31);
            this.downloadButton.TabIndex = 10;
            this.downloadButton.Text = "ダウンロード";
            this.downloadButton.UseVisualStyleBackColor = true;
            this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
            // 
            // exWebBrowser
            // 
            this.exWebBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exWebBrowser.Location = new System.Drawing.Point(252, 30);
            this.exWebBrowser.Name = "exWebBrowser";
            this.exWebBrowser.Size = new System.Drawing.Size(520, 419);
            this.exWebBrowser.TabIndex = 11;
            this.exWebBrowser.MouseEnter += new System.Windows.Forms.MouseEventHandler(this.exWebBrowser_MouseEnter);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.exWebBrowser);
            this.Controls.Add(this.downloadButton);
            this.Controls.Add(this.surveyGroupBox);
            this.Controls.Add(this.mesh10mRadioButton);
            this.Controls.Add(this.mesh5mRadioButton);
            this.Controls.Add(this.meshCodeTextbox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.passwordTextbox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.userIdTextbox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "GmlDownloader";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.surveyGroupBox.ResumeLayout(false);
            this.surveyGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem proxySettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textureHelpToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox userIdTextbox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox passwordTextbox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox meshCodeTextbox;
        private System.Windows.Forms.RadioButton mesh5mRadioButton;
        private System.Windows.Forms.RadioButton mesh10mRadioButton;
        private System.Windows.Forms.GroupBox surveyGroupBox;
        private System.Windows.Forms.RadioButton photoRadioButton;
        private System.Windows.Forms.RadioButton laserRadioButton;
        private System.Windows.Forms.Button downloadButton;
        private GmlDownloader.ExWebBrowser exWebBrowser;
    }
}
