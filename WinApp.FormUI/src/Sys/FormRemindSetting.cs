/*
 * Lets the user create or edit a reminder: a title, content, a schedule type with its date, and an
 * optional set of conditions on the fields of one table. When CurrentRemindID is nonzero, Load
 * reads the stored reminder, checks the matching radio button and parses its rule XML into the
 * shared rules list. The condition controls fill from the fieldXml resource, and each add, edit or
 * delete changes rules and then redraws the grid from it. Save builds rule XML text and a query
 * text from rules, adds or updates the reminder, writes a log entry, raises RemindRuleClosed and
 * closes. rules and rulesChanged also decide whether FormClosing asks before discarding edits.
 */
using Data.Entity;
using Fx.Common;
using Fx.Common.Fx.Common;
using iMS.AppCore;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using WinApp.Properties;

namespace WinApp.FormUI.Sys
{
	public class FormRemindSetting : FormSkin
	{
		private System.ComponentModel.IContainer components;

		private WinApp.Forms.IMGroupBox cjjosUsdC;

		private System.Windows.Forms.TextBox textBox_Title;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.TextBox textBox_Content;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.RadioButton radioButton_Month;

		private System.Windows.Forms.RadioButton radioButton_Week;

		private System.Windows.Forms.RadioButton radioButton_Day;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.RadioButton radioButton_Only;

		private System.Windows.Forms.Label label4;

		private System.Windows.Forms.DateTimePicker dateTimePicker_Date;

		private System.Windows.Forms.TextBox textBox_Date;

		private WinApp.Forms.IMGroupBox groupBox2;

		private System.Windows.Forms.CheckBox checkBox_Rule;

		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.ComboBox comboBox_Table;

		private System.Windows.Forms.ComboBox comboBox_Sign;

		private System.Windows.Forms.Label label7;

		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.ComboBox comboBox_Field;

		private WinApp.Forms.IMButton button_Add;

		private System.Windows.Forms.Label label8;

		private System.Windows.Forms.TextBox textBox_Value;

		private System.Windows.Forms.DataGridView dataGridView_List;

		private System.Windows.Forms.DataGridViewTextBoxColumn Column_ID;

		private System.Windows.Forms.DataGridViewTextBoxColumn Column_Field;

		private System.Windows.Forms.DataGridViewTextBoxColumn Column_Sign;

		private System.Windows.Forms.DataGridViewTextBoxColumn Column_Value;

		private WinApp.Forms.IMButton Button_Save;

		private WinApp.Forms.IMButton button3;

		private System.Windows.Forms.ToolTip toolTip;

		private System.Windows.Forms.LinkLabel linkLabel1;

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Right;

		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Edit;

		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Delete;

		private System.Windows.Forms.DataGridViewTextBoxColumn Column_Table;

		private System.Windows.Forms.Label label_Guid;

		/// <summary>
		/// Zero means a new reminder. Load reads this value, so it has to be set before the form is
		/// shown. Save uses it to choose between Add and Update.
		/// </summary>
		public int CurrentRemindID;

		/// <summary>
		/// Holds 0 for one-off, 1 for daily, 2 for weekly and 3 for monthly. It is set only by the
		/// radio handler and is cast to byte when saving.
		/// </summary>
		private int remindType;

		/// <summary>
		/// Parsed from the resource by LoadCombo. The table-change handler and Save read it, so
		/// LoadCombo has to run before either of them uses it.
		/// </summary>
		private XmlDocument fieldXml;

		/// <summary>
		/// Conditions for a single table, with a Guid on each for the grid. Save sets it to null
		/// just before Close.
		/// </summary>
		private List<RuleInfo> rules = new List<RuleInfo>();

		private XmlDocument ruleXml;

		/// <summary>
		/// Set by adding or deleting a condition. FormClosing reads it to decide whether to ask
		/// about unsaved conditions.
		/// </summary>
		private bool rulesChanged;

		private Action remindRuleClosed;

		/// <summary>
		/// Each accessor reads the delegate, builds the combined or reduced list, and swaps it in
		/// with Interlocked.CompareExchange. If another thread changed the field in the meantime,
		/// the loop tries again, so a concurrent subscription is not lost.
		/// </summary>
		public event Action RemindRuleClosed
		{
			add
			{
				Action action = remindRuleClosed;
				Action action2;
				do
				{
					action2 = action;
					Action value2 = (Action)Delegate.Combine(action2, value);
					action = Interlocked.CompareExchange(ref remindRuleClosed, value2, action2);
				}
				while ((object)action != action2);
			}
			remove
			{
				Action action = remindRuleClosed;
				Action action2;
				do
				{
					action2 = action;
					Action value2 = (Action)Delegate.Remove(action2, value);
					action = Interlocked.CompareExchange(ref remindRuleClosed, value2, action2);
				}
				while ((object)action != action2);
			}
		}

