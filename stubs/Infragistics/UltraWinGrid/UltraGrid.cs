// Stand-in for the Infragistics UltraGrid, built on a DataGridView in virtual mode over the
// DataTable of an UltraDataSource.
//   Values are read from and written to the DataTable only. A user edit is converted to the
//   column type, offered to BeforeCellUpdate, written, and AfterCellUpdate follows once the
//   DataGridView has finished its own commit (a posted call; UpdateData raises it at once).
//   Code that sets a cell's Value raises AfterCellUpdate at once.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A grid over an UltraDataSource with value-list drop-downs, cell buttons, check boxes and
    /// per-cell colours.
    /// </summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        private const int ButtonWidth = 18;

        private readonly DataGridView m_view;
        private readonly List<UltraGridRow> m_rows = new List<UltraGridRow>();
        private readonly Dictionary<DataRow, UltraGridRow> m_rowsByData = new Dictionary<DataRow, UltraGridRow>();
        private readonly List<UltraGridColumn> m_columns = new List<UltraGridColumn>();
        private readonly List<UltraGridCell> m_pendingUpdates = new List<UltraGridCell>();
        private UltraDataSource m_dataSource;
        private bool m_initializing;
        private bool m_flushPosted;
        private bool m_dirty;
        private string m_editText;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(m_rows);
            m_view = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                EditMode = DataGridViewEditMode.EditOnEnter,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            m_view.CellValueNeeded += View_CellValueNeeded;
            m_view.CellValuePushed += View_CellValuePushed;
            m_view.CellFormatting += View_CellFormatting;
            m_view.CellBeginEdit += View_CellBeginEdit;
            m_view.CellPainting += View_CellPainting;
            m_view.CellMouseClick += View_CellMouseClick;
            m_view.CellContentClick += View_CellContentClick;
            m_view.CellEndEdit += (sender, e) => m_dirty = false;
            m_view.DataError += (sender, e) => e.ThrowException = false;
            Controls.Add(m_view);
        }

        public event CellEventHandler AfterCellUpdate;
        public event CellEventHandler CellChange;
        public event CellEventHandler ClickCellButton;
        public event CellEventHandler AfterCellListCloseUp;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;

        public UltraGridLayout DisplayLayout { get; }
        public RowsCollection Rows { get; }
        public UpdateMode UpdateMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>
        /// The UltraDataSource whose rows the grid shows.
        /// </summary>
        public object DataSource
        {
            get
            {
                return m_dataSource;
            }

            set
            {
                m_dataSource = (UltraDataSource)value;
                m_dataSource.Table.RowChanged += Table_RowChanged;
                m_dataSource.Table.TableClearing += (sender, e) => ClearRows();
                Bind();
            }
        }

        /// <summary>
        /// The row of the current cell, or null.
        /// </summary>
        public UltraGridRow ActiveRow
        {
            get { return m_view.CurrentCell == null ? null : m_rows[m_view.CurrentCell.RowIndex]; }
        }

        internal DataGridView View
        {
            get { return m_view; }
        }

        /// <summary>
        /// True while a cell fills its editor, whose changes are then not edits.
        /// </summary>
        internal bool LoadingEditor { get; set; }

        internal IEnumerable<UltraGridColumn> BoundColumns
        {
            get { return m_columns; }
        }

        public void BeginUpdate()
        {
            m_view.SuspendLayout();
        }

        public void EndUpdate()
        {
            m_view.ResumeLayout();
            m_view.Invalidate();
        }

        /// <summary>
        /// Writes a pending edit of the current cell to the data source and raises the
        /// AfterCellUpdate events still due.
        /// </summary>
        public void UpdateData()
        {
            if (m_dirty)
            {
                m_view.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }

            FlushUpdates();
        }

        void ISupportInitialize.BeginInit()
        {
            m_initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            m_initializing = false;
            Bind();
        }

        internal UltraGridColumn GetColumn(string key)
        {
            return m_columns.First(column => column.Key == key);
        }

        internal void InvalidateCell(UltraGridCell cell)
        {
            if (cell.Column.ViewColumn != null && cell.Row.Index < m_view.RowCount)
            {
                m_view.InvalidateCell(cell.Column.ViewColumn.Index, cell.Row.Index);
            }
        }

        /// <summary>
        /// Makes the shown cell read-only as its activation says (a read-only check box does not
        /// toggle) and repaints it.
        /// </summary>
        internal void UpdateActivation(UltraGridCell cell)
        {
            if (cell.Column.ViewColumn != null && !cell.Column.ViewColumn.ReadOnly)
            {
                m_view[cell.Column.ViewColumn.Index, cell.Row.Index].ReadOnly = !cell.Editable;
            }

            InvalidateCell(cell);
        }

        internal void SetCellValue(UltraGridCell cell, object value)
        {
            cell.Row.DataRow[cell.Column.Key] = value ?? DBNull.Value;
            DataGridViewCell current = m_view.CurrentCell;
            if (m_view.IsCurrentCellInEditMode && current.RowIndex == cell.Row.Index && current.OwningColumn == cell.Column.ViewColumn)
            {
                m_view.RefreshEdit();
            }

            AfterCellUpdate?.Invoke(this, new CellEventArgs(cell));
        }

        /// <summary>
        /// An editor's text changed: from the first change away from the cell's text the edit is
        /// pending, and every change raises CellChange. (The grid keeps this state itself, since
        /// not every DataGridView does.)
        /// </summary>
        internal void OnEditorTextChanged(string text)
        {
            if (LoadingEditor || m_view.CurrentCell == null || (!m_dirty && text == m_editText))
            {
                return;
            }

            m_dirty = true;
            m_view.NotifyCurrentCellDirty(true);
            CellChange?.Invoke(this, new CellEventArgs(CurrentCell()));
        }

        internal void OnListCloseUp()
        {
            if (m_view.CurrentCell != null)
            {
                AfterCellListCloseUp?.Invoke(this, new CellEventArgs(CurrentCell()));
            }
        }

        /// <summary>
        /// Builds the shown columns from the data source columns, each with the band column of
        /// the same key, ordered by header position, then shows the rows.
        /// </summary>
        private void Bind()
        {
            if (m_initializing || m_dataSource == null)
            {
                return;
            }

            if (DisplayLayout.Bands.Count == 0)
            {
                DisplayLayout.Bands.Add(new UltraGridBand("Band 0", -1));
            }

            ColumnsCollection bandColumns = DisplayLayout.Bands[0].Columns;
            m_view.Columns.Clear();
            m_columns.Clear();
            foreach (UltraDataColumn dataColumn in m_dataSource.Band.Columns)
            {
                string key = dataColumn.Column.ColumnName;
                UltraGridColumn column = bandColumns.Find(key);
                if (column == null)
                {
                    column = new UltraGridColumn(key);
                    bandColumns.Add(column);
                }

                column.Bind(this, dataColumn);
                m_columns.Add(column);
                m_view.Columns.Add(column.ViewColumn);
            }

            int position = 0;
            foreach (UltraGridColumn column in m_columns.OrderBy(column => column.Header.VisiblePosition))
            {
                column.ViewColumn.DisplayIndex = position++;
            }

            ClearRows();
            foreach (DataRow dataRow in m_dataSource.Table.Rows)
            {
                AddRow(dataRow);
            }
        }

        private void AddRow(DataRow dataRow)
        {
            UltraGridRow row = new UltraGridRow(this, dataRow, m_rows.Count);
            m_rows.Add(row);
            m_rowsByData.Add(dataRow, row);
            m_view.RowCount = m_rows.Count;
        }

        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UltraGridRow row;
            if (m_columns.Count == 0)
            {
                return;
            }

            if (e.Action == DataRowAction.Add)
            {
                AddRow(e.Row);
            }
            else if (m_rowsByData.TryGetValue(e.Row, out row))
            {
                m_view.InvalidateRow(row.Index);
            }
        }

        /// <summary>
        /// Ends any edit and drops the shown rows, before the data source drops its rows.
        /// </summary>
        private void ClearRows()
        {
            m_view.EndEdit();
            m_view.CurrentCell = null;
            m_rows.Clear();
            m_rowsByData.Clear();
            m_pendingUpdates.Clear();
            m_view.Rows.Clear();
        }

        private UltraGridCell CellAt(int rowIndex, int columnIndex)
        {
            return m_rows[rowIndex].GetCell(((UltraGridColumn)m_view.Columns[columnIndex].Tag).Key, true);
        }

        private UltraGridCell CurrentCell()
        {
            return CellAt(m_view.CurrentCell.RowIndex, m_view.CurrentCell.ColumnIndex);
        }

        /// <summary>
        /// Writes a user edit: converts it, lets BeforeCellUpdate see or cancel it, and queues
        /// AfterCellUpdate. An entry that does not convert keeps the old value.
        /// </summary>
        private void Commit(UltraGridCell cell, object input)
        {
            object value;
            if (!cell.Column.TryConvert(input, out value) || Equals(value, cell.Value))
            {
                return;
            }

            BeforeCellUpdateEventArgs before = new BeforeCellUpdateEventArgs(cell, value);
            BeforeCellUpdate?.Invoke(this, before);
            if (before.Cancel)
            {
                return;
            }

            cell.Row.DataRow[cell.Column.Key] = value;
            m_pendingUpdates.Add(cell);
            if (!IsHandleCreated)
            {
                FlushUpdates();
            }
            else if (!m_flushPosted)
            {
                m_flushPosted = true;
                BeginInvoke(new Action(FlushUpdates));
            }
        }

        private void FlushUpdates()
        {
            m_flushPosted = false;
            while (m_pendingUpdates.Count > 0)
            {
                UltraGridCell cell = m_pendingUpdates[0];
                m_pendingUpdates.RemoveAt(0);
                AfterCellUpdate?.Invoke(this, new CellEventArgs(cell));
            }
        }

        private void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            e.Value = m_rows[e.RowIndex].DataRow[((UltraGridColumn)m_view.Columns[e.ColumnIndex].Tag).Key];
        }

        private void View_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            m_dirty = false;
            Commit(CellAt(e.RowIndex, e.ColumnIndex), e.Value);
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            UltraGridColumn column = (UltraGridColumn)m_view.Columns[e.ColumnIndex].Tag;
            if (column.StyleResolved != ColumnStyle.CheckBox)
            {
                e.Value = column.GetText(e.Value);
                e.FormattingApplied = true;
            }
            else if (e.Value is DBNull)
            {
                e.Value = false;
                e.FormattingApplied = true;
            }

            UltraGridCell cell = m_rows[e.RowIndex].GetCell(column.Key, false);
            cell?.ApplyColors(e.CellStyle);
            if ((cell?.ActivationResolved ?? column.CellActivation) == Activation.Disabled)
            {
                e.CellStyle.ForeColor = SystemColors.GrayText;
            }
        }

        private void View_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            e.Cancel = !CellAt(e.RowIndex, e.ColumnIndex).Editable;
            m_dirty = false;
            m_editText = Convert.ToString(m_view[e.ColumnIndex, e.RowIndex].FormattedValue);
        }

        /// <summary>
        /// A click on an editable check box toggles it: the edit is pending and, once the
        /// DataGridView has toggled the box, CellChange is raised.
        /// </summary>
        private void View_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell.StyleResolved == ColumnStyle.CheckBox && cell.Editable)
            {
                m_dirty = true;
                m_view.NotifyCurrentCellDirty(true);
                BeginInvoke(new Action(() => CellChange?.Invoke(this, new CellEventArgs(cell))));
            }
        }

        /// <summary>
        /// A click on a Button cell, or on the button at the right of an EditButton cell, raises
        /// ClickCellButton, also while the cell cannot be edited (but not when disabled).
        /// </summary>
        private void View_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            bool onButton = cell.StyleResolved == ColumnStyle.Button
                || (cell.StyleResolved == ColumnStyle.EditButton && e.X >= m_view.Columns[e.ColumnIndex].Width - ButtonWidth);
            if (onButton && cell.ActivationResolved != Activation.Disabled)
            {
                ClickCellButton?.Invoke(this, new CellEventArgs(cell));
            }
        }

        private void View_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            ColumnStyle style = ((UltraGridColumn)m_view.Columns[e.ColumnIndex].Tag).StyleResolved;
            if (style != ColumnStyle.Button && style != ColumnStyle.EditButton)
            {
                return;
            }

            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            Rectangle button = style == ColumnStyle.Button
                ? Rectangle.Inflate(e.CellBounds, -2, -2)
                : new Rectangle(e.CellBounds.Right - ButtonWidth - 1, e.CellBounds.Top + 1, ButtonWidth, e.CellBounds.Height - 3);
            ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
            string text = style == ColumnStyle.Button ? Convert.ToString(e.FormattedValue) : "...";
            TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, button, SystemColors.ControlText);
            e.Handled = true;
        }
    }
}
