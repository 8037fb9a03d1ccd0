/*
 * A base form that checks a privilege before it opens and manages global hotkeys while it is
 * active. Show and ShowDialog call HasPriviledge, which asks LoginUser.Current about the form's
 * short type name, and they show a message box instead of opening when that check fails. Activated
 * registers hotkeys and records each id against the window handle in a static table shared by
 * every FormSkin. Deactivate unregisters every recorded entry and clears the table. WndProc passes
 * each hotkey message's id to ProcessHotkey, which locks the screen, closes the form or opens
 * help.
 */
using System;
using System.Collections.Generic;
using Fx.Common;

namespace WinApp.FormUI
{
    public class FormSkin:Forms.IMForm
    {
        /// <summary>
        /// Maps hotkey id to window handle. It is static, so all FormSkin forms share it, and each
        /// id holds one handle at a time.
        /// </summary>
        private static System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
        public FormSkin()
        {
            this.Load += new EventHandler(FormModal_Load);
            this.Activated += new EventHandler(FormModal_Activated);
            this.Deactivate += new EventHandler(FormModal_Deactivate);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }

        protected virtual bool HasPriviledge()
        {
            string generalFormName = this.GetType().ToString();
            // Keeps the text after the last dot, so "WinApp.FormUI.FormMain" gives "FormMain".
            generalFormName = generalFormName.Substring(generalFormName.LastIndexOf(".") + 1);
            return LoginUser.Current.HasPrivilege(generalFormName);
        }

        private void FormModal_Load(object sender, EventArgs e)
        {
            if (this.Owner != null)
            {
                // Runs only for owned forms, so unowned forms keep CenterParent from the
                // constructor.
                Program.SetStartPosition(this);
            }
        }


        /// <summary>
        /// These methods hide the base methods with new instead of overriding them, so a call made
        /// through a base-class reference skips the privilege check.
        /// </summary>
        public new void Show(System.Windows.Forms.IWin32Window owner)
        {
            if (this.HasPriviledge())
            {
                base.Show(owner);
            }
            else
            {
                CustomMessageBox.Show("对不起,操作权限不足!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        public new void Show()
        {
            if (this.HasPriviledge())
            {
                base.Show();
            }
            else
            {
                CustomMessageBox.Show("对不起,操作权限不足!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Returns void, so callers read this.DialogResult after the dialog closes.
        /// </summary>
        public new void ShowDialog(System.Windows.Forms.IWin32Window owner)
        {
            if (this.HasPriviledge())
            {
                base.ShowDialog(owner);
            }
            else
            {
                CustomMessageBox.Show("对不起,操作权限不足!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }

        public new void ShowDialog()
        {
            if (this.HasPriviledge())
            {
                base.ShowDialog();
            }
            else
            {
                CustomMessageBox.Show("对不起,操作权限不足!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 添加热键
        /// </summary>
        protected void AddHotKey(IntPtr hWnd, int id, HotKey.KeyModifiers fsModifiers, System.Windows.Forms.Keys vk)
        {
            try
            {
                // Hashtable.Add throws on a duplicate id, and the exception is swallowed, so the
                // first handle stays recorded while HotKey.AddHotKey still runs for the new one.
                FormSkin.hashtable.Add(id, hWnd);
            }
            catch
            {	//do nothing
            }
            HotKey.AddHotKey(hWnd, id, fsModifiers, vk);
        }

        /// <summary>
        /// 删除热键
        /// </summary>
        protected void RemoveHotKey()
        {
            // Keys are collected first and removed afterwards, because removing from a Hashtable
            // while enumerating it throws InvalidOperationException.
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            foreach (System.Collections.DictionaryEntry dictionaryEntry in FormSkin.hashtable)
            {
                HotKey.RemoveHotKey((IntPtr)dictionaryEntry.Value, int.Parse(dictionaryEntry.Key.ToString()));
                arrayList.Add(dictionaryEntry.Key);
            }
            foreach (object current in arrayList)
            {
                FormSkin.hashtable.Remove(current);
            }
        }
        private void FormModal_Activated(object sender, EventArgs e)
        {
            //基本统一功能
            this.AddHotKey(this.Handle, 1, HotKey.KeyModifiers.Ctrl, System.Windows.Forms.Keys.F12);//锁屏热键
            // Escape is left off for these two forms by comparing full type-name strings, so
            // renaming or moving either class would change which forms close on Escape.
            if (this.GetType().ToString() != "WinApp.FormUI.FormMain" && this.GetType().ToString() != "WinApp.FormUI.FormLogin")
            {
            this.AddHotKey(this.Handle, 2, HotKey.KeyModifiers.None, System.Windows.Forms.Keys.Escape);
            }
            this.AddHotKey(this.Handle, 3, HotKey.KeyModifiers.None, System.Windows.Forms.Keys.F1);
        }
        private void FormModal_Deactivate(object sender, EventArgs e)
        {
            this.RemoveHotKey();
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            int msg = m.Msg;
            // 786 is 0x0312, the Windows WM_HOTKEY message, and its WParam carries the id passed
            // at registration.
            if (msg == 786)//热键消息
            {
                string hotKeyID = m.WParam.ToString();
                this.ProcessHotkey(hotKeyID);
            }
            //调用可能被重写的 WndProc。
            base.WndProc(ref m);
        }

        /// <summary>
        /// Ids arrive as strings, and unknown or null ids do nothing. This class registers only ids
        /// 1 to 3, but ids 4 and 5 also close the form.
        /// </summary>
        public virtual void ProcessHotkey(string hotKeyID)
        {
            if (hotKeyID == null)
            {
                return;
            }
            if (hotKeyID == "1")//锁屏
            {
                FormUI.FormLockScreen lockscreen = new FormUI.FormLockScreen();
                // Modal, so this handler returns only after the lock screen closes.
                lockscreen.ShowDialog();
                return;
            }
            if (hotKeyID == "2")//关闭当前页面
            {
                this.Close();
                return;
            }
            if (hotKeyID == "3")//帮助
            {
                try
                {
                    // Relative path, so it resolves against the current working directory. Any
                    // failure here gives the not-found message.
                    System.Diagnostics.Process.Start("help.chm");
                }
                catch
                {
                    CustomMessageBox.Show("未找到帮助文档!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                return;
            }
            if (hotKeyID == "4" || hotKeyID == "5")
            {
                this.Close();
                return;
            }
        }
    }
}
