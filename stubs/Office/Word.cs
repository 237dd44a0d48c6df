// Stands in for Microsoft Word as the report window's templates use it (ReportForm.Export.cs,
// ReportForm.TemplateMeter.cs), written from those calls; only the members they use, plus Application,
// Documents.Open and Visible to open a template and show the result. A document is the text of a
// plain text file (UTF-8); Find.Execute finds or replaces all in it, Tables.Add puts a table in
// place of a range. Setting Application.Visible to true writes each document as a .txt file
// (ShownFiles.cs): the text as it stands, each table in its place as one line per row with the
// cells separated by tabs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdReplace { wdReplaceAll = 2 }
    public enum WdAutoFitBehavior { wdAutoFitContent = 1 }

    public class Application
    {
        private readonly Documents documents;

        public Application() { documents = new Documents(this); }

        public Documents Documents { get { return documents; } }

        /// <summary>What Document.Select last selected.</summary>
        public Selection Selection { get; internal set; }

        /// <summary>Showing the application writes out every open document.</summary>
        public bool Visible
        {
            set
            {
                if (value)
                    foreach (Document doc in documents.List)
                        ShownFiles.Write("word", ".txt", doc.ToText());
            }
        }
    }

    public class Documents
    {
        internal readonly List<Document> List = new List<Document>();
        private readonly Application application;

        internal Documents(Application application) { this.application = application; }

        /// <summary>Opens a plain text file (UTF-8) as a document.</summary>
        public Document Open(object FileName)
        {
            Document doc = new Document(application, File.ReadAllText((string)FileName));
            List.Add(doc);
            return doc;
        }
    }

    public class Document
    {
        // A table stands in the text as the one character TableMark + its number in Tables.
        internal const char TableMark = '\uE000';
        internal string Text;
        internal readonly List<Table> TableList = new List<Table>();
        private readonly Application application;

        internal Document(Application application, string text)
        {
            this.application = application;
            Text = text;
        }

        public Application Application { get { return application; } }

        public Characters Characters { get { return new Characters(this); } }

        public Tables Tables { get { return new Tables(this); } }

        /// <summary>Selects the whole document.</summary>
        public void Select()
        {
            application.Selection = new Selection(new Range(this, 0, Text.Length));
        }

        public Range Range(ref object Start, ref object End)
        {
            return new Range(this, Convert.ToInt32(Start), Convert.ToInt32(End));
        }

        internal string ToText()
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in Text)
            {
                int t = ch - TableMark;
                if (t >= 0 && t < TableList.Count)
                    sb.Append(string.Join("\n", TableList[t].Cells.Select(row => string.Join("\t", row))));
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }
    }

    public class Characters
    {
        private readonly Document doc;

        internal Characters(Document doc) { this.doc = doc; }

        public int Count { get { return doc.Text.Length; } }
    }

    public class Selection
    {
        private readonly Range range;

        internal Selection(Range range) { this.range = range; }

        public Find Find { get { return new TextFind(range); } }
    }

    /// <summary>A span of a document's text from Start to End, or the text of one table cell.</summary>
    public class Range
    {
        internal readonly Document Doc;
        internal int Start, End;
        private readonly Table table;
        private readonly int row, column;

        internal Range(Document doc, int start, int end) { Doc = doc; Start = start; End = end; }

        internal Range(Table table, int row, int column) { this.table = table; this.row = row; this.column = column; }

        public Find Find { get { return new TextFind(this); } }

        public string Text
        {
            set
            {
                if (table != null)
                    table.Cells[row - 1][column - 1] = value;
                else
                {
                    Doc.Text = Doc.Text.Substring(0, Start) + value + Doc.Text.Substring(End);
                    End = Start + value.Length;
                }
            }
        }
    }

    // ComImport, so that callers may pass a string where a ref object is declared (ReportForm.TemplateMeter.cs).
    [ComImport, Guid("6F0C2A4B-3D58-4E1A-9B7C-2E5D8A1F4C93")]
    public interface Find
    {
        /// <summary>Finds findText in the range, which then shrinks to the match; or, when replace is
        /// WdReplace.wdReplaceAll, replaces every findText in the range by replaceWithText. Returns whether
        /// anything was found. The other arguments are not used.</summary>
        bool Execute(ref object findText, ref object matchCase, ref object matchWholeWord,
            ref object matchWildcards, ref object matchSoundsLike, ref object matchAllWordForms,
            ref object forward, ref object format, ref object matchKashida, ref object replaceWithText,
            ref object replace, ref object replaceFormat, ref object matchControl,
            ref object matchDiacritics, ref object matchPrefix);
    }

    internal class TextFind : Find
    {
        private readonly Range range;

        internal TextFind(Range range) { this.range = range; }

        public bool Execute(ref object findText, ref object matchCase, ref object matchWholeWord,
            ref object matchWildcards, ref object matchSoundsLike, ref object matchAllWordForms,
            ref object forward, ref object format, ref object matchKashida, ref object replaceWithText,
            ref object replace, ref object replaceFormat, ref object matchControl,
            ref object matchDiacritics, ref object matchPrefix)
        {
            Document doc = range.Doc;
            string what = (string)findText;
            if (!(replace is Missing) && Convert.ToInt32(replace) == (int)WdReplace.wdReplaceAll)
            {
                string part = doc.Text.Substring(range.Start, range.End - range.Start);
                if (!part.Contains(what))
                    return false;
                string replaced = part.Replace(what, Convert.ToString(replaceWithText));
                doc.Text = doc.Text.Substring(0, range.Start) + replaced + doc.Text.Substring(range.End);
                range.End = range.Start + replaced.Length;
                return true;
            }
            int at = doc.Text.IndexOf(what, range.Start, range.End - range.Start, StringComparison.Ordinal);
            if (at < 0)
                return false;
            range.Start = at;
            range.End = at + what.Length;
            return true;
        }
    }

    public class Tables
    {
        private readonly Document doc;

        internal Tables(Document doc) { this.doc = doc; }

        /// <summary>Puts a table of empty cells in place of the range's text.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior,
            ref object AutoFitBehavior)
        {
            Table table = new Table(NumRows, NumColumns);
            doc.TableList.Add(table);
            char mark = (char)(Document.TableMark + doc.TableList.Count - 1);
            doc.Text = doc.Text.Substring(0, Range.Start) + mark + doc.Text.Substring(Range.End);
            Range.End = Range.Start + 1;
            return table;
        }
    }

    public class Table
    {
        internal readonly List<List<string>> Cells = new List<List<string>>();
        internal int ColumnCount;
        private readonly Borders borders = new Borders();

        internal Table(int rows, int columns)
        {
            ColumnCount = columns;
            for (int r = 0; r < rows; r++)
                Cells.Add(Enumerable.Repeat("", columns).ToList());
        }

        public Rows Rows { get { return new Rows(this); } }

        public Columns Columns { get { return new Columns(this); } }

        public Borders Borders { get { return borders; } }

        // Column widths do not exist in the text a document is written as.
        public void AutoFitBehavior(WdAutoFitBehavior Behavior) { }

        public Cell Cell(int Row, int Column)
        {
            return new Cell(new Range(this, Row, Column));
        }
    }

    public class Borders
    {
        public int Enable { get; set; }
    }

    public class Rows
    {
        private readonly Table table;

        internal Rows(Table table) { this.table = table; }

        public int Count { get { return table.Cells.Count; } }

        /// <summary>Adds an empty row at the end.</summary>
        public void Add(ref object BeforeRow)
        {
            table.Cells.Add(Enumerable.Repeat("", table.ColumnCount).ToList());
        }
    }

    public class Columns
    {
        private readonly Table table;

        internal Columns(Table table) { this.table = table; }

        public int Count { get { return table.ColumnCount; } }

        /// <summary>Adds an empty column at the right.</summary>
        public void Add(ref object BeforeColumn)
        {
            table.ColumnCount++;
            foreach (List<string> row in table.Cells)
                row.Add("");
        }
    }

    public class Cell
    {
        private readonly Range range;

        internal Cell(Range range) { this.range = range; }

        public Range Range { get { return range; } }
    }
}
