/*
 * Fills a read-only table with one row per device in PlusXManager.Devices. The rows are built
 * once, when the dialog is created, and are not refreshed afterwards.
 */
using System.Drawing;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.PlusXDevices;

namespace ValreVex.AutoLoadPlus.Dialogs
{
    /// <summary>
    /// Lists the Plus-X devices loaded from the definition files that ship with the program.
    /// </summary>
    public class SupportedPlusXDevicesDialog : Form
    {
        private ListView lvwDevices;
        private ColumnHeader colName;
        private ColumnHeader colId;
        private ColumnHeader colLatching;
        private ColumnHeader colMeters;
        private ColumnHeader colStatus;
        private ColumnHeader colCommands;
        private Button btnClose;

        /// <summary>
        /// Creates the dialog with the loaded devices.
        /// </summary>
        public SupportedPlusXDevicesDialog()
        {
            InitializeComponent();
            foreach (PlusXDevice device in PlusXManager.Devices)
            {
                // The six strings must stay in the order of the six column headers: name, ID,
                // latching, then the meter, status and command channel counts.
                lvwDevices.Items.Add(new ListViewItem(new[]
                {
                    device.ToString(), device.ID.ToString(), device.SupportsLatching ? "Yes" : "No",
                    device.MeterChannels.Count.ToString(), device.StatusChannels.Count.ToString(), device.CommandChannels.Count.ToString()
                }));
            }
        }

        /// <summary>
        /// The list and Close button are anchored so they follow the window when it is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvwDevices = new ListView();
            this.colName = new ColumnHeader();
            this.colId = new ColumnHeader();
            this.colLatching = new ColumnHeader();
            this.colMeters = new ColumnHeader();
            this.colStatus = new ColumnHeader();
            this.colCommands = new ColumnHeader();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lvwDevices
            // 
            this.lvwDevices.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvwDevices.Columns.AddRange(new ColumnHeader[] { this.colName, this.colId, this.colLatching, this.colMeters, this.colStatus, this.colCommands });
            this.lvwDevices.FullRowSelect = true;
            this.lvwDevices.Location = new Point(12, 12);
            this.lvwDevices.Name = "lvwDevices";
            this.lvwDevices.Size = new Size(460, 200);
            this.lvwDevices.View = View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Device";
            this.colName.Width = 150;
            // 
            // colId
            // 
            this.colId.Text = "ID";
            this.colId.Width = 50;
            // 
            // colLatching
            // 
            this.colLatching.Text = "Latching";
            this.colLatching.Width = 60;
            // 
            // colMeters
            // 
            this.colMeters.Text = "Meters";
            this.colMeters.Width = 55;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 55;
            // 
            // colCommands
            // 
            this.colCommands.Text = "Commands";
            this.colCommands.Width = 70;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(397, 222);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "Close";
            // 
            // SupportedPlusXDevicesDialog
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(484, 257);
            this.Controls.AddRange(new Control[] { this.lvwDevices, this.btnClose });
            this.MinimizeBox = false;
            this.Name = "SupportedPlusXDevicesDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Supported Plus-X Devices";
            this.ResumeLayout(false);
        }
    }
}