		public FormRemindSetting()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fills the table and operator lists. The field XML resource is parsed only once and kept
		/// in fieldXml, because the table-change handler and the save path read it again
		/// later.
		/// </summary>
		private void LoadCombo()
		{
			if (fieldXml == null)
			{
				fieldXml = new XmlDocument();
				try
				{
					fieldXml.LoadXml(Resources.Str_RemindField);
				}
				catch
				{
					// Any failure to parse the resource becomes a new Exception carrying this
					// message.
					throw new Exception("绑定提醒规则字段失败,XML格式错误");
				}
			}
			XmlNodeList childNodes = fieldXml.DocumentElement.ChildNodes;
			string key;
			string value;
			foreach (XmlNode item in childNodes)
			{
				// Each table node becomes an entry whose Key is its Text, shown in the list, and
				// whose Value is its Name, used in the XML lookups.
				key = item.Attributes["Text"].InnerText;
				value = item.Attributes["Name"].InnerText;
				comboBox_Table.Items.Add(new DictionaryEntry(key, value));
			}
			comboBox_Table.DisplayMember = "Key";
			comboBox_Table.ValueMember = "Value";
			// Selecting index 0 raises comboBox_Table_SelectedIndexChanged, which fills
			// comboBox_Field for the first table. This must happen before the rule XML is parsed
			// on load, while rules is still empty, so the table-change prompt is not shown.
			comboBox_Table.SelectedIndex = 0;
			// Key is the text shown to the user. Value is the operator written into the query text
			// and into the SignName attribute.
			comboBox_Sign.Items.Add(new DictionaryEntry("等于", "="));
			comboBox_Sign.Items.Add(new DictionaryEntry("不等于", "<>"));
			comboBox_Sign.Items.Add(new DictionaryEntry("大于", ">"));
			comboBox_Sign.Items.Add(new DictionaryEntry("小于", "<"));
			comboBox_Sign.Items.Add(new DictionaryEntry("大于等于", ">="));
			comboBox_Sign.Items.Add(new DictionaryEntry("小于等于", "<="));
			comboBox_Sign.DisplayMember = "Key";
			comboBox_Sign.ValueMember = "Value";
			comboBox_Sign.SelectedIndex = 0;
		}

		/// <summary>
		/// Redraws the grid from rules. The Guid goes into the hidden Column_ID, because the
		/// context-menu handler reads it back from Cells[0].
		/// </summary>
		private void BindDataGridView()
		{
			dataGridView_List.Rows.Clear();
			foreach (RuleInfo item in rules)
			{
				dataGridView_List.Rows.Add(item.Guid, item.TableText, item.FieldText, item.SignText, item.Value);
			}
		}

