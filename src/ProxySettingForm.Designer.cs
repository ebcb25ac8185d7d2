namespace GmlDownloader
{
    partial class ProxySettingForm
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
            this.components = new System.ComponentModel.Container();
            this.hostTextbox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.portTextbox = new System.Windows.Forms.TextBox();
            this.proxyGroupBox = new System.Windows.Forms.GroupBox();
            this.authGroupBox = new System.Windows.Forms.GroupBox();
            this.passwordTextbox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.userNameTextbox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.hasUserAuthCheckBox = new System.Windows.Forms.CheckBox();
            this.useIeSettingRadioButton = new System.Windows.Forms.RadioButton();
            this.manualSettingRadioButton = new System.Windows.Forms.RadioButton();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.proxySettingGroupBox = new System.Windows.Forms.GroupBox();
            this.hasUseProxyCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.portErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.proxyGroupBox.SuspendLayout();
            this.authGroupBox.SuspendLayout();
            this.proxySettingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // hostTextbox
            // 
            this.hostTextbox.Location = new System.Drawing.Point(111, 19);
            this.hostTextbox.Name = "hostTextbox";
            this.hostTextbox.Size = new System.Drawing.Size(124, 19);
            this.hostTextbox.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "プロキシのアドレス";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "プロキシのポート";
            // 
            // portTextbox
            // 
            this.portTextbox.Location = new System.Drawing.Point(111, 45);
            this.portTextbox.MaxLength = 5;
            this.portTextbox.Name = "portTextbox";
            this.portTextbox.Size = new System.Drawing.Size(38, 19);
            this.portTextbox.TabIndex = 6;
            this.portTextbox.TextChanged += new System.EventHandler(this.portTextbox_TextChanged);
            this.portTextbox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.portTextbox_PreviewKeyDown);
            // 
            // proxyGroupBox
            // 
            this.proxyGroupBox.Controls.Add(this.label1);
            this.proxyGroupBox.Controls.Add(this.hostTextbox);
            this.proxyGroupBox.Controls.Add(this.portTextbox);
            this.proxyGroupBox.Controls.Add(this.label2);
            this.proxyGroupBox.Location = new System.Drawing.Point(36, 53);
            this.proxyGroupBox.Name = "proxyGroupBox";
            this.proxyGroupBox.Size = new System.Drawing.Size(248, 76);
            this.proxyGroupBox.TabIndex = 4;
            this.proxyGroupBox.TabStop = false;
            // 
            // authGroupBox
            // 
            this.authGroupBox.Controls.Add(this.passwordTextbox);
            this.authGroupBox.Controls.Add(this.label4);
            this.authGroupBox.Controls.Add(this.userNameTextbox);
            this.authGroupBox.Controls.Add(this.label3);
            this.authGroupBox.Location = new System.Drawing.Point(36, 154);
            this.authGroupBox.Name = "authGroupBox";
            this.authGroupBox.Size = new System.Drawing.Size(205, 76);
            this.authGroupBox.TabIndex = 8;
            this.authGroupBox.TabStop = false;
            // 
            // passwordTextbox
            // 
            this.passwordTextbox.Location = new System.Drawing.Point(64, 43);
            this.passwordTextbox.Name = "passwordTextbox";
            this.passwordTextbox.PasswordChar = '*';
            this.passwordTextbox.Size = new System.Drawing.Size(126, 19);
            this.passwordTextbox.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "パスワード";
            // 
            // userNameTextbox
            // 
            this.userNameTextbox.Location = new System.Drawing.Point(64, 18);
            this.userNameTextbox.Name = "userNameTextbox";
            this.userNameTextbox.Size = new System.Drawing.Size(126, 19);
            this.userNameTextbox.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "ユーザ名";
            // 
            // hasUserAuthCheckBox
            // 
            this.hasUserAuthCheckBox.AutoSize = true;
            this.hasUserAuthCheckBox.Location = new System.Drawing.Point(19, 139);
            this.hasUserAuthCheckBox.Name = "hasUserAuthCheckBox";
            this.hasUserAuthCheckBox.Size = new System.Drawing.Size(112, 16);
            this.hasUserAuthCheckBox.TabIndex = 7;
            this.hasUserAuthCheckBox.Text = "ユーザ認証が必要";
            this.hasUserAuthCheckBox.UseVisualStyleBackColor = true;
            this.hasUserAuthCheckBox.CheckedChanged += new System.EventHandler(this.hasUserAuthCheckBox_CheckedChanged);
            // 
            // useIeSettingRadioButton
            // 
            this.useIeSettingRadioButton.AutoSize = true;
            this.useIeSettingRadioButton.Location = new System.Drawing.Point(17, 18);
            this.useIeSettingRadioButton.Name = "useIeSettingRadioButton";
            this.useIeSettingRadioButton.Size = new System.Drawing.Size(119, 16);
            this.useIeSettingRadioButton.TabIndex = 2;
            this.useIeSettingRadioButton.TabStop = true;
            this.useIeSettingRadioButton.Text = "IEの設定を使用する";
            this.useIeSettingRadioButton.UseVisualStyleBackColor = true;
            this.useIeSettingRadioButton.CheckedChanged += new System.EventHandler(this.useIeSettingRadioButton_CheckedChanged);
            // 
            // manualSettingRadioButton
            // 
            this.manualSettingRadioButton.AutoSize = true;
            this.manualSettingRadioButton.Location = new System.Drawing.Point(17, 40);
            this.manualSettingRadioButton.Name = "manualSettingRadioButton";
            this.manualSettingRadioButton.Size = new System.Drawing.Size(100, 16);
            this.manualSettingRadioButton.TabIndex = 3;
            this.manualSettingRadioButton.TabStop = true;
            this.manualSettingRadioButton.Text = "手動で設定する";
            this.manualSettingRadioButton.UseVisualStyleBackColor = true;
            this.manualSettingRadioButton.CheckedChanged += new System.EventHandler(this.manualSettingRadioButton_CheckedChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(245, 295);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(69, 31);
            this.cancelButton.TabIndex = 12;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(171, 295);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(68, 31);
            this.okButton.TabIndex = 11;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // proxySettingGroupBox
            // 
            this.proxySettingGroupBox.Controls.Add(this.useIeSettingRadioButton);
            this.proxySettingGroupBox.Controls.Add(this.hasUserAuthCheckBox);
            this.proxySettingGroupBox.Controls.Add(this.proxyGroupBox);
            this.proxySettingGroupBox.Controls.Add(this.authGroupBox);
            this.proxySettingGroupBox.Controls.Add(this.manualSettingRadioButton);
            this.proxySettingGroupBox.Enabled = false;
            this.proxySettingGroupBox.Location = new System.Drawing.Point(12, 25);
            this.proxySettingGroupBox.Name = "proxySettingGroupBox";
            this.proxySettingGroupBox.Size = new System.Drawing.Size(301, 246);
            this.proxySettingGroupBox.TabIndex = 1;
            this.proxySettingGroupBox.TabStop = false;
            // 
            // hasUseProxyCheckBox
            // 
            this.hasUseProxyCheckBox.AutoSize = true;
            this.hasUseProxyCheckBox.Location = new System.Drawing.Point(12, 12);
            this.hasUseProxyCheckBox.Name = "hasUseProxyCheckBox";
            this.hasUseProxyCheckBox.Size = new System.Drawing.Size(144, 16);
            this.hasUseProxyCheckBox.TabIndex = 0;
            this.hasUseProxyCheckBox.Text = "プロキシサーバを利用する";
            this.hasUseProxyCheckBox.UseVisualStyleBackColor = true;
            this.hasUseProxyCheckBox.CheckedChanged += new System.EventHandler(this.hasUseProxyCheckBox_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Teal;
            this.label5.Location = new System.Drawing.Point(10, 274);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(301, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "設定内容がわからない方はネットワーク担当者にご確認下さい。";
            // 
            // portErrorProvider
            // 
            this.portErrorProvider.ContainerControl = this;
            // 
            // ProxySettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 338);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.hasUseProxyCheckBox);
            this.Controls.Add(this.proxySettingGroupBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProxySettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HTTPプロキシの設定";
            this.Load += new System.EventHandler(this.ProxySettingForm_Load);
            this.proxyGroupBox.ResumeLayout(false);
            this.proxyGroupBox.PerformLayout();
            this.authGroupBox.ResumeLayout(false);
            this.authGroupBox.PerformLayout();
            this.proxySettingGroupBox.ResumeLayout(false);
            this.proxySettingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox hostTextbox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox portTextbox;
        private System.Windows.Forms.GroupBox proxyGroupBox;
        private System.Windows.Forms.GroupBox authGroupBox;
        private System.Windows.Forms.TextBox passwordTextbox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox userNameTextbox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox hasUserAuthCheckBox;
        private System.Windows.Forms.RadioButton useIeSettingRadioButton;
        private System.Windows.Forms.RadioButton manualSettingRadioButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox proxySettingGroupBox;
        private System.Windows.Forms.CheckBox hasUseProxyCheckBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ErrorProvider portErrorProvider;
    }
}
