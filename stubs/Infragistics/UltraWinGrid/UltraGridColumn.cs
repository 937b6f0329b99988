// Stand-in for the Infragistics UltraGridColumn: one column of the grid, shown by a
// DataGridViewColumn, linked to its value list through the list's id.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A grid column bound by key to the data source column of the same key.
    /// </summary>
    public class UltraGridColumn
    {
        private readonly long m_valueListId;
        private bool m_hidden;
        private int m_width = 100;

        public UltraGridColumn(string key)
        {
            Key = key;
            Header = new GridColumnHeader(this);
        }

        /// <summary>
        /// A column showing the value list whose id is valueListId.
        /// </summary>
        public UltraGridColumn(string key, int index, long valueListId)
            : this(key)
        {
            m_valueListId = valueListId;
        }

        public string Key { get; }
        public GridColumnHeader Header { get; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public int MaxLength { get; set; }
        public Activation CellActivation { get; set; }
        public Nullable Nullable { get; set; }
        public ColumnStyle Style { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public Appearance CellButtonAppearance { get; set; }
        public string Format { get; set; }
        public string MaskInput { get; set; }

        public bool Hidden
        {
            get
            {
                return m_hidden;
            }

            set
            {
                m_hidden = value;
                if (ViewColumn != null)
                {
                    ViewColumn.Visible = !value;
                }
            }
        }

        /// <summary>
        /// The width on screen; set, it is the column's share of the grid width.
        /// </summary>
        public int Width
        {
            get
            {
                return ViewColumn != null ? ViewColumn.Width : m_width;
            }

            set
            {
                m_width = value;
                if (ViewColumn != null)
                {
                    ViewColumn.FillWeight = Math.Max(1, value);
                }
            }
        }

        internal UltraGrid Grid { get; private set; }

        internal UltraDataColumn DataColumn { get; private set; }

        internal DataGridViewColumn ViewColumn { get; private set; }

        internal ValueList ValueList
        {
            get { return m_valueListId == 0 || Grid == null ? null : Grid.DisplayLayout.ValueLists.FindById(m_valueListId); }
        }

        /// <summary>
        /// The style in effect: a bool column without a style is a check box.
        /// </summary>
        internal ColumnStyle StyleResolved
        {
            get
            {
                if (Style == ColumnStyle.Default && DataColumn != null && DataColumn.DataType == typeof(bool))
                {
                    return ColumnStyle.CheckBox;
                }

                return Style;
            }
        }

        /// <summary>
        /// Whether the column's cells may be edited (buttons and read-only data never are).
        /// </summary>
        internal bool Editable
        {
            get { return CellActivation == Activation.AllowEdit && Style != ColumnStyle.Button && DataColumn.ReadOnly != DefaultableBoolean.True; }
        }

        internal void Bind(UltraGrid grid, UltraDataColumn dataColumn)
        {
            Grid = grid;
            DataColumn = dataColumn;
            ViewColumn = StyleResolved == ColumnStyle.CheckBox ? new DataGridViewCheckBoxColumn() : new DataGridViewColumn(new GridCell());
            ViewColumn.Name = Key;
            ViewColumn.Tag = this;
            ViewColumn.HeaderText = Header.Caption;
            ViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            ViewColumn.Visible = !m_hidden;
            ViewColumn.MinimumWidth = Math.Max(2, MinWidth);
            ViewColumn.FillWeight = Math.Max(1, m_width);
            ViewColumn.ReadOnly = !Editable;
        }

        /// <summary>
        /// The text a cell shows for a value: its value-list text, or the value itself.
        /// </summary>
        internal string GetText(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }

            ValueListItem item = ValueList?.ValueListItems.FindByValue(value);
            if (item != null)
            {
                return item.DisplayText;
            }

            if (Style == ColumnStyle.Time && value is DateTime)
            {
                return ((DateTime)value).ToString("HH:mm:ss", CultureInfo.CurrentCulture);
            }

            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converts what the user entered (a list text, typed text or a check box state) to a
        /// value of the column's type; false when it does not convert or is out of range.
        /// </summary>
        internal bool TryConvert(object input, out object value)
        {
            value = input ?? DBNull.Value;
            string text = value as string;
            if (text != null)
            {
                ValueListItem item = ValueList?.ValueListItems.FindByText(text);
                if (item != null)
                {
                    value = item.DataValue;
                }
                else if (text.Length == 0)
                {
                    value = Nullable == Nullable.EmptyString ? (object)string.Empty : DBNull.Value;
                }
            }

            Type type = DataColumn.DataType;
            if (value is DBNull || type == typeof(object))
            {
                return true;
            }

            try
            {
                value = Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
                return !(value is IComparable) || (Compare(value, MinValue) >= 0 && Compare(value, MaxValue) <= 0);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return false;
            }
        }

        private static int Compare(object value, object bound)
        {
            if (bound == null)
            {
                return 0;
            }

            return ((IComparable)value).CompareTo(Convert.ChangeType(bound, value.GetType(), CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// A column's header: caption, position among the columns and size on screen.
    /// </summary>
    public class GridColumnHeader
    {
        private readonly UltraGridColumn m_column;
        private string m_caption;

        internal GridColumnHeader(UltraGridColumn column)
        {
            m_column = column;
        }

        public int VisiblePosition { get; set; }
        public Appearance Appearance { get; set; }

        /// <summary>
        /// The header text; a column without a caption shows its key.
        /// </summary>
        public string Caption
        {
            get
            {
                return m_caption ?? m_column.Key;
            }

            set
            {
                m_caption = value;
                if (m_column.ViewColumn != null)
                {
                    m_column.ViewColumn.HeaderText = Caption;
                }
            }
        }

        public int Height
        {
            get { return m_column.Grid == null ? 0 : m_column.Grid.View.ColumnHeadersHeight; }
        }

        public Size SizeResolved
        {
            get { return new Size(m_column.Width, Height); }
        }
    }
}
