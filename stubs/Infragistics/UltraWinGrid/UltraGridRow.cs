// Stand-in for the Infragistics grid rows and cells: a row is one DataTable row shown by one
// DataGridView row; cells keep their own activation and colours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The grid's rows in data source order, hidden rows included.
    /// </summary>
    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly List<UltraGridRow> m_rows;

        internal RowsCollection(List<UltraGridRow> rows)
        {
            m_rows = rows;
        }

        public UltraGridRow this[int index]
        {
            get { return m_rows[index]; }
        }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            return m_rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// One row of the grid.
    /// </summary>
    public class UltraGridRow
    {
        private readonly UltraGrid m_grid;
        private readonly Dictionary<string, UltraGridCell> m_cells = new Dictionary<string, UltraGridCell>();
        private bool m_hidden;

        internal UltraGridRow(UltraGrid grid, DataRow dataRow, int index)
        {
            m_grid = grid;
            DataRow = dataRow;
            Index = index;
            Cells = new CellsCollection(this);
        }

        public CellsCollection Cells { get; }

        public int Index { get; }

        public bool Hidden
        {
            get
            {
                return m_hidden;
            }

            set
            {
                m_hidden = value;
                m_grid.View.Rows[Index].Visible = !value;
            }
        }

        public int Height
        {
            get { return m_grid.View.Rows[Index].Height; }
        }

        internal DataRow DataRow { get; }

        internal UltraGrid Grid
        {
            get { return m_grid; }
        }

        /// <summary>
        /// Makes this row the active row, with its first shown cell current.
        /// </summary>
        public void Activate()
        {
            DataGridViewColumn first = m_grid.View.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).OrderBy(column => column.DisplayIndex).FirstOrDefault();
            if (first != null && !m_hidden)
            {
                m_grid.View.CurrentCell = m_grid.View[first.Index, Index];
            }
        }

        internal UltraGridCell GetCell(string key, bool create)
        {
            UltraGridCell cell;
            if (!m_cells.TryGetValue(key, out cell) && create)
            {
                cell = new UltraGridCell(this, m_grid.GetColumn(key));
                m_cells.Add(key, cell);
            }

            return cell;
        }
    }

    /// <summary>
    /// The cells of a row, by column key.
    /// </summary>
    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGridRow m_row;

        internal CellsCollection(UltraGridRow row)
        {
            m_row = row;
        }

        public UltraGridCell this[string key]
        {
            get { return m_row.GetCell(key, true); }
        }

        public IEnumerator<UltraGridCell> GetEnumerator()
        {
            foreach (UltraGridColumn column in m_row.Grid.BoundColumns)
            {
                yield return m_row.GetCell(column.Key, true);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// One cell: its value lives in the data source row, its activation and colours here.
    /// </summary>
    public class UltraGridCell
    {
        private Appearance m_appearance;
        private Appearance m_activeAppearance;
        private Appearance m_selectedAppearance;
        private Activation m_activation;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridColumn Column { get; }

        public UltraGridRow Row { get; }

        /// <summary>
        /// The cell's value; setting it writes the data source and raises AfterCellUpdate.
        /// </summary>
        public object Value
        {
            get { return Row.DataRow[Column.Key]; }
            set { Row.Grid.SetCellValue(this, value); }
        }

        // The appearance getters repaint the cell, so a colour set through them shows.
        public Appearance Appearance
        {
            get { return Touch(ref m_appearance); }
        }

        public Appearance ActiveAppearance
        {
            get { return Touch(ref m_activeAppearance); }
        }

        public Appearance SelectedAppearance
        {
            get { return Touch(ref m_selectedAppearance); }
        }

        public ColumnStyle StyleResolved
        {
            get { return Column.StyleResolved; }
        }

        public Activation Activation
        {
            get
            {
                return m_activation;
            }

            set
            {
                m_activation = value;
                Row.Grid.UpdateActivation(this);
            }
        }

        public int Height
        {
            get { return Row.Height; }
        }

        /// <summary>
        /// The stricter of the cell's and the column's activation.
        /// </summary>
        internal Activation ActivationResolved
        {
            get { return (Activation)Math.Max((int)m_activation, (int)Column.CellActivation); }
        }

        /// <summary>
        /// Whether the user may edit the cell.
        /// </summary>
        internal bool Editable
        {
            get { return ActivationResolved == Activation.AllowEdit && Column.Editable; }
        }

        /// <summary>
        /// Applies the cell's own back colours to the style it is painted with.
        /// </summary>
        internal void ApplyColors(DataGridViewCellStyle style)
        {
            if (m_appearance != null && !m_appearance.BackColor.IsEmpty)
            {
                style.BackColor = m_appearance.BackColor;
            }

            Color selected = m_selectedAppearance?.BackColor ?? m_activeAppearance?.BackColor ?? Color.Empty;
            if (!selected.IsEmpty)
            {
                style.SelectionBackColor = selected;
            }
        }

        private Appearance Touch(ref Appearance appearance)
        {
            if (appearance == null)
            {
                appearance = new Appearance();
            }

            Row.Grid.InvalidateCell(this);
            return appearance;
        }
    }
}
