/*
 * Drives the settings dialog by invoking its private handlers and reading its controls through
 * harness helpers. OK writes the values to notesManager_settings.ini, and a fresh loadSettings
 * reads them back into settings. The tests cover font, external editor, link detection, hotkeys,
 * the Windows Run registry value, the fallback when the file cannot be parsed, and the about box.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace notes.Tests
{
    public class settingsTests : harness
    {
        /// <summary>
        /// Runs the OK click handler directly, with a null sender, to commit whatever the dialog
        /// controls hold.
        /// </summary>
        void ok(settingsForm form)
        {
            call(form, "okBtn_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void okSavesTheDialogAndTheNextStartReadsIt()
        {
            start();
            call(manager, "settingsBtn_Click", null, EventArgs.Empty);
            settingsForm form = manager.currentSettings;
            Assert.True(form.Visible);
            // Before an editor is chosen, the box shows a placeholder text rather than a path.
            Assert.Equal("(Default .txt editor)", get<TextBox>(form, "externalEditorText").Text);

            get<CheckBox>(form, "closeTrayCheck").Checked = true;
            get<CheckBox>(form, "confirmDeletionsCheck").Checked = false;
            ok(form);
            Assert.False(form.Visible);
            // The close-to-tray checkbox is stored under the key hideOnClose.
            Assert.Contains("hideOnClose=True", File.ReadAllText("notesManager_settings.ini"));

            // forceExit is set so that Close ends the manager even though hide-on-close was just
            // turned on. After defaultSettings, the values checked must come from the file read at
            // restart.
            manager.forceExit = true;
            manager.Close();
            defaultSettings();
            start();
            Assert.True(settings.hideOnClose);
            Assert.False(settings.confirmDeletions);
        }

        [Fact]
        public void settingsFileKeepsEveryFieldAndFallsBackWhenUnreadable()
        {
            start();
            // The dialog already exists after start, without clicking the settings button.
            settingsForm form = manager.currentSettings;
            string family = new Label().Font.Name;
            // The font is stored as one "family; size" string, and a fractional size survives the
            // round trip.
            get<TextBox>(form, "fontDisplay").Text = family + "; 13.5";
            get<CheckBox>(form, "allowFocusStealingCheck").Checked = true;
            get<CheckBox>(form, "linkifyURLsCheck").Checked = false;
            form.controlHotKeyTemp = Keys.Control | Keys.Shift | Keys.K;
            settings.winPlacementBinString = utility.winPlacementToString(new NativeMethods.WINDOWPLACEMENT { length = 44, showCmd = 3 });
            settings.sortColumn = 2;
            ok(form);
            string saved = File.ReadAllText("notesManager_settings.ini");

            // Cancel writes nothing
            get<CheckBox>(form, "closeTrayCheck").Checked = true;
            // Cancel leaves the file unchanged, even though a checkbox was changed.
            call(form, "cancleBtn_Click", null, EventArgs.Empty);
            Assert.Equal(saved, File.ReadAllText("notesManager_settings.ini"));

            defaultSettings();
            new settingsForm(manager).loadSettings();
            Assert.Equal(family + "; 13.5", settings.font);
            Assert.True(settings.allowFocusStealing);
            Assert.False(settings.linkifyURLs);
            Assert.Equal((long)(Keys.Control | Keys.Shift | Keys.K), settings.controlHotKey);
            Assert.Equal(3, utility.stringToWinPlacement(settings.winPlacementBinString).showCmd);
            Assert.Equal(2, settings.sortColumn);
            // The external editor was never set, so the reloaded value is the default placeholder.
            Assert.Equal("(Default .txt Editor)", settings.externalEditor);

            // A non-numeric sortColumn makes loading fail as a whole. The font also returns to its
            // default, not only the bad field, and the file is written again with sortColumn=0.
            File.WriteAllText("notesManager_settings.ini", saved.Replace("sortColumn=2", "sortColumn=two"));
            defaultSettings();
            new settingsForm(manager).loadSettings();
            Assert.Equal("Microsoft Sans Serif; 8.25", settings.font);
            Assert.Equal(0, settings.sortColumn);
            Assert.Contains("sortColumn=0", File.ReadAllText("notesManager_settings.ini"));
        }

        [Fact]
        public void fontExternalEditorAndLinksReachTheEditors()
        {
            // The note is written before start so that the manager lists it and open can find it
            // by its first line.
            note("a.txt", "Some note");
            start();
            settingsForm form = manager.currentSettings;
            string family = new Label().Font.Name;
            string editorPath = recorder("myEditor");
            // The extra space before the size is dropped: the stored value reads "family; 15".
            get<TextBox>(form, "fontDisplay").Text = family + ";  15";
            get<TextBox>(form, "externalEditorText").Text = editorPath;
            get<CheckBox>(form, "linkifyURLsCheck").Checked = false;
            ok(form);

            RichTextBox text = get<RichTextBox>(open("Some note"), "editorText");
            Assert.Equal(family + "; 15", settings.font);
            Assert.Equal(family, text.Font.Name);
            Assert.Equal(15, text.Font.SizeInPoints);
            // Turning link detection off reaches the editor's RichTextBox as DetectUrls false.
            Assert.False(text.DetectUrls);
            Assert.Equal(editorPath, settings.externalEditor);
        }

        [Fact]
        public void hotkeysAreCapturedSavedAndAnswered()
        {
            start();
            settingsForm form = manager.currentSettings;
            TextBox controlBox = get<TextBox>(form, "controlKeyBox");

            // The box shows the main key first, followed by each modifier.
            key(form, "controlKeyBox_KeyDown", Keys.Control | Keys.Alt | Keys.N);
            Assert.Equal("N+ CONTROL+ ALT", controlBox.Text);
            key(form, "newNoteKeyBox_KeyDown", Keys.Shift | Keys.D5);
            ok(form);
            // Hotkeys are stored as the long value of the whole Keys combination, modifiers
            // included.
            Assert.Equal((long)(Keys.Control | Keys.Alt | Keys.N), settings.controlHotKey);
            Assert.Equal((long)(Keys.Shift | Keys.D5), settings.newNoteHotKey);

            // a changed hotkey takes the place of the one registered before
            settings.debugMode = true;
            key(form, "controlKeyBox_KeyDown", Keys.Control | Keys.Alt | Keys.M);
            ok(form);
            Assert.Equal("Hotkey results: True True", logLines().Last(l => l.StartsWith("Hotkey results")));

            // Clearing sets the stored hotkey to 0 and empties its box.
            call(form, "clearNMH_Click", null, EventArgs.Empty);
            ok(form);
            Assert.Equal(0, settings.controlHotKey);
            Assert.Equal("", controlBox.Text);

            // CharCodeFromKeys drops the modifier bits and keeps the key code: N gives 'N', D5
            // gives '5', and Control+F12 gives the code of F12.
            Assert.Equal((byte)'N', settingsForm.CharCodeFromKeys(Keys.Control | Keys.Alt | Keys.N));
            Assert.Equal((byte)'5', settingsForm.CharCodeFromKeys(Keys.Shift | Keys.D5));
            Assert.Equal((byte)'Q', settingsForm.CharCodeFromKeys(Keys.Q));
            Assert.Equal((byte)Keys.F12, settingsForm.CharCodeFromKeys(Keys.Control | Keys.F12));
            // The modifiers map to the Win32 hotkey flags Alt 0x1, Control 0x2, Shift 0x4 and
            // Windows 0x8, so all four give 15 and a bare key gives 0.
            Assert.Equal(0x1 | 0x2 | 0x4 | 0x8, settingsForm.Win32ModifiersFromKeys(Keys.Alt | Keys.Control | Keys.Shift | Keys.LWin));
            Assert.Equal(0, settingsForm.Win32ModifiersFromKeys(Keys.Q));

            // WM_HOTKEY
            manager.hideForm();
            manager.isActiveWindow = false;
            // The wParam carries the hotkey id; the control hotkey id makes the hidden manager
            // visible again.
            call(manager, "WndProc", Message.Create(manager.Handle, 0x0312, (IntPtr)settingsForm.HOTKEY_ID_CONTROL, IntPtr.Zero));
            Assert.True(manager.Visible);
            call(manager, "WndProc", Message.Create(manager.Handle, 0x0312, (IntPtr)settingsForm.HOTKEY_ID_NEWNOTE, IntPtr.Zero));
            // No note existed before, so the new-note hotkey id must create exactly one note file.
            Assert.Single(notePaths());
        }

        [Fact]
        public void startWithWindowsSetsAndDeletesTheRunValue()
        {
            start();
            settingsForm form = manager.currentSettings;
            // CreateSubKey opens the current user's Run key, or creates it if it is missing.
            RegistryKey run = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");

            get<CheckBox>(form, "startWithWinCheck").Checked = true;
            ok(form);
            // When checked, the value named notesManager holds the quoted executable path followed
            // by -starthidden.
            Assert.Equal("\"" + Application.ExecutablePath + "\" -starthidden", run.GetValue("notesManager"));

            get<CheckBox>(form, "startWithWinCheck").Checked = false;
            ok(form);
            // When unchecked, the value is deleted, not left empty.
            Assert.Null(run.GetValue("notesManager"));
        }

        [Fact]
        public void aboutShowsVersionBuildTimeFolderAndWebsite()
        {
            start();
            call(manager, "settingsBtn_Click", null, EventArgs.Empty);
            RichTextBox about = get<RichTextBox>(manager.currentSettings, "aboutText");

            Assert.StartsWith("notesManager v1.4", about.Text);
            Assert.Contains("Program Folder: " + Path.GetDirectoryName(typeof(notesManager).Assembly.Location), about.Text);
            Assert.Contains("Website: http://www.notesmaker.example/apps/notes", about.Text);
            Assert.Contains("Acknowledgements:", about.Text);
            // The timestamp must fall between one hour before the assembly file's last write time
            // and one hour after now.
            DateTime built = DateTime.Parse(Regex.Match(about.Text, "Build TimeStamp: (.*)").Groups[1].Value);
            Assert.InRange(built, File.GetLastWriteTime(typeof(notesManager).Assembly.Location).AddHours(-1), DateTime.Now.AddHours(1));

            // as a right click on the text opens it
            ContextMenuStrip menu = about.ContextMenuStrip;
            // The menu items act on the menu's source control, so it is set to the about box
            // before the items are clicked.
            call(menu, "SetSourceControl", about);
            menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Select &All").PerformClick();
            Assert.Equal(about.Text, about.SelectedText);
            menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "&Copy").PerformClick();
            // RichTextBox text uses "\n" line breaks, so the clipboard copy is compared after
            // turning "\r\n" into "\n".
            Assert.Equal(about.Text, Clipboard.GetText().Replace("\r\n", "\n"));
        }
    }
}
