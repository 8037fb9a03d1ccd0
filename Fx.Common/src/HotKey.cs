/*
 * Gives Windows Forms programs hot keys without registering them with the system. AddHotKey stores
 * the window handle, modifiers and key under an id and installs a message filter on first use; the
 * filter checks each key-down message the application pumps, and when one matches a stored hot key
 * it hands a hot-key message carrying the id to that window's WndProc and swallows the key. Only
 * messages passing through this application's message loop are seen.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace Fx.Common
{
    /// <summary>
    /// 程序内热键：按键消息经消息筛选器取出，以热键消息(786, WParam 为热键ID)交给注册的窗口
    /// </summary>
    public static class HotKey
    {
        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }

        private const int WM_HOTKEY = 786;
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;
        private static readonly Hashtable hotKeys = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// WndProc is protected, so it is reached through reflection to deliver the message
        /// straight to the target control.
        /// </summary>
        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
        /// <summary>
        /// Keeps the filter from being added more than once across calls to AddHotKey.
        /// </summary>
        private static bool filterAdded;

        public static bool AddHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk)
        {
            if (!filterAdded)
            {
                Application.AddMessageFilter(new HotKeyFilter());
                filterAdded = true;
            }
            // Re-adding an id replaces its earlier entry, even for a different window; the method
            // returns true in every case.
            hotKeys[id] = new object[] { hWnd, fsModifiers, vk };
            return true;
        }

        public static bool RemoveHotKey(IntPtr hWnd, int id)
        {
            object[] hotKey = hotKeys[id] as object[];
            // Removal succeeds only when the id is registered to the given window.
            if (hotKey == null || (IntPtr)hotKey[0] != hWnd)
            {
                return false;
            }
            hotKeys.Remove(id);
            return true;
        }

        private class HotKeyFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                {
                    return false;
                }
                // Masks off the modifier bits so only the key code is compared.
                Keys key = (Keys)(int)m.WParam & Keys.KeyCode;
                KeyModifiers modifiers = KeyModifiers.None;
                // Modifiers come from the current keyboard state, not the message; the Windows key
                // is never read, so a hot key stored with WindowsKey never matches.
                if ((Control.ModifierKeys & Keys.Control) != 0) modifiers |= KeyModifiers.Ctrl;
                if ((Control.ModifierKeys & Keys.Alt) != 0) modifiers |= KeyModifiers.Alt;
                if ((Control.ModifierKeys & Keys.Shift) != 0) modifiers |= KeyModifiers.Shift;
                // Loops over a copy so hot keys can be added or removed while this runs.
                foreach (DictionaryEntry entry in new Hashtable(hotKeys))
                {
                    object[] hotKey = (object[])entry.Value;
                    Control window = Control.FromHandle((IntPtr)hotKey[0]);
                    // An entry whose handle no longer maps to a control is skipped and stays
                    // stored.
                    if ((KeyModifiers)hotKey[1] == modifiers && (Keys)hotKey[2] == key && window != null)
                    {
                        Message hotKeyMessage = Message.Create(window.Handle, WM_HOTKEY, (IntPtr)(int)entry.Key, IntPtr.Zero);
                        // BeginInvoke queues the call on the window's UI thread, so delivery
                        // happens after the current message is handled.
                        window.BeginInvoke((MethodInvoker)delegate { wndProc.Invoke(window, new object[] { hotKeyMessage }); });
                        // True stops the key from reaching the focused control; keys that match
                        // nothing pass through.
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
