/*
 * Lets a user choose which grid columns are shown and in what order. On load, a checked list is
 * filled from the saved entries in Fields that match a GridField, in their saved order. Available
 * fields with no saved entry are then appended unchecked. The up and down buttons move the
 * selected entry. Saving writes every entry, in list order with its check state, to
 * WritePreference, raises GridOrderSeted and closes the form. Subclasses supply Fields, GridFields
 * and the writer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Data.Entity;

namespace WinApp.FormUI.Common
{
    public delegate void GridOrderSetedHandler();
	/// <summary>
	/// 字段显示设置
	/// </summary>
	public abstract partial class FormFieldPreference : FormSkin
	{
        #region 变量

        /// <summary>
        /// Raised only after WritePreference returns in btnSave_Click, just before the form closes.
        /// </summary>
        public event GridOrderSetedHandler GridOrderSeted;


        #endregion

        protected FormFieldPreference()
        {
            InitializeComponent();
        }

        void FormFieldPreference_Load(object sender, EventArgs e)
        {
            BindListView();
		}

        /// <summary>
        /// Each entry is a field name, optionally followed by "^" and a flag; no flag or a flag of
        /// "1" means the field starts checked.
        /// </summary>
        protected abstract IEnumerable<string> Fields { get; }

        protected abstract void WritePreference(string str);

        /// <summary>
        /// The columns that can be offered; saved entries whose names match none of these are
        /// dropped from the list.
        /// </summary>
        protected abstract List<GridField> GridFields { get; }

        void btnUp_Click(object sender, EventArgs e)
        {
            int index = ListBox_Fields.SelectedIndex;
            // Index 0 cannot move up, so it returns silently; -1 means nothing is selected.
            if (index == 0)
            {
                return;
            }
            else if (index == -1)
            {
                CustomMessageBox.Show("请选择要移动的项");
                return;
            }

            string key, value;
            var item = (DictionaryEntry)ListBox_Fields.SelectedItem;
            key = item.Key.ToString();
            value = ((DictionaryEntry)ListBox_Fields.SelectedItem).Value.ToString();
            // Inserting the copy first shifts the original down one slot, so it is removed at
            // index + 1; e.g. selected 3, copy goes to 2, original moves to 4 and is removed
            // there.
            ListBox_Fields.Items.Insert(ListBox_Fields.SelectedIndex - 1, new DictionaryEntry(key, value));
            ListBox_Fields.Items.RemoveAt(index + 1);
            // The moved entry always ends up checked, whatever its state was before.
            ListBox_Fields.SetItemCheckState(index - 1, CheckState.Checked);
            ListBox_Fields.SelectedIndex = index - 1;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            int indexPos = ListBox_Fields.SelectedIndex;
            // Moving the last item down, or having no selection, does nothing.
            if (indexPos != ListBox_Fields.Items.Count - 1 && indexPos != -1)
            {
                string key, value;
                var item = (DictionaryEntry)ListBox_Fields.SelectedItem;
                key = item.Key.ToString();
                value = ((DictionaryEntry)ListBox_Fields.SelectedItem).Value.ToString();
                ListBox_Fields.Items.RemoveAt(indexPos);
                ListBox_Fields.Items.Insert(indexPos + 1, new DictionaryEntry(key, value));
                ListBox_Fields.SetItemCheckState(indexPos + 1, CheckState.Checked);
                ListBox_Fields.SelectedIndex = indexPos + 1;
            }
        }

        void BindListView()
        {
            foreach (string tmp in Fields)
            {
                // For "A^0" the name is "A" and the flag is "0" (unchecked); a bare "A" is added
                // checked.
                int first = tmp.IndexOf("^", StringComparison.Ordinal);
                GridField field = GridFields.FirstOrDefault(t => t.Name == (first == -1 ? tmp : tmp.Substring(0, first)));
                if (field != null)
                {
                    ListBox_Fields.Items.Add(new DictionaryEntry(field.Name, field.Text), first == -1 || tmp.Substring(first + 1) == "1");
                }
            }

            foreach (GridField field in GridFields)
            {
                // A field counts as already listed when an entry equals its name or starts with
                // its name plus "^".
                if (Fields.All(t => t != field.Name && !t.StartsWith(field.Name + "^")))
                {
                    ListBox_Fields.Items.Add(new DictionaryEntry(field.Name, field.Text),false);
                }
            }

            // Items are DictionaryEntry pairs, so the list shows the field text and keeps the
            // field name as the key.
            ListBox_Fields.ValueMember = "Key";
            ListBox_Fields.DisplayMember = "Value";
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            // Example: A checked and B unchecked give "|A^1|B^0|".
            StringBuilder sb = new StringBuilder("|");
            foreach (DictionaryEntry tmp in ListBox_Fields.Items)
            {
                string key = tmp.Key.ToString();
                if (ListBox_Fields.CheckedItems.Contains(tmp))
                {
                    sb.Append(key + "^1|");
                }
                else
                {
                    sb.Append(key + "^0|");
                }
            }

		    WritePreference(sb.ToString());

            if (GridOrderSeted != null)
                GridOrderSeted();

            Close();
        }

        void Button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
