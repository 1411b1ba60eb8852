using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using App.Strings;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Keywords.Tests
{
    /// <summary>Drives the program's windows the way a user would, from the test thread.</summary>
    internal static class Ui
    {
        internal static T Get<T>(object owner, string name)
        {
            // Reads an instance field of the runtime type, public or not. An unknown name throws,
            // because GetField returns null.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        internal static object Call(object owner, string name, params object[] args)
        {
            // Only non-public instance methods are found.
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        internal static void PumpUntil(Func<bool> done, int seconds = 60)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out");
                // Pumping messages lets scan updates and the answerer's timer run on this thread.
                // The wait fails after the given seconds (60 by default).
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        internal static MainForm OpenMainForm()
        {
            // These flags are static and survive the previous test's form, so they are reset
            // before each new one.
            AppState.IsRunning = AppState.StopRequested = AppState.ExitRequested = false;
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Starts a scan with the toolbar and pumps messages until it has ended; a message box
        /// on the way fails the test.
        /// </summary>
        internal static void Scan(MainForm form)
        {
            // Any message box is clicked OK and recorded, and a recorded title fails the test.
            using (Answerer answers = Answerer.Click(StringTable.OkText()))
            {
                form.ActionButton.PerformClick();
                WaitForScanEnd(form);
                Assert.Empty(answers.Titles);
            }
        }

        internal static void WaitForScanEnd(MainForm form)
        {
            // The thread field is null until a scan starts, so the wait cannot end before the scan
            // has begun.
            PumpUntil(() => Get<System.Threading.Thread>(form, "workerThread") != null && !Get<System.Threading.Thread>(form, "workerThread").IsAlive);
        }

        internal static Control Find(Control root, string text)
        {
            foreach (Control child in root.Controls)
            {
                // Ampersands are removed so "&Save" matches "Save". The search is depth-first and
                // returns the first match.
                if (child.Text.Replace("&", "") == text)
                {
                    return child;
                }
                Control found = Find(child, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }

        internal static void AddEngine(string name, string host)
        {
            using (RegistryKey engine = Registry.CurrentUser.CreateSubKey(StringTable.EnginesKeyPath() + "\\" + name))
            {
                // Five suffixes give "&page=1" to "&page=5" after the search prefix.
                engine.SetValue("Prefix", "http://" + host + "/search?q=");
                for (int i = 1; i <= 5; i++)
                {
                    engine.SetValue("Suffix" + i, "&page=" + i);
                }
            }
        }

        internal static void RemoveEngine(string name)
        {
            // false: a missing key is not an error.
            Registry.CurrentUser.DeleteSubKeyTree(StringTable.EnginesKeyPath() + "\\" + name, false);
        }
    }

    /// <summary>
    /// Answers the windows that open over the main form: handle gets each new one and says
    /// whether it was dealt with. Clicks run through BeginInvoke, outside the timer's tick.
    /// </summary>
    internal sealed class Answerer : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer, so ticks run only while messages are pumped by a modal loop or
        /// DoEvents.
        /// </summary>
        private readonly Timer timer = new Timer();
        private readonly Func<Form, bool> handle;
        private readonly List<Form> handled = new List<Form>();
        internal readonly List<string> Titles = new List<string>();

        internal Answerer(Func<Form, bool> handle)
        {
            this.handle = handle;
            timer.Interval = 100;
            timer.Tick += Tick;
            timer.Start();
        }

        /// <summary>Clicks the button of that text in every message box.</summary>
        internal static Answerer Click(string button)
        {
            return new Answerer(form => Press(form, button));
        }

        internal static bool Press(Form form, string button)
        {
            Control control = Ui.Find(form, button);
            if (control is Button)
            {
                // The click is posted rather than run here. A click that opens another modal
                // window would otherwise block inside Tick and stop all later ticks.
                form.BeginInvoke(new MethodInvoker(((Button)control).PerformClick));
                return true;
            }
            return false;
        }

        /// <summary>Types the file name into a file dialog and confirms it.</summary>
        internal static bool ChooseFile(Form form, string path)
        {
            // A file dialog is recognised by its "File name:" label; its editable combo box holds
            // the name.
            ComboBox name = Ui.Find(form, "File name:") == null ? null : AllControls(form).OfType<ComboBox>().FirstOrDefault(box => box.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null)
            {
                return false;
            }
            name.Text = path;
            return Press(form, "Save") || Press(form, "Open");
        }

        private static IEnumerable<Control> AllControls(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control inner in AllControls(child))
                {
                    yield return inner;
                }
            }
        }

        private void Tick(object sender, EventArgs e)
        {
            // A snapshot, because answering can open or close forms while the loop runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Each form is answered once, even though it stays open across several ticks.
                if (form is MainForm || !form.Visible || handled.Contains(form))
                {
                    continue;
                }
                if (handle(form))
                {
                    handled.Add(form);
                    // Titles are kept in the order the windows were answered.
                    Titles.Add(form.Text);
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>Runs stubs/web.py on a free port and sends the program's web traffic to it.</summary>
    internal sealed class WebStandIn : IDisposable
    {
        private readonly Process process;

        internal WebStandIn(string arguments = "")
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "web.py")))
            {
                root = Path.GetDirectoryName(root);
            }
            // Port 0 lets the stub pick a free port. Its first output line ends with ":" and the
            // port number.
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "web.py") + "\" --port 0 " + arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            string port = process.StandardOutput.ReadLine().Split(':').Last();
            // Every WebRequest without its own proxy now goes to the stub, so no scan reaches the
            // real network.
            WebRequest.DefaultWebProxy = new WebProxy("http://localhost:" + port);
        }

        public void Dispose()
        {
            // Kills the stub and waits for it to exit, so the next test starts a fresh one.
            process.Kill();
            process.WaitForExit();
        }
    }
}
