// Stands in for GemBox.ExcelLite as this project's Excel exports call it (the Manage controllers' export actions and
// WebAction.SetExcelSheet): a workbook gets sheets; cells get values, font size/colour and a fill; columns get a width
// and a horizontal alignment, rows a height and a vertical alignment; SaveXls writes a real .xls through NPOI (HSSF).
// Sizes are in Excel's own units, as the callers give them: font size and row height in twips, column width in 1/256 of a character.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace GemBox.ExcelLite
{
    /// <summary>
    /// These enums offer only Center, while GemBox also has the other alignments such as left and
    /// right, so code asking for those won't build against this stub.
    /// </summary>
    public enum HorizontalAlignmentStyle { Center = 2 }

    public enum VerticalAlignmentStyle { Center = 1 }

    // Numbered as Excel numbers its fill patterns.
    public enum FillPatternStyle { Plain = 0, Solid = 1, SemiGray75 = 3, DarkUpwardDiagonal = 8, Bricks = 10, Grid18Percent = 15, Gray16 = 17, Gray6 = 18, Gray0625 = 18 }

    public class ExcelFile
    {
        public ExcelWorksheetCollection Worksheets { get; } = new ExcelWorksheetCollection();

        public void SaveXls(string fileName)
        {
            var book = new HSSFWorkbook();
            var styles = new Dictionary<string, ICellStyle>();
            foreach (var sheet in Worksheets.Items) sheet.Write(book, styles);
            using (var stream = File.Create(fileName)) book.Write(stream);
        }
    }

    public class ExcelWorksheetCollection
    {
        internal readonly List<ExcelWorksheet> Items = new List<ExcelWorksheet>();

        public ExcelWorksheet Add(string name)
        {
            var sheet = new ExcelWorksheet(name);
            Items.Add(sheet);
            return sheet;
        }
    }

    public class ExcelWorksheet
    {
        readonly string name;
        public CellRange Cells { get; } = new CellRange();
        public ExcelLines<ExcelColumn> Columns { get; } = new ExcelLines<ExcelColumn>();
        public ExcelLines<ExcelRow> Rows { get; } = new ExcelLines<ExcelRow>();

        internal ExcelWorksheet(string name) { this.name = name; }

        internal void Write(HSSFWorkbook book, Dictionary<string, ICellStyle> styles)
        {
            var sheet = book.CreateSheet(name);
            foreach (var column in Columns.Items)
                if (column.Value.Width != null) sheet.SetColumnWidth(column.Key, column.Value.Width.Value);
            foreach (var row in Rows.Items)
                if (row.Value.Height != null) (sheet.GetRow(row.Key) ?? sheet.CreateRow(row.Key)).Height = (short)row.Value.Height.Value;
            foreach (var item in Cells.Items)
            {
                int r = item.Key.Item1, c = item.Key.Item2;
                var cell = (sheet.GetRow(r) ?? sheet.CreateRow(r)).CreateCell(c);
                // Every value is written here as text through Convert.ToString, so numbers and
                // dates reach the .xls as strings, unlike GemBox, which keeps numeric and date
                // values as typed cells.
                cell.SetCellValue(Convert.ToString(item.Value.Value));
                // A cell's own style comes first, then its row's, then its column's.
                ExcelRow row; ExcelColumn column;
                var layers = new List<CellStyle> { item.Value.Style };
                if (Rows.Items.TryGetValue(r, out row)) layers.Add(row.Style);
                if (Columns.Items.TryGetValue(c, out column)) layers.Add(column.Style);
                cell.CellStyle = CellStyle.Make(book, styles, layers);
            }
        }
    }

    public class ExcelLines<T> where T : new()
    {
        internal readonly Dictionary<int, T> Items = new Dictionary<int, T>();

        public T this[int index]
        {
            get
            {
                T line;
                if (!Items.TryGetValue(index, out line)) Items[index] = line = new T();
                return line;
            }
        }
    }

    public class CellRange
    {
        internal readonly Dictionary<Tuple<int, int>, ExcelCell> Items = new Dictionary<Tuple<int, int>, ExcelCell>();

        public ExcelCell this[int row, int column]
        {
            get
            {
                ExcelCell cell;
                var key = Tuple.Create(row, column);
                if (!Items.TryGetValue(key, out cell)) Items[key] = cell = new ExcelCell();
                return cell;
            }
        }
    }

    public class ExcelCell
    {
        public object Value { get; set; }
        public CellStyle Style { get; } = new CellStyle();
    }

    public class ExcelColumn
    {
        public int? Width { get; set; }
        public CellStyle Style { get; } = new CellStyle();
    }

    public class ExcelRow
    {
        public int? Height { get; set; }
        public CellStyle Style { get; } = new CellStyle();
    }

    public class CellStyle
    {
        public HorizontalAlignmentStyle? HorizontalAlignment { get; set; }
        public VerticalAlignmentStyle? VerticalAlignment { get; set; }
        public ExcelFont Font { get; } = new ExcelFont();
        public ExcelFillPattern FillPattern { get; } = new ExcelFillPattern();

        // One NPOI style per distinct look: a .xls holds only a few thousand styles.
        internal static ICellStyle Make(HSSFWorkbook book, Dictionary<string, ICellStyle> styles, List<CellStyle> layers)
        {
            var h = layers.Select(s => s.HorizontalAlignment).FirstOrDefault(x => x != null);
            var v = layers.Select(s => s.VerticalAlignment).FirstOrDefault(x => x != null);
            var size = layers.Select(s => s.Font.Size).FirstOrDefault(x => x != null);
            var color = layers.Select(s => s.Font.Color).FirstOrDefault(x => x != null);
            var fill = layers.Select(s => s.FillPattern).FirstOrDefault(x => x.Pattern != null);
            var key = string.Join("|", h, v, size, color, fill == null ? "" : fill.Pattern + "," + fill.Foreground + "," + fill.Background);
            ICellStyle style;
            if (styles.TryGetValue(key, out style)) return style;
            styles[key] = style = book.CreateCellStyle();
            if (h != null) style.Alignment = (NPOI.SS.UserModel.HorizontalAlignment)h.Value;
            if (v != null) style.VerticalAlignment = (NPOI.SS.UserModel.VerticalAlignment)v.Value;
            if (size != null || color != null)
            {
                var font = book.CreateFont();
                if (size != null) font.FontHeight = size.Value;
                if (color != null) font.Color = Index(book, color.Value);
                style.SetFont(font);
            }
            if (fill != null)
            {
                style.FillPattern = (FillPattern)fill.Pattern.Value;
                style.FillForegroundColor = Index(book, fill.Foreground);
                style.FillBackgroundColor = Index(book, fill.Background);
            }
            return style;
        }

        static short Index(HSSFWorkbook book, Color color)
        {
            return book.GetCustomPalette().FindSimilarColor(color.R, color.G, color.B).Indexed;
        }
    }

    public class ExcelFont
    {
        public int? Size { get; set; }
        public Color? Color { get; set; }
    }

    public class ExcelFillPattern
    {
        internal FillPatternStyle? Pattern;
        internal Color Foreground, Background;

        public void SetPattern(FillPatternStyle pattern, Color foreground, Color background)
        {
            Pattern = pattern;
            Foreground = foreground;
            Background = background;
        }
    }
}
