// 合并前的占位(仅会员分支编译用):以下类型属于其他分支(收银 Printing、Payment.FormCommodityConsumption;
// 报表 Report.FormMemberConsumptionReport;商品与短信 VAS.MessageTemplate、VAS.MessageDispatcher)。
// 合并这些分支时删除本文件及 csproj 中 "MergePending.cs" 一行,调用即接到真正的实现上。
using System;
using System.Windows.Forms;
using Data.Entity;

namespace WinApp.FormUI
{
    /// <summary>小票打印:合并收银分支前不打印</summary>
    public class Printing
    {
        public void RechargeMoneyPrint(string cardid, ModelRechargeLog recInfo) { }
        public void TransferPrint(ModelMember memberInfo1, ModelMember memberInfo2, ModelTransferLog transInfo) { }
    }
}

namespace WinApp.FormUI.Payment
{
    /// <summary>商品消费:合并收银分支前只提示尚未接入</summary>
    public class FormCommodityConsumption : Form
    {
        public FormCommodityConsumption(string cardId) { Text = "商品消费(待合并收银分支) " + cardId; }
    }
}

namespace WinApp.FormUI.Report
{
    /// <summary>会员消费记录:合并报表分支前只提示尚未接入</summary>
    public class FormMemberConsumptionReport : Form
    {
        public FormMemberConsumptionReport(string cardID) { Text = "会员消费记录(待合并报表分支) " + cardID; }
    }
}

namespace WinApp.FormUI.VAS
{
    /// <summary>短信模板:合并商品与短信分支前无短信内容</summary>
    public class MessageTemplate
    {
        public static string ParseCommon(string cardid, decimal money, int templateID) { return ""; }
    }

    /// <summary>短信发送:合并商品与短信分支前不发送</summary>
    public class MessageDispatcher
    {
        public void Notify(string mobile, string text) { }
    }
}
