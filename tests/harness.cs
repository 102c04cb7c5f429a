/*
 * Shared xUnit scaffolding for the notesManager tests. Each test gets a fresh temporary working
 * folder and default settings, plus helpers that write note files, start and show a manager, open
 * editors, and read private fields or call handlers by reflection. The forms run on the test
 * thread, so the helpers pump the Windows Forms message loop themselves, either waiting for a
 * condition or answering modal dialogs from a timer. A collection orderer puts the pipe tests
 * ahead of all others, and Dispose closes every form and removes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("notes.Tests.pipeTestsFirst", "notesManager.Tests")]

namespace notes.Tests
{
    // Only the first notesManager of a process gets the named pipe, so the pipe's tests run first
    public class pipeTestsFirst : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            // OrderBy is stable, so apart from moving pipeTests collections to the front, the
            // collections keep the order they arrived in.
            return collections.OrderBy(c => c.DisplayName.Contains("pipeTests") ? 0 : 1).ToList();
        }
    }

    // A temporary working folder, as Program.Main leaves it, with the settings at their defaults
    public abstract class harness : IDisposable
    {
        /// <summary>
        /// A GUID in "N" form makes each test instance's folder unique, so tests never see each
        /// other's notes or settings.
        /// </summary>
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "notesManagerTests", Guid.NewGuid().ToString("N"));
        protected notesManager manager;

        protected harness()
        {
            Directory.CreateDirectory(folder);
            // The application uses relative paths such as savedNotes and
            // notesManager_settings.ini, so making this folder current keeps them inside it.
            Directory.SetCurrentDirectory(folder);
            defaultSettings();
            // Resets log's private static logEvent to null, so a test starts without anything an
            // earlier test in the same process left there.
            typeof(log).GetField("logEvent", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        // the settings as a new process has them, before any file is read
        protected static void defaultSettings()
        {
            // Invoking the type initializer again reruns settings' static initializers, putting
            // every static value back to its default.
            typeof(settings).TypeInitializer.Invoke(null, null);
        }

        protected notesManager start()
        {
            manager = new notesManager();
            manager.Show();
            // Lets the load and show handlers run before the test goes on.
            Application.DoEvents();
            return manager;
        }

        protected string note(string name, string text)
        {
            // Notes are written under savedNotes in the working folder, and the folder is created
            // if it is missing.
            string path = Path.Combine(folder, "savedNotes", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        protected string[] notePaths()
        {
            // Only .txt files count, so a test can leave other files in the folder without them
            // being counted.
            return Directory.GetFiles(Path.Combine(folder, "savedNotes"), "*.txt");
        }

        protected string[] titles()
        {
            return get<ListView>(manager, "notesListview").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        protected ListViewItem item(string title)
        {
            return get<ListView>(manager, "notesListview").Items.Cast<ListViewItem>().First(i => i.Text == title);
        }

        // selects just the note with this title in the list
        protected note select(string title)
        {
            get<ListView>(manager, "notesListview").SelectedItems.Clear();
            ListViewItem chosen = item(title);
            chosen.Selected = true;
            // Each list item's Tag holds its note object.
            return (note)chosen.Tag;
        }

        // opens the note with this title as the list's "Open" does, and waits for its editor
        protected editor open(string title)
        {
            note n = select(title);
            manager.openNotes();
            // The editor appears through the message loop, so the wait goes on until it exists and
            // is visible.
            waitFor(() => n.editorWindow != null && n.editorWindow.Visible);
            return n.editorWindow;
        }

        protected string[] logLines()
        {
            return get<ListBox>(manager.logger, "logList").Items.Cast<logItem>().Select(i => i.message).ToArray();
        }

        // a program in the working folder that writes the arguments it was started with to <name>.args
        protected string recorder(string name)
        {
            string path = Path.Combine(folder, name);
            // A shell script that writes its arguments to its own path plus ".args"; it needs
            // /bin/sh and chmod on the host.
            File.WriteAllText(path, "#!/bin/sh\necho \"$@\" > \"$0.args\"\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        protected string recorded(string name)
        {
            string path = Path.Combine(folder, name + ".args");
            // The file can exist before the child has written to it, so the wait is for non-empty
            // content.
            waitFor(() => File.Exists(path) && File.ReadAllText(path).Length > 0);
            return File.ReadAllText(path).Trim();
        }

        // answers the next modal dialog, such as a confirmation, with this result
        protected static void answer(DialogResult result)
        {
            // A Windows Forms timer ticks on the UI thread, and the modal dialog's loop keeps
            // pumping, so this polls every 100 ms until a modal form is open; setting its
            // DialogResult closes it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    dialog.DialogResult = result;
                }
            };
            timer.Start();
        }

        protected IEnumerable<T> openForms<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().ToList();
        }

        // runs the message loop until the condition holds, or fails after the timeout
        protected static void waitFor(Func<bool> condition, int milliseconds = 8000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (condition() == false)
            {
                // The test fails once the deadline passes; until then DoEvents lets timers and
                // posted calls run between checks.
                Assert.True(DateTime.Now < end, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // runs the message loop for a while
        protected static void pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        protected static T get<T>(object target, string name)
        {
            // Reads instance fields only, public or not; an unknown name makes GetField return
            // null, and the call then fails.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        // calls a handler or method the designer wires, by name
        protected static object call(object target, string name, params object[] args)
        {
            // Picks the first method with this name and parameter count, so overloads are told
            // apart only by how many arguments they take.
            MethodInfo method = target.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception, so assertions and failures show it instead
                // of the reflection wrapper.
                throw ex.InnerException;
            }
        }

        protected static void key(object target, string handler, Keys keys)
        {
            // Passes the target as the sender, as a form's own key handler receives it.
            call(target, handler, target, new KeyEventArgs(keys));
        }

        public void Dispose()
        {
            // Editors and dialogs go first; forceExit is set because with hideOnClose on, a plain
            // Close only hides the manager.
            foreach (Form f in openForms<Form>())
                if (f != manager)
                    f.Dispose();
            if (manager != null && manager.IsDisposed == false)
            {
                manager.forceExit = true;
                manager.Close();
                manager.Dispose();
            }
            Application.DoEvents();
            // The working folder can't be deleted while it is current; an IOException from a file
            // still in use is ignored so cleanup never fails a test.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            try
            {
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
