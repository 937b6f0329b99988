using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Macros;

namespace ValreVex.AutoLoadPlus.Macros
{
    /// <summary>
    /// User control for displaying the code within an <see cref="ArcPlusMacro"/> object.
    /// This control does not show the actual bytes, but rather the commands contained
    /// within those bytes.
    /// </summary>
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance",
        Justification = "Just because WinForms..." )]
    public partial class MacroCodeViewer : UserControl, IMacroCodeViewer
    {
        #region Properties
        /// <summary>
        /// Gets whether or not this instance is dirty, e.g. contains unsaved changes.
        /// </summary>
        [Browsable( false )]
        public bool Dirty
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the macro loaded into the control.
        /// </summary>
        [Browsable( false )]
        public ArcPlusMacro Macro
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the command for the currently selected line (or null, if none).
        /// </summary>
        [Browsable( false )]
        public IMacroCommand SelectedMacroCommand
        {
            get
            {
                return this.lstCode.SelectedItem as IMacroCommand;
            }
        }

        /// <summary>
        /// Gets whether or not the last line (bottom line) is selected.
        /// </summary>
        [Browsable( false )]
        public bool LastLineSelected
        {
            get
            {
                return this.lstCode.SelectedIndex == this.lstCode.Items.Count - 1;
            }
        }

        /// <summary>
        /// Gets whether or not a blank line is selected.
        /// </summary>
        [Browsable( false )]
        public bool BlankLineSelected
        {
            get
            {
                IMacroCommand selectedLine = this.SelectedMacroCommand;

                return selectedLine != null && selectedLine.CommandType == MacroCommandType.Blank;
            }
        }

        /// <summary>
        /// Gets whether or not the first line (top line) is selected.
        /// </summary>
        [Browsable( false )]
        public bool FirstLineSelected
        {
            get
            {
                return this.lstCode.SelectedIndex == 0;
            }
        }

        /// <summary>
        /// Gets whether or not the paste operation is valid for the current state of the 
        /// clipboard.
        /// </summary>
        [Browsable( false )]
        public bool CanPaste
        {
            get
            {
                // The clipboard format is the control's type name, so only lines copied from this
                // kind of control can be pasted.
                return this.SelectedMacroCommand != null
                    && Clipboard.ContainsData( this.GetType().ToString() );
            }
        }

        /// <summary>
        /// Gets whether or not the currently selected line can be 
        /// moved down.
        /// </summary>
        [Browsable( false )]
        public bool SelectedLineCanMoveDown
        {
            get
            {
                bool result = true;

                if ( this.LastLineSelected )
                {
                    result = false;
                }
                else if ( this.lstCode.SelectedIndex == this.lstCode.Items.Count - 2 )
                {
                    // The next-to-last line cannot move down onto the trailing blank line. This
                    // keeps the blank as the last entry.
                    if ( ( ( IMacroCommand ) this.lstCode.Items[this.lstCode.Items.Count - 1] ).CommandType
                        == MacroCommandType.Blank )
                    {
                        result = false;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Gets whether or not the macro is full, e.g. all 100 lines
        /// are populated.
        /// </summary>
        [Browsable( false )]
        public bool MacroFull
        {
            get
            {
                // 100 is the line capacity also used by LoadMacro when deciding whether to add the
                // trailing blank.
                return this.m_macroCommands.Count == 100;
            }
        }
        #endregion

        #region Fields
        List<IMacroCommand> m_macroCommands = new List<IMacroCommand>();
        #endregion

        #region Constructor
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        public MacroCodeViewer()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Public API
        /// <summary>
        /// Gets a list of strings, each one representing a display version of the currently-loaded 
        /// macro.
        /// </summary>
        /// <returns>generic List of strings</returns>
        public IList<string> GetMacroLineText()
        {
            List<string> result = new List<string>();

            // Only the lines before the first blank are returned. The trailing blank and anything
            // after a gap are left out.
            foreach ( var line in this.m_macroCommands )
            {
                if ( line.CommandType == MacroCommandType.Blank )
                {
                    //blank - we're done here
                    break;
                }
                else
                {
                    result.Add( line.ToString() );
                }
            }

            return result;
        }

        /// <summary>
        /// Selects the last line in the list.
        /// </summary>
        public void SelectLastLine()
        {
            this.lstCode.SelectedIndex = this.lstCode.Items.Count - 1;
        }

        /// <summary>
        /// Updates the <see cref="IMacroCommand"/> object for the 
        /// currently selected line.
        /// </summary>
        /// <param name="newValue">new value to assign to the selected line</param>
        public void UpdateSelectedLine( IMacroCommand newValue )
        {
            // The replacement is appended to the end of the list. Its position is only correct
            // after a LoadMacro or ReloadMacro sorts by LineNumber, and until then Save writes by
            // LineNumber, not by list position.
            this.m_macroCommands.Remove( this.SelectedMacroCommand );
            this.m_macroCommands.Add( newValue );
            this.Dirty = true;
        }

        /// <summary>
        /// Returns the index of a blank line that has a command after it, or -1 if every blank is
        /// trailing. For example, with commands at 0, 1 and 3 and a blank at 2, this returns 2.
        /// With a blank at 2 and nothing after it, it returns -1.
        /// </summary>
        private int FindExtraBlank()
        {
            int extraBlank = -1;
            bool problem = false;

            for ( int index = 0; index < this.m_macroCommands.Count; index++ )
            {
                if ( this.m_macroCommands[index].CommandType == MacroCommandType.Blank )
                {
                    // Tracks the most recent blank seen, so the reported index is the last blank
                    // before the first command that follows it.
                    extraBlank = index;
                }
                else
                {
                    if ( extraBlank >= 0 )
                    {
                        problem = true;
                        break;
                    }
                }
            }

            if ( !problem )
            {
                return -1;
            }
            else
            {
                return extraBlank;
            }
        }

        /// <summary>
        /// Saves the visible macro commands to the <see cref="ArcPlusMacro"/> 
        /// that was originally loaded into this control.
        /// </summary>
        /// <returns>true, if saved.  false, if there were issues and the
        /// save aborted</returns>
        public bool Save()
        {
            if ( this.Macro == null )
            {
                throw new InvalidOperationException(
                    "Macro is null" );
            }

            {
                // Blank lines in the middle of the macro are refused. Loading stops at the first
                // blank, so any commands after a gap would be lost on the next load.
                int index = this.FindExtraBlank();
                if ( index >= 0 )
                {
                    MessageBox.Show( this, string.Format(
                        "Unable to save macro. Blank line found at line {0}.",
                        index + 1 ),
                        "Macro Editor",
                        MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return false;
                }
            }

            // Clear first so that lines left over from a longer previous version do not survive.
            // Each command is then written to the slot given by its LineNumber.
            this.Macro.Clear();
            foreach ( var command in this.m_macroCommands )
            {
                this.Macro.Lines[command.LineNumber].Code = command.GetBytes();
            }

            this.Dirty = false;

            return true;
        }

        /// <summary>
        /// Loads a macro from the device into the control.
        /// </summary>
        /// <param name="macro">macro object to load</param>
        public void LoadMacro( ArcPlusMacro macro )
        {
            this.Dirty = false;
            this.Macro = macro;

            this.m_macroCommands.Clear();
            foreach ( var line in macro.Lines )
            {
                // Loading stops at the first blank line, so anything stored after a gap on the
                // device is not shown.
                if ( line.IsBlank )
                {
                    //blank, we're done
                    break;
                }
                this.m_macroCommands.Add( CommandFactory.Create( macro, line.Code, line.LineNumber ) );
            }

            this.LoadMacro();
        }

        private void LoadMacro()
        {
            //populate list from the macro commands - this will also
            //add in the blank line
            this.lstCode.Items.Clear();
            // Sort by LineNumber so that list position, list box index and line number line up.
            // MoveLine and the selection logic depend on this.
            this.m_macroCommands.Sort(
                ( a, b ) =>
                {
                    return a.LineNumber.CompareTo( b.LineNumber );
                } );
            // An empty macro still shows one blank line at line 0, so there is always something
            // that can be selected for inserting or pasting.
            if ( this.m_macroCommands.Count == 0 )
            {
                this.m_macroCommands.Add(
                    CommandFactory.Create( this.Macro, MacroCommandType.Blank, 0 ) );
            }
            else if ( this.m_macroCommands.Count < 100
                && this.m_macroCommands[this.m_macroCommands.Count - 1].CommandType != MacroCommandType.Blank )
            {
                this.m_macroCommands.Add(
                    CommandFactory.Create( this.Macro, MacroCommandType.Blank,
                        this.m_macroCommands[this.m_macroCommands.Count - 1].LineNumber + 1 ) );
            }

            foreach ( var command in this.m_macroCommands )
            {
                this.lstCode.Items.Add( command );
            }
        }

        /// <summary>
        /// Reloads the macro from the commands, keeping the selection location
        /// (e.g. doesn't drop back to line 1)
        /// </summary>
        public void ReloadMacro()
        {
            // Suppress selection events while the list box is rebuilt. Clearing Items and
            // restoring the index would otherwise raise spurious SelectedLineChanged events.
            this.m_ignoreSelectionChange = true;
            try
            {
                int selectedIndex = this.lstCode.SelectedIndex;
                this.LoadMacro();
                this.lstCode.SelectedIndex = selectedIndex;
            }
            finally
            {
                this.m_ignoreSelectionChange = false;
            }
        }

        /// <summary>
        /// Deletes the current line.
        /// </summary>
        public void DeleteSelectedLine()
        {
            this.AddRemoveLine( -1, lineNumber =>
            {
                this.m_macroCommands.Remove( this.SelectedMacroCommand );
            } );
        }

        /// <summary>
        /// Inserts a blank line at the currently-selected spot.
        /// </summary>
        public void InsertBlankLine()
        {
            this.AddRemoveLine( 1, lineNumber =>
            {
                this.m_macroCommands.Add(
                    CommandFactory.Create(
                        this.Macro, MacroCommandType.Blank, lineNumber ) );
            } );
        }

        delegate void AddRemoveLineHandler( int lineNumber );

        private void AddRemoveLine( int offset, AddRemoveLineHandler handler )
        {
            // Throws when nothing is selected. Callers must make sure a line is selected first.
            int startLine = this.SelectedMacroCommand.LineNumber;

            // Renumber before the handler runs. An inserted line then takes the freed startLine
            // without clashing, and a deleted line's number is already shifted when it is removed
            // by reference.
            this.RenumberLines( startLine, offset );
            handler( startLine );
            this.Dirty = true;
            this.ReloadMacro();
            this.OnSelectedLineChanged();
        }

        private void RenumberLines( int startIndex, int offset )
        {
            foreach ( var command in this.m_macroCommands )
            {
                if ( command.LineNumber >= startIndex )
                {
                    command.LineNumber += offset;
                }
            }

            // Both values are cast to byte, so an offset of -1 becomes 255. Adding 255 to a byte
            // target wraps round to the target minus one, which is how a delete shifts gotos down.
            this.MoveGotoLines( ( byte ) startIndex, ( byte ) offset );
        }

        /// <summary>
        /// Copies the current line to the clipboard so it can be pasted elsewhere.
        /// </summary>
        public void CopySelectedLine()
        {
            Clipboard.SetData( this.GetType().ToString(),
                this.SelectedMacroCommand.GetBytes() );
        }

        /// <summary>
        /// Adds the current line to the clipboard and removes it from the list.
        /// </summary>
        public void CutSelectedLine()
        {
            // Copy before delete, because the delete changes the selection that CopySelectedLine
            // reads.
            this.CopySelectedLine();
            this.DeleteSelectedLine();
        }

        /// <summary>
        /// Pastes a line from the clipboard.
        /// </summary>
        public void PasteLine()
        {
            if ( Clipboard.GetData( this.GetType().ToString() )
                is byte[] bytes )
            {
                // Captured here because the lambda runs after RenumberLines has shifted the
                // selected command. The pasted line takes the original number and pushes the rest
                // down.
                int startLine = this.SelectedMacroCommand.LineNumber;
                this.AddRemoveLine( 1, lineNumber =>
                {
                    this.m_macroCommands.Add( CommandFactory.Create(
                        this.Macro, bytes, startLine ) );
                } );
            }
        }

        /// <summary>
        /// Moves the current line up one.
        /// </summary>
        public void MoveLineUp()
        {
            this.MoveLine( -1 );
        }

        /// <summary>
        /// Moves the current line down one.
        /// </summary>
        public void MoveLineDown()
        {
            this.MoveLine( 1 );
        }

        private void MoveLine( int amount )
        {
            //fix up gotos
            this.SwapGotoLines( ( byte ) this.SelectedMacroCommand.LineNumber, ( byte ) ( this.SelectedMacroCommand.LineNumber + amount ) );

            //fix up line numbers
            int otherIndex = this.SelectedMacroCommand.LineNumber + amount;
            this.SelectedMacroCommand.LineNumber = otherIndex;
            // Swap the neighbour back by the opposite amount. This indexes the list by line
            // number, which relies on LoadMacro having sorted the commands so that position equals
            // line number.
            this.m_macroCommands[otherIndex].LineNumber -= amount;

            this.Dirty = true;
            this.ReloadMacro();

            // Set after ReloadMacro, and outside its suppression, so SelectedLineChanged fires and
            // the selection follows the moved line. ReloadMacro alone would leave it on the old
            // index.
            this.lstCode.SelectedIndex = otherIndex;
        }

        /// <summary>
        /// Swaps the goto lines in the macro (e.g. if a goto points to <paramref name="a"/>,
        /// it becomes <paramref name="b"/> and vice versa).
        /// </summary>
        public void SwapGotoLines( byte a, byte b )
        {
            this.AdjustGotoLines( t =>
            {
                return ( t == a || t == b );
            }, t =>
            {
                // Only called for targets equal to a or b, so anything that is not a maps to a.
                return t == a ? b : a;
            } );
        }

        /// <summary>
        /// Moves all goto lines (e.g. goto line 10 becomes goto line 11) from the specific 
        /// <paramref name="startIndex"/>, adding (or subtracting) the amount specified 
        /// in <paramref name="offset"/>.
        /// </summary>
        public void MoveGotoLines( byte startIndex, byte offset )
        {
            this.AdjustGotoLines( t =>
            {
                return t >= startIndex;
            }, t =>
            {
                return ( byte ) ( t + offset );
            } );
        }

        delegate bool GotoLineAdjustmentQualifier( byte target );
        delegate byte GotoLineAdjustmentResult( byte target );

        void AdjustGotoLines( GotoLineAdjustmentQualifier qualifier, GotoLineAdjustmentResult action )
        {
            // The Yes/No prompt appears only once per adjustment, and only if at least one goto
            // matches. Answering No leaves every goto unchanged, while line numbers are still
            // changed by the caller.
            bool asked = false;

            foreach ( IMacroParameterValue<byte> gotoLine in this.FindAllGotoParameters() )
            {
                byte oldValue = gotoLine.Value;
                if ( qualifier( oldValue ) )
                {
                    if ( !asked )
                    {
                        if ( MessageBox.Show( this, "Update goto references?",
                            "Macro Editor", MessageBoxButtons.YesNo )
                            == DialogResult.No )
                        {
                            return;
                        }

                        asked = true;
                    }

                    gotoLine.Value = action( oldValue );
                }
            }
        }

        IEnumerable<IMacroParameterValue<byte>> FindAllGotoParameters()
        {
            List<IMacroParameterValue<byte>> result = new List<IMacroParameterValue<byte>>();

            foreach ( var command in this.m_macroCommands )
            {
                IMacroParameterValue<byte> value =
                    command.FindParameter( ParameterType.LineNumber )
                    as IMacroParameterValue<byte>;
                if ( value != null )
                {
                    result.Add( value );
                }
            }

            return result;
        }
        #endregion

        #region Selected Line
        bool m_ignoreSelectionChange;

        private void lstCode_SelectedIndexChanged( object sender, EventArgs e )
        {
            if ( !this.m_ignoreSelectionChange )
            {
                this.OnSelectedLineChanged();
            }
        }
        private void lstCode_MouseDown( object sender, MouseEventArgs e )
        {
            if ( e.Button == MouseButtons.Right )
            {
                // A right click selects the line under the cursor before any context menu acts on
                // it. IndexFromPoint gives -1 below the last item, which clears the selection.
                this.lstCode.SelectedIndex = this.lstCode.IndexFromPoint( e.Location );
            }
        }
        /// <summary>
        /// Raised when the selected line changes.
        /// </summary>
        public event EventHandler SelectedLineChanged;
        /// <summary>
        /// Raises the <see cref="SelectedLineChanged"/> event.
        /// </summary>
        protected void OnSelectedLineChanged()
        {
            if ( this.SelectedLineChanged != null )
            {
                this.SelectedLineChanged( this, EventArgs.Empty );
            }
        }
        #endregion
    }
}
