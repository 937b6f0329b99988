/*
 * Edits a time-of-day macro parameter with an up-down picker that shows hours and minutes.
 * ReadParameter turns the stored value's time of day into seconds, passes them through
 * ArcTime.GetDateTime and shows that result's time on today's date. WriteParameter adds the picked
 * time of day to ArcTime.ZeroDate, so only the time part is carried back.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ValreVex.RemoteControls.ArcPlus.Macros;
using ValreVex.RemoteControls.ArcPlus.Protocol;

namespace ValreVex.AutoLoadPlus.Macros.Controls
{
    [MacroParameterType(ParameterType.Time)]
    public class TimeEditor : UserControl, IParameterEditor
    {
        private IContainer components;
        private DateTimePicker dtpValue;

        public IMacroParameter MyParameter { get; private set; }

        public TimeEditor()
        {
            InitializeComponent();
        }

        public TimeEditor(IMacroParameter myParameter)
            : this()
        {
            MyParameter = myParameter;
        }

        #region IParameterEditor Members

        public void ReadParameter()
        {
            // Today's date only carries the time for the picker. WriteParameter drops it again and
            // uses ArcTime.ZeroDate instead.
            dtpValue.Value = System.DateTime.Now.Date.Add(
                ArcTime.GetDateTime((uint)((IMacroParameterValue<System.DateTime>)MyParameter).Value.TimeOfDay.TotalSeconds).TimeOfDay);
        }

        public void WriteParameter()
        {
            ((IMacroParameterValue<System.DateTime>)MyParameter).Value = ArcTime.ZeroDate.Add(dtpValue.Value.TimeOfDay);
        }

        public bool IsValid(out string message)
        {
            message = "";
            // Every picked time is accepted, so the message is always empty.
            return true;
        }

        public void SetWidth(int width)
        {
            dtpValue.Width = width;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dtpValue = new DateTimePicker();
            this.SuspendLayout();
            // 
            // dtpValue
            // 
            this.dtpValue.CustomFormat = "HH:mm";
            this.dtpValue.Format = DateTimePickerFormat.Custom;
            this.dtpValue.Location = new Point(0, 0);
            this.dtpValue.Margin = new Padding(0);
            this.dtpValue.Name = "dtpValue";
            this.dtpValue.ShowUpDown = true;
            this.dtpValue.Size = new Size(56, 20);
            this.dtpValue.TabIndex = 0;
            // 
            // TimeEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.dtpValue);
            this.Name = "TimeEditor";
            this.Size = new Size(56, 20);
            this.ResumeLayout(false);
        }
    }
}
