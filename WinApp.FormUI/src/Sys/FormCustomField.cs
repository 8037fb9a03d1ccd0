/*
 * Lets a user list, add, edit and delete custom fields for member-card records (Type 1) and
 * commodity records (Type 2), and shows each set in its own grid tab. Load fills both grids from
 * CustomFieldService, fills the data-type list and keeps only the tab that matches Target. The
 * group box at the top is shared by adding and editing: label_Flag holds "add" for a new field or
 * the numeric ID of the row being edited, and button_Manage_Click reads it to choose Add or
 * Update. Every successful change is written to the system log and followed by a reload of both
 * grids.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;

using iMS.AppCore;
using Data.Entity;
using Data.Entity.Enum;

namespace WinApp.FormUI.Sys
{
    /// <summary>
    /// 自定义会员卡/商品字段
    /// </summary>
    public partial class FormCustomField : Form
    {
        /// <summary>
        /// One service instance is used for every list, add, update and delete call this form
        /// makes.
        /// </summary>
        readonly CustomFieldService customField = new CustomFieldService();

        public FormCustomField()
        {
            InitializeComponent();
            // With automatic column generation off, the grid keeps only its designer columns,
            // which the positional Rows.Add calls in LoadDataGridView depend on.
            dgvMemberCustomField.AutoGenerateColumns = false;
        }

        private void SetCustomField_Load(object sender, EventArgs e)
        {
            LoadDataGridView();
            LoadFieldType();
            // Commodity or Member leaves only that tab visible; any other value keeps both tabs
            // and treats the target as Member.
            switch (Target)
            {
                case CustomTarget.Commodity:
                    tabControl1.TabPages.Clear();
                    tabControl1.TabPages.Add(tabPage_Goods);
                    break;
                case CustomTarget.Member:
                    tabControl1.TabPages.Clear();
                    tabControl1.TabPages.Add(tabPage_Member);
                    break;
                default:
                    Target = CustomTarget.Member;
                    break;
            }
        }
        /// <summary>
        /// 加载会员卡和商品的自定义字段列表
        /// </summary>
        void LoadDataGridView()
        {
            // Clearing first means each reload replaces the rows instead of adding to them.
            dgvMemberCustomField.Rows.Clear();
            foreach (DataRow dr in customField.GetList("[Type]=1"))
            {
                // The six values are added in the same order as the grid's columns (ID, Type,
                // FieldName, Field, FieldType, Info), so later code can read the cells by index 0
                // to 5.
                dgvMemberCustomField.Rows.Add(dr["ID"].ToString(), dr["Type"].ToString(), dr["FieldName"].ToString(),
                                              dr["Field"].ToString(), dr["FieldType"].ToString(), dr["Info"].ToString());
            }
            dgvCommodityCustomField.Rows.Clear();
            foreach (DataRow dr in customField.GetList("[Type]=2"))
            {
                dgvCommodityCustomField.Rows.Add(dr["ID"].ToString(), dr["Type"].ToString(), dr["FieldName"].ToString(),
                                              dr["Field"].ToString(), dr["FieldType"].ToString(), dr["Info"].ToString());
            }
        }

        void LoadFieldType()
        {
            // Each entry pairs a display label (Key) with the type code that is stored (Value);
            // index 0, 1 and 2 here are the indexes btnEdit_Click and
            // cbFieldType_SelectedIndexChanged rely on.
            cbFieldType.Items.Add(new DictionaryEntry("文本", "varchar"));
            cbFieldType.Items.Add(new DictionaryEntry("日期", "date"));
            cbFieldType.Items.Add(new DictionaryEntry("选择项", "select"));
            cbFieldType.DisplayMember = "Key";
            cbFieldType.ValueMember = "Value";
            // Setting index 0 also fires cbFieldType_SelectedIndexChanged, which starts the info
            // box disabled and empty.
            cbFieldType.SelectedIndex = 0;
        }

        #region 字段操作
        /// <summary>
        /// 重置字段信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Add_Click(object sender, EventArgs e)
        {
            // "add" puts the form in new-field mode, and button_Manage_Click checks for it. The
            // target follows the selected tab page.
            label_Flag.Text = "add";
            txtFieldText.Text = "";
            txtFieldName.Text = "C_";
            txtFieldName.Enabled = true;
            cbFieldType.SelectedIndex = 0;
            Target = (tabControl1.SelectedTab == tabPage_Member) ? CustomTarget.Member : CustomTarget.Commodity;
        }

        /// <summary>
        /// 删除自定义字段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Each tab page holds only its grid, so the first control of the selected page is the
            // grid in view.
            DataGridView currentDgv = (DataGridView)tabControl1.SelectedTab.Controls[0];
            if (currentDgv.SelectedRows.Count != 1)
            {
                CustomMessageBox.Show("删除记录,请先选择需要删除的行.");
                return;
            }
            // Button2 makes Cancel the default, so pressing Enter does not delete.
            DialogResult result = MessageBox.Show("确定要删除当前字段么?删除字段的同时会自动删除该字段下之前存储的数据.",
                                                  "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (result.ToString() == "OK")
            {
                DataGridViewRow dgvr = currentDgv.SelectedRows[0];
                // The model is rebuilt from the row's cells by position: cell 1 is the numeric
                // type, cells 2 to 5 are name, field, data type and info, and cell 0 gives the ID.
                if (customField.Delete(new ModelCustomField((CustomFieldType)int.Parse(dgvr.Cells[1].Value.ToString()),
                    dgvr.Cells[2].Value.ToString(), dgvr.Cells[3].Value.ToString(), dgvr.Cells[4].Value.ToString(), dgvr.Cells[5].Value.ToString(), 100)
                    { ID = int.Parse(dgvr.Cells[0].Value.ToString()) }))
                {
                    new SysLogService().Add(new ModelSysLog(LoginUser.Current, "自定义字段管理", Fx.Common.DbOperation.删除,
                        string.Format("成功删除自定义字段(ID:{0}字段名称:{1}字段:{2}数据类型:{3})", dgvr.Cells[0].Value, dgvr.Cells[2].Value,
                         dgvr.Cells[3].Value, dgvr.Cells[4].Value), DateTime.Now));
                    CustomMessageBox.Show("数据已成功删除.");
                    // Reloading only on success leaves the grid as it was when the delete fails.
                    LoadDataGridView();
                }
                else
                {
                    new SysLogService().Add(new ModelSysLog(LoginUser.Current, "自定义字段管理", Fx.Common.DbOperation.删除,
                        string.Format("删除自定义字段失败(ID:{0}字段名称:{1}字段:{2}数据类型:{3})", dgvr.Cells[0].Value, dgvr.Cells[2].Value,
                         dgvr.Cells[3].Value, dgvr.Cells[4].Value), DateTime.Now));
                    CustomMessageBox.Show("数据删除失败,请重试.");
                }
            }
        }

        /// <summary>
        /// 修改字段内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataGridView currentDgv = (DataGridView)tabControl1.SelectedTab.Controls[0];
            if (currentDgv.SelectedRows.Count != 1)
            {
                CustomMessageBox.Show("修改记录,请先选择需要修改的行.");
                return;
            }
            DataGridViewRow dgvr = currentDgv.SelectedRows[0];
            string id = dgvr.Cells[0].Value.ToString();
            // Storing the row's ID here switches button_Manage_Click from Add to Update.
            label_Flag.Text = id;
            // Maps the stored type code to its combo index, for example "date" to 1; any code
            // other than "varchar" or "date" maps to 2.
            int fieldType = (dgvr.Cells[4].Value.ToString() == "varchar") ? 0 : ((dgvr.Cells[4].Value.ToString() == "date") ? 1 : 2);
            txtFieldText.Text = dgvr.Cells[2].Value.ToString();
            txtFieldName.Text = dgvr.Cells[3].Value.ToString();
            // The field name cannot be changed once the field exists, so its box is locked while
            // editing.
            txtFieldName.Enabled = false;
            // Setting a non-select index clears txtFieldInfo through the change handler, so the
            // info text must be filled in after this line and not before.
            cbFieldType.SelectedIndex = fieldType;
            if (Target == CustomTarget.Member)
            {
                txtFieldInfo.Text = dgvr.Cells["Column_M_Info"].Value.ToString();
            }
            else if (Target == CustomTarget.Commodity)
            {
                txtFieldInfo.Text = dgvr.Cells["Column_G_Info"].Value.ToString();
            }
            else
            {
                // When Target is neither value, the tab index chooses the column: 0 reads the
                // member grid's info column and any other index reads the commodity one.
                txtFieldInfo.Text = tabControl1.SelectedIndex == 0 ? dgvr.Cells["Column_M_Info"].Value.ToString() : dgvr.Cells["Column_G_Info"].Value.ToString();
                groupBox1.Text = (tabControl1.SelectedIndex == 0) ? "修改会员表自定义字段" : "修改商品表自定义字段";
            }
            btnAddField.Text = "保存修改";
        }

        /// <summary>
        /// 维护字段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Manage_Click(object sender, EventArgs e)
        {
            if (!ValidateControls()) { return; }
            // The selected item is the DictionaryEntry from LoadFieldType, and its Value is the
            // type code that is saved, such as "select".
            var selectedValue = cbFieldType.Items[cbFieldType.SelectedIndex];
            ModelCustomField mcf = new ModelCustomField((Target == CustomTarget.Member) ? CustomFieldType.会员卡 : CustomFieldType.商品,
                                     txtFieldText.Text, txtFieldName.Text, ((DictionaryEntry)selectedValue).Value.ToString(), txtFieldInfo.Text, 100);
            // Any flag other than "add" is taken as the ID of the field being edited and parsed as
            // an integer.
            if (label_Flag.Text != "add")
            {
                mcf.ID = int.Parse(label_Flag.Text);
                customField.Update(mcf);
                new SysLogService().Add(new ModelSysLog(LoginUser.Current, "自定义字段", Fx.Common.DbOperation.修改,
                    string.Format("修改自定义字段成功,表:{0}字段名称:{1}字段:{2}", (Target == CustomTarget.Member) ? "MemCard" : "Goods",
                    txtFieldText.Text, txtFieldName.Text), DateTime.Now));
                CustomMessageBox.Show("自定义字段修改成功.");
                LoadDataGridView();
                // After a save the form goes back to new-field mode, matching what
                // button_Add_Click sets.
                label_Flag.Text = "add";
                txtFieldText.Text = "";
                txtFieldName.Text = "C_";
                txtFieldName.Enabled = true;
                cbFieldType.SelectedIndex = 0;
                btnAddField.Text = "新增字段";
                groupBox1.Text = (Target == CustomTarget.Member) ? "新增会员表自定义字段" : "新增商品表自定义字段";
                return;
            }

            //增加新的字段
            int query = customField.Add(mcf);
            // Add returns -1 when the field name already exists and 1 on success; any other value
            // is shown as a failure.
            if (query == -1)
            {
                CustomMessageBox.Show("此字段已经存在,字段名不能重复.");
                txtFieldName.Focus();
                txtFieldName.SelectAll();
            }
            else if (query == 1)
            {
                new SysLogService().Add(new ModelSysLog(LoginUser.Current, "自定义字段", Fx.Common.DbOperation.新增,
                    string.Format("新增自定义字段成功,表:{0}字段名称:{1}字段:{2}", (Target == CustomTarget.Member) ? "MemCard" : "Goods", 
                    txtFieldText.Text, txtFieldName.Text), DateTime.Now));
                LoadDataGridView();
                // Only the name, field and type boxes are reset here, so the same target and mode
                // stay in place for the next field.
                txtFieldText.Text = "";
                txtFieldName.Text = "C_";
                cbFieldType.SelectedIndex = 0;
                CustomMessageBox.Show("自定义字段增加成功.");
            }
            else
            {
                CustomMessageBox.Show("增加失败,请重试");
            }
        }



        /// <summary>
        /// 验证控件输入
        /// </summary>
        /// <returns></returns>
        bool ValidateControls()
        {
            if (txtFieldText.Text == "")
            {
                CustomMessageBox.Show("请输入字段名称.");
                txtFieldText.SelectAll();
                txtFieldText.Focus();
                return false;
            }

            // The name must be "C_" followed by 1 to 10 word characters: "C_Address" passes, while
            // "C_" and an 11-character suffix both fail.
            bool nameValid = Regex.IsMatch(txtFieldName.Text, "^C_\\w{1,10}$");
            if (!nameValid)
            {
                CustomMessageBox.Show("字段名输入错误,字段名必须以\"C_\"开头,加1-10为字母数字组成.");
                txtFieldName.SelectAll();
                txtFieldName.Focus();
                return false;
            }

            return true;
        }

        private void dgvCommodity_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells have a row index of -1 and are left as they are.
            if (e.RowIndex < 0) { return; }
            string fieldType = e.Value.ToString();
            // Column 4 is FieldType; the grid keeps the stored code and shows only its label.
            if (e.ColumnIndex == 4)
            {
                switch (fieldType)
                {
                    case "varchar":
                        e.Value = "文本";
                        ((DataGridView)sender)[e.ColumnIndex, e.RowIndex].ToolTipText = "文本类型";
                        break;
                    case "date":
                        e.Value = "日期";
                        ((DataGridView)sender)[e.ColumnIndex, e.RowIndex].ToolTipText = "日期类型";
                        break;
                    case "select":
                        e.Value = "选择项";
                        ((DataGridView)sender)[e.ColumnIndex, e.RowIndex].ToolTipText = "选择项:" + ((DataGridView)sender)[5, e.RowIndex].Value;
                        break;
                }
            }
        }

        private void cbFieldType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the select type (index 2) uses the info box, which holds its "|"-separated
            // options; other types disable it and clear it.
            if (cbFieldType.SelectedIndex == 2)
            {
                txtFieldInfo.Enabled = true;
                return;
            }
            txtFieldInfo.Enabled = false;
            txtFieldInfo.Text = "";
        }
        #endregion

        #region Event
        
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs resets the form to new-field mode and points Target at the tab that
            // is now shown.
            button_Add_Click(null, null);
        }

        private void ToolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Both menu items use this handler, so the item's Name decides whether to edit or
            // delete.
            switch (item.Name)
            {
                case "ToolStripMenuItem_Edit":
                    btnEdit_Click(null, null);
                    break;
                case "ToolStripMenuItem_Delete":
                    btnDelete_Click(null, null);
                    break;
                default:
                    break;
            }
        }

        private void dgvMemberCustomField_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // Selecting the clicked row lets the menu's edit and delete act on it through
            // SelectedRows.
            dgvMemberCustomField.Rows[e.RowIndex].Selected = true;
            if (e.Button == MouseButtons.Right)
            {
                // The cursor is in screen coordinates and is turned into grid coordinates so the
                // menu opens where the user clicked.
                Point p = dgvMemberCustomField.PointToClient(Cursor.Position);
                contextMenuStrip.Show(dgvMemberCustomField, p);
            }
        }
        private void dgvCommodityCustomField_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // Same as the member grid: select the row, then show the shared menu on a right click.
            dgvCommodityCustomField.Rows[e.RowIndex].Selected = true;
            if (e.Button == MouseButtons.Right)
            {
                Point p = dgvCommodityCustomField.PointToClient(Cursor.Position);
                contextMenuStrip.Show(dgvCommodityCustomField, p);
            }
        }
        #endregion

    }
}