		/// <summary>
		/// All four radio buttons share this handler. It runs for the button being unchecked as
		/// well as the one being checked, and the branch depends on which button is checked now.
		/// Daily only disables both date inputs; weekly and monthly move textBox_Date onto the
		/// picker's location.
		/// </summary>
		private void radioButton_Only_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton_Only.Checked)
			{
				remindType = 0;
				dateTimePicker_Date.Visible = true;
				textBox_Date.Visible = false;
				dateTimePicker_Date.Enabled = true;
			}
			else if (radioButton_Day.Checked)
			{
				remindType = 1;
				dateTimePicker_Date.Enabled = false;
				textBox_Date.Enabled = false;
			}
			else if (radioButton_Week.Checked)
			{
				remindType = 2;
				dateTimePicker_Date.Visible = false;
				textBox_Date.Visible = true;
				textBox_Date.Location = dateTimePicker_Date.Location;
				textBox_Date.Enabled = true;
			}
			else if (radioButton_Month.Checked)
			{
				remindType = 3;
				dateTimePicker_Date.Visible = false;
				textBox_Date.Visible = true;
				textBox_Date.Enabled = true;
				textBox_Date.Location = dateTimePicker_Date.Location;
			}
		}

		private void checkBox_Rule_CheckedChanged(object sender, EventArgs e)
		{
			// Enables or disables every condition control together with the check box.
			comboBox_Table.Enabled = checkBox_Rule.Checked;
			comboBox_Sign.Enabled = checkBox_Rule.Checked;
			comboBox_Field.Enabled = checkBox_Rule.Checked;
			textBox_Value.Enabled = checkBox_Rule.Checked;
			button_Add.Enabled = checkBox_Rule.Checked;
			dataGridView_List.Enabled = checkBox_Rule.Checked;
			if (!checkBox_Rule.Checked)
			{
				dataGridView_List.DataSource = null;
			}
			// The lists fill only the first time, so ticking the box again does not add the
			// entries twice.
			if (comboBox_Table.Items.Count == 0)
			{
				LoadCombo();
			}
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string toolTipText = "当选择每周提醒时,提醒日期填写需要提要提醒的某天,\n例如需要在周一周三周五提醒,那么填写1,3,5即可(7表示周末).\n当选择每月提醒时,提醒日期填写具体的某天,\n例如要在1号12号26号提醒,则填写1,12,26即可.(请使用半角的逗号)";
			toolTip.Show(toolTipText, linkLabel1);
		}

		/// <summary>
		/// Only an existing reminder is loaded; a new one keeps the designer defaults.
		/// </summary>
		private void RemindAppend_Load(object sender, EventArgs e)
		{
			if (CurrentRemindID != 0)
			{
				RemindRule remindRule = new RemindRule();
				ModelRemindRule model = remindRule.GetModel(CurrentRemindID);
				textBox_Title.Text = model.Title;
				textBox_Content.Text = model.Content;
				// TypeID matches remindType: 0 is one-off, 1 is daily, 2 is weekly and 3 is monthly.
				// Checking a radio button runs radioButton_Only_CheckedChanged, which sets remindType
				// and the visibility of the date inputs.
				if (model.TypeID == 0)
				{
					radioButton_Only.Checked = true;
					dateTimePicker_Date.Text = model.Date;
				}
				else if (model.TypeID == 1)
				{
					radioButton_Day.Checked = true;
				}
				else if (model.TypeID == 2)
				{
					radioButton_Week.Checked = true;
					// Save stores weekly and monthly days wrapped in commas, for example
					// ",1,3,5,". Trimming shows "1,3,5" again for editing.
					textBox_Date.Text = model.Date.Trim(",".ToCharArray());
				}
				else if (model.TypeID == 3)
				{
					radioButton_Month.Checked = true;
					textBox_Date.Text = model.Date.Trim(",".ToCharArray());
				}
				if (model.Rule != "")
				{
					// Checking the box runs LoadCombo while rules is still empty, so selecting the
					// first table does not bring up the table-change prompt.
					checkBox_Rule.Checked = true;
					string rule = model.Rule;
					ruleXml = new XmlDocument();
					try
					{
						ruleXml.LoadXml(rule);
						// If any node or attribute is missing, the empty catch ends the loop and
						// keeps the conditions read so far.
						foreach (XmlNode childNode in ruleXml.DocumentElement.ChildNodes)
						{
							// The table name and text come from the root element, so every
							// condition loaded here gets the same table.
							rules.Add(new RuleInfo(ruleXml.DocumentElement.Attributes["Name"].InnerText, ruleXml.DocumentElement.Attributes["Text"].InnerText, childNode.Attributes["FieldName"].InnerText, childNode.Attributes["FieldText"].InnerText, childNode.Attributes["SignName"].InnerText, childNode.Attributes["SignText"].InnerText, childNode.Attributes["Value"].InnerText));
						}
					}
					catch
					{
					}
					if (rules.Count != 0)
					{
						// Setting Text selects the matching table and fires the table handler. Its
						// key equals rules[0].TableText, so there is no prompt, and the field list
						// refills for that table.
						comboBox_Table.Text = rules[0].TableText;
					}
					BindDataGridView();
				}
			}
		}

		private void comboBox_Table_SelectedIndexChanged(object sender, EventArgs e)
		{
			DialogResult answer;
			XmlNodeList xmlNodeList = null;
			string key;
			string fieldText;
			// rules holds conditions for only one table. Its first entry stands for the table of
			// the whole set.
			DictionaryEntry selectedTable = (DictionaryEntry)comboBox_Table.SelectedItem;
			key = selectedTable.Key.ToString();
			if (rules.Count != 0 && rules[0].TableText != key)
			{
				answer = MessageBox.Show("当条件中的表对象更改时,之前选择的条件项目将自动被移除,\n因为不能将多个表糅合在一起作为提醒条件.\n只能针对同一个表的不同字段指定条件.\n确定要更改表对象么?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (answer != DialogResult.Yes)
				{
					// Putting the old table name back fires this handler again. This time the key
					// matches rules[0], so the prompt is not shown a second time.
					comboBox_Table.Text = rules[0].TableText;
					return;
				}
				rules = new List<RuleInfo>();
				dataGridView_List.Rows.Clear();
			}
			// Finds the table node whose Name matches the selected Value. If none matches, the
			// field list is left empty.
			XmlNodeList childNodes = fieldXml.DocumentElement.ChildNodes;
			foreach (XmlNode item in childNodes)
			{
				if (item.Attributes["Name"].InnerText == ((DictionaryEntry)comboBox_Table.SelectedItem).Value.ToString())
				{
					xmlNodeList = item.ChildNodes;
					break;
				}
			}
			comboBox_Field.Items.Clear();
			if (xmlNodeList == null)
			{
				return;
			}

			foreach (XmlNode item2 in xmlNodeList)
			{
				fieldText = item2.Attributes["Text"].InnerText;
				string fieldName = item2.Attributes["Name"].InnerText;
				comboBox_Field.Items.Add(new DictionaryEntry(fieldText, fieldName));
			}
			comboBox_Field.DisplayMember = "Key";
			comboBox_Field.ValueMember = "Value";
			comboBox_Field.SelectedIndex = 0;
		}

		private void button_Add_Click(object sender, EventArgs e)
		{
			if (!FormValidate.IsNumber(textBox_Value.Text))
			{
				CustomMessageBox.Show("提醒条件中的值输入错误,此处只能输入表示金额或者数量的整数.");
				textBox_Value.Focus();
				textBox_Value.SelectAll();
				return;
			}
			// label_Guid holds the Guid of the condition being edited. Empty text, or the designer
			// default "label_Guid", means a new condition. A second condition on the same field is
			// refused unless an edit is in progress, which breaks out of the check.
			foreach (RuleInfo item in rules)
			{
				if (!(item.FieldName == ((DictionaryEntry)comboBox_Field.SelectedItem).Value.ToString()))
					continue;
				if (!(label_Guid.Text == "") && !(label_Guid.Text == "label_Guid"))
					break;
				CustomMessageBox.Show("不能对提醒条件中同一个表的同一个字段设置不同的条件,否则会致使条件无效.\n关于提醒条件的详细设置,请参见帮助\"系统提醒\".");
				return;
			}
			DictionaryEntry val = (DictionaryEntry)comboBox_Table.SelectedItem;
			RuleInfo info = new RuleInfo(val.Value.ToString(), ((DictionaryEntry)comboBox_Table.SelectedItem).Key.ToString(), ((DictionaryEntry)comboBox_Field.SelectedItem).Value.ToString(), ((DictionaryEntry)comboBox_Field.SelectedItem).Key.ToString(), ((DictionaryEntry)comboBox_Sign.SelectedItem).Value.ToString(), ((DictionaryEntry)comboBox_Sign.SelectedItem).Key.ToString(), textBox_Value.Text);
			// An edit updates the matching entry in place and keeps its Guid. When no entry
			// matches, the new condition is appended instead.
			RuleInfo ruleInfo = rules.FirstOrDefault((RuleInfo t) => t.Guid == label_Guid.Text);
			if (!(label_Guid.Text == "") && !(label_Guid.Text == "label_Guid") && ruleInfo != null)
			{
				ruleInfo.TableName = info.TableName;
				ruleInfo.TableText = info.TableText;
				ruleInfo.FieldName = info.FieldName;
				ruleInfo.FieldText = info.FieldText;
				ruleInfo.SignName = info.SignName;
				ruleInfo.SignText = info.SignText;
				ruleInfo.Value = info.Value;
			}
			else
			{
				rules.Add(info);
			}
			BindDataGridView();
			textBox_Value.Text = "";
			// Clearing the Guid puts the add button back into add mode.
			label_Guid.Text = "";
			rulesChanged = true;
		}

		private void dataGridView_List_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Header clicks have a RowIndex of -1 and are ignored.
			if (e.RowIndex == -1)
				return;
			// Selecting the row here is what lets the menu handler read SelectedRows[0].
			dataGridView_List.Rows[e.RowIndex].Selected = true;
			if (e.Button != MouseButtons.Right)
				return;
			Point point = dataGridView_List.PointToClient(Cursor.Position);
			contextMenuStrip_Right.Show(dataGridView_List, point);
		}

		/// <summary>
		/// Handles both Edit and Delete and tells them apart by the sender's Name. The row's hidden
		/// Guid finds the matching condition.
		/// </summary>
		private void ToolStripMenuItem_Delete_Click(object sender, EventArgs e)
		{
			string guid = dataGridView_List.SelectedRows[0].Cells[0].Value.ToString();
			RuleInfo ruleInfo = rules.FirstOrDefault((RuleInfo t) => t.Guid == guid);
			ToolStripMenuItem val = (ToolStripMenuItem)sender;
			string name2;
			switch (name2 = val.Name)
			{
				default:
					return;
				case "ToolStripMenuItem_Edit":
					if (ruleInfo != null)
					{
						// The table has to be set first. Its change handler refills
						// comboBox_Field, and only then can the field text be matched.
						comboBox_Table.Text = ruleInfo.TableText;
						comboBox_Field.Text = ruleInfo.FieldText;
						comboBox_Sign.Text = ruleInfo.SignText;
						textBox_Value.Text = ruleInfo.Value;
						// Storing the Guid makes the next click on the add button update this
						// condition instead of adding one.
						label_Guid.Text = ruleInfo.Guid;
					}
					break;
				case "ToolStripMenuItem_Delete":
					if (ruleInfo != null)
					{
						rules.Remove(ruleInfo);
						BindDataGridView();
						rulesChanged = true;
					}
					break;
			}
		}

		private void Button_Save_Click(object sender, EventArgs e)
		{
			if (checkBox_Rule.Checked && rules.Count == 0)
			{
				CustomMessageBox.Show("如果启用按条件提醒,请选择条件.");
			}
			else
			{
				// Title and content must not be empty, and content may be at most 200 characters.
				if (!(textBox_Title.Text == "") && !(textBox_Content.Text == "") && textBox_Content.Text.Length <= 200)
				{
					StringBuilder ruleXmlText = new StringBuilder();
					StringBuilder ruleSql = new StringBuilder();
					if (checkBox_Rule.Checked && rules.Count > 0)
					{
						string n = rules[0].TableName;
						string tableText = rules[0].TableText;
						// Looks up the table's Show attribute in fieldXml with an XPath on its
						// Name, and copies it into the stored XML.
						string innerText = fieldXml.SelectNodes($"/root/table[@Name='{n}']").Item(0).Attributes["Show"].InnerText;
						ruleSql.Append($"select #Field# from {rules[0].TableName} where ");
						ruleXmlText.AppendFormat("<Table Name=\"{0}\" Text=\"{1}\" Show=\"{2}\">", n, tableText, innerText);
						int num = 1;
						// Conditions are joined with " and ". For example, A > 10 followed by B =
						// 5 on table T gives "select #Field# from T where A > 10 and B = 5".
						foreach (RuleInfo item in rules)
						{
							ruleSql.Append($"{item.FieldName} {item.SignName} {item.Value}");
							if (num < rules.Count)
							{
								ruleSql.Append(" and ");
							}
							num++;
							// The < and > in the operator are escaped so the attribute stays
							// well-formed XML. For example, "<=" is written as "&lt;=".
							ruleXmlText.AppendFormat("<Rule  FieldName=\"{0}\" FieldText=\"{1}\" SignName=\"{2}\" SignText=\"{3}\" Value=\"{4}\" />", item.FieldName, item.FieldText, item.SignName.Replace("<", "&lt;").Replace(">", "&gt;"), item.SignText, item.Value);
						}
						ruleXmlText.Append("</Table>");
					}
					// A one-off reminder stores the picker's short date. The other types store the
					// day list with a comma at each end, which Load trims off again.
					string text = radioButton_Only.Checked ? dateTimePicker_Date.Value.ToShortDateString() : "," + textBox_Date.Text + ",";
					ModelRemindRule model = new ModelRemindRule(textBox_Title.Text, textBox_Content.Text, "0", (byte)remindType, text, ruleXmlText.ToString(), ruleSql.ToString());
					if (CurrentRemindID == 0)
					{
						new RemindRule().Add(model);
						CustomMessageBox.Show("提醒录入成功.");
						new SysLogService().Add(new ModelSysLog(LoginUser.Current, "提醒管理", DbOperation.Add, $"提醒录入成功,标题:{textBox_Title.Text}内容:{textBox_Content.Text}类型:{remindType}日期:{textBox_Date.Text}规则:{ruleXmlText.ToString()}", DateTime.Now));
					}
					else
					{
						model.ID = CurrentRemindID;
						new RemindRule().Update(model);
						CustomMessageBox.Show("提醒修改成功.");
						new SysLogService().Add(new ModelSysLog(LoginUser.Current, "提醒管理", DbOperation.Update, $"提醒修改成功,标题:{textBox_Title.Text}内容:{textBox_Content.Text}类型:{remindType}日期:{textBox_Date.Text}规则:{ruleXmlText.ToString()}", DateTime.Now));
					}
					// Subscribers are notified after the add or update has finished and before the
					// form closes.
					if (remindRuleClosed != null)
					{
						remindRuleClosed();
					}
					// Clearing rules stops the unsaved-changes prompt in FormClosing when Close
					// runs right after a successful save.
					rules = null;
					Close();
				}
				else
				{
					CustomMessageBox.Show("请填写正确的标题和内容\n标题字数50字以内,内容字数在200字以内.");
				}
			}
		}

		private void button3_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Asks only when the user is closing the form, conditions exist and they were changed. Yes
		/// clears rulesChanged and calls Close again; No cancels the close.
		/// </summary>
		private void RemindAppend_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (rules != null && rules.Count != 0 && rulesChanged && e.CloseReason == CloseReason.UserClosing)
			{
				DialogResult val = MessageBox.Show("刚刚编辑过的提醒条件还未保存,关闭窗体则自动放弃对提醒条件的编辑.\n确定要关闭窗体么?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (val == DialogResult.Yes)
				{
					rulesChanged = false;
					Close();
					return;
				}
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Disposing components releases the tooltip and context menu created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The layout starts with the condition controls disabled, textBox_Date hidden, and
		/// label_Guid hidden with the text "label_Guid". All four radio buttons are wired to one
		/// handler, and both menu items to ToolStripMenuItem_Delete_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cjjosUsdC = new WinApp.Forms.IMGroupBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.textBox_Date = new System.Windows.Forms.TextBox();
			this.dateTimePicker_Date = new System.Windows.Forms.DateTimePicker();
			this.label4 = new System.Windows.Forms.Label();
			this.radioButton_Month = new System.Windows.Forms.RadioButton();
			this.radioButton_Week = new System.Windows.Forms.RadioButton();
			this.radioButton_Day = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.radioButton_Only = new System.Windows.Forms.RadioButton();
			this.textBox_Content = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox_Title = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new WinApp.Forms.IMGroupBox();
			this.dataGridView_List = new System.Windows.Forms.DataGridView();
			this.Column_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_Table = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_Field = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_Sign = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.button_Add = new WinApp.Forms.IMButton();
			this.label8 = new System.Windows.Forms.Label();
			this.textBox_Value = new System.Windows.Forms.TextBox();
			this.comboBox_Sign = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBox_Field = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.comboBox_Table = new System.Windows.Forms.ComboBox();
			this.label_Guid = new System.Windows.Forms.Label();
			this.checkBox_Rule = new System.Windows.Forms.CheckBox();
			this.Button_Save = new WinApp.Forms.IMButton();
			this.button3 = new WinApp.Forms.IMButton();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.contextMenuStrip_Right = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
			this.cjjosUsdC.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).BeginInit();
			this.contextMenuStrip_Right.SuspendLayout();
			this.SuspendLayout();
			// 
			// cjjosUsdC
			// 
			this.cjjosUsdC.BackColor = System.Drawing.Color.Transparent;
			this.cjjosUsdC.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
			this.cjjosUsdC.Controls.Add(this.linkLabel1);
			this.cjjosUsdC.Controls.Add(this.textBox_Date);
			this.cjjosUsdC.Controls.Add(this.dateTimePicker_Date);
			this.cjjosUsdC.Controls.Add(this.label4);
			this.cjjosUsdC.Controls.Add(this.radioButton_Month);
			this.cjjosUsdC.Controls.Add(this.radioButton_Week);
			this.cjjosUsdC.Controls.Add(this.radioButton_Day);
			this.cjjosUsdC.Controls.Add(this.label3);
			this.cjjosUsdC.Controls.Add(this.radioButton_Only);
			this.cjjosUsdC.Controls.Add(this.textBox_Content);
			this.cjjosUsdC.Controls.Add(this.label2);
			this.cjjosUsdC.Controls.Add(this.textBox_Title);
			this.cjjosUsdC.Controls.Add(this.label1);
			this.cjjosUsdC.Location = new System.Drawing.Point(11, 42);
			this.cjjosUsdC.Name = "cjjosUsdC";
			this.cjjosUsdC.Size = new System.Drawing.Size(457, 180);
			this.cjjosUsdC.TabIndex = 0;
			this.cjjosUsdC.TabStop = false;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(409, 121);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(29, 12);
			this.linkLabel1.TabIndex = 12;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "帮助";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// textBox_Date
			// 
			this.textBox_Date.Location = new System.Drawing.Point(221, 147);
			this.textBox_Date.Name = "textBox_Date";
			this.textBox_Date.Size = new System.Drawing.Size(217, 21);
			this.textBox_Date.TabIndex = 11;
			this.textBox_Date.Visible = false;
			// 
			// dateTimePicker_Date
			// 
			this.dateTimePicker_Date.CustomFormat = "yyyy年M月d日";
			this.dateTimePicker_Date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_Date.Location = new System.Drawing.Point(91, 147);
			this.dateTimePicker_Date.Name = "dateTimePicker_Date";
			this.dateTimePicker_Date.Size = new System.Drawing.Size(121, 21);
			this.dateTimePicker_Date.TabIndex = 10;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(24, 151);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 12);
			this.label4.TabIndex = 9;
			this.label4.Text = "提醒日期:";
			// 
			// radioButton_Month
			// 
			this.radioButton_Month.AutoSize = true;
			this.radioButton_Month.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioButton_Month.Location = new System.Drawing.Point(334, 119);
			this.radioButton_Month.Name = "radioButton_Month";
			this.radioButton_Month.Size = new System.Drawing.Size(70, 16);
			this.radioButton_Month.TabIndex = 8;
			this.radioButton_Month.Text = "每月提醒";
			this.radioButton_Month.UseVisualStyleBackColor = true;
			this.radioButton_Month.CheckedChanged += new System.EventHandler(this.radioButton_Only_CheckedChanged);
			// 
			// radioButton_Week
			// 
			this.radioButton_Week.AutoSize = true;
			this.radioButton_Week.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioButton_Week.Location = new System.Drawing.Point(257, 119);
			this.radioButton_Week.Name = "radioButton_Week";
			this.radioButton_Week.Size = new System.Drawing.Size(70, 16);
			this.radioButton_Week.TabIndex = 7;
			this.radioButton_Week.Text = "每周提醒";
			this.radioButton_Week.UseVisualStyleBackColor = true;
			this.radioButton_Week.CheckedChanged += new System.EventHandler(this.radioButton_Only_CheckedChanged);
			// 
			// radioButton_Day
			// 
			this.radioButton_Day.AutoSize = true;
			this.radioButton_Day.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioButton_Day.Location = new System.Drawing.Point(180, 119);
			this.radioButton_Day.Name = "radioButton_Day";
			this.radioButton_Day.Size = new System.Drawing.Size(70, 16);
			this.radioButton_Day.TabIndex = 6;
			this.radioButton_Day.Text = "每天提醒";
			this.radioButton_Day.UseVisualStyleBackColor = true;
			this.radioButton_Day.CheckedChanged += new System.EventHandler(this.radioButton_Only_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(24, 121);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "提醒类型:";
			// 
			// radioButton_Only
			// 
			this.radioButton_Only.AutoSize = true;
			this.radioButton_Only.Checked = true;
			this.radioButton_Only.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioButton_Only.Location = new System.Drawing.Point(91, 119);
			this.radioButton_Only.Name = "radioButton_Only";
			this.radioButton_Only.Size = new System.Drawing.Size(82, 16);
			this.radioButton_Only.TabIndex = 4;
			this.radioButton_Only.TabStop = true;
			this.radioButton_Only.Text = "一次性提醒";
			this.radioButton_Only.UseVisualStyleBackColor = true;
			this.radioButton_Only.CheckedChanged += new System.EventHandler(this.radioButton_Only_CheckedChanged);
			// 
			// textBox_Content
			// 
			this.textBox_Content.Location = new System.Drawing.Point(91, 53);
			this.textBox_Content.Multiline = true;
			this.textBox_Content.Name = "textBox_Content";
			this.textBox_Content.Size = new System.Drawing.Size(347, 55);
			this.textBox_Content.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(24, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "提醒内容:";
			// 
			// textBox_Title
			// 
			this.textBox_Title.Location = new System.Drawing.Point(91, 22);
			this.textBox_Title.Name = "textBox_Title";
			this.textBox_Title.Size = new System.Drawing.Size(347, 21);
			this.textBox_Title.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "提醒名称:";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
			this.groupBox2.Controls.Add(this.dataGridView_List);
			this.groupBox2.Controls.Add(this.button_Add);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.textBox_Value);
			this.groupBox2.Controls.Add(this.comboBox_Sign);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.comboBox_Field);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.comboBox_Table);
			this.groupBox2.Location = new System.Drawing.Point(11, 247);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(457, 178);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			// 
			// dataGridView_List
			// 
			this.dataGridView_List.AllowUserToAddRows = false;
			this.dataGridView_List.AllowUserToDeleteRows = false;
			this.dataGridView_List.AllowUserToResizeRows = false;
			this.dataGridView_List.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView_List.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView_List.BackgroundColor = System.Drawing.Color.White;
			this.dataGridView_List.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridView_List.ColumnHeadersHeight = 25;
			this.dataGridView_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView_List.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_ID,
            this.Column_Table,
            this.Column_Field,
            this.Column_Sign,
            this.Column_Value});
			this.dataGridView_List.Enabled = false;
			this.dataGridView_List.Location = new System.Drawing.Point(3, 50);
			this.dataGridView_List.MultiSelect = false;
			this.dataGridView_List.Name = "dataGridView_List";
			this.dataGridView_List.ReadOnly = true;
			this.dataGridView_List.RowHeadersVisible = false;
			this.dataGridView_List.RowTemplate.Height = 25;
			this.dataGridView_List.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dataGridView_List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView_List.Size = new System.Drawing.Size(451, 122);
			this.dataGridView_List.TabIndex = 10;
			this.dataGridView_List.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_List_CellMouseClick);
			// 
			// Column_ID
			// 
			this.Column_ID.HeaderText = "Column1";
			this.Column_ID.Name = "Column_ID";
			this.Column_ID.ReadOnly = true;
			this.Column_ID.Visible = false;
			// 
			// Column_Table
			// 
			this.Column_Table.HeaderText = "表名";
			this.Column_Table.Name = "Column_Table";
			this.Column_Table.ReadOnly = true;
			// 
			// Column_Field
			// 
			this.Column_Field.HeaderText = "字段名";
			this.Column_Field.Name = "Column_Field";
			this.Column_Field.ReadOnly = true;
			// 
			// Column_Sign
			// 
			this.Column_Sign.HeaderText = "符号";
			this.Column_Sign.Name = "Column_Sign";
			this.Column_Sign.ReadOnly = true;
			// 
			// Column_Value
			// 
			this.Column_Value.HeaderText = "值";
			this.Column_Value.Name = "Column_Value";
			this.Column_Value.ReadOnly = true;
			// 
			// button_Add
			// 
			this.button_Add.Enabled = false;
			this.button_Add.Location = new System.Drawing.Point(425, 23);
			this.button_Add.Name = "button_Add";
			this.button_Add.Size = new System.Drawing.Size(22, 23);
			this.button_Add.TabIndex = 9;
			this.button_Add.TabStop = false;
			this.button_Add.Text = "+";
			this.button_Add.UseVisualStyleBackColor = false;
			this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(401, 28);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(17, 12);
			this.label8.TabIndex = 8;
			this.label8.Text = "时";
			// 
			// textBox_Value
			// 
			this.textBox_Value.Enabled = false;
			this.textBox_Value.Location = new System.Drawing.Point(316, 24);
			this.textBox_Value.Name = "textBox_Value";
			this.textBox_Value.Size = new System.Drawing.Size(80, 21);
			this.textBox_Value.TabIndex = 7;
			// 
			// comboBox_Sign
			// 
			this.comboBox_Sign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Sign.Enabled = false;
			this.comboBox_Sign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBox_Sign.FormattingEnabled = true;
			this.comboBox_Sign.Location = new System.Drawing.Point(249, 24);
			this.comboBox_Sign.Name = "comboBox_Sign";
			this.comboBox_Sign.Size = new System.Drawing.Size(60, 20);
			this.comboBox_Sign.TabIndex = 6;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(219, 27);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(29, 12);
			this.label7.TabIndex = 5;
			this.label7.Text = "字段";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(111, 27);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(17, 12);
			this.label6.TabIndex = 4;
			this.label6.Text = "表";
			// 
			// comboBox_Field
			// 
			this.comboBox_Field.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Field.Enabled = false;
			this.comboBox_Field.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBox_Field.FormattingEnabled = true;
			this.comboBox_Field.Location = new System.Drawing.Point(134, 24);
			this.comboBox_Field.Name = "comboBox_Field";
			this.comboBox_Field.Size = new System.Drawing.Size(80, 20);
			this.comboBox_Field.TabIndex = 3;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 27);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(17, 12);
			this.label5.TabIndex = 2;
			this.label5.Text = "当";
			// 
			// comboBox_Table
			// 
			this.comboBox_Table.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Table.Enabled = false;
			this.comboBox_Table.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBox_Table.FormattingEnabled = true;
			this.comboBox_Table.Location = new System.Drawing.Point(26, 24);
			this.comboBox_Table.Name = "comboBox_Table";
			this.comboBox_Table.Size = new System.Drawing.Size(80, 20);
			this.comboBox_Table.TabIndex = 1;
			this.comboBox_Table.SelectedIndexChanged += new System.EventHandler(this.comboBox_Table_SelectedIndexChanged);
			// 
			// label_Guid
			// 
			this.label_Guid.AutoSize = true;
			this.label_Guid.BackColor = System.Drawing.Color.Transparent;
			this.label_Guid.Location = new System.Drawing.Point(131, 234);
			this.label_Guid.Name = "label_Guid";
			this.label_Guid.Size = new System.Drawing.Size(65, 12);
			this.label_Guid.TabIndex = 11;
			this.label_Guid.Text = "label_Guid";
			this.label_Guid.Visible = false;
			// 
			// checkBox_Rule
			// 
			this.checkBox_Rule.AutoSize = true;
			this.checkBox_Rule.BackColor = System.Drawing.Color.Transparent;
			this.checkBox_Rule.Location = new System.Drawing.Point(17, 230);
			this.checkBox_Rule.Name = "checkBox_Rule";
			this.checkBox_Rule.Size = new System.Drawing.Size(96, 16);
			this.checkBox_Rule.TabIndex = 0;
			this.checkBox_Rule.Text = "启用条件提醒";
			this.checkBox_Rule.UseVisualStyleBackColor = false;
			this.checkBox_Rule.CheckedChanged += new System.EventHandler(this.checkBox_Rule_CheckedChanged);
			// 
			// Button_Save
			// 
			this.Button_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Button_Save.Location = new System.Drawing.Point(142, 436);
			this.Button_Save.Name = "Button_Save";
			this.Button_Save.Size = new System.Drawing.Size(75, 23);
			this.Button_Save.TabIndex = 2;
			this.Button_Save.TabStop = false;
			this.Button_Save.Text = "保存设置";
			this.Button_Save.UseVisualStyleBackColor = false;
			this.Button_Save.Click += new System.EventHandler(this.Button_Save_Click);
			// 
			// button3
			// 
			this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button3.Location = new System.Drawing.Point(263, 436);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 23);
			this.button3.TabIndex = 3;
			this.button3.TabStop = false;
			this.button3.Text = "关闭(Esc)";
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 50000;
			this.toolTip.InitialDelay = 50;
			this.toolTip.ReshowDelay = 100;
			// 
			// contextMenuStrip_Right
			// 
			this.contextMenuStrip_Right.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Edit,
            this.ToolStripMenuItem_Delete});
			this.contextMenuStrip_Right.Name = "contextMenuStrip_Right";
			this.contextMenuStrip_Right.Size = new System.Drawing.Size(137, 48);
			// 
			// ToolStripMenuItem_Edit
			// 
			this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
			this.ToolStripMenuItem_Edit.Size = new System.Drawing.Size(136, 22);
			this.ToolStripMenuItem_Edit.Text = "编辑此条件";
			this.ToolStripMenuItem_Edit.Click += new System.EventHandler(this.ToolStripMenuItem_Delete_Click);
			// 
			// ToolStripMenuItem_Delete
			// 
			this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
			this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(136, 22);
			this.ToolStripMenuItem_Delete.Text = "删除此条件";
			this.ToolStripMenuItem_Delete.Click += new System.EventHandler(this.ToolStripMenuItem_Delete_Click);
			// 
			// FormRemindSetting
			// 
			this.ClientSize = new System.Drawing.Size(480, 469);
			this.Controls.Add(this.label_Guid);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.Button_Save);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.cjjosUsdC);
			this.Controls.Add(this.checkBox_Rule);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormRemindSetting";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "新增提醒";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RemindAppend_FormClosing);
			this.Load += new System.EventHandler(this.RemindAppend_Load);
			this.Controls.SetChildIndex(this.checkBox_Rule, 0);
			this.Controls.SetChildIndex(this.cjjosUsdC, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
			this.Controls.SetChildIndex(this.Button_Save, 0);
			this.Controls.SetChildIndex(this.button3, 0);
			this.Controls.SetChildIndex(this.label_Guid, 0);
			this.cjjosUsdC.ResumeLayout(false);
			this.cjjosUsdC.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).EndInit();
			this.contextMenuStrip_Right.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
