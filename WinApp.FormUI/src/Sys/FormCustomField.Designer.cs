using Fx.Common;
using Data.Entity;
using iMS.AppCore;
using Data.Entity.Enum;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Fx.Common.Fx.Common;

namespace WinApp.FormUI.Sys
{
    partial class FormCustomField
    {
        ///// <summary>
        ///// Required designer variable.
        ///// 必需的设计器变量
        ///// </summary>
        private System.ComponentModel.IContainer components = null;

        ///// <summary>
        ///// Clean up any resources being used.
        ///// 清理所有正在使用的资源
        ///// </summary>
        /// <param name="disposing">
        /// 如果托管资源应该被处置则为真；否则为假。
        /// </param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose(); 
            }
            try {
                base.Dispose(disposing);
            } catch { }
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容
        /// </summary>
        void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new WinApp.Forms.IMTabControl();
            this.tabPage_Member = new System.Windows.Forms.TabPage();
            this.dgvMemberCustomField = new System.Windows.Forms.DataGridView();
            this.Column_M_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_M_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_M_FieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_M_Field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_M_FieldType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_M_Info = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_Goods = new System.Windows.Forms.TabPage();
            this.dgvCommodityCustomField = new System.Windows.Forms.DataGridView();
            this.Column_G_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_G_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_G_FieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_G_Fidld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_G_FieldType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_G_Info = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReset = new WinApp.Forms.IMButton();
            this.btnDelete = new WinApp.Forms.IMButton();
            this.btnEdit = new WinApp.Forms.IMButton();
            this.groupBox1 = new WinApp.Forms.IMGroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFieldInfo = new System.Windows.Forms.TextBox();
            this.label_Flag = new System.Windows.Forms.Label();
            this.btnAddField = new WinApp.Forms.IMButton();
            this.cbFieldType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFieldName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFieldText = new System.Windows.Forms.TextBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tabPage_Member.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemberCustomField)).BeginInit();
            this.tabPage_Goods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommodityCustomField)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_Member);
            this.tabControl1.Controls.Add(this.tabPage_Goods);
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 20);
            this.tabControl1.Location = new System.Drawing.Point(0, 215);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(9, 0);
            this.tabControl1.PageBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(612, 268);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage_Member
            // 
            this.tabPage_Member.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_Member.Controls.Add(this.dgvMemberCustomField);
            this.tabPage_Member.Location = new System.Drawing.Point(4, 24);
            this.tabPage_Member.Name = "tabPage_Member";
            this.tabPage_Member.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Member.Size = new System.Drawing.Size(604, 240);
            this.tabPage_Member.TabIndex = 0;
            this.tabPage_Member.Text = "会员卡表自定义字段";
            // 
            // dgvMemberCustomField
            // 
            this.dgvMemberCustomField.AllowUserToAddRows = false;
            this.dgvMemberCustomField.AllowUserToDeleteRows = false;
            this.dgvMemberCustomField.AllowUserToResizeColumns = false;
            this.dgvMemberCustomField.AllowUserToResizeRows = false;
            this.dgvMemberCustomField.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMemberCustomField.BackgroundColor = System.Drawing.Color.White;
            this.dgvMemberCustomField.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMemberCustomField.ColumnHeadersHeight = 25;
            this.dgvMemberCustomField.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMemberCustomField.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_M_ID,
            this.Column_M_Type,
            this.Column_M_FieldName,
            this.Column_M_Field,
            this.Column_M_FieldType,
            this.Column_M_Info});
            this.dgvMemberCustomField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMemberCustomField.Location = new System.Drawing.Point(3, 3);
            this.dgvMemberCustomField.MultiSelect = false;
            this.dgvMemberCustomField.Name = "dgvMemberCustomField";
            this.dgvMemberCustomField.ReadOnly = true;
            this.dgvMemberCustomField.RowHeadersVisible = false;
            this.dgvMemberCustomField.RowHeadersWidth = 20;
            this.dgvMemberCustomField.RowTemplate.Height = 25;
            this.dgvMemberCustomField.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvMemberCustomField.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMemberCustomField.Size = new System.Drawing.Size(598, 234);
            this.dgvMemberCustomField.TabIndex = 0;
            this.dgvMemberCustomField.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvCommodity_CellFormatting);
            this.dgvMemberCustomField.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMemberCustomField_CellMouseClick);
            // 
            // Column_M_ID
            // 
            this.Column_M_ID.DataPropertyName = "ID";
            this.Column_M_ID.HeaderText = "编号";
            this.Column_M_ID.Name = "Column_M_ID";
            this.Column_M_ID.ReadOnly = true;
            this.Column_M_ID.Visible = false;
            // 
            // Column_M_Type
            // 
            this.Column_M_Type.DataPropertyName = "Type";
            this.Column_M_Type.HeaderText = "类型";
            this.Column_M_Type.Name = "Column_M_Type";
            this.Column_M_Type.ReadOnly = true;
            this.Column_M_Type.Visible = false;
            // 
            // Column_M_FieldName
            // 
            this.Column_M_FieldName.DataPropertyName = "FieldName";
            this.Column_M_FieldName.HeaderText = "中文名称";
            this.Column_M_FieldName.Name = "Column_M_FieldName";
            this.Column_M_FieldName.ReadOnly = true;
            // 
            // Column_M_Field
            // 
            this.Column_M_Field.DataPropertyName = "Field";
            this.Column_M_Field.HeaderText = "字段名";
            this.Column_M_Field.Name = "Column_M_Field";
            this.Column_M_Field.ReadOnly = true;
            // 
            // Column_M_FieldType
            // 
            this.Column_M_FieldType.DataPropertyName = "FieldType";
            this.Column_M_FieldType.HeaderText = "数据类型";
            this.Column_M_FieldType.Name = "Column_M_FieldType";
            this.Column_M_FieldType.ReadOnly = true;
            this.Column_M_FieldType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column_M_Info
            // 
            this.Column_M_Info.DataPropertyName = "Info";
            this.Column_M_Info.HeaderText = "其他";
            this.Column_M_Info.Name = "Column_M_Info";
            this.Column_M_Info.ReadOnly = true;
            // 
            // tabPage_Goods
            // 
            this.tabPage_Goods.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_Goods.Controls.Add(this.dgvCommodityCustomField);
            this.tabPage_Goods.Location = new System.Drawing.Point(4, 24);
            this.tabPage_Goods.Name = "tabPage_Goods";
            this.tabPage_Goods.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Goods.Size = new System.Drawing.Size(604, 228);
            this.tabPage_Goods.TabIndex = 1;
            this.tabPage_Goods.Text = "商品表自定义字段";
            // 
            // dgvCommodityCustomField
            // 
            this.dgvCommodityCustomField.AllowUserToAddRows = false;
            this.dgvCommodityCustomField.AllowUserToDeleteRows = false;
            this.dgvCommodityCustomField.AllowUserToResizeColumns = false;
            this.dgvCommodityCustomField.AllowUserToResizeRows = false;
            this.dgvCommodityCustomField.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCommodityCustomField.BackgroundColor = System.Drawing.Color.White;
            this.dgvCommodityCustomField.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCommodityCustomField.ColumnHeadersHeight = 25;
            this.dgvCommodityCustomField.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCommodityCustomField.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_G_ID,
            this.Column_G_Type,
            this.Column_G_FieldName,
            this.Column_G_Fidld,
            this.Column_G_FieldType,
            this.Column_G_Info});
            this.dgvCommodityCustomField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCommodityCustomField.Location = new System.Drawing.Point(3, 3);
            this.dgvCommodityCustomField.MultiSelect = false;
            this.dgvCommodityCustomField.Name = "dgvCommodityCustomField";
            this.dgvCommodityCustomField.ReadOnly = true;
            this.dgvCommodityCustomField.RowHeadersVisible = false;
            this.dgvCommodityCustomField.RowHeadersWidth = 20;
            this.dgvCommodityCustomField.RowTemplate.Height = 25;
            this.dgvCommodityCustomField.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCommodityCustomField.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCommodityCustomField.Size = new System.Drawing.Size(598, 222);
            this.dgvCommodityCustomField.TabIndex = 1;
            this.dgvCommodityCustomField.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvCommodity_CellFormatting);
            this.dgvCommodityCustomField.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCommodityCustomField_CellMouseClick);
            // 
            // Column_G_ID
            // 
            this.Column_G_ID.DataPropertyName = "ID";
            this.Column_G_ID.HeaderText = "编号";
            this.Column_G_ID.Name = "Column_G_ID";
            this.Column_G_ID.ReadOnly = true;
            this.Column_G_ID.Visible = false;
            // 
            // Column_G_Type
            // 
            this.Column_G_Type.DataPropertyName = "Type";
            this.Column_G_Type.HeaderText = "类型";
            this.Column_G_Type.Name = "Column_G_Type";
            this.Column_G_Type.ReadOnly = true;
            this.Column_G_Type.Visible = false;
            // 
            // Column_G_FieldName
            // 
            this.Column_G_FieldName.DataPropertyName = "FieldName";
            this.Column_G_FieldName.HeaderText = "中文名称";
            this.Column_G_FieldName.Name = "Column_G_FieldName";
            this.Column_G_FieldName.ReadOnly = true;
            // 
            // Column_G_Fidld
            // 
            this.Column_G_Fidld.DataPropertyName = "Field";
            this.Column_G_Fidld.HeaderText = "字段名";
            this.Column_G_Fidld.Name = "Column_G_Fidld";
            this.Column_G_Fidld.ReadOnly = true;
            // 
            // Column_G_FieldType
            // 
            this.Column_G_FieldType.DataPropertyName = "FieldType";
            this.Column_G_FieldType.HeaderText = "数据类型";
            this.Column_G_FieldType.Name = "Column_G_FieldType";
            this.Column_G_FieldType.ReadOnly = true;
            this.Column_G_FieldType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column_G_Info
            // 
            this.Column_G_Info.DataPropertyName = "Info";
            this.Column_G_Info.HeaderText = "其他";
            this.Column_G_Info.Name = "Column_G_Info";
            this.Column_G_Info.ReadOnly = true;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(191, 169);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(76, 23);
            this.btnReset.TabIndex = 2;
            this.btnReset.TabStop = false;
            this.btnReset.Text = "重置信息";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Location = new System.Drawing.Point(280, 489);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(93, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "删除选中行";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.Location = new System.Drawing.Point(180, 489);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(93, 23);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "修改选中行";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btnReset);
            this.groupBox1.Controls.Add(this.txtFieldInfo);
            this.groupBox1.Controls.Add(this.label_Flag);
            this.groupBox1.Controls.Add(this.btnAddField);
            this.groupBox1.Controls.Add(this.cbFieldType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtFieldName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtFieldText);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(612, 209);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(25, 141);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(293, 12);
            this.label8.TabIndex = 17;
            this.label8.Text = "注意事项:选择项用\"|\"分隔,如:身份证|军官证|学生证";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(199, 87);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "按需选择对应类型";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(199, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(281, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "字段的英文名称,确定之后将不可修改,如:C_Address";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "其他说明:";
            // 
            // txtFieldInfo
            // 
            this.txtFieldInfo.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtFieldInfo.Location = new System.Drawing.Point(93, 108);
            this.txtFieldInfo.Name = "txtFieldInfo";
            this.txtFieldInfo.Size = new System.Drawing.Size(245, 21);
            this.txtFieldInfo.TabIndex = 13;
            // 
            // label_Flag
            // 
            this.label_Flag.AutoSize = true;
            this.label_Flag.Location = new System.Drawing.Point(244, 0);
            this.label_Flag.Name = "label_Flag";
            this.label_Flag.Size = new System.Drawing.Size(23, 12);
            this.label_Flag.TabIndex = 11;
            this.label_Flag.Text = "add";
            this.label_Flag.Visible = false;
            // 
            // btnAddField
            // 
            this.btnAddField.Location = new System.Drawing.Point(93, 169);
            this.btnAddField.Name = "btnAddField";
            this.btnAddField.Size = new System.Drawing.Size(75, 23);
            this.btnAddField.TabIndex = 9;
            this.btnAddField.TabStop = false;
            this.btnAddField.Text = "增加字段";
            this.btnAddField.UseVisualStyleBackColor = false;
            this.btnAddField.Click += new System.EventHandler(this.button_Manage_Click);
            // 
            // cbFieldType
            // 
            this.cbFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFieldType.DropDownWidth = 100;
            this.cbFieldType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFieldType.FormattingEnabled = true;
            this.cbFieldType.Location = new System.Drawing.Point(93, 81);
            this.cbFieldType.Name = "cbFieldType";
            this.cbFieldType.Size = new System.Drawing.Size(100, 20);
            this.cbFieldType.TabIndex = 6;
            this.cbFieldType.SelectedIndexChanged += new System.EventHandler(this.cbFieldType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "数据类型:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(37, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "字段名:";
            // 
            // txtFieldName
            // 
            this.txtFieldName.Location = new System.Drawing.Point(93, 53);
            this.txtFieldName.Name = "txtFieldName";
            this.txtFieldName.Size = new System.Drawing.Size(100, 21);
            this.txtFieldName.TabIndex = 2;
            this.txtFieldName.Text = "C_";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "中文名称:";
            // 
            // txtFieldText
            // 
            this.txtFieldText.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtFieldText.Location = new System.Drawing.Point(93, 26);
            this.txtFieldText.Name = "txtFieldText";
            this.txtFieldText.Size = new System.Drawing.Size(100, 21);
            this.txtFieldText.TabIndex = 0;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Edit,
            this.ToolStripMenuItem_Delete});
            this.contextMenuStrip.Name = "contextMenuStrip_Right";
            this.contextMenuStrip.Size = new System.Drawing.Size(149, 48);
            // 
            // ToolStripMenuItem_Edit
            // 
            this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
            this.ToolStripMenuItem_Edit.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_Edit.Text = "修改当前字段";
            this.ToolStripMenuItem_Edit.Click += new System.EventHandler(this.ToolStripMenuItem_Delete_Click);
            // 
            // ToolStripMenuItem_Delete
            // 
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_Delete.Text = "删除当前字段";
            this.ToolStripMenuItem_Delete.Click += new System.EventHandler(this.ToolStripMenuItem_Delete_Click);
            // 
            // FormCustomField
            // 
            this.ClientSize = new System.Drawing.Size(612, 515);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCustomField";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "自定义字段设置";
            this.Load += new System.EventHandler(this.SetCustomField_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Member.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemberCustomField)).EndInit();
            this.tabPage_Goods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommodityCustomField)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private WinApp.Forms.IMTabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Member;
        private System.Windows.Forms.TabPage tabPage_Goods;
        private System.Windows.Forms.DataGridView dgvMemberCustomField;
        private WinApp.Forms.IMButton btnReset;
        private WinApp.Forms.IMButton btnDelete;
        private WinApp.Forms.IMButton btnEdit;
        private WinApp.Forms.IMGroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFieldName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFieldText;
        private System.Windows.Forms.ComboBox cbFieldType;
        private System.Windows.Forms.Label label3;
        private WinApp.Forms.IMButton btnAddField;
        private System.Windows.Forms.Label label_Flag;
        private System.Windows.Forms.TextBox txtFieldInfo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView dgvCommodityCustomField;

        /// <summary>
        /// 设置自定义字段的目标
        /// </summary>
        public CustomTarget Target;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Edit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Delete;
        private DataGridViewTextBoxColumn Column_M_ID;
        private DataGridViewTextBoxColumn Column_M_Type;
        private DataGridViewTextBoxColumn Column_M_FieldName;
        private DataGridViewTextBoxColumn Column_M_Field;
        private DataGridViewTextBoxColumn Column_M_FieldType;
        private DataGridViewTextBoxColumn Column_M_Info;
        private DataGridViewTextBoxColumn Column_G_ID;
        private DataGridViewTextBoxColumn Column_G_Type;
        private DataGridViewTextBoxColumn Column_G_FieldName;
        private DataGridViewTextBoxColumn Column_G_Fidld;
        private DataGridViewTextBoxColumn Column_G_FieldType;
        private DataGridViewTextBoxColumn Column_G_Info;
    }
}
