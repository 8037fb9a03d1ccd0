/*
 * Shows a live camera preview through a Video for Windows capture window placed inside a panel,
 * lets the user take a still, and saves the chosen still as a JPEG. Load opens the camera. F4
 * switches between taking a snapshot and clearing it; the snapshot comes through the clipboard, is
 * scaled, and is shown in a picture box laid over the preview. F5 saves the snapshot, passes its
 * path to CameraPhotoSelected subscribers and closes the form. F6 opens the capture settings once
 * connected. The handle iDevice is shared by every step and is destroyed when the form closes.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Fx.Common;

namespace WinApp.FormUI.FormsMember
{
    /// <summary>
    /// Overrides ProcessHotkey from FormSkin so that F4, F5 and F6 reach the same handlers as the
    /// buttons.
    /// </summary>
    public class Camera : FormSkin
    {
        /// <summary>
        /// Handles are passed as 32-bit ints here, so callers narrow window handles with ToInt32.
        /// </summary>
        [DllImport("avicap32.dll")]
        public static extern int capCreateCaptureWindowA([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpszWindowName, int dwStyle, int x, int y, int nWidth, short nHeight, int hWndParent, int nID);
        [DllImport("User32.dll")]
        public static extern bool DestroyWindow(int hndw);
        /// <summary>
        /// Every call in this class passes 0 as lParam.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int SendMessageA(int hwnd, int wMsg, int wParam, [MarshalAs(UnmanagedType.AsAny)] object lParam);
        [DllImport("User32.dll")]
        public static extern int SetWindowPos(int hwnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);

        //视频窗口的句柄
        private int iDevice = 0;

        //窗口显示区域
        private System.Windows.Forms.Panel videoWindow;

        //抓图显示区域
        private System.Windows.Forms.PictureBox pictureBox_Show;

        //抓图按钮
        private Forms.IMButton btnCamera;

        //设置视频按钮
        private Forms.IMButton button_SetUP;

        //确认按钮
        private Forms.IMButton button_Selected;

        private Forms.IMButton button_Close;

        //是否连接摄像头
        public bool isOpen;

        //窗口宽度 
        private readonly int videoWidth;

        //窗口高度 
        private readonly int videoHeight;

        //摄像头设备序号
        private int deviceIndex = 0;

        //视频窗口名称
        private string windowName;

        /// <summary>
        /// Backing delegate for the CameraPhotoSelected event; it is null while nobody subscribes.
        /// </summary>
        private Action<string> cameraPhotoSelected;

        public string fileName = "*";
        /// <summary>
        /// Target size for the snapshot in btnCamera_Click; callers may change it before a picture
        /// is taken.
        /// </summary>
        public int width = 400;
        public int height = 300;

        /// <summary>
        /// 初始化界面组件
        /// </summary>
        public Camera()
        {
            InitializeComponent();
            // Read after InitializeComponent, so this is the designer size of 400x300; later panel
            // resizes do not change the preview size.
            videoWidth = videoWindow.Width;
            videoHeight = videoWindow.Height;
        }

        private void InitializeComponent()
        {
            this.btnCamera = new Forms.IMButton();
            this.button_SetUP = new Forms.IMButton();
            this.videoWindow = new System.Windows.Forms.Panel();
            this.pictureBox_Show = new System.Windows.Forms.PictureBox();
            this.button_Selected = new Forms.IMButton();
            this.button_Close = new Forms.IMButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Show)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCamera
            // 
            this.btnCamera.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCamera.Location = new System.Drawing.Point(50, 348);
            this.btnCamera.Name = "btnCamera";
            this.btnCamera.Size = new System.Drawing.Size(75, 23);
            this.btnCamera.TabIndex = 0;
            this.btnCamera.TabStop = false;
            this.btnCamera.Text = "拍照(F4)";
            this.btnCamera.UseVisualStyleBackColor = true;
            this.btnCamera.Click += new System.EventHandler(this.btnCamera_Click);
            // 
            // button_SetUP
            // 
            this.button_SetUP.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button_SetUP.Location = new System.Drawing.Point(212, 348);
            this.button_SetUP.Name = "button_SetUP";
            this.button_SetUP.Size = new System.Drawing.Size(75, 23);
            this.button_SetUP.TabIndex = 1;
            this.button_SetUP.TabStop = false;
            this.button_SetUP.Text = "设置(F6)";
            this.button_SetUP.UseVisualStyleBackColor = true;
            this.button_SetUP.Click += new System.EventHandler(this.button_SetUP_Click);
            // 
            // videoWindow
            // 
            this.videoWindow.Location = new System.Drawing.Point(11, 42);
            this.videoWindow.Name = "videoWindow";
            this.videoWindow.Size = new System.Drawing.Size(400, 300);
            this.videoWindow.TabIndex = 4;
            // 
            // pictureBox_Show
            // 
            this.pictureBox_Show.Location = new System.Drawing.Point(11, 42);
            this.pictureBox_Show.Name = "pictureBox_Show";
            this.pictureBox_Show.Size = new System.Drawing.Size(400, 300);
            this.pictureBox_Show.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox_Show.TabIndex = 0;
            this.pictureBox_Show.TabStop = false;
            this.pictureBox_Show.Visible = false;
            // 
            // button_Selected
            // 
            this.button_Selected.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button_Selected.Enabled = false;
            this.button_Selected.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Selected.Location = new System.Drawing.Point(131, 348);
            this.button_Selected.Name = "button_Selected";
            this.button_Selected.Size = new System.Drawing.Size(75, 23);
            this.button_Selected.TabIndex = 5;
            this.button_Selected.TabStop = false;
            this.button_Selected.Text = "选定(F5)";
            this.button_Selected.UseVisualStyleBackColor = true;
            this.button_Selected.Click += new System.EventHandler(this.button_Selected_Click);
            // 
            // button_Close
            // 
            this.button_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button_Close.Location = new System.Drawing.Point(293, 348);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 23);
            this.button_Close.TabIndex = 6;
            this.button_Close.TabStop = false;
            this.button_Close.Text = "关闭(Esc)";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // Camera
            // 
            this.ClientSize = new System.Drawing.Size(423, 380);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Selected);
            this.Controls.Add(this.videoWindow);
            this.Controls.Add(this.pictureBox_Show);
            this.Controls.Add(this.button_SetUP);
            this.Controls.Add(this.btnCamera);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Camera";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "视频拍照";
            this.Activated += new System.EventHandler(this.Camera_Activated);
            this.FormClosing += new FormClosingEventHandler(this.Camera_FormClosing);
            this.Load += new System.EventHandler(this.Camera_Load);
            this.Controls.SetChildIndex(this.btnCamera, 0);
            this.Controls.SetChildIndex(this.button_SetUP, 0);
            this.Controls.SetChildIndex(this.pictureBox_Show, 0);
            this.Controls.SetChildIndex(this.videoWindow, 0);
            this.Controls.SetChildIndex(this.button_Selected, 0);
            this.Controls.SetChildIndex(this.button_Close, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Show)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 开启摄像头
        /// </summary>
        private void OpenCamera()
        {
            // openNum is shared across the recursive calls, which bounds the retries.
            openNum++;

            deviceIndex = 0;
            // The window name is the device index as text, here "0".
            windowName = deviceIndex.ToString();
            // The capture window is a visible child of the video panel; only handle 0 is checked
            // afterwards.
            iDevice = capCreateCaptureWindowA(ref windowName, 0x40000000 | 0x10000000, 0, 0, 640, 480, videoWindow.Handle.ToInt32(), 0);
            // A result of 0 means the driver did not connect and isOpen stays false.
            if (SendMessageA(iDevice, 0x40A, deviceIndex, 0) > 0)//建立播放窗口
            {
                SendMessageA(iDevice, 0x435, -1, 0);
                SendMessageA(iDevice, 0x434, 66, 0);
                SendMessageA(iDevice, 0x432, -1, 0);
                // Sizes the preview to the panel size read in the constructor, not to the 640x480
                // it was created at.
                SetWindowPos(iDevice, 1, 0, 0, videoWidth, videoHeight, 6);
                // Only the settings button checks isOpen; taking a snapshot checks the clipboard
                // instead.
                isOpen = true;
            }
            else
            {
                // openNum is never reset, so at most three extra tries happen in the form's
                // lifetime, counting recursive calls.
                if (openNum <= 3)
                {
                    // Example: attempts raise openNum to 1, 2, 3 and 4, and the fourth failure
                    // stops the recursion. Each retry creates a new capture window, and iDevice
                    // keeps only the last handle.
                    OpenCamera();
                }
            }
        }

        /// <summary>
        /// 连接摄像头及抓图
        /// </summary>
        private void btnCamera_Click(object sender, System.EventArgs e)
        {
            // The button text doubles as state: "清除(F4)" means a snapshot is showing and this
            // press discards it.
            if (btnCamera.Text == "清除(F4)")
            {
                pictureBox_Show.Visible = false;
                pictureBox_Show.Image = null;
                // Restores the live preview under the hidden picture box.
                videoWindow.Visible = true;
                btnCamera.Text = "拍照(F4)";
                // Disabling the button also makes F5 a no-op once the image is null, through the
                // check in button_Selected_Click.
                button_Selected.Enabled = false;
                return;
            }
            try
            {
                // The snapshot is read back through the system clipboard, so whatever was on it is
                // replaced.
                SendMessageA(iDevice, 1054, 0, 0);
                IDataObject data = Clipboard.GetDataObject();
                // No bitmap on the clipboard is taken to mean the camera is not running.
                if (data.GetDataPresent(typeof(System.Drawing.Bitmap)))
                {
                    System.Drawing.Image image = (System.Drawing.Image)data.GetData(typeof(System.Drawing.Bitmap));
                    // Scaled to width x height, 400x300 by default, whatever the device
                    // resolution.
                    System.Drawing.Image bitmap = image.GetThumbnailImage(width, height, null, System.IntPtr.Zero);
                    pictureBox_Show.Image = bitmap;
                    pictureBox_Show.Visible = true;
                    // Matches the picture box to the panel so the stretched snapshot covers
                    // exactly the preview area.
                    pictureBox_Show.Size = videoWindow.Size;
                    videoWindow.Visible = false;
                    button_Selected.Enabled = true;
                    btnCamera.Text = "清除(F4)";
                }
                else
                {
                    CustomMessageBox.Show("摄像头没有开启,不能抓图,请开启摄像头!", "提示信息", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            catch
            {
                // Any exception, including failure to open the clipboard, ends here.
                MessageBox.Show("抓取图像时出现错误!", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }


        //选定图片
        private void button_Selected_Click(object sender, System.EventArgs e)
        {
            // F5 reaches this handler even while the button is disabled, so this check is what
            // blocks saving without a snapshot.
            if (pictureBox_Show.Image == null)
            {
                return;
            }
            // Name is the time down to hundredths of a second, so two saves within one hundredth
            // overwrite each other.
            string photoName = DateTime.Now.ToString("yyMMddHHmmssff") + ".jpg";
            // The leading backslash joins directly onto Application.StartupPath, which has no
            // trailing separator.
            string photoFolder = "\\Photo\\";
            if (!System.IO.Directory.Exists(Application.StartupPath + photoFolder))
            {
                System.IO.Directory.CreateDirectory(Application.StartupPath + photoFolder);
            }
            // Saves the scaled thumbnail shown on screen, not the full-size frame.
            pictureBox_Show.Image.Save(Application.StartupPath + photoFolder + photoName,
                System.Drawing.Imaging.ImageFormat.Jpeg);
            if (cameraPhotoSelected != null)
            {
                // Subscribers get the path relative to the startup folder, such as
                // \Photo\<name>.jpg, not the full path.
                cameraPhotoSelected(photoFolder + photoName);
            }
            // Closing raises FormClosing, which destroys the capture window.
            this.Close();
        }

        //设置视频
        private void button_SetUP_Click(object sender, System.EventArgs e)
        {
            // isOpen is set only when OpenCamera connected, so after failed attempts this shows
            // the message instead.
            if (isOpen)
            {
                SendMessageA(iDevice, 1066, 0, 0);
            }
            else
            {
                CustomMessageBox.Show("摄像头没有开启,不能设置,请开启摄像头!", "提示信息", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        //初始化开启视频
        private void Camera_Load(object sender, System.EventArgs e)
        {
            OpenCamera();
        }

        //关闭窗口
        private void Camera_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Frees the capture window so the device is not left bound after the dialog closes.
            DestroyWindow(iDevice);
        }


        /// <summary>
        /// Counts OpenCamera attempts for the form's lifetime.
        /// </summary>
        private int openNum = 0;

        /// <summary>
        /// Raised with the saved photo path just before the dialog closes.
        /// </summary>
        public event Action<string> CameraPhotoSelected
        {
            // Subscribers are called from button_Selected_Click on the UI thread before the form
            // closes.
            add { cameraPhotoSelected += value; }
            remove { cameraPhotoSelected -= value; }
        }

        private void Camera_Activated(object sender, System.EventArgs e)
        {
            // Registered on every activation; the ids match the cases in ProcessHotkey.
            AddHotKey(base.Handle, 30, HotKey.KeyModifiers.None, Keys.F4);
            AddHotKey(base.Handle, 31, HotKey.KeyModifiers.None, Keys.F5);
            AddHotKey(base.Handle, 32, HotKey.KeyModifiers.None, Keys.F6);
        }

        /// <summary>
        /// Hotkey ids arrive as strings. Null returns early, and any id other than 30, 31 or 32
        /// does nothing here.
        /// </summary>
        public override void ProcessHotkey(string hotKeyID)
        {
            base.ProcessHotkey(hotKeyID);
            if (hotKeyID == null)
                return;
            switch (hotKeyID)
            {
                case "30":
                    // Hotkeys call the click handlers directly, so each handler must not use
                    // sender or e.
                    btnCamera_Click(null, null);
                    break;
                case "31":
                    // Saves and closes, like the F5 button.
                    button_Selected_Click(null, null);
                    break;
                case "32":
                    // Falls back to the not-open message when no device connected.
                    button_SetUP_Click(null, null);
                    break;
            }
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing as well, so the capture window is released the same way as
            // after a selection.
            this.Close();
        }
    }
}
