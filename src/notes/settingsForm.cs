/*
 * Hosts the settings dialog and the code that turns the static settings store into system effects.
 * On load it copies settings into the controls, and hotkeys typed into the two key boxes are held
 * in temporary Keys fields. OK copies everything back into settings, applies it and saves the INI
 * file. Applying adds or removes a per-user Run registry value and registers global hotkeys on the
 * parent form's window handle, converting each Keys value into Win32 modifier bits and a key code.
 * Closing only hides the form, so one instance keeps this state for the program's lifetime.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using System.Runtime.InteropServices;




using Microsoft.Win32;
using System.Reflection;

namespace notes
{
    public partial class settingsForm : Form
    {
        // Must change identifiers if we use another hotkey
        public static int HOTKEY_ID_CONTROL = 2523;
        /// <summary>
        /// Ids passed to both RegisterHotKey and UnregisterHotKey, so each hotkey slot maps to
        /// exactly one registration on the parent window.
        /// </summary>
        public static int HOTKEY_ID_NEWNOTE = 2524;

        // Modifier flags
        private const byte ModAlt = 0x1;
        private const byte ModControl = 0x2;
        private const byte ModShift = 0x4;
        private const byte ModWin = 0x8;

        // Notifications
        public const int MOD_KEYUP = 0x1000;

        /// <summary>
        /// Returns false if the combination cannot be registered; that result only reaches the
        /// debug log in applySettings.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool RegisterHotKey(IntPtr hWnd, int id, UInt32 fsModifiers, UInt32 vk);

        [DllImport("user32.dll")]
        static extern bool UnregisterHotKey(IntPtr hWnd, int id);


        /// <summary>
        /// Its Handle is the window that owns the hotkeys, so the parent form must exist before
        /// applySettings or cleanUp run.
        /// </summary>
        public notesManager parentForm;
        public FileInfo exeFile;

        public string appName;
        public string versionInfo;

        /// <summary>
        /// Captured keystrokes wait here until applyFormSettings copies them into settings;
        /// Keys.None (0) means no hotkey.
        /// </summary>
        public Keys controlHotKeyTemp = Keys.None;
        public Keys newNoteHotKeyTemp = Keys.None;

        // Construct
        public settingsForm(notesManager parentToSet)
        {
            parentForm = parentToSet;
            this.Icon = Cliver.IconRoutines.HostIcon;

            // Place here so we can access the data as needed before showing the window itself
            InitializeComponent();

            controlHotKeyTemp = newNoteHotKeyTemp = Keys.None;

            appName = "notesManager";
            versionInfo = appName + " v1.4";
            // The folder of this executable is shown as a link in the about box.
            exeFile = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

            // Populate the about tab
            aboutText.AppendText(versionInfo + "   -   Build TimeStamp: " + RetrieveLinkerTimestamp().ToString() + System.Environment.NewLine+"Program Folder: ");
            RichTextBoxNative.InsertLink(aboutText, exeFile.DirectoryName);
            aboutText.AppendText(System.Environment.NewLine + System.Environment.NewLine + "Website: ");
            RichTextBoxNative.InsertLink(aboutText, "http://www.notesmaker.example/apps/notes");
            aboutText.AppendText(System.Environment.NewLine + "Anyone is free to use and redistribute this program."
            				+ System.Environment.NewLine + "See the readme.txt file for license details."
            				+ System.Environment.NewLine + System.Environment.NewLine + "Acknowledgements:"
            				+ System.Environment.NewLine + "Hotkey code by Jordan Reyes, a codeproject.com page"
            				+ System.Environment.NewLine + "Icon extraction routine by Alex Morgan, iconroutines.example"
            				+ System.Environment.NewLine + "Additional Icon code by Sam Taylor, iconcode.example" + System.Environment.NewLine);
            // Puts the caret back at the start so the about text is shown from the top after all
            // the appends.
            aboutText.Select(0, 0);

            aboutText.ContextMenuStrip = utility.rtbContextMenu();
        }

        // When Cancel is clicked, hide
        private void cancleBtn_Click(object sender, EventArgs e)
        {
            // Only hides, so settings is untouched while the controls and temporary hotkeys keep
            // whatever was edited.
            this.Hide();
        }

        // When 'OK' is clicked, save & hide
        private void okBtn_Click(object sender, EventArgs e)
        {
            // applyFormSettings currently always returns true, so OK always saves and hides.
            if (applyFormSettings())
            {
                this.saveSettings();
                this.Hide();
            }
        }

        // Obtain a character code from a Keys hotkey (the virtual key code for keys other than letters and digits)
        public static byte CharCodeFromKeys(Keys k)
        {
            byte code = 0;

            // Works on the Keys name. "A" or "A, Control" yields 'A' (65). "D5, Control" yields
            // '5' (53) through the next branch. Plain "D5" or "F5, Shift" fall to the mask, giving
            // 0x35 and 0x74.
            if (k.ToString().Length == 1 || (k.ToString().Length > 2 && k.ToString()[1] == ','))
            {
                code = (byte)k.ToString()[0];
            }
            else if (k.ToString().Length > 3 && k.ToString()[0] == 'D' && k.ToString()[2] == ',')
            {
                code = (byte)k.ToString()[1];
            }
            else
            {
                // The mask strips modifier bits; the byte cast keeps the low 8 bits of the key
                // code.
                code = (byte)(k & Keys.KeyCode);
            }

            return code;
        }

        // Obtain a bitfield of Win32 modifiers for a Keys hotkey
        public static byte Win32ModifiersFromKeys(Keys k)
        {
            byte modifiers = 0;

            // Bits are summed. For example, Ctrl+Shift+N gives ModControl 2 + ModShift 4 = 6. Keys
            // has no Windows-key modifier flag, so ModWin is set only when the key itself is LWin.
            if ((k & Keys.Shift) == Keys.Shift)
            {
                modifiers += ModShift;
            }
            if ((k & Keys.Control) == Keys.Control)
            {
                modifiers += ModControl;
            }
            if ((k & Keys.Alt) == Keys.Alt)
            {
                modifiers += ModAlt;
            }
            if ((k & Keys.KeyCode) == Keys.LWin)
            {
                modifiers += ModWin;
            }

            return modifiers;
        }

        // Applies the settings by registering hotkeys, configuring windows to execute on startup as needed, etc
        public void applySettings()
        {
            // Start with Windows
            try
            {
                // The Run value launches the executable with -starthidden. OpenSubKey returns null
                // if the key is missing, which would throw here and land in the catch.
                if (settings.startWithWindows == true)
                {
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true).SetValue("notesManager", "\"" + Application.ExecutablePath + "\" -starthidden", RegistryValueKind.String);
                }
                else
                {
                    // DeleteValue with false does not throw when the value is already absent.
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true).DeleteValue("notesManager",false);
                }
            }
            catch(Exception e)
            {
                log.add("Could not set registry key to run on startup. " + e.ToString(), logPriority.Standard);
            }


            bool control = false;
            bool newNote = false;
            try
            {
            	// Unregistering first lets a re-apply replace an earlier combination under the
            	// same id; 0 means no hotkey, so registration is skipped.
            	if(settings.controlHotKey != 0)
            	{
		            UnregisterHotKey(parentForm.Handle, HOTKEY_ID_CONTROL);
		            control = RegisterHotKey(parentForm.Handle, HOTKEY_ID_CONTROL, 
		            	Win32ModifiersFromKeys((Keys)(int)settings.controlHotKey),
		            	CharCodeFromKeys((Keys)(int)settings.controlHotKey));
		        }
	            
	            if(settings.newNoteHotKey != 0)
	            {
		            UnregisterHotKey(parentForm.Handle, HOTKEY_ID_NEWNOTE);
		            newNote = RegisterHotKey(parentForm.Handle, HOTKEY_ID_NEWNOTE, 
		            	Win32ModifiersFromKeys((Keys)(int)settings.newNoteHotKey),
		            	CharCodeFromKeys((Keys)(int)settings.newNoteHotKey));
		        }
                
            }
            catch(Exception e)
            {
                log.add("Error assigning hotkeys: " + e.ToString(), logPriority.Standard);
            }
            
            
            // Each flag stays false when its hotkey is 0, registration failed, or an exception was
            // thrown.
            log.add("Hotkey results: " + control.ToString() + " " + newNote.ToString(), logPriority.Debug);

            
            try
            {
            	// A cleared hotkey releases any earlier registration; errors are ignored.
            	if(settings.controlHotKey == 0)
	            	UnregisterHotKey(parentForm.Handle, HOTKEY_ID_CONTROL);
	        }
	        catch(Exception)
	        {
	        }
	        
	        try
	        {
            	if(settings.newNoteHotKey == 0)
	            	UnregisterHotKey(parentForm.Handle, HOTKEY_ID_NEWNOTE);
	        }
	        catch(Exception)
	        {
	        }
        }

        // Apply form info
        public bool applyFormSettings()
        {
            settings.hideOnClose = this.closeTrayCheck.Checked;
            settings.startWithWindows = this.startWithWinCheck.Checked;
            settings.allowFocusStealing = this.allowFocusStealingCheck.Checked;
            settings.confirmDeletions = this.confirmDeletionsCheck.Checked;
            settings.linkifyURLs = this.linkifyURLsCheck.Checked;
            // A path that does not exist is replaced with the placeholder text before storing.
            if(!System.IO.File.Exists(externalEditorText.Text))
            	externalEditorText.Text = "(Default .txt Editor)";
            settings.externalEditor = externalEditorText.Text;
            
            
            
            
            // Parsing and re-formatting the typed text makes the stored font string match what
            // getFontString produces.
            Font s = utility.getFontFromString(fontDisplay.Text);
            fontDisplay.Text = utility.getFontString(s);
            settings.font = fontDisplay.Text;
            
            
            // KeyData includes modifier bits, so the stored int holds both the key and its
            // modifiers.
            settings.controlHotKey = (int)controlHotKeyTemp;
            settings.newNoteHotKey = (int)newNoteHotKeyTemp;
            

            
            // Hotkeys and startup are applied before okBtn_Click saves the file.
            applySettings();
            return true;
            
        }

        // Load settings from the INI files as necessary
        public void loadSettings()
        {
            // failed stays true when the file is missing or load throws. The relative path
            // resolves against the current working directory.
            bool failed = true;
            string filepath = appName + "_settings.ini";
            if (System.IO.File.Exists(filepath))
            {
                failed = false;
                try
                {
                    settings.load(filepath);
                }
                catch (Exception)
                {
                    failed = true;
                }

            }

            if (failed == true)
            {
                log.add("Could not read settings file, falling back to defaults.", logPriority.Standard);
                // Writes whatever settings currently holds, creating the file for next time.
                this.saveSettings();
            }

            // Seeds the temporary hotkeys so a later OK without new keystrokes keeps the loaded
            // ones.
            controlHotKeyTemp = (Keys)(int)settings.controlHotKey;
            newNoteHotKeyTemp = (Keys)(int)settings.newNoteHotKey;

            this.applySettings();
        }

        // Save settings to the INI files as necessary
        public void saveSettings()
        {
            string header = "";
            string filepath = appName + "_settings.ini";

            // Generate header
            foreach (string i in aboutText.Text.Split('\n'))
            {
                header += "; " + i.Trim() + System.Environment.NewLine;
            }
            header += System.Environment.NewLine
            + "; Note: this file is re-written often by the main executable; make manual edits when the program is closed." + System.Environment.NewLine
            + "; Saved Settings Follow: " + System.Environment.NewLine;

            try
            {
                settings.save(filepath, header);
            }
            catch (Exception )
            {
            	log.add("WARNING: Could not write to settings file.",logPriority.Standard);
            }
        }

        // Unregister any assigned hotkeys on program close
        public void cleanUp()
        {
        	// Only non-zero hotkeys were registered, so only those are released.
        	if(settings.controlHotKey != 0)
	            UnregisterHotKey(parentForm.Handle, HOTKEY_ID_CONTROL);
	        if(settings.newNoteHotKey != 0)
	            UnregisterHotKey(parentForm.Handle, HOTKEY_ID_NEWNOTE);
        }

        // On form load, pull settings from the settings file
        private void settings_Load(object sender, EventArgs e)
        {
            closeTrayCheck.Checked = settings.hideOnClose;
            startWithWinCheck.Checked = settings.startWithWindows;
            allowFocusStealingCheck.Checked = settings.allowFocusStealing;
            confirmDeletionsCheck.Checked = settings.confirmDeletions;
            this.linkifyURLsCheck.Checked = settings.linkifyURLs;
            this.fontDisplay.Text = settings.font;
            this.externalEditorText.Text = settings.externalEditor;
            
        	if(settings.controlHotKey > 0)
        	{
	            // Formats like the key boxes: Control+N renders "N, Control", shown as "N+
	            // CONTROL".
	            controlKeyBox.Text = ((Keys)(int)settings.controlHotKey).ToString().ToUpper().Replace(",", "+");
	        }
	        
        	if(settings.newNoteHotKey > 0)
        	{
	            newNoteKeyBox.Text = ((Keys)(int)settings.newNoteHotKey).ToString().ToUpper().Replace(",", "+");
	        }
        }

        private DateTime RetrieveLinkerTimestamp()
        {
            // GetCallingAssembly is this assembly, since the constructor calls it; only the first
            // 2048 bytes are read.
            string filePath = System.Reflection.Assembly.GetCallingAssembly().Location;
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;
            byte[] b = new byte[2048];
            System.IO.Stream s = null;

            try
            {
                s = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                s.Read(b, 0, 2048);
            }
            finally
            {
                if(s!=null)
                s.Close();
            }

            // Offset 60 holds the PE header's position. The linker timestamp sits 8 bytes past it,
            // as Unix seconds. A header beyond the buffer would make ToInt32 throw.
            int i = System.BitConverter.ToInt32(b, c_PeHeaderOffset);
            int secondsSince1970 = System.BitConverter.ToInt32(b, i + c_LinkerTimestampOffset);
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
            dt = dt.AddSeconds(secondsSince1970);
            // Only the whole-hour part of the UTC offset is added, so a +5:30 zone shifts by 5
            // hours.
            dt = dt.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(dt).Hours);

            return dt;

        }



        private void clearNMH_Click(object sender, EventArgs e)
        {
			controlHotKeyTemp = Keys.None;
        		controlKeyBox.Clear();
        }

        private void clearNNH_Click(object sender, EventArgs e)
        {
            newNoteHotKeyTemp=Keys.None;
            newNoteKeyBox.Clear();
        }

        private void controlKeyBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key-down overwrites the capture, so the last combination pressed wins. Holding
            // Ctrl and pressing N records N|Control, while Ctrl alone records ControlKey|Control.
            controlHotKeyTemp = e.KeyData;
            controlKeyBox.Clear();
            controlKeyBox.Text = e.KeyData.ToString();
            controlKeyBox.Text = controlKeyBox.Text.ToUpper().Replace(",", "+");
            e.Handled = true;
        }

        private void newNoteKeyBox_KeyDown(object sender, KeyEventArgs e)
        {
            newNoteHotKeyTemp = e.KeyData;
            newNoteKeyBox.Clear();
            newNoteKeyBox.Text = e.KeyData.ToString();
            newNoteKeyBox.Text = newNoteKeyBox.Text.ToUpper().Replace(",", "+");
            e.Handled = true;
        }

        private void controlKeyBox_KeyPress(object sender, KeyPressEventArgs e)
        {
			// Suppresses the typed character so it is not inserted after KeyDown has set the
			// displayed text.
			e.Handled=true;
            return;
        }

        private void newNoteKeyBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            return;
        }

        private void chooseExternalEditorBtn_Click(object sender, EventArgs e)
        {
        	// The picker is filtered to .exe files; cancelling leaves the text unchanged.
        	if(filePicker.ShowDialog()==System.Windows.Forms.DialogResult.OK)
        	{
	        	externalEditorText.Text = filePicker.FileName;
	        }
        }

        private void selFontButton_Click(object sender, EventArgs e)
        {
        	
        	if(fontDialog.ShowDialog()==System.Windows.Forms.DialogResult.OK)
        	{
        		// Only the formatted string is kept; applyFormSettings parses it back later.
        		this.fontDisplay.Text = utility.getFontString(fontDialog.Font);
	        }
        }

        // Don't close, just hide
        private void settings_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            // Cancelling the close keeps this instance and its state alive for the next show.
            e.Cancel = true;
        }

        private void aboutText_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // The shell opens the link text, so the folder link opens a folder window and the web
            // address opens a browser.
            System.Diagnostics.Process.Start(e.LinkText);
            return;
        }

    }
}
