// 合并前的占位(仅商品分支编译用):FormBatchImport 属于会员分支(Common 下的批量导入,会员与商品共用)。
// 合并会员分支时删除本文件及 csproj 中 "GoodsMergePending.cs" 一行,商品列表的"批量数据导入"即接到真正的实现上。
using System;
using System.Windows.Forms;

namespace WinApp.FormUI.Common
{
    /// <summary>批量导入:合并会员分支前只提示尚未接入</summary>
    public class FormBatchImport : Form
    {
        public event Action GoodsListRefresh;
        public bool IsInputMember { get; set; }
        public FormBatchImport() { Text = "批量数据导入(待合并会员分支)"; }
    }
}
