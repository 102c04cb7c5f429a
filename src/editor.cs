/*
 * Provides the editing window for one note: it loads the note's file into a rich text box and
 * writes it back when saveTimer fires, when focus leaves the box with a change pending, and on
 * closing. The window placement and caret position are kept beside the file in an alternate data
 * stream named winPlacement. A text change arms saveTimer; saveFile stops it, writes the file and,
 * when needsPlacementSave is set, rewrites the placement stream. Closing with empty text deletes
 * the note's file, and deleteNote relies on that. Shortcut keys, two menus and the bottom links
 * all lead to the same save, delete, open-externally and find methods, while flexLayout swaps
 * those links for one menu link on narrow windows.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;

namespace notes
{
    /// <summary>
    /// Each instance edits exactly one note object and writes back to that note's fields
    /// (winPlacement, savedCaret, name, lastInternalSave, editorWindow) as well as to its file.
    /// </summary>
    public class editor : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label noteDetails;
        private System.Windows.Forms.LinkLabel saveAs;
        private System.Windows.Forms.LinkLabel deleteLink;
        private System.Windows.Forms.RichTextBox editorText;
        private System.Windows.Forms.Timer saveTimer;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ContextMenuStrip textBoxRightClickMenu;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem onTopToggle;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolTip toolTipper;
        private System.Windows.Forms.LinkLabel commandMenu;
        private System.Windows.Forms.ContextMenuStrip commandMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openStripMenuItem;
        private System.Windows.Forms.LinkLabel openExternallyLink;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.Panel searchPanel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton originRadioWholeScope;
        private System.Windows.Forms.RadioButton originRadioCursor;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton downRadio;
        private System.Windows.Forms.RadioButton upRadio;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox searchText;
        private System.Windows.Forms.CheckBox caseSensCheck;
        private System.Windows.Forms.Label searchStatus;
        private System.Windows.Forms.Button searchBtn;
        private System.Windows.Forms.LinkLabel searchLink;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;

        /// <summary>
        /// The time of the last save or load as this window knows it, copied from
        /// ourNote.lastInternalSave after each read or write and shown in the details tooltip.
        /// </summary>
        public DateTime lastSave;
        public notesManager parentForm;

        /// <summary>
        /// The note being edited. The constructor sets its editorWindow back-reference to this
        /// form, and FormClosing clears it again.
        /// </summary>
        note ourNote;
        /// <summary>
        /// Stays false while editor_Load fills the box, so the TextChanged events raised by that
        /// first load do not arm the save timer.
        /// </summary>
        private bool loadFinished = false;
        /// <summary>
        /// Set by openNoteExternally just before Close, so that FormClosing launches the external
        /// editor only after the final save.
        /// </summary>
        private bool openExternallyOnClose;
        /// <summary>
        /// Set by any text change or resize, and cleared by saveFile once it has rewritten the
        /// placement stream.
        /// </summary>
        private bool needsPlacementSave;
        /// <summary>
        /// True after a search has run, so that the next search starts one character past (down) or
        /// before (up) the last match instead of finding it again; any change to the search options
        /// clears it.
        /// </summary>
        private bool findNext;
        private IContainer components;
        /// <summary>
        /// The display scaling factor that multiplies the 550-pixel width threshold in flexLayout.
        /// It keeps its initial 1.0 until editor_Load and editor_ResizeEnd read the real factor.
        /// </summary>
        private float scale = 1.0f;
        public Boolean timerRunning = false;
        public DateTime startTime;
        public DateTime lastClosed;

        public editor()
        {
            loadFinished = false;
            InitializeComponent();
            lastSave = lastClosed = DateTime.Now;
        }
        /// <summary>
        /// Links the note and this window both ways and takes lastSave from the file's last write
        /// time, so the tooltip is meaningful before the first read.
        /// </summary>
        public editor(note newNote, notesManager ourParent)
        {
            loadFinished = false;

            parentForm = ourParent;
            ourNote = newNote;
            
            ourNote.editorWindow = this;
            lastSave = ourNote.fInfo.LastWriteTime;

            InitializeComponent();
        }

        /// <summary>
        /// The placement is restored before reLoadFile and flexLayout run, so the text and the link
        /// layout are set up at the window's final size.
        /// </summary>
        private void editor_Load(object sender, EventArgs e)
        {
            log.add("editor_Load", logPriority.Standard);
            this.Icon = Cliver.IconRoutines.HostIcon;
            editorText.DetectUrls = settings.linkifyURLs;
            editorText.ContextMenuStrip = textBoxRightClickMenu;
            editorText.Font = utility.getFontFromString(settings.font);
            // -1 means no caret position was stored, and it makes the caret go to the end of the
            // text further down.
            int savedCaretPos = -1;

            // An in-memory placement from an earlier editor on this note takes precedence over the
            // copy stored in the file's stream.
            if (ourNote.savedWinPlacement)
            {
                NativeMethods.SetWindowPlacement(this.Handle, ref ourNote.winPlacement);
                savedCaretPos = ourNote.savedCaret;
            }
            else
            {
                try
                {
                    // The path with ":winPlacement" appended names an NTFS alternate data stream
                    // of the note file. The stored value is the placement string, then '~', then
                    // the caret index.
                    String placement = utility.readAltDataStream(ourNote.fInfo.FullName + ":winPlacement");
                    log.add("Restoring winPlacement& cursor position: " + placement, logPriority.Debug);
                    if (placement != "")
                    {
                        String[] values = placement.Split(new Char[] { '~' });
                        placement = values[0];
                        if (values.Length > 1)
                        {
                            // If the caret part is present but does not parse, TryParse sets
                            // savedCaretPos to 0, so the caret goes to the start rather than the
                            // end.
                            int.TryParse(values[1], out savedCaretPos);
                        }

                        ourNote.winPlacement = utility.stringToWinPlacement(placement);
                        NativeMethods.SetWindowPlacement(this.Handle, ref ourNote.winPlacement);
                    }
                }
                catch (Exception ex)
                {

                    log.add("Error restoring window placement: " + ex.ToString(), logPriority.Standard);
                }

                // This runs even when nothing was stored or the restore failed, so
                // ourNote.winPlacement always holds a valid placement for later saves.
                NativeMethods.GetWindowPlacement(this.Handle, out ourNote.winPlacement);
                ourNote.savedWinPlacement = true;
            }

            searchPanel.Visible = false;
            flexLayout();
            reLoadFile();
            if (savedCaretPos == -1)
            {
                editorText.Select(editorText.TextLength, 0);
            }
            else
            {
                editorText.Select(savedCaretPos, 0);
            }

            editorText.ScrollToCaret();
            editorText.AllowDrop = true;
            scale = utility.getScalingFactor();
            loadFinished = true;
        }

        /// <summary>
        /// Replaces the box's contents with the file on disk and puts the previous selection back.
        /// After load has finished, the Clear and AppendText calls raise TextChanged and therefore
        /// also arm the save timer.
        /// </summary>
        public void reLoadFile()
        {
            int sel = editorText.SelectionStart;
            int siz = editorText.SelectionLength;
            DateTime oldDT = ourNote.lastInternalSave;

            try
            {
                // lastInternalSave is stamped before the read and rolled back if the read throws,
                // so lastSave below ends up with the new time only on success.
                ourNote.lastInternalSave = DateTime.Now;
                string text = File.ReadAllText(ourNote.fInfo.FullName);
                editorText.Clear();
                editorText.AppendText(text);
            }
            catch (Exception ex)
            {
                ourNote.lastInternalSave = oldDT;
                log.add("Error while trying to read note: " + ex.ToString(), logPriority.Critical);
            }

            lastSave = ourNote.lastInternalSave;
            editorText.SelectionStart = sel;
            editorText.SelectionLength = siz;

            updateNoteDetails();
        }

        /// <summary>
        /// Stopping the timer first means one pending change leads to one write, whether the save
        /// was triggered by the timer, by leaving the box or by closing.
        /// </summary>
        public void saveFile()
        {
            saveTimer.Stop();
            DateTime oldDT = ourNote.lastInternalSave;

            try
            {
                // The same stamp-then-rollback scheme as in reLoadFile: if WriteAllText fails,
                // lastInternalSave and therefore lastSave keep the previous successful time.
                ourNote.lastInternalSave = DateTime.Now;
                File.WriteAllText(ourNote.fInfo.FullName, editorText.Text);
            }
            catch (Exception ex)
            {
                ourNote.lastInternalSave = oldDT;
                log.add("Error while trying to save note: " + ex.ToString(), logPriority.Critical);
            }
            
            // The placement stream is rewritten only after a text change or a resize has been
            // recorded, because saveWinPlacement writes to a separate stream on each call.
            if(needsPlacementSave)
            {
                needsPlacementSave = false;
                ourNote.savedWinPlacement = true;
                saveWinPlacement();
            }

            ourNote.changeNotification = false;
            lastSave = ourNote.lastInternalSave;
            updateNoteDetails();
        }

        public void updateNoteDetails()
        {
            // Formats the size with thousands separators, right-padded to 10 characters; for
            // example, 12345 characters becomes "    12,345".
            noteDetails.Text = "Size: " + editorText.Text.Length.ToString("N0").PadLeft(10, ' ') + "    Created:  " + ourNote.fInfo.CreationTime.ToString("yyyy-MM-dd HH:mm");
            toolTipper.SetToolTip(noteDetails, "Last Saved: " + lastSave.ToString("yyyy-MM-dd HH:mm"));

            refreshName();
        }

        /// <summary>
        /// Derives the note's name from its first line, cut to at most 64 characters, and puts it
        /// in the window title. For example, the text "Shopping\r\nmilk" has length 14 and a
        /// newline at index 8, so numChars goes 64 → 14 → 8 and the name is "Shopping".
        /// </summary>
        public String refreshName()
        {
            int numChars = 64;

            if (editorText.Text.Length < numChars)
            {
                numChars = editorText.Text.Length;
            }

            // This looks for either kind of line break, so text with "\r\n" or a bare "\n" cuts at
            // the first break character.
            int newLine = editorText.Text.IndexOfAny(new char[] { '\n', '\r' });

            if (newLine >= 0 && newLine < numChars)
            {
                numChars = newLine;
            }
            if (numChars < 0)
            {
                numChars = 0;
            }

            string ret = editorText.Text.Substring(0, numChars).Trim();
            // An empty or whitespace-only first line falls back to a name built from the file's
            // creation time.
            if (ret.Length < 1)
            {
                ret = "New Note - " + ourNote.fInfo.CreationTime.ToString("yyyy-MM-dd HH:mm");
            }

            ourNote.name = ret;
            this.Text = ourNote.name + " - Note Editor";

            return ourNote.name;
        }

        /// <summary>
        /// Saves the current text first so that the file copied to the chosen path matches what is
        /// on screen. The copy overwrites any existing file at that path.
        /// </summary>
        private void saveNote()
        {
            saveFile();
            saveFileDialog.FileName = ourNote.name + ".txt";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    log.add("Copying: " + ourNote.fInfo.FullName + " to " + saveFileDialog.FileName, logPriority.Debug);
                    File.Copy(ourNote.fInfo.FullName, saveFileDialog.FileName, true);
                }
                catch (Exception ex)
                {
                    log.add("Error while trying to copy note: " + ex.ToString(), logPriority.Critical);
                }
            }
        }
        private void saveAs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            saveNote();
        }

        private void saveTimer_Tick(object sender, EventArgs e)
        {
            saveFile();
        }

        /// <summary>
        /// The timer is started only when it is not already running, so continued typing does not
        /// postpone the save; the write happens one interval after the first unsaved change.
        /// </summary>
        private void editorText_TextChanged(object sender, EventArgs e)
        {
            needsPlacementSave = true;
            if (loadFinished && !saveTimer.Enabled)
            {
                saveTimer.Start();
            }
        }

        /// <summary>
        /// The placement is captured while the window handle is still valid. An empty text deletes
        /// the note's file instead of saving it, which is how deleteNote and clearing the box both
        /// remove a note.
        /// </summary>
        private void editor_FormClosing(object sender, FormClosingEventArgs e)
        {
            NativeMethods.GetWindowPlacement(this.Handle, out ourNote.winPlacement);
            ourNote.savedWinPlacement = true;
            ourNote.editorWindow = null;
                    
            if (editorText.Text.Length < 1)
            {
                try
                {
                    File.Delete(ourNote.fInfo.FullName);
                }
                catch (Exception ex)
                {
                    log.add("Error while trying to delete note: " + ex.ToString(), logPriority.Standard);
                }
            }
            else
            {
                          //force Save on close
                if(saveTimer.Enabled)
                {
                    saveFile();
                }

                // lastInternalSave is stamped even when nothing was pending, and saveWinPlacement
                // then stores both the placement taken above and the final caret.
                ourNote.lastInternalSave = DateTime.Now;
                saveWinPlacement();

                if (openExternallyOnClose)
                {
                    // When the configured editor path exists as a file, it is launched with the
                    // note path in quotes. Otherwise the note path is passed to Process.Start
                    // alone, so the shell opens it with its file association.
                    if (File.Exists(settings.externalEditor))
                    {
                        Process.Start(settings.externalEditor, "\"" + ourNote.fInfo.FullName + "\"");
                    }
                    else
                    {
                        Process.Start(ourNote.fInfo.FullName);
                    }
                }
            }
        }

        /// <summary>
        /// ResizeEnd also fires at the end of a move, so the placement is refreshed on moves as
        /// well as on resizes. The save is deferred through needsPlacementSave to the next
        /// saveFile.
        /// </summary>
        private void editor_ResizeEnd(object sender, EventArgs e)
        {
            NativeMethods.GetWindowPlacement(this.Handle, out ourNote.winPlacement);
            needsPlacementSave = true;
            scale = utility.getScalingFactor();
            flexLayout();
        }

        /// <summary>
        /// Writes the placement and the caret as "placement~caret" to the stream that editor_Load
        /// reads, and mirrors the caret into ourNote.savedCaret for editors reopened in this
        /// session.
        /// </summary>
        public void saveWinPlacement()
        {
            try
            {
                String placement = utility.winPlacementToString(ourNote.winPlacement) + "~" + editorText.SelectionStart.ToString();
                log.add("saving winPlacement & cursor position: " + placement, logPriority.Debug);
                utility.writeAltDataStream(ourNote.fInfo.FullName + ":winPlacement", placement);
                ourNote.savedCaret = editorText.SelectionStart;
            }
            catch (Exception ex)
            {
                log.add("Error saving window placement: " + ex.ToString(), logPriority.Standard);
            }
        }
        
        private void editorText_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Pending edits are written as soon as focus leaves the text box, for example to the
        /// search panel, rather than waiting for the timer.
        /// </summary>
        private void editorText_Leave(object sender, EventArgs e)
        {
            if (saveTimer.Enabled == true)
            {
                saveFile();
            }
        }

        public String grabText()
        {
            return editorText.Text;
        }
        public int grabLength()
        {
            return editorText.Text.Length;
        }

        /// <summary>
        /// When confirmations are on, any answer other than Yes leaves the note untouched.
        /// Otherwise the text is cleared and the window closed, and FormClosing then deletes the
        /// file because the text is empty.
        /// </summary>
        private void deleteNote()
        {
            if (settings.confirmDeletions && MessageBox.Show("Are you sure you want to delete this Note?", "Confirmation", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            else
            {
                editorText.Clear();
                Close();
            }
        }
        private void deleteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            deleteNote();
        }

        /// <summary>
        /// The edit commands synthesize the matching shortcut keystrokes, so the focused
        /// RichTextBox performs cut, copy, paste, select all, undo and redo itself.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendKeys.Send("^x");
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendKeys.Send("^c");
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendKeys.Send("^v");
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing raises TextChanged, which arms the save timer. If the window is closed
            // while the box is still empty, FormClosing deletes the file.
            editorText.Clear();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendKeys.Send("^a");
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendKeys.Send("^y");
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendKeys.Send("^z");
        }

        private void editorText_MouseDown(object sender, MouseEventArgs e)
        {
            editorText.AutoWordSelection = false;
        }

        /// <summary>
        /// Opens a detected URL with the shell; any failure to launch it is ignored.
        /// </summary>
        private void editorText_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                Process.Start(e.LinkText);
            }
            catch (Exception)
            {

            }
        }
        private void onTopToggle_Click(object sender, EventArgs e)
        {
            toggleOnTop();
        }

        private void toggleOnTop()
        {
            if (this.TopMost)
            {
                this.TopMost = false;
                onTopToggle.Text = "Make Top-Most";
            }
            else
            {
                this.TopMost = true;
                onTopToggle.Text = "Turn off Top-Most";
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these shortcuts reach the form even while
        /// the text box has focus. Each key is tested on its own, not as an else-chain.
        /// </summary>
        private void editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape first closes an open search panel, and only a second press closes the
                // editor.
                if (searchPanel.Visible)
                {
                    toggleSearch();
                }
                else
                {
                    this.Close();
                }
            }
            // F3 and Ctrl+F both open the search panel, or run the search when the panel is
            // already open.
            if (e.KeyCode == (Keys.F3))
            {
                toggleSearch(true);
            }
            if (e.KeyCode == (Keys.F) && e.Control == true)
            {
                toggleSearch(true);
            }
            if (e.KeyCode == Keys.D && e.Control == true)
            {
                deleteNote();
            }
            if (e.KeyCode == Keys.S && e.Control == true)
            {
                saveNote();
            }
            if (e.KeyCode == Keys.O && e.Control == true)
            {
                openNoteExternally();
            }
            if (e.KeyCode == Keys.T && e.Control == true)
            {
                toggleOnTop();
            }
            if (e.KeyCode == Keys.F1 )
            {
                showCommandMenu();
            }
        }

        /// <summary>
        /// Files dropped on the box are inserted as their full paths, each followed by a newline.
        /// Setting SelectionLength to 0 first makes the drop insert at the caret instead of
        /// replacing the selection.
        /// </summary>
        private void editor_DragDrop(object sender, DragEventArgs e)
        {
            log.add("drag and drop tripped", logPriority.Debug);
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] s = (string[])e.Data.GetData(DataFormats.FileDrop);
                StringBuilder dragText = new StringBuilder();

                foreach (string path in s)
                {
                    dragText.Append(path);
                    dragText.Append(System.Environment.NewLine);
                }
                 
                editorText.SelectionLength = 0;
                editorText.SelectedText = dragText.ToString();
            }
            else if (e.Data.GetDataPresent(DataFormats.Text) || e.Data.GetDataPresent(DataFormats.UnicodeText))
            {
                editorText.SelectionLength = 0;
                // Asks for UnicodeText with conversion allowed, so data that only offers ANSI text
                // is converted rather than returned as null.
                editorText.SelectedText = (string)(e.Data.GetData(DataFormats.UnicodeText, true));
            }

        }

        private void editor_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void editor_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Leaving the box with the left button held starts a drag carrying the selected text as
        /// Unicode.
        /// </summary>
        private void editorText_MouseLeave(object sender, EventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.Left)
            {
                DataObject dragData = new DataObject();

                dragData.SetData(DataFormats.UnicodeText, editorText.SelectedText);
                DoDragDrop(dragData, DragDropEffects.All);
            }
        }

        private void openNoteExternally()
        {
            openExternallyOnClose = true;
            Close();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deleteNote();
        }

        /// <summary>
        /// Below 550 pixels times the scaling factor (825 at a factor of 1.5), the four bottom
        /// links are hidden and the single command-menu link is shown in their place. The Visible
        /// checks mean the controls are switched only when the layout actually flips.
        /// </summary>
        private void flexLayout()
        {
            if (Size.Width < 550.0 * scale)
            {
                if (openExternallyLink.Visible)
                {
                    openExternallyLink.Visible = false;
                    deleteLink.Visible = false;
                    saveAs.Visible = false;
                    searchLink.Visible = false;
                    commandMenu.Visible = true;
                }
            }
            else
            {
                if (commandMenu.Visible)
                {
                    openExternallyLink.Visible = true;
                    deleteLink.Visible = true;
                    saveAs.Visible = true;
                    searchLink.Visible = true;
                    commandMenu.Visible = false;
                }
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveNote();
        }

        private void openStripMenuItem_Click(object sender, EventArgs e)
        {
            openNoteExternally();
        }

        private void commandMenu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            showCommandMenu();
        }

        /// <summary>
        /// PointToScreen(Point.Empty) gives the screen position of the client origin, and adding
        /// the link's client location opens the menu at the link's corner; for example, an origin
        /// of (100, 200) and a link at (550, 375) give (650, 575).
        /// </summary>
        public void showCommandMenu()
        {
            Point p = this.PointToScreen(Point.Empty);

            p.X = p.X + commandMenu.Location.X;
            p.Y = p.Y + commandMenu.Location.Y;

            commandMenuStrip.Show(p);
        }

        private void openExternallyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openNoteExternally();
        }

        private void editor_Resize(object sender, EventArgs e)
        {
            flexLayout();
        }

        private void searchLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            toggleSearch();
        }

        /// <summary>
        /// The 73 pixels equal the search panel's height, so showing the panel shrinks the text box
        /// by exactly the strip the panel covers and hiding it gives that strip back.
        /// </summary>
        private void toggleSearch(bool runIfOpen = false)
        {
            if (searchPanel.Visible)
            {
                if (runIfOpen)
                {
                    doSearch();
                    return;
                }
                else
                {
                    searchPanel.Visible = false;
                    editorText.Height = editorText.Height + 73;
                }
            }
            else
            {
                editorText.Height = editorText.Height - 73;
                searchPanel.Visible = true;
                searchText.Focus();
            }
        }

        /// <summary>
        /// Builds a [startPos, endPos) range for RichTextBox.Find from the direction, the origin
        /// and findNext, then selects and scrolls to the match.
        /// </summary>
        private void doSearch()
        {
            int startPos, endPos;
            RichTextBoxFinds properties = RichTextBoxFinds.None;
                    

            if (upRadio.Checked == true)
            {
                // Searching up means searching in reverse over [0, endPos), so the found text must
                // end before the caret or the end of the text.
                endPos = editorText.TextLength;

                if (originRadioCursor.Checked == true || findNext == true) //we take the default configuration image of running the search where the user wants it
                {
                    endPos = editorText.SelectionStart;
                }
                if (findNext == true) //if we are looking for the next in the series, we need to jump 1 index up to avoid echoing the last found value
                {
                    endPos--;
                }
                startPos = 0;

                properties = properties | RichTextBoxFinds.Reverse;
            }
            else
            {
                // For example, with the caret at 10 and findNext set, the down search covers index
                // 11 to the end, so a match at 10 is skipped.
                startPos = 0;
                if (originRadioCursor.Checked == true || findNext == true)
                {
                    startPos = editorText.SelectionStart;
                }
                if (findNext == true)
                {
                    startPos++;
                }
                endPos = editorText.TextLength;
            }

            //final failsafes
            startPos = Math.Max(0, startPos);
            startPos = Math.Min(editorText.TextLength, startPos);
            // For example, an up search with findNext set and the caret at 0 gives endPos -1,
            // which is clamped to 0 here.
            endPos = Math.Max(0, endPos);
            endPos = Math.Min(editorText.TextLength, endPos);

            if (caseSensCheck.Checked == true)
            {
                properties = properties | RichTextBoxFinds.MatchCase;
            }


            // Find returns the index of the first match within the range, or -1 when there is
            // none.
            var status = editorText.Find(searchText.Text, startPos, endPos, properties);

            if (status == -1) //basic failure to find
            {
                searchStatus.Text = "Search \"" + searchText.Text + "\" not found.";
            }
            else
            {
                searchStatus.Text = "Search \"" + searchText.Text + "\" found @ " + status.ToString();
                editorText.Select(status, searchText.Text.Length); //Mono's Find does not select the match
                editorText.ScrollToCaret();
            }

            findNext = true; //for the next iteration, we will be looking for the next value, not the same value as the last iteration

        }
        private void searchText_TextChanged(object sender, EventArgs e)
        {
            findNext = false; //assume a novel search text means we haven't run this search before and should start at our boundary conditions. We don't care if the search is the same as the last, because we'll reset in doSearch if so
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleSearch();
        }

        private void searchBtn_Click(object sender, EventArgs e)
        {
            doSearch();
        }
        
        private void upRadio_CheckedChanged(object sender, EventArgs e)
        {
            findNext = false; //changing search direction also means changing the search boundaries, so our next search does not need to avoid previous results, since we're in a new direction entirely
        }
        
        /// <summary>
        /// Same reason as upRadio_CheckedChanged.
        /// </summary>
        private void downRadio_CheckedChanged(object sender, EventArgs e)
        {
            findNext = false;
        }

        /// <summary>
        /// Changing the origin clears findNext, so the next search starts from the chosen origin
        /// instead of stepping past the last match.
        /// </summary>
        private void originRadioCursor_CheckedChanged(object sender, EventArgs e)
        {
            findNext = false;
        }

        private void originRadioWholeScope_CheckedChanged(object sender, EventArgs e)
        {
            findNext = false;
        }

        private void caseSensCheck_CheckedChanged(object sender, EventArgs e)
        {
            findNext = false;
        }

        /// <summary>
        /// KeyData includes modifiers, so only a plain Enter runs the search; Shift+Enter does not.
        /// </summary>
        private void searchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                doSearch();
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer container, which owns the timer, the tooltip and both context
        /// menus.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires every control. The notable settings are a save timer interval of 7607
        /// ms, a search panel 73 pixels high, the text box as the drop target, KeyPreview for the
        /// form-wide shortcuts, and the command-menu link placed where the hidden links sit on
        /// narrow windows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.noteDetails = new System.Windows.Forms.Label();
            this.saveAs = new System.Windows.Forms.LinkLabel();
            this.deleteLink = new System.Windows.Forms.LinkLabel();
            this.editorText = new System.Windows.Forms.RichTextBox();
            this.saveTimer = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.textBoxRightClickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.onTopToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipper = new System.Windows.Forms.ToolTip(this.components);
            this.commandMenu = new System.Windows.Forms.LinkLabel();
            this.openExternallyLink = new System.Windows.Forms.LinkLabel();
            this.searchLink = new System.Windows.Forms.LinkLabel();
            this.commandMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchPanel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.originRadioWholeScope = new System.Windows.Forms.RadioButton();
            this.originRadioCursor = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.downRadio = new System.Windows.Forms.RadioButton();
            this.upRadio = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.searchText = new System.Windows.Forms.TextBox();
            this.caseSensCheck = new System.Windows.Forms.CheckBox();
            this.searchStatus = new System.Windows.Forms.Label();
            this.searchBtn = new System.Windows.Forms.Button();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxRightClickMenu.SuspendLayout();
            this.commandMenuStrip.SuspendLayout();
            this.searchPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // noteDetails
            // 
            this.noteDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.noteDetails.AutoSize = true;
            this.noteDetails.Location = new System.Drawing.Point(4, 375);
            this.noteDetails.Name = "noteDetails";
            this.noteDetails.Size = new System.Drawing.Size(65, 13);
            this.noteDetails.TabIndex = 0;
            this.noteDetails.Text = "Note Details";
            this.toolTipper.SetToolTip(this.noteDetails, "Last Saved");
            // 
            // saveAs
            // 
            this.saveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveAs.AutoSize = true;
            this.saveAs.Location = new System.Drawing.Point(518, 375);
            this.saveAs.Name = "saveAs";
            this.saveAs.Size = new System.Drawing.Size(57, 13);
            this.saveAs.TabIndex = 3;
            this.saveAs.TabStop = true;
            this.saveAs.Text = "Save To...";
            this.toolTipper.SetToolTip(this.saveAs, "ctrl+s");
            this.saveAs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.saveAs_LinkClicked);
            // 
            // deleteLink
            // 
            this.deleteLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteLink.AutoSize = true;
            this.deleteLink.Location = new System.Drawing.Point(436, 375);
            this.deleteLink.Name = "deleteLink";
            this.deleteLink.Size = new System.Drawing.Size(64, 13);
            this.deleteLink.TabIndex = 2;
            this.deleteLink.TabStop = true;
            this.deleteLink.Text = "Delete Note";
            this.toolTipper.SetToolTip(this.deleteLink, "ctrl+d");
            this.deleteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.deleteLink_LinkClicked);
            // 
            // editorText
            // 
            this.editorText.AcceptsTab = true;
            this.editorText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.editorText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.editorText.Font = new System.Drawing.Font("Consolas", 11F);
            this.editorText.HideSelection = false;
            this.editorText.Location = new System.Drawing.Point(0, -3);
            this.editorText.Name = "editorText";
            this.editorText.Size = new System.Drawing.Size(607, 372);
            this.editorText.TabIndex = 1;
            this.editorText.Text = "";
            this.editorText.DragDrop += new System.Windows.Forms.DragEventHandler(this.editor_DragDrop);
            this.editorText.DragEnter += new System.Windows.Forms.DragEventHandler(this.editor_DragEnter);
            this.editorText.DragOver += new System.Windows.Forms.DragEventHandler(this.editor_DragOver);
            this.editorText.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.editorText_LinkClicked);
            this.editorText.TextChanged += new System.EventHandler(this.editorText_TextChanged);
            this.editorText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editorText_KeyDown);
            this.editorText.Leave += new System.EventHandler(this.editorText_Leave);
            this.editorText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.editorText_MouseDown);
            this.editorText.MouseLeave += new System.EventHandler(this.editorText_MouseLeave);
            // 
            // saveTimer
            // 
            this.saveTimer.Interval = 7607;
            this.saveTimer.Tick += new System.EventHandler(this.saveTimer_Tick);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "txt";
            this.saveFileDialog.Filter = "Text Files|*.txt|All Files|*.*";
            // 
            // textBoxRightClickMenu
            // 
            this.textBoxRightClickMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.undoToolStripMenuItem,
                this.redoToolStripMenuItem,
                this.toolStripSeparator3,
                this.cutToolStripMenuItem,
                this.copyToolStripMenuItem,
                this.pasteToolStripMenuItem,
                this.clearToolStripMenuItem,
                this.toolStripSeparator2,
                this.selectAllToolStripMenuItem,
                this.toolStripSeparator1,
                this.onTopToggle});
            this.textBoxRightClickMenu.Name = "textBoxRightClickMenu";
            this.textBoxRightClickMenu.ShowImageMargin = false;
            this.textBoxRightClickMenu.Size = new System.Drawing.Size(134, 198);
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.undoToolStripMenuItem.Text = "&Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.redoToolStripMenuItem.Text = "&Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(130, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.cutToolStripMenuItem.Text = "C&ut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.copyToolStripMenuItem.Text = "&Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.pasteToolStripMenuItem.Text = "&Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.clearToolStripMenuItem.Text = "C&lear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(130, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.selectAllToolStripMenuItem.Text = "Select &All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(130, 6);
            // 
            // onTopToggle
            // 
            this.onTopToggle.Name = "onTopToggle";
            this.onTopToggle.Size = new System.Drawing.Size(133, 22);
            this.onTopToggle.Text = "Make &Top-Most";
            this.onTopToggle.Click += new System.EventHandler(this.onTopToggle_Click);
            // 
            // commandMenu
            // 
            this.commandMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.commandMenu.AutoSize = true;
            this.commandMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.commandMenu.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.commandMenu.Location = new System.Drawing.Point(550, 375);
            this.commandMenu.Name = "commandMenu";
            this.commandMenu.Size = new System.Drawing.Size(37, 13);
            this.commandMenu.TabIndex = 4;
            this.commandMenu.TabStop = true;
            this.commandMenu.Text = "⚫⚫⚫";
            this.toolTipper.SetToolTip(this.commandMenu, "F1");
            this.commandMenu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.commandMenu_LinkClicked);
            // 
            // openExternallyLink
            // 
            this.openExternallyLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.openExternallyLink.AutoSize = true;
            this.openExternallyLink.Location = new System.Drawing.Point(304, 375);
            this.openExternallyLink.Name = "openExternallyLink";
            this.openExternallyLink.Size = new System.Drawing.Size(115, 13);
            this.openExternallyLink.TabIndex = 6;
            this.openExternallyLink.TabStop = true;
            this.openExternallyLink.Text = "Open in External Editor";
            this.toolTipper.SetToolTip(this.openExternallyLink, "ctrl+o");
            this.openExternallyLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.openExternallyLink_LinkClicked);
            // 
            // searchLink
            // 
            this.searchLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.searchLink.AutoSize = true;
            this.searchLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.searchLink.Location = new System.Drawing.Point(273, 372);
            this.searchLink.Name = "searchLink";
            this.searchLink.Size = new System.Drawing.Size(25, 20);
            this.searchLink.TabIndex = 42;
            this.searchLink.TabStop = true;
            this.searchLink.Text = "🔍";
            this.searchLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTipper.SetToolTip(this.searchLink, "Toggle Search Panel (F3)");
            this.searchLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.searchLink_LinkClicked);
            // 
            // commandMenuStrip
            // 
            this.commandMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.deleteToolStripMenuItem,
                this.saveToolStripMenuItem,
                this.openStripMenuItem,
                this.closeToolStripMenuItem,
                this.findToolStripMenuItem});
            this.commandMenuStrip.Name = "contextMenuStrip1";
            this.commandMenuStrip.ShowImageMargin = false;
            this.commandMenuStrip.Size = new System.Drawing.Size(179, 114);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.deleteToolStripMenuItem.Text = "&Delete Note";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveToolStripMenuItem.Text = "&Save To...";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // openStripMenuItem
            // 
            this.openStripMenuItem.Name = "openStripMenuItem";
            this.openStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.openStripMenuItem.Text = "&Open in External Editor...";
            this.openStripMenuItem.Click += new System.EventHandler(this.openStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.closeToolStripMenuItem.Text = "&Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // searchPanel
            // 
            this.searchPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.searchPanel.BackColor = System.Drawing.SystemColors.Info;
            this.searchPanel.Controls.Add(this.groupBox2);
            this.searchPanel.Controls.Add(this.groupBox1);
            this.searchPanel.Controls.Add(this.label5);
            this.searchPanel.Controls.Add(this.label7);
            this.searchPanel.Controls.Add(this.searchText);
            this.searchPanel.Controls.Add(this.caseSensCheck);
            this.searchPanel.Controls.Add(this.searchStatus);
            this.searchPanel.Controls.Add(this.searchBtn);
            this.searchPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.searchPanel.Location = new System.Drawing.Point(0, 299);
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new System.Drawing.Size(607, 73);
            this.searchPanel.TabIndex = 41;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.originRadioWholeScope);
            this.groupBox2.Controls.Add(this.originRadioCursor);
            this.groupBox2.Location = new System.Drawing.Point(130, 29);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(143, 34);
            this.groupBox2.TabIndex = 47;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Search From";
            // 
            // originRadioWholeScope
            // 
            this.originRadioWholeScope.AutoSize = true;
            this.originRadioWholeScope.Location = new System.Drawing.Point(68, 14);
            this.originRadioWholeScope.Name = "originRadioWholeScope";
            this.originRadioWholeScope.Size = new System.Drawing.Size(72, 17);
            this.originRadioWholeScope.TabIndex = 1;
            this.originRadioWholeScope.Text = "Beginning";
            this.originRadioWholeScope.UseVisualStyleBackColor = true;
            this.originRadioWholeScope.CheckedChanged += new System.EventHandler(this.originRadioWholeScope_CheckedChanged);
            // 
            // originRadioCursor
            // 
            this.originRadioCursor.AutoSize = true;
            this.originRadioCursor.Checked = true;
            this.originRadioCursor.Location = new System.Drawing.Point(7, 14);
            this.originRadioCursor.Name = "originRadioCursor";
            this.originRadioCursor.Size = new System.Drawing.Size(55, 17);
            this.originRadioCursor.TabIndex = 0;
            this.originRadioCursor.TabStop = true;
            this.originRadioCursor.Text = "Cursor";
            this.originRadioCursor.UseVisualStyleBackColor = true;
            this.originRadioCursor.CheckedChanged += new System.EventHandler(this.originRadioCursor_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.downRadio);
            this.groupBox1.Controls.Add(this.upRadio);
            this.groupBox1.Location = new System.Drawing.Point(8, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(116, 34);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search Direction";
            // 
            // downRadio
            // 
            this.downRadio.AutoSize = true;
            this.downRadio.Checked = true;
            this.downRadio.Location = new System.Drawing.Point(56, 14);
            this.downRadio.Name = "downRadio";
            this.downRadio.Size = new System.Drawing.Size(53, 17);
            this.downRadio.TabIndex = 1;
            this.downRadio.TabStop = true;
            this.downRadio.Text = "Down";
            this.downRadio.UseVisualStyleBackColor = true;
            this.downRadio.CheckedChanged += new System.EventHandler(this.downRadio_CheckedChanged);
            // 
            // upRadio
            // 
            this.upRadio.AutoSize = true;
            this.upRadio.Location = new System.Drawing.Point(8, 14);
            this.upRadio.Name = "upRadio";
            this.upRadio.Size = new System.Drawing.Size(39, 17);
            this.upRadio.TabIndex = 0;
            this.upRadio.Text = "Up";
            this.upRadio.UseVisualStyleBackColor = true;
            this.upRadio.CheckedChanged += new System.EventHandler(this.upRadio_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "Find Text:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(279, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 43;
            this.label7.Text = "Search Status:";
            // 
            // searchText
            // 
            this.searchText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.searchText.Location = new System.Drawing.Point(64, 8);
            this.searchText.MaxLength = 512;
            this.searchText.Name = "searchText";
            this.searchText.Size = new System.Drawing.Size(369, 20);
            this.searchText.TabIndex = 40;
            this.searchText.TextChanged += new System.EventHandler(this.searchText_TextChanged);
            this.searchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchText_KeyDown);
            // 
            // caseSensCheck
            // 
            this.caseSensCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.caseSensCheck.AutoSize = true;
            this.caseSensCheck.Location = new System.Drawing.Point(439, 10);
            this.caseSensCheck.Name = "caseSensCheck";
            this.caseSensCheck.Size = new System.Drawing.Size(83, 17);
            this.caseSensCheck.TabIndex = 45;
            this.caseSensCheck.Text = "Match Case";
            this.caseSensCheck.UseVisualStyleBackColor = true;
            this.caseSensCheck.CheckedChanged += new System.EventHandler(this.caseSensCheck_CheckedChanged);
            // 
            // searchStatus
            // 
            this.searchStatus.AutoSize = true;
            this.searchStatus.Location = new System.Drawing.Point(362, 45);
            this.searchStatus.Name = "searchStatus";
            this.searchStatus.Size = new System.Drawing.Size(81, 13);
            this.searchStatus.TabIndex = 44;
            this.searchStatus.Text = "No Search Run";
            // 
            // searchBtn
            // 
            this.searchBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBtn.Location = new System.Drawing.Point(528, 6);
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.Size = new System.Drawing.Size(61, 23);
            this.searchBtn.TabIndex = 41;
            this.searchBtn.Text = "Find";
            this.searchBtn.UseVisualStyleBackColor = true;
            this.searchBtn.Click += new System.EventHandler(this.searchBtn_Click);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.findToolStripMenuItem.Text = "&Find...";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // editor
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 391);
            this.Controls.Add(this.searchLink);
            this.Controls.Add(this.searchPanel);
            this.Controls.Add(this.openExternallyLink);
            this.Controls.Add(this.commandMenu);
            this.Controls.Add(this.editorText);
            this.Controls.Add(this.deleteLink);
            this.Controls.Add(this.saveAs);
            this.Controls.Add(this.noteDetails);
            this.KeyPreview = true;
            this.Name = "editor";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Note Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.editor_FormClosing);
            this.Load += new System.EventHandler(this.editor_Load);
            this.ResizeEnd += new System.EventHandler(this.editor_ResizeEnd);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.editor_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.editor_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.editor_DragOver);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editor_KeyDown);
            this.Resize += new System.EventHandler(this.editor_Resize);
            this.textBoxRightClickMenu.ResumeLayout(false);
            this.commandMenuStrip.ResumeLayout(false);
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        
    }
}
