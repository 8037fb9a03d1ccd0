using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Data.Entity;
using Data.Entity.Enum;
using Fx.Common;
using iMS.AppCore;
using WinApp.FormUI.FormsMember;

namespace WinApp.FormUI.Membership
{
    /// <summary>
    /// 会员登记与修改:ID为0时登记新会员,否则修改该会员资料
    /// </summary>
    public class FormRegister : Form
    {
        public event Action MemListRefresh;
        private readonly int memberId;
        private ModelMember model;
        private readonly Dictionary<string, Control> customBoxes = new Dictionary<string, Control>();

        public FormRegister() : this(0)
        {
        }

        public FormRegister(int memberId)
        {
            this.memberId = memberId;
            InitializeComponent();
            foreach (ModelMemberLevel level in new MemberLevelService().GetModelListByCache())
            {
                cbLevel.Items.Add(new DictionaryEntry(level.LevelName, level.ID));
            }
            cbLevel.DisplayMember = "Key";
            if (cbLevel.Items.Count > 0) cbLevel.SelectedIndex = 0;
            int top = 340;
            //启用会员登记员工提成时选择办卡员工
            if (memberId == 0 && SysConfig.Membership.EnableCommission)
            {
                cbStaff = AddField("办卡员工", new ComboBox { Name = "cbStaff", DropDownStyle = ComboBoxStyle.DropDownList }, 20, top);
                cbStaff.Items.Add(new DictionaryEntry("---请选择---", 0));
                foreach (System.Data.DataRow row in new StaffService().GetList().Rows)
                {
                    cbStaff.Items.Add(new DictionaryEntry(row["Name"].ToString(), Convert.ToInt32(row["ID"])));
                }
                cbStaff.DisplayMember = "Key";
                cbStaff.SelectedIndex = 0;
                top += 30;
            }
            foreach (System.Data.DataRow row in new CustomFieldService().GetList("Type=1"))
            {
                //选择项:下拉选择自定义字段定义的各项("|"分隔)
                Control box = AddField(row["FieldName"].ToString(), row["FieldType"].ToString() == "select" ? new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList } : (Control)new TextBox(), 20, top);
                box.Name = "custom_" + row["Field"];
                if (box is ComboBox) ((ComboBox)box).Items.AddRange(row["Info"].ToString().Split('|'));
                customBoxes[row["Field"].ToString()] = box;
                top += 30;
            }
            btnSave.Top = top + 10;
            ClientSize = new Size(560, top + 50);
            if (memberId != 0)
            {
                LoadMember();
            }
        }

