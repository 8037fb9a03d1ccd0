// Stand-in for NickLee.Common.ExcelLite (GemBox ExcelLite style API): a workbook of cells, merged ranges, row
// heights, column widths and cell styles, saved as an .xls file through NPOI. Only the members iMS calls.
// Units as in ExcelLite: font size and row height in twips (1/20 point), column width in 1/256 of a character.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace NickLee.Common.ExcelLite
{
    public enum HorizontalAlignmentStyle { General, Left, Center, Right }

    public enum VerticalAlignmentStyle { Top, Center, Bottom }

    public class ExcelFont
    {
        public int? Size { get; set; }
        public int? Weight { get; set; }
        public Color? Color { get; set; }
    }

    public class CellStyle
    {
        public CellStyle() { Font = new ExcelFont(); }
        public ExcelFont Font { get; private set; }
        public HorizontalAlignmentStyle? HorizontalAlignment { get; set; }
        public VerticalAlignmentStyle? VerticalAlignment { get; set; }
        public string NumberFormat { get; set; }
    }

    public class ExcelCell
    {
        public ExcelCell() { Style = new CellStyle(); }
        public object Value { get; set; }
        public CellStyle Style { get; private set; }
    }

    public class CellRange
    {
        internal int R1, C1, R2, C2;
        public bool Merged { get; set; }
    }

    public class ExcelRow
    {
        public ExcelRow() { Style = new CellStyle(); }
        public int? Height { get; set; }
        public CellStyle Style { get; private set; }
    }

    public class ExcelColumn
    {
        public int? Width { get; set; }
    }

    public class CellCollection
    {
        internal readonly Dictionary<long, ExcelCell> items = new Dictionary<long, ExcelCell>();
        internal readonly List<CellRange> ranges = new List<CellRange>();

        public ExcelCell this[int row, int column]
        {
            get
            {
                long key = ((long)row << 16) | (uint)column;
                ExcelCell cell;
                if (!items.TryGetValue(key, out cell))
                {
                    items[key] = cell = new ExcelCell();
                }
                return cell;
            }
        }

        public CellRange GetSubrangeAbsolute(int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            CellRange range = new CellRange { R1 = firstRow, C1 = firstColumn, R2 = lastRow, C2 = lastColumn };
            ranges.Add(range);
            return range;
        }
    }

    public class ExcelWorksheet
    {
        internal ExcelWorksheet(string name)
        {
            Name = name;
            Cells = new CellCollection();
            Rows = new Indexed<ExcelRow>();
            Columns = new Indexed<ExcelColumn>();
        }
        public string Name { get; private set; }
        public CellCollection Cells { get; private set; }
        public Indexed<ExcelRow> Rows { get; private set; }
        public Indexed<ExcelColumn> Columns { get; private set; }
    }

    public class Indexed<T> where T : new()
    {
        internal readonly Dictionary<int, T> items = new Dictionary<int, T>();
        public T this[int index]
        {
            get
            {
                T item;
                if (!items.TryGetValue(index, out item))
                {
                    items[index] = item = new T();
                }
                return item;
            }
        }
    }

    public class WorksheetCollection : List<ExcelWorksheet>
    {
        public ExcelWorksheet Add(string name)
        {
            ExcelWorksheet sheet = new ExcelWorksheet(name);
            base.Add(sheet);
            return sheet;
        }
    }

    public class ExcelFile
    {
        public ExcelFile() { Worksheets = new WorksheetCollection(); }
        public WorksheetCollection Worksheets { get; private set; }

        /// <summary>
        /// 保存为Excel 97-2003(.xls)文件,已有文件被覆盖
        /// </summary>
        public void SaveXls(string fileName)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            foreach (ExcelWorksheet ws in Worksheets)
            {
                ISheet sheet = book.CreateSheet(ws.Name);
                foreach (KeyValuePair<int, ExcelColumn> c in ws.Columns.items)
                {
                    if (c.Value.Width.HasValue) sheet.SetColumnWidth(c.Key, c.Value.Width.Value);
                }
                foreach (KeyValuePair<int, ExcelRow> r in ws.Rows.items)
                {
                    if (r.Value.Height.HasValue) Row(sheet, r.Key).Height = (short)r.Value.Height.Value;
                }
                foreach (KeyValuePair<long, ExcelCell> pair in ws.Cells.items)
                {
                    int rowIndex = (int)(pair.Key >> 16), colIndex = (int)(pair.Key & 0xFFFF);
                    ICell cell = Row(sheet, rowIndex).CreateCell(colIndex);
                    object value = pair.Value.Value;
                    // Only int, decimal and double are written as numbers; any other value, a
                    // DateTime among them, is stored as its ToString text. ExcelLite writes dates
                    // and other numeric types as such.
                    if (value is int || value is decimal || value is double) cell.SetCellValue(System.Convert.ToDouble(value));
                    else if (value != null) cell.SetCellValue(value.ToString());
                    ExcelRow row;
                    ws.Rows.items.TryGetValue(rowIndex, out row);
                    cell.CellStyle = Style(book, row == null ? null : row.Style, pair.Value.Style);
                }
                foreach (CellRange range in ws.Cells.ranges)
                {
                    if (range.Merged) sheet.AddMergedRegion(new CellRangeAddress(range.R1, range.R2, range.C1, range.C2));
                }
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(stream);
            }
        }

        private static IRow Row(ISheet sheet, int index)
        {
            return sheet.GetRow(index) ?? sheet.CreateRow(index);
        }

        private static ICellStyle Style(HSSFWorkbook book, CellStyle row, CellStyle cell)
        {
            CellStyle empty = new CellStyle();
            row = row ?? empty;
            ICellStyle style = book.CreateCellStyle();
            // Every cell wraps text here, whatever its style; in ExcelLite wrapping is off unless
            // the style turns it on.
            style.WrapText = true;
            HorizontalAlignmentStyle? h = cell.HorizontalAlignment ?? row.HorizontalAlignment;
            if (h.HasValue) style.Alignment = h == HorizontalAlignmentStyle.Center ? HorizontalAlignment.Center : h == HorizontalAlignmentStyle.Right ? HorizontalAlignment.Right : h == HorizontalAlignmentStyle.Left ? HorizontalAlignment.Left : HorizontalAlignment.General;
            VerticalAlignmentStyle? v = cell.VerticalAlignment ?? row.VerticalAlignment;
            if (v.HasValue) style.VerticalAlignment = v == VerticalAlignmentStyle.Center ? VerticalAlignment.Center : v == VerticalAlignmentStyle.Top ? VerticalAlignment.Top : VerticalAlignment.Bottom;
            string format = cell.NumberFormat ?? row.NumberFormat;
            if (format != null) style.DataFormat = book.CreateDataFormat().GetFormat(format);
            IFont font = book.CreateFont();
            int? size = cell.Font.Size ?? row.Font.Size;
            if (size.HasValue) font.FontHeight = size.Value;
            int? weight = cell.Font.Weight ?? row.Font.Weight;
            if (weight.HasValue) font.Boldweight = (short)weight.Value;
            Color? color = cell.Font.Color ?? row.Font.Color;
            // Only pure red is kept as a font colour, and any other colour leaves the default;
            // ExcelLite writes the colour it is given.
            if (color.HasValue && color.Value.ToArgb() == Color.Red.ToArgb()) font.Color = HSSFColor.Red.Index;
            style.SetFont(font);
            return style;
        }
    }
}
