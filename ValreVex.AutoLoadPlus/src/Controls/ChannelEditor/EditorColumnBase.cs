using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Controls.ChannelEditor
{
    #region Delegates

    /// <summary>
    /// Reads a column's cell value from a channel.
    /// </summary>
    delegate object ReadValueHandler<TChannel>(TChannel channel);

    /// <summary>
    /// Writes a column's cell value into a channel.
    /// </summary>
    delegate void UpdateHandler<TChannel, TValue>(TChannel channel, TValue value);

    /// <summary>
    /// Gives a read-only cell value from the zero-based channel index alone.
    /// </summary>
    delegate object ReadOnlyValueHandler(int channel);

    /// <summary>
    /// Decides from the value of another cell in the row whether a cell may be edited.
    /// </summary>
    delegate bool CellEnabledEvaluator(object value);

    #endregion

    #region Interfaces

    /// <summary>
    /// A column of the channel grid: its key, the tabs that show it and how a cell gets its value.
    /// </summary>
    interface IEditorColumn
    {
        string ColumnKey { get; }

        ReadOnlyCollection<string> AllowedTabs { get; }

        bool SupportsArc16 { get; }

        Collection<CellEnableDefinition> CellEnableDefinitions { get; }

        object ReadValue(ArcUnit unit, int channel);

        void ToggleEnabled(UltraGridCell cell);
    }

    /// <summary>
    /// A column whose edited cell value is written back to the unit.
    /// </summary>
    interface IUpdatableColumn
    {
        void Update(ArcUnit unit, int channel, object value);
    }

    /// <summary>
    /// A column whose cell button opens a pop-up editor.
    /// </summary>
    interface IRequiresEditorDialog
    {
        void Edit(IWin32Window owner, UltraGrid grid, UltraGridCell cell, ArcUnit unit);
    }

    /// <summary>
    /// Marks a column after whose edit the whole grid is read from the unit again.
    /// </summary>
    interface IReloadOnChange
    {
    }

    /// <summary>
    /// Marks a column whose cells show their palette colour as back colour.
    /// </summary>
    interface IColorColumn
    {
    }

    /// <summary>
    /// Marks a column whose edit hides or shows its row.
    /// </summary>
    interface IUpdatesHiddenChannels
    {
    }

    #endregion

    /// <summary>
    /// Base of the grid columns: key, tabs, ArC-16 support and the rules that enable its cells.
    /// </summary>
    abstract class EditorColumnBase : IEditorColumn
    {
        protected EditorColumnBase(string columnKey, bool supportsArc16, params string[] tabs)
        {
            ColumnKey = columnKey;
            SupportsArc16 = supportsArc16;
            AllowedTabs = Array.AsReadOnly(tabs);
            CellEnableDefinitions = new Collection<CellEnableDefinition>();
        }

        public string ColumnKey { get; private set; }

        public ReadOnlyCollection<string> AllowedTabs { get; private set; }

        public bool SupportsArc16 { get; private set; }

        public Collection<CellEnableDefinition> CellEnableDefinitions { get; private set; }

        public abstract object ReadValue(ArcUnit unit, int channel);

        /// <summary>
        /// Enables the cell while every rule holds and disables it otherwise; a column without rules
        /// leaves its cells as they are.
        /// </summary>
        public void ToggleEnabled(UltraGridCell cell)
        {
            if (CellEnableDefinitions.Count > 0)
            {
                cell.Activation = CellEnableDefinitions.All(definition => definition.Evaluate(cell)) ? Activation.AllowEdit : Activation.Disabled;
            }
        }
    }

    /// <summary>
    /// A channel column edited through a pop-up that the cell button opens.
    /// </summary>
    abstract class ExternalEditorColumnBase<TChannel, TValue> : ChannelColumn<TChannel, TValue>, IRequiresEditorDialog where TChannel : class
    {
        protected ExternalEditorColumnBase(string columnKey, ReadValueHandler<TChannel> readValueHandler, UpdateHandler<TChannel, TValue> updateHandler, bool supportsArc16, params string[] tabs)
            : base(columnKey, readValueHandler, updateHandler, supportsArc16, tabs)
        {
        }

        protected ExternalEditorColumnBase(string columnKey, ReadValueHandler<TChannel> readValueHandler, UpdateHandler<TChannel, TValue> updateHandler, params string[] tabs)
            : base(columnKey, readValueHandler, updateHandler, tabs)
        {
        }

        /// <summary>
        /// Opens the pop-up at the cell and puts the edited value into the cell on OK.
        /// </summary>
        public abstract void Edit(IWin32Window owner, UltraGrid grid, UltraGridCell cell, ArcUnit unit);
    }
}
