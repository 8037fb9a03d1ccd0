// Stand-in for the card reader library's keyboard hook (BardCodeHooK): the real one hooks the Windows keyboard
// (SetWindowsHookEx) to catch swipe cards and barcode scanners. Here it watches this program's own key messages
// through a Windows Forms message filter: keys typed in a quick burst ending with Enter are a scan, F-keys are hotkeys.
using System;
using System.Text;
using System.Windows.Forms;

namespace WinApp.ICCard
{
    public class BardCodeHooK : IMessageFilter
    {
        public delegate void BardCodeDeletegate(BarCodes barCode);
        public delegate void HotKeyDeletegate(int keyCode);
        public event BardCodeDeletegate BarCodeEvent;
        public event HotKeyDeletegate HotKeyEvent;

        public struct BarCodes
        {
            public bool IsValid;
            public string BarCode;
        }

        private const int WM_KEYDOWN = 0x100;
        private const int WM_CHAR = 0x102;
        // 扫描枪两次按键间隔不超过50毫秒
        private const int ScanInterval = 50;
        private readonly StringBuilder buffer = new StringBuilder();
        private DateTime last = DateTime.MinValue;

        public void Start()
        {
            Application.AddMessageFilter(this);
        }

        public void Stop()
        {
            Application.RemoveMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN)
            {
                int key = m.WParam.ToInt32();
                if (key >= (int)Keys.F1 && key <= (int)Keys.F12 && HotKeyEvent != null)
                {
                    HotKeyEvent(key);
                }
            }
            else if (m.Msg == WM_CHAR)
            {
                char c = (char)m.WParam.ToInt32();
                DateTime now = DateTime.Now;
                if ((now - last).TotalMilliseconds > ScanInterval)
                {
                    buffer.Length = 0;
                }
                last = now;
                if (c == '\r')
                {
                    if (buffer.Length > 3 && BarCodeEvent != null)
                    {
                        BarCodeEvent(new BarCodes { IsValid = true, BarCode = buffer.ToString() });
                    }
                    buffer.Length = 0;
                }
                else if (!char.IsControl(c))
                {
                    buffer.Append(c);
                }
            }
            return false;
        }
    }
}
