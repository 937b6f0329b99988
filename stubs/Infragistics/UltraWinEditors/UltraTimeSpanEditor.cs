// Stand-in for the Infragistics UltraTimeSpanEditor, built on a TextBox showing hh:mm:ss.fff
// (hours may pass 24); an entry out of range or unreadable raises ValidationError.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// Why an entry was refused.
    /// </summary>
    public enum TimeSpanEditorInvalidValueReason
    {
        CouldNotParse,
        LessThanMin,
        GreaterThanMax
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// Handles ValidationError.
    /// </summary>
    public delegate void TimeSpanEditorValidationErrorHandler(object sender, TimeSpanEditorValidationErrorEventArgs e);

    /// <summary>
    /// A refused entry; a handler usually sets PromptUser to false and puts a value in range.
    /// </summary>
    public class TimeSpanEditorValidationErrorEventArgs : EventArgs
    {
        public TimeSpanEditorValidationErrorEventArgs(TimeSpanEditorInvalidValueReason reason)
        {
            Reason = reason;
        }

        public TimeSpanEditorInvalidValueReason Reason { get; }

        public bool PromptUser { get; set; } = true;
    }

    /// <summary>
    /// Edits a time span between MinValue and MaxValue.
    /// </summary>
    public class UltraTimeSpanEditor : TextBox, ISupportInitialize
    {
        private TimeSpan m_value;

        public event TimeSpanEditorValidationErrorHandler ValidationError;

        public TimeSpan MinValue { get; set; } = TimeSpan.Zero;
        public TimeSpan MaxValue { get; set; } = TimeSpan.MaxValue;
        public bool SpinButtonVisible { get; set; }

        /// <summary>
        /// The span shown; setting it is not checked against the range.
        /// </summary>
        public TimeSpan Value
        {
            get
            {
                return TimeSpan;
            }

            set
            {
                m_value = value;
                Text = string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:mm\\:ss\\.fff}", (int)value.TotalHours, value);
            }
        }

        /// <summary>
        /// The entered span when it is readable and in range, else the last good one.
        /// </summary>
        public TimeSpan TimeSpan
        {
            get
            {
                TimeSpan entered;
                return Check(out entered) == null ? entered : m_value;
            }

            set
            {
                Value = value;
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            TimeSpan entered;
            TimeSpanEditorInvalidValueReason? reason = Check(out entered);
            if (reason == null)
            {
                Value = entered;
                return;
            }

            TimeSpanEditorValidationErrorEventArgs args = new TimeSpanEditorValidationErrorEventArgs(reason.Value);
            ValidationError?.Invoke(this, args);
            if (args.PromptUser)
            {
                MessageBox.Show(this, string.Format("Enter a time between {0} and {1}.", MinValue, MaxValue), "Time", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Value = m_value;
            }
        }

        /// <summary>
        /// Reads [[h:]m:]s[.fff] from the text; null when it is readable and in range.
        /// </summary>
        private TimeSpanEditorInvalidValueReason? Check(out TimeSpan entered)
        {
            entered = TimeSpan.Zero;
            double seconds = 0;
            foreach (string part in Text.Split(':'))
            {
                double number;
                if (!double.TryParse(part, NumberStyles.Float, CultureInfo.InvariantCulture, out number) || number < 0)
                {
                    return TimeSpanEditorInvalidValueReason.CouldNotParse;
                }

                seconds = (seconds * 60) + number;
            }

            entered = TimeSpan.FromSeconds(Math.Min(seconds, TimeSpan.MaxValue.TotalSeconds - 1));
            if (entered < MinValue)
            {
                return TimeSpanEditorInvalidValueReason.LessThanMin;
            }

            return entered > MaxValue ? TimeSpanEditorInvalidValueReason.GreaterThanMax : (TimeSpanEditorInvalidValueReason?)null;
        }
    }
}
