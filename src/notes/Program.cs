/*
 * Starts the program as one instance per machine, decided by a named global mutex. A later launch
 * joins its command-line arguments into one line, sends it over a named pipe to the running
 * instance, reads back a window handle as text and, when there were no arguments, brings that
 * window to the front. The first launch sets the working directory to the executable's folder and
 * runs the notesManager form, handing it the mutex it owns.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.IO.Pipes;

namespace notes
{
    static class Program
    {
        [DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
        internal static extern bool SetProcessDPIAware();
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (Environment.OSVersion.Version.Major >= 6) SetProcessDPIAware();

            bool createdNew = false;
            Mutex mutex = null;
            try {
                // first, we check for a duplicate instance of this program already being run. this does not solve running two copies out of different dirs
                mutex = new Mutex(true, @"Global\notesManager.iqqiolh9bgt8xax1pioln9b2t8xax1", out createdNew);
            } catch (Exception) {
                // Any exception while creating the mutex is treated like an existing instance, so
                // this process takes the client path and exits.
                createdNew = false;
            }

            if (createdNew == false)
            {
                // Request that the already running process be given focus if the file wasn't the current working dir, otherwise just resurface
                string args = "";
                string[] argArray = System.Environment.GetCommandLineArgs();
                // Index 0 is the executable path, so it is skipped; arguments a.txt and b.txt
                // become "a.txt b.txt".
                for (int i = 1; i < argArray.Length; i++)
                {
                    args = args + argArray[i] + " ";
                }
                args = args.Trim();

                NamedPipeClientStream pipeClient =
                new NamedPipeClientStream(".", @"notesManager.CommPipe.ht8x3sGEXaTYaus4MIJHFg3A6", PipeDirection.InOut);
                try
                {
                    // Waits up to 65000 ms for the server; a timeout throws and lands in the error
                    // box below.
                    pipeClient.Connect(65000);
                    StreamWriter sw = new StreamWriter(pipeClient);
                    StreamReader sr = new StreamReader(pipeClient);
                    sw.WriteLine(args);
                    sw.Flush();
                    pipeClient.WaitForPipeDrain();
                    string hstr = sr.ReadLine();
                    long hwnd = 0;
                    // If the reply is not a number, hwnd stays 0.
                    long.TryParse(hstr, out hwnd);
                    IntPtr otherWindow = (IntPtr)hwnd;
                    pipeClient.Close();
                    // With arguments, the running instance handles them itself, so focus is only
                    // forced for a bare launch.
                    if (args.Length < 1) SetForegroundWindow(otherWindow);
                }
                catch (Exception e)
                {
                    MessageBox.Show("ERROR: Tried to send the message below to the already running instance of notesManager, but could not:" +
                        Environment.NewLine + e.ToString() +
                        Environment.NewLine + Environment.NewLine + "The program will now exit. You may need to manually terminate the other instance." +
                        Environment.NewLine + Environment.NewLine + args);
                }
                pipeClient.Close();
                return;
            }
            // Relative paths used later resolve against the executable's folder, not the launch
            // directory.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new notesManager() { ourMutex = mutex });
        }
    }
}
