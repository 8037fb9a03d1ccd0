/*
 * Shows the record total and the current page, with first, previous, next and last links. A click
 * computes and clamps the new page, stores it in CurrentPage and raises EventPaging. Clicking does
 * not refresh the label or the link states; those change only when PagerBind runs again, so the
 * paging handler needs to set RecordCount and call PagerBind.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinApp.FormUI.Controls
{
    /// <summary>
    /// 分页控件:页码从1开始(0也按第一页),翻页时以新页码引发EventPaging
    /// </summary>
    public class Pager : UserControl
    {
        public event PagingEventHandler EventPaging;

        [Browsable(true), Category("杂项"), Description("当前页")]
        public int CurrentPage { get; set; }
        [Browsable(true), Category("杂项"), Description("总页数")]
        public int PageCount { get; set; }
        [Browsable(true), Category("杂项"), Description("每页记录数")]
        public int PageSize { get; set; }
        [Browsable(true), Category("杂项"), Description("总记录数")]
        public int RecordCount { get; set; }
        [Browsable(true), Category("杂项"), Description("控件宽度")]
        public int PagerWidth { get; set; }

        private readonly Label lblInfo = new Label { Name = "lblInfo", AutoSize = true, Location = new Point(3, 7) };
        private readonly LinkLabel lnkFirst = new LinkLabel { Name = "lnkFirst", Text = "首页", AutoSize = true };
        private readonly LinkLabel lnkPrev = new LinkLabel { Name = "lnkPrev", Text = "上一页", AutoSize = true };
        private readonly LinkLabel lnkNext = new LinkLabel { Name = "lnkNext", Text = "下一页", AutoSize = true };
        private readonly LinkLabel lnkLast = new LinkLabel { Name = "lnkLast", Text = "末页", AutoSize = true };

        public Pager()
        {
            PageSize = 10;
            int left = 260;
            foreach (LinkLabel link in new[] { lnkFirst, lnkPrev, lnkNext, lnkLast })
            {
                link.Location = new Point(left, 7);
                left += 55;
                link.LinkClicked += Link_LinkClicked;
                this.Controls.Add(link);
            }
            this.Controls.Add(lblInfo);
            this.BackColor = Color.Transparent;
            PagerBind();
        }

        /// <summary>
        /// 按记录数和每页记录数算出总页数并刷新显示
        /// </summary>
        public void PagerBind()
        {
            // This is ceiling division: 25 records at 10 per page gives (25 + 9) / 10 = 3 pages. A
            // page size of zero or less yields 0 pages.
            PageCount = PageSize <= 0 ? 0 : (RecordCount + PageSize - 1) / PageSize;
            // The displayed page is clamped to 1..PageCount without writing back to CurrentPage.
            // With 0 pages it shows 0/0 and disables every link, which is the state right after
            // construction.
            int page = Math.Max(1, Math.Min(CurrentPage, PageCount));
            lblInfo.Text = string.Format("共{0}条记录 第{1}/{2}页", RecordCount, PageCount == 0 ? 0 : page, PageCount);
            lnkFirst.Enabled = lnkPrev.Enabled = page > 1;
            lnkNext.Enabled = lnkLast.Enabled = page < PageCount;
        }

        private void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A CurrentPage of 0 counts as page 1 before stepping.
            int page = Math.Max(1, CurrentPage);
            if (sender == lnkFirst) page = 1;
            else if (sender == lnkPrev) page--;
            else if (sender == lnkNext) page++;
            else page = PageCount;
            // Clamping keeps the result within 1..PageCount: Next on page 3 of 3 stays at 3, and
            // with 0 pages the result becomes 1. The event is raised even when the page is
            // unchanged.
            CurrentPage = Math.Max(1, Math.Min(page, PageCount));
            if (EventPaging != null)
            {
                EventPaging(new PagingEventArgs(CurrentPage));
            }
        }
    }
}
