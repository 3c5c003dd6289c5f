using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GEInfosExtra.Tests
{
    /// <summary>
    /// Starts the main form in a fresh working folder, as the program does, and drives it as a user
    /// would. Every message box that opens is recorded and answered; other dialogs go to onDialog.
    /// </summary>
    public class Harness : IDisposable
    {
        public readonly mainForm form;
        public readonly string dir;
        public readonly List<string> messages = new List<string>();
        public DialogResult answer = DialogResult.OK;
        public Action<Form> onDialog;
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();

        public Harness()
        {
            dir = Path.Combine(Path.GetTempPath(), "ge-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            form = new mainForm();
            form.Show();
            // Two timers, so that a message box opened by a dialog is answered while that dialog's
            // handler still runs.
            foreach (bool boxes in new[] { true, false })
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f == form || !f.Visible || (f.GetType().Name == "MessageBoxForm") != boxes || !seen.Add(f))
                            continue;
                        if (boxes)
                        {
                            messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                            f.DialogResult = answer;
                        }
                        else
                        {
                            onDialog(f);
                            f.Close();
                        }
                    }
                };
                timer.Start();
                timers.Add(timer);
            }
        }

        public T Get<T>(string name)
        {
            return Field<T>(form, name);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public void Tab(int index)
        {
            Get<TabControl>("tabControl1").SelectedIndex = index;
        }

        /// <summary>The script calls the map stand-in received, oldest first.</summary>
        public string[] Calls
        {
            get { return Get<MapBrowser>("webBrowserCtrl").Items.Cast<object>().Select(o => o.ToString()).ToArray(); }
        }

        public string Last
        {
            get { return Calls.Last(); }
        }

        /// <summary>Types a path into an open file dialog and presses Open.</summary>
        public static void PickFile(Form dialog, string path)
        {
            dialog.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = path;
            // Mono's dialog fills its file list on another thread first; pressing Open meanwhile hangs.
            for (int i = 0; i < 100; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
        }

        /// <summary>Lets the form handle its messages until the condition holds.</summary>
        public void Pump(Func<bool> until)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(until(), "timed out; messages: " + string.Join(" | ", messages));
        }

        public void Dispose()
        {
            timers.ForEach(t => t.Stop());
            form.Close();
            form.Dispose();
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(dir, true);
        }
    }
}
