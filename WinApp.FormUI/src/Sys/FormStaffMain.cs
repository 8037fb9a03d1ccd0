/*
 * A Windows Forms screen for managing staff grouped by department. A tree on the left lists
 * departments under a root node named "class_0", and a grid on the right lists the staff of the
 * selected department. On load the tree is filled first and then the grid, and selecting a node
 * reloads the grid. Right-click menus on the tree and grid either open FormStaffDepartment for
 * adds and edits, or delete directly after a Yes confirmation, write a system log entry and
 * rebuild both views. Department IDs live in node names as "class_" plus the ID and are parsed
 * back to integers by the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Fx.Common;
using Data.Entity;
using iMS.AppCore;
using WinApp.FormUI.Report;

namespace WinApp.FormUI.Sys
{
    /// <summary>
    /// All working state lives in the controls. The selected tree node decides the department
    /// filter, and the selected grid row supplies the staff ID and name for edit and delete.
    /// </summary>
    public class FormStaffMain : Form
    {
        private IContainer components;
        private DataGridView dataGridView;
        /// <summary>
        /// Hidden from the user, but its Name "Column_ID" is the cell key that
        /// ToolStripMenuItem_StaffMoney_Click parses to get the staff ID.
        /// </summary>
        private DataGridViewTextBoxColumn Column_ID;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Sex;
        private DataGridViewTextBoxColumn Column_Telephone;
        private DataGridViewTextBoxColumn Column_Address;
        private DataGridViewTextBoxColumn Column_Remark;
        private Label label1;
        private Label label2;
        private TreeView treeView;
        /// <summary>
        /// Attached to treeView, and all three items share ToolStripMenuItem_Click, which switches
        /// on the item Name. Renaming an item therefore silently drops it from the switch.
        /// </summary>
        private ContextMenuStrip contextMenuStrip_Class;
        private ToolStripMenuItem ToolStripMenuItem_AddClas;
        private ToolStripMenuItem ToolStripMenuItem_EditClass;
        private ToolStripMenuItem ToolStripMenuItem_DeleteClass;
        /// <summary>
        /// All four items share ToolStripMenuItem_StaffMoney_Click, which also dispatches on the
        /// item Name.
        /// </summary>
        private ContextMenuStrip contextMenuStrip_List;
        private ToolStripMenuItem ToolStripMenuItem_StaffAdd;
        private ToolStripMenuItem ToolStripMenuItem_StaffEdit;
        private ToolStripMenuItem ToolStripMenuItem_StaffDelete;
        private ToolStripMenuItem ToolStripMenuItem_StaffMoney;
        private WinApp.Forms.IMButton myButton_AddStaff;
        private WinApp.Forms.IMButton myButton_AddStaffClass;

        public FormStaffMain()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, wires form Load, tree AfterSelect and NodeMouseClick, grid
        /// CellMouseClick, the two buttons, and routes the menu items by Name into the two shared
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dataGridView = new DataGridView();
            this.Column_ID = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Sex = new DataGridViewTextBoxColumn();
            this.Column_Telephone = new DataGridViewTextBoxColumn();
            this.Column_Address = new DataGridViewTextBoxColumn();
            this.Column_Remark = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.label2 = new Label();
            this.treeView = new TreeView();
            this.contextMenuStrip_Class = new ContextMenuStrip(this.components);
            this.ToolStripMenuItem_AddClas = new ToolStripMenuItem();
            this.ToolStripMenuItem_EditClass = new ToolStripMenuItem();
            this.ToolStripMenuItem_DeleteClass = new ToolStripMenuItem();
            this.contextMenuStrip_List = new ContextMenuStrip(this.components);
            this.ToolStripMenuItem_StaffAdd = new ToolStripMenuItem();
            this.ToolStripMenuItem_StaffEdit = new ToolStripMenuItem();
            this.ToolStripMenuItem_StaffDelete = new ToolStripMenuItem();
            this.ToolStripMenuItem_StaffMoney = new ToolStripMenuItem();
            this.myButton_AddStaff = new WinApp.Forms.IMButton();
            this.myButton_AddStaffClass = new WinApp.Forms.IMButton();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.contextMenuStrip_Class.SuspendLayout();
            this.contextMenuStrip_List.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BackgroundColor = Color.White;
            this.dataGridView.BorderStyle = BorderStyle.None;
            this.dataGridView.ColumnHeadersHeight = 25;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_ID,
                this.Column_Name,
                this.Column_Sex,
                this.Column_Telephone,
                this.Column_Address,
                this.Column_Remark});
            this.dataGridView.ContextMenuStrip = this.contextMenuStrip_List;
            this.dataGridView.Location = new Point(166, 8);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 25;
            this.dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 25;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new Size(509, 345);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
            // 
            // Column_ID
            // 
            this.Column_ID.HeaderText = "编号";
            this.Column_ID.Name = "Column_ID";
            this.Column_ID.ReadOnly = true;
            this.Column_ID.Visible = false;
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "姓名";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            // 
            // Column_Sex
            // 
            this.Column_Sex.HeaderText = "性别";
            this.Column_Sex.Name = "Column_Sex";
            this.Column_Sex.ReadOnly = true;
            // 
            // Column_Telephone
            // 
            this.Column_Telephone.HeaderText = "电话";
            this.Column_Telephone.Name = "Column_Telephone";
            this.Column_Telephone.ReadOnly = true;
            // 
            // Column_Address
            // 
            this.Column_Address.HeaderText = "地址";
            this.Column_Address.Name = "Column_Address";
            this.Column_Address.ReadOnly = true;
            // 
            // Column_Remark
            // 
            this.Column_Remark.HeaderText = "备注";
            this.Column_Remark.Name = "Column_Remark";
            this.Column_Remark.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(169, 371);
            this.label1.Name = "label1";
            this.label1.Size = new Size(263, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "在员工部门上点击右键,可增加、修改、删除部门";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(169, 400);
            this.label2.Name = "label2";
            this.label2.Size = new Size(299, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "在员工列表中点击右键,可对员工进行相应的设置和操作";
            // 
            // treeView
            // 
            this.treeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.treeView.BorderStyle = BorderStyle.FixedSingle;
            this.treeView.ContextMenuStrip = this.contextMenuStrip_Class;
            this.treeView.Location = new Point(0, 8);
            this.treeView.Name = "treeView";
            this.treeView.Size = new Size(163, 407);
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
            // 
            // contextMenuStrip_Class
            // 
            this.contextMenuStrip_Class.Items.AddRange(new ToolStripItem[] {
                this.ToolStripMenuItem_AddClas,
                this.ToolStripMenuItem_EditClass,
                this.ToolStripMenuItem_DeleteClass});
            this.contextMenuStrip_Class.Name = "contextMenuStrip_Class";
            this.contextMenuStrip_Class.Size = new Size(149, 70);
            // 
            // ToolStripMenuItem_AddClas
            // 
            this.ToolStripMenuItem_AddClas.Name = "ToolStripMenuItem_AddClas";
            this.ToolStripMenuItem_AddClas.Size = new Size(148, 22);
            this.ToolStripMenuItem_AddClas.Text = "增加新部门";
            this.ToolStripMenuItem_AddClas.Click += new EventHandler(this.ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_EditClass
            // 
            this.ToolStripMenuItem_EditClass.Name = "ToolStripMenuItem_EditClass";
            this.ToolStripMenuItem_EditClass.Size = new Size(148, 22);
            this.ToolStripMenuItem_EditClass.Text = "修改当前部门";
            this.ToolStripMenuItem_EditClass.Click += new EventHandler(this.ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_DeleteClass
            // 
            this.ToolStripMenuItem_DeleteClass.Name = "ToolStripMenuItem_DeleteClass";
            this.ToolStripMenuItem_DeleteClass.Size = new Size(148, 22);
            this.ToolStripMenuItem_DeleteClass.Text = "删除当前部门";
            this.ToolStripMenuItem_DeleteClass.Click += new EventHandler(this.ToolStripMenuItem_Click);
            // 
            // contextMenuStrip_List
            // 
            this.contextMenuStrip_List.Items.AddRange(new ToolStripItem[] {
                this.ToolStripMenuItem_StaffAdd,
                this.ToolStripMenuItem_StaffEdit,
                this.ToolStripMenuItem_StaffDelete,
                this.ToolStripMenuItem_StaffMoney});
            this.contextMenuStrip_List.Name = "contextMenuStrip_List";
            this.contextMenuStrip_List.Size = new Size(149, 92);
            // 
            // ToolStripMenuItem_StaffAdd
            // 
            this.ToolStripMenuItem_StaffAdd.Name = "ToolStripMenuItem_StaffAdd";
            this.ToolStripMenuItem_StaffAdd.Size = new Size(148, 22);
            this.ToolStripMenuItem_StaffAdd.Text = "增加新员工";
            this.ToolStripMenuItem_StaffAdd.Click += new EventHandler(this.ToolStripMenuItem_StaffMoney_Click);
            // 
            // ToolStripMenuItem_StaffEdit
            // 
            this.ToolStripMenuItem_StaffEdit.Name = "ToolStripMenuItem_StaffEdit";
            this.ToolStripMenuItem_StaffEdit.Size = new Size(148, 22);
            this.ToolStripMenuItem_StaffEdit.Text = "修改员工信息";
            this.ToolStripMenuItem_StaffEdit.Click += new EventHandler(this.ToolStripMenuItem_StaffMoney_Click);
            // 
            // ToolStripMenuItem_StaffDelete
            // 
            this.ToolStripMenuItem_StaffDelete.Name = "ToolStripMenuItem_StaffDelete";
            this.ToolStripMenuItem_StaffDelete.Size = new Size(148, 22);
            this.ToolStripMenuItem_StaffDelete.Text = "删除员工";
            this.ToolStripMenuItem_StaffDelete.Click += new EventHandler(this.ToolStripMenuItem_StaffMoney_Click);
            // 
            // ToolStripMenuItem_StaffMoney
            // 
            this.ToolStripMenuItem_StaffMoney.Name = "ToolStripMenuItem_StaffMoney";
            this.ToolStripMenuItem_StaffMoney.Size = new Size(148, 22);
            this.ToolStripMenuItem_StaffMoney.Text = "查看提成记录";
            this.ToolStripMenuItem_StaffMoney.Click += new EventHandler(this.ToolStripMenuItem_StaffMoney_Click);
            // 
            // myButton_AddStaff
            // 
            this.myButton_AddStaff.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.myButton_AddStaff.Location = new Point(529, 366);
            this.myButton_AddStaff.Name = "myButton_AddStaff";
            this.myButton_AddStaff.Size = new Size(90, 23);
            this.myButton_AddStaff.TabIndex = 5;
            this.myButton_AddStaff.TabStop = false;
            this.myButton_AddStaff.Text = "增加员工(F5)";
            this.myButton_AddStaff.UseVisualStyleBackColor = false;
            this.myButton_AddStaff.Click += new EventHandler(this.myButton_AddStaff_Click);
            // 
            // myButton_AddStaffClass
            // 
            this.myButton_AddStaffClass.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.myButton_AddStaffClass.Location = new Point(529, 392);
            this.myButton_AddStaffClass.Name = "myButton_AddStaffClass";
            this.myButton_AddStaffClass.Size = new Size(90, 23);
            this.myButton_AddStaffClass.TabIndex = 5;
            this.myButton_AddStaffClass.TabStop = false;
            this.myButton_AddStaffClass.Text = "增加部门(F6)";
            this.myButton_AddStaffClass.UseVisualStyleBackColor = false;
            this.myButton_AddStaffClass.Click += new EventHandler(this.myButton_AddStaffClass_Click);
            // 
            // FormStaffMain
            // 
            this.ClientSize = new Size(674, 424);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.myButton_AddStaffClass);
            this.Controls.Add(this.myButton_AddStaff);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStaffMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "员工管理";
            this.Load += new EventHandler(this.FormStaffMain_Load);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.contextMenuStrip_Class.ResumeLayout(false);
            this.contextMenuStrip_List.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 加载员工部门信息
        /// </summary>
        private void LoadTreeView()
        {
            // The root stands for every department: its ID 0 means no filter in LoadDataGridView,
            // and it disables edit and delete in treeView_NodeMouseClick.
            TreeNode root = new TreeNode();
            root.Text = "全部部门";
            root.Name = "class_0";
            root.Expand();

            DataTable dataTable = new StaffClass().GetList("");
            foreach (DataRow item in dataTable.Rows)
            {
                TreeNode node = new TreeNode();
                node.Text = item["ClassName"].ToString();
                // Each department row becomes a child node named "class_" plus its ID, so
                // stripping "class_" gives the ID back.
                node.Name = "class_" + item["ID"];

                root.Nodes.Add(node);
            }

            // The whole tree is replaced instead of being updated in place, so renamed or deleted
            // departments show up correctly after every reload.
            treeView.Nodes.Clear();
            treeView.Nodes.Add(root);
        }

        /// <summary>
        /// 加载员工记录
        /// </summary>
        private void LoadDataGridView()
        {
            // classID stays 0 with no selection or with the root selected. For example, "class_7"
            // parses to 7 and gives the criteria "ClassID=7", while 0 gives an empty criteria for
            // all staff.
            int classID = 0;
            if (treeView.SelectedNode != null)
                //选定部门
                classID = int.Parse(treeView.SelectedNode.Name.Replace("class_", ""));
            string criteria = classID != 0 ? "ClassID=" + classID : "";

            DataTable dataTable = new StaffService().GetList(criteria);
            // Old rows are cleared before refilling. Values are added in the same order as
            // Columns.AddRange: ID, Name, Sex, Telephone, Address, Remark.
            dataGridView.Rows.Clear();
            foreach (DataRow item in dataTable.Rows)
            {
                dataGridView.Rows.Add(
                    item["ID"].ToString(),
                    item["Name"].ToString(),
                    item["Sex"].ToString(),
                    item["Telephone"].ToString(),
                    item["Address"].ToString(),
                    item["Remark"].ToString()
                    );
            }
        }

        /// <summary>
        /// The tree is loaded before the grid because the grid filter is read from the tree
        /// selection.
        /// </summary>
        private void FormStaffMain_Load(object sender, EventArgs e)
        {
            LoadTreeView();
            LoadDataGridView();
        }

        /// <summary>
        /// 右键菜单单击事件
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem clickItem = (ToolStripMenuItem)sender;
            // SelectedNode is the node the user right-clicked, because treeView_NodeMouseClick
            // assigns it before the menu opens.
            int selectClassID = int.Parse(treeView.SelectedNode.Name.Replace("class_", ""));
            string className = treeView.SelectedNode.Text;
            switch (clickItem.Name)
            {
                #region 增加部门操作
                // AddType 1 is the value used for adding a department, and 2 for adding staff. The
                // page buttons use the same values.
                case "ToolStripMenuItem_AddClas":
                    {
                        FormStaffDepartment frm = new FormStaffDepartment();
                        // StaffManaged is subscribed so that both views reload once the dialog
                        // raises the callback after a change.
                        frm.StaffManaged += new Action(StaffManaged);
                        frm.AddType = 1;
                        frm.ShowDialog();
                        break;
                    }
                #endregion

                #region 修改部门操作
                case "ToolStripMenuItem_EditClass":
                    {
                        FormStaffDepartment frm = new FormStaffDepartment();
                        frm.StaffManaged += new Action(StaffManaged);
                        frm.CurrentClassID = selectClassID;
                        frm.ShowDialog();
                        break;
                    }
                #endregion

                #region 删除部门操作
                case "ToolStripMenuItem_DeleteClass":
                    {
                        // The root (ID 0) cannot be deleted; its menu item is also disabled when
                        // the root is right-clicked.
                        if (selectClassID == 0) return;
                        DialogResult dr = MessageBox.Show("您确定要删除此部门么?删除部门的同时将删除此部门下的全部员工,以及员工提成记录.", "", MessageBoxButtons.YesNo);
                        if (dr == DialogResult.Yes)
                        {
                            bool result = new StaffClass().Delete(selectClassID);
                            // When Delete returns false, no message or log entry is written and
                            // the views keep their old contents.
                            if (result)
                            {
                                CustomMessageBox.Show("部门删除成功.");
                                new SysLogService().Add(new ModelSysLog(LoginUser.Current, "员工设置",
                                         DbOperation.Delete, "删除员工部门[" + className + "],同时删除此部门下的全部员工,以及员工提成信息", DateTime.Now));
                                // Both views are rebuilt because the department's staff are
                                // removed along with it.
                                LoadTreeView();
                                LoadDataGridView();
                            }
                        }
                        break;
                    }
                    #endregion
            }
        }

        /// <summary>
        /// 员工子窗口进行员工管理后回调
        /// </summary>
        private void StaffManaged()
        {
            // Shared callback for every FormStaffDepartment opened here; it reloads the tree and
            // then the grid.
            LoadTreeView();
            LoadDataGridView();
        }

        /// <summary>
        /// 员工部门节点鼠标右键点击事件
        /// </summary>
        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only right clicks are handled. Assigning SelectedNode first also raises AfterSelect,
            // so the grid switches to that department as the menu appears.
            if (e.Button == MouseButtons.Right)
            {
                treeView.SelectedNode = e.Node;
                Point point = treeView.PointToClient(Cursor.Position);
                contextMenuStrip_Class.Show(treeView, point);

                // Edit and delete are enabled per click, and turned off for the root "class_0".
                if (e.Node.Name == "class_0")
                {
                    ToolStripMenuItem_EditClass.Enabled = false;
                    ToolStripMenuItem_DeleteClass.Enabled = false;
                }
                else
                {
                    ToolStripMenuItem_EditClass.Enabled = true;
                    ToolStripMenuItem_DeleteClass.Enabled = true;
                }
            }
        }

        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // RowIndex -1 is the column header, which has no staff row.
                if (e.RowIndex == -1) return;

                DataGridViewRow dgvRow = dataGridView.Rows[e.RowIndex];
                // With MultiSelect off and FullRowSelect on, this makes SelectedRows[0] the
                // clicked row for the menu handler.
                dgvRow.Selected = true;

                Point point = dataGridView.PointToClient(Cursor.Position);
                contextMenuStrip_List.Show(dataGridView, point);
            }
        }

        private void ToolStripMenuItem_StaffMoney_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem clickItem = (ToolStripMenuItem)sender;
            int selectID = 0;
            string staffName = "";
            // Adding needs no row. Every other item reads the ID and name from the selected row
            // and stops if nothing is selected.
            if (clickItem.Name != "ToolStripMenuItem_StaffAdd")
            {
                if (dataGridView.SelectedRows.Count == 0) return;
                // The ID comes from the hidden Column_ID cell filled in LoadDataGridView.
                selectID = int.Parse(dataGridView.SelectedRows[0].Cells["Column_ID"].Value.ToString());
                staffName = dataGridView.SelectedRows[0].Cells["Column_Name"].Value.ToString();
            }

            switch (clickItem.Name)
            {
                #region 增加员工
                case "ToolStripMenuItem_StaffAdd":
                    {
                        FormStaffDepartment frm = new FormStaffDepartment();
                        frm.StaffManaged += new Action(StaffManaged);
                        frm.AddType = 2;
                        frm.ShowDialog();
                        break;
                    }
                #endregion

                #region 修改员工
                case "ToolStripMenuItem_StaffEdit":
                    {
                        FormStaffDepartment frm = new FormStaffDepartment();
                        frm.StaffManaged += new Action(StaffManaged);
                        // Setting CurrentStaffID instead of AddType is how the dialog is asked to
                        // edit an existing staff member.
                        frm.CurrentStaffID = selectID;
                        frm.ShowDialog();
                        break;
                    }
                #endregion

                #region 删除员工
                case "ToolStripMenuItem_StaffDelete":
                    {
                        // An ID of 0 means no row was read, so nothing is deleted.
                        if (selectID == 0) return;
                        DialogResult dr = MessageBox.Show("您确定要删除此员工么?删除员工的同时将删除此员工提成记录.", "", MessageBoxButtons.YesNo);
                        if (dr == DialogResult.Yes)
                        {
                            // The confirmation text says commission records go with the staff
                            // member. The tree and grid are then both rebuilt.
                            new StaffService().Delete(selectID);
                            CustomMessageBox.Show("员工删除成功.");
                            new SysLogService().Add(new ModelSysLog(LoginUser.Current, "员工设置",
                                        DbOperation.Delete, "删除员工[" + staffName + "],同时删除此员工的提成信息", DateTime.Now));
                            LoadTreeView();
                            LoadDataGridView();
                        }
                        break;
                    }
                #endregion

                #region 查看提成记录
                case "ToolStripMenuItem_StaffMoney":
                    {
                        // The commission report is opened through FormMain.Jump with the Tag
                        // "StaffManager"; the selected staff ID is not given to it here.
                        FormMain.Jump(new FormStaffCommissionReport { Tag = "StaffManager" });
                        break;
                    }
                #endregion
            }
        }


        #region 页面按钮单击事件
        /// <summary>
        /// 增加员工
        /// </summary>
        private void myButton_AddStaff_Click(object sender, EventArgs e)
        {
            // Same path as the "add staff" menu item, so it works without a grid row.
            FormStaffDepartment frm = new FormStaffDepartment();
            frm.StaffManaged += new Action(StaffManaged);
            frm.AddType = 2;
            frm.ShowDialog();
        }

        /// <summary>
        /// 增加部门
        /// </summary>
        private void myButton_AddStaffClass_Click(object sender, EventArgs e)
        {
            // Same path as the "add department" menu item, so it works without a tree selection.
            FormStaffDepartment frm = new FormStaffDepartment();
            frm.StaffManaged += new Action(StaffManaged);
            frm.AddType = 1;
            frm.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Any selection change, by mouse, keyboard or code, refilters the grid.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            LoadDataGridView();
        }

    }
}
