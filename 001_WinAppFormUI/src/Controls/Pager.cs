using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinApp.FormUI.Controls
{
    /// <summary>
    /// 分页控件：首页、上一页、下一页、末页，页码从1起(0也是第一页)
    /// </summary>
    public class Pager : UserControl
    {
        private readonly Label lblInfo = new Label();
        private readonly LinkLabel[] links = new LinkLabel[4];

        public int CurrentPage { get; set; }
        public int PageCount { get; set; }
        public int PagerWidth { get; set; }
        public int PageSize { get; set; }
        public int RecordCount { get; set; }

        /// <summary>
        /// 翻页时发生
        /// </summary>
        public event PagingEventHandler EventPaging;

        public Pager()
        {
            string[] texts = { "首页", "上一页", "下一页", "末页" };
            for (int i = 0; i < links.Length; i++)
            {
                links[i] = new LinkLabel { Text = texts[i], AutoSize = true, Location = new Point(i * 50, 5), Name = "link" + i, Tag = i };
                links[i].LinkClicked += Link_LinkClicked;
                this.Controls.Add(links[i]);
            }
            lblInfo.AutoSize = true;
            lblInfo.Location = new Point(205, 5);
            this.Controls.Add(lblInfo);
            this.Size = new Size(400, 24);
        }

        /// <summary>
        /// 按记录数和每页数计算页数并显示
        /// </summary>
        public void PagerBind()
        {
            if (PageSize <= 0) PageSize = 10;
            PageCount = (RecordCount + PageSize - 1) / PageSize;
            if (CurrentPage < 1) CurrentPage = 1;
            if (CurrentPage > PageCount) CurrentPage = Math.Max(PageCount, 1);
            lblInfo.Text = string.Format("第{0}/{1}页 共{2}条", CurrentPage, Math.Max(PageCount, 1), RecordCount);
            links[0].Enabled = links[1].Enabled = CurrentPage > 1;
            links[2].Enabled = links[3].Enabled = CurrentPage < PageCount;
        }

        private void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int[] pages = { 1, CurrentPage - 1, CurrentPage + 1, PageCount };
            CurrentPage = pages[(int)((Control)sender).Tag];
            PagerBind();
            if (EventPaging != null)
            {
                EventPaging(new PagingEventArgs(CurrentPage));
            }
        }
    }
}
