/*
 * Starts the program. When arguments are passed it validates and opens MainForm directly, with no
 * splash, visual styles or single-instance check. Otherwise a named mutex keeps a second copy from
 * running, then a splash is shown, validation runs, and MainForm opens after a pause.
 * Application.Run is called without a form, so the message loop keeps going after MainForm closes
 * until something exits the application.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using App.Strings;

namespace App.Keywords
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for common dialogs and clipboard use.
        /// </summary>
        [STAThread]
        static void Main(string[] param)
        {
            if (param.Length > 0)
            {
                if (AppCleanup.Validate())
                {
                    Form mainForm = new MainForm();
                    mainForm.Show();
                    System.Windows.Forms.Application.Run();
                }
            }
            else
            {
                bool createdNew;
                string appname = Assembly.GetExecutingAssembly().GetName().Name;
                // The mutex name is the assembly name. createdNew is false when another process
                // already owns it.
                System.Threading.Mutex mutex = new System.Threading.Mutex(true, appname, out createdNew);
                if (!createdNew)
                {
                    // The second copy releases its handle and only shows a message before
                    // returning.
                    mutex.Close();
                    System.Windows.Forms.MessageBox.Show(StringTable.AlreadyRunningMessage());
                }
                else
                {
                    // These calls must come before any window is created;
                    // SetCompatibleTextRenderingDefault throws otherwise.
                    System.Windows.Forms.Application.EnableVisualStyles();
                    System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

                    try
                    {
                        SplashForm splash = new SplashForm();
                        splash.Show();
                        // Update paints the splash now, since no message loop runs yet and the
                        // next steps block.
                        splash.Update();

                        if (AppCleanup.Validate())
                        {
                            // Blocks the UI thread for two seconds so the splash stays on screen.
                            System.Threading.Thread.Sleep(2000);
                            splash.Close();
                            Form mainForm = new MainForm();
                            mainForm.Show();
                            System.Windows.Forms.Application.Run();
                        }
                        else
                        {
                            MessageBox.Show(StringTable.StartupFailedMessage(), StringTable.StartupFailedTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Shows the full exception text, stack trace included.
                        MessageBox.Show(ex.ToString(), StringTable.StartupErrorTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The mutex stays reachable until the program ends, so a collection cannot
                    // free it and let a second copy start.
                    GC.KeepAlive(mutex);
                }
            }
        }
    }
}
