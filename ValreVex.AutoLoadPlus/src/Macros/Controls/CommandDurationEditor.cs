using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using ValreVex.RemoteControls.ArcPlus.Macros;
using ValreVex.Core.UI;

namespace ValreVex.AutoLoadPlus.Macros.Controls
{
    /// <summary>
    /// Editor for macro parameters of type <see cref="TimeSpan"/>
    /// with prefix for.
    /// </summary>
    [MacroParameterType(ParameterType.CommandDuration, Prefix = "for")]
    public partial class CommandDurationEditor : UserControl,
        IParameterEditor
    {
        #region Properties

        /// <summary>
        /// Gets the <see cref="IMacroParameter"/> for this editor.
        /// </summary>
        public IMacroParameter MyParameter { get; private set; }

        #endregion

        #region Fields

        /// <summary>
        /// The minimum timespan to be used in duration related macros
        /// </summary>
        private TimeSpan m_minimum = TimeSpan.FromMilliseconds( 50 );

        /// <summary>
        /// The maximum timespan to be used in duration related macros
        /// </summary>
        private TimeSpan m_maximum = TimeSpan.FromMinutes( 5 );

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandDurationEditor"/> class.
        /// </summary>
        public CommandDurationEditor()
        {
            // Min and max are set after the 1 second initial value, which lies inside both bounds,
            // so the starting value never falls outside the range.
            this.InitializeComponent();
            this.tseValue.Value = TimeSpan.FromSeconds( 1 );
            this.tseValue.MinValue = m_minimum;
            this.tseValue.MaxValue = m_maximum;
        }

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        /// <param name="myParameter">
        /// The <see cref="IMacroParameter"/> that this editor
        /// is bound to.
        /// </param>
        public CommandDurationEditor( IMacroParameter myParameter ) : this()
        {
            this.MyParameter = myParameter;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Read the value of the underlying symbol into the UI.
        /// </summary>
        public void ReadParameter()
        {
            // TimeSpan.Zero in the parameter means "use the default". Any other value turns on the
            // editor and is clamped to the 50 ms to 5 minute range.
            TimeSpan timeSpan = ( (IMacroParameterValue<TimeSpan>)this.MyParameter ).Value;

            // Zero leaves the checkbox unchecked and tseValue unchanged, so a later WriteParameter
            // writes Zero back.
            if ( timeSpan == TimeSpan.Zero )
            {
                this.chkEnable.Checked = false;
                return;
            }

            // A stored value outside the range is clamped before display, for example 10 ms shows
            // as 50 ms and 7 minutes shows as 5 minutes. Saving without edits then writes the
            // clamped value.
            if ( timeSpan < this.m_minimum )
            {
                timeSpan = this.m_minimum;
            }
            if ( timeSpan > this.m_maximum )
            {
                timeSpan = this.m_maximum;
            }

            // The checkbox is set before the value so that CheckedChanged shows tseValue and hides
            // the "(default)" text.
            this.chkEnable.Checked = true;
            this.tseValue.TimeSpan = timeSpan;
        }

        /// <summary>
        /// Write the UI value into the underlying symbol.
        /// </summary>
        public void WriteParameter()
        {
            ( (IMacroParameterValue<TimeSpan>)this.MyParameter ).Value =
                this.chkEnable.Checked ? this.tseValue.TimeSpan : TimeSpan.Zero;
        }

        /// <summary>
        /// Does nothing.
        /// </summary>
        /// <param name="message"></param>
        /// <returns><c>true</c></returns>
        public bool IsValid( out String message )
        {
            message = "";

            return true;
        }

        /// <summary>
        /// Sets the width .
        /// </summary>
        /// <param name="width">The width.</param>
        public void SetWidth( Int32 width )
        {
            // Both controls sit at the same location and only one is visible at a time, so they
            // share a width.
            this.tseValue.Width = width;
            this.txtDefault.Width = width;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the CheckedChanged event of the chkEnable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void chkEnable_CheckedChanged( object sender, EventArgs e )
        {
            // Unchecked shows the read-only "(default)" box in place of the time span editor.
            this.txtDefault.Visible = !this.chkEnable.Checked;
            this.tseValue.Visible = this.chkEnable.Checked;
        }

        /// <summary>
        /// Handles the ValidationError event of the tseValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinEditors.TimeSpanEditorValidationErrorEventArgs"/> instance containing the event data.</param>
        private void tseValue_ValidationError( object sender,
            TimeSpanEditorValidationErrorEventArgs e )
        {
            // With no prompt, an out-of-range entry is replaced in silence. Above the maximum it
            // becomes 5 minutes, and any other reason becomes 50 ms.
            e.PromptUser = false;
            switch ( e.Reason )
            {
                case TimeSpanEditorInvalidValueReason.GreaterThanMax:
                    this.tseValue.Value = this.tseValue.MaxValue;
                    break;
                default:
                    this.tseValue.Value = this.tseValue.MinValue;
                    break;
            }
        }

        #endregion
    }
}
