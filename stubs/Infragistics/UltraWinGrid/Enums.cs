// Stand-in for the Infragistics UltraWinGrid enumerations the code sets; ColumnStyle, Activation
// and Nullable carry behaviour, the others are appearance settings accepted and ignored.
namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// How a column's cells are shown and edited.
    /// </summary>
    public enum ColumnStyle
    {
        Default,
        DropDown,
        DropDownList,
        EditButton,
        Time,
        Button,
        CheckBox
    }

    /// <summary>
    /// What the user may do with a cell, from most to least allowed.
    /// </summary>
    public enum Activation
    {
        AllowEdit,
        NoEdit,
        Disabled
    }

    /// <summary>
    /// What an emptied cell stores: DBNull by default, "" with EmptyString.
    /// </summary>
    public enum Nullable
    {
        Automatic,
        EmptyString
    }

    /// <summary>
    /// When cell buttons are shown (ignored: always).
    /// </summary>
    public enum ButtonDisplayStyle
    {
        Always
    }

    /// <summary>
    /// Column fitting (ignored: columns always fill the grid width).
    /// </summary>
    public enum AutoFitStyle
    {
        ResizeAllColumns
    }

    /// <summary>
    /// Column moving (ignored).
    /// </summary>
    public enum AllowColMoving
    {
        NotAllowed
    }

    /// <summary>
    /// Column sizing (ignored).
    /// </summary>
    public enum AllowColSizing
    {
        None
    }

    /// <summary>
    /// Column swapping (ignored).
    /// </summary>
    public enum AllowColSwapping
    {
        NotAllowed
    }

    /// <summary>
    /// Row summaries (ignored).
    /// </summary>
    public enum AllowRowSummaries
    {
        False
    }

    /// <summary>
    /// Cell click behaviour (ignored: a click starts editing).
    /// </summary>
    public enum CellClickAction
    {
        EditAndSelectText
    }

    /// <summary>
    /// Row sizing (ignored).
    /// </summary>
    public enum RowSizing
    {
        Fixed
    }

    /// <summary>
    /// Row selection (ignored: single).
    /// </summary>
    public enum SelectType
    {
        Single
    }

    /// <summary>
    /// Scroll bounds (ignored).
    /// </summary>
    public enum ScrollBounds
    {
        ScrollToFill,
        ScrollToLastItem
    }

    /// <summary>
    /// Scroll style (ignored).
    /// </summary>
    public enum ScrollStyle
    {
        Immediate
    }

    /// <summary>
    /// When edits reach the data source (ignored: on leaving the cell or on UpdateData).
    /// </summary>
    public enum UpdateMode
    {
        OnUpdate
    }
}
