// Stand-in for the Infragistics UltraWinGrid cell events.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Handles an event about one cell.
    /// </summary>
    public delegate void CellEventHandler(object sender, CellEventArgs e);

    /// <summary>
    /// Handles BeforeCellUpdate.
    /// </summary>
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);

    /// <summary>
    /// Names the cell an event is about.
    /// </summary>
    public class CellEventArgs : System.EventArgs
    {
        public CellEventArgs(UltraGridCell cell)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; }
    }

    /// <summary>
    /// An edit about to be written: NewValue is already of the column's type; Cancel keeps the
    /// old value.
    /// </summary>
    public class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue)
        {
            Cell = cell;
            NewValue = newValue;
        }

        public UltraGridCell Cell { get; }

        public object NewValue { get; }
    }
}
