/*
 * Builds a confirmation for a planned change of a meter channel's decimal places, listing which of
 * eight stored values would exceed the new limit. It only reports; the channel itself is not
 * changed here, and OK or Cancel is the caller's answer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs
{
    /// <summary>
    /// Asks the user to confirm a change of a meter channel's decimal places, which narrows the range
    /// of its limits and values to ±9999 / 10^places; lists the ones that would lie outside.
    /// </summary>
    internal class DecimalPlaceChangeDialog : Form
    {
        private Label lblMessage;
        private Button btnOK;
        private Button btnCancel;

        public DecimalPlaceChangeDialog(ArcPlusMeterChannel channel, int newDecimalPlaces)
        {
            InitializeComponent();
            // For example, 1 place gives 999.9 and 3 places gives 9.999.
            float limit = (float)Math.Round(9999 / Math.Pow(10, newDecimalPlaces), newDecimalPlaces);
            var values = new Dictionary<string, float>
            {
                { "Low critical limit", channel.Value2L }, { "Low warning limit", channel.Value1L },
                { "High warning limit", channel.Value1U }, { "High critical limit", channel.Value2U },
                { "Min value", channel.MinimumValue }, { "Max value", channel.MaximumValue },
                { "Graph min", channel.GraphLow }, { "Graph max", channel.GraphHigh }
            };
            // Values of exactly ±9999 are not listed; with 2 places (a limit of 99.99) a max value
            // of 150 is listed, while -9999 is not.
            IEnumerable<string> outside = values.Where(v => Math.Abs(v.Value) != 9999 && Math.Abs(v.Value) > limit).Select(v => "    " + v.Key + ": " + v.Value);
            // The "\n" breaks show as separate lines in the label, and the last line is empty when
            // nothing lies outside the range.
            lblMessage.Text = string.Format("Change the decimal places of channel {0} ({1}) from {2} to {3}?\nLimits and values must then lie between {4} and {5}.\n{6}",
                channel.ChannelNumber + 1, channel.Label, channel.DecimalPlaces, newDecimalPlaces, -limit, limit,
                outside.Any() ? "Outside that range now:\n" + string.Join("\n", outside) : string.Empty);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(360, 150);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(216, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(297, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // DecimalPlaceChangeDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 205);
            this.Controls.AddRange(new Control[] { this.lblMessage, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DecimalPlaceChangeDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Decimal Places";
            this.ResumeLayout(false);
        }
    }
}
