namespace notes {
    partial class notesManager {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.showLog = new System.Windows.Forms.LinkLabel();
            this.hideBtn = new System.Windows.Forms.Button();
            this.quitBtn = new System.Windows.Forms.Button();
            this.settingsBtn = new System.Windows.Forms.Button();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newNoteStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipper = new System.Windows.Forms.ToolTip(this.components);
            this.grepBtn = new System.Windows.Forms.Button();
            this.listFilterText = new System.Windows.Forms.TextBox();
            this.notifyTimer = new System.Windows.Forms.Timer(this.components);
            this.pipeWorker = new System.ComponentModel.BackgroundWorker();
            this.lastLog = new System.Windows.Forms.Label();
            this.notesListview = new System.Windows.Forms.ListView();
            this.nameHeader = new System.Windows.Forms.ColumnHeader();
            this.createdHeader = new System.Windows.Forms.ColumnHeader();
            this.modifiedHeader = new System.Windows.Forms.ColumnHeader();
            this.sizeHeader = new System.Windows.Forms.ColumnHeader();
            this.noteContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openExternalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFilesystemLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.newNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.newNoteBtn = new System.Windows.Forms.Button();
            this.saveFilesWatcher = new System.IO.FileSystemWatcher();
            this.filterTimer = new System.Windows.Forms.Timer(this.components);
            this.backgroundPoller = new System.ComponentModel.BackgroundWorker();
            this.bgPollTimer = new System.Windows.Forms.Timer(this.components);
            this.trayMenu.SuspendLayout();
            this.noteContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.saveFilesWatcher)).BeginInit();
            this.SuspendLayout();
            // 
            // showLog
            // 
            this.showLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.showLog.AutoSize = true;
            this.showLog.Location = new System.Drawing.Point(128, 410);
            this.showLog.Name = "showLog";
            this.showLog.Size = new System.Drawing.Size(34, 13);
            this.showLog.TabIndex = 6;
            this.showLog.TabStop = true;
            this.showLog.Text = "Log...";
            this.showLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.showLog_LinkClicked);
            // 
            // hideBtn
            // 
            this.hideBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.hideBtn.Location = new System.Drawing.Point(639, 404);
            this.hideBtn.Name = "hideBtn";
            this.hideBtn.Size = new System.Drawing.Size(55, 23);
            this.hideBtn.TabIndex = 7;
            this.hideBtn.Text = "Hide";
            this.hideBtn.UseVisualStyleBackColor = true;
            this.hideBtn.Click += new System.EventHandler(this.hideBtn_Click);
            // 
            // quitBtn
            // 
            this.quitBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.quitBtn.Location = new System.Drawing.Point(700, 404);
            this.quitBtn.Name = "quitBtn";
            this.quitBtn.Size = new System.Drawing.Size(67, 23);
            this.quitBtn.TabIndex = 8;
            this.quitBtn.Text = "Quit";
            this.toolTipper.SetToolTip(this.quitBtn, "Alt+F4");
            this.quitBtn.UseVisualStyleBackColor = true;
            this.quitBtn.Click += new System.EventHandler(this.quitBtn_Click);
            // 
            // settingsBtn
            // 
            this.settingsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.settingsBtn.Location = new System.Drawing.Point(12, 405);
            this.settingsBtn.Name = "settingsBtn";
            this.settingsBtn.Size = new System.Drawing.Size(110, 23);
            this.settingsBtn.TabIndex = 5;
            this.settingsBtn.Text = "Settings / About...";
            this.toolTipper.SetToolTip(this.settingsBtn, "F1");
            this.settingsBtn.UseVisualStyleBackColor = true;
            this.settingsBtn.Click += new System.EventHandler(this.settingsBtn_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.trayMenu;
            this.notifyIcon.Text = "notesManager";
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // trayMenu
            // 
            this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newNoteStripMenuItem,
            this.showToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.trayMenu.Name = "trayMenu";
            this.trayMenu.ShowImageMargin = false;
            this.trayMenu.Size = new System.Drawing.Size(112, 76);
            this.trayMenu.Text = "Tray Menu";
            // 
            // newNoteStripMenuItem
            // 
            this.newNoteStripMenuItem.Name = "newNoteStripMenuItem";
            this.newNoteStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.newNoteStripMenuItem.Text = "&New Note...";
            this.newNoteStripMenuItem.Click += new System.EventHandler(this.newNoteStripMenuItem_Click);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.showToolStripMenuItem.Text = "&Show";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(108, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // grepBtn
            // 
            this.grepBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grepBtn.Location = new System.Drawing.Point(577, 3);
            this.grepBtn.Name = "grepBtn";
            this.grepBtn.Size = new System.Drawing.Size(56, 22);
            this.grepBtn.TabIndex = 2;
            this.grepBtn.Text = "Grep";
            this.toolTipper.SetToolTip(this.grepBtn, "If you have grep installed, you can use its extended regular expression to search" +
                    " note contents.");
            this.grepBtn.UseVisualStyleBackColor = true;
            this.grepBtn.Click += new System.EventHandler(this.grepBtn_Click);
            // 
            // listFilterText
            // 
            this.listFilterText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listFilterText.Location = new System.Drawing.Point(70, 4);
            this.listFilterText.Name = "listFilterText";
            this.listFilterText.Size = new System.Drawing.Size(501, 20);
            this.listFilterText.TabIndex = 1;
            this.toolTipper.SetToolTip(this.listFilterText, "Filtering by name is automatic as you type.");
            this.listFilterText.TextChanged += new System.EventHandler(this.listFilterText_TextChanged);
            this.listFilterText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listFilterText_KeyDown);
            // 
            // notifyTimer
            // 
            this.notifyTimer.Interval = 650;
            this.notifyTimer.Tick += new System.EventHandler(this.notifyTimer_Tick);
            // 
            // pipeWorker
            // 
            this.pipeWorker.WorkerSupportsCancellation = true;
            this.pipeWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.pipeWorker_DoWork);
            // 
            // lastLog
            // 
            this.lastLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lastLog.AutoEllipsis = true;
            this.lastLog.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lastLog.Location = new System.Drawing.Point(168, 410);
            this.lastLog.Name = "lastLog";
            this.lastLog.Size = new System.Drawing.Size(465, 13);
            this.lastLog.TabIndex = 18;
            this.lastLog.Text = "Last Log Message";
            // 
            // notesListview
            // 
            this.notesListview.AllowColumnReorder = true;
            this.notesListview.AllowDrop = true;
            this.notesListview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.notesListview.AutoArrange = false;
            this.notesListview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.notesListview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameHeader,
            this.createdHeader,
            this.modifiedHeader,
            this.sizeHeader});
            this.notesListview.ContextMenuStrip = this.noteContextMenu;
            this.notesListview.FullRowSelect = true;
            this.notesListview.GridLines = true;
            this.notesListview.HideSelection = false;
            this.notesListview.Location = new System.Drawing.Point(0, 28);
            this.notesListview.Name = "notesListview";
            this.notesListview.Size = new System.Drawing.Size(792, 374);
            this.notesListview.TabIndex = 3;
            this.notesListview.UseCompatibleStateImageBehavior = false;
            this.notesListview.View = System.Windows.Forms.View.Details;
            this.notesListview.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.notesListview_ColumnClick);
            this.notesListview.ItemActivate += new System.EventHandler(this.notesListview_ItemActivate);
            this.notesListview.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.notesListview_ItemDrag);
            this.notesListview.DragDrop += new System.Windows.Forms.DragEventHandler(this.notesListview_DragDrop);
            this.notesListview.DragOver += new System.Windows.Forms.DragEventHandler(this.notesListview_DragOver);
            this.notesListview.DoubleClick += new System.EventHandler(this.notesListview_DoubleClick);
            this.notesListview.KeyDown += new System.Windows.Forms.KeyEventHandler(this.notesListview_KeyDown);
            // 
            // nameHeader
            // 
            this.nameHeader.Text = "Name";
            this.nameHeader.Width = 360;
            // 
            // createdHeader
            // 
            this.createdHeader.Text = "Created";
            this.createdHeader.Width = 126;
            // 
            // modifiedHeader
            // 
            this.modifiedHeader.Text = "Modified";
            this.modifiedHeader.Width = 126;
            // 
            // sizeHeader
            // 
            this.sizeHeader.Text = "Size";
            this.sizeHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sizeHeader.Width = 78;
            // 
            // noteContextMenu
            // 
            this.noteContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.openExternalToolStripMenuItem,
            this.openFilesystemLocationToolStripMenuItem,
            this.copyTextToolStripMenuItem,
            this.toolStripSeparator2,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator4,
            this.newNoteToolStripMenuItem});
            this.noteContextMenu.Name = "noteContextMenu";
            this.noteContextMenu.ShowImageMargin = false;
            this.noteContextMenu.ShowItemToolTips = false;
            this.noteContextMenu.Size = new System.Drawing.Size(186, 148);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // openExternalToolStripMenuItem
            // 
            this.openExternalToolStripMenuItem.Name = "openExternalToolStripMenuItem";
            this.openExternalToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.openExternalToolStripMenuItem.Text = "Open in &External Editor";
            this.openExternalToolStripMenuItem.Click += new System.EventHandler(this.openExternalToolStripMenuItem_Click);
            // 
            // openFilesystemLocationToolStripMenuItem
            // 
            this.openFilesystemLocationToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.openFilesystemLocationToolStripMenuItem.Name = "openFilesystemLocationToolStripMenuItem";
            this.openFilesystemLocationToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.openFilesystemLocationToolStripMenuItem.Text = "Open &Filesystem Location";
            this.openFilesystemLocationToolStripMenuItem.Click += new System.EventHandler(this.openFilesystemLocationToolStripMenuItem_Click);
            // 
            // copyTextToolStripMenuItem
            // 
            this.copyTextToolStripMenuItem.Name = "copyTextToolStripMenuItem";
            this.copyTextToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.copyTextToolStripMenuItem.Text = "&Copy Text";
            this.copyTextToolStripMenuItem.Click += new System.EventHandler(this.copyTextToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(182, 6);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(182, 6);
            // 
            // newNoteToolStripMenuItem
            // 
            this.newNoteToolStripMenuItem.Name = "newNoteToolStripMenuItem";
            this.newNoteToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.newNoteToolStripMenuItem.Text = "&New Note";
            this.newNoteToolStripMenuItem.Click += new System.EventHandler(this.newNoteToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "List &Filter:";
            // 
            // newNoteBtn
            // 
            this.newNoteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.newNoteBtn.Location = new System.Drawing.Point(670, 2);
            this.newNoteBtn.Name = "newNoteBtn";
            this.newNoteBtn.Size = new System.Drawing.Size(110, 24);
            this.newNoteBtn.TabIndex = 4;
            this.newNoteBtn.Text = "New Note";
            this.newNoteBtn.UseVisualStyleBackColor = true;
            this.newNoteBtn.Click += new System.EventHandler(this.newNoteBtn_Click);
            // 
            // saveFilesWatcher
            // 
            this.saveFilesWatcher.EnableRaisingEvents = true;
            this.saveFilesWatcher.Filter = "*.txt";
            this.saveFilesWatcher.NotifyFilter = ((System.IO.NotifyFilters)((((System.IO.NotifyFilters.FileName | System.IO.NotifyFilters.DirectoryName)
            | System.IO.NotifyFilters.LastWrite)
            | System.IO.NotifyFilters.CreationTime)));
            this.saveFilesWatcher.SynchronizingObject = this;
            this.saveFilesWatcher.Changed += new System.IO.FileSystemEventHandler(this.saveFilesWatcher_Changed);
            this.saveFilesWatcher.Created += new System.IO.FileSystemEventHandler(this.saveFilesWatcher_Created);
            this.saveFilesWatcher.Deleted += new System.IO.FileSystemEventHandler(this.saveFilesWatcher_Deleted);
            // 
            // filterTimer
            // 
            this.filterTimer.Interval = 200;
            this.filterTimer.Tick += new System.EventHandler(this.filterTimer_Tick);
            // 
            // backgroundPoller
            // 
            this.backgroundPoller.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundPoller_DoWork);
            this.backgroundPoller.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundPoller_RunWorkerCompleted);
            // 
            // bgPollTimer
            // 
            this.bgPollTimer.Interval = 181000;
            this.bgPollTimer.Tick += new System.EventHandler(this.bgPollTimer_Tick);
            // 
            // notesManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 431);
            this.Controls.Add(this.grepBtn);
            this.Controls.Add(this.newNoteBtn);
            this.Controls.Add(this.listFilterText);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.notesListview);
            this.Controls.Add(this.lastLog);
            this.Controls.Add(this.settingsBtn);
            this.Controls.Add(this.showLog);
            this.Controls.Add(this.hideBtn);
            this.Controls.Add(this.quitBtn);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(350, 128);
            this.Name = "notesManager";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "notesManager";
            this.Activated += new System.EventHandler(this.notesManager_Activated);
            this.Deactivate += new System.EventHandler(this.notesManager_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.notesManager_FormClosing);
            this.Load += new System.EventHandler(this.notesManager_Load);
            this.Shown += new System.EventHandler(this.notesManager_Shown);
            this.ResizeEnd += new System.EventHandler(this.notesManager_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.notesManager_KeyDown);
            this.trayMenu.ResumeLayout(false);
            this.noteContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.saveFilesWatcher)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel showLog;
        private System.Windows.Forms.Button hideBtn;
        private System.Windows.Forms.Button quitBtn;
        private System.Windows.Forms.Button settingsBtn;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip trayMenu;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTipper;
        private System.Windows.Forms.Timer notifyTimer;
        private System.ComponentModel.BackgroundWorker pipeWorker;
        private System.Windows.Forms.Label lastLog;
        private System.Windows.Forms.ListView notesListview;
        private System.Windows.Forms.ColumnHeader nameHeader;
        private System.Windows.Forms.ColumnHeader createdHeader;
        private System.Windows.Forms.ColumnHeader modifiedHeader;
        private System.Windows.Forms.ColumnHeader sizeHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox listFilterText;
        private System.Windows.Forms.Button newNoteBtn;
        private System.IO.FileSystemWatcher saveFilesWatcher;
        private System.Windows.Forms.Timer filterTimer;
        private System.Windows.Forms.ContextMenuStrip noteContextMenu;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFilesystemLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem newNoteToolStripMenuItem;
        private System.Windows.Forms.Button grepBtn;
        private System.Windows.Forms.ToolStripMenuItem newNoteStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openExternalToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker backgroundPoller;
        private System.Windows.Forms.Timer bgPollTimer;
    }
}
