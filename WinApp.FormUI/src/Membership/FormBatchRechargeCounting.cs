/*
 * Collects a set of counted-recharge items and applies them to each member in a comma-separated ID
 * list. The add, edit and delete links either open a picker dialog or remove the selected row. The
 * picker's Completed callback merges its result into the in-memory list by Guid, and the grid is
 * rebuilt from that list after each change. Confirming starts a background worker and shows a
 * modal progress dialog. The worker loads each member, skips members whose card state is not
 * normal, and saves every list item for the rest, with an optional SMS and a system log per
 * member. When the worker finishes without error the form closes, which raises Completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WinApp.FormUI.Common;
using Fx.Common;
using Data.Entity;
using iMS.AppCore;
using System.ComponentModel;


namespace WinApp.FormUI.Membership
{
    /// <summary>
    /// 批量计次表单类
    /// </summary>
    public partial class FormBatchRechargeCounting : FormSkin
    {
        /// <summary>
        /// Modal progress dialog shown while the worker runs; the worker's progress and completion
        /// handlers update its label and close it.
        /// </summary>
        private readonly FormStateDiagram formStateDiagram = new FormStateDiagram();

        public FormBatchRechargeCounting()
        {
            InitializeComponent();
        }

        public FormBatchRechargeCounting(string _memIdList)
        {
            this.InitializeComponent();
            // IDs are split on commas later, with empty entries dropped, so "a,,b" yields two
            // members.
            this.MemIdList = _memIdList;
        }

        /// <summary>
        /// 会员ID , 以逗号分隔
        /// </summary>
        public string MemIdList { get; set; }

        /// <summary>
        /// Holds the pending recharge items. The grid is only a view of this list and is cleared
        /// and refilled from it in list order.
        /// </summary>
        readonly List<CountInfo> list = new List<CountInfo>();

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel temLinkLabel = (LinkLabel)sender;

            if (temLinkLabel == null || temLinkLabel.Tag == null)
                return;

            // Each link's Tag, set in the designer, selects the action: "add", "update" or
            // "delete".
            switch (temLinkLabel.Tag.ToString())
            {
                case "add":
                    //添加计次
                    FormCountingPicker countingPicker = new FormCountingPicker();
                    countingPicker.Completed += RechargeCompleted;
                    countingPicker.ShowDialog(this);
                    break;
                case "update":
                    if (this.dataGridView.SelectedRows.Count != 1)
                    {
                        CustomMessageBox.Show("请选择要编辑的充次项目.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return;
                    }

                    // Cell 0 is the hidden Guid column, which links the selected row back to its
                    // list item.
                    var guid = dataGridView.SelectedRows[0].Cells[0].Value.ToString();

                    FormCountingPicker countingPicker2 = new FormCountingPicker();
                    countingPicker2.Completed += RechargeCompleted;
                    // The picker gets the matching item, or null if none matches. Its result comes
                    // back through RechargeCompleted, which replaces the fields of the item with
                    // the same Guid.
                    countingPicker2.CurrentItem = list.FirstOrDefault(t => t.Guid == guid);
                    countingPicker2.ShowDialog(this);
                    break;
                case "delete"://删除
                    if (this.dataGridView.SelectedRows.Count != 1)
                    {
                        CustomMessageBox.Show("请选择要删除的充次项目.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return;
                    }

                    var _guid = dataGridView.SelectedRows[0].Cells[0].Value.ToString();
                    int i = 0;

                    // Scans for the index of the item whose Guid matches the selected row, so that
                    // it can be removed by position.
                    for (; i < list.Count; i++)
                    {
                        CountInfo countInfo = list[i];

                        if (countInfo.Guid == _guid)
                            break;
                    }
                    list.RemoveAt(i);
                    LoadDataGridView();

                    break;
            }
        }

        public event Action Completed;


        /// <summary>
        /// 充次 
        /// </summary>
        /// <param name="tempCountInfo">充次对象</param>
        private void RechargeCompleted(CountInfo tempCountInfo)
        {

            // An empty grid with a non-empty list means the grid was cleared elsewhere, as after a
            // successful save, so the stale list is reset to match.
            if (this.dataGridView.Rows.Count == 0 && list.Count != 0)
            {
                list.Clear();
            }

            bool isNewData = false;

            for (int i = 0; i < list.Count; i++)
            {
                CountInfo countInfo = list[i];

                // When the Guid matches, the existing item's CardByCount and RecInfo are
                // overwritten and the flag is set, so the incoming object is not added a second
                // time.
                if (countInfo.Guid == tempCountInfo.Guid)
                {
                    countInfo.CardByCount = tempCountInfo.CardByCount;
                    countInfo.RecInfo = tempCountInfo.RecInfo;

                    isNewData = true;
                }
            }

            if (!isNewData)
                list.Add(tempCountInfo);

            LoadDataGridView();
        }

        private void LoadDataGridView()
        {
            this.dataGridView.Rows.Clear();

            for (int i = 0; i < list.Count; i++)
            {
                CountInfo countInfo = list[i];

                // Values are given in the designer's column order: Guid, name, type, total count,
                // remaining count and amount.
                dataGridView.Rows.Add(new object[] 
                {
                    countInfo.Guid,
                    countInfo.CardByCount.Msg,
                    countInfo.CardByCount.RechargeTypeText,
                    countInfo.CardByCount.TotalCountText,
                    countInfo.CardByCount.OverCountText,
                    countInfo.CardByCount.Money.Format()
                });
            }
        }  

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_saveTemp_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.MemIdList))
            {
                CustomMessageBox.Show("请先选择会员,再保存计次数据.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return;
            }

            if (this.dataGridView.Rows.Count == 0)
            {
                CustomMessageBox.Show("请先选择充次项目", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return;
            }

            //开始执行
            this.formStateDiagram.LabText = "批量会员充次中...";
            // The worker has to start before ShowDialog, because ShowDialog blocks this thread
            // until RunWorkerCompleted closes the dialog.
            this.backgroundWorker.RunWorkerAsync();
            this.formStateDiagram.ShowDialog();
        }

        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Progress is measured against the full ID count, skipped members included.
            var memArray = this.MemIdList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            int pNumber = 0;//进度条进度

            foreach (var memId in memArray)
            {
                MemberService _memberservice = new MemberService();

                ModelMember member = _memberservice.GetModel(memId);

                // A member whose state is not normal gets a message and is counted as processed,
                // but no progress is reported for it and nothing is saved.
                if (member.State != Data.Entity.Enum.CardState.正常)
                {
                    string stateText = member.State == Data.Entity.Enum.CardState.锁定 ? "锁定" : "挂失";

                    CustomMessageBox.Show("当前会员状态为:" + stateText + ",此状态会员将无法任何操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    pNumber++;

                    continue;
                }

                // Example with three IDs: on the second member pNumber is 1, so (1+1)/3*100 =
                // 66.67, which truncates to 66. The last member reports 100.
                int progressPercentage = (int)(((double)(pNumber + 1) / (double)memArray.Length) * 100);

                backgroundWorker.ReportProgress(progressPercentage);//报告进度

                if (list.Count > 0)
                    Save(member);

                pNumber++;
            }
        }

        /// <summary>
        /// Saves every list item for one member and numbers each result line from 1. It then sends
        /// an optional SMS for the combined amount and writes one system log entry.
        /// </summary>
        private void Save(ModelMember member)
        {
            RechargeService rechargeService = new RechargeService();

            StringBuilder strbuilder = new StringBuilder();

            int fnumber = 1;

            decimal totalMoney = 0;

            foreach (var item in this.list)
            {
                // The total covers all items whether or not they save; it is used only as the
                // amount in the SMS template.
                totalMoney += item.CardByCount.Money;
            }

            foreach (var item in this.list)
            {
                // The same CountInfo objects are reused for each member, so these fields are
                // overwritten with the current member's card and ID before each Add.
                item.CardByCount.CardID = member.CardID;
                item.RecInfo.MemID = member.ID;
                item.RecInfo.CardID = member.CardID;
                item.RecInfo.MemName = member.Name;

                string resultsms;

                if (rechargeService.Add(item.RecInfo, item.CardByCount))
                {
                    // The item number is put in front of the format string, and AppendFormat then
                    // fills placeholders {0}–{3} with name, type, amount and count.
                    resultsms = fnumber + ":[成功] 名称:{0} 充次类型:{1} 金额:{2} 次数:{3}";
                }
                else
                {
                    resultsms = fnumber + ":[失败] 名称:{0} 充次类型:{1} 金额:{2} 次数:{3}";
                }

                strbuilder.AppendFormat(resultsms,
                    item.CardByCount.Msg,
                    item.CardByCount.Rechargetype,
                    item.CardByCount.Money.Format(),
                    item.CardByCount.TotalCountText);

                fnumber++;
            }

            // An SMS goes out only when the recharge-counting notification setting is on and the
            // template returns a non-empty message.
            if (MessageConfig.Auto.RechargeCounting)
            {
                var message = VAS.MessageTemplate.ParseCommon(member.CardID, totalMoney, (int)ModelPointLog.EventType.充次);//得到短信的内容
                if (!string.IsNullOrEmpty(message))
                {
                    new VAS.MessageDispatcher().Notify(member.Mobile, message);
                }
            }

            //添加系统日志
            SysLogService sysLogService = new SysLogService();

            // The log text combines the member's card and name with the item result lines built
            // above.
            sysLogService.Add(new ModelSysLog(LoginUser.Current, "会员批量充次", DbOperation.Save, string.Format("批量充次成功,卡号:{0}姓名:{1}", member.CardID, member.Name) + strbuilder, DateTime.Now));
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On error the progress dialog closes and the form stays open with its list, so the
            // save can be started again.
            if (e.Error != null)
            {
                this.formStateDiagram.Close();
                CustomMessageBox.Show(e.Error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Clearing the rows before Close means that an empty grid signals, in
            // RechargeCompleted, that the list is stale.
            this.dataGridView.Rows.Clear();
            this.formStateDiagram.Close();
            this.Close();
        }

        private void FormBatchRechargeCounting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, whether from the close button or after a successful save, so
            // subscribers are notified in both cases.
            if (Completed != null)
                Completed();
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread through ReportProgress, so it can set the dialog label
            // directly.
            formStateDiagram.LabText = "已完成 : % " + e.ProgressPercentage.ToString();
        }
    }
}
