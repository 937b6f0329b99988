// Stand-in helpers of the Infragistics UltraGrid: the DataGridView cell used for every column but
// check boxes, and the drop-down that edits value-list cells.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The cell of every column but check boxes: paints its text and edits through a TextBox, or
    /// through a ValueListEditor when the column has a value list. The entered text goes to the
    /// grid unparsed, which converts it to the column's type.
    /// </summary>
    internal class GridCell : DataGridViewCell
    {
        // Mono's DataGridView keeps the editing control until the cell releases it, which only its
        // own cell types can do (through an internal property); on Mono GridCell does the same.
        private static readonly PropertyInfo s_monoEditingControl = Type.GetType("Mono.Runtime") == null
            ? null
            : typeof(DataGridView).GetProperty("EditingControlInternal", BindingFlags.Instance | BindingFlags.NonPublic);

        public override Type EditType
        {
            get { return Column.ValueList != null ? typeof(ValueListEditor) : typeof(TextEditor); }
        }

        public override Type FormattedValueType
        {
            get { return typeof(string); }
        }

        public override Type ValueType
        {
            get { return typeof(object); }
        }

        private UltraGridColumn Column
        {
            get { return (UltraGridColumn)OwningColumn.Tag; }
        }

        public override void DetachEditingControl()
        {
            base.DetachEditingControl();
            s_monoEditingControl?.SetValue(DataGridView, null);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return formattedValue;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            string text = Convert.ToString(initialFormattedValue);
            Column.Grid.LoadingEditor = true;
            ValueListEditor list = DataGridView.EditingControl as ValueListEditor;
            if (list != null)
            {
                list.Show(Column, text);
            }
            else
            {
                TextBox textBox = (TextBox)DataGridView.EditingControl;
                textBox.MaxLength = Column.MaxLength > 0 ? Column.MaxLength : short.MaxValue;
                textBox.Text = text;
            }

            Column.Grid.LoadingEditor = false;
        }

        /// <summary>
        /// The paintParts and errorText arguments are ignored here, so the cell always fills its
        /// background and draws its text and border, and it never draws an error icon. The style's
        /// Alignment and WrapMode are ignored too: the text is always left-aligned, vertically
        /// centred, not word-wrapped and cut with an ellipsis. A DataGridViewTextBoxCell instead
        /// paints only the requested parts, shows an error icon for non-empty error text and
        /// follows those style settings.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
            {
                graphics.FillRectangle(back, cellBounds);
            }

            TextRenderer.DrawText(graphics, Convert.ToString(formattedValue), cellStyle.Font, Rectangle.Inflate(cellBounds, -2, 0), selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
        }
    }

    /// <summary>
    /// The combo box editing a value-list cell: pick-only for DropDownList, typing allowed
    /// otherwise; closing its list raises the grid's AfterCellListCloseUp.
    /// </summary>
    internal class ValueListEditor : ComboBox, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            get
            {
                return Text;
            }

            set
            {
                Text = Convert.ToString(value);
            }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    return true;
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return DropDownStyle != ComboBoxStyle.DropDownList;
                case Keys.Enter:
                case Keys.Escape:
                    return DroppedDown;
            }

            return !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll && DropDownStyle != ComboBoxStyle.DropDownList)
            {
                SelectAll();
            }
        }

        internal void Show(UltraGridColumn column, string text)
        {
            DropDownStyle = column.Style == ColumnStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            MaxLength = column.MaxLength;
            Items.Clear();
            foreach (ValueListItem item in column.ValueList.ValueListItems)
            {
                Items.Add(item.DisplayText);
            }

            SelectedIndex = Items.IndexOf(text);
            if (DropDownStyle != ComboBoxStyle.DropDownList)
            {
                Text = text;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnChanged();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            OnChanged();
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            (EditingControlDataGridView?.Parent as UltraGrid)?.OnListCloseUp();
        }

        private void OnChanged()
        {
            EditingControlValueChanged = true;
            (EditingControlDataGridView?.Parent as UltraGrid)?.OnEditorTextChanged(Text);
        }
    }

    /// <summary>
    /// The text box editing a text cell; it reports each change of text to the grid.
    /// </summary>
    internal class TextEditor : DataGridViewTextBoxEditingControl
    {
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            (EditingControlDataGridView?.Parent as UltraGrid)?.OnEditorTextChanged(Text);
        }
    }
}
