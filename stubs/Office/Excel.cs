// Stands in for Microsoft Excel as the report window uses it, written from its calls; only the
// members they use. Late bound through InvokeMember (ReportForm.Export.cs ExportExcelButton_Click and
// the Export* methods): Application (ProgID "Excel.Application") → Workbooks → Add → Worksheets →
// Item(1) → Cells(row, col) / Range(cell, cell) → Value, MergeCells, Font.Bold, Borders.Item(i).Weight.
// Typed for templates (ReportForm.Export.cs, ReportForm.TemplateMeter.cs): Worksheet, Range, Borders and enums.
// A sheet keeps every value, merged range, bold mark and border weight by cell; setting
// Application.Visible to true writes each sheet as a tab-separated file (ShownFiles.cs):
//   one line per row from row 1 to the last row with a value, cells from column A to the last
//   column with a value, separated by tabs; a bold cell's text is written as **text**;
//   after the rows, one line "#merged A1:C1" per merged range, in the order merged, and one line
//   "#border B3 L=3 T=3" per cell with borders: edge letter (L, R, T, B) = weight as passed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSearchDirection { xlNext = 1 }
    public enum XlInsertShiftDirection { xlShiftDown = -4121 }
    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }
    public enum XlBorderWeight { xlThin = 2, xlMedium = -4138, xlThick = 4 }

    public interface Worksheet
    {
        Range Cells { get; }
        Range get_Range(object Cell1, object Cell2);
    }

    public interface Range
    {
        /// <summary>The cell at row and column counted from 1 within this range.</summary>
        Range this[object RowIndex, object ColumnIndex] { get; }
        /// <summary>The first cell of the range, row by row, whose text contains what; null if none.</summary>
        Range Find(object What, object After = null, object LookIn = null, object LookAt = null,
            object SearchOrder = null, XlSearchDirection SearchDirection = XlSearchDirection.xlNext,
            object MatchCase = null, object MatchByte = null, object SearchFormat = null);
        /// <summary>Replaces what by replacement inside the text of every cell of the range.</summary>
        bool Replace(object What, object Replacement, object LookAt = null, object SearchOrder = null,
            object MatchCase = null, object MatchByte = null, object SearchFormat = null, object ReplaceFormat = null);
        Range Rows { get; }
        Range EntireRow { get; }
        int Row { get; }
        int Column { get; }
        /// <summary>Inserts as many blank rows as the range has above it, in its columns; the cells
        /// there and below move down.</summary>
        object Insert(object Shift, object CopyOrigin);
        object NumberFormat { set; }
        object Value2 { set; }
        Borders Borders { get; }
    }

    public interface Borders
    {
        object LineStyle { set; }
    }

    [ProgId("Excel.Application")]
    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks { get { return workbooks; } }

        /// <summary>Showing the application writes out every sheet of every workbook.</summary>
        public bool Visible
        {
            set
            {
                if (value)
                    foreach (Workbook book in workbooks.List)
                        foreach (Sheet sheet in book.Worksheets.List)
                            ShownFiles.Write("excel", ".tsv", sheet.ToText());
            }
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> List = new List<Workbook>();

        /// <summary>A property, because the caller reaches it with a property get: each get adds a
        /// blank workbook with one sheet.</summary>
        public Workbook Add
        {
            get { return Added(new Sheet()); }
        }

        /// <summary>Opens a tab-separated text file (UTF-8) as a workbook with one sheet.</summary>
        public Workbook Open(string Filename)
        {
            Sheet sheet = new Sheet();
            string[] lines = File.ReadAllLines(Filename);
            for (int r = 0; r < lines.Length; r++)
            {
                string[] values = lines[r].Split('\t');
                for (int c = 0; c < values.Length; c++)
                    if (values[c].Length > 0)
                        sheet.At(r + 1, c + 1).Value = values[c];
            }
            return Added(sheet);
        }

        private Workbook Added(Sheet sheet)
        {
            Workbook book = new Workbook(sheet);
            List.Add(book);
            return book;
        }
    }

    public class Workbook
    {
        private readonly Sheets worksheets;

        internal Workbook(Sheet sheet) { worksheets = new Sheets(sheet); }

        public Sheets Worksheets { get { return worksheets; } }
    }

    public class Sheets
    {
        internal readonly List<Sheet> List = new List<Sheet>();

        internal Sheets(Sheet sheet) { List.Add(sheet); }

        /// <summary>The sheet numbered from 1; a Worksheet.</summary>
        [IndexerName("Item")]
        public object this[object Index]
        {
            get { return List[Convert.ToInt32(Index) - 1]; }
        }
    }

    /// <summary>What one cell holds.</summary>
    internal class CellData
    {
        public object Value;
        public bool Bold;
        public readonly SortedDictionary<char, int> Edges = new SortedDictionary<char, int>();
    }

    /// <summary>The cells of a sheet and the late-bound Cells(row, col). C# allows one indexer
    /// name per class, so Range(cell, cell) is on the derived Sheet.</summary>
    internal class SheetCells
    {
        internal const int MaxRow = 1048576, MaxColumn = 16384;
        internal readonly Dictionary<(int Row, int Column), CellData> Data =
            new Dictionary<(int Row, int Column), CellData>();
        internal readonly List<CellRange> Merged = new List<CellRange>();

        [IndexerName("Cells")]
        public CellRange this[int row, int col]
        {
            get { return new CellRange((Sheet)this, row, col, row, col); }
        }

        internal CellData At(int row, int col)
        {
            CellData d;
            if (!Data.TryGetValue((row, col), out d))
                Data[(row, col)] = d = new CellData();
            return d;
        }
    }

    internal class Sheet : SheetCells, Worksheet
    {
        /// <summary>Late-bound Range(cell, cell): the block spanned by two cells (or A1 names).</summary>
        [IndexerName("Range")]
        public CellRange this[object Cell1, object Cell2]
        {
            get { return Span(Cell1, Cell2); }
        }

        Range Worksheet.Cells
        {
            get { return new CellRange(this, 1, 1, MaxRow, MaxColumn); }
        }

        Range Worksheet.get_Range(object Cell1, object Cell2)
        {
            return Span(Cell1, Cell2);
        }

        private CellRange Span(object cell1, object cell2)
        {
            CellRange a = Corner(cell1), b = Corner(cell2);
            return new CellRange(this, Math.Min(a.Top, b.Top), Math.Min(a.Left, b.Left),
                Math.Max(a.Bottom, b.Bottom), Math.Max(a.Right, b.Right));
        }

        private CellRange Corner(object cell)
        {
            CellRange range = cell as CellRange;
            if (range != null)
                return range;
            // An A1 name: column letters, then the row number.
            string name = (string)cell;
            int i = 0, col = 0;
            for (; i < name.Length && char.IsLetter(name[i]); i++)
                col = col * 26 + char.ToUpperInvariant(name[i]) - 'A' + 1;
            int row = int.Parse(name.Substring(i), CultureInfo.InvariantCulture);
            return new CellRange(this, row, col, row, col);
        }

        /// <summary>Moves the cells at and below the top of the range, in its columns, down by its
        /// height; merged ranges there move or grow with them.</summary>
        internal void ShiftDown(CellRange at)
        {
            int n = at.Bottom - at.Top + 1;
            var moved = Data.Where(kv => kv.Key.Row >= at.Top
                && kv.Key.Column >= at.Left && kv.Key.Column <= at.Right).ToList();
            foreach (var kv in moved)
                Data.Remove(kv.Key);
            foreach (var kv in moved)
                Data[(kv.Key.Row + n, kv.Key.Column)] = kv.Value;
            foreach (CellRange m in Merged)
                if (m.Left >= at.Left && m.Right <= at.Right)
                {
                    if (m.Top >= at.Top)
                        m.Top += n;
                    if (m.Bottom >= at.Top)
                        m.Bottom += n;
                }
        }

        internal static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }

        internal static string Name(int row, int col)
        {
            string letters = "";
            for (; col > 0; col = (col - 1) / 26)
                letters = (char)('A' + (col - 1) % 26) + letters;
            return letters + row;
        }

        internal string ToText()
        {
            var filled = Data.Where(kv => kv.Value.Value != null).Select(kv => kv.Key).ToList();
            int rows = filled.Count == 0 ? 0 : filled.Max(k => k.Row);
            int cols = filled.Count == 0 ? 0 : filled.Max(k => k.Column);
            StringBuilder sb = new StringBuilder();
            for (int r = 1; r <= rows; r++)
            {
                for (int c = 1; c <= cols; c++)
                {
                    if (c > 1)
                        sb.Append('\t');
                    CellData d;
                    if (Data.TryGetValue((r, c), out d) && d.Value != null)
                        sb.Append(d.Bold ? "**" + Text(d.Value) + "**" : Text(d.Value));
                }
                sb.Append('\n');
            }
            foreach (CellRange m in Merged)
                sb.Append("#merged ").Append(m.Address).Append('\n');
            foreach (var kv in Data.Where(kv => kv.Value.Edges.Count > 0)
                         .OrderBy(kv => kv.Key.Row).ThenBy(kv => kv.Key.Column))
                sb.Append("#border ").Append(Name(kv.Key.Row, kv.Key.Column))
                  .Append(string.Concat(kv.Value.Edges.Select(e => " " + e.Key + "=" + e.Value)))
                  .Append('\n');
            return sb.ToString();
        }
    }

    /// <summary>A block of cells of a sheet, from Top/Left to Bottom/Right (1-based, inclusive).</summary>
    internal class CellRange : Range
    {
        internal readonly Sheet Sheet;
        internal int Top, Left, Bottom, Right;

        internal CellRange(Sheet sheet, int top, int left, int bottom, int right)
        {
            Sheet = sheet; Top = top; Left = left; Bottom = bottom; Right = right;
        }

        internal string Address
        {
            get
            {
                string first = Sheet.Name(Top, Left);
                return Top == Bottom && Left == Right ? first : first + ":" + Sheet.Name(Bottom, Right);
            }
        }

        /// <summary>Every cell of the range, created if it holds nothing yet.</summary>
        internal IEnumerable<(int Row, int Column, CellData Data)> Each()
        {
            for (int r = Top; r <= Bottom; r++)
                for (int c = Left; c <= Right; c++)
                    yield return (r, c, Sheet.At(r, c));
        }

        /// <summary>The cells of the range that hold something, row by row.</summary>
        private IEnumerable<KeyValuePair<(int Row, int Column), CellData>> Stored()
        {
            return Sheet.Data.Where(kv => kv.Key.Row >= Top && kv.Key.Row <= Bottom
                    && kv.Key.Column >= Left && kv.Key.Column <= Right)
                .OrderBy(kv => kv.Key.Row).ThenBy(kv => kv.Key.Column).ToList();
        }

        // Late bound

        public object Value
        {
            set
            {
                foreach (var cell in Each())
                    cell.Data.Value = value;
            }
        }

        public object MergeCells
        {
            set
            {
                if (Convert.ToBoolean(value))
                    Sheet.Merged.Add(new CellRange(Sheet, Top, Left, Bottom, Right));
                else
                    Sheet.Merged.RemoveAll(m => m.Address == Address);
            }
        }

        public CellFont Font { get { return new CellFont(this); } }

        public CellBorders Borders { get { return new CellBorders(this); } }

        // Typed

        Range Range.this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = Top + Convert.ToInt32(RowIndex) - 1, c = Left + Convert.ToInt32(ColumnIndex) - 1;
                return new CellRange(Sheet, r, c, r, c);
            }
        }

        Range Range.Find(object What, object After, object LookIn, object LookAt, object SearchOrder,
            XlSearchDirection SearchDirection, object MatchCase, object MatchByte, object SearchFormat)
        {
            string what = Sheet.Text(What);
            foreach (var kv in Stored())
                if (Sheet.Text(kv.Value.Value).Contains(what))
                    return new CellRange(Sheet, kv.Key.Row, kv.Key.Column, kv.Key.Row, kv.Key.Column);
            return null;
        }

        bool Range.Replace(object What, object Replacement, object LookAt, object SearchOrder,
            object MatchCase, object MatchByte, object SearchFormat, object ReplaceFormat)
        {
            string what = Sheet.Text(What);
            foreach (var kv in Stored())
            {
                string text = Sheet.Text(kv.Value.Value);
                if (text.Contains(what))
                    kv.Value.Value = text.Replace(what, Sheet.Text(Replacement));
            }
            return true;
        }

        Range Range.Rows { get { return this; } }

        Range Range.EntireRow { get { return new CellRange(Sheet, Top, 1, Bottom, SheetCells.MaxColumn); } }

        int Range.Row { get { return Top; } }

        int Range.Column { get { return Left; } }

        object Range.Insert(object Shift, object CopyOrigin)
        {
            Sheet.ShiftDown(this);
            return true;
        }

        // Values are kept as given and written out as text, so a number format changes nothing.
        object Range.NumberFormat { set { } }

        object Range.Value2 { set { Value = value; } }

        Borders Range.Borders { get { return Borders; } }
    }

    internal class CellFont
    {
        private readonly CellRange range;

        internal CellFont(CellRange range) { this.range = range; }

        public object Bold
        {
            set
            {
                foreach (var cell in range.Each())
                    cell.Data.Bold = Convert.ToBoolean(value);
            }
        }
    }

    internal class CellBorders : Borders
    {
        private readonly CellRange range;

        internal CellBorders(CellRange range) { this.range = range; }

        /// <summary>Index 1 to 4 is the left, right, top or bottom edge of every cell of the range
        /// (as ReportForm's comments read it); 7 to 10 (XlBordersIndex) the left, top, bottom or
        /// right edge of the range as a whole.</summary>
        [IndexerName("Item")]
        public CellBorder this[object Index]
        {
            get { return new CellBorder(range, Convert.ToInt32(Index)); }
        }

        // The callers set 1, a continuous line: every edge of every cell gets weight 2 (thin).
        object Borders.LineStyle
        {
            set
            {
                for (int i = 1; i <= 4; i++)
                    this[i].Weight = 2;
            }
        }
    }

    internal class CellBorder
    {
        private readonly CellRange range;
        private readonly int index;

        internal CellBorder(CellRange range, int index) { this.range = range; this.index = index; }

        /// <summary>The weight as the caller passes it (number or enum), kept as its number.</summary>
        public object Weight
        {
            set
            {
                int weight = Convert.ToInt32(value);
                bool outer = index >= 7;
                char edge = outer ? "LTBR"[index - 7] : "LRTB"[index - 1];
                foreach (var cell in range.Each())
                    if (!outer || (edge == 'L' && cell.Column == range.Left) || (edge == 'T' && cell.Row == range.Top)
                        || (edge == 'B' && cell.Row == range.Bottom) || (edge == 'R' && cell.Column == range.Right))
                        cell.Data.Edges[edge] = weight;
            }
        }
    }
}
