/*
 * Shows a window that appends each log entry it is handed to a list and scrolls to it. Critical
 * entries bring the window up when focus stealing is allowed. Closing the window only hides it, so
 * it keeps collecting entries.
 */
using System;
using System.Windows.Forms;

namespace notes
{
    // The "Log..." window: every entry the log has sent it
    public class logForm : Form
    {
        private ListBox logList;

        public logForm(notesManager parentForm)
        {
            InitializeComponent();
            this.Icon = Cliver.IconRoutines.HostIcon;
            this.CreateHandle(); // entries from worker threads are handed to this window's thread
        }

        public void logEventHandler(logItem toLog)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call on the window's thread without waiting, so the
                // logging thread is not held up.
                this.BeginInvoke(new log.logEventTemplate(logEventHandler), toLog);
                return;
            }

            logList.Items.Add(toLog);
            // Setting TopIndex to the last index keeps the newest entry in view.
            logList.TopIndex = logList.Items.Count - 1;

            if (toLog.priority == logPriority.Critical && settings.allowFocusStealing)
                showForm();
        }

        public void showForm()
        {
            Show();
            Activate();
        }

        // Don't close, just hide
        private void logForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        private void InitializeComponent()
        {
            this.logList = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // logList
            // 
            this.logList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logList.HorizontalScrollbar = true;
            this.logList.IntegralHeight = false;
            this.logList.Name = "logList";
            this.logList.TabIndex = 0;
            // 
            // logForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 300);
            this.Controls.Add(this.logList);
            this.Name = "logForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "notesManager - Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.logForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
