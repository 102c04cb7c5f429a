namespace notes
{
    partial class settingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	this.groupBox1 = new System.Windows.Forms.GroupBox();
        	this.aboutText = new System.Windows.Forms.RichTextBox();
        	this.cancleBtn = new System.Windows.Forms.Button();
        	this.okBtn = new System.Windows.Forms.Button();
        	this.startWithWinCheck = new System.Windows.Forms.CheckBox();
        	this.closeTrayCheck = new System.Windows.Forms.CheckBox();
        	this.allowFocusStealingCheck = new System.Windows.Forms.CheckBox();
        	this.label2 = new System.Windows.Forms.Label();
        	this.newNoteKeyBox = new System.Windows.Forms.TextBox();
        	this.label1 = new System.Windows.Forms.Label();
        	this.controlKeyBox = new System.Windows.Forms.TextBox();
        	this.confirmDeletionsCheck = new System.Windows.Forms.CheckBox();
        	this.clearNMH = new System.Windows.Forms.Button();
        	this.clearNNH = new System.Windows.Forms.Button();
        	this.selFontButton = new System.Windows.Forms.Button();
        	this.fontDisplay = new System.Windows.Forms.TextBox();
        	this.label3 = new System.Windows.Forms.Label();
        	this.fontDialog = new System.Windows.Forms.FontDialog();
        	this.linkifyURLsCheck = new System.Windows.Forms.CheckBox();
        	this.chooseExternalEditorBtn = new System.Windows.Forms.Button();
        	this.externalEditorText = new System.Windows.Forms.TextBox();
        	this.label4 = new System.Windows.Forms.Label();
        	this.filePicker = new System.Windows.Forms.OpenFileDialog();
        	this.groupBox1.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// groupBox1
        	// 
        	this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        	            | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.groupBox1.Controls.Add(this.aboutText);
        	this.groupBox1.Location = new System.Drawing.Point(12, 200);
        	this.groupBox1.Name = "groupBox1";
        	this.groupBox1.Size = new System.Drawing.Size(452, 151);
        	this.groupBox1.TabIndex = 18;
        	this.groupBox1.TabStop = false;
        	this.groupBox1.Text = "About";
        	// 
        	// aboutText
        	// 
        	this.aboutText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        	            | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.aboutText.BorderStyle = System.Windows.Forms.BorderStyle.None;
        	this.aboutText.DetectUrls = false;
        	this.aboutText.Location = new System.Drawing.Point(1, 14);
        	this.aboutText.Name = "aboutText";
        	this.aboutText.ReadOnly = true;
        	this.aboutText.Size = new System.Drawing.Size(449, 135);
        	this.aboutText.TabIndex = 0;
        	this.aboutText.Text = "";
        	this.aboutText.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.aboutText_LinkClicked);
        	// 
        	// cancleBtn
        	// 
        	this.cancleBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        	this.cancleBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        	this.cancleBtn.Location = new System.Drawing.Point(388, 357);
        	this.cancleBtn.Name = "cancleBtn";
        	this.cancleBtn.Size = new System.Drawing.Size(67, 23);
        	this.cancleBtn.TabIndex = 11;
        	this.cancleBtn.Text = "Cancel";
        	this.cancleBtn.UseVisualStyleBackColor = true;
        	this.cancleBtn.Click += new System.EventHandler(this.cancleBtn_Click);
        	// 
        	// okBtn
        	// 
        	this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        	this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
        	this.okBtn.Location = new System.Drawing.Point(292, 357);
        	this.okBtn.Name = "okBtn";
        	this.okBtn.Size = new System.Drawing.Size(67, 23);
        	this.okBtn.TabIndex = 10;
        	this.okBtn.Text = "OK";
        	this.okBtn.UseVisualStyleBackColor = true;
        	this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
        	// 
        	// startWithWinCheck
        	// 
        	this.startWithWinCheck.AutoSize = true;
        	this.startWithWinCheck.Location = new System.Drawing.Point(106, 4);
        	this.startWithWinCheck.Name = "startWithWinCheck";
        	this.startWithWinCheck.Size = new System.Drawing.Size(120, 17);
        	this.startWithWinCheck.TabIndex = 2;
        	this.startWithWinCheck.Text = "Start With Windows";
        	this.startWithWinCheck.UseVisualStyleBackColor = true;
        	// 
        	// closeTrayCheck
        	// 
        	this.closeTrayCheck.AutoSize = true;
        	this.closeTrayCheck.Location = new System.Drawing.Point(12, 4);
        	this.closeTrayCheck.Name = "closeTrayCheck";
        	this.closeTrayCheck.Size = new System.Drawing.Size(88, 17);
        	this.closeTrayCheck.TabIndex = 1;
        	this.closeTrayCheck.Text = "Close to Tray";
        	this.closeTrayCheck.UseVisualStyleBackColor = true;
        	// 
        	// allowFocusStealingCheck
        	// 
        	this.allowFocusStealingCheck.AutoSize = true;
        	this.allowFocusStealingCheck.Location = new System.Drawing.Point(12, 25);
        	this.allowFocusStealingCheck.Name = "allowFocusStealingCheck";
        	this.allowFocusStealingCheck.Size = new System.Drawing.Size(292, 17);
        	this.allowFocusStealingCheck.TabIndex = 3;
        	this.allowFocusStealingCheck.Text = "Allow critical error messages to try to steal focus (pop up)";
        	this.allowFocusStealingCheck.UseVisualStyleBackColor = true;
        	// 
        	// label2
        	// 
        	this.label2.AutoSize = true;
        	this.label2.Location = new System.Drawing.Point(9, 155);
        	this.label2.Name = "label2";
        	this.label2.Size = new System.Drawing.Size(98, 13);
        	this.label2.TabIndex = 26;
        	this.label2.Text = "New Note Hotkey?";
        	// 
        	// newNoteKeyBox
        	// 
        	this.newNoteKeyBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.newNoteKeyBox.Location = new System.Drawing.Point(138, 152);
        	this.newNoteKeyBox.Name = "newNoteKeyBox";
        	this.newNoteKeyBox.Size = new System.Drawing.Size(173, 20);
        	this.newNoteKeyBox.TabIndex = 6;
        	this.newNoteKeyBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.newNoteKeyBox_KeyDown);
        	this.newNoteKeyBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.newNoteKeyBox_KeyPress);
        	// 
        	// label1
        	// 
        	this.label1.AutoSize = true;
        	this.label1.Location = new System.Drawing.Point(9, 126);
        	this.label1.Name = "label1";
        	this.label1.Size = new System.Drawing.Size(123, 13);
        	this.label1.TabIndex = 24;
        	this.label1.Text = "Notes Manager Hotkey?";
        	// 
        	// controlKeyBox
        	// 
        	this.controlKeyBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.controlKeyBox.Location = new System.Drawing.Point(138, 123);
        	this.controlKeyBox.Name = "controlKeyBox";
        	this.controlKeyBox.Size = new System.Drawing.Size(173, 20);
        	this.controlKeyBox.TabIndex = 4;
        	this.controlKeyBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.controlKeyBox_KeyDown);
        	this.controlKeyBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.controlKeyBox_KeyPress);
        	// 
        	// confirmDeletionsCheck
        	// 
        	this.confirmDeletionsCheck.AutoSize = true;
        	this.confirmDeletionsCheck.Location = new System.Drawing.Point(12, 177);
        	this.confirmDeletionsCheck.Name = "confirmDeletionsCheck";
        	this.confirmDeletionsCheck.Size = new System.Drawing.Size(134, 17);
        	this.confirmDeletionsCheck.TabIndex = 8;
        	this.confirmDeletionsCheck.Text = "Confirm Note Deletions";
        	this.confirmDeletionsCheck.UseVisualStyleBackColor = true;
        	// 
        	// clearNMH
        	// 
        	this.clearNMH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.clearNMH.Location = new System.Drawing.Point(317, 122);
        	this.clearNMH.Name = "clearNMH";
        	this.clearNMH.Size = new System.Drawing.Size(62, 22);
        	this.clearNMH.TabIndex = 5;
        	this.clearNMH.Text = "Clear";
        	this.clearNMH.UseVisualStyleBackColor = true;
        	this.clearNMH.Click += new System.EventHandler(this.clearNMH_Click);
        	// 
        	// clearNNH
        	// 
        	this.clearNNH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.clearNNH.Location = new System.Drawing.Point(317, 151);
        	this.clearNNH.Name = "clearNNH";
        	this.clearNNH.Size = new System.Drawing.Size(62, 22);
        	this.clearNNH.TabIndex = 7;
        	this.clearNNH.Text = "Clear";
        	this.clearNNH.UseVisualStyleBackColor = true;
        	this.clearNNH.Click += new System.EventHandler(this.clearNNH_Click);
        	// 
        	// selFontButton
        	// 
        	this.selFontButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.selFontButton.Location = new System.Drawing.Point(334, 69);
        	this.selFontButton.Name = "selFontButton";
        	this.selFontButton.Size = new System.Drawing.Size(38, 22);
        	this.selFontButton.TabIndex = 37;
        	this.selFontButton.Text = "...";
        	this.selFontButton.UseVisualStyleBackColor = true;
        	this.selFontButton.Click += new System.EventHandler(this.selFontButton_Click);
        	// 
        	// fontDisplay
        	// 
        	this.fontDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.fontDisplay.Location = new System.Drawing.Point(93, 70);
        	this.fontDisplay.MaxLength = 64;
        	this.fontDisplay.Name = "fontDisplay";
        	this.fontDisplay.Size = new System.Drawing.Size(235, 20);
        	this.fontDisplay.TabIndex = 36;
        	this.fontDisplay.Text = "Microsoft Sans Serif; 8.25";
        	this.fontDisplay.WordWrap = false;
        	// 
        	// label3
        	// 
        	this.label3.AutoSize = true;
        	this.label3.Location = new System.Drawing.Point(9, 73);
        	this.label3.Name = "label3";
        	this.label3.Size = new System.Drawing.Size(31, 13);
        	this.label3.TabIndex = 35;
        	this.label3.Text = "Font:";
        	// 
        	// fontDialog
        	// 
        	this.fontDialog.Color = System.Drawing.SystemColors.ControlText;
        	// 
        	// linkifyURLsCheck
        	// 
        	this.linkifyURLsCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.linkifyURLsCheck.AutoSize = true;
        	this.linkifyURLsCheck.Location = new System.Drawing.Point(378, 71);
        	this.linkifyURLsCheck.Name = "linkifyURLsCheck";
        	this.linkifyURLsCheck.Size = new System.Drawing.Size(86, 17);
        	this.linkifyURLsCheck.TabIndex = 38;
        	this.linkifyURLsCheck.Text = "Linkify URLs";
        	this.linkifyURLsCheck.UseVisualStyleBackColor = true;
        	// 
        	// chooseExternalEditorBtn
        	// 
        	this.chooseExternalEditorBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.chooseExternalEditorBtn.Location = new System.Drawing.Point(426, 93);
        	this.chooseExternalEditorBtn.Name = "chooseExternalEditorBtn";
        	this.chooseExternalEditorBtn.Size = new System.Drawing.Size(38, 22);
        	this.chooseExternalEditorBtn.TabIndex = 41;
        	this.chooseExternalEditorBtn.Text = "...";
        	this.chooseExternalEditorBtn.UseVisualStyleBackColor = true;
        	this.chooseExternalEditorBtn.Click += new System.EventHandler(this.chooseExternalEditorBtn_Click);
        	// 
        	// externalEditorText
        	// 
        	this.externalEditorText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.externalEditorText.Location = new System.Drawing.Point(93, 94);
        	this.externalEditorText.MaxLength = 64;
        	this.externalEditorText.Name = "externalEditorText";
        	this.externalEditorText.Size = new System.Drawing.Size(327, 20);
        	this.externalEditorText.TabIndex = 40;
        	this.externalEditorText.Text = "(Default .txt editor)";
        	this.externalEditorText.WordWrap = false;
        	// 
        	// label4
        	// 
        	this.label4.AutoSize = true;
        	this.label4.Location = new System.Drawing.Point(9, 97);
        	this.label4.Name = "label4";
        	this.label4.Size = new System.Drawing.Size(78, 13);
        	this.label4.TabIndex = 39;
        	this.label4.Text = "External Editor:";
        	// 
        	// filePicker
        	// 
        	this.filePicker.FileName = "*.exe";
        	this.filePicker.Filter = "Executables|*.exe";
        	// 
        	// settingsForm
        	// 
        	this.AcceptButton = this.okBtn;
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.CancelButton = this.cancleBtn;
        	this.ClientSize = new System.Drawing.Size(476, 384);
        	this.Controls.Add(this.chooseExternalEditorBtn);
        	this.Controls.Add(this.externalEditorText);
        	this.Controls.Add(this.label4);
        	this.Controls.Add(this.linkifyURLsCheck);
        	this.Controls.Add(this.selFontButton);
        	this.Controls.Add(this.fontDisplay);
        	this.Controls.Add(this.label3);
        	this.Controls.Add(this.clearNNH);
        	this.Controls.Add(this.clearNMH);
        	this.Controls.Add(this.confirmDeletionsCheck);
        	this.Controls.Add(this.label2);
        	this.Controls.Add(this.newNoteKeyBox);
        	this.Controls.Add(this.label1);
        	this.Controls.Add(this.controlKeyBox);
        	this.Controls.Add(this.allowFocusStealingCheck);
        	this.Controls.Add(this.startWithWinCheck);
        	this.Controls.Add(this.closeTrayCheck);
        	this.Controls.Add(this.groupBox1);
        	this.Controls.Add(this.cancleBtn);
        	this.Controls.Add(this.okBtn);
        	this.MinimumSize = new System.Drawing.Size(400, 360);
        	this.Name = "settingsForm";
        	this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        	this.Text = "notesManager - Settings";
        	this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.settings_FormClosing);
        	this.Load += new System.EventHandler(this.settings_Load);
        	this.groupBox1.ResumeLayout(false);
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button cancleBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.CheckBox startWithWinCheck;
        private System.Windows.Forms.CheckBox closeTrayCheck;
        private System.Windows.Forms.CheckBox allowFocusStealingCheck;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox newNoteKeyBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox controlKeyBox;
        private System.Windows.Forms.CheckBox confirmDeletionsCheck;
        private System.Windows.Forms.Button clearNMH;
        private System.Windows.Forms.Button clearNNH;
        private System.Windows.Forms.Button selFontButton;
        private System.Windows.Forms.TextBox fontDisplay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.RichTextBox aboutText;
        private System.Windows.Forms.CheckBox linkifyURLsCheck;
        private System.Windows.Forms.Button chooseExternalEditorBtn;
        private System.Windows.Forms.TextBox externalEditorText;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.OpenFileDialog filePicker;
    }
}
