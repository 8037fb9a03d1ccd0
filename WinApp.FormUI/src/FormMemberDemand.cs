/*
 * Base form for member windows. It keeps the latest member sent by the MemberCard update event and
 * calls a hook that subclasses override. While the form is active, it registers Ctrl+F12 (id 1)
 * and Escape (id 2) as hotkeys, and it removes them on deactivate. Hotkey messages arrive through
 * WndProc and are sent on to ProcessHotkey.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinApp.FormUI;
using Fx.Common;
using System.Collections;

namespace WinApp.FormUI
{
    /// <summary>
    /// 会员需求窗口
    /// </summary>
    public class FormMemberDemand : Form
    {
        /// <summary>
        /// Static, so all instances share it: hotkey id maps to window handle, and any form's
        /// deactivate clears every entry.
        /// </summary>
        private static Hashtable registeredHotKeys;

        protected Data.Entity.ModelMember member;

        static FormMemberDemand()
        {
            registeredHotKeys = new Hashtable();
        }

        public FormMemberDemand()
        {
            this.Load += new EventHandler(this.FormMemberDemand_Load);
            this.Activated += new EventHandler(this.FormMemberDemand_Activated);
            this.Deactivate += new EventHandler(this.FormMemberDemand_Deactivate);
            MemberCard.UpdateEvent += new MemberCard.UpdateEventHandler(this.UpdateEventHandler);
        }

        private void UpdateEventHandler(Data.Entity.ModelMember m)
        {
            this.member = m;
            this.OnMemberUpdate();
        }

        /// <summary>
        /// Runs after the member field has been set to the new member.
        /// </summary>
        protected virtual void OnMemberUpdate()
        {
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // A new delegate with the same target and method still unsubscribes. Without this, the
            // static event keeps calling this form after it closes.
            MemberCard.UpdateEvent -= new MemberCard.UpdateEventHandler(this.UpdateEventHandler);
        }

        private void FormMemberDemand_Load(object sender, EventArgs e)
        {
            if (base.Owner != null)
            {
                Program.SetStartPosition(this);
            }
        }

        protected void AddHotKey(IntPtr hWnd, int id, HotKey.KeyModifiers fsModifiers, Keys vk)
        {
            try
            {
                // Hashtable.Add throws on a duplicate id, which is swallowed, so registration
                // below still happens on every activation.
                registeredHotKeys.Add(id, hWnd);
            }
            catch
            {
            }
            HotKey.AddHotKey(hWnd, id, fsModifiers, vk);
        }

        protected void RemoveHotKey()
        {
            ArrayList hko = new ArrayList();
            foreach (DictionaryEntry de in registeredHotKeys)
            {
                HotKey.RemoveHotKey((IntPtr)de.Value, int.Parse(de.Key.ToString()));
                hko.Add(de.Key);
            }
            // Keys are removed after the loop because changing a Hashtable while enumerating it
            // throws.
            foreach (object obj in hko)
            {
                registeredHotKeys.Remove(obj);
            }
        }

        private void FormMemberDemand_Activated(object sender, EventArgs e)
        {
            this.AddHotKey(this.Handle, 1, HotKey.KeyModifiers.Ctrl, Keys.F12);
            this.AddHotKey(this.Handle, 2, HotKey.KeyModifiers.None, Keys.Escape);
        }

        private void FormMemberDemand_Deactivate(object sender, EventArgs e)
        {
            this.RemoveHotKey();
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // WM_HOTKEY: WParam holds the registered id, so the string is "1" or "2".
                case 0x312:
                    this.ProcessHotkey(m.WParam.ToString());
                    break;
            }
            base.WndProc(ref m);
        }

        public virtual void ProcessHotkey(string hotKeyID)
        {
            if (hotKeyID != null)
            {
                // "1" (Ctrl+F12) shows the lock screen modally; any other id, such as "2"
                // (Escape), closes the form.
                if (hotKeyID == "1")
                {
                    new FormLockScreen().ShowDialog();
                }
                else
                {
                    this.Close();
                }
            }
        }
    }
}
