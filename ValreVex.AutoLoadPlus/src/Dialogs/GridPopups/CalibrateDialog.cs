/*
 * Polls one meter channel's reading over the unit's site connection every 500 ms, and sends the
 * value the input really has as a calibration write. Each tick first shows what the previous read
 * stored in m_reading, then queues and flushes a new read into that same object. The label
 * therefore shows the answer to the request made one tick earlier. Calibrate writes once and
 * closes with OK, and Close cancels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.IO;

namespace ValreVex.AutoLoadPlus.Dialogs.GridPopups
{
    /// <summary>
    /// Pop-up calibrating a meter channel on the unit: it shows the channel's live reading (the
    /// unit's value "MeterReading.&lt;channel&gt;", read twice a second), and Calibrate sends the
    /// value the input really has now ("MeterCalibrate.&lt;channel&gt;") straight to the unit, which
    /// scales the channel to match.
    /// </summary>
    internal class CalibrateDialog : Form
    {
        private readonly ArcPlusMeterChannel m_channel;
        /// <summary>
        /// Queued reads fill this object, and each tick reads it back with NaN as the default until
        /// a value has arrived.
        /// </summary>
        private readonly ArcData m_reading = new ArcData();
        private Label lblChannel;
        private Label lblReading;
        private Label lblValue;
        private NumericUpDown nudValue;
        private Button btnCalibrate;
        private Button btnClose;
        private Timer tmrRead;
        private System.ComponentModel.IContainer components;

        public CalibrateDialog(ArcPlusMeterChannel channel)
        {
            InitializeComponent();
            m_channel = channel;
            // Channel numbers are zero-based, so channel 0 is shown as "Channel 1".
            lblChannel.Text = string.Format("Channel {0}: {1}", channel.ChannelNumber + 1, channel.Label);
            nudValue.DecimalPlaces = channel.DecimalPlaces;
            // The allowed range is ±9999 / 10^places, so 0 places gives 9999, 2 places gives 99.99
            // and 3 places gives 9.999.
            nudValue.Maximum = (decimal)Math.Round(9999 / Math.Pow(10, channel.DecimalPlaces), channel.DecimalPlaces);
            nudValue.Minimum = -nudValue.Maximum;
        }

        private TcpConnection Connection
        {
            // The connection is reached through the channel's unit and that unit's site.
            get { return m_channel.MyUnit.MySite.Connection; }
        }

        /// <summary>
        /// Shows the reading last received and asks the unit for the next one.
        /// </summary>
        private void tmrRead_Tick(object sender, EventArgs e)
        {
            // Until the first reading arrives the value is NaN, and the label shows "-".
            float reading = m_reading.Get("MeterReading", m_channel.ChannelNumber, float.NaN);
            lblReading.Text = "Reading: " + (float.IsNaN(reading) ? "-" : reading.ToString("F" + m_channel.DecimalPlaces) + " " + m_channel.Units);
            try
            {
                Connection.QueueRead(m_channel.MyUnit.SiteLetter, m_reading, new[] { ArcData.Key("MeterReading", m_channel.ChannelNumber) });
                // A NotConnectedException from either call only changes the label; the timer keeps
                // running, so the read is tried again on the next tick.
                Connection.FlushQueue();
            }
            catch (NotConnectedException)
            {
                lblReading.Text = "Reading: not connected";
            }
        }

        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            // The decimal is converted to float and formatted with "R" in the invariant culture,
            // so the text always uses '.' and round-trips, for example 12.5 becomes "12.5".
            var values = new Dictionary<string, string> { { ArcData.Key("MeterCalibrate", m_channel.ChannelNumber), ((float)nudValue.Value).ToString("R", CultureInfo.InvariantCulture) } };
            Connection.Write(m_channel.MyUnit.SiteLetter, values);
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns tmrRead, so disposing it stops the polling.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblChannel = new Label();
            this.lblReading = new Label();
            this.lblValue = new Label();
            this.nudValue = new NumericUpDown();
            this.btnCalibrate = new Button();
            this.btnClose = new Button();
            this.tmrRead = new Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).BeginInit();
            this.SuspendLayout();
            // 
            // lblChannel
            // 
            this.lblChannel.AutoSize = true;
            this.lblChannel.Location = new Point(12, 9);
            this.lblChannel.Name = "lblChannel";
            // 
            // lblReading
            // 
            this.lblReading.AutoSize = true;
            this.lblReading.Location = new Point(12, 30);
            this.lblReading.Name = "lblReading";
            this.lblReading.Text = "Reading: -";
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new Point(12, 55);
            this.lblValue.Name = "lblValue";
            this.lblValue.Text = "Actual value:";
            // 
            // nudValue
            // 
            this.nudValue.Location = new Point(100, 53);
            this.nudValue.Name = "nudValue";
            this.nudValue.Size = new Size(100, 20);
            // 
            // btnCalibrate
            // 
            this.btnCalibrate.Location = new Point(44, 84);
            this.btnCalibrate.Name = "btnCalibrate";
            this.btnCalibrate.Size = new Size(75, 23);
            this.btnCalibrate.Text = "Calibrate";
            this.btnCalibrate.Click += new EventHandler(this.btnCalibrate_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(125, 84);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "Close";
            // 
            // tmrRead
            // 
            this.tmrRead.Enabled = true;
            this.tmrRead.Interval = 500;
            this.tmrRead.Tick += new EventHandler(this.tmrRead_Tick);
            // 
            // CalibrateDialog
            // 
            this.AcceptButton = this.btnCalibrate;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(212, 119);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.lblChannel, this.lblReading, this.lblValue, this.nudValue, this.btnCalibrate, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "CalibrateDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
