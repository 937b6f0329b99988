using System;

namespace ValreVex.AutoLoadPlus
{
    /// <summary>
    /// What saving a settings dialog asks of the main form.
    /// </summary>
    public enum EditorSaveResult
    {
        /// <summary>Nothing more than marking the unit changed.</summary>
        Default
    }

    /// <summary>
    /// A dialog that edits the settings of one unit: the main form loads it, shows it, and saves it on OK.
    /// </summary>
    /// <typeparam name="T">the type of unit the dialog edits.</typeparam>
    public interface IEditorDialog<T>
    {
        /// <summary>
        /// The main form, set before LoadSettings.
        /// </summary>
        MainForm MainForm { get; set; }

        /// <summary>
        /// Copies the unit's settings into the dialog.
        /// </summary>
        void LoadSettings(T unit, NetworkManager networkManager);

        /// <summary>
        /// Writes the dialog's settings back into the unit.
        /// </summary>
        EditorSaveResult SaveSettings(T unit);
    }

    /// <summary>
    /// A dialog whose settings are saved whatever it returns.
    /// </summary>
    public interface IIgnoreDialigResult
    {
    }

    /// <summary>
    /// A dialog that needs a minimum firmware version in the unit.
    /// </summary>
    public interface IHasMinimumVersion
    {
        /// <summary>
        /// The oldest firmware version the dialog works with.
        /// </summary>
        Version MinimumVersion { get; }
    }

    /// <summary>
    /// A dialog after which the channel grid is reloaded.
    /// </summary>
    public interface IRequiresChannelEditorRefresh
    {
    }
}
