using System;
using System.Windows.Forms;

using ValreVex.RemoteControls.ArcPlus.Macros;
using ValreVex.Core.UI;

namespace ValreVex.AutoLoadPlus.Macros.Controls
{
    /// <summary>
    /// A command parameter editor for <see cref="DateTime"/> values.
    /// </summary>
    [MacroParameterType(
        ValreVex.RemoteControls.ArcPlus.Macros.ParameterType.Date )]
    public partial class DateEditor : UserControl, IParameterEditor
    {
        #region Properties

        /// <summary>
        /// Gets the <see cref="IMacroParameter"/> for this editor.
        /// </summary>
        public IMacroParameter MyParameter { get; private set; }

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public DateEditor()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        /// <param name="myParameter">
        /// The <see cref="IMacroParameter"/> that this editor
        /// is bound to.
        /// </param>
        public DateEditor( IMacroParameter myParameter ) : this()
        {
            this.MyParameter = myParameter;
            // Today's date is the starting value. ReadParameter keeps it when the stored date
            // falls outside the picker's range.
            dtpValue.Value = DateTime.Now.Date;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Read the value of the underlying symbol into the UI.
        /// </summary>
        public void ReadParameter()
        {
            // Only a date within MinDate and MaxDate (1900-01-01 to 2155-12-31) is copied into the
            // picker, since setting Value outside that range throws. Any other stored date is
            // ignored.
            if ( ( (IMacroParameterValue<DateTime>)this.MyParameter ).Value >= this.dtpValue.MinDate &&
                ( (IMacroParameterValue<DateTime>)this.MyParameter ).Value <= this.dtpValue.MaxDate )
            {
                this.dtpValue.Value = ( (IMacroParameterValue<DateTime>)this.MyParameter ).Value;
            }
        }

        /// <summary>
        /// Write the UI value into the underlying symbol.
        /// </summary>
        public void WriteParameter()
        {
            ( (IMacroParameterValue<DateTime>)this.MyParameter ).Value = this.dtpValue.Value;
        }

        /// <summary>
        /// Determines whether the current value of the dtp date is valid.
        /// </summary>
        /// <param name="message">The message indicating the cause for validation failure.</param>
        /// <returns>
        /// 	<c>true</c> if the current value is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValid( out String message )
        {
            // Year below 2156 matches MaxDate of 2155-12-31. The message's upper bound is computed
            // as 2156-01-01 minus one day, which is the same date.
            bool valid = dtpValue.Value.Year >= 1900 &&
                dtpValue.Value.Year < 2156;
            message = valid ? "" :
                String.Format( "Date must be between {0} and {1}.",
                    new DateTime( 1900, 1, 1 ),
                    new DateTime( 2156, 1, 1 ).AddDays( -1 ) );

            return valid;
        }

        /// <summary>
        /// Sets the width .
        /// </summary>
        /// <param name="width">The width.</param>
        public void SetWidth( Int32 width )
        {
            this.dtpValue.Width = width;
        }

        #endregion
    }
}
