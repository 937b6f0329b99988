// Stand-in for the Infragistics UltraDataSource: typed columns and rows kept in a DataTable, which
// gives the grid typed values, DBNull for empty cells and column defaults.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>
    /// In-memory rows an UltraGrid binds to through its DataSource.
    /// </summary>
    public class UltraDataSource : Component, ISupportInitialize
    {
        public UltraDataSource(IContainer container)
        {
            container?.Add(this);
            Band = new UltraDataBand(Table);
            Rows = new UltraDataRowsCollection(Table);
        }

        public UltraDataBand Band { get; }

        public UltraDataRowsCollection Rows { get; }

        internal DataTable Table { get; } = new DataTable();

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// The column set of the data source.
    /// </summary>
    public class UltraDataBand
    {
        internal UltraDataBand(DataTable table)
        {
            Columns = new UltraDataColumnsCollection(table);
        }

        public UltraDataColumnsCollection Columns { get; }
    }

    /// <summary>
    /// The columns of the data source, in row order.
    /// </summary>
    public class UltraDataColumnsCollection : Collection<UltraDataColumn>
    {
        private readonly DataTable m_table;

        internal UltraDataColumnsCollection(DataTable table)
        {
            m_table = table;
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraDataColumn column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, UltraDataColumn item)
        {
            base.InsertItem(index, item);
            m_table.Columns.Add(item.Column);
        }

        internal UltraDataColumn Find(string key)
        {
            foreach (UltraDataColumn column in this)
            {
                if (column.Column.ColumnName == key)
                {
                    return column;
                }
            }

            return null;
        }
    }

    /// <summary>
    /// A typed column; its values come back as DataType, an empty value as DBNull.
    /// </summary>
    public class UltraDataColumn
    {
        public UltraDataColumn(string key)
        {
            Column = new DataColumn(key, typeof(string));
        }

        public Type DataType
        {
            get { return Column.DataType; }
            set { Column.DataType = value; }
        }

        public object DefaultValue
        {
            get { return Column.DefaultValue; }
            set { Column.DefaultValue = value; }
        }

        /// <summary>
        /// True keeps the user from editing the column in a grid; code may still write it.
        /// </summary>
        public DefaultableBoolean ReadOnly { get; set; }

        internal DataColumn Column { get; }
    }

    /// <summary>
    /// The rows of the data source, in the order they were added.
    /// </summary>
    public class UltraDataRowsCollection : IEnumerable<UltraDataRow>
    {
        private readonly DataTable m_table;

        internal UltraDataRowsCollection(DataTable table)
        {
            m_table = table;
        }

        public UltraDataRow Add()
        {
            DataRow row = m_table.NewRow();
            m_table.Rows.Add(row);
            return new UltraDataRow(row);
        }

        /// <summary>
        /// Adds a row whose cells take the values in column order.
        /// </summary>
        public UltraDataRow Add(object[] cellValues)
        {
            return new UltraDataRow(m_table.Rows.Add(cellValues));
        }

        public void Clear()
        {
            m_table.Clear();
        }

        public IEnumerator<UltraDataRow> GetEnumerator()
        {
            foreach (DataRow row in m_table.Rows)
            {
                yield return new UltraDataRow(row);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// One row of the data source; cells are read and written by column key.
    /// </summary>
    public class UltraDataRow
    {
        private readonly DataRow m_row;

        internal UltraDataRow(DataRow row)
        {
            m_row = row;
        }

        public object this[string columnKey]
        {
            get { return m_row[columnKey]; }
            set { m_row[columnKey] = value ?? DBNull.Value; }
        }
    }
}