        private void LoadMember()
        {
            model = new MemberService().GetModel(memberId);
            Text = "修改会员资料";
            txtCardID.Text = model.CardID;
            txtCardID.ReadOnly = true;
            txtPassword.Enabled = false;
            txtCardmianID.Text = model.CardmianID;
            txtName.Text = model.Name;
            txtMobile.Text = model.Mobile;
            txtEmail.Text = model.Email;
            cbSex.SelectedIndex = model.Sex;
            foreach (DictionaryEntry item in cbLevel.Items)
            {
                if ((int)item.Value == model.LevelID) cbLevel.SelectedItem = item;
            }
            chkBirthday.Checked = model.EnableBirthday == 1;
            if (model.EnableBirthday == 1) dtBirthday.Value = model.Birthday;
            chkPast.Checked = model.IsPast == 1;
            if (model.IsPast == 1) dtPast.Value = model.PastTime;
            txtMoney.Text = model.Money.ToString("0.00");
            txtMoney.Enabled = SysConfig.Membership.AllowEditMoney;
            txtPoint.Text = model.Point.ToString();
            txtPoint.Enabled = false;
            chkPointAuto.Checked = model.IsPointAuto == 1;
            txtRemark.Text = model.Remark;
            photo = model.Photo;
            ShowPhoto();
            System.Data.DataTable table = new MemberService().GetItemAll(memberId).Tables[0];
            foreach (KeyValuePair<string, Control> pair in customBoxes)
            {
                if (table.Rows.Count > 0 && table.Columns.Contains(pair.Key)) pair.Value.Text = table.Rows[0][pair.Key].ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal money;
            int point;
            if (txtCardID.Text.Trim() == "" || txtName.Text.Trim() == "")
            {
                CustomMessageBox.Show("会员卡号和姓名不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!decimal.TryParse(txtMoney.Text, out money) || !int.TryParse(txtPoint.Text, out point))
            {
                CustomMessageBox.Show("余额和积分须为数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (memberId == 0 && txtPassword.Text == "" && !SysConfig.Membership.AllowEmptyPassword)
            {
                CustomMessageBox.Show("请输入会员密码!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ModelMember m = model ?? new ModelMember { CreateTime = DateTime.Now, State = CardState.正常 };
            m.CardID = txtCardID.Text.Trim();
            m.CardmianID = txtCardmianID.Text.Trim();
            m.Name = txtName.Text.Trim();
            m.Mobile = txtMobile.Text.Trim();
            m.Email = txtEmail.Text.Trim();
            m.Sex = cbSex.SelectedIndex;
            m.LevelID = cbLevel.SelectedItem == null ? 0 : (int)((DictionaryEntry)cbLevel.SelectedItem).Value;
            m.EnableBirthday = chkBirthday.Checked ? 1 : 0;
            m.Birthday = dtBirthday.Value.Date;
            m.Birthday_Month = dtBirthday.Value.Month;
            m.Birthday_Day = dtBirthday.Value.Day;
            m.IsPast = chkPast.Checked ? 1 : 0;
            m.PastTime = dtPast.Value.Date;
            m.Money = money;
            m.Point = point;
            m.IsPointAuto = chkPointAuto.Checked ? 1 : 0;
            m.Remark = txtRemark.Text;
            m.Photo = photo;
            Hashtable custom = new Hashtable();
            foreach (KeyValuePair<string, Control> pair in customBoxes)
            {
                custom[pair.Key] = pair.Value.Text;
            }
            MemberService service = new MemberService();
            int result;
            if (model == null)
            {
                m.Password = txtPassword.Text == "" ? "" : "-" + Fx.Common.Security.DESEncrypt.MD5(txtPassword.Text);
                List<ModelRechargeLog> recList = new List<ModelRechargeLog>();
                if (money != 0)
                {
                    recList.Add(new ModelRechargeLog(0, m.CardID, m.Name, RechargeType.初始金额, money, 0, "0", "", LoginUser.Current.ID, LoginUser.Current.Name, "开卡初始金额"));
                }
                result = service.Add(m, custom, new List<ModelCardByCount>(), recList, new List<ModelAdPointLog>());
            }
            else
            {
                result = service.Update(m, custom);
            }
            if (result != 1)
            {
                CustomMessageBox.Show(result == -1 ? "会员卡号已存在!" : result == -2 ? "手机号码已被其他会员使用!" : result == -3 ? "卡面号已存在!" : "保存会员资料失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int staffID = cbStaff == null ? 0 : (int)((DictionaryEntry)cbStaff.SelectedItem).Value;
            if (model == null && staffID != 0)
            {
                //办卡提成:员工部门按比例(MoneyType 2)时为开卡所付金额乘比例,否则为固定金额
                ModelStaffClass staffClass = new StaffClass().GetModel(new StaffService().GetModel(staffID).ClassID);
                new CardStaffMoneyService().Add(new ModelCardStaffMoney { StaffID = staffID, CreateTime = DateTime.Now, StaffMoney = staffClass.MoneyType == 2 ? staffClass.MoneyLimit * money : staffClass.MoneyLimit });
            }
            new SysLogService().Add(new ModelSysLog(LoginUser.Current, model == null ? "会员登记" : "修改会员资料", model == null ? DbOperation.Add : DbOperation.Update, "会员卡号:" + m.CardID + " 姓名:" + m.Name, DateTime.Now));
            CustomMessageBox.Show("会员资料保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (MemListRefresh != null)
            {
                MemListRefresh();
            }
            Close();
        }

        #region 照片
        private string photo = "";

        private void PhotoButton_Click(object sender, EventArgs e)
        {
            if (sender == btnCamera)
            {
                Camera camera = new Camera();
                camera.CameraPhotoSelected += path => { photo = path; ShowPhoto(); };
                camera.ShowDialog();
                return;
            }
            Form form = sender == btnPhotoFile ? new FormPhotoSelection() : sender == btnPhotoMemory ? (Form)new FormMemorySelection() : new FormNetPicSelection();
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            Image image = sender == btnPhotoFile ? ((FormPhotoSelection)form).CurrentImage : sender == btnPhotoMemory ? ((FormMemorySelection)form).CurrentImage : ((FormNetPicSelection)form).CurrentImage;
            string folder = Path.Combine(Application.StartupPath, "Photo");
            Directory.CreateDirectory(folder);
            string name = DateTime.Now.ToString("yyMMddHHmmssff") + ".jpg";
            image.Save(Path.Combine(folder, name), System.Drawing.Imaging.ImageFormat.Jpeg);
            photo = "\\Photo\\" + name;
            ShowPhoto();
        }

        private void ShowPhoto()
        {
            string file = photo.IsNullOrEmptry() ? "" : Path.Combine(Application.StartupPath, photo.TrimStart('\\', '/').Replace('\\', Path.DirectorySeparatorChar));
            if (file != "" && File.Exists(file))
            {
                using (Image image = Image.FromFile(file))
                {
                    picPhoto.Image = new Bitmap(image);
                }
            }
        }
        #endregion

        #region 界面
        private TextBox txtCardID, txtCardmianID, txtPassword, txtName, txtMobile, txtEmail, txtMoney, txtPoint, txtRemark;
        private ComboBox cbSex, cbLevel, cbStaff;
        private CheckBox chkBirthday, chkPast, chkPointAuto;
        private DateTimePicker dtBirthday, dtPast;
        private PictureBox picPhoto;
        private Button btnSave, btnPhotoFile, btnPhotoMemory, btnPhotoNet, btnCamera;

        private T AddField<T>(string text, T control, int left, int top) where T : Control
        {
            Controls.Add(new Label { Text = text + ":", Location = new Point(left, top + 3), Size = new Size(90, 20), TextAlign = ContentAlignment.TopRight });
            control.Location = new Point(left + 95, top);
            control.Width = 140;
            Controls.Add(control);
            return control;
        }

        private void InitializeComponent()
        {
            Text = "会员登记";
            StartPosition = FormStartPosition.CenterScreen;
            txtCardID = AddField("会员卡号", new TextBox { Name = "txtCardID" }, 0, 20);
            txtCardmianID = AddField("卡面号", new TextBox { Name = "txtCardmianID" }, 0, 50);
            txtPassword = AddField("会员密码", new TextBox { Name = "txtPassword", PasswordChar = '*' }, 0, 80);
            txtName = AddField("会员姓名", new TextBox { Name = "txtName" }, 0, 110);
            txtMobile = AddField("手机号码", new TextBox { Name = "txtMobile" }, 0, 140);
            txtEmail = AddField("电子邮件", new TextBox { Name = "txtEmail" }, 0, 170);
            cbSex = AddField("性别", new ComboBox { Name = "cbSex", DropDownStyle = ComboBoxStyle.DropDownList }, 0, 200);
            cbSex.Items.AddRange(new object[] { "未知", "男", "女" });
            cbSex.SelectedIndex = 0;
            cbLevel = AddField("会员等级", new ComboBox { Name = "cbLevel", DropDownStyle = ComboBoxStyle.DropDownList }, 0, 230);
            txtMoney = AddField("账户余额", new TextBox { Name = "txtMoney", Text = "0", Enabled = !SysConfig.Membership.NotAllowInitialMoney }, 0, 260);
            txtPoint = AddField("积分", new TextBox { Name = "txtPoint", Text = "0", Enabled = !SysConfig.Membership.NotAllowInitialPoint }, 0, 290);
            chkBirthday = AddField("启用生日", new CheckBox { Name = "chkBirthday" }, 260, 20);
            dtBirthday = AddField("会员生日", new DateTimePicker { Name = "dtBirthday", Format = DateTimePickerFormat.Short }, 260, 50);
            chkPast = AddField("设有效期", new CheckBox { Name = "chkPast" }, 260, 80);
            dtPast = AddField("有效期至", new DateTimePicker { Name = "dtPast", Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddYears(1) }, 260, 110);
            chkPointAuto = AddField("自动升级", new CheckBox { Name = "chkPointAuto", Checked = true }, 260, 140);
            txtRemark = AddField("备注", new TextBox { Name = "txtRemark" }, 260, 170);
            picPhoto = new PictureBox { Name = "picPhoto", Location = new Point(355, 200), Size = new Size(80, 80), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(picPhoto);
            btnPhotoFile = new Button { Name = "btnPhotoFile", Text = "文件", Location = new Point(440, 200), Size = new Size(60, 22) };
            btnPhotoMemory = new Button { Name = "btnPhotoMemory", Text = "剪贴板", Location = new Point(440, 225), Size = new Size(60, 22) };
            btnPhotoNet = new Button { Name = "btnPhotoNet", Text = "网址", Location = new Point(440, 250), Size = new Size(60, 22) };
            btnCamera = new Button { Name = "btnCamera", Text = "拍照", Location = new Point(440, 275), Size = new Size(60, 22) };
            foreach (Button b in new[] { btnPhotoFile, btnPhotoMemory, btnPhotoNet, btnCamera })
            {
                b.Click += PhotoButton_Click;
                Controls.Add(b);
            }
            btnSave = new Button { Name = "btnSave", Text = "保存", Location = new Point(240, 340), Size = new Size(80, 28) };
            btnSave.Click += btnSave_Click;
            Controls.Add(btnSave);
            ClientSize = new Size(560, 390);
        }
        #endregion
    }
}
