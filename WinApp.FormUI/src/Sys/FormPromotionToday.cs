/*
 * Shows today's overlapping promotion rules as radio buttons so the user can pick one for the day.
 * The constructor stores the rule types and the date. On Load, one of the two tab pages is
 * removed, and LoadActivities fills the page that remains with rules from ActivityService. The
 * confirm button copies the checked rule into selectAct before closing; cancel and close leave it
 * unchanged.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Data.Entity;
using iMS.AppCore;
using WinApp.Forms;
namespace WinApp.FormUI.Sys
{
    public partial class FormPromotionToday : FormSkin
    {
        public ModelActivityRule selectAct;//选择的活动
        public DateTime ActDate = DateTime.Today;//活动日期
        public DataTable DtActivity;
        DateTime dateTime = DateTime.Now;
        /// <summary>
        /// Rule types requested from the service; if it contains 0, the consumption tab is kept,
        /// otherwise the top-up tab is kept.
        /// </summary>
        private int[] _dis;
        public FormPromotionToday()
        {
            InitializeComponent();
        }

        public FormPromotionToday(int[] type,DateTime dateTime)
        {
            InitializeComponent();
            _dis = type;
            this.dateTime = dateTime;
        }

        /// <summary>
        /// 加载消费活动
        /// </summary>
        private void LoadActivities()
        {
            int i = 0;
            var list = new ActivityService().GetActivityRuleList(_dis,dateTime);
            if (list != null && list.Count > 0)
            {
                //消费类型活动
                RadioButton rb;
                foreach (var item in list)
                {
                    // Rules with DeadlineType 3 get no button, and i counts only the buttons
                    // shown, so no gaps appear.
                    if(item.DeadlineType==3)
                        continue;
                    rb = null;
                    rb = new RadioButton();
                    rb.Text = item.Title;
                    // Rows step down 20 pixels from y=15, so the third button shown sits at y=55.
                    rb.Location = new Point(10, 20*i + 15);
                    rb.Width = tabControl1.Width - 50;
                    rb.Tag = item;
                    // After Load removes a page, index 0 is whichever page remains.
                    tabControl1.TabPages[0].Controls.Add(rb);

                    if (i == 0)//默认以首个活动为优先
                        rb.Checked = true;
                    i++;
                }
            }
        }

        private void PromotionsToday_Load(object sender, EventArgs e)
        {
            //处理菜单显示
            if (_dis.Contains(0))//传入消费
            {
                tabControl1.TabPages.RemoveAt(1);
            }
            else
            {
                tabControl1.TabPages.RemoveAt(0);
                tabControl1.TabPages[0].Show();//Mono移除首页后不显示留下的页
            }
            LoadActivities();
        }

        private void alButton2_Click(object sender, EventArgs e)
        {
            if (tabControl1.TabPages[0].Controls.Count > 0)//检测——消费活动列表
            {
                foreach (var c in tabControl1.TabPages[0].Controls)
                {
                    var rb = c as RadioButton;
                    // Radio buttons sharing one page are mutually exclusive, so the first checked
                    // one found is the selection.
                    if (rb != null && (rb.Checked && rb.Tag!=null))
                    {
                        selectAct = (ModelActivityRule)rb.Tag;
                        break;
                    }
                }
            }
            // If no rule was listed, selectAct keeps its previous value, which is null by default.
            Close();
        }

        private void alButton1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
