// Stands in for the SourceGrid2 grid library: the cells, their data models and visual models.
// Written from the calls in MarsForm*.cs and MetodForm*.cs; only the members they use.
using System;
using System.Collections;
using System.Drawing;

namespace SourceGrid2
{
    /// <summary>
    /// Common base of the real cells. A cell belongs to at most one grid, which it repaints when
    /// its value or look changes.
    /// </summary>
    public abstract class Cell : Cells.ICell
    {
        private object value;
        private VisualModels.IVisualModel visualModel;
        internal Grid Grid;

        internal Cell(object value, DataModels.DataModel dataModel)
        {
            this.value = value;
            Model = dataModel;
        }

        internal DataModels.DataModel Model;

        public DataModels.IDataModel DataModel { get { return Model; } }

        public object Value
        {
            get { return value; }
            set { this.value = value; Grid?.Invalidate(); }
        }

        /// <summary>The model is kept by reference, so a change to a shared model shows in every cell.</summary>
        public VisualModels.IVisualModel VisualModel
        {
            internal get { return visualModel; }
            set { visualModel = value; Grid?.Invalidate(); }
        }

        public string ToolTipText { internal get; set; }

        internal virtual bool IsHeader { get { return false; } }

        /// <summary>The text the cell shows.</summary>
        public override string ToString()
        {
            return Convert.ToString(value);
        }
    }
}

namespace SourceGrid2.Cells
{
    public interface ICellVirtual
    {
        DataModels.IDataModel DataModel { get; }
        VisualModels.IVisualModel VisualModel { set; }
    }

    public interface ICell : ICellVirtual
    {
        object Value { get; set; }
        string ToolTipText { set; }
    }
}

namespace SourceGrid2.Cells.Real
{
    /// <summary>A cell whose value has the given type; the text the user types is converted to it.</summary>
    public class Cell : SourceGrid2.Cell
    {
        public Cell(object value, Type type) : base(value, new DataModels.DataModel(type, null, false)) { }
    }

    /// <summary>A column or row caption, drawn as a button face and never edited.</summary>
    public class Header : SourceGrid2.Cell
    {
        public Header(object value) : base(value, new DataModels.DataModel(typeof(string), null, false)) { }

        internal override bool IsHeader { get { return true; } }
    }

    /// <summary>
    /// A cell edited with a drop-down of standardValues; when exclusive, only those values can be chosen.
    /// </summary>
    public class ComboBox : SourceGrid2.Cell
    {
        public ComboBox(object value, Type type, ICollection standardValues, bool exclusive)
            : base(value, new DataModels.DataModel(type, standardValues, exclusive)) { }
    }
}

namespace SourceGrid2.DataModels
{
    public interface IDataModel
    {
        bool EnableEdit { set; }
    }

    /// <summary>How a cell is edited: whether at all, the value type, and the drop-down values.</summary>
    internal class DataModel : IDataModel
    {
        internal readonly Type ValueType;
        internal readonly ICollection StandardValues;
        internal readonly bool Exclusive;

        internal DataModel(Type valueType, ICollection standardValues, bool exclusive)
        {
            ValueType = valueType;
            StandardValues = standardValues;
            Exclusive = exclusive;
        }

        public bool EnableEdit { internal get; set; }

        /// <summary>Converts the edited text to the value type; throws FormatException if it does not fit.</summary>
        internal object Parse(string text)
        {
            if (ValueType == null || ValueType == typeof(string))
                return text;
            return Convert.ChangeType(text, ValueType);
        }
    }
}

namespace SourceGrid2.VisualModels
{
    public interface IVisualModel { }

    /// <summary>The look of the cells that share it: back colour, image and alignments.</summary>
    public class Common : IVisualModel
    {
        /// <summary>The argument is not used (the program always passes false).</summary>
        public Common(bool readOnly)
        {
            BackColor = SystemColors.Window;
            TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
        }

        public Color BackColor { internal get; set; }
        public Image Image { internal get; set; }
        public SourceLibrary.Drawing.ContentAlignment ImageAlignment { internal get; set; }
        public SourceLibrary.Drawing.ContentAlignment TextAlignment { internal get; set; }
    }
}

namespace SourceLibrary.Drawing
{
    public enum ContentAlignment { MiddleLeft, MiddleCenter, MiddleRight }
}
