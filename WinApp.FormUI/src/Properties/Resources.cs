/*
 * Supplies blank 16×16 bitmaps for the toolbar image properties, and an XML string that lists, for
 * each table, the columns shown in reminders and the numeric fields a reminder condition may
 * compare.
 */
using System.Drawing;

namespace WinApp.Properties
{
    /// <summary>
    /// 程序资源：工具栏图片为空白占位图
    /// </summary>
    public static class Resources
    {
        public static Bitmap 充值 { get { return Blank(); } }
        public static Bitmap 充次 { get { return Blank(); } }
        public static Bitmap 删除 { get { return Blank(); } }
        public static Bitmap 字段显示设置 { get { return Blank(); } }
        public static Bitmap 导出打印 { get { return Blank(); } }
        public static Bitmap 批量数据导入 { get { return Blank(); } }
        public static Bitmap 短信群发 { get { return Blank(); } }
        public static Bitmap 计费打折 { get { return Blank(); } }

        /// <summary>
        /// 可设条件提醒的表与字段：table 的 Show 为“显示名|列名”对，子节点为可比较的数值字段
        /// </summary>
        public static string Str_RemindField
        {
            get
            {
                // The comparable fields and the Show columns differ: TotalMoney and Price can be
                // compared but appear in no Show list. Show alternates display name and column
                // name, so "卡号|CardID" is one pair.
                return "<root>"
                    + "<table Name=\"MemCard\" Text=\"会员\" Show=\"卡号|CardID|姓名|Name|手机|Mobile|积分|Point|余额|Money|剩余次数|OverCount\">"
                    + "<field Name=\"Point\" Text=\"积分\"/><field Name=\"Money\" Text=\"余额\"/><field Name=\"TotalMoney\" Text=\"累计消费\"/><field Name=\"OverCount\" Text=\"剩余次数\"/>"
                    + "</table>"
                    + "<table Name=\"Goods\" Text=\"商品\" Show=\"编号|GoodsCode|名称|Name|库存|Number|销量|SaleNumber\">"
                    + "<field Name=\"Number\" Text=\"库存\"/><field Name=\"SaleNumber\" Text=\"销量\"/><field Name=\"Price\" Text=\"单价\"/>"
                    + "</table>"
                    + "</root>";
            }
        }

        /// <summary>
        /// Every property read creates a new bitmap, so two reads never return the same object, and
        /// each returned bitmap belongs to the caller.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}
