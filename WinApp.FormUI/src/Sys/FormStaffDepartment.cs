/*
 * Runs one dialog that adds or edits either a staff department or a staff member, showing
 * panel_Class or panel_Staff. The caller sets CurrentClassID, CurrentStaffID or AddType before the
 * form loads, and the Load handler checks them in that order to pick the mode and fill the visible
 * panel from StaffClass or StaffService. Both save paths validate, build a model, call Update when
 * an ID is set and Add otherwise, treat a result of -1 as a duplicate, write a system log entry,
 * raise StaffManaged and close. F5 is registered on each activation, and ProcessHotkey sends it to
 * the save handler for the same mode.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Data.Entity;
using Fx.Common;
using iMS.AppCore;
using WinApp.Forms;

namespace WinApp.FormUI.Sys
{
    public partial class FormStaffDepartment : FormSkin 
    {
        /// <summary>
        /// 员工管理事件
        /// </summary>
        public event Action StaffManaged;
        /// <summary>
        /// 当前要修改的部门
        /// </summary>
        public int CurrentClassID;
        /// <summary>
        /// 当前要修改的员工
        /// </summary>
        public int CurrentStaffID;

        /// <summary>
        /// 1新建部门 2新建员工
        /// </summary>
        public int AddType = 1;
        
        public FormStaffDepartment()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 绑定员工部门
        /// </summary>
        private void BindStaffClass()
        {
            // Each department row becomes a DictionaryEntry whose Key is ClassName, which the list
            // shows, and whose Value is the ID as a string, which LoadStaff and the staff save
            // handler read back.
            StaffClass bll = new StaffClass();
            DataTable dt = bll.GetList("");
            foreach (DataRow item in dt.Rows)
            {
                comboBox_StaffClass.Items.Add(new DictionaryEntry(item["ClassName"].ToString(), item["ID"].ToString()));
            }
            //显示绑定
            comboBox_StaffClass.DisplayMember = "Key";
            //值绑定
            comboBox_StaffClass.ValueMember = "Value";
            //显示第一个
            if (comboBox_StaffClass.Items.Count > 0)
            {
                // Selecting the first entry gives SelectedItem a value, so a new staff member
                // saved without touching the list still gets a department.
                comboBox_StaffClass.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 加载要修改的部门
        /// </summary>
        private void LoadDepartment()
        {
            StaffClass bll = new StaffClass();
            // MoneyType 2 is the ratio mode and any other value is the fixed-amount mode, the same
            // mapping the save handler writes with rbtnScale.Checked ? 2 : 1.
            ModelStaffClass model = bll.GetModel(CurrentClassID);
            if (model == null)
            {
                // When GetModel returns null for CurrentClassID, the dialog closes without filling
                // any field.
                CustomMessageBox.Show("未找到此部门.");
                Close();
                return;
            }
            if (model.MoneyType == 2)
            {
                rbtnScale.Checked = true;
            }
            else
            {
                rbtnMoney.Checked = true;
            }
            // The texts are written after the radio button is set, because switching the button
            // runs rbtnScale_CheckedChanged, which clears txtMoneyLimit and txtRemark.
            txtDepartmentName.Text = model.ClassName;
            txtRemark.Text = model.Remark;
            txtMoneyLimit.Text = model.MoneyLimit.ToString();
        }
        /// <summary>
        /// 加载此员工信息
        /// </summary>
        private void LoadStaff()
        {
            StaffService bll = new StaffService();
            ModelStaff model = bll.GetModel(CurrentStaffID);
            if (model == null)
            {
                CustomMessageBox.Show("未找到此员工信息.");
                Close();
                return;
            }
            textBox_StaffAddress.Text = model.Address;
            textBox_StaffName.Text = model.Name;
            textBox_StaffRemark.Text = model.Remark;
            textBox_StaffTelephone.Text = model.Telephone;
            comboBox_StaffSex.Text = model.Sex;
            int i = 0;
            // This is a linear search for the first item whose Value string equals model.ClassID
            // as text. For Values "3" and "7" and ClassID 7, the loop ends with i = 1. Items must
            // already be filled by BindStaffClass.
            while ((i < comboBox_StaffClass.Items.Count) && !(((DictionaryEntry)comboBox_StaffClass.Items[i]).Value.ToString() == model.ClassID.ToString()))
            {
                i++;
            }
            comboBox_StaffClass.SelectedIndex = i;

        }
        private void StaffDepartmentSet_Load(object sender, EventArgs e)
        {
            // The IDs take priority over AddType. A nonzero CurrentClassID means a department edit
            // even if CurrentStaffID is also set. AddType is only read when both IDs are 0, where
            // 1 adds a department and 2 adds a staff member.
            if (CurrentClassID != 0)
            {
                //修改部门
                panel_Class.Visible = true;
                panel_Staff.Visible = false;
                myButton_Class_Save.Text = "保存修改(F5)";
                LoadDepartment();
            }
            else if (CurrentStaffID != 0)
            {
                //修改员工
                panel_Class.Visible = false;
                panel_Staff.Visible = true;
                // The designer places panel_Staff at (7, 269), below the 252-pixel-high client
                // area, so it is moved onto panel_Class's spot when shown.
                panel_Staff.Location = panel_Class.Location;
                this.Text = "修改员工信息";
                myButton_Staff_Save.Text = "保存修改(F5)";
                // Binding runs first because LoadStaff selects the department by searching the
                // filled Items.
                BindStaffClass();
                LoadStaff();
            }
            else if (this.AddType == 1)
            {
                //添加部门
                panel_Class.Visible = true;
                panel_Staff.Visible = false;
                this.Text = "增加员工部门";
                myButton_Class_Save.Text = "增加部门(F5)";
            }
            else if (this.AddType == 2)
            {
                //添加员工
                panel_Class.Visible = false;
                panel_Staff.Visible = true;
                panel_Staff.Location = panel_Class.Location;
                this.Text = "增加员工";
                myButton_Staff_Save.Text = "增加员工(F5)";
                BindStaffClass();
            }
        }

        private bool ValidateDepartment()
        {
            if (txtDepartmentName.Text == "")
            {
                CustomMessageBox.Show("请输入部门名称.");
                return false;
            }
            if (rbtnScale.Checked)
            {
                // In ratio mode the value must be a decimal no greater than 1, so 0.2 passes and
                // 1.5 is rejected. decimal.Parse only runs after IsDecimal returned true, because
                // || stops at the first true operand.
                if (!FormValidate.IsDecimal(txtMoneyLimit.Text)||decimal.Parse(txtMoneyLimit.Text)>1)
                {
                    CustomMessageBox.Show("请输入正确的提成比例(20%请填写0.2).");
                    return false;
                }
            }
            else
            {
                // In fixed-amount mode only the decimal format is checked, so an amount such as 20
                // passes with no upper limit.
                if (!FormValidate.IsDecimal(txtMoneyLimit.Text))
                {
                    CustomMessageBox.Show("请输入正确的提成金额(20元请填写20).");
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 格式验证2
        /// </summary>
        /// <returns></returns>
        private bool ValidateStaff()
        {
            // Only the name and the existence of at least one department are required; sex,
            // telephone, address and remark may stay empty.
            if (textBox_StaffName.Text == "")
            {
                CustomMessageBox.Show("请输入员工姓名.");
                return false;
            }
            //必须要有员工部门才能添加
            if (comboBox_StaffClass.Items.Count == 0)
            {
                CustomMessageBox.Show("还未设置员工部门,请先设置分类之后,再添加员工.");
                return false;
            }
          
            return true;
        }
        /// <summary>
        /// The designer also wires myButton_Class_Close to this handler, so the close buttons of
        /// both panels share it.
        /// </summary>
        private void myButton_Staff_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void myButton_Class_Save_Click(object sender, EventArgs e)
        {
            if (!ValidateDepartment())
            {
                return;
            }
            // The amount text has already passed ValidateDepartment's decimal check, and the mode
            // is stored as 2 for ratio or 1 for fixed amount.
            ModelStaffClass model = new ModelStaffClass(txtDepartmentName.Text, rbtnScale.Checked ? 2 : 1, decimal.Parse(txtMoneyLimit.Text),txtRemark.Text);
            string operationDetail;

            int flag;
            // A nonzero CurrentClassID means the form opened in edit mode, so that ID goes on the
            // model for Update; otherwise Add creates a new department.
            if (CurrentClassID != 0)
            {
                model.ID = CurrentClassID;
                flag = new StaffClass().Update(model);
                operationDetail = "修改员工部门";
            }
            else
            {
                flag = new StaffClass().Add(model);
                operationDetail = "增加员工部门";

            }
            // Only -1 is treated as a duplicate name, and the dialog stays open so the name can be
            // changed. Any other return value is reported as success.
            if (flag == -1)
            {
                CustomMessageBox.Show("对不起,部门名称已存在,请修改类别名称,然后重试.");
                return;
            }
            CustomMessageBox.Show("操作成功.");
            //写入日志
            new SysLogService().Add(new ModelSysLog(LoginUser.Current,"员工管理",DbOperation.Query,operationDetail+"成功,部门名称:"+txtDepartmentName.Text, DateTime.Now));

            // Subscribers are notified only after a successful save, before the dialog closes.
            if (StaffManaged != null)
            {
                StaffManaged();
            }
            Close();
        }

        private void myButton_Staff_Save_Click(object sender, EventArgs e)
        {
            if (!ValidateStaff())
            {
                return;
            }
            // SelectedItem is taken to be a DictionaryEntry whose Value is the department ID as a
            // string; the non-empty check in ValidateStaff relies on BindStaffClass having
            // selected index 0.
            ModelStaff model = new ModelStaff(int.Parse(((DictionaryEntry)comboBox_StaffClass.SelectedItem).Value.ToString()), textBox_StaffName.Text, comboBox_StaffSex.Text, textBox_StaffTelephone.Text, textBox_StaffAddress.Text, textBox_StaffRemark.Text);
            string operationDetail;
            int flag;
            // This is the same edit-or-add choice as in the department save, keyed on
            // CurrentStaffID.
            if (CurrentStaffID != 0)
            {
                model.ID = CurrentStaffID;
                flag = new StaffService().Update(model);
                operationDetail = "修改员工信息";
            }
            else
            {
                flag = new StaffService().Add(model);
                operationDetail = "增加新员工";
            }
            // A result of -1 from Add or Update means the staff member already exists, and the
            // dialog stays open so the input can be changed.
            if ( flag == -1)
            {
                CustomMessageBox.Show("对不起,此员工已存在,请勿重复添加.");
                return;
            }
            CustomMessageBox.Show("操作成功.");
            //写入日志
            new SysLogService().Add(new ModelSysLog(LoginUser.Current, "员工管理", DbOperation.Query,operationDetail + "成功,员工姓名:" + textBox_StaffName.Text, DateTime.Now));
            if (StaffManaged != null)
            {
                StaffManaged();
            }

            Close();
        }

        private void FormStaffDepartment_Activated(object sender, EventArgs e)
        {
            // F5 is registered without modifiers under id 20 on every activation, and
            // ProcessHotkey compares against the same id as the string "20".
            AddHotKey(this.Handle, 20, Fx.Common.HotKey.KeyModifiers.None, Keys.F5);
        }
        public override void ProcessHotkey(string hotKeyID)
        {
            base.ProcessHotkey(hotKeyID);
            // When staff 5 is being edited, AddType is still 1, so the first test fails on
            // CurrentStaffID and the second sends F5 to the staff save. When a department is
            // added, with both IDs 0 and AddType 1, F5 goes to the department save.
            if (hotKeyID == "20")
            {
                // AddType stays at its default 1 while a staff member is edited, so that case is
                // excluded first.
                if (CurrentStaffID == 0 && (AddType == 1 || CurrentClassID != 0))
                {
                    //保存部门
                    this.myButton_Class_Save_Click(null,null);

                }else if(AddType == 2 || CurrentStaffID != 0)
                {
                    //保存员工
                    this.myButton_Staff_Save_Click(null, null);
                }
            }
        }

        private void txtDepartmentName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters U+FF10 to U+FF19 are the fullwidth digits, and subtracting 65248 maps
            // them to ASCII '0' to '9'. For example, fullwidth 5 (65301) becomes 53, which is '5'.
            // The designer wires this handler to both txtDepartmentName and txtMoneyLimit.
            if (e.KeyChar >= 65296 && e.KeyChar <= 65305)
            {
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
        }
        /// <summary>
        /// 提成方式切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnScale_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, which fires for the button being checked and
            // for the one being unchecked. The branch is chosen by the sender's Name, not by its
            // Checked state, and either branch clears the amount and the remark.
            var rbtn = sender as RadioButton;
            if (rbtn==null || string.IsNullOrEmpty(rbtn.Name))
            {
                return;
            }
            switch (rbtn.Name)
            {
                case "rbtnScale":
                    txtMoneyLimit.Text = "";
                    txtRemark.Text = "";
                    lblMsg.Text = "填写提成的百分比(如:20%请填写0.2).";
                    break;
                case "rbtnMoney":
                    txtMoneyLimit.Text = "";
                    txtRemark.Text = "";
                    lblMsg.Text = "直接填写金额(如:20元请填写20)";
                    break;
            }
           
        }
    }
}
