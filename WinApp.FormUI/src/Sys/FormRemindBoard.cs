/*
 * Shows reminder records one at a time, with previous and next buttons. On load, the record at
 * CurrentIndex is drawn if Data has any items. Each button click moves CurrentIndex, redraws
 * through ShowData and then raises RemindNextEvent with the new index. ShowData parses the
 * record's Content as XML: the first /root/content node fills the text label, and each /root/R
 * element becomes one grid row. The checkbox is read from SysConfig.Reminding.AutoDisplay on load
 * and written back with a flush on closing, but only if it changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data.Entity;
using System.Xml;
using System.Drawing;

namespace WinApp.FormUI.Sys
{
    /// <summary>
    /// 今日提醒窗体
    /// </summary>
    public partial class FormRemindBoard : FormSkin
    {
        #region [ Field ]

        /// <summary>
        /// Holds the parsed XML of the record now shown; it is replaced on every ShowData call.
        /// </summary>
        private XmlDocument m_Xml;

        /// <summary>
        ///  显示类型 (0：登录系统后；1：点击提示信息) 
        /// </summary>
        public int ShowRemindType;

        #endregion

        #region [ Propertys ]

        /// <summary>
        /// Raised after a previous or next click, once the new record is drawn, with the new
        /// zero-based index.
        /// </summary>
        public event Action<int> RemindNextEvent;

        /// <summary>
        ///  提醒记录 
        /// </summary>
        public IList<ModelRemindLog> Data { get; set; }

        /// <summary>
        ///  当前显示数据的索引 
        /// </summary>
        public int CurrentIndex { get; set; }

        #endregion

        #region [ Constructors ]

        public FormRemindBoard()
        {
            this.InitializeComponent();
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        ///  展示数据 
        /// </summary>
        private void ShowData()
        {
            // Removes the grid built for the earlier record, so the panel never holds more than
            // one grid.
            this.panel_Content.Controls.Clear();
            // CurrentIndex must lie in 0..Data.Count-1, or this indexer throws.
            ModelRemindLog remindLog = this.Data[this.CurrentIndex];

            var textSize = TextRenderer.MeasureText(remindLog.Title, this.labTitle.Font);

            this.labTitle.Text = remindLog.Title;
            // Centers the title over the panel width using the measured text width, e.g. panel 496
            // and text 100 gives x = 198.
            this.labTitle.Location = new Point((this.panel_Content.Width - textSize.Width) / 2, this.labTitle.Location.Y);

            #region [ 处理文本 ]

            m_Xml = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities.
            m_Xml.XmlResolver = null;
            m_Xml.LoadXml(remindLog.Content);

            // Content must contain a /root/content element, since Item(0) returns null when the
            // list is empty.
            string Content = m_Xml.SelectNodes("/root/content").Item(0).InnerText;
            this.labContent.Text = Content;
            XmlNodeList nodeList = m_Xml.SelectNodes("/root/R");

            #endregion

            #region [ 处理集合 ]

            if (nodeList.Count > 0)
            {
                DataGridView gridView = new DataGridView { ScrollBars = ScrollBars.Vertical };
               

                // Columns come only from the first R element's children, each of which needs a
                // Text attribute. Each width is the floor of panel width over the column count,
                // e.g. 496 / 3 gives 165.
                foreach (XmlNode node in nodeList[0].ChildNodes)
                {
                    DataGridViewColumn col = new DataGridViewColumn
                    {
                        HeaderText = node.Attributes["Text"].InnerText,
                        CellTemplate = new DataGridViewTextBoxCell(),
                        Width = int.Parse(Math.Floor(panel_Content.Width / Convert.ToDecimal(nodeList[0].ChildNodes.Count)).ToString()),
                    };
                    gridView.Columns.Add(col);
                }

                foreach (XmlNode node in nodeList)
                {
                    // Cell Value attributes are joined with "#@#" and split back, giving one
                    // string per column for Rows.Add.
                    string RowValue = "";
                    int nIndex = 0;
                    foreach (XmlNode cell in node.ChildNodes)
                    {
                        RowValue += cell.Attributes["Value"].Value;
                        // The separator goes only between cells, so the split yields exactly as
                        // many pieces as there are cells.
                        if (nIndex != node.ChildNodes.Count - 1)
                        {
                            RowValue += "#@#";
                        }
                        nIndex++;
                    }
                    gridView.Rows.Add(RowValue.Split(new string[] { "#@#" }, StringSplitOptions.None));
                }

                #region [ 设置样式 ]

                gridView.Location = new Point(0, 0);
                gridView.Width = this.panel_Content.Width;
                gridView.Height = this.panel_Content.Height;
                gridView.BorderStyle = BorderStyle.None;
                gridView.RowHeadersVisible = false;
                gridView.AllowUserToAddRows = false;
                gridView.AllowUserToDeleteRows = false;
                gridView.AllowUserToResizeRows = false;
                gridView.MultiSelect = false;
                gridView.BackgroundColor = Color.White;
                gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                gridView.ReadOnly = true;
                gridView.Focus();

                #endregion

                this.panel_Content.Controls.Add(gridView);

            }

            #endregion

            #region [ 设置按钮状态 ]

            // Previous is enabled except on the first record, and Next except on the last. For
            // example, with three records at index 2, Previous is on and Next is off.
            if (this.CurrentIndex != 0 && this.Data.Count != 1)
            {
                this.btnPrevious.Enabled = true;
            }
            else
            {
                this.btnPrevious.Enabled = false;
            }

            if (this.CurrentIndex != this.Data.Count - 1 && this.Data.Count != 1)
            {
                this.btnNext.Enabled = true;
            }
            else
            {
                this.btnNext.Enabled = false;

            }

            #endregion

            // The counter is one-based, so index 0 of 2 records shows (第1/2条).
            this.labCurrentNO.Text = string.Format("(第{0}/{1}条)",(CurrentIndex + 1), Data.Count);
        }

        #endregion

        #region [ Events ]

        /// <summary>
        /// 点击关闭
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 点击上一条
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // There is no bounds check here; this relies on ShowData having disabled the button at
            // index 0.
            this.CurrentIndex -= 1;
            this.ShowData();
            if (RemindNextEvent != null)
            {
                RemindNextEvent(CurrentIndex);
            }
        }
        /// <summary>
        /// 点击下一条
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.CurrentIndex += 1;
            this.ShowData();

            if (RemindNextEvent != null)
            {
                RemindNextEvent(CurrentIndex);
            }
        }

        private void FormRemind_Load(object sender, EventArgs e)
        {
            // A null Data is treated as empty; nothing is drawn, and the buttons keep their
            // designer state.
            if ((this.Data ?? new List<ModelRemindLog>()).Count > 0)
            {
                ShowData();
            }

            if (ShowRemindType == (int)FormRemindType.OnlyView)
            {
                this.cbAutoDisplay.Visible = false;
                this.Text = "查看提醒";
            }

            // Overrides the designer's Checked = true with the stored setting.
            this.cbAutoDisplay.Checked = SysConfig.Reminding.AutoDisplay;
        }
        private void FormRemind_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Config is written and flushed only when the user changed the box. In OnlyView mode
            // the box is hidden and stays unchanged, so nothing is written.
            if (this.cbAutoDisplay.Checked != SysConfig.Reminding.AutoDisplay)
            {
                SysConfig.Reminding.AutoDisplay = this.cbAutoDisplay.Checked;
                SysConfig.Flush();
            }
        }

        #endregion
    }
}
