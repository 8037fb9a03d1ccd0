/*
 * Lets an operator add, deduct or zero the points of the member selected through the base form,
 * and lists that member's past manual point changes with totals. Loading the form and each member
 * change both reset the entry fields and rebuild the history. The OK handler validates the member
 * and amount, asks for confirmation and applies the change through the member service. It then
 * reloads the member, writes a point log and a system log, and refreshes the member card. Choosing
 * reset copies the current balance into the amount box, so zeroing runs as a deduction of the
 * whole balance.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Data.Entity;
using Data.Entity.Enum;
using iMS.AppCore;
using WinApp.Forms;
using WinApp.FormUI.Helpers;
using System.Data;
using Fx.Common;

namespace WinApp.FormUI.AdPoint
{
    public partial class FormAdPointHandling : FormMemberDemand
    {
        #region 构造函数
        public FormAdPointHandling()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Runs when the base form reports a new member, so the fields and history always belong to
        /// the current member.
        /// </summary>
        protected override void OnMemberUpdate()
        {
            ClearFormLabel();
            LoadHistoryGrid();
        }

        public void ClearFormLabel()
        {
            // Checking this button clears the reset button, whose handler then also re-enables the
            // amount box.
            this.rbIncrease.Checked = true;
            this.tbPoint.Text = "0";
            this.tbPoint.Enabled = true;
            this.textBox_Remark.Text = string.Empty;
            // The reset handler reads member.Point, so the option is offered only while a member
            // is loaded.
            this.rbReset.Visible = member!=null;
        }

        private void FormAdPointHandling_Load(object sender, EventArgs e)
        {
            ClearFormLabel();
            LoadHistoryGrid();
        }

        #region 加、减积分操作
        /// <summary>
        /// The service only tells Increase (0) apart from the other two (1).
        /// </summary>
        private enum THandling
        {
            Increase,
            Decrease,
            Zero
        }
        /// <summary>
        /// Nothing changes unless every check passes and the operator answers Yes; each failed
        /// check shows a message and returns.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string pattexr = @"^\d+$";

            #region [变量为空验证]
            if (this.member == null)
            {
                CustomMessageBox.Show("请先刷卡选择会员，在变动积分!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tbPoint.SelectAll();
                this.tbPoint.Focus();
                return;
            }
            #endregion

            // Any non-Normal state blocks the operation; any state other than Locking is named as
            // reported lost.
            if (member.State != CardState.Normal)
            {
                string StateName = member.State == CardState.Locking ? "锁定" : "挂失";
                CustomMessageBox.Show("当前会员状态为:" + StateName + ",此状态会员将无法任何操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #region [数字n大于0验证]
            // Also stops a reset on a member holding 0 points, since the box then shows "0".
            if ((this.tbPoint.Text == "") || (this.tbPoint.Text == "0"))
            {
                CustomMessageBox.Show("请输入你要变动的积分!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tbPoint.SelectAll();
                this.tbPoint.Focus();
                return;
            }
            // With MaxLength 8, matching text is at most 99999999, which is within int range for
            // the int.Parse calls below.
            if (!Regex.IsMatch(this.tbPoint.Text, pattexr))
            {
                CustomMessageBox.Show("对不起!只能输入数字.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tbPoint.SelectAll();
                this.tbPoint.Focus();
                return;
            }
            if (int.Parse(this.tbPoint.Text) < 0)
            {
                CustomMessageBox.Show("请输入正确数值!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tbPoint.SelectAll();
                this.tbPoint.Focus();
                return;
            }
            #endregion



            if (member != null)
            {
                // Zero is the fall-through when neither increase nor decrease is checked.
                THandling h = rbIncrease.Checked ? THandling.Increase : rbDecrease.Checked ? THandling.Decrease : THandling.Zero;
                decimal change = decimal.Parse(this.tbPoint.Text.Trim());

                // Example: a balance of 100 with a deduction of 120 gives -20 and is refused,
                // while a deduction of 100 is allowed.
                if (h == THandling.Decrease && (member.Point - int.Parse(tbPoint.Text)) < 0) //减少
                {
                    CustomMessageBox.Show("对不起!该会员积分不足!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (MessageBox.Show("您确定要执行该操作么?", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                // Zero passes 1 like Decrease, with change equal to the whole balance copied in by
                // the reset handler.
                if (new MemberService().PointChange(member, h == THandling.Increase ? 0 : 1, change))
                {
                    CustomMessageBox.Show("操作成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reloaded before logging, so member.Point in the log text is the balance
                    // after the change.
                    this.member = new MemberService().GetModel(this.member.ID);
                    MemberLevelHelper.UpdateMemberLevel(1, this.member);
                    string info = string.Empty;
                    switch (h)
                    {
                        case THandling.Increase:
                            info = "增加积分";
                            // Example: 100 points plus 30 logs Point 30 with an after-balance of
                            // 130; the decrease and reset entries store the amount negated.
                            new AdPointLogService().Add(new ModelAdPointLog(this.member.CardID, this.member.Name, change, PointLogType.ChangeHand, "手动增加积分,积分变动:" + change.ToString() + ",变动后积分数:" + member.Point.ToString() + (string.IsNullOrEmpty(this.textBox_Remark.Text) ? string.Empty : ",备注:" + this.textBox_Remark.Text.Trim()), DateTime.Now, LoginUser.Current.ID, LoginUser.Current.Name));
                            break;
                        case THandling.Decrease:
                            info = "减少积分";
                            new AdPointLogService().Add(new ModelAdPointLog(this.member.CardID, this.member.Name, change * -1, PointLogType.ChangeHand, "手动减去积分,积分变动:" + change.ToString() + ",变动后积分数:" + member.Point.ToString() + (string.IsNullOrEmpty(this.textBox_Remark.Text) ? string.Empty : ",备注:" + this.textBox_Remark.Text.Trim()), DateTime.Now, LoginUser.Current.ID, LoginUser.Current.Name));
                            break;
                        case THandling.Zero:
                            info = "积分清零";
                            new AdPointLogService().Add(new ModelAdPointLog(this.member.CardID, this.member.Name, change * -1, PointLogType.ChangeHand, "手动积分清零,积分变动:" + change.ToString() + ",变动后积分数:0" + (string.IsNullOrEmpty(this.textBox_Remark.Text) ? string.Empty : ",备注:" + this.textBox_Remark.Text.Trim()), DateTime.Now, LoginUser.Current.ID, LoginUser.Current.Name));
                            break;
                        default:
                            break;
                    }

                    new SysLogService().Add(new ModelSysLog(LoginUser.Current, info, DbOperation.Modify, string.Format("会员卡号:{0}," + info + "{1}分  " + this.textBox_Remark.Text, this.member.CardID, change), DateTime.Now));
                    MemberCard.Refresh();
                }
                else CustomMessageBox.Show("操作失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// Totals live in the label text and are re-parsed on each row; they stay "0" when no
        /// member is loaded.
        /// </summary>
        private void LoadHistoryGrid()
        {
            this.dgvHistory.Rows.Clear();
            this.lblTotalIn.Text = "0";
            this.lblTotalOut.Text = "0";

            if (member == null)
                return;

            // Only manual-change rows for this card; single quotes in the card ID are doubled
            // because it sits inside a quoted SQL literal.
            DataSet data = new AdPointLogService().GetList(string.Format("PointLog.CardID = '{0}' AND PointLog.Type = {1}", (member.CardID ?? string.Empty).Replace("'", "''"), (int)PointLogType.ChangeHand));
            DataTable dt = data.Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                decimal changePoint = decimal.Parse(dr["Point"].ToString());
                // A zero change is labelled an increase but falls to the else branch below, where
                // it leaves the deduction total unchanged.
                string handlingType = changePoint >= 0 ? "增加" : "扣除";
                // The deduction total stays positive: a total of 30 and a row of -20 give |-30 +
                // -20| = 50.
                if (changePoint > 0)
                    this.lblTotalIn.Text = (decimal.Parse(lblTotalIn.Text) + changePoint).ToString();
                else
                    this.lblTotalOut.Text = Math.Abs((decimal.Parse(lblTotalOut.Text) * -1) + changePoint) + "";
                // Values follow the column order: amount, type, info, operator, date.
                this.dgvHistory.Rows.Add(new object[] { dr["Point"], handlingType, dr["Info"], dr["MasterName"], Fx.Common.DateTimeExtensions.Format(Convert.ToDateTime(dr["CreateTime"])) });
            }
        }

        /// <summary>
        /// Reset locks the amount box to the full balance; leaving reset restores an editable 0.
        /// </summary>
        private void rbReset_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbReset.Checked)
            {
                this.tbPoint.Text = member.Point.ToString();
                tbPoint.Enabled = false;
            }
            else
            {
                tbPoint.Text = "0";
                tbPoint.Enabled = true;
            }
        }
    }
}
