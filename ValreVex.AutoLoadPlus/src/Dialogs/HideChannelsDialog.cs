/*
 * Shows each channel of a unit as its 1-based number and meter label, ticked when hidden, and
 * SaveSettings writes each tick back by index. The dialog changes nothing in the unit until
 * SaveSettings is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs
{
    /// <summary>
    /// Lets the user tick the channels of a unit to hide.
    /// </summary>
    public class HideChannelsDialog : Form
    {
        private CheckedListBox clbChannels;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog with a unit's channels, the hidden ones ticked.
        /// </summary>
        public HideChannelsDialog(ArcPlusUnit unit)
        {
            InitializeComponent();
            for (int channel = 0; channel < unit.ChannelCount; channel++)
            {
                // A channel whose meter is not an ArcPlusMeterChannel gets an empty label; channel
                // 0 shows as "1: label".
                ArcPlusMeterChannel meter = unit.MeterChannels[channel] as ArcPlusMeterChannel;
                clbChannels.Items.Add(string.Format("{0}: {1}", channel + 1, meter == null ? string.Empty : meter.Label), unit.IsChannelHidden(channel));
            }
        }

        /// <summary>
        /// Writes the ticks into the unit.
        /// </summary>
        public void SaveSettings(ArcPlusUnit unit)
        {
            // Row i is channel i, as filled by the constructor.
            for (int channel = 0; channel < clbChannels.Items.Count; channel++)
            {
                unit.SetChannelHidden(channel, clbChannels.GetItemChecked(channel));
            }
        }

        /// <summary>
        /// OK and Cancel both carry DialogResults, so closing needs no handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.clbChannels = new CheckedListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // clbChannels
            // 
            this.clbChannels.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.clbChannels.CheckOnClick = true;
            this.clbChannels.Location = new Point(12, 12);
            this.clbChannels.Name = "clbChannels";
            this.clbChannels.Size = new Size(260, 304);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(116, 326);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(197, 326);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // HideChannelsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 361);
            this.Controls.AddRange(new Control[] { this.clbChannels, this.btnOK, this.btnCancel });
            this.MinimizeBox = false;
            this.Name = "HideChannelsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Hide Channels";
            this.ResumeLayout(false);
        }
    }
}
