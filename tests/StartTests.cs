/*
 * Tests that drive the login and exit forms the way a user would, with every step run through
 * Ui.Run so the forms live on the shared UI thread and any message boxes they open are answered
 * and their texts collected. The DatabaseTest base constructor makes sure the database and report
 * templates exist first. The login test types credentials and clicks the login button, checking
 * the static LoginUser.Current after each attempt. The exit test points the backup folder at a new
 * temporary directory and, once the exit form closes, checks that exactly one backup file was
 * written there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
        [Fact]
        public void LoginRefusesAWrongPasswordAndEntersWithTheRightOne()
        {
            // Cleared so that a login left over from another test cannot satisfy the null check
            // after the wrong password.
            LoginUser.Current = null;
            List<string> messages = Ui.Run(() =>
            {
                FormLogin login = new FormLogin();
                ((Form)login).Show();
                login.Controls.Find("txtAccount", true)[0].Text = "admin";
                login.Controls.Find("txtPassword", true)[0].Text = "wrong";
                Ui.Click(login, "btnLogin");
                Assert.Null(LoginUser.Current);
                login.Controls.Find("txtPassword", true)[0].Text = "admin";
                Ui.Click(login, "btnLogin");
                Assert.Equal(DialogResult.OK, login.DialogResult);
            });
            // The refusal shows a message box; Ui.Run's timer closed it with its default answer
            // and returned its text here.
            Assert.Contains(messages, m => m.Contains("用户名或密码错误"));
            Assert.Equal("admin", LoginUser.Current.Account);
        }

        [Fact]
        public void ExitBacksTheDatabaseUpToTheSettingsFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "iMS-backup-" + Guid.NewGuid().ToString("N"));
            SysConfig.Misc.BackupPath = folder;
            Ui.Run(() =>
            {
                FormExit exit = new FormExit();
                // The click has to wait for Shown, because Application.Run blocks until the form
                // closes.
                exit.Shown += delegate { Ui.Click(exit, "btnYes"); };
                Application.Run(exit);
            }, exits: true);
            string backup = Directory.GetFiles(folder, "iMS_*.bak").Single();
            // Only the sizes are compared, so the backup must be a byte-for-byte copy of the
            // database file.
            Assert.Equal(File.ReadAllBytes(DBConstConfig.DBPath + DBConstConfig.DBFile).Length, new FileInfo(backup).Length);
            Directory.Delete(folder, true);
        }
    }
}
