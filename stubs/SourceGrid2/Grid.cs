// Stands in for the SourceGrid2 grid library: the grid control, its rows, columns and selection.
// Written from the calls in MarsForm*.cs and MetodForm*.cs; only the members they use.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2.Cells;
using SourceGrid2.VisualModels;
using Alignment = SourceLibrary.Drawing.ContentAlignment;

namespace SourceGrid2
{
    public enum GridSelectionMode { Row, Cell }
    public enum GridSpecialKeys { Default }
    public enum ContextMenuStyle { None }

    /// <summary>
    /// A grid of cells that paints itself and scrolls when the rows or columns do not fit.
    /// A click focuses a row (or a cell, by Selection.SelectionMode); a left click on a cell whose
    /// DataModel.EnableEdit is true opens a text box, or a drop-down for ComboBox cells, over it.
    /// Enter or leaving the editor stores the value, Escape drops it; F2 opens the editor from
    /// the keyboard and the arrow keys move the focus. The Control's ContextMenuStrip shows on a
    /// right click, after the click has focused the row under the mouse. A cell's ToolTipText
    /// shows while the mouse is over it.
    /// </summary>
    public class Grid : Panel
    {
        internal readonly List<RowInfo> RowList = new List<RowInfo>();
        internal readonly List<ColumnInfo> ColumnList = new List<ColumnInfo>();
        private readonly ToolTip toolTip = new ToolTip();
        private Cell tipCell;
        private TextBox textEditor;
        private System.Windows.Forms.ComboBox comboEditor;
        private Control editor;
        private Cell editCell;
        private static readonly Common defaultModel = new Common(false);
        private static readonly Common headerModel = new Common(false) { BackColor = SystemColors.Control, TextAlignment = Alignment.MiddleCenter };

        public Grid()
        {
            Rows = new RowInfo.RowInfoCollection(this);
            Columns = new ColumnInfo.ColumnInfoCollection(this);
            Selection = new Selection(this);
            SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            TabStop = true;
            AutoScroll = true;
        }

        public ICell this[int row, int col]
        {
            get { return RowList[row].CellList[col]; }
            set
            {
                if (RowList[row].CellList[col] == editCell)
                    EndEdit(false, false);
                var cell = (Cell)value;
                if (cell != null)
                    cell.Grid = this;
                RowList[row].CellList[col] = cell;
                Invalidate();
            }
        }

        public int RowsCount { get { return RowList.Count; } }

        public int ColumnsCount
        {
            get { return ColumnList.Count; }
            set
            {
                while (ColumnList.Count < value) Columns.Insert(ColumnList.Count);
                while (ColumnList.Count > value) Columns.Remove(ColumnList.Count - 1);
            }
        }

        /// <summary>The first rows, which stay in place when the grid scrolls.</summary>
        public int FixedRows { internal get; set; }

        public RowInfo.RowInfoCollection Rows { get; private set; }
        public ColumnInfo.ColumnInfoCollection Columns { get; private set; }
        public Selection Selection { get; private set; }

        public bool GridToolTipActive { set { toolTip.Active = value; } }

        // The designers set these to the values under which the grid sizes no row or column by
        // itself, sorts nothing and has no menu of its own; that is how this grid behaves anyway.
        public int AutoSizeMinHeight { private get; set; }
        public int AutoSizeMinWidth { private get; set; }
        public bool AutoStretchColumnsToFitWidth { private get; set; }
        public bool AutoStretchRowsToFitHeight { private get; set; }
        public ContextMenuStyle ContextMenuStyle { private get; set; }
        public bool CustomSort { private get; set; }
        public GridSpecialKeys SpecialKeys { private get; set; }

        private int RowHeight { get { return Font.Height + 6; } }

        /// <summary>Called when rows or columns change: drops an open editor and resizes the scroll area.</summary>
        internal void LayoutChanged()
        {
            EndEdit(false, false);
            int width = 0;
            foreach (var column in ColumnList) width += column.Width;
            AutoScrollMinSize = new Size(width, RowList.Count * RowHeight);
            Invalidate();
        }

