/*
 * Shows the connected ArC Plus sites and lets the user pick one. The caller fills the list with
 * LoadArcPlusList after construction, shows the dialog, and reads SelectedSite once it returns OK.
 * OK stays disabled until an item is selected.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValreVex.Core;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.AutoLoadPlus.SpeechEditor
{
    /// <summary>
    /// Asks which connected site's ArC Plus to transfer the custom vocabulary with.
    /// </summary>
    public class ArcPlusSelectDlg : Form
    {
        private Label lblSites;
        private ListBox lstSites;
        private Button btnOK;
        private Button btnCancel;

        public ArcPlusSelectDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The site chosen.
        /// </summary>
        public ArcSite SelectedSite
        {
            // This is null when nothing is selected.
            get { return (ArcSite)lstSites.SelectedItem; }
        }

        /// <summary>
        /// Lists the connected sites, the first one chosen.
        /// </summary>
        public void LoadArcPlusList(ThreadSafeCollection<IRemoteControlSite> sites)
        {
            // An empty collection, or one with no connected sites, leaves the list empty and OK
            // disabled.
            lstSites.Items.AddRange(sites.OfType<ArcSite>().Where(s => s.SiteConnectionState == SiteConnectionState.Connected).ToArray());
            if (lstSites.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which enables OK.
                lstSites.SelectedIndex = 0;
            }
        }

        private void lstSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = lstSites.SelectedItem != null;
        }

        private void InitializeComponent()
        {
            this.lblSites = new Label();
            this.lstSites = new ListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblSites
            // 
            this.lblSites.AutoSize = true;
            this.lblSites.Location = new Point(12, 9);
            this.lblSites.Name = "lblSites";
            this.lblSites.Text = "ArC Plus:";
            // 
            // lstSites
            // 
            this.lstSites.Location = new Point(12, 28);
            this.lstSites.Name = "lstSites";
            this.lstSites.Size = new Size(280, 95);
            this.lstSites.SelectedIndexChanged += new EventHandler(this.lstSites_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(136, 135);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(217, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // ArcPlusSelectDlg
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(304, 170);
            this.Controls.AddRange(new Control[] { this.lblSites, this.lstSites, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ArcPlusSelectDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select ArC Plus";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
