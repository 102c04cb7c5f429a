/*
 * Drives a note's editor window through its private controls and handlers, with the harness
 * starting a notesManager on a single note file and opening it. Each test checks one behaviour:
 * opening, saving on a timer or on leaving, window placement and caret kept beside the note,
 * save-as, delete, external editing, search, menu commands, drag and drop, and the narrow-window
 * command menu. Handlers are called by name through reflection instead of real input, and the
 * tests wait on the message loop wherever the manager reacts asynchronously.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace notes.Tests
{
    public class editorTests : harness
    {
        /// <summary>
        /// Full path of the one note file, set by startWith and read back by the assertions.
        /// </summary>
        string path;

        RichTextBox text(editor e)
        {
            return get<RichTextBox>(e, "editorText");
        }

        // a manager with one note, "Some note", open in its editor
        editor startWith(string contents)
        {
            // The file is a.txt but the list shows the note by its first line, so every caller's
            // contents must begin with "Some note" for open to find it.
            path = note("a.txt", contents);
            start();
            return open("Some note");
        }

        [Fact]
        public void openShowsTheNoteWithItsTitleSizeAndCreatedDate()
        {
            // Set before the editor opens; the DetectUrls assertion below shows the editor takes
            // this setting when it is created.
            settings.linkifyURLs = false;

            editor e = startWith("Some note\nhttp://example.com\n");

            Assert.Equal("Some note - Note Editor", e.Text);
            Assert.Equal("Some note\nhttp://example.com\n", text(e).Text);
            // After opening, the caret sits at the end of the text.
            Assert.Equal(text(e).TextLength, text(e).SelectionStart);
            Assert.False(text(e).DetectUrls);
            Assert.Equal(utility.getFontFromString(settings.font).Name, text(e).Font.Name);
            string details = get<Label>(e, "noteDetails").Text;
            Assert.Contains("Size:", details);
            // The details label shows the file's creation time to the minute, in the same format
            // as here.
            Assert.Contains(File.GetCreationTime(path).ToString("yyyy-MM-dd HH:mm"), details);
        }

        [Fact]
        public void typingIsSavedAndTheListFollows()
        {
            editor e = startWith("Some note");

            // Setting Text starts saveTimer without saving at once; leaving the editor then saves
            // straight away and stops the timer.
            text(e).Text = "Renamed note\nwith more text";
            Assert.True(get<Timer>(e, "saveTimer").Enabled);
            call(e, "editorText_Leave", null, EventArgs.Empty);

            Assert.Equal("Renamed note\nwith more text", File.ReadAllText(path));
            Assert.False(get<Timer>(e, "saveTimer").Enabled);
            waitFor(() => titles().SequenceEqual(new[] { "Renamed note" }));
            // Column 3 is the size: "Renamed note" (12) plus the newline (1) plus "with more text"
            // (14) gives 27.
            Assert.Equal("27", item("Renamed note").SubItems[3].Text);

            // Appended text that has neither timed out nor left the editor is still written when
            // the window closes.
            text(e).AppendText(" and an ending");
            e.Close();
            Assert.EndsWith("an ending", File.ReadAllText(path));
        }

        [Fact]
        public void placementAndCaretAreKeptForTheNextOpen()
        {
            editor e = startWith("Some note\nwith a second line");
            text(e).Select(4, 0);

            e.Close();
            // The placement is stored as Base64 text followed by "~" and the caret offset, here 4,
            // under the note's path with ":winPlacement" added.
            Assert.Matches("^[A-Za-z0-9+/]+=*~4$", File.ReadAllText(path + ":winPlacement"));

            // A fresh note object from the same file makes the reopened editor read the stored
            // placement and caret back instead of reusing state from the first one.
            note fresh = new note(new FileInfo(path));
            editor reopened = new editor(fresh, manager);
            reopened.Show();
            Application.DoEvents();
            Assert.Equal(4, text(reopened).SelectionStart);
            Assert.True(fresh.savedWinPlacement);
        }

        [Fact]
        public void saveToCopiesTheNoteToTheChosenFile()
        {
            editor e = startWith("Some note");
            SaveFileDialog dialog = get<SaveFileDialog>(e, "saveFileDialog");
            dialog.InitialDirectory = folder;
            // key() below blocks inside the modal save dialog, so this timer is started first; 200
            // ms later it calls FileDialog's non-public OnClickOpenSaveButton to accept the
            // proposed name.
            Timer accept = new Timer();
            accept.Interval = 200;
            accept.Tick += delegate
            {
                accept.Stop();
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
            accept.Start();

            key(e, "editor_KeyDown", Keys.Control | Keys.S);

            // The proposed file name comes from the note's title.
            Assert.Equal("Some note", File.ReadAllText(Path.Combine(folder, "Some note.txt")));
        }

        [Fact]
        public void deleteEmptiesAndClosesTheEditorAndTheNoteGoes()
        {
            editor e = startWith("Some note");

            // Ctrl+D and the delete link both ask first; answering No leaves the editor open.
            answer(DialogResult.No);
            key(e, "editor_KeyDown", Keys.Control | Keys.D);
            Assert.False(e.IsDisposed);

            answer(DialogResult.Yes);
            call(e, "deleteLink_LinkClicked", null, null);
            Assert.True(e.IsDisposed);
            Assert.False(File.Exists(path));
            waitFor(() => titles().Length == 0);
        }

        [Fact]
        public void openExternallyClosesTheEditorAndStartsTheExternalEditor()
        {
            // The recorder writes the arguments it is started with, so recorded() shows which file
            // the editor handed over.
            settings.externalEditor = recorder("myEditor");
            editor e = startWith("Some note");
            text(e).AppendText(" edited");

            key(e, "editor_KeyDown", Keys.Control | Keys.O);

            Assert.True(e.IsDisposed);
            Assert.Equal(path, recorded("myEditor"));
            // The unsaved edit is written before the external editor starts.
            Assert.Equal("Some note edited", File.ReadAllText(path));
        }

        [Fact]
        public void findSearchesBothWaysWithCaseAndOrigin()
        {
            // Offsets: "one" sits at 10 and 18, "Two" at 14, "two" at 22, and "Some note" contains
            // no "one".
            editor e = startWith("Some note\none Two one two");
            TextBox search = get<TextBox>(e, "searchText");
            Label status = get<Label>(e, "searchStatus");

            key(e, "editor_KeyDown", Keys.F3);
            Assert.True(get<Panel>(e, "searchPanel").Visible);

            search.Text = "one";
            get<RadioButton>(e, "originRadioWholeScope").Checked = true;
            call(e, "searchText_KeyDown", search, new KeyEventArgs(Keys.Enter));
            // Whole scope downward finds 10; F3 repeats from there and finds 18; a third search
            // finds nothing after 18 and does not wrap.
            Assert.Equal("Search \"one\" found @ 10", status.Text);
            key(e, "editor_KeyDown", Keys.F3);
            Assert.Equal("Search \"one\" found @ 18", status.Text);
            call(e, "searchBtn_Click", null, EventArgs.Empty);
            Assert.Equal("Search \"one\" not found.", status.Text);

            get<RadioButton>(e, "upRadio").Checked = true;
            get<RadioButton>(e, "originRadioCursor").Checked = true;
            text(e).Select(17, 0);
            // Upward from the caret at 17 the nearest "one" before it starts at 10.
            call(e, "searchBtn_Click", null, EventArgs.Empty);
            Assert.Equal("Search \"one\" found @ 10", status.Text);

            search.Text = "two";
            get<RadioButton>(e, "downRadio").Checked = true;
            get<RadioButton>(e, "originRadioWholeScope").Checked = true;
            call(e, "searchBtn_Click", null, EventArgs.Empty);
            // Without case sensitivity "Two" at 14 matches first; with it, only "two" at 22 does.
            Assert.Equal("Search \"two\" found @ 14", status.Text);
            get<CheckBox>(e, "caseSensCheck").Checked = true;
            call(e, "searchBtn_Click", null, EventArgs.Empty);
            Assert.Equal("Search \"two\" found @ 22", status.Text);

            // The first Escape only hides the search panel; the second closes the editor.
            key(e, "editor_KeyDown", Keys.Escape);
            Assert.False(get<Panel>(e, "searchPanel").Visible);
            key(e, "editor_KeyDown", Keys.Escape);
            Assert.True(e.IsDisposed);
        }

        [Fact]
        public void textMenuEditsAndTogglesTopMost()
        {
            editor e = startWith("Some note");

            call(e, "clearToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("", text(e).Text);

            // Ctrl+T and the menu item both toggle TopMost, and the item's caption follows the
            // state.
            key(e, "editor_KeyDown", Keys.Control | Keys.T);
            Assert.True(e.TopMost);
            call(e, "onTopToggle_Click", null, EventArgs.Empty);
            Assert.False(e.TopMost);
            Assert.Equal("Make Top-Most", get<ToolStripMenuItem>(e, "onTopToggle").Text);
        }

        [Fact]
        public void droppedFilesInsertTheirPathsAndDroppedTextItself()
        {
            editor e = startWith("Some note");
            text(e).Select(0, 0);

            DataObject files = new DataObject(DataFormats.FileDrop, new[] { "/tmp/one.txt", "/tmp/two.png" });
            call(e, "editor_DragDrop", null, new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            DataObject words = new DataObject(DataFormats.UnicodeText, "Dropped words ");
            call(e, "editor_DragDrop", null, new DragEventArgs(words, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

            // Dropped file paths go in at the caret one per line, and the caret ends after them,
            // so the dropped text follows the paths and comes before the old contents.
            Assert.Equal("/tmp/one.txt\n/tmp/two.png\nDropped words Some note", text(e).Text);
        }

        [Fact]
        public void aNarrowWindowFoldsTheLinksIntoTheCommandMenu()
        {
            editor e = startWith("Some note");
            LinkLabel commands = get<LinkLabel>(e, "commandMenu");
            Assert.False(commands.Visible);

            // At 400 pixels the links fold into commandMenu, which F1 opens; at 700 pixels the
            // links come back.
            e.Width = 400;
            Assert.True(commands.Visible);
            Assert.False(get<LinkLabel>(e, "deleteLink").Visible);
            key(e, "editor_KeyDown", Keys.F1);
            Assert.True(get<ContextMenuStrip>(e, "commandMenuStrip").Visible);

            e.Width = 700;
            Assert.False(commands.Visible);
            Assert.True(get<LinkLabel>(e, "saveAs").Visible);
        }
    }
}