        /// <summary>The cell's rectangle in client coordinates.</summary>
        private Rectangle CellRect(int row, int col)
        {
            int x = AutoScrollPosition.X;
            for (int c = 0; c < col; c++) x += ColumnList[c].Width;
            int y = (row < FixedRows ? 0 : AutoScrollPosition.Y) + row * RowHeight;
            return new Rectangle(x, y, ColumnList[col].Width, RowHeight);
        }

        /// <summary>Finds the cell under a point; fixed rows are tried first since they lie on top.</summary>
        private bool HitTest(Point p, out int row, out int col)
        {
            for (row = 0; row < RowList.Count; row++)
                for (col = 0; col < ColumnList.Count; col++)
                    if (CellRect(row, col).Contains(p))
                        return true;
            row = col = -1;
            return false;
        }

        /// <summary>Scrolls vertically so that the row is in view.</summary>
        internal void ShowRow(int row)
        {
            if (row < FixedRows)
                return;
            int top = row * RowHeight - Math.Min(FixedRows, RowList.Count) * RowHeight;
            int y = -AutoScrollPosition.Y;
            if (top < y)
                y = top;
            else if (row * RowHeight + RowHeight > y + ClientSize.Height)
                y = row * RowHeight + RowHeight - ClientSize.Height;
            AutoScrollPosition = new Point(-AutoScrollPosition.X, y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Scrolled rows first, then the fixed rows over them.
            for (int pass = 0; pass < 2; pass++)
                for (int r = 0; r < RowList.Count; r++)
                    if ((r < FixedRows) == (pass == 1))
                        for (int c = 0; c < ColumnList.Count; c++)
                        {
                            var rc = CellRect(r, c);
                            if (rc.IntersectsWith(e.ClipRectangle))
                                PaintCell(e.Graphics, r, c, rc);
                        }
        }

        private void PaintCell(Graphics g, int row, int col, Rectangle rc)
        {
            var cell = RowList[row].CellList[col];
            if (cell == null)
                return;
            var model = cell.VisualModel as Common ?? (cell.IsHeader ? headerModel : defaultModel);
            using (var brush = new SolidBrush(model.BackColor))
                g.FillRectangle(brush, rc);
            if (Selection.Contains(row, col))
                using (var brush = new SolidBrush(Color.FromArgb(70, SystemColors.Highlight)))
                    g.FillRectangle(brush, rc);
            var image = model.Image;
            if (image != null)
            {
                int x = model.ImageAlignment == Alignment.MiddleLeft ? rc.Left + 2
                    : model.ImageAlignment == Alignment.MiddleRight ? rc.Right - 2 - image.Width
                    : rc.Left + (rc.Width - image.Width) / 2;
                g.DrawImage(image, x, rc.Top + (rc.Height - image.Height) / 2, image.Width, image.Height);
            }
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                        | (model.TextAlignment == Alignment.MiddleLeft ? TextFormatFlags.Left
                           : model.TextAlignment == Alignment.MiddleRight ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter);
            TextRenderer.DrawText(g, cell.ToString(), Font, Rectangle.Inflate(rc, -3, 0), ForeColor, flags);
            if (cell.IsHeader)
                ControlPaint.DrawBorder3D(g, rc, Border3DStyle.RaisedInner);
            else
                g.DrawRectangle(Pens.Silver, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            EndEdit(true, false);
            Focus();
            base.OnMouseDown(e);
            int row, col;
            if (!HitTest(e.Location, out row, out col))
                return;
            Selection.FocusColumn = col;
            RowList[row].Focus();
            if (e.Button == MouseButtons.Left)
                BeginEdit(row, col);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int row, col;
            var cell = HitTest(e.Location, out row, out col) ? RowList[row].CellList[col] : null;
            if (cell == tipCell)
                return;
            tipCell = cell;
            toolTip.Hide(this);
            if (toolTip.Active && cell != null && !string.IsNullOrEmpty(cell.ToolTipText))
                toolTip.Show(cell.ToolTipText, this, e.X, e.Y + Cursor.Size.Height / 2, toolTip.AutoPopDelay);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            tipCell = null;
            toolTip.Hide(this);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (Selection.FocusRow == null)
                return;
            int r = Selection.FocusRow.Index, c = Selection.FocusColumn;
            switch (e.KeyCode)
            {
                case Keys.Up: r--; break;
                case Keys.Down: r++; break;
                case Keys.Left: c--; break;
                case Keys.Right: c++; break;
                case Keys.F2:
                    if (c < ColumnList.Count) BeginEdit(r, c);
                    return;
                default: return;
            }
            if (r >= 0 && r < RowList.Count && c >= 0 && c < ColumnList.Count)
            {
                Selection.FocusColumn = c;
                RowList[r].Focus();
            }
            e.Handled = true;
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutChanged();
        }

        private void BeginEdit(int row, int col)
        {
            var cell = RowList[row].CellList[col];
            if (cell == null || cell.IsHeader || !cell.Model.EnableEdit)
                return;
            if (cell.Model.StandardValues != null)
            {
                if (comboEditor == null)
                {
                    comboEditor = new System.Windows.Forms.ComboBox { Visible = false };
                    comboEditor.SelectionChangeCommitted += (s, e) => EndEdit(true, true);
                    AddEditor(comboEditor);
                }
                comboEditor.DropDownStyle = cell.Model.Exclusive ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                comboEditor.Items.Clear();
                foreach (var v in cell.Model.StandardValues)
                    comboEditor.Items.Add(v);
                comboEditor.SelectedItem = cell.Value;
                if (!cell.Model.Exclusive)
                    comboEditor.Text = cell.ToString();
                editor = comboEditor;
            }
            else
            {
                if (textEditor == null)
                    AddEditor(textEditor = new EditBox { Visible = false });
                textEditor.Text = cell.ToString();
                editor = textEditor;
            }
            editCell = cell;
            editor.Bounds = CellRect(row, col);
            editor.Visible = true;
            editor.Focus();
            if (editor == comboEditor)
                comboEditor.DroppedDown = true;
        }

        private void AddEditor(Control control)
        {
            control.Leave += (s, e) => EndEdit(true, false);
            control.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    EndEdit(e.KeyCode == Keys.Enter, true);
                    e.Handled = true;
                }
            };
            Controls.Add(control);
        }

