using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using iMS.AppCore;

namespace WinApp.FormUI.FormsMember
{
    /// <summary>
    /// 查找会员：按卡号、姓名或手机查找，双击或确定选中
    /// </summary>
    public class FormSearchMem : Form
    {
        /// <summary>
        /// 选中会员时发生
        /// </summary>
        public event Action<ModelMember> Selected;

        public FormSearchMem()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string key = txtKey.Text.Trim();
            DataTable dt = new MemberService().GetList(key, key, key).Tables[0];
            dgvMember.DataSource = dt;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvMember.CurrentRow == null)
            {
                return;
            }
            ModelMember m = new MemberService().GetModel(dgvMember.CurrentRow.Cells["CardID"].Value.ToString());
            if (m != null && Selected != null)
            {
                Selected(m);
            }
            this.Close();
        }

        private Label label1;
        private TextBox txtKey;
        private Button btnSearch;
        private DataGridView dgvMember;
        private Button btnOK;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtKey = new TextBox();
            this.btnSearch = new Button();
            this.dgvMember = new DataGridView();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "卡号/姓名/手机:";
            this.txtKey.Location = new Point(110, 12);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new Size(160, 21);
            this.btnSearch.Location = new Point(280, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "查找";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.dgvMember.AllowUserToAddRows = false;
            this.dgvMember.Location = new Point(12, 42);
            this.dgvMember.Name = "dgvMember";
            this.dgvMember.ReadOnly = true;
            this.dgvMember.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMember.Size = new Size(460, 250);
            this.dgvMember.CellDoubleClick += (s, e) => btnOK_Click(s, e);
            this.btnOK.Location = new Point(397, 300);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnSearch;
            this.ClientSize = new Size(484, 335);
            this.Controls.AddRange(new Control[] { this.label1, this.txtKey, this.btnSearch, this.dgvMember, this.btnOK });
            this.Name = "FormSearchMem";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "查找会员";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
