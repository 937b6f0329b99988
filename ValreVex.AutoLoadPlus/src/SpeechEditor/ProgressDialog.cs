using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.SpeechEditor
{
    /// <summary>
    /// Runs a speech transfer once shown, shows its progress, and closes with its result (OK or Cancel).
    /// Cancel stops the transfer, which then reports its result.
    /// </summary>
    public class ProgressDialog : Form
    {
        private readonly SpeechTransferBase m_transfer;
        private ProgressBar prgTransfer;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog for a transfer that is not started yet.
        /// </summary>
        public ProgressDialog(string title, SpeechTransferBase transfer)
        {
            InitializeComponent();
            Text = title;
            m_transfer = transfer;
            m_transfer.ProgressUpdate += transfer_ProgressUpdate;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_transfer.Start();
        }

        /// <summary>
        /// Raised on the transfer's threads: Total is where the current file (a third of the whole) starts,
        /// Partial how much of it has gone.
        /// </summary>
        private void transfer_ProgressUpdate(object sender, ProgressUpdateEventArgs e)
        {
            BeginInvoke(new Action(() =>
            {
                prgTransfer.Value = (int)Math.Min(100, (e.Total + e.Partial / 3) * 100);
                if (e.Result != DialogResult.None)
                {
                    m_transfer.ProgressUpdate -= transfer_ProgressUpdate;
                    DialogResult = e.Result;
                }
            }));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnCancel.Enabled = false;
            m_transfer.Stop();
        }

        private void InitializeComponent()
        {
            this.prgTransfer = new ProgressBar();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // prgTransfer
            // 
            this.prgTransfer.Location = new Point(12, 12);
            this.prgTransfer.Name = "prgTransfer";
            this.prgTransfer.Size = new Size(280, 23);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(217, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ProgressDialog
            // 
            this.ClientSize = new Size(304, 80);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.prgTransfer, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
