using System;
using System.Collections.Generic;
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
            return collections.OrderBy(c => c.DisplayName.Contains("pipeTests") ? 0 : 1).ToList();
        }
    }

    // A temporary working folder, as Program.Main leaves it, with the settings at their defaults
    public abstract class harness : IDisposable
    {
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "notesManagerTests", Guid.NewGuid().ToString("N"));
        protected notesManager manager;

        protected harness()
        {
            Directory.CreateDirectory(Path.Combine(folder, "savedNotes"));
            Directory.SetCurrentDirectory(folder);
            typeof(settings).TypeInitializer.Invoke(null, null);
            typeof(log).GetField("logEvent", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        protected notesManager start()
        {
            manager = new notesManager();
            manager.Show();
            Application.DoEvents();
            return manager;
        }

        protected string note(string name, string text)
        {
            string path = Path.Combine(folder, "savedNotes", name);
            File.WriteAllText(path, text);
            return path;
        }

        protected string[] notePaths()
        {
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
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        // calls a handler or method the designer wires, by name
        protected static object call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        protected static void key(object target, string handler, Keys keys)
        {
            call(target, handler, target, new KeyEventArgs(keys));
        }

        public void Dispose()
        {
            foreach (Form f in openForms<Form>())
                if (f != manager)
                    f.Dispose();
            if (manager != null)
            {
                manager.forceExit = true;
                manager.Close();
                manager.Dispose();
            }
            Application.DoEvents();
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
