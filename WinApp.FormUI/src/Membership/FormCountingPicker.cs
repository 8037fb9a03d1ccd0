/*
 * A dialog that builds one count-card top-up from a picked commodity or class, a top-up type (per
 * use, month, quarter or year), an amount and a count. Hidden labels carry the selection between
 * handlers: label_info holds the ID as text, label_msg the name and label_goodscode the goods
 * code. Load clears label_info and, when CurrentItem was set before showing, refills every control
 * from it. Save validates, turns the controls into a ModelCardByCount and a ModelRechargeLog,
 * stores them in CurrentItem, raises Completed with it and closes the form.
 */
using Fx.Common;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Data.Entity;
using System;
using Data.Entity.Enum;
using WinApp.Forms;

namespace WinApp.FormUI.Membership
{
	public class FormCountingPicker : IMForm
	{
		private IContainer components;

		private ComboBox comboBox_Class;

		private LinkLabel linkLabel_countType;

		private Label label_info;

		private LinkLabel linkLabel_Choose;

		private RadioButton radiobutton_class;

		private RadioButton radioButton_single;

		private IMNumberTextBox tbCount;

		private IMoneyTextBox tbMoney;

		private Label label3;

		private TextBox textBox_Remark2;

		private Label label25;

		private Label label24;

		private Label label_title;

		private Label label22;

		private IMButton button_Close;

		private IMButton button_Save;

		private ToolTip toolTip;

		private Label label_msg;

		private Label lblPicked;

		private CheckBox cbCredit;

		private Label label1;

		private RadioButton radioButton4;

		private RadioButton radioButton3;

		private RadioButton radioButton2;

		private RadioButton radioButton1;

		/// <summary>
		/// Set by the caller before the form loads to edit an existing top-up. Load reads it to
		/// fill the controls, and Save either replaces its two members or creates a new CountInfo
		/// when it is null.
		/// </summary>
		public CountInfo CurrentItem;

		public int isclass;

		private Label label_goodscode;

		/// <summary>
		/// Backing delegate for Completed. It is invoked only at the end of a successful Save, with
		/// CurrentItem as the argument.
		/// </summary>
		private Action<CountInfo> completed;

		/// <summary>
		/// The add and remove accessors retry with CompareExchange until no other thread has
		/// swapped the delegate in between, so no subscription is lost.
		/// </summary>
		public event Action<CountInfo> Completed
		{
			add
			{
				Action<CountInfo> action = this.completed;
				Action<CountInfo> action2;
				do
				{
					action2 = action;
					Action<CountInfo> value2 = (Action<CountInfo>)Delegate.Combine(action2, value);
					action = Interlocked.CompareExchange<Action<CountInfo>>(ref this.completed, value2, action2);
				}
				while (action != action2);
			}
			remove
			{
				Action<CountInfo> action = this.completed;
				Action<CountInfo> action2;
				do
				{
					action2 = action;
					Action<CountInfo> value2 = (Action<CountInfo>)Delegate.Remove(action2, value);
					action = Interlocked.CompareExchange<Action<CountInfo>>(ref this.completed, value2, action2);
				}
				while (action != action2);
			}
		}

