/*
 * A card-number input box that fills itself from a keyboard hook. On load it starts a BardCodeHooK
 * and subscribes to its barcode and hotkey events; disposing the control stops the hook. A valid
 * scan is marshalled to the UI thread, empties any focused plain TextBox and replaces this box's
 * text. F2 either opens FormICCardMgr, whose Completed callback writes the card id back, or
 * focuses and selects the box.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WinApp.FormUI.Common;
using WinApp.ICCard;

namespace WinApp.FormUI.Controls
{
    public partial class SwingInput : UserControl
    {
        [DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = CharSet.Auto)]
        internal static extern IntPtr GetFocus();

        /// <summary>
        /// Reads and writes go straight to the inner text box, so the UserControl's own Text is not
        /// used.
        /// </summary>
        public override string Text
        {
            get { return this.m_CardId.Text; }
            set { this.m_CardId.Text = value; }
        }

        public void SelectAll()
        {
            this.m_CardId.SelectAll();
        }

        public new void Focus()
        {
            this.m_CardId.Focus();
        }

        private BardCodeHooK BarCode = new BardCodeHooK();

        public SwingInput()
        {
            InitializeComponent();
            this.Load += new EventHandler(this.SwingInput_Load);
            this.Disposed += new EventHandler(this.SwingInput_Disposed);
        }

        private void SwingInput_Disposed(object sender, EventArgs e)
        {
            BarCode.Stop();
        }

        private void SwingInput_Load(object sender, EventArgs e)
        {
            BarCode.Start();
            BarCode.BarCodeEvent += new BardCodeHooK.BardCodeDeletegate(BarCode_BarCodeEvent);
            BarCode.HotKeyEvent += new BardCodeHooK.HotKeyDeletegate(HotKey_Handler);

            // With OnlyPlushCard set, typing is blocked, but scans and SetCardID still change the
            // text because they set Text in code.
            this.m_CardId.ReadOnly = SysConfig.Membership.OnlyPlushCard;
        }

        private void HotKey_Handler(int keyCode)
        {
            // Only F2 is handled; every other key code is ignored.
            switch (keyCode)
            {
                case (int)Keys.F2:
                    if (SysConfig.ICCard.Sys_UseICCard != ICCardType.无)
                    {
                        FormICCardMgr form = new FormICCardMgr();
                        form.Completed += SetCardID;
                        form.Show();
                    }
                    else
                    {
                        this.m_CardId.Focus();
                        this.m_CardId.SelectAll();
                    }
                    break;
            }
        }

        private void SetCardID(string cardId)
        {
            this.m_CardId.Text = cardId;
        }

        void BarCode_BarCodeEvent(BardCodeHooK.BarCodes barCode)
        {
            ShowInfo(barCode);
        }

        private delegate void ShowInfoDelegate(BardCodeHooK.BarCodes barCode);

        private void ShowInfo(BardCodeHooK.BarCodes barCode)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues this same method on the UI thread and returns at once, so the
                // hook's thread does not wait for the update.
                this.BeginInvoke(new ShowInfoDelegate(ShowInfo), new object[] { barCode });
                return;
            }
            else
            {
                if (barCode.IsValid)
                {
                    bool focus = this.Parent.ContainsFocus;
                    Control ctl = GetFocusedControl();
                    // The exact type check skips TextBox subclasses. m_CardId is itself a TextBox,
                    // so if it holds focus it is cleared here too before being refilled.
                    if (ctl != null && ctl.GetType() == typeof(TextBox))
                    {
                        (ctl as TextBox).Text = string.Empty;
                    }

                    this.m_CardId.Focus();
                    // Clearing first makes TextChanged fire even when the same code is scanned
                    // twice in a row.
                    this.m_CardId.Text = string.Empty;
                    this.m_CardId.Text = barCode.BarCode;
                    this.m_CardId.SelectAll();
                }
            }
        }

        /// <summary>
        /// Returns null when the calling thread has no focused window or the handle belongs to no
        /// WinForms control.
        /// </summary>
        private Control GetFocusedControl()
        {
            Control focusedControl = null;
            IntPtr focusedHandle = GetFocus();
            if (focusedHandle != IntPtr.Zero)
            {
                focusedControl = Control.FromChildHandle(focusedHandle);
            }
            return focusedControl;
        }
    }
}
