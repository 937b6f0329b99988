// Stand-in for the Infragistics UltraGridBand: the grid's columns, found by key.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The columns the grid shows for its data source.
    /// </summary>
    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
        }

        public string Key { get; }
        public int ColHeaderLines { get; set; }
        public ColumnsCollection Columns { get; } = new ColumnsCollection();
        public BandHeader Header { get; } = new BandHeader();
        public UltraGridOverride Override { get; } = new UltraGridOverride();
    }

    /// <summary>
    /// The band's caption header (appearance only).
    /// </summary>
    public class BandHeader
    {
        public Appearance Appearance { get; set; }
    }

    /// <summary>
    /// The columns of a band, found by key.
    /// </summary>
    public class ColumnsCollection : Collection<UltraGridColumn>
    {
        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = Find(key);
                if (column == null)
                {
                    throw new KeyNotFoundException("No column with key " + key);
                }

                return column;
            }
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn column in columns)
            {
                Add(column);
            }
        }

        internal UltraGridColumn Find(string key)
        {
            foreach (UltraGridColumn column in this)
            {
                if (column.Key == key)
                {
                    return column;
                }
            }

            return null;
        }
    }
}
