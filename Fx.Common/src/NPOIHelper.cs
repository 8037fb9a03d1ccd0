/*
 * Builds NPOI cell styles for Excel export. The public overloads fill in defaults, centred text or
 * normal weight, and pass to one private builder, which sets a solid fill in the given colour,
 * vertical centring, thin borders on all four sides and a new font with the given size and weight.
 * Each call adds a new style and a new font to the workbook.
 */
using NPOI.SS.UserModel;

namespace Fx.Common
{
    /// <summary>
    /// 字体粗细
    /// </summary>
    public enum BoldWeight : short
    {
        /// <summary>
        /// Weight values passed to the font's Boldweight.
        /// </summary>
        NORMAL = 400,
        BOLD = 700
    }

    /// <summary>
    /// Excel导出的单元格样式
    /// </summary>
    public static class NPOIHelper
    {
        /// <summary>
        /// 单元格样式：填充色、字号，fontWeight为1时粗体
        /// </summary>
        public static ICellStyle CreateCellStyle(IWorkbook workbook, short fillColor, int fontSize, int fontWeight)
        {
            // Only fontWeight 1 gives bold; any other value gives normal.
            return CreateCellStyle(workbook, fillColor, fontSize, fontWeight == 1 ? BoldWeight.BOLD : BoldWeight.NORMAL, HorizontalAlignment.Center);
        }

        public static ICellStyle CreateCellStyle(IWorkbook workbook, short fillColor, int fontSize, BoldWeight boldWeight)
        {
            return CreateCellStyle(workbook, fillColor, fontSize, boldWeight, HorizontalAlignment.Center);
        }

        public static ICellStyle CreateCellStyle(IWorkbook workbook, short fillColor, int fontSize, HorizontalAlignment alignment)
        {
            return CreateCellStyle(workbook, fillColor, fontSize, BoldWeight.NORMAL, alignment);
        }

        private static ICellStyle CreateCellStyle(IWorkbook workbook, short fillColor, int fontSize, BoldWeight boldWeight, HorizontalAlignment alignment)
        {
            ICellStyle style = workbook.CreateCellStyle();
            style.FillForegroundColor = fillColor;
            // The fill colour shows only with a solid pattern set.
            style.FillPattern = FillPattern.SolidForeground;
            style.Alignment = alignment;
            style.VerticalAlignment = VerticalAlignment.Center;
            style.BorderBottom = BorderStyle.Thin;
            style.BorderLeft = BorderStyle.Thin;
            style.BorderRight = BorderStyle.Thin;
            style.BorderTop = BorderStyle.Thin;
            IFont font = workbook.CreateFont();
            // The size is cast to short, so it must fit that range.
            font.FontHeightInPoints = (short)fontSize;
            font.Boldweight = (short)boldWeight;
            style.SetFont(font);
            return style;
        }
    }
}
