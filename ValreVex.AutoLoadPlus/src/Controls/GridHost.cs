using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Controls
{
    /// <summary>
    /// The main window's channel grid: one tab per view of the selected unit's channels. An edit is
    /// written into the unit at once, and Save sends it to the device.
    /// </summary>
    public partial class GridHost
    {
        private System.ComponentModel.IContainer components;
        private UltraGrid grdChannels;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsChannels;
        private Infragistics.Win.UltraWinTabControl.UltraTabStripControl utsGrids;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private ArcUnit m_unit;
        private MainForm m_mainForm;
        private ChannelEditor.EditorColumnCollection m_columns;

        public GridHost()
        {
            InitializeComponent();
            InitializeColumns();
        }

        /// <summary>
        /// The main window: owner of the pop-up editors, told when the unit has changes pending.
        /// </summary>
        public MainForm MainForm
        {
            set { m_mainForm = value; }
        }

        /// <summary>
        /// Fills the e-mail and dial-out list drop-downs with the unit's lists, after a "(None)" entry
        /// (list number 255).
        /// </summary>
        private void InitializeEmailLists(ArcPlusUnit unit)
        {
            ValueListItemsCollection emailItems = grdChannels.DisplayLayout.ValueLists["EmailList"].ValueListItems;
            ValueListItemsCollection dialoutItems = grdChannels.DisplayLayout.ValueLists["DialoutList"].ValueListItems;
            emailItems.Clear();
            dialoutItems.Clear();
            emailItems.Add((byte)255, "(None)");
            dialoutItems.Add((byte)255, "(None)");
            foreach (EmailList list in unit.EmailSettings.EmailLists)
            {
                emailItems.Add(list.ListNumber, string.Format("{0}: {1}", list.ListNumber + 1, list.ListName));
            }

            foreach (EsiDialoutList list in unit.EsiSettings.DialoutLists)
            {
                dialoutItems.Add(list.ListNumber, string.Format("{0}: {1}", list.ListNumber + 1, list.ListName));
            }
        }
    }

    /// <summary>
    /// Reads grid cells by column key.
    /// </summary>
    static class UltraGridRowExtensions
    {
        public static object GetCellValue(this UltraGridRow row, string columnKey)
        {
            return row.Cells[columnKey].Value;
        }
    }
}
