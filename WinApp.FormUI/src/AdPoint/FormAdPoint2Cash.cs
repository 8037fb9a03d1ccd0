/*
 * Lets an operator turn a selected member's points into money, paid either onto the stored-value
 * card or as cash. The base class supplies the member field; when it changes, OnMemberUpdate
 * clears the inputs and reloads that member's past exchange orders into the grid, with totals in
 * the bottom panel. Typing points raises ValueChanged, which derives the cash, the remaining
 * points and a remark from the two ratio settings. btnSave_Click checks the member and the inputs,
 * saves the order through AddCash, then writes the card recharge record, the system and point logs
 * and an optional text message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using Fx.Common;
using iMS.AppCore;
using WinApp.Forms;
using WinApp.FormUI;
using WinApp.FormUI.Helpers;
using WinApp.FormUI.VAS;

namespace WinApp.FormUI.AdPoint
{
	/// <summary>
	/// 积分返现工具
	/// </summary>
	public class FormAdPoint2Cash : FormMemberDemand
	{
		/// <summary>
		/// Holds the tool tip, so Dispose releases it with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtRemainingPoint;
		private WinApp.Forms.IMButton btnSave;
		private System.Windows.Forms.DateTimePicker dateTimePicker_Black;
		/// <summary>
		/// Points to exchange; every text change recomputes txtCash from it.
		/// </summary>
		private WinApp.Forms.IMNumberTextBox txtPoint2Cash;
		/// <summary>
		/// Cash amount; ValueChanged overwrites it with the value derived from txtPoint2Cash.
		/// </summary>
		private WinApp.Forms.IMNumberTextBox txtCash;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.RadioButton radioButton_Point2;
		/// <summary>
		/// When checked, the cash goes onto the stored-value card; otherwise radioButton_Point2
		/// selects cash payment.
		/// </summary>
		private System.Windows.Forms.RadioButton rbCashType;
		private System.Windows.Forms.Label label26;
		private WinApp.Forms.IMGroupBox imGroupBox1;
		private System.Windows.Forms.DataGridView dgvHistory;
		private WinApp.Forms.IMPanel intpanel2_3;
		private System.Windows.Forms.Label lblCashMoneys;
		private System.Windows.Forms.Label lblCastPoint;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
		private System.Windows.Forms.DataGridViewTextBoxColumn paytype;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
		private System.Windows.Forms.DataGridViewTextBoxColumn remark;
		private WinApp.Forms.IMGroupBox imGroupBox2;
		private WinApp.FormUI.Controls.MemberSearch memberSearch1;

		protected override void Dispose(bool disposing)
		{
			if ((disposing && this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtRemainingPoint = new System.Windows.Forms.TextBox();
			this.btnSave = new WinApp.Forms.IMButton();
			this.dateTimePicker_Black = new System.Windows.Forms.DateTimePicker();
			this.txtPoint2Cash = new WinApp.Forms.IMNumberTextBox();
			this.txtCash = new WinApp.Forms.IMNumberTextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.label13 = new System.Windows.Forms.Label();
			this.radioButton_Point2 = new System.Windows.Forms.RadioButton();
			this.rbCashType = new System.Windows.Forms.RadioButton();
			this.label26 = new System.Windows.Forms.Label();
			this.imGroupBox1 = new WinApp.Forms.IMGroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.dgvHistory = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.paytype = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.intpanel2_3 = new WinApp.Forms.IMPanel();
			this.lblCashMoneys = new System.Windows.Forms.Label();
			this.lblCastPoint = new System.Windows.Forms.Label();
			this.label58 = new System.Windows.Forms.Label();
			this.label59 = new System.Windows.Forms.Label();
			this.imGroupBox2 = new WinApp.Forms.IMGroupBox();
			this.memberSearch1 = new WinApp.FormUI.Controls.MemberSearch();
			this.imGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
			this.intpanel2_3.SuspendLayout();
			this.imGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(37, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 12);
			this.label1.TabIndex = 1012;
			this.label1.Text = "本次兑换积分:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(38, 52);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(83, 12);
			this.label4.TabIndex = 1014;
			this.label4.Text = "本次兑换金额:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(353, 79);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(59, 12);
			this.label5.TabIndex = 1016;
			this.label5.Text = "兑换日期:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(329, 52);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(83, 12);
			this.label6.TabIndex = 1018;
			this.label6.Text = "返现后的积分:";
			// 
			// txtRemainingPoint
			// 
			this.txtRemainingPoint.BackColor = System.Drawing.Color.White;
			this.txtRemainingPoint.Enabled = false;
			this.txtRemainingPoint.Location = new System.Drawing.Point(424, 48);
			this.txtRemainingPoint.MaxLength = 8;
			this.txtRemainingPoint.Name = "txtRemainingPoint";
			this.txtRemainingPoint.ReadOnly = true;
			this.txtRemainingPoint.Size = new System.Drawing.Size(140, 21);
			this.txtRemainingPoint.TabIndex = 1019;
			this.txtRemainingPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCash_KeyPress);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(132, 170);
			this.btnSave.Name = "btnSave";
			this.btnSave.Radius = 4;
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 1020;
			this.btnSave.TabStop = false;
			this.btnSave.Text = "马上返现";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// dateTimePicker_Black
			// 
			this.dateTimePicker_Black.Checked = false;
			this.dateTimePicker_Black.CustomFormat = "yyyy年M月d日";
			this.dateTimePicker_Black.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_Black.Location = new System.Drawing.Point(424, 75);
			this.dateTimePicker_Black.Name = "dateTimePicker_Black";
			this.dateTimePicker_Black.ShowCheckBox = true;
			this.dateTimePicker_Black.Size = new System.Drawing.Size(140, 21);
			this.dateTimePicker_Black.TabIndex = 1022;
			this.dateTimePicker_Black.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
			// 
			// txtPoint2Cash
			// 
			this.txtPoint2Cash.Location = new System.Drawing.Point(132, 19);
			this.txtPoint2Cash.MaxLength = 8;
			this.txtPoint2Cash.Name = "txtPoint2Cash";
			this.txtPoint2Cash.Size = new System.Drawing.Size(140, 21);
			this.txtPoint2Cash.TabIndex = 1025;
			this.txtPoint2Cash.TextChanged += new System.EventHandler(this.ValueChanged);
			this.txtPoint2Cash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCash_KeyPress);
			// 
			// txtCash
			// 
			this.txtCash.Location = new System.Drawing.Point(132, 48);
			this.txtCash.MaxLength = 8;
			this.txtCash.Name = "txtCash";
			this.txtCash.Size = new System.Drawing.Size(140, 21);
			this.txtCash.TabIndex = 1026;
			this.txtCash.TextChanged += new System.EventHandler(this.ValueChanged);
			this.txtCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCash_KeyPress);
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 20000;
			this.toolTip.InitialDelay = 500;
			this.toolTip.ReshowDelay = 100;
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip.ToolTipTitle = "帮助提示";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.ForeColor = System.Drawing.Color.SteelBlue;
			this.label13.Location = new System.Drawing.Point(278, 23);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(383, 12);
			this.label13.TabIndex = 1028;
			this.label13.Text = "提示:设置积分返现比例请在【系统设置】下面的【系统参数】进行设置";
			// 
			// radioButton_Point2
			// 
			this.radioButton_Point2.AutoSize = true;
			this.radioButton_Point2.BackColor = System.Drawing.Color.Transparent;
			this.radioButton_Point2.Location = new System.Drawing.Point(230, 79);
			this.radioButton_Point2.Name = "radioButton_Point2";
			this.radioButton_Point2.Size = new System.Drawing.Size(46, 16);
			this.radioButton_Point2.TabIndex = 1031;
			this.radioButton_Point2.Text = "现金";
			this.radioButton_Point2.UseVisualStyleBackColor = false;
			this.radioButton_Point2.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// rbCashType
			// 
			this.rbCashType.AutoSize = true;
			this.rbCashType.BackColor = System.Drawing.Color.Transparent;
			this.rbCashType.Checked = true;
			this.rbCashType.Location = new System.Drawing.Point(132, 79);
			this.rbCashType.Name = "rbCashType";
			this.rbCashType.Size = new System.Drawing.Size(58, 16);
			this.rbCashType.TabIndex = 1030;
			this.rbCashType.TabStop = true;
			this.rbCashType.Text = "储值卡";
			this.rbCashType.UseVisualStyleBackColor = false;
			this.rbCashType.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.Location = new System.Drawing.Point(61, 81);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(59, 12);
			this.label26.TabIndex = 1029;
			this.label26.Text = "返现方式:";
			// 
			// imGroupBox1
			// 
			this.imGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.imGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.imGroupBox1.Controls.Add(this.label2);
			this.imGroupBox1.Controls.Add(this.txtRemark);
			this.imGroupBox1.Controls.Add(this.label13);
			this.imGroupBox1.Controls.Add(this.radioButton_Point2);
			this.imGroupBox1.Controls.Add(this.label1);
			this.imGroupBox1.Controls.Add(this.rbCashType);
			this.imGroupBox1.Controls.Add(this.label4);
			this.imGroupBox1.Controls.Add(this.label26);
			this.imGroupBox1.Controls.Add(this.label5);
			this.imGroupBox1.Controls.Add(this.label6);
			this.imGroupBox1.Controls.Add(this.txtRemainingPoint);
			this.imGroupBox1.Controls.Add(this.txtCash);
			this.imGroupBox1.Controls.Add(this.btnSave);
			this.imGroupBox1.Controls.Add(this.txtPoint2Cash);
			this.imGroupBox1.Controls.Add(this.dateTimePicker_Black);
			this.imGroupBox1.Location = new System.Drawing.Point(0, 113);
			this.imGroupBox1.Name = "imGroupBox1";
			this.imGroupBox1.Size = new System.Drawing.Size(778, 202);
			this.imGroupBox1.TabIndex = 1032;
			this.imGroupBox1.TabStop = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(61, 105);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 12);
			this.label2.TabIndex = 1033;
			this.label2.Text = "备注信息:";
			// 
			// txtRemark
			// 
			this.txtRemark.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtRemark.Location = new System.Drawing.Point(132, 105);
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.Size = new System.Drawing.Size(432, 56);
			this.txtRemark.TabIndex = 1032;
			// 
			// dgvHistory
			// 
			this.dgvHistory.AllowUserToAddRows = false;
			this.dgvHistory.AllowUserToDeleteRows = false;
			this.dgvHistory.AllowUserToResizeRows = false;
			this.dgvHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvHistory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvHistory.BackgroundColor = System.Drawing.Color.White;
			this.dgvHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvHistory.ColumnHeadersHeight = 25;
			this.dgvHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.paytype,
            this.dataGridViewTextBoxColumn41,
            this.remark});
			this.dgvHistory.Location = new System.Drawing.Point(0, 331);
			this.dgvHistory.Name = "dgvHistory";
			this.dgvHistory.ReadOnly = true;
			this.dgvHistory.RowHeadersVisible = false;
			this.dgvHistory.RowTemplate.Height = 25;
			this.dgvHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvHistory.Size = new System.Drawing.Size(778, 236);
			this.dgvHistory.TabIndex = 1033;
			// 
			// dataGridViewTextBoxColumn18
			// 
			this.dataGridViewTextBoxColumn18.HeaderText = "订单编号";
			this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
			this.dataGridViewTextBoxColumn18.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn21
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.dataGridViewTextBoxColumn21.DefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewTextBoxColumn21.HeaderText = "减去积分";
			this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
			this.dataGridViewTextBoxColumn21.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn22
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Format = "￥0.00";
			dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.dataGridViewTextBoxColumn22.DefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridViewTextBoxColumn22.HeaderText = "返金额";
			this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
			this.dataGridViewTextBoxColumn22.ReadOnly = true;
			// 
			// paytype
			// 
			this.paytype.HeaderText = "返现方式";
			this.paytype.Name = "paytype";
			this.paytype.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn41
			// 
			this.dataGridViewTextBoxColumn41.HeaderText = "返现时间";
			this.dataGridViewTextBoxColumn41.Name = "dataGridViewTextBoxColumn41";
			this.dataGridViewTextBoxColumn41.ReadOnly = true;
			// 
			// remark
			// 
			this.remark.HeaderText = "备注";
			this.remark.Name = "remark";
			this.remark.ReadOnly = true;
			// 
			// intpanel2_3
			// 
			this.intpanel2_3.BackImage = null;
			this.intpanel2_3.Controls.Add(this.lblCashMoneys);
			this.intpanel2_3.Controls.Add(this.lblCastPoint);
			this.intpanel2_3.Controls.Add(this.label58);
			this.intpanel2_3.Controls.Add(this.label59);
			this.intpanel2_3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.intpanel2_3.Location = new System.Drawing.Point(0, 562);
			this.intpanel2_3.Name = "intpanel2_3";
			this.intpanel2_3.Size = new System.Drawing.Size(778, 38);
			this.intpanel2_3.TabIndex = 1034;
			// 
			// lblCashMoneys
			// 
			this.lblCashMoneys.AutoSize = true;
			this.lblCashMoneys.BackColor = System.Drawing.Color.Transparent;
			this.lblCashMoneys.Location = new System.Drawing.Point(305, 9);
			this.lblCashMoneys.Name = "lblCashMoneys";
			this.lblCashMoneys.Size = new System.Drawing.Size(0, 12);
			this.lblCashMoneys.TabIndex = 3;
			// 
			// lblCastPoint
			// 
			this.lblCastPoint.AutoSize = true;
			this.lblCastPoint.BackColor = System.Drawing.Color.Transparent;
			this.lblCastPoint.Location = new System.Drawing.Point(101, 9);
			this.lblCastPoint.Name = "lblCastPoint";
			this.lblCastPoint.Size = new System.Drawing.Size(0, 12);
			this.lblCastPoint.TabIndex = 2;
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.BackColor = System.Drawing.Color.Transparent;
			this.label58.Location = new System.Drawing.Point(231, 9);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(71, 12);
			this.label58.TabIndex = 1;
			this.label58.Text = "返现金合计:";
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.BackColor = System.Drawing.Color.Transparent;
			this.label59.Location = new System.Drawing.Point(14, 9);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(83, 12);
			this.label59.TabIndex = 0;
			this.label59.Text = "减去积分合计:";
			// 
			// imGroupBox2
			// 
			this.imGroupBox2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.imGroupBox2.Controls.Add(this.memberSearch1);
			this.imGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.imGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.imGroupBox2.Name = "imGroupBox2";
			this.imGroupBox2.Size = new System.Drawing.Size(778, 120);
			this.imGroupBox2.TabIndex = 1035;
			this.imGroupBox2.TabStop = false;
			// 
			// memberSearch1
			// 
			this.memberSearch1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.memberSearch1.EnableFIT = false;
			this.memberSearch1.IsScanning = false;
			this.memberSearch1.Location = new System.Drawing.Point(3, 17);
			this.memberSearch1.Margin = new System.Windows.Forms.Padding(0);
			this.memberSearch1.Name = "memberSearch1";
			this.memberSearch1.RowCount = 9999;
			this.memberSearch1.Size = new System.Drawing.Size(772, 100);
			this.memberSearch1.TabIndex = 0;
			// 
			// FormAdPoint2Cash
			// 
			this.ClientSize = new System.Drawing.Size(778, 600);
			this.Controls.Add(this.imGroupBox2);
			this.Controls.Add(this.intpanel2_3);
			this.Controls.Add(this.dgvHistory);
			this.Controls.Add(this.imGroupBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAdPoint2Cash";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "积分返现金";
			this.Load += new System.EventHandler(this.FormAdPoint2Cash_Load);
			this.imGroupBox1.ResumeLayout(false);
			this.imGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
			this.intpanel2_3.ResumeLayout(false);
			this.intpanel2_3.PerformLayout();
			this.imGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The designer wires all event handlers, so the form does nothing until a member is set or
		/// it loads.
		/// </summary>
		public FormAdPoint2Cash()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each new member starts with empty inputs and that member's own history.
		/// </summary>
		protected override void OnMemberUpdate()
		{
			ClearFormLabel();
			LoadHistoryGrid();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Accepts digits with at most one dot and at most one digit after it: "12" and "12.5"
			// match, "12.55" and an empty string do not.
			string moneyPattern = @"^\d+\.{0,1}\d{0,1}$";//有效金额正则
			if (this.member == null)
			{
				WinApp.Forms.CustomMessageBox.Show("请先刷卡选择会员，再兑换现金!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (member.State != Data.Entity.Enum.CardState.正常)
			{
				// Any state other than normal and locked is reported as lost.
				string stateName = member.State == Data.Entity.Enum.CardState.锁定 ? "锁定" : "挂失";
				WinApp.Forms.CustomMessageBox.Show("当前会员状态为:" + stateName + ",此状态会员将无法进行返现.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			// "12.5" passes this check but fails the int.TryParse below, so points must be a whole
			// number in the end.
			if (!System.Text.RegularExpressions.Regex.IsMatch(txtPoint2Cash.Text, moneyPattern))
			{
				WinApp.Forms.CustomMessageBox.Show("本次兑换积分只能输入数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// Cash from ValueChanged is rounded to one decimal, so a computed value always fits
			// this pattern.
			if (!System.Text.RegularExpressions.Regex.IsMatch(txtCash.Text, moneyPattern))
			{
				WinApp.Forms.CustomMessageBox.Show("本次兑换现金只能输入数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			int points;
			if (!int.TryParse(this.txtPoint2Cash.Text, out points))
			{
				WinApp.Forms.CustomMessageBox.Show("本次兑换积分只能输入数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			// The order code is built only from the current clock as two-digit fields, giving 14
			// characters.
			string orderCode = System.DateTime.Now.ToString("yyMMddhhssmmff");
			// The same radio choice sets the order pay type, the history column and whether a
			// recharge record is written.
			var payType = rbCashType.Checked ? Data.Entity.Enum.OrderPayType.储值卡 : Data.Entity.Enum.OrderPayType.现金;
			// Points and cash are parsed again from the text boxes; both already passed the checks
			// above.
			ModelOrderLog m = new Data.Entity.ModelOrderLog(
				orderCode,
				(byte)Data.Entity.Enum.OrderType.积分兑换,
				member.ID,
				member.CardID,
				member.Name,
				0M,
				0M,
				0M,
				"",
				int.Parse(this.txtPoint2Cash.Text),
				decimal.Parse(this.txtCash.Text),
				DateTime.Now,
				LoginUser.Current.ID,
				LoginUser.Current.Name,
				(int)payType, "",
				txtRemark.Text.Trim());

			// Points are checked and the order saved only when both ratio values are non-zero.
			if (SysConfig.Membership.Point_Number != 0 && SysConfig.Membership.Point_Cash != 0)
			{
				// A zero balance gets its own message before the general shortfall check.
				if (member.Point == 0)
				{
					WinApp.Forms.CustomMessageBox.Show("对不起,您当前账户积分为0,无法兑换现金.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				// Example: a balance of 200 with 250 entered stops here, and nothing is saved.
				if (member.Point < int.Parse(this.txtPoint2Cash.Text))
				{
					WinApp.Forms.CustomMessageBox.Show("对不起,您当前账户没有足够的积分去换取现金.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				//操作项
				var sns = new OrderLogService();
				// The order is written first. The recharge record, logs and text message follow
				// only when AddCash returns true.
				bool result = sns.AddCash(m);
				// When AddCash returns false, no message is shown and none of the later records
				// are written.
				if (result)
				{
					WinApp.Forms.CustomMessageBox.Show("积分返现成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					//返现到储值卡
					if (payType == Data.Entity.Enum.OrderPayType.储值卡)
					{
						//积分转换储值卡占加储值卡充值记录 
						ModelRechargeLog log2 = new Data.Entity.ModelRechargeLog(member.ID, member.CardID, member.Name,
							Data.Entity.Enum.RechargeType.积分兑换储值卡, decimal.Parse(this.txtCash.Text),
							0M, "0.00", "", LoginUser.Current.ID, LoginUser.Current.Name,
							"积分返储值卡");
						// Written only for card payment; cash payment records just the order.
						new RechargeService().AddSubtract(log2);
					}

					//日志
					new iMS.AppCore.SysLogService().Add(new Data.Entity.ModelSysLog(LoginUser.Current, "会员积分返现", Fx.Common.DbOperation.修改, "会员积分返现,会员名称" + member.Name + ",返现金额:" + txtCash.Text + ",减少积分" + txtPoint2Cash.Text + ",返现方式:" + WinApp.FormUI.Helpers.PayHelper.ToPayName(payType), DateTime.Now));
					// The point log stores the points as a negative change, e.g. 250 entered is
					// logged as -250.
					new iMS.AppCore.AdPointLogService().Add(new ModelAdPointLog(
									member.CardID,
									member.Name,
									int.Parse(txtPoint2Cash.Text) * -1,
									Data.Entity.Enum.PointLogType.积分转现金,
									"积分返现,减少积分:" + int.Parse(txtPoint2Cash.Text).ToString(),
						DateTime.Now,
									LoginUser.Current.ID,
									LoginUser.Current.Name));
					//发消息
					if (MessageConfig.Auto.Ad2Cash)
					{
						// The cash passed to the template is the amount shown in txtCash.
						var message = WinApp.FormUI.VAS.MessageTemplate.ParseCommon(member.CardID, decimal.Parse(txtCash.Text), (int)ModelPointLog.EventType.积分兑换现金);
						// An empty template result means no text message is sent.
						if (!string.IsNullOrEmpty(message))
						{
							new WinApp.FormUI.VAS.MessageDispatcher().Notify(member.Mobile, message);
						}
					}
					// Refreshes the card display so the lowered point balance shows.
					MemberCard.Refresh();
				}
			}
			else
			{
				// Reached only when either ratio value is zero.
				WinApp.Forms.CustomMessageBox.Show("积分返现失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Each assignment to the two number boxes raises ValueChanged through TextChanged, so with
		/// both ratios set the cash box is recomputed from the emptied points box and ends holding
		/// a zero value rather than blank, and the remark is rewritten.
		/// </summary>
		private void ClearFormLabel()
		{
			this.txtPoint2Cash.Text = "";
			this.txtCash.Text = "";
			this.txtRemainingPoint.Text = "";
		}

		/// <summary>
		/// Sets the date to today and fills the grid for a member who is already selected.
		/// </summary>
		private void FormAdPoint2Cash_Load(object sender, System.EventArgs e)
		{
			this.dateTimePicker_Black.Value = System.DateTime.Now;
			LoadHistoryGrid();
		}

		/// <summary>
		/// Runs on every text change of either number box and on either radio button, so the remark
		/// follows the chosen pay type.
		/// </summary>
		private void ValueChanged(object sender, System.EventArgs e)
		{
			// Unlike the save check, \d* accepts an empty box; the "0" prefix below then reads it
			// as 0, e.g. "" gives "0" and "25" gives "025".
			string moneyPattern = @"^\d*\.{0,1}\d{0,1}$";//有效金额正则
			if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtPoint2Cash.Text, moneyPattern))
			{
				WinApp.Forms.CustomMessageBox.Show("本次兑换积分只能输入数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtCash.Text, moneyPattern))
			{
				WinApp.Forms.CustomMessageBox.Show("本次兑换现金只能输入数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// Writing txtCash below raises this handler again; the second pass computes the same
			// text, so the box keeps it and the calls stop.
			if (SysConfig.Membership.Point_Number != 0.0 && SysConfig.Membership.Point_Cash != 0)
			{
				// Cash equals points divided by Point_Number, times Point_Cash, rounded to one
				// decimal. E.g. with 100 points worth 1.0, entering 250 gives 2.5.
				this.txtCash.Text = "" + System.Math.Round((decimal.Parse("0" + this.txtPoint2Cash.Text) / decimal.Parse(SysConfig.Membership.Point_Number.ToString())) * SysConfig.Membership.Point_Cash, 1);
				// Without a member, or for a FIT member, the remaining points show 0 and are not
				// taken from a balance.
				this.txtRemainingPoint.Text = "" + (this.member == null || this.member.IsFIT ? "0" : (member.Point - decimal.Parse("0" + this.txtPoint2Cash.Text)).ToString());
				// The remark is overwritten on each change, so any text typed into it earlier is
				// lost.
				this.txtRemark.Text = string.Format("减少积分:{0} 返现金额:{1} 返现方式:{2} 返现后的积分:{3}", this.txtPoint2Cash.Text.Trim(), txtCash.Text.Trim(), WinApp.FormUI.Helpers.PayHelper.ToPayName(this.rbCashType.Checked ? Data.Entity.Enum.OrderPayType.储值卡 : Data.Entity.Enum.OrderPayType.现金), txtRemainingPoint.Text.Trim());
			}
			else
			{
				WinApp.Forms.CustomMessageBox.Show("请到系统管理-设置系统参数-设置会员积分兑换现金比例!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// The inputs stay disabled; nothing in this form enables them again.
				this.txtCash.Enabled = false;
				this.txtPoint2Cash.Enabled = false;
				this.txtCash.Text = "0";
			}
		}

		/// <summary>
		/// Also wired to the read-only remaining-points box.
		/// </summary>
		private void txtCash_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//输入法数字转换
			if (e.KeyChar >= 65296 && e.KeyChar <= 65305) //输入的是全角0--9
			{
				// Full-width digits ０ to ９ are U+FF10 to U+FF19. Subtracting 65248 maps each onto
				// ASCII '0' to '9', e.g. 65297 ('１') - 65248 = 49 ('1').
				e.KeyChar = (char)((int)e.KeyChar - 65248);//去全角偏移值48则为半角
			}
		}

		/// <summary>
		/// Uses the member's ID and the point-exchange order type as the filter, so only this
		/// form's kind of order appears.
		/// </summary>
		private void LoadHistoryGrid()
		{
			// Clearing first keeps repeated loads from adding duplicate rows.
			dgvHistory.Rows.Clear();
			if (this.member == null)
				return;
			string sql = string.Format("MemID = {0} AND OrderType = {1}",
				 member.ID,
				 (byte)Data.Entity.Enum.OrderType.积分兑换);

			var total = 0M;
			double point = 0;
			var ds = new OrderLogService().GetListC(sql);
			// Only the first table of the returned set is read.
			var dt = ds.Tables[0];
			foreach (DataRow row in dt.Rows)
			{
				// Each amount is rounded to two decimals before it is summed, so the total matches
				// the displayed rows.
				total += Math.Round(decimal.Parse(row["Recash"].ToString()), 2);
				// The absolute value keeps counts and totals positive whatever sign the stored
				// points carry.
				point += Math.Abs(Convert.ToDouble(row["GavePoint"]));
				// Points are shown as absolute values, matching the positive total below.
				dgvHistory.Rows.Add(row["OrderCode"], Math.Abs(Convert.ToDouble(row["GavePoint"])), row["Recash"], WinApp.FormUI.Helpers.PayHelper.ToPayName(int.Parse(row["PayType"].ToString())), DateTimeExtensions.Format(Convert.ToDateTime(row["CreateTime"])), row["remark"]);
			}
			// The footer total matches the sum of the rounded row amounts.
			lblCashMoneys.Text = total.Format();
			lblCastPoint.Text = point.ToString();
		}
	}
}
