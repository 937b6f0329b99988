using System;
using ValreVex.RemoteControls.ArcPlus.Macros;

namespace ValreVex.AutoLoadPlus.Macros.Controls
{
    /// <summary>
    /// Reads a macro parameter's value into an editor's control, or writes it back.
    /// </summary>
    public delegate void ReadWriteParameterControlDelegate<TControl>(IMacroParameter parameter, TControl control);

    /// <summary>
    /// An editor control for one parameter of a macro command (made by ControlFactory).
    /// </summary>
    public interface IParameterEditor
    {
        /// <summary>
        /// The parameter edited.
        /// </summary>
        IMacroParameter MyParameter { get; }

        /// <summary>
        /// Shows the parameter's value.
        /// </summary>
        void ReadParameter();

        /// <summary>
        /// Writes the value shown into the parameter.
        /// </summary>
        void WriteParameter();

        /// <summary>
        /// Whether the value shown can be written; otherwise message says why.
        /// </summary>
        bool IsValid(out string message);

        /// <summary>
        /// Sets the width of the editing control.
        /// </summary>
        void SetWidth(int width);
    }

    /// <summary>
    /// A parameter editor that picks from a list, which may depend on an earlier parameter of the
    /// same command.
    /// </summary>
    public interface IDropDownEditor
    {
        /// <summary>
        /// The parameter edited.
        /// </summary>
        IMacroParameter MyParameter { get; }

        /// <summary>
        /// Whether the list depends on an earlier parameter, so it is loaded again when that one
        /// changes.
        /// </summary>
        bool DependsOnPredecessor { get; }

        /// <summary>
        /// Fills the list from the parameter's command and unit.
        /// </summary>
        void LoadList();

        /// <summary>
        /// Raised when the user picks another entry.
        /// </summary>
        event EventHandler SelectionChanged;
    }
}
