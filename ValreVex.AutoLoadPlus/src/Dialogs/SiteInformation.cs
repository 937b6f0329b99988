/*
 * Builds a read-only list of a unit's details. The constructor gathers all of them once, and each
 * call to Add appends one item-value row.
 */
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs
{
    /// <summary>
    /// Shows a unit's identity and state: name, alias, serial number, firmware, channel counts and connection.
    /// </summary>
    public class SiteInformation : Form
    {
        private ListView lvwInformation;
        private ColumnHeader colItem;
        private ColumnHeader colValue;
        private Button btnOK;

        /// <summary>
        /// Creates the dialog for a unit.
        /// </summary>
        public SiteInformation(ArcPlusUnit unit, NetworkManager networkManager)
        {
            InitializeComponent();
            Add("Site name", unit.UnitName);
            // The value 0xFFFF is shown as no alias; any other value is printed as its number.
            Add("Alias", unit.Alias == 0xFFFF ? "(none)" : unit.Alias.ToString());
            Add("Serial number", unit.SerialNumber);
            Add("Firmware version", unit.FirmwareVersion.ToString());
            Add("Meter channels", unit.MeterChannels.Count.ToString());
            Add("Status channels", unit.StatusChannels.Count.ToString());
            Add("Command channels", unit.CommandChannels.Count.ToString());
            // Shown as host:port, followed by the site's connection state in parentheses.
            Add("Connection", string.Format("{0}:{1} ({2})", unit.MySite.Connection.Host, unit.MySite.Connection.Port, unit.MySite.SiteConnectionState));
        }

        private void Add(string item, string value)
        {
            // The two strings fill the item and value columns, in that order.
            lvwInformation.Items.Add(new ListViewItem(new[] { item, value }));
        }

        /// <summary>
        /// Enter and Escape both close the dialog through the single OK button.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvwInformation = new ListView();
            this.colItem = new ColumnHeader();
            this.colValue = new ColumnHeader();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lvwInformation
            // 
            this.lvwInformation.Columns.AddRange(new[] { this.colItem, this.colValue });
            this.lvwInformation.FullRowSelect = true;
            this.lvwInformation.HeaderStyle = ColumnHeaderStyle.None;
            this.lvwInformation.Location = new Point(12, 12);
            this.lvwInformation.Name = "lvwInformation";
            this.lvwInformation.Size = new Size(320, 170);
            this.lvwInformation.View = View.Details;
            // 
            // colItem
            // 
            this.colItem.Width = 120;
            // 
            // colValue
            // 
            this.colValue.Width = 190;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(257, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // SiteInformation
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(344, 227);
            this.Controls.AddRange(new Control[] { this.lvwInformation, this.btnOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SiteInformation";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Site Information";
            this.ResumeLayout(false);
        }
    }
}
