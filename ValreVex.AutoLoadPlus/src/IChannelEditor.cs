using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus
{
    /// <summary>
    /// The main form's channel grid.
    /// </summary>
    public interface IChannelEditor
    {
        /// <summary>
        /// Shows the channels of a unit, or none.
        /// </summary>
        void LoadSettings(ArcUnit unit);

        /// <summary>
        /// Shows the channels of the unit shown again.
        /// </summary>
        void ReloadSettings();

        /// <summary>
        /// Commits the edit in progress to the unit.
        /// </summary>
        void UpdateGrid();
    }

    /// <summary>
    /// What the navigator has selected.
    /// </summary>
    public enum NavigatorSelectionType
    {
        /// <summary>Nothing.</summary>
        None,
        /// <summary>A category.</summary>
        Category,
        /// <summary>A connected ArC Plus.</summary>
        ConnectedArcPlus,
        /// <summary>An ArC Plus that is not connected.</summary>
        DisconnectedArcPlus,
        /// <summary>A connected ArC-16 sub-unit.</summary>
        ConnectedArc16,
        /// <summary>An ArC-16 sub-unit that is not connected.</summary>
        DisconnectedArc16
    }
}
