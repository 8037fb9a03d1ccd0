using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fx.DbHelper;
using WinApp.FormUI;
using Xunit;

namespace iMS.Tests
{
    /// <summary>
    /// The start as a user runs it: the forms are shown (Xvfb) and their buttons clicked.
    /// </summary>
    public class StartTests : DatabaseTest
    {
        /// <summary>
        /// Runs the action on its own UI thread; message boxes it opens are closed and their texts returned.
        /// </summary>
        private static List<string> RunForm(Action action)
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
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000));
            Assert.Null(error);
            return messages;
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndEntersWithTheRightOne()
        {
            LoginUser.Current = null;
            List<string> messages = RunForm(() =>
            {
                FormLogin login = new FormLogin();
                ((Form)login).Show();
                login.Controls.Find("txtAccount", true)[0].Text = "admin";
                login.Controls.Find("txtPassword", true)[0].Text = "wrong";
                Click(login, "btnLogin");
                Assert.Null(LoginUser.Current);
                login.Controls.Find("txtPassword", true)[0].Text = "admin";
                Click(login, "btnLogin");
                Assert.Equal(DialogResult.OK, login.DialogResult);
            });
            Assert.Contains(messages, m => m.Contains("用户名或密码错误"));
            Assert.Equal("admin", LoginUser.Current.Account);
        }

        [Fact]
        public void ExitBacksTheDatabaseUpToTheSettingsFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "iMS-backup-" + Guid.NewGuid().ToString("N"));
            SysConfig.Misc.BackupPath = folder;
            RunForm(() =>
            {
                FormExit exit = new FormExit();
                ((Form)exit).Show();
                Click(exit, "btnYes");
            });
            string backup = Directory.GetFiles(folder, "iMS_*.bak").Single();
            Assert.Equal(File.ReadAllBytes(DBConstConfig.DBPath + DBConstConfig.DBFile).Length, new FileInfo(backup).Length);
            Directory.Delete(folder, true);
        }
    }
}