		/// <summary>
		/// Disposing components also disposes the tooltip, which was created with that container as
		/// its owner.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The designer places label_info, label_msg, label_goodscode, the single/class radios, the
		/// count-type link and their label at x 594 or more, outside the 508-pixel-wide client
		/// area.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.comboBox_Class = new ComboBox();
			this.linkLabel_countType = new LinkLabel();
			this.label_info = new Label();
			this.linkLabel_Choose = new LinkLabel();
			this.radiobutton_class = new RadioButton();
			this.radioButton_single = new RadioButton();
			this.tbCount = new IMNumberTextBox();
			this.tbMoney = new IMoneyTextBox();
			this.label3 = new Label();
			this.textBox_Remark2 = new TextBox();
			this.label25 = new Label();
			this.label24 = new Label();
			this.label_title = new Label();
			this.label22 = new Label();
			this.button_Close = new IMButton();
			this.button_Save = new IMButton();
			this.toolTip = new ToolTip(this.components);
			this.label_msg = new Label();
			this.lblPicked = new Label();
			this.cbCredit = new CheckBox();
			this.label1 = new Label();
			this.radioButton1 = new RadioButton();
			this.radioButton2 = new RadioButton();
			this.radioButton3 = new RadioButton();
			this.radioButton4 = new RadioButton();
			this.label_goodscode = new Label();
			base.SuspendLayout();
			this.comboBox_Class.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_Class.FlatStyle = FlatStyle.Flat;
			this.comboBox_Class.FormattingEnabled = true;
			this.comboBox_Class.Location = new Point(293, 128);
			this.comboBox_Class.Name = "comboBox_Class";
			this.comboBox_Class.Size = new Size(165, 20);
			this.comboBox_Class.TabIndex = 3;
			this.comboBox_Class.Visible = false;
			this.comboBox_Class.SelectedIndexChanged += new EventHandler(this.comboBox_Class_SelectedIndexChanged);
			this.linkLabel_countType.AutoSize = true;
			this.linkLabel_countType.BackColor = Color.Transparent;
			this.linkLabel_countType.Location = new Point(872, 162);
			this.linkLabel_countType.Name = "linkLabel_countType";
			this.linkLabel_countType.Size = new Size(29, 12);
			this.linkLabel_countType.TabIndex = 31;
			this.linkLabel_countType.TabStop = true;
			this.linkLabel_countType.Text = "帮助";
			this.linkLabel_countType.Click += new EventHandler(this.linkLabel_countType_Click);
			this.label_info.AutoSize = true;
			this.label_info.BackColor = Color.Transparent;
			this.label_info.Location = new Point(653, 237);
			this.label_info.Name = "label_info";
			this.label_info.Size = new Size(65, 12);
			this.label_info.TabIndex = 29;
			this.label_info.Text = "label_info";
			this.label_info.Visible = false;
			this.linkLabel_Choose.AutoSize = true;
			this.linkLabel_Choose.BackColor = Color.Transparent;
			this.linkLabel_Choose.Location = new Point(124, 96);
			this.linkLabel_Choose.Name = "linkLabel_Choose";
			this.linkLabel_Choose.Size = new Size(29, 12);
			this.linkLabel_Choose.TabIndex = 2;
			this.linkLabel_Choose.TabStop = true;
			this.linkLabel_Choose.Text = "选择";
			this.linkLabel_Choose.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_Choose_LinkClicked);
			this.radiobutton_class.AutoSize = true;
			this.radiobutton_class.BackColor = Color.Transparent;
			this.radiobutton_class.Location = new Point(759, 160);
			this.radiobutton_class.Name = "radiobutton_class";
			this.radiobutton_class.Size = new Size(71, 16);
			this.radiobutton_class.TabIndex = 1;
			this.radiobutton_class.Text = "分类商品";
			this.radiobutton_class.UseVisualStyleBackColor = false;
			this.radiobutton_class.CheckedChanged += new EventHandler(this.radioButton_single_CheckedChanged);
			this.radioButton_single.AutoSize = true;
			this.radioButton_single.BackColor = Color.Transparent;
			this.radioButton_single.Checked = true;
			this.radioButton_single.Location = new Point(664, 160);
			this.radioButton_single.Name = "radioButton_single";
			this.radioButton_single.Size = new Size(71, 16);
			this.radioButton_single.TabIndex = 0;
			this.radioButton_single.TabStop = true;
			this.radioButton_single.Text = "单件商品";
			this.radioButton_single.UseVisualStyleBackColor = false;
			this.radioButton_single.CheckedChanged += new EventHandler(this.radioButton_single_CheckedChanged);
			this.tbCount.Font = new Font("Microsoft YaHei", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.tbCount.Location = new Point(124, 125);
			this.tbCount.Name = "tbCount";
			this.tbCount.Size = new Size(94, 23);
			this.tbCount.TabIndex = 5;
			this.tbCount.Text = "0";
			this.tbMoney.Font = new Font("Microsoft YaHei", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.tbMoney.ForeColor = Color.Red;
			this.tbMoney.Location = new Point(124, 161);
			this.tbMoney.Name = "tbMoney";
			this.tbMoney.Size = new Size(94, 23);
			this.tbMoney.TabIndex = 4;
			this.tbMoney.Text = "￥0.00";
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.Transparent;
			this.label3.Font = new Font("Microsoft YaHei", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.label3.ForeColor = Color.Red;
			this.label3.Location = new Point(54, 164);
			this.label3.Name = "label3";
			this.label3.Size = new Size(59, 17);
			this.label3.TabIndex = 23;
			this.label3.Text = "支付金额:";
			this.textBox_Remark2.Location = new Point(124, 197);
			this.textBox_Remark2.Multiline = true;
			this.textBox_Remark2.Name = "textBox_Remark2";
			this.textBox_Remark2.ScrollBars = ScrollBars.Vertical;
			this.textBox_Remark2.Size = new Size(309, 60);
			this.textBox_Remark2.TabIndex = 6;
			this.textBox_Remark2.KeyPress += new KeyPressEventHandler(this.textBox_Remark2_KeyPress);
			this.label25.AutoSize = true;
			this.label25.BackColor = Color.Transparent;
			this.label25.Location = new Point(54, 197);
			this.label25.Name = "label25";
			this.label25.Size = new Size(59, 12);
			this.label25.TabIndex = 21;
			this.label25.Text = "充次备注:";
			this.label24.AutoSize = true;
			this.label24.BackColor = Color.Transparent;
			this.label24.Font = new Font("Microsoft YaHei", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.label24.Location = new Point(54, 128);
			this.label24.Name = "label24";
			this.label24.Size = new Size(59, 17);
			this.label24.TabIndex = 20;
			this.label24.Text = "充次次数:";
			this.label_title.AutoSize = true;
			this.label_title.BackColor = Color.Transparent;
			this.label_title.Location = new Point(54, 95);
			this.label_title.Name = "label_title";
			this.label_title.Size = new Size(59, 12);
			this.label_title.TabIndex = 19;
			this.label_title.Text = "选择商品:";
			this.label22.AutoSize = true;
			this.label22.BackColor = Color.Transparent;
			this.label22.Location = new Point(594, 162);
			this.label22.Name = "label22";
			this.label22.Size = new Size(59, 12);
			this.label22.TabIndex = 18;
			this.label22.Text = "计次类型:";
			this.button_Close.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button_Close.Location = new Point(250, 278);
			this.button_Close.Name = "button_Close";
			this.button_Close.Radius = 4;
			this.button_Close.Size = new Size(75, 23);
			this.button_Close.TabIndex = 8;
			this.button_Close.TabStop = false;
			this.button_Close.Text = "关闭(Esc)";
			this.button_Close.UseVisualStyleBackColor = false;
			this.button_Close.Click += new EventHandler(this.button_Close_Click);
			this.button_Save.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button_Save.Location = new Point(124, 278);
			this.button_Save.Name = "button_Save";
			this.button_Save.Radius = 4;
			this.button_Save.Size = new Size(75, 23);
			this.button_Save.TabIndex = 7;
			this.button_Save.TabStop = false;
			this.button_Save.Text = "确   定";
			this.button_Save.UseVisualStyleBackColor = false;
			this.button_Save.Click += new EventHandler(this.button_Save_Click);
			this.toolTip.AutoPopDelay = 20000;
			this.toolTip.InitialDelay = 500;
			this.toolTip.ReshowDelay = 100;
			this.toolTip.ToolTipIcon = ToolTipIcon.Info;
			this.toolTip.ToolTipTitle = "帮助提示";
			this.label_msg.AutoSize = true;
			this.label_msg.BackColor = Color.Transparent;
			this.label_msg.Location = new Point(653, 225);
			this.label_msg.Name = "label_msg";
			this.label_msg.Size = new Size(59, 12);
			this.label_msg.TabIndex = 35;
			this.label_msg.Text = "label_msg";
			this.label_msg.Visible = false;
			this.lblPicked.AutoSize = true;
			this.lblPicked.BackColor = Color.Transparent;
			this.lblPicked.Font = new Font("Microsoft YaHei", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblPicked.ForeColor = Color.Red;
			this.lblPicked.Location = new Point(166, 93);
			this.lblPicked.Name = "lblPicked";
			this.lblPicked.Size = new Size(0, 17);
			this.lblPicked.TabIndex = 30;
			this.cbCredit.AutoSize = true;
			this.cbCredit.BackColor = Color.Transparent;
			this.cbCredit.Font = new Font("Microsoft YaHei", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.cbCredit.Location = new Point(232, 162);
			this.cbCredit.Name = "cbCredit";
			this.cbCredit.Size = new Size(75, 21);
			this.cbCredit.TabIndex = 36;
			this.cbCredit.Text = "银联充次";
			this.cbCredit.UseVisualStyleBackColor = false;
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Location = new Point(54, 61);
			this.label1.Name = "label1";
			this.label1.Size = new Size(59, 12);
			this.label1.TabIndex = 37;
			this.label1.Text = "充次类型:";
			this.radioButton1.AutoSize = true;
			this.radioButton1.BackColor = Color.Transparent;
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new Point(126, 59);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new Size(59, 16);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "按次充";
			this.radioButton1.UseVisualStyleBackColor = false;
			this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
			this.radioButton2.AutoSize = true;
			this.radioButton2.BackColor = Color.Transparent;
			this.radioButton2.Location = new Point(209, 59);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new Size(59, 16);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Text = "按月充";
			this.radioButton2.UseVisualStyleBackColor = false;
			this.radioButton2.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
			this.radioButton3.AutoSize = true;
			this.radioButton3.BackColor = Color.Transparent;
			this.radioButton3.Location = new Point(292, 59);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new Size(59, 16);
			this.radioButton3.TabIndex = 2;
			this.radioButton3.Text = "按季充";
			this.radioButton3.UseVisualStyleBackColor = false;
			this.radioButton3.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
			this.radioButton4.AutoSize = true;
			this.radioButton4.BackColor = Color.Transparent;
			this.radioButton4.Location = new Point(375, 59);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new Size(59, 16);
			this.radioButton4.TabIndex = 3;
			this.radioButton4.Text = "按年充";
			this.radioButton4.UseVisualStyleBackColor = false;
			this.radioButton4.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
			this.label_goodscode.AutoSize = true;
			this.label_goodscode.BackColor = Color.Transparent;
			this.label_goodscode.Location = new Point(600, 96);
			this.label_goodscode.Name = "label_goodscode";
			this.label_goodscode.Size = new Size(95, 12);
			this.label_goodscode.TabIndex = 38;
			this.label_goodscode.Text = "label_goodscode";
			base.ClientSize = new Size(508, 311);
			base.Controls.Add(this.label_goodscode);
			base.Controls.Add(this.radioButton4);
			base.Controls.Add(this.radioButton3);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.radioButton2);
			base.Controls.Add(this.cbCredit);
			base.Controls.Add(this.radioButton1);
			base.Controls.Add(this.label_info);
			base.Controls.Add(this.label_msg);
			base.Controls.Add(this.button_Close);
			base.Controls.Add(this.button_Save);
			base.Controls.Add(this.comboBox_Class);
			base.Controls.Add(this.linkLabel_countType);
			base.Controls.Add(this.lblPicked);
			base.Controls.Add(this.linkLabel_Choose);
			base.Controls.Add(this.radiobutton_class);
			base.Controls.Add(this.radioButton_single);
			base.Controls.Add(this.tbCount);
			base.Controls.Add(this.tbMoney);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.textBox_Remark2);
			base.Controls.Add(this.label25);
			base.Controls.Add(this.label24);
			base.Controls.Add(this.label_title);
			base.Controls.Add(this.label22);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormCountingPicker";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "计次卡充次";
			base.Load += new EventHandler(this.FormCountingPicker_Load);
			base.Controls.SetChildIndex(this.label22, 0);
			base.Controls.SetChildIndex(this.label_title, 0);
			base.Controls.SetChildIndex(this.label24, 0);
			base.Controls.SetChildIndex(this.label25, 0);
			base.Controls.SetChildIndex(this.textBox_Remark2, 0);
			base.Controls.SetChildIndex(this.label3, 0);
			base.Controls.SetChildIndex(this.tbMoney, 0);
			base.Controls.SetChildIndex(this.tbCount, 0);
			base.Controls.SetChildIndex(this.radioButton_single, 0);
			base.Controls.SetChildIndex(this.radiobutton_class, 0);
			base.Controls.SetChildIndex(this.linkLabel_Choose, 0);
			base.Controls.SetChildIndex(this.lblPicked, 0);
			base.Controls.SetChildIndex(this.linkLabel_countType, 0);
			base.Controls.SetChildIndex(this.comboBox_Class, 0);
			base.Controls.SetChildIndex(this.button_Save, 0);
			base.Controls.SetChildIndex(this.button_Close, 0);
			base.Controls.SetChildIndex(this.label_msg, 0);
			base.Controls.SetChildIndex(this.label_info, 0);
			base.Controls.SetChildIndex(this.radioButton1, 0);
			base.Controls.SetChildIndex(this.cbCredit, 0);
			base.Controls.SetChildIndex(this.radioButton2, 0);
			base.Controls.SetChildIndex(this.label1, 0);
			base.Controls.SetChildIndex(this.radioButton3, 0);
			base.Controls.SetChildIndex(this.radioButton4, 0);
			base.Controls.SetChildIndex(this.label_goodscode, 0);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public FormCountingPicker()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The checks run in a fixed order: money, then count, then selection. The first failure
		/// shows its message, moves focus where it can and stops the checks, so the user sees one
		/// problem at a time.
		/// </summary>
		private bool ValidateControls()
		{
			if (this.tbMoney.Value <= 0m)
			{
				CustomMessageBox.Show("请输入正确的支付金额.", "充次提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.tbMoney.Focus();
				return false;
			}
			// The zero-count check applies only to per-use top-ups; period top-ups disable the box
			// and leave it at 0.
			if (this.tbCount.Value == 0 && this.tbCount.Enabled)
			{
				CustomMessageBox.Show("请填写正确的次数.", "充次提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.tbCount.Focus();
				this.tbCount.SelectAll();
				return false;
			}
			// label_info is the hidden store of the selected ID; it is cleared on load, so this
			// catches a dialog saved with nothing picked.
			if (string.IsNullOrEmpty(this.label_info.Text))
			{
				CustomMessageBox.Show("请选择对应的商品或者分类.", "充次提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}

		private void radioButton_single_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Opens the commodity picker modally, offset 15 pixels right and 25 up from this form. Its
		/// Picked callback fills the hidden labels and replaces any remark already typed with the
		/// goods code and name.
		/// </summary>
		private void linkLabel_Choose_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FormCommodityPicker picker = new FormCommodityPicker();
			picker.Location = new Point(base.Location.X + 15, base.Location.Y - 25);
			picker.Picked += delegate(ModelCommodity m)
			{
				this.lblPicked.Text = string.Format("{0}({1})", m.Name, m.GoodsCode);
				this.label_info.Text = m.ID.ToString();
				this.label_msg.Text = m.Name;
				this.label_goodscode.Text = m.GoodsCode;
				this.textBox_Remark2.Text = "商品编号:" + m.GoodsCode + " 商品名称:" + m.Name;
			};
			picker.ShowDialog(this);
		}

		/// <summary>
		/// Uses the bound SelectedValue as the ID, so label_info ends up holding a class value
		/// rather than a commodity ID. Save parses either one into goodsID.
		/// </summary>
		private void comboBox_Class_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.label_info.Text = this.comboBox_Class.SelectedValue.ToString();
			// The class name comes from the bound row's "Key" column with every "-" removed.
			this.label_msg.Text = ((DataRowView)this.comboBox_Class.SelectedItem)["Key"].ToString().Replace("-", "");
			this.lblPicked.Text = string.Format("{0}({1})", this.label_msg.Text, this.label_info.Text);
			this.textBox_Remark2.Text = "类别名称:" + this.label_msg.Text;
		}

		/// <summary>
		/// The tooltip's 20-second AutoPopDelay keeps this long help text open long enough to read.
		/// </summary>
		private void linkLabel_countType_Click(object sender, EventArgs e)
		{
			string tipStr = "单件商品计次,表示针对某一件商品凭会员卡可消费XX次\n分类商品计次,表示该类别下的全部商品累计共可凭卡消费XX次.\n例如:洗发水这个分类下面包含海飞丝、潘婷、拉芳等多个商品,如果洗发水这个分类可计次\n消费10次,那么当用户消费5瓶海飞丝,3瓶拉芳,2瓶潘婷时,10次就用完了.";
			this.toolTip.Show(tipStr, this.linkLabel_countType);
		}

		/// <summary>
		/// For example, goods ID 42 named "A" with the quarter option gives rechageTypeList
		/// "0|42|不限|A|3", a limitDate three months after today, and a card with both counts at 0.
		/// </summary>
		private void button_Save_Click(object sender, EventArgs e)
		{
			if (!this.ValidateControls())
			{
				return;
			}
			// cardType is never changed in this method, so every card built here has type 0.
			int cardType = 0;
			int goodsID = 0;
			// label_info holds the picked goods ID or class value as text; validation has already
			// rejected an empty value.
			goodsID = int.Parse(this.label_info.Text);
			DateTime t = DateTime.Today;
			// MinValue stays as the limit for per-use top-ups, which have no expiry.
			DateTime limitDate = DateTime.MinValue;
			// If none of the four radios were checked, the defaults of type 1 and no expiry would
			// apply, but initCountStr would stay empty.
			int rechargeType = 1;
			string initCountStr = string.Empty;
			if (this.radioButton1.Checked)
			{
				rechargeType = 1;
				initCountStr = this.tbCount.Text;
			}
			else
			{
				if (this.radioButton2.Checked)
				{
					rechargeType = 2;
					// Terms are counted from today's date, not the current time: one month, three
					// months (quarter) or twelve months (year) ahead.
					limitDate = t.AddMonths(1);
					initCountStr = "不限";
				}
				else
				{
					if (this.radioButton3.Checked)
					{
						rechargeType = 3;
						limitDate = t.AddMonths(3);
						initCountStr = "不限";
					}
					else
					{
						if (this.radioButton4.Checked)
						{
							rechargeType = 4;
							limitDate = t.AddMonths(12);
							initCountStr = "不限";
						}
					}
				}
			}
			// The log detail is five pipe-separated fields: a fixed "0", the picked goods or class
			// ID, the count text ("不限" for period top-ups), the name, and the top-up type 1–4.
			string rechageTypeList = string.Concat(new object[]
			{
				"0",
				"|",
				this.label_info.Text,
				"|",
				initCountStr,
				"|",
				this.label_msg.Text,
				"|",
				rechargeType
			});
			// Spaced "  ||  " separators in the remark are collapsed to "||" before saving, so the
			// split on load will not find them in remarks saved here.
			string remark = this.textBox_Remark2.Text.Replace("  ||  ", "||") + " 次数:" + initCountStr;
			// cbCredit only switches the log's RechargeType between the two enum values. The
			// amount and detail string are the same either way.
			ModelRechargeLog recInfo = new ModelRechargeLog(this.cbCredit.Checked ? RechargeType.银联充次 : RechargeType.计次卡充次, this.tbMoney.Value, 0m, "0", rechageTypeList, LoginUser.Current.ID, LoginUser.Current.Name, remark);
			// For period top-ups the count box was reset to "0" and disabled, so both count fields
			// are 0 and limitDate carries the term.
			ModelCardByCount info = new ModelCardByCount(goodsID, cardType, this.label_msg.Text, this.label_goodscode.Text, this.tbMoney.Value, t, limitDate, int.Parse(this.tbCount.Text), int.Parse(this.tbCount.Text), rechargeType);
			// An item passed in for editing is updated in place, so the caller's reference sees
			// the new card and log.
			if (this.CurrentItem == null)
			{
				this.CurrentItem = new CountInfo(info, recInfo);
			}
			else
			{
				this.CurrentItem.CardByCount = info;
				this.CurrentItem.RecInfo = recInfo;
			}
			// The delegate is read from the field directly, and subscribers run before Close,
			// while the form is still open.
			if (this.completed != null)
			{
				this.completed(this.CurrentItem);
			}
			base.Close();
		}

		private void button_Close_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Checking a radio in the switch fires radioButton1_CheckedChanged, which sets tbCount to
		/// "0" for period types. tbCount is filled from TotalCount afterwards, so the stored count
		/// wins. A Rechargetype outside 1–4 leaves the designer default, per use.
		/// </summary>
		private void FormCountingPicker_Load(object sender, EventArgs e)
		{
			// Cleared first so a new top-up fails validation until a product is picked.
			this.label_info.Text = string.Empty;
			if (this.CurrentItem != null)
			{
				ModelRechargeLog ent = this.CurrentItem.RecInfo;
				ModelCardByCount cardByCount = this.CurrentItem.CardByCount;
				int rechargeType = cardByCount.Rechargetype;
				switch (rechargeType)
				{
				case 1:
					this.radioButton1.Checked = true;
					break;
				case 2:
					this.radioButton2.Checked = true;
					break;
				case 3:
					this.radioButton3.Checked = true;
					break;
				case 4:
					this.radioButton4.Checked = true;
					break;
				}
				// The product is shown with its ID in brackets here, while picking shows the goods
				// code.
				this.lblPicked.Text = string.Format("{0}({1})", cardByCount.Msg, cardByCount.GoodsID);
				this.label_info.Text = cardByCount.GoodsID.ToString();
				this.linkLabel_Choose.Visible = true;
				this.tbMoney.Text = cardByCount.Money.Format();
				this.tbCount.Text = cardByCount.TotalCount.ToString();
				this.label_msg.Text = cardByCount.Msg;
				this.label_goodscode.Text = cardByCount.GoodsCode;
				string[] separator = new string[]
				{
					"  ||  "
				};
				// The remark is split on the spaced "  ||  " separator; when present, only the
				// part after the first separator is shown, otherwise the whole remark.
				string[] array = ent.Remark.Split(separator, StringSplitOptions.None);
				if (array.Length > 1)
				{
					this.textBox_Remark2.Text = array[1];
					return;
				}
				this.textBox_Remark2.Text = array[0];
			}
		}

		private void textBox_Remark2_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Full-width digits (U+FF10–U+FF19) are shifted down by 0xFEE0 to ASCII '0'–'9', so a
			// remark typed with a CJK input method stores plain digits.
			bool flag = e.KeyChar >= '０' && e.KeyChar <= '９';
			if (flag)
			{
				e.KeyChar -= '\uFEE0';
			}
		}

		/// <summary>
		/// The handler does not test Checked, so it also runs for the radio being cleared, not only
		/// for the one being set.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radioButton = sender as RadioButton;
			if (radioButton == null)
			{
				return;
			}
			// All four top-up radios share this handler; only the per-use option enables the count
			// box, and the others reset it to "0".
			if (radioButton.Name == "radioButton1")
			{
				this.tbCount.Enabled = true;
				return;
			}
			this.tbCount.Enabled = false;
			this.tbCount.Text = "0";
		}
	}
}
