/*
 * Keeps the main notes window in step with the .txt files in the savedNotes folder. Each note
 * lives in a dictionary keyed by file name and appears in a ListView, which can be filtered by
 * name or by running an external grep. Notes are added in three ways: a full rebuild,
 * FileSystemWatcher events handled on the UI thread, and a background poll that picks up files the
 * watcher missed; all three take ids from the shared noteCounter. New, copied and deleted notes
 * are written to disk first, and the watcher handlers then update the list. A named-pipe thread
 * and WM_HOTKEY messages let other processes and global hotkeys show the window or act on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using System.IO.Pipes;
using System.IO;

namespace notes
{
    public partial class notesManager : Form
    {
        /// <summary>
        /// Lets the pipe thread run processCommandLine on the UI thread through Invoke, since that
        /// thread must not touch controls directly.
        /// </summary>
        delegate void processCommandLineCallBack(string commandLine);
        
        /// <summary>
        /// Tells notesManager_FormClosing that this is a real exit from Quit or the tray Exit item;
        /// otherwise, with hideOnClose set, a user close only hides the window.
        /// </summary>
        public bool forceExit = false;
        /// <summary>
        /// Kept up to date by the Activated and Deactivate handlers; WndProc reads it to decide
        /// whether the toggle hotkey shows the window or closes it.
        /// </summary>
        public bool isActiveWindow = false;
        /// <summary>
        /// Stays true until the first hide, so only that first hide shows the explanatory balloon;
        /// shownotesManager also reapplies the saved placement only while it is true.
        /// </summary>
        public bool firstHide = true;
        public bool loadFinished = false;

        /// <summary>
        /// Set by -starthidden and consumed by the first SetVisibleCore call, which forces that one
        /// show to be hidden.
        /// </summary>
        public bool startHidden = false;
        public settingsForm currentSettings;
        public logForm logger;

        /// <summary>
        /// Filled from settings at startup and refreshed on every ResizeEnd and on close, so that
        /// settings.winPlacementBinString always holds the latest geometry.
        /// </summary>
        public NativeMethods.WINDOWPLACEMENT winPlacement;
        public Mutex ourMutex;
        /// <summary>
        /// Cycled none, asc, desc by column clicks and persisted as an int in
        /// settings.sortDirection.
        /// </summary>
        public sortDirections sortDir = sortDirections.none;

        /// <summary>
        /// Updated each time a background poll completes.
        /// </summary>
        public DateTime lastPolled = DateTime.Now;
        /// <summary>
        /// Next id to give a note; rebuildNotesList resets it to 0, and each incremental add takes
        /// the current value and then increments it.
        /// </summary>
        public long noteCounter = 0;

        /// <summary>
        /// Used by formActive to find which process owns the foreground window.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Collects messages from notify until notifyTimer fires, so a burst of additions shows up
        /// as one balloon.
        /// </summary>
        private StringBuilder notifyStringB = new StringBuilder();

        /// <summary>
        /// Arguments this process got at startup, joined into one string; processCommandLine() uses
        /// it.
        /// </summary>
        private string commandLine = "";

        /// <summary>
        /// Holds every known note, keyed by bare file name such as "x.txt" without the savedNotes
        /// prefix; watcher events use the same key through e.Name, and the poller gets it through
        /// Substring(11).
        /// </summary>
        public Dictionary<string, note> noteList = new Dictionary<string, note>(4000);

        /// <summary>
        /// Set by newNote to the bare name of the file it is about to write; the watcher handler
        /// that first sees that name opens an editor for it and then clears this field.
        /// </summary>
        private string justCreatedNoteName;

        public notesManager()
        {
            //Rebuild command line args from the argv list
            int idx = 0;
            // Skips the first element, which is the exe path, and joins the rest with single
            // spaces; for the arguments a and -startHidden the result is "a -startHidden".
            StringBuilder cmdBuilder = new StringBuilder("");

            foreach (string s in Environment.GetCommandLineArgs())
            {
                ++idx;
                if (idx == 1) //path to exe
                    continue;
                else
                {
                    cmdBuilder.Append(s);
                    cmdBuilder.Append(" ");
                }


            }
            //reconstructed string
            commandLine = cmdBuilder.ToString().Trim();

            //Initialize what was designed in the form editor, if there are any overwritten event handlers (not likely)
            //it will likely do something weird (or fail to compile)
            InitializeComponent();

            //Process vital command line arguements
            if (commandLine.ToLower().Contains("-starthidden") == true)
            {
                // The balloon is skipped because the user chose to start hidden; the tray icon is
                // made visible so the window can still be reached.
                firstHide = false; //dont do a balloon tip on the first hide
                this.Visible = false;   //Hide the window if we are in -startHidden mode
                startHidden = true;
                notifyIcon.Visible = true; //When this form window is hidden, there needs to be some way to browse, so show the tray icon.
            }

            //We need to setup our event handlers for the logger BEFORE we initialize the defaults in settingsForm
            //since it will likely log the settings load
            log.logEvent += new log.logEventTemplate(logEventHandler);

            //Init the logger form
            logger = new logForm(this);

            // The logForm handler is attached after the form is built, but still before
            // loadSettings, so messages logged while settings load reach both lastLog and the log
            // window.
            log.logEvent += new log.logEventTemplate(logger.logEventHandler);

            // The case-insensitive -starthidden test above reads this string before anything else;
            // here it is only logged.
            if (commandLine.Length > 0)
                log.add("Got command line: " + commandLine, logPriority.Standard);

            //Self-reflectively grab the icon of this program to display in the tray under shell
            this.Icon = Cliver.IconRoutines.HostIcon; 

            //init the settings form, and load the settings (or generate if this is their first time)
            currentSettings = new settingsForm(this);
            // Must run before the settings values below are read (placement, column sizes, sort),
            // because they come from what it loads.
            currentSettings.loadSettings(); //load the settings

            // Ctrl+wheel changes the form font; see mouseWheelEvent.
            this.MouseWheel += new MouseEventHandler(mouseWheelEvent);

            //set the form window placement based on last settings serialized, but only if not starting up in hidden mode
            //or just the default load size will be used
            if (settings.winPlacementBinString != null && settings.winPlacementBinString.Length > 10)
            {
                // Strings of 10 characters or fewer are treated as having no saved placement; a
                // string that fails to parse is logged and the default size is kept.
                this.SuspendLayout();
                try
                {
                    this.winPlacement = utility.stringToWinPlacement(settings.winPlacementBinString);
                    // Skipped when starting hidden, so no placement is applied to a window that is
                    // not shown.
                    if (startHidden == false)
                        NativeMethods.SetWindowPlacement(this.Handle, ref this.winPlacement);
                }
                catch (Exception ex)
                {
                    log.add("Warning: Bad window placement: " + ex.ToString(), logPriority.Standard);
                }
                this.ResumeLayout();
            }

            // columnSizes holds space-separated widths such as "360 126 126 78"; at most the first
            // four are used, and a token that is not a number leaves that column at its designed
            // width.
            string[] colSizesParsed = settings.columnSizes.Split(' ');
            idx = 0;
            while (idx < 4 && idx < colSizesParsed.Count())
            {
                int thisWidth;
                if (int.TryParse(colSizesParsed[idx], out thisWidth))
                    notesListview.Columns[idx].Width = thisWidth;

                ++idx;
            }

            sortDir = (sortDirections)settings.sortDirection;
            // Puts the stored comparer and header arrow in place before the list is filled;
            // sortByColumn also writes the settings back to disk.
            sortByColumn(settings.sortColumn, sortDir);

            /*
             * NotifyIcon does not force the correct size, find out what the right size is and replace it
             */
            System.Drawing.Size iconSize = SystemInformation.SmallIconSize;
            log.add("selecting icon size: " + iconSize.Width, logPriority.Debug);
            // Creates the tray icon at the system small-icon size when that size is 16, 32, 48 or
            // 64, and at 256 otherwise.
            switch (iconSize.Width)
            {
                case 16: notifyIcon.Icon = new System.Drawing.Icon(this.Icon, 16, 16); break;
                case 32: notifyIcon.Icon = new System.Drawing.Icon(this.Icon, 32, 32); break;
                case 48: notifyIcon.Icon = new System.Drawing.Icon(this.Icon, 48, 48); break;
                case 64: notifyIcon.Icon = new System.Drawing.Icon(this.Icon, 64, 64); break;
                default: notifyIcon.Icon = new System.Drawing.Icon(this.Icon, 256, 256); break;
            }

            // Starts the named-pipe server loop on a worker thread; it runs until cancellation is
            // seen at the top of its loop.
            pipeWorker.RunWorkerAsync();

            try
            {
                // The folder sits under the current directory; the relative "savedNotes" paths
                // used elsewhere resolve against the same directory.
                if (Directory.Exists(Path.Combine(Environment.CurrentDirectory, "savedNotes")) == false)
                    Directory.CreateDirectory(Path.Combine(Environment.CurrentDirectory, "savedNotes"));

                log.add("Watchpath: " + Path.Combine(Environment.CurrentDirectory, "savedNotes"), logPriority.Standard);

                saveFilesWatcher.Path = Path.Combine(Environment.CurrentDirectory, "savedNotes");
                // A buffer of 16384 bytes gives the watcher more room for queued events when many
                // files change at once before events overflow.
                saveFilesWatcher.InternalBufferSize = 16384; //16KB
                saveFilesWatcher.EnableRaisingEvents = true;
            }
            catch (Exception ex)
            {
                log.add("Error: Problem setting up directory watch on savedNotes: " + ex.ToString(), logPriority.Critical);
            }

            // Set before the first rebuild, once the window, logger, settings and watcher are
            // ready.
            loadFinished = true;
            log.add("Program initilized.", logPriority.Standard);

            // Loads every note from disk and runs an unfiltered filterNotes to fill the ListView.
            rebuildNotesList();
            utility.minimizeMemory();

            // Starts the periodic poll while the window is live; hideForm stops it and
            // shownotesManager restarts it.
            bgPollTimer.Start();

            processCommandLine();
        }

        /// <summary>
        /// With -starthidden, the first request to become visible is turned into a hide and the
        /// flag is cleared, so later shows work normally.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (startHidden == true)
                value = startHidden = false;

            // Ensures a window handle exists even if the form is never shown, because Handle is
            // read for placement, WndProc receives hotkey messages, and the pipe thread sends
            // Handle back.
            if (!this.IsHandleCreated)
                this.CreateHandle();
            base.SetVisibleCore(value);
        }

        private void mouseWheelEvent(Object sender, MouseEventArgs e)
        {
            // Only acts while Ctrl is held; otherwise the wheel is ignored here.
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                return;

            try
            {
                // A maximized window is restored to normal first so the font change can resize the
                // window.
                if (this.WindowState == FormWindowState.Maximized)
                    this.WindowState = FormWindowState.Normal;

                // Wheel down (negative Delta) makes the font one point larger and wheel up makes
                // it one point smaller; for example, 8.25 pt becomes 9.25 pt.
                if (e.Delta < 0)
                    this.Font = new Font(this.Font.Name, this.Font.SizeInPoints + 1, this.Font.Style);

                if (e.Delta > 0)
                    this.Font = new Font(this.Font.Name, this.Font.SizeInPoints - 1, this.Font.Style);
            }
            catch (Exception ex)
            {
                log.add("Error: problem while trying to scale the window: " + ex.ToString(), logPriority.Standard);
            }
        } //mouseWheel Event handler

        /// <summary>
        /// Subscribed to log.logEvent in the constructor; shows the latest log item in the status
        /// label.
        /// </summary>
        public void logEventHandler(logItem toLog)
        {
            lastLog.Text = toLog.ToString();
        }

        /// <summary>
        /// Makes the tray icon visible before hiding so the program can still be reached, and stops
        /// the poll timer while nothing is on screen.
        /// </summary>
        public void hideForm()
        {
            notifyIcon.Visible = true;

            if (firstHide == true)
            {
                notifyIcon.ShowBalloonTip(10000, "notesManager", "Program hidden, right click here to terminate", ToolTipIcon.Info);
                firstHide = false;
            }

            Hide(); //hide our window
            bgPollTimer.Stop();
        }

        /// <summary>
        /// Restores and activates the window, then runs a poll at once if none is running, because
        /// polling is paused while the window is hidden.
        /// </summary>
        public void shownotesManager()
        {
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
            this.Visible = true;
            Activate();

            // IsBusy is checked because RunWorkerAsync on a busy BackgroundWorker throws.
            if (backgroundPoller.IsBusy == false)
                backgroundPoller.RunWorkerAsync();

            bgPollTimer.Start(); //This is mainly for starting from hidden via ctrl+ctrl

            //Make the form remember its placement from the last show
            if (firstHide == true)
            {
                // Reapplies the stored placement only while firstHide is still true.
                try
                {
                    NativeMethods.SetWindowPlacement(this.Handle, ref winPlacement);
                }
                catch (Exception ex)
                {
                    log.add("Warning: Bad window placement: " + ex.ToString(), logPriority.Standard);
                }
            }

        }

        private void quitBtn_Click(object sender, EventArgs e)
        {
            forceExit = true;
            Close();
        }

        private void notesManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close with hideOnClose set only hides the window, unless forceExit was set;
            // shutdowns and forced exits save state below.
            if (settings.hideOnClose == true && e.CloseReason == CloseReason.UserClosing && forceExit == false)
            {
                hideForm();
                e.Cancel = true; //dont close yet
            }
            else
            {
                //Stop our server
                pipeWorker.CancelAsync();

                //save the form window geometry
                NativeMethods.GetWindowPlacement(this.Handle, out winPlacement);
                // Column widths are saved as space-separated integers, the same format the
                // constructor parses, for example "360 126 126 78".
                settings.winPlacementBinString = utility.winPlacementToString(winPlacement);
                settings.columnSizes = string.Join(" ", notesListview.Columns.Cast<ColumnHeader>().Select(c => c.Width));

                //save our overall settings to disk
                currentSettings.saveSettings();

                //clean up settings form
                currentSettings.cleanUp();
            }
        }

        /// <summary>
        /// Left click shows the window; right click opens trayMenu through the icon's
        /// ContextMenuStrip.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                shownotesManager();
        }

        /// <summary>
        /// User notifications for different events should call this as opposed to using the balloon tip directly..
        /// </summary>
        /// <param name="message">the string to notify the user with</param>
        public void notify(string message)
        {
            // Messages are added line by line and the one-shot timer is started; Start on a timer
            // that is already running leaves it running, so messages that arrive within its 650 ms
            // interval share one balloon.
            notifyStringB.AppendLine(message);
            notifyTimer.Start();
        }

        private void notifyTimer_Tick(object sender, EventArgs e)
        {
            // AppendLine always adds a line break, so any notify call makes the length greater
            // than 1.
            if (notifyStringB.Length > 1)
                notifyIcon.ShowBalloonTip(10000, "notesManager", notifyStringB.ToString(), ToolTipIcon.Info);

            notifyStringB.Clear();
            // Clearing and then stopping makes this a one-shot; the next notify starts a new
            // batch.
            notifyTimer.Stop(); //one-shot
        }

        /// <summary>
        /// True only when the foreground window belongs to this process, so Escape acts only while
        /// one of this program's windows has the focus.
        /// </summary>
        static bool formActive()
        {
            IntPtr hWnd = GetForegroundWindow();
            if (hWnd == System.IntPtr.Zero)
                return false;

            int processID = -1;
            GetWindowThreadProcessId(hWnd, out processID);

            if (Process.GetCurrentProcess().Id == processID)
                return true;

            return false;
        }

        private void notesManager_Load(object sender, EventArgs e)
        {
        }

        private void settingsBtn_Click(object sender, EventArgs e)
        {
            showSettings();
        }

        public void showSettings()
        {
            currentSettings.Show();
        }

        private void showLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            logger.showForm();
        }

        private void hideBtn_Click(object sender, EventArgs e)
        {
            hideForm();
        }

        /// <summary>
        /// Records the new geometry in settings at once, so it is kept without waiting for close;
        /// writing to disk still happens in saveSettings.
        /// </summary>
        private void notesManager_ResizeEnd(object sender, EventArgs e)
        {
            NativeMethods.GetWindowPlacement(this.Handle, out winPlacement);
            settings.winPlacementBinString = utility.winPlacementToString(winPlacement);
        }

        private void pipeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // One server stream is reused for every client and disconnected after each exchange;
            // clients must connect to this exact pipe name.
            NamedPipeServerStream pipeServer = new NamedPipeServerStream("notesManager.CommPipe.ht8x3sGEXaTYaus4MIJHFg3A6",
                PipeDirection.InOut);

            while (pipeWorker.CancellationPending == false)
            {

                log.add("pipeWorker is awaiting a connection...", logPriority.Debug);
                // Blocks until a client connects.
                pipeServer.WaitForConnection();
                log.add("got a connection on the pipe, will read in data...", logPriority.Debug);

                StreamReader reader = new StreamReader(pipeServer);

                StreamWriter outWriter = new StreamWriter(pipeServer);

                //we cannot do cross thread operations on the UI from here, I think
                //so try to invoke a delegate which will do work for us...
                string commandLine = reader.ReadLine();
                // A client that disconnects without sending a line gets no reply; the pipe is
                // freed for the next client.
                if (commandLine == null) //the client closed without sending a line
                {
                    pipeServer.Disconnect();
                    continue;
                }

                // An empty or whitespace line only brings the window forward; any other line is
                // treated as a command line.
                if (commandLine.Trim().Length == 0)
                {
                    this.Invoke(new MethodInvoker(shownotesManager));
                }
                else
                {
                    processCommandLineCallBack del = new processCommandLineCallBack(processCommandLine);
                    // Invoke waits for the UI thread to finish, so the reply below is sent only
                    // after the command has been handled.
                    this.Invoke(del, new object[] { commandLine });
                }

                //Send our window-handle back to the client
                log.add("sending handle over pipe: " + Handle.ToString(), logPriority.Debug);
                pipeServer.WaitForPipeDrain(); //may not be required
                
                // The handle is written as a decimal number on one line, flushed so the client can
                // read it before the disconnect.
                outWriter.WriteLine(Handle.ToString());
                outWriter.Flush();
                
                pipeServer.Flush();

                // Disconnect lets WaitForConnection accept the next client on the same stream.
                pipeServer.Disconnect();
                log.add("pipeWorker iteration complete, looping...", logPriority.Debug);
            }
            pipeServer.Close();
        }

        public void processCommandLine()
        {
            processCommandLine(this.commandLine);
        }

        public void processCommandLine(string commandLine)
        {
            if (commandLine.ToLower().IndexOf("-somecommand ") != -1)
            {
            }
        }

        private void notesManager_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The form has KeyPreview set, so these keys reach this handler before the focused
        /// control.
        /// </summary>
        private void notesManager_KeyDown(object sender, KeyEventArgs e)
        {
            //In Control.KeyEventArgs, Handled determines whether the WM_CHAR message is sent to the control
            //It is already sent due to the basecall in WndProc, returning back from this is too late to change the outcome..

            if (e.KeyCode == Keys.Escape && formActive()) // avoid global keypress events
            {
                // With hideOnClose set, this close hides the window instead of closing it (see
                // notesManager_FormClosing).
                Close();
                e.Handled = true;
            }

            if (e.KeyCode == Keys.F1)
            {
                showSettings();
                e.Handled = true;
            }

            if (e.KeyCode == Keys.F3)
            {
                // F3 moves the focus between the filter box and the list.
                if (listFilterText.Focused == true)
                    notesListview.Focus();
                else
                    listFilterText.Focus();

                e.Handled = true;
            }

            if (e.KeyCode == Keys.F5)
            {
                rebuildNotesList();
                e.Handled = true;
            }

            if (e.KeyData == (Keys.F | Keys.Control))
            {
                listFilterText.Focus();
                e.Handled = true;
            }

            if (e.KeyCode == Keys.F11)
            {
                // Handled is not set here, so F11 still reaches the focused control.
                settings.debugMode = !settings.debugMode;
                log.add("Setting debugMode to: " + settings.debugMode.ToString(), logPriority.Standard);
            }

        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            shownotesManager();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same forced-exit path as the Quit button, so the tray Exit item really ends the
            // program even with hideOnClose set.
            forceExit = true;
            Close();
        }

        private void notesManager_Activated(object sender, EventArgs e)
        {
            isActiveWindow = true;
        }

        private void notesManager_Deactivate(object sender, EventArgs e)
        {
            isActiveWindow = false;
        }

        public void rebuildNotesList()
        {
            // Clears the dictionary first so the old notes can be freed before the new ones are
            // built.
            noteList.Clear(); //physically deleting them after would cause memory spike

            if (Directory.Exists("savedNotes") == false)
            {
                log.add("ERROR: savedNotes directory does not exist!", logPriority.Critical);
                return;
            }



            // Only *.txt files directly in savedNotes are read, matching the watcher's *.txt
            // filter; ids are assigned 0, 1, 2 in enumeration order.
            var notes = Directory.EnumerateFiles("savedNotes", "*.txt");
            noteCounter = 0;

            foreach (string f in notes)
            {
                note thisNote = new note(new FileInfo(f));
                thisNote.id = noteCounter;

                // Names are unique within one folder, so Add cannot see a duplicate here.
                noteList.Add(thisNote.fInfo.Name, thisNote);

                ++noteCounter;
            }

            log.add("Added " + noteCounter + " notes from filesystem.", logPriority.Standard);

            // Refills the ListView from the new dictionary using the current filter text.
            filterNotes();
        }

        /// <summary>
        /// Rebuilds the ListView from noteList: by note name, by grep over file contents when
        /// useGrep is set and the filter box is not empty, or with every note when the filter is
        /// empty.
        /// </summary>
        public void filterNotes(bool useGrep = false)
        {
            // Stopping the timer means a pending debounce tick will not filter a second time.
            filterTimer.Stop(); //one shot

            //Determine which one (if any)is selected, so it can be re-selected after the lists rebuilt
            int selectedIndex = -1; //neither
            // Only the position of the first selected row is remembered; after the rebuild the row
            // at that position is selected, which may be a different note.
            if (notesListview.SelectedIndices.Count > 0)
                selectedIndex = notesListview.SelectedIndices[0];

            //Save off settings and ModifierKeys so we can clear sorting and disable it while refreshing
            //Otherwise if its on, every lvItem insert triggers a full resort, which is hideously slow
            SortOrder saveSortOrder = notesListview.Sorting;
            System.Collections.IComparer saveSortComparer = notesListview.ListViewItemSorter;

            notesListview.Items.Clear();
            // Sorting is switched off during the fill and the saved order and comparer are put
            // back afterwards, so one sort runs at the end instead of one per insert.
            notesListview.BeginUpdate();
            notesListview.Sorting = SortOrder.None;
            notesListview.ListViewItemSorter = null;

            
            // The name filter ignores case and leading or trailing spaces; grep gets the raw text
            // from the box.
            string filterText = listFilterText.Text.ToLower().Trim();
            bool filterSet = false;

            if (filterText.Length > 0)
                filterSet = true;

            if (filterSet == true && useGrep == true)
            {
                //get grep results, basing it on the filename regexp match
                try
                {
                    //escape quotes and the backslashes before them so the pattern stays a single argument
                    string grepPattern = System.Text.RegularExpressions.Regex.Replace(listFilterText.Text, "(\\\\*)\"", "$1$1\\\"");
                    // Trailing backslashes are doubled so they do not escape the closing quote;
                    // for example, a"b becomes a\"b and ab\ becomes ab\\, following the usual
                    // Windows argument quoting rules.
                    grepPattern = System.Text.RegularExpressions.Regex.Replace(grepPattern, "(\\\\+)$", "$1$1");

                    Process grepProc = new Process();
                    grepProc.StartInfo.FileName = "grep";
                    // -l prints only the names of matching files, -E uses extended regular
                    // expressions and -r searches savedNotes recursively, so each output line is a
                    // path beginning with savedNotes.
                    grepProc.StartInfo.Arguments = "-l -E -e \"" + grepPattern + "\" -r savedNotes";
                    grepProc.StartInfo.CreateNoWindow = true;
                    grepProc.StartInfo.UseShellExecute = false;
                    grepProc.StartInfo.RedirectStandardOutput = true;
                    grepProc.StartInfo.RedirectStandardError = true;
                    grepProc.Start();

                    // Waits at most 999 ms for grep and then reads whatever it produced.
                    grepProc.WaitForExit(999);
                    string grepOutput =  grepProc.StandardOutput.ReadToEnd();
                    string grepErrors = grepProc.StandardError.ReadToEnd();
                    grepProc.Close();

                    //put output into a quick lookup
                    Dictionary<string, bool> grepPass = new Dictionary<string, bool>();
                    foreach (string s in grepOutput.Split('\n'))
                    {
                        // Substring(11) removes "savedNotes" and the separator that follows it,
                        // leaving the bare file name used as a key in noteList.
                        if (s.StartsWith("savedNotes"))
                            grepPass.Add(s.Substring(11), true);
                    }
                    log.add("Got " + grepPass.Count + " results from grep", logPriority.Standard);
                    // Output that gave no matching names is logged, cut to its first 256
                    // characters, to help when grep prints paths in another form.
                    if (grepPass.Count == 0 && grepOutput.Length > 0)
                        log.add("Grep stdout: " + grepOutput.Substring(0, grepOutput.Length > 256 ? 256 : grepOutput.Length),
                            logPriority.Standard);
                    if (grepErrors.Length > 0)
                        log.add("Grep stderr: " + grepErrors.Substring(0, grepErrors.Length > 256 ? 256 : grepErrors.Length),
                             logPriority.Standard);

                    //now just use the results
                    foreach (KeyValuePair<string, note> k in noteList)
                    {
                        // A note is shown only if grep listed its file.
                        if (grepPass.ContainsKey(k.Value.fInfo.Name) == false)
                            continue; //did not pass filter

                        notesListview.Items.Add(k.Value.lvItem);
                    } //foreach k
                }
                catch (Exception ex)
                {
                    // A missing grep or any other failure is logged, and the list stays empty for
                    // this filter.
                    log.add("Error: problem while trying to use grep filter (make sure grep is installed): " + ex.ToString(), logPriority.Standard);
                }

            } //filter && grep based filtering results
            else
            {
                //If we are in filter mode, precompute filtering stuff here so that we can still use a bulk add range,
                //adding items one by one is kind of slow
                List<ListViewItem> maybeItems = new List<ListViewItem>(noteList.Count);

                //use all notes oblivious to names
                foreach (KeyValuePair<string, note> k in noteList)
                {
                    // Case-insensitive substring match on the note's name; for example, the filter
                    // "shop" keeps a note named "Weekly Shopping".
                    if (filterSet && k.Value.name.ToLower().Contains(filterText) == false)
                        continue; //did not pass filter

                    maybeItems.Add(k.Value.lvItem);
                } //foreach k
                // Adding all items in one AddRange call is faster than adding them one at a time.
                notesListview.Items.AddRange(maybeItems.ToArray());

            } //normal filter

            notesListview.Sorting = saveSortOrder;
            notesListview.ListViewItemSorter = saveSortComparer;

            // The old index is reselected only if the filtered list is still long enough to hold
            // it.
            if (selectedIndex != -1 && notesListview.Items.Count > selectedIndex)
                notesListview.Items[selectedIndex].Selected = true; //originally had focus

            
            //Allow user interface updates
            //BUG NOTE: in csharp, you have to endupdate otherwise its drawn transparently, this is /retarded/ why?!
            notesListview.EndUpdate();

            // Logs the total note count next to the count shown, to show how many the filter
            // removed.
            log.add("Done Filtering: number of notes: " + noteList.Count +  " number in listview (filtered): " + notesListview.Items.Count,
                 logPriority.Debug);
        }

        /// <summary>
        /// Runs on the UI thread because the designer sets SynchronizingObject to this form; it
        /// handles both unknown files, which are added, and known files, whose change may come from
        /// outside the program.
        /// </summary>
        private void saveFilesWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (noteList.ContainsKey(e.Name) == false)
            {
                    FileInfo fInfo = new FileInfo(e.FullPath);
                    // A file that is still empty is not added yet; a later Changed event, or the
                    // poller, adds it once it has content.
                    if (fInfo.Length < 1)
                        return; //wait for modify event to add ya
                    note thisNote = new note(fInfo);

                    thisNote.changeNotification = true;

                    thisNote.id = noteCounter;
                    ++noteCounter;

                    noteList.Add(e.Name, thisNote);
                    notesListview.Items.Add(thisNote.lvItem);

                    log.add("Added note: " + thisNote.name, logPriority.Standard);
                    notify("Added note: " + thisNote.name);

                    // If this is the file newNote just wrote, an editor opens for it and the
                    // pending name is cleared, so the editor opens only once.
                    if (justCreatedNoteName == e.Name)
                    {
                        editor noteEdit = new editor(thisNote, this);
                        noteEdit.Show();
                        noteEdit.Focus();
                        justCreatedNoteName = "";
                    }
            }
            else
            {
                note thisNote = noteList[e.Name];
                // FileInfo is refreshed so that size and time come from the file as it is now.
                thisNote.fInfo = new FileInfo(e.FullPath);
                
                DateTime eventTime = DateTime.Now;
                thisNote.lastExternalSave = eventTime;

                TimeSpan TWO_SECONDS = TimeSpan.FromSeconds(2);
                // A change more than 2 seconds after the program's own last save counts as
                // external, marking the note and reloading any open editor; for a save at t, an
                // event at t+1s is ignored and one at t+3s triggers a reload.
                if (thisNote.lastInternalSave < eventTime - TWO_SECONDS)
                {
                    thisNote.changeNotification = true;
                    if (thisNote.editorWindow != null)
                        thisNote.editorWindow.reLoadFile();
                }

                // Updates the note's displayed name after the change, whether or not the change
                // counted as external.
                thisNote.refreshName();
            }
        }

        private void saveFilesWatcher_Created(object sender, FileSystemEventArgs e)
        {
            log.add("saveFilesWatcher_Created: " + e.FullPath, logPriority.Standard);

            // A name that is already known is skipped, because the Changed handler or the poller
            // may have added it first.
            if (noteList.ContainsKey(e.Name) == true)
            {
                log.add("Got created event on note that already exists: " + e.Name, logPriority.Standard);
                return;
            }

            // Unlike the Changed path, an empty file is added at once here.
            FileInfo fInfo = new FileInfo(e.FullPath);
            note thisNote = new note(fInfo);
            thisNote.changeNotification = true;

            thisNote.id = noteCounter;
            ++noteCounter;

            noteList.Add(e.Name, thisNote);
            notesListview.Items.Add(thisNote.lvItem);

            log.add("Added note: " + thisNote.name, logPriority.Standard);
            notify("Added note: " + thisNote.name);

            // Opens the editor for a note that newNote has just created, then clears the pending
            // name so only one editor opens.
            if (this.justCreatedNoteName == e.Name)
            {
               editor noteEdit = new editor(thisNote, this);
               noteEdit.Show();
               this.justCreatedNoteName = "";
            } 
        }

        private void saveFilesWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            // Deleting the file is the only way a note leaves the list; deletedSelectedItems only
            // removes files and relies on this handler. Names not in noteList are ignored.
            if (noteList.ContainsKey(e.Name) == true)
            {
                note thisNote = noteList[e.Name];
                log.add("Note has been deleted: " + thisNote.name, logPriority.Standard);
                notesListview.Items.Remove(thisNote.lvItem);

                noteList.Remove(e.Name);
            }
        }

        private void filterTimer_Tick(object sender, EventArgs e)
        {
            filterNotes();
        }

        /// <summary>
        /// Starts the 200 ms one-shot only if it is idle, so filtering runs 200 ms after the first
        /// keystroke of a burst and reads the text as it is at that moment.
        /// </summary>
        private void listFilterText_TextChanged(object sender, EventArgs e)
        {
            if (filterTimer.Enabled == false)
                filterTimer.Start(); //start one shot to say stop typing for a bit
        }

        private void newNoteBtn_Click(object sender, EventArgs e)
        {
            newNote();
        }

        private void newNoteStripMenuItem_Click(object sender, EventArgs e)
        {
            newNote();
        }

        private static string MakeValidFileName(string name)
        {
            string invalidChars = System.Text.RegularExpressions.Regex.Escape(new string(Path.GetInvalidFileNameChars()));
            string invalidRegStr = string.Format("[{0}]+", invalidChars);

            return System.Text.RegularExpressions.Regex.Replace(name, invalidRegStr, "_");
        }

        /// <summary>
        /// Writes a new note file named from the current time, such as "&lt;stamp&gt;.txt", or
        /// "&lt;stamp&gt;.1.txt" up to "&lt;stamp&gt;.254.txt" if those names are taken; the
        /// watcher then adds it to the list and opens its editor.
        /// </summary>
        public void newNote(string content = "")
        {
            try
            {
                // The time format uses dots instead of colons, so the name is a valid file name
                // and names sort by time.
                string basefName = "savedNotes" + Path.DirectorySeparatorChar + DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss") + ".";
                string bestFName = "";
                //seek a new name
                for (int i = 0; i < 255; ++i)
                {
                    if (i > 0)
                        bestFName = basefName + i + ".txt";
                    else
                        bestFName = basefName + "txt";

                    if (File.Exists(bestFName) == false)
                    {
                        // The pending name is set before the write, so it is already in place when
                        // the watcher event for the new file is handled.
                        justCreatedNoteName = bestFName.Substring(11);
                        
                        File.WriteAllText(bestFName, content);
                        break;
                    }

                }


            }
            catch (Exception ex)
            {
                log.add("Error while trying to create new note: " + ex.ToString(), logPriority.Critical);
            }
        }

        /// <summary>
        /// Opens each selected note, reusing its open editor if there is one, and clears the change
        /// marker.
        /// </summary>
        public void openNotes()
        {
            foreach (ListViewItem item in notesListview.SelectedItems)
            {
                note ourNote = (note)item.Tag;

                // clear the text 'changed' labeling
                item.SubItems[2].Font = item.SubItems[1].Font;
                ourNote.changeNotification = false;

                log.add("opening note: " + ourNote.name, logPriority.Standard);

                if (ourNote.editorWindow != null)
                    ourNote.editorWindow.Activate();
                else
                {
                    editor noteEdit = new editor(ourNote, this);
                    noteEdit.Show();
                }
            }
        }

        /// <summary>
        /// Closes any in-app editor first, then opens each selected file in the configured editor
        /// if that program file exists, or with the system's default handler otherwise.
        /// </summary>
        public void openExternalNotes()
        {
            bool externalSet = false;
            if (File.Exists(settings.externalEditor) == true)
                externalSet = true;

            foreach (ListViewItem item in notesListview.SelectedItems)
            {
                note ourNote = (note)item.Tag;

                // no special casing for automatically shutting down note editor

                if (ourNote.editorWindow != null)
                    ourNote.editorWindow.Close();

                if (externalSet == true)
                    Process.Start(settings.externalEditor, "\"" + ourNote.fInfo.FullName + "\"");
                else
                    Process.Start(ourNote.fInfo.FullName);
            }
        }


        /// <summary>
        /// Only deletes the files; the ListView and noteList are updated later by
        /// saveFilesWatcher_Deleted.
        /// </summary>
        public void deletedSelectedItems()
        {
            if (settings.confirmDeletions == true)
            {
                // When confirmation is enabled, nothing is deleted unless the user clicks OK.
                if (MessageBox.Show("Warning: " + notesListview.SelectedItems.Count + " Notes will be deleted. Ok?", "Confirmation", MessageBoxButtons.OKCancel) != DialogResult.OK)
                    return;
            }

            foreach (ListViewItem item in notesListview.SelectedItems)
            {
                note ourNote = (note)item.Tag;

                try
                {
                    // A file that fails to delete is logged and the loop moves on to the rest.
                    File.Delete(ourNote.fInfo.FullName);
                }
                catch (Exception ex)
                {
                    log.add("Error while trying to delete note: " + ex.ToString(), logPriority.Critical);
                }
            }

        }

        public void showItemInExplorer()
        {
            foreach (ListViewItem item in notesListview.SelectedItems)
            {
                note ourNote = (note)item.Tag;
                // Explorer's /select, argument opens the folder with the file highlighted; only
                // the first selected note is used.
                Process.Start("explorer.exe", "/select," + ourNote.fInfo.FullName);
                break; //only do one
            }
        }

        /// <summary>
        /// Copies the text of all selected notes to the clipboard, joined with no separator, taking
        /// text from an open editor so unsaved edits are included.
        /// </summary>
        public void copyItemText()
        {
            string payload = "";
            foreach (ListViewItem item in notesListview.SelectedItems)
            {
                note ourNote = (note)item.Tag;
                if (ourNote.editorWindow != null)
                    payload += ourNote.editorWindow.grabText();
                else
                {
                    try
                    {
                        payload += File.ReadAllText(ourNote.fInfo.FullName);
                    }
                    catch (Exception ex)
                    {
                        log.add("Error while trying to read note: " + ex.ToString(), logPriority.Standard);
                    }
                }
            } //each selected item
            // The clipboard is left unchanged when no text was gathered.
            if (payload != "")
                Clipboard.SetText(payload);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openNotes();
        }

        private void openExternalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openExternalNotes();
        }

        private void newNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newNote();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deletedSelectedItems();
        }

        private void copyTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            copyItemText();
        }


        private void openFilesystemLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showItemInExplorer();
        }

        private void notesListview_DoubleClick(object sender, EventArgs e)
        {
            openNotes();
        }

        /// <summary>
        /// Handles global hotkey messages by id and passes every other message to the base class.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            // 0x0312 is the Windows WM_HOTKEY message; WParam carries the id the hotkey was
            // registered with.
            const int WM_HOTKEY = 0x0312;
            switch (message.Msg)
            {
                case WM_HOTKEY:
                    if (message.WParam.ToInt32() == settingsForm.HOTKEY_ID_CONTROL)
                    {
                        // The toggle hotkey brings the window up when it is not active, and closes
                        // it otherwise; with hideOnClose set, that close hides it.
                        if (isActiveWindow == false)
                        {
                            shownotesManager();
                        }
                        else
                        {
                            Close();
                        }
                    }
                    else if (message.WParam.ToInt32() == settingsForm.HOTKEY_ID_NEWNOTE)
                    {
                        newNote();
                    }
                    break;
                default:
                    base.WndProc(ref message); //let the system keep working
                    break;
            }
        }

        /// <summary>
        /// Resets all four header captions, prefixes an up or down arrow to the sorted column,
        /// installs a comparer for that column, and saves the sort to settings and to disk.
        /// </summary>
        private void sortByColumn(long columnSet, sortDirections dirToSet)
        {
            int col = (int)columnSet;
            notesListview.Columns[0].Text = "Name";
            notesListview.Columns[1].Text = "Created";
            notesListview.Columns[2].Text = "Modified";
            notesListview.Columns[3].Text = "Size";

            switch (dirToSet)
            {
                case sortDirections.none:
                    // In the none state, no arrow is drawn, but a comparer for the column is still
                    // installed.
                    notesListview.ListViewItemSorter = new ListViewItemComparer(col, sortDir);
                    break;
                case sortDirections.asc:
                    notesListview.Columns[col].Text = "˄" + notesListview.Columns[col].Text;
                    notesListview.ListViewItemSorter = new ListViewItemComparer(col, sortDir);
                    break;
                case sortDirections.desc:
                    notesListview.Columns[col].Text = "˅" + notesListview.Columns[col].Text;
                    notesListview.ListViewItemSorter = new ListViewItemComparer(col, sortDir);
                    break;

            }

            settings.sortColumn = col;
            settings.sortDirection = (int)sortDir;
            currentSettings.saveSettings();
        }

        /// <summary>
        /// One shared state cycles none, asc, desc, none on each click, whatever column was
        /// clicked; for example, after an asc sort on Name, clicking Size sorts Size descending.
        /// </summary>
        private void notesListview_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            switch (sortDir)
            {
                case sortDirections.none:
                    sortDir = sortDirections.asc;
                    break;
                case sortDirections.asc:
                    sortDir = sortDirections.desc;
                    break;
                case sortDirections.desc:
                    sortDir = sortDirections.none;
                    break;
            }

            sortByColumn(e.Column, sortDir);
        }

        /// <summary>
        /// Starts a copy drag carrying both the joined text of the selected notes and their file
        /// paths, so a drop target can take either.
        /// </summary>
        private void notesListview_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                //Construct a data object with the text of all the selected notes as a concatenated string
                DataObject dataObj = new DataObject();
                StringBuilder sb = new StringBuilder();
                List<string> files = new List<string>();
                foreach (ListViewItem item in notesListview.SelectedItems)
                {
                    note thisNote = (note)item.Tag;
                    // Each file's full text is read at drag start; a read error cancels the whole
                    // drag and is logged.
                    sb.Append(File.ReadAllText(thisNote.fInfo.FullName));
                    files.Add(thisNote.fInfo.FullName);
                }

                //allow dropping data and files
                dataObj.SetData(DataFormats.UnicodeText, sb.ToString());
                dataObj.SetData(DataFormats.FileDrop, files.ToArray());

                DoDragDrop(dataObj, DragDropEffects.Copy); //nothing happens if we attempt a move..
            }
            catch (Exception ex)
            {
                log.add("Error: problem dragging notes: " + ex.ToString(), logPriority.Standard);
            }
        }

        /// <summary>
        /// Dropped .txt files up to 4 MiB are copied into savedNotes, and dropped text becomes a
        /// new note; in both cases the watcher then adds the note.
        /// </summary>
        private void notesListview_DragDrop(object sender, DragEventArgs e)
        {
            log.add("NoteManager Drag & Drop tripped", logPriority.Debug);
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                //Action for Files
                String[] files = (String[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string f in files)
                {
                    try
                    {
                        FileInfo dInfo = new FileInfo(f);
                        if (dInfo.Extension.ToLower() != ".txt")
                        {
                            log.add("Error: dragged file is not a .txt file: " + f + " (" + dInfo.Extension.ToLower() + ")", logPriority.Standard);
                            continue;
                        }
                        // 4 * 1048576 = 4194304 bytes, or 4 MiB.
                        if (dInfo.Length > 4 * 1048576)
                        {
                            log.add("Error: dragged file too large (>4MB) to create note:" + f, logPriority.Standard);
                            continue;
                        }

                        // The file keeps its name; File.Copy does not overwrite, so a name already
                        // in savedNotes throws and is logged.
                        File.Copy(f, Path.Combine("savedNotes", dInfo.Name));
                    }
                    catch (Exception ex)
                    {
                        log.add("Error: problem creating note from dragged file: " + ex.ToString(), logPriority.Standard);
                    }
                }
            }
            else if (e.Data.GetDataPresent(DataFormats.Text) || e.Data.GetDataPresent(DataFormats.UnicodeText))
            {
                //Action for Unicode text
                try
                {
                    // autoConvert is true, so plain Text data is also returned as a Unicode
                    // string.
                    newNote((string)e.Data.GetData(DataFormats.UnicodeText, true));
                }
                catch (Exception ex)
                {
                    log.add("Error: problem creating note from dragged text: " + ex.ToString(), logPriority.Standard);
                }
            }
        }

        private void notesListview_DragOver(object sender, DragEventArgs e)
        {
            // Every drag over the list is offered as a copy, so the drop handler decides what is
            // accepted.
            e.Effect = DragDropEffects.Copy;
        }

        private void notesListview_ItemActivate(object sender, EventArgs e)
        {
            openNotes();
        }

        private void bgPollTimer_Tick(object sender, EventArgs e)
        {
            // Runs every 181 s while the window is shown and starts a poll only if none is
            // running.
            if (backgroundPoller.IsBusy == false)
                backgroundPoller.RunWorkerAsync();  //we can do cross-thread stuff
        }

        /// <summary>
        /// Runs on a worker thread, so it only gathers notes for *.txt files not yet in noteList
        /// and leaves all changes to RunWorkerCompleted.
        /// </summary>
        private void backgroundPoller_DoWork(object sender, DoWorkEventArgs e)
        {
            //after computing the new note's they cant be added until we return out of this thread; do them at the end
            List<note> newNotes = new List<note>(200);

            //look for new notes if they exist and were not inserted by event notification

            var notes = Directory.GetFiles("savedNotes", "*.txt");

            foreach (string f in notes)
            {
                // Substring(11) removes "savedNotes" and its separator, giving the key used in
                // noteList.
                string strippedName = f.Substring(11); //chop of savedNotes//
                if (noteList.ContainsKey(strippedName) == false)
                {
                    //GOT A NEW NOTE OR NOTES!
                    FileInfo fInfo = new FileInfo(f);
                    // Empty files are skipped, as in the Changed handler, until they have content.
                    if (fInfo.Length < 1) //Event notification possibly not triggering completely, this screws up image placeholders...
                        continue; //event notification will come later

                    note thisNote = new note(fInfo);
                    thisNote.changeNotification = true; //Start the UI out with notifications on for these

                    newNotes.Add(thisNote);
                }
            }
            // The list goes to RunWorkerCompleted, which runs on the UI thread because the worker
            // was started from it.
            e.Result = newNotes;
        }

        private void backgroundPoller_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lastPolled = DateTime.Now;

            if (e.Result != null)
            {
                foreach (note thisNote in (List<note>)e.Result)
                {
                    // Checked again here because the watcher may have added the same file while
                    // the poll ran.
                    if (noteList.ContainsKey(thisNote.fInfo.Name)) //the watcher added it meanwhile
                        continue;

                    //setup fields
                    thisNote.id = noteCounter;
                    ++noteCounter;

                    noteList.Add(thisNote.fInfo.Name, thisNote);
                    notesListview.Items.Add(thisNote.lvItem);

                    log.add("Added note: " + thisNote.name, logPriority.Standard);
                    notify("Added note: " + thisNote.name);

                    thisNote.refreshName(); //should notify that the note is now available
                }
            }
        }

        /// <summary>
        /// Handles list shortcuts: Delete removes files, Enter opens notes, Ctrl+C copies text,
        /// Ctrl+A selects all, and Ctrl+O opens in the external editor.
        /// </summary>
        private void notesListview_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                deletedSelectedItems();
            if (e.KeyCode == Keys.Enter)
                openNotes();

            if (e.KeyData == (Keys.C | Keys.Control))
            {
                copyItemText();
                // SuppressKeyPress stops the key press from reaching the ListView, which would
                // otherwise beep.
                e.SuppressKeyPress = e.Handled = true; //Annoying windows error noise otherwise
            }

            if (e.KeyData == (Keys.A | Keys.Control))
            {
                foreach (ListViewItem item in notesListview.Items)
                    item.Selected = true;

                e.SuppressKeyPress = e.Handled = true; //Annoying windows error noise otherwise
            }

            if (e.KeyData == (Keys.O | Keys.Control))
            {
                openExternalNotes();
                e.SuppressKeyPress = e.Handled = true; //Annoying windows error noise otherwise
            }
        }

        private void grepBtn_Click(object sender, EventArgs e)
        {
            // Grep runs only from this button; typing in the box filters by name only.
            filterNotes(true);
        }

        private void listFilterText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter filters at once, without waiting for the 200 ms timer, then selects the first
            // row and moves the focus to the list so Enter or arrow keys act on results.
            if (e.KeyCode == Keys.Return)
            {
                filterNotes();

                if(notesListview.Items.Count > 0)
                    notesListview.Items[0].Selected = true; //selecting always, so that things make more sense

                notesListview.Focus(); //as opposed to clicking the seelcted value..
                
                e.SuppressKeyPress = e.Handled = true; //suppress dingding noise
            }
        }

    }
}
