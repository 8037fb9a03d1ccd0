using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace iMS.Tests
{
    /// <summary>
    /// Drives forms as a user does: shown on their own UI thread (Xvfb), buttons clicked, message boxes answered.
    /// </summary>
    public static class Ui
    {
        private static readonly List<System.Windows.Forms.Timer> waits = new List<System.Windows.Forms.Timer>();

        private static readonly BlockingCollection<Action> actions = new BlockingCollection<Action>();

        /// <summary>
        /// One STA thread runs every form action in turn. It is the first to make a WindowsFormsSynchronizationContext,
        /// so the BackgroundWorker progress and completion that Mono posts to that thread reach the forms.
        /// </summary>
        private static readonly Thread thread = StartThread(actions);

        private static Thread StartThread(BlockingCollection<Action> queue)
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                new WindowsFormsSynchronizationContext();
                ready.Set();
                foreach (Action action in queue.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return thread;
        }

        /// <summary>
        /// Starts the UI thread before any form is made.
        /// </summary>
        public static void Start()
        {
        }

        /// <summary>
        /// Runs the action on the UI thread; message boxes it opens are answered (Yes by default) and their texts
        /// returned; the forms it leaves open are disposed. An action that exits as the program does runs on a thread of its
        /// own, under Application.Run so that the quit messages Application.Exit posts reach that thread.
        /// </summary>
        public static List<string> Run(Action action, DialogResult answer = DialogResult.Yes, bool exits = false)
        {
            List<string> messages = new List<string>();
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            Action run = () =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.DialogResult = answer;
                        box.Close();
                    }
                };
                timer.Start();
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
                timer.Stop();
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                {
                    form.Dispose();
                }
                waits.ForEach(wait => wait.Dispose());
                waits.Clear();
                done.Set();
            };
            if (exits)
            {
                Thread own = new Thread(() => run());
                own.SetApartmentState(ApartmentState.STA);
                own.Start();
            }
            else
            {
                actions.Add(run);
            }
            Assert.True(done.WaitOne(60000));
            Assert.Null(error);
            return messages;
        }

        /// <summary>
        /// Acts on the first shown form of type T that matches (for dialogs the code opens modally); the run stops the
        /// waits it leaves.
        /// </summary>
        public static void When<T>(Action<T> action, Func<T, bool> match = null) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            waits.Add(timer);
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (form != null)
                {
                    timer.Stop();
                    action(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Types the file name into Mono's file dialog and clicks its button (Open or Save).
        /// </summary>
        public static void Pick(Form dialog, string file, string button)
        {
            List<Control> all = new List<Control>();
            Action<Control> walk = null;
            walk = c => { all.Add(c); foreach (Control child in c.Controls) walk(child); };
            walk(dialog);
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        }

        public class Preview
        {
            public string Title;
            public Dictionary<string, string> Parameters = new Dictionary<string, string>();
            public List<DataTable> Tables = new List<DataTable>();
        }

        /// <summary>
        /// Clicks, then reads and closes the FastReport preview the click opens.
        /// </summary>
        public static Preview Print(Action click)
        {
            Preview preview = null;
            When<Form>(form =>
            {
                preview = new Preview { Title = form.Text };
                foreach (string item in form.Controls.OfType<ListBox>().SelectMany(l => l.Items.Cast<string>()))
                {
                    preview.Parameters[item.Substring(0, item.IndexOf(" = "))] = item.Substring(item.IndexOf(" = ") + 3);
                }
                preview.Tables.AddRange(form.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => (DataTable)((DataGridView)p.Controls[0]).DataSource));
                form.Close();
            }, f => f.GetType() == typeof(Form));
            click();
            Assert.NotNull(preview);
            return preview;
        }

        public static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }
    }
}
