namespace ValreVex.AutoLoadPlus.Macros
{
    /// <summary>
    /// The line operations and states of a macro's code view that the macro editor's toolbar uses.
    /// </summary>
    public interface IMacroCodeViewer
    {
        /// <summary>
        /// Whether the clipboard holds a line that can be pasted at the selected line.
        /// </summary>
        bool CanPaste { get; }

        /// <summary>
        /// Whether the last line is selected.
        /// </summary>
        bool LastLineSelected { get; }

        /// <summary>
        /// Whether the selected line is blank.
        /// </summary>
        bool BlankLineSelected { get; }

        /// <summary>
        /// Whether every line of the macro is used.
        /// </summary>
        bool MacroFull { get; }

        /// <summary>
        /// Copies the selected line to the clipboard and deletes it.
        /// </summary>
        void CutSelectedLine();

        /// <summary>
        /// Copies the selected line to the clipboard.
        /// </summary>
        void CopySelectedLine();

        /// <summary>
        /// Inserts the clipboard's line at the selected line.
        /// </summary>
        void PasteLine();

        /// <summary>
        /// Inserts a blank line at the selected line.
        /// </summary>
        void InsertBlankLine();

        /// <summary>
        /// Deletes the selected line.
        /// </summary>
        void DeleteSelectedLine();

        /// <summary>
        /// Moves the selected line up one.
        /// </summary>
        void MoveLineUp();

        /// <summary>
        /// Moves the selected line down one.
        /// </summary>
        void MoveLineDown();
    }
}