        /// <summary>
        /// Closes the editor; with commit, stores its text converted to the cell's value type
        /// (text that does not convert leaves the value as it was).
        /// </summary>
        private void EndEdit(bool commit, bool focusGrid)
        {
            var cell = editCell;
            if (cell == null)
                return;
            editCell = null; // the Leave raised below finds nothing left to end
            if (focusGrid)
                Focus();
            if (commit)
            {
                string text = editor == comboEditor && comboEditor.SelectedItem != null ? Convert.ToString(comboEditor.SelectedItem) : editor.Text;
                try { cell.Value = cell.Model.Parse(text); }
                catch (FormatException) { }
                catch (InvalidCastException) { }
                catch (OverflowException) { }
            }
            editor.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>A text box that keeps Enter and Escape for itself, so that a form's accept button does not take them.</summary>
        private class EditBox : TextBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                return keyData == Keys.Enter || keyData == Keys.Escape || base.IsInputKey(keyData);
            }
        }
    }

    public class RowInfo
    {
        private readonly Grid grid;
        internal readonly List<Cell> CellList;

        internal RowInfo(Grid grid, int columns)
        {
            this.grid = grid;
            CellList = new List<Cell>(new Cell[columns]);
        }

        /// <summary>The row's current position; -1 once it is removed.</summary>
        public int Index { get { return grid.RowList.IndexOf(this); } }

        public ICell[] Cells { get { return CellList.ToArray(); } }

        /// <summary>Makes this the focused row and scrolls it into view.</summary>
        public void Focus()
        {
            grid.Selection.FocusRow = this;
            grid.ShowRow(Index);
            grid.Invalidate();
        }

        public class RowInfoCollection
        {
            private readonly Grid grid;

            internal RowInfoCollection(Grid grid) { this.grid = grid; }

            public int Count { get { return grid.RowList.Count; } }

            public RowInfo this[int index] { get { return grid.RowList[index]; } }

            public void Insert(int index)
            {
                grid.RowList.Insert(index, new RowInfo(grid, grid.ColumnList.Count));
                grid.LayoutChanged();
            }

            /// <summary>Removes the row; if it had the focus, no row has it afterwards.</summary>
            public void Remove(int index)
            {
                if (grid.Selection.FocusRow == grid.RowList[index])
                    grid.Selection.FocusRow = null;
                grid.RowList.RemoveAt(index);
                grid.LayoutChanged();
            }
        }
    }

    public class ColumnInfo
    {
        private readonly Grid grid;
        private int width = 80;

        internal ColumnInfo(Grid grid) { this.grid = grid; }

        public int Width
        {
            internal get { return width; }
            set { width = value; grid.LayoutChanged(); }
        }

        public class ColumnInfoCollection
        {
            private readonly Grid grid;

            internal ColumnInfoCollection(Grid grid) { this.grid = grid; }

            public ColumnInfo this[int index] { get { return grid.ColumnList[index]; } }

            /// <summary>Inserts an empty column; the cells at and right of index move one to the right.</summary>
            public void Insert(int index)
            {
                grid.ColumnList.Insert(index, new ColumnInfo(grid));
                foreach (var row in grid.RowList)
                    row.CellList.Insert(index, null);
                grid.LayoutChanged();
            }

            public void Remove(int index)
            {
                grid.ColumnList.RemoveAt(index);
                foreach (var row in grid.RowList)
                    row.CellList.RemoveAt(index);
                grid.LayoutChanged();
            }
        }
    }

    /// <summary>The focused row and column; the selection is that row, or only that cell in Cell mode.</summary>
    public class Selection
    {
        private readonly Grid grid;
        internal int FocusColumn;

        internal Selection(Grid grid) { this.grid = grid; }

        public GridSelectionMode SelectionMode { internal get; set; }

        public RowInfo FocusRow { get; internal set; }

        public Range GetRange()
        {
            if (FocusRow == null)
                return new Range(-1, -1, -1);
            return SelectionMode == GridSelectionMode.Row
                ? new Range(FocusRow.Index, 0, grid.ColumnsCount - 1)
                : new Range(FocusRow.Index, FocusColumn, FocusColumn);
        }

        public ICellVirtual[] GetCells()
        {
            var range = GetRange();
            var cells = new List<ICellVirtual>();
            if (!range.IsEmpty())
                for (int c = range.StartColumn; c <= range.EndColumn && c < grid.ColumnsCount; c++)
                    if (grid[range.Row, c] != null)
                        cells.Add(grid[range.Row, c]);
            return cells.ToArray();
        }

        internal bool Contains(int row, int col)
        {
            var range = GetRange();
            return !range.IsEmpty() && row == range.Row && col >= range.StartColumn && col <= range.EndColumn;
        }
    }

    /// <summary>A run of cells within one row (the only shape a selection takes here).</summary>
    public class Range
    {
        internal readonly int Row, StartColumn, EndColumn;

        internal Range(int row, int startColumn, int endColumn)
        {
            Row = row;
            StartColumn = startColumn;
            EndColumn = endColumn;
        }

        public bool IsEmpty()
        {
            return Row < 0 || EndColumn < StartColumn;
        }
    }
}
