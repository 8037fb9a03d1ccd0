/*
 * Pairs a count-card change with the recharge record it came from, under a GUID made at
 * construction. Printing.RechargeCountPrint reads only the CardByCount side of a list of these.
 */
using System;
using Data.Entity;

namespace WinApp.FormUI
{
    /// <summary>
    /// 充次信息
    /// </summary>
    public class CountInfo
    {
        /// <summary>
        /// 充次GUID
        /// </summary>
        public string Guid { get; set; }
        /// <summary>
        /// 计次变更信息
        /// </summary>
        public ModelCardByCount CardByCount { get; set; }
        /// <summary>
        /// 充值信息
        /// </summary>
        public ModelRechargeLog RecInfo { get; set; }

        public CountInfo(ModelCardByCount cardByCount, ModelRechargeLog recInfo)
        {
            // A fresh GUID per instance, so two entries built from the same records still get
            // different keys.
            Guid = System.Guid.NewGuid().ToString();
            CardByCount = cardByCount;
            RecInfo = recInfo;
        }
    }
}
