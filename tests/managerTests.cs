/*
 * Exercises the notes manager window against real files in the harness folder: listing notes by
 * first line, creating, opening, filtering, grepping, sorting, deleting, copying, external tools,
 * drops, following folder changes through the watcher and the background poll, the tray, and keys.
 * Handlers are invoked by name through the harness, and where the manager reacts on its own the
 * tests wait on the message loop. The watcher and poller tests switch the FileSystemWatcher off
 * and call its handlers directly, so events arrive in an order the test chooses.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace notes.Tests
{
    public class managerTests : harness
    {
        /// <summary>
        /// Binds to the Mono runtime's own export in the running process, so the arguments
        /// Environment.GetCommandLineArgs returns can be replaced while a manager starts.
        /// </summary>
        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        [Fact]
        public void startListsEveryNoteByItsFirstLine()
        {
            // The "\r\n" line ending is not part of the title shown.
            note("2026-01-01 10.00.00.txt", "Shopping list\r\nmilk\r\n");
            note("2026-01-02 10.00.00.txt", "Meeting notes\nagenda");

            start();

            Assert.Equal(new[] { "Meeting notes", "Shopping list" }, titles().OrderBy(t => t));
            // "Meeting notes" (13) plus "\n" (1) plus "agenda" (6) gives a size of 20.
            Assert.Equal("20", item("Meeting notes").SubItems[3].Text);
            Assert.True(File.Exists("notesManager_settings.ini"));
        }

        [Fact]
        public void firstStartHiddenMakesItsFolderAndStaysInTheTray()
        {
            string[] args = Environment.GetCommandLineArgs();
            // Argument 0 stays the program; the original arguments are restored in finally so
            // later tests see them even if start throws.
            mono_runtime_set_main_args(2, new[] { args[0], "-starthidden" });
            try
            {
                start();
            }
            finally
            {
                mono_runtime_set_main_args(args.Length, args);
            }

            // A first start creates savedNotes, and with -starthidden only the tray icon is shown.
            Assert.True(Directory.Exists("savedNotes"));
            Assert.False(manager.Visible);
            Assert.True(get<NotifyIcon>(manager, "notifyIcon").Visible);
        }

        [Fact]
        public void newNoteIsWrittenAddedAndOpened()
        {
            start();

            call(manager, "newNoteBtn_Click", null, EventArgs.Empty);

            waitFor(() => openForms<editor>().Any());
            string file = Path.GetFileName(notePaths().Single());
            // New notes are named by their creation time, to the second.
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d\.\d\d\.\d\d\.txt$", file);
            // noteList is keyed by file name.
            Assert.Equal(file, manager.noteList.Keys.Single());
        }

        [Fact]
        public void newNoteTakesTheNextFreeNumber()
        {
            start();
            // Both the plain name and ".1" are taken for this second and the next, so whether the
            // clock ticks during newNote or not, the next free name ends in ".2".
            DateTime now = DateTime.Now;
            foreach (DateTime t in new[] { now, now.AddSeconds(1) })
            {
                note(t.ToString("yyyy-MM-dd HH.mm.ss") + ".txt", "taken");
                note(t.ToString("yyyy-MM-dd HH.mm.ss") + ".1.txt", "taken");
            }

            manager.newNote("third");

            string made = notePaths().Single(p => File.ReadAllText(p) == "third");
            Assert.EndsWith(".2.txt", made);
        }

        [Fact]
        public void openingNotesOpensOneEditorEachAndClearsTheChangedMark()
        {
            note("a.txt", "First note");
            note("b.txt", "Second note");
            start();
            note first = select("First note");
            item("Second note").Selected = true;
            // The changed mark shows as a bold font in column 2, and opening the note clears it.
            first.changeNotification = true;

            key(manager, "notesListview_KeyDown", Keys.Enter);
            waitFor(() => openForms<editor>().Count() == 2);
            // Opening again while both editors are open must not add a third; pump gives a stray
            // editor time to appear before the count.
            call(manager, "openToolStripMenuItem_Click", null, EventArgs.Empty);
            pump(200);

            Assert.Equal(2, openForms<editor>().Count());
            Assert.False(first.changeNotification);
            Assert.False(item("First note").SubItems[2].Font.Bold);
        }

        [Fact]
        public void filterKeepsTitlesThatContainTheText()
        {
            note("a.txt", "Shopping list\nmilk");
            note("b.txt", "Meeting notes\nshop talk");
            start();
            TextBox filter = get<TextBox>(manager, "listFilterText");

            // Matching ignores case and looks at titles only: "Meeting notes" has "shop" in its
            // body but is dropped; Enter then selects the remaining item.
            filter.Text = "SHOP";
            waitFor(() => titles().Length == 1);
            key(manager, "listFilterText_KeyDown", Keys.Enter);

            Assert.Equal(new[] { "Shopping list" }, titles());
            Assert.True(item("Shopping list").Selected);
        }

        [Fact]
        public void grepKeepsNotesWhoseContentsMatch()
        {
            note("a.txt", "Shopping list\nmilk\n");
            note("b.txt", "Meeting notes\nmilk run\n");
            note("c.txt", "Other note\nmlk\n");
            start();

            // Only the first note matches: its "milk" ends the text before the final newline,
            // "milk run" has more after "milk", and "mlk" has no "i".
            get<TextBox>(manager, "listFilterText").Text = "mil+k$";
            call(manager, "grepBtn_Click", null, EventArgs.Empty);

            Assert.Equal(new[] { "Shopping list" }, titles());
        }

        [Fact]
        public void columnClicksCycleTheSortAndSaveIt()
        {
            note("a.txt", "Small note");
            note("b.txt", "Largest note of them all");
            note("c.txt", "Middle note\nxx");
            start();
            string[] loadOrder = titles();
            ListView list = get<ListView>(manager, "notesListview");

            // Sizes are 10, 14 and 24; the first click sorts ascending with "˄", the second
            // descending with "˅", and the third restores the load order.
            call(manager, "notesListview_ColumnClick", list, new ColumnClickEventArgs(3));
            Assert.Equal("˄Size", list.Columns[3].Text);
            Assert.Equal(new[] { "Small note", "Middle note", "Largest note of them all" }, titles());
            // 1 is asc in sortDirections, where none is 0 and desc is 2.
            Assert.Contains("sortDirection=1", File.ReadAllText("notesManager_settings.ini"));

            call(manager, "notesListview_ColumnClick", list, new ColumnClickEventArgs(3));
            Assert.Equal("˅Size", list.Columns[3].Text);
            Assert.Equal(new[] { "Largest note of them all", "Middle note", "Small note" }, titles());

            call(manager, "notesListview_ColumnClick", list, new ColumnClickEventArgs(3));
            Assert.Equal("Size", list.Columns[3].Text);
            Assert.Equal(loadOrder, titles());
        }

        [Fact]
        public void deleteRemovesTheSelectedNotesOnlyWhenConfirmed()
        {
            string kept = note("a.txt", "Kept note");
            string gone = note("b.txt", "Gone note");
            start();
            select("Gone note");

            // Cancel keeps the file and OK deletes it; Delete and the menu item both ask first.
            answer(DialogResult.Cancel);
            key(manager, "notesListview_KeyDown", Keys.Delete);
            Assert.True(File.Exists(gone));

            answer(DialogResult.OK);
            call(manager, "deleteToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.False(File.Exists(gone));
            Assert.True(File.Exists(kept));
            waitFor(() => titles().SequenceEqual(new[] { "Kept note" }));
        }

        [Fact]
        public void copyTakesTheTextOfTheNotesAndOfTheirOpenEditors()
        {
            note("a.txt", "Closed note\n");
            note("b.txt", "Open note\n");
            start();
            open("Open note");
            // The open note's copy comes from its editor, so text not yet saved is included.
            get<RichTextBox>(openForms<editor>().Single(), "editorText").AppendText("unsaved");
            select("Closed note");
            item("Open note").Selected = true;

            key(manager, "notesListview_KeyDown", Keys.Control | Keys.C);

            string copied = Clipboard.GetText();
            Assert.Contains("Closed note\n", copied);
            Assert.Contains("Open note\nunsaved", copied);
        }

        [Fact]
        public void externalEditorOpensTheNoteAfterItsEditorCloses()
        {
            string path = note("a.txt", "Some note");
            start();
            // Set after start, so the path is read when the command runs rather than at start.
            settings.externalEditor = recorder("myEditor");
            editor opened = open("Some note");

            // Ctrl+O on a note with an open editor closes that editor, then starts the external
            // editor on the file.
            key(manager, "notesListview_KeyDown", Keys.Control | Keys.O);

            Assert.Equal(path, recorded("myEditor"));
            Assert.True(opened.IsDisposed);
        }

        [Fact]
        public void filesystemLocationSelectsTheNoteInExplorer()
        {
            string path = note("a.txt", "Some note");
            start();
            // The recorder takes the name explorer.exe in the working folder, so its arguments
            // show what the manager asked for.
            recorder("explorer.exe");
            select("Some note");

            call(manager, "openFilesystemLocationToolStripMenuItem_Click", null, EventArgs.Empty);

            Assert.Equal("/select," + path, recorded("explorer.exe"));
        }

        [Fact]
        public void dropsCopyTextFilesInAndMakeNotesOfText()
        {
            start();
            string outside = Path.Combine(folder, "outside");
            Directory.CreateDirectory(outside);
            string text = Path.Combine(outside, "dropped.txt");
            File.WriteAllText(text, "Dropped note");
            string other = Path.Combine(outside, "picture.png");
            File.WriteAllText(other, "not a note");
            string large = Path.Combine(outside, "large.txt");
            // One byte over 4 MiB; the two-note count below shows it is not copied in.
            File.WriteAllText(large, new string('x', 4 * 1048576 + 1));

            DataObject files = new DataObject(DataFormats.FileDrop, new[] { text, other, large });
            call(manager, "notesListview_DragDrop", null, new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            DataObject words = new DataObject(DataFormats.UnicodeText, "Dropped words");
            call(manager, "notesListview_DragDrop", null, new DragEventArgs(words, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

            // A dropped .txt file keeps its name inside savedNotes.
            Assert.Equal("Dropped note", File.ReadAllText(Path.Combine("savedNotes", "dropped.txt")));
            Assert.Equal(2, notePaths().Length);
            Assert.Contains(notePaths(), p => File.ReadAllText(p) == "Dropped words");
            // A file that is not .txt is refused with this error line, naming the file and its
            // extension.
            Assert.Contains("Error: dragged file is not a .txt file: " + other + " (.png)", logLines());
            waitFor(() => titles().Contains("Dropped note") && titles().Contains("Dropped words"));
        }

        [Fact]
        public void theListFollowsTheFolder()
        {
            string changed = note("a.txt", "Changed note");
            string deleted = note("b.txt", "Deleted note");
            start();
            editor opened = open("Changed note");
            note changedNote = (note)item("Changed note").Tag;
            // Five seconds back, so the outside write below is not taken for the editor's own
            // save, which is ignored within two seconds.
            changedNote.lastInternalSave = DateTime.Now.AddSeconds(-5);

            note("c.txt", "Created note");
            File.WriteAllText(changed, "Changed note\nfrom outside");
            File.Delete(deleted);

            waitFor(() => titles().OrderBy(t => t).SequenceEqual(new[] { "Changed note", "Created note" }));
            waitFor(() => get<RichTextBox>(opened, "editorText").Text.EndsWith("from outside"));
            // A note changed from outside gets the bold changed mark, and its open editor reloads
            // the text.
            Assert.True(item("Changed note").SubItems[2].Font.Bold);

            note("d.txt", "Rebuilt note");
            // F5 rebuilds the list from the folder, so d.txt shows at once without waiting for the
            // watcher.
            key(manager, "notesManager_KeyDown", Keys.F5);
            Assert.Contains("Rebuilt note", titles());
        }

        [Fact]
        public void watcherEventsFollowTheirRules()
        {
            string path = note("a.txt", "Open note");
            start();
            FileSystemWatcher watcher = get<FileSystemWatcher>(manager, "saveFilesWatcher");
            // With events off, only the direct handler calls below reach the manager.
            watcher.EnableRaisingEvents = false;
            string savedNotes = Path.GetDirectoryName(path);
            editor opened = open("Open note");
            RichTextBox text = get<RichTextBox>(opened, "editorText");

            // a change within two seconds of the editor's own save is not read back
            File.WriteAllText(path, "Open note\nchanged");
            ((note)item("Open note").Tag).lastInternalSave = DateTime.Now;
            // Its last save was just now, so this change is ignored and the editor keeps its old
            // text.
            call(manager, "saveFilesWatcher_Changed", watcher, new FileSystemEventArgs(WatcherChangeTypes.Changed, savedNotes, "a.txt"));
            Assert.Equal("Open note", text.Text);
            ((note)item("Open note").Tag).lastInternalSave = DateTime.Now.AddSeconds(-3);
            call(manager, "saveFilesWatcher_Changed", watcher, new FileSystemEventArgs(WatcherChangeTypes.Changed, savedNotes, "a.txt"));
            Assert.Equal("Open note\nchanged", text.Text);

            // a note that can't be read just now keeps its text in the editor
            ((note)item("Open note").Tag).lastInternalSave = DateTime.Now.AddSeconds(-3);
            // FileShare.None stops the manager from reading the file during the call, and the
            // editor's text is left unchanged.
            using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                call(manager, "saveFilesWatcher_Changed", watcher, new FileSystemEventArgs(WatcherChangeTypes.Changed, savedNotes, "a.txt"));
            Assert.Equal("Open note\nchanged", text.Text);

            // a note first seen changed, then created, is added once
            note("b.txt", "New note");
            // A Changed event for a file not in the list adds it, and the Created event that
            // follows finds it already there.
            call(manager, "saveFilesWatcher_Changed", watcher, new FileSystemEventArgs(WatcherChangeTypes.Changed, savedNotes, "b.txt"));
            call(manager, "saveFilesWatcher_Created", watcher, new FileSystemEventArgs(WatcherChangeTypes.Created, savedNotes, "b.txt"));
            Assert.Equal(1, titles().Count(t => t == "New note"));

            File.Delete(Path.Combine(savedNotes, "b.txt"));
            // A deletion removes the note from both the list and noteList.
            call(manager, "saveFilesWatcher_Deleted", watcher, new FileSystemEventArgs(WatcherChangeTypes.Deleted, savedNotes, "b.txt"));
            Assert.DoesNotContain("New note", titles());
            Assert.False(manager.noteList.ContainsKey("b.txt"));
        }

        [Fact]
        public void pollAddsTextNotesTheWatcherMissed()
        {
            start();
            get<FileSystemWatcher>(manager, "saveFilesWatcher").EnableRaisingEvents = false;
            note("missed.txt", "Missed note");
            note("other.md", "Not a note");
            // Showing the hidden manager runs the background poll, which finds missed.txt but
            // skips other.md because it is not .txt.
            manager.hideForm();

            manager.shownotesManager();

            waitFor(() => titles().Contains("Missed note"));
            // Gives any late addition time to appear before checking that the list holds exactly
            // one note.
            pump(300);
            Assert.Equal(new[] { "Missed note" }, titles());
            // A note found by the poll gets the changed mark.
            Assert.True(((note)item("Missed note").Tag).changeNotification);

            // a note the watcher adds while the poll runs is listed once
            string raced = note("raced.txt", "Raced note");
            // DoWork runs on the test thread and sees raced.txt; Created then lists it before the
            // completed handler handles the poll's result, which must not add it again.
            DoWorkEventArgs work = new DoWorkEventArgs(null);
            call(manager, "backgroundPoller_DoWork", null, work);
            call(manager, "saveFilesWatcher_Created", null, new FileSystemEventArgs(WatcherChangeTypes.Created, Path.GetDirectoryName(raced), "raced.txt"));
            call(manager, "backgroundPoller_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(work.Result, null, false));
            Assert.Equal(1, titles().Count(t => t == "Raced note"));
        }

        [Fact]
        public void trayHidesShowsAndExits()
        {
            start();
            NotifyIcon tray = get<NotifyIcon>(manager, "notifyIcon");

            call(manager, "hideBtn_Click", null, EventArgs.Empty);
            Assert.False(manager.Visible);
            Assert.True(tray.Visible);
            call(manager, "notifyIcon_MouseClick", tray, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(manager.Visible);

            // With hideOnClose, Close only hides the window and the form stays alive.
            settings.hideOnClose = true;
            manager.Close();
            Assert.False(manager.Visible);
            Assert.False(manager.IsDisposed);
            call(manager, "showToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(manager.Visible);

            note("a.txt", "Added note");
            waitFor(() => titles().Contains("Added note"));
            // Adding a note records a notice in notifyStringB in this title form.
            Assert.Contains("Added note: Added note", get<System.Text.StringBuilder>(manager, "notifyStringB").ToString());

            // On exit the placement is saved as Base64 and the four column widths space-separated,
            // so 321 comes first in columnSizes.
            get<ListView>(manager, "notesListview").Columns[0].Width = 321;
            call(manager, "exitToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(manager.IsDisposed);
            string ini = File.ReadAllText("notesManager_settings.ini");
            Assert.Matches("winPlacementBinString=[A-Za-z0-9+/]{20,}=*", ini);
            Assert.Matches("columnSizes=321 [0-9]+ [0-9]+ [0-9]+", ini);

            // Resets the static settings so the width restored below can only come from the ini
            // file.
            defaultSettings();
            start();
            Assert.Equal(321, get<ListView>(manager, "notesListview").Columns[0].Width);
        }

        [Fact]
        public void keysCloseShowSettingsMoveFocusAndToggleDebugging()
        {
            start();
            TextBox filter = get<TextBox>(manager, "listFilterText");
            ListView list = get<ListView>(manager, "notesListview");

            key(manager, "notesManager_KeyDown", Keys.F1);
            Assert.True(manager.currentSettings.Visible);

            list.Focus();
            // F3 moves focus from the list to the filter and back.
            key(manager, "notesManager_KeyDown", Keys.F3);
            Assert.True(filter.Focused);
            key(manager, "notesManager_KeyDown", Keys.F3);
            Assert.True(list.Focused);

            key(manager, "notesManager_KeyDown", Keys.F11);
            Assert.True(settings.debugMode);

            // With the default settings Escape closes and disposes the manager.
            key(manager, "notesManager_KeyDown", Keys.Escape);
            Assert.True(manager.IsDisposed);
        }
    }
}
