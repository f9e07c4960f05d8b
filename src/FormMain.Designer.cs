namespace RakutenBlogBackup
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.label1 = new System.Windows.Forms.Label();
            this.buttonStart = new System.Windows.Forms.Button();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.textBoxImgPath = new System.Windows.Forms.TextBox();
            this.buttonFolderChg = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxBakFolder = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.comboBoxEncode = new System.Windows.Forms.ComboBox();
            this.textBoxBlogID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dateTimePickerSDay = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEDay = new System.Windows.Forms.DateTimePicker();
            this.checkBoxSDay = new System.Windows.Forms.CheckBox();
            this.checkBoxEDay = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "楽天ブログURL：  http://plaza.rakuten.co.jp/";
            // 
            // buttonStart
            // 
            this.buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonStart.Location = new System.Drawing.Point(121, 208);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(119, 34);
            this.buttonStart.TabIndex = 2;
            this.buttonStart.Text = "バックアップ開始";
            this.toolTip1.SetToolTip(this.buttonStart, "ブログのバックアップを開始します");
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(14, 248);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size(393, 153);
            this.textBoxLog.TabIndex = 3;
            // 
            // textBoxImgPath
            // 
            this.textBoxImgPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxImgPath.Location = new System.Drawing.Point(121, 92);
            this.textBoxImgPath.Name = "textBoxImgPath";
            this.textBoxImgPath.Size = new System.Drawing.Size(286, 19);
            this.textBoxImgPath.TabIndex = 5;
            this.toolTip1.SetToolTip(this.textBoxImgPath, "公開する場合の画像ファイルのパス名を指定 ");
            // 
            // buttonFolderChg
            // 
            this.buttonFolderChg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFolderChg.Location = new System.Drawing.Point(339, 57);
            this.buttonFolderChg.Name = "buttonFolderChg";
            this.buttonFolderChg.Size = new System.Drawing.Size(66, 23);
            this.buttonFolderChg.TabIndex = 6;
            this.buttonFolderChg.Text = "変更";
            this.toolTip1.SetToolTip(this.buttonFolderChg, "保存先を指定します。");
            this.buttonFolderChg.UseVisualStyleBackColor = true;
            this.buttonFolderChg.Click += new System.EventHandler(this.buttonFolderChg_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "公開用の画像パス";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "保存先フォルダ：";
            // 
            // textBoxBakFolder
            // 
            this.textBoxBakFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBakFolder.Location = new System.Drawing.Point(121, 59);
            this.textBoxBakFolder.Name = "textBoxBakFolder";
            this.textBoxBakFolder.ReadOnly = true;
            this.textBoxBakFolder.Size = new System.Drawing.Size(212, 19);
            this.textBoxBakFolder.TabIndex = 10;
            this.toolTip1.SetToolTip(this.textBoxBakFolder, "保存先のフォルダ名");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 130);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "保存期間 ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(229, 142);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "～";
            // 
            // comboBoxEncode
            // 
            this.comboBoxEncode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEncode.FormattingEnabled = true;
            this.comboBoxEncode.Items.AddRange(new object[] {
            "UTF-8",
            "EUC-JP",
            "Sift-JIS"});
            this.comboBoxEncode.Location = new System.Drawing.Point(121, 171);
            this.comboBoxEncode.Name = "comboBoxEncode";
            this.comboBoxEncode.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEncode.TabIndex = 16;
            this.toolTip1.SetToolTip(this.comboBoxEncode, "保存ファイルのｴﾝｺｰﾄﾞを指定してください。\r\n不明な場合は、UTF-8で試してください。");
            // 
            // textBoxBlogID
            // 
            this.textBoxBlogID.Location = new System.Drawing.Point(235, 21);
            this.textBoxBlogID.Name = "textBoxBlogID";
            this.textBoxBlogID.Size = new System.Drawing.Size(119, 19);
            this.textBoxBlogID.TabIndex = 17;
            this.toolTip1.SetToolTip(this.textBoxBlogID, "http://plaza.rakuten.co.jp/ に続く文字列です");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 176);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "保存エンコード";
            // 
            // dateTimePickerSDay
            // 
            this.dateTimePickerSDay.Enabled = false;
            this.dateTimePickerSDay.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerSDay.Location = new System.Drawing.Point(121, 139);
            this.dateTimePickerSDay.Name = "dateTimePickerSDay";
            this.dateTimePickerSDay.Size = new System.Drawing.Size(102, 19);
            this.dateTimePickerSDay.TabIndex = 18;
            // 
            // dateTimePickerEDay
            // 
            this.dateTimePickerEDay.Enabled = false;
            this.dateTimePickerEDay.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEDay.Location = new System.Drawing.Point(252, 139);
            this.dateTimePickerEDay.Name = "dateTimePickerEDay";
            this.dateTimePickerEDay.Size = new System.Drawing.Size(100, 19);
            this.dateTimePickerEDay.TabIndex = 19;
            // 
            // checkBoxSDay
            // 
            this.checkBoxSDay.AutoSize = true;
            this.checkBoxSDay.Location = new System.Drawing.Point(121, 118);
            this.checkBoxSDay.Name = "checkBoxSDay";
            this.checkBoxSDay.Size = new System.Drawing.Size(93, 16);
            this.checkBoxSDay.TabIndex = 20;
            this.checkBoxSDay.Text = "開始日を指定";
            this.checkBoxSDay.UseVisualStyleBackColor = true;
            this.checkBoxSDay.CheckedChanged += new System.EventHandler(this.checkBoxSDay_CheckedChanged);
            // 
            // checkBoxEDay
            // 
            this.checkBoxEDay.AutoSize = true;
            this.checkBoxEDay.Location = new System.Drawing.Point(252, 118);
            this.checkBoxEDay.Name = "checkBoxEDay";
            this.checkBoxEDay.Size = new System.Drawing.Size(93, 16);
            this.checkBoxEDay.TabIndex = 21;
            this.checkBoxEDay.Text = "終了日を指定";
            this.checkBoxEDay.UseVisualStyleBackColor = true;
            this.checkBoxEDay.CheckedChanged += new System.EventHandler(this.checkBoxEDay_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(355, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 22;
            this.label7.Text = "/";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 413);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.checkBoxEDay);
            this.Controls.Add(this.checkBoxSDay);
            this.Controls.Add(this.dateTimePickerEDay);
            this.Controls.Add(this.dateTimePickerSDay);
            this.Controls.Add(this.textBoxBlogID);
            this.Controls.Add(this.comboBoxEncode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxBakFolder);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonFolderChg);
            this.Controls.Add(this.textBoxImgPath);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "楽天ブログバックアップ";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TextBox textBoxImgPath;
        private System.Windows.Forms.Button buttonFolderChg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxBakFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxEncode;
        private System.Windows.Forms.TextBox textBoxBlogID;
        private System.Windows.Forms.DateTimePicker dateTimePickerSDay;
        private System.Windows.Forms.DateTimePicker dateTimePickerEDay;
        private System.Windows.Forms.CheckBox checkBoxSDay;
        private System.Windows.Forms.CheckBox checkBoxEDay;
        private System.Windows.Forms.Label label7;
    }
}
