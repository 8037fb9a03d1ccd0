using System;
using System.Collections.Generic;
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
        /// <summary>
        /// Runs the action on its own UI thread; message boxes it opens are answered (Yes by default) and their texts
        /// returned; the forms it leaves open are disposed.
        /// </summary>
        public static List<string> Run(Action action, DialogResult answer = DialogResult.Yes)
        {
            List<string> messages = new List<string>();
            Exception error = null;
            Thread thread = new Thread(() =>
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
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000));
            Assert.Null(error);
            return messages;
        }

        public static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }
    }
}
