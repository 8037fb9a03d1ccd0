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

        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}
