/*
 * Edits the SNMP trap table of one ArcPlusUnit through a list view of SnmpTrapListItem rows.
 * LoadSettings keeps the unit and turns each used v1 and v2 slot into a row. The Add and Edit
 * tools open SnmpTrapDialog with the unit, MainForm's device-to-MIB map and the list view itself,
 * and Delete removes the selected row. SaveSettings resets every slot of the unit and then writes
 * each row back into the slot named by its Index. ToggleToolbar runs after loading, after
 * selection changes and clicks, and after every tool click, so the tool states match the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

using ValreVex.RemoteControls.ArcPlus;
using ValreVex.AutoLoadPlus.Dialogs.Settings.SnmpTraps;
using ValreVex.AutoLoadPlus.Properties;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    public partial class SnmpTrapsDialog : Form, IEditorDialog<ArcPlusUnit>, IRequiresChannelEditorRefresh
    {
        /// <summary>
        /// Must be set before Add or Edit is used, because both read its SnmpDeviceToMib to build
        /// the trap dialog.
        /// </summary>
        public MainForm MainForm { get; set; }
        /// <summary>
        /// Set by LoadSettings and read by the tool handlers, so LoadSettings has to run before the
        /// toolbar is used.
        /// </summary>
        private ArcPlusUnit m_unit;

        #region Constructors
        public SnmpTrapsDialog()
        {
            InitializeComponent();
        }
        #endregion

        #region UI Events
        private void lvwDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToggleToolbar();
        }

        private void lvwDevices_Click(object sender, EventArgs e)
        {
            ToggleToolbar();
        }

        private void ToggleToolbar()
        {


            int v1Traps = CountNumberOfTraps(SnmpTrapDialog.SnmpTrapType.v1Trap);
            int v2Traps = CountNumberOfTraps(SnmpTrapDialog.SnmpTrapType.v2Trap);

            // Add stays enabled while either type still has room. For example, 128 v1 rows and 10
            // v2 rows still leave Add on; the Add handler then tells the dialog which type is
            // full.
            if (v1Traps < 128 || v2Traps < 32)
            {
                utmSnmpTraps.Tools["AddSnmpTrap"].SharedProps.Enabled = true;
            }
            else
            {
                utmSnmpTraps.Tools["AddSnmpTrap"].SharedProps.Enabled = false;
            }
            // Edit and Delete act on SelectedItems[0], so they are enabled only when a row is
            // selected. MultiSelect is off, so at most one row can be selected.
            utmSnmpTraps.Tools["Edit"].SharedProps.Enabled = (lvwDevices.SelectedItems.Count > 0);
                       
            utmSnmpTraps.Tools["Delete"].SharedProps.Enabled = (lvwDevices.SelectedItems.Count > 0);

            // testing tools
            utmSnmpTraps.Tools["Test Fill v1"].SharedProps.Visible = Program.Testing;
            utmSnmpTraps.Tools["Test Fill v2"].SharedProps.Visible = Program.Testing;
            utmSnmpTraps.Tools["Delete All"].SharedProps.Visible = Program.Testing;
        }

        private int CountNumberOfTraps(SnmpTrapDialog.SnmpTrapType TrapType)
        {
            int count = 0;

            // Every list item must be a SnmpTrapListItem, because this foreach casts each one and
            // throws on any other type.
            foreach (SnmpTrapListItem item in lvwDevices.Items)
            {
                if (item.TrapType == TrapType)
                    count++;
            }

            return count;
        }



        /// <summary>
        /// A Device of 255 marks an unused slot, so those slots get no list item. Each item gets
        /// the lowest index free among the items of its type, assigned in load order.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            m_unit = unit;

            // SNMP traps
            foreach (SnmpAsManagerV1TrapSetting trap in m_unit.SnmpAsManager.V1Traps)
            {
                // Used slots are compacted. For example, v1 slots 0, 5 and 9 become rows with
                // Index 0, 1 and 2, and SaveSettings later writes them to slots 0, 1 and 2.
                if (trap.Device != 255)
                {
                    lvwDevices.Items.Add(new SnmpTrapListItem(trap, m_unit, GetNextFreeListViewIndex(SnmpTrapDialog.SnmpTrapType.v1Trap)));
                }
            }

            // v2 rows are numbered apart from v1 rows, so the first v2 row gets Index 0 however
            // many v1 rows exist.
            foreach (SnmpAsManagerV2TrapSetting trap in m_unit.SnmpAsManager.V2Traps)
            {
                if (trap.Device != 255)
                {

                    lvwDevices.Items.Add(new SnmpTrapListItem(trap, m_unit, GetNextFreeListViewIndex(SnmpTrapDialog.SnmpTrapType.v2Trap)));
                }
            }

            // Sets the tool states for the freshly loaded list before the user can act.
            ToggleToolbar();
        }

        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            // Clear out the current profile
            foreach (SnmpAsManagerV1TrapSetting trap in unit.SnmpAsManager.V1Traps)
            {
                // Resetting every slot first is what frees the slots of deleted rows. Without it,
                // a removed trap would stay in the unit.
                trap.Device = 255;
                trap.DialOutList = 255;
                trap.EmailList = 255;
                trap.GenericTrap = 0;
                trap.Severity = ArcPlusAlarmSeverity.High;
                trap.SpecificTrap = 0;
                trap.AlarmMessage = "";
            }

            foreach (SnmpAsManagerV2TrapSetting trap in unit.SnmpAsManager.V2Traps)
            {
                trap.Device = 255;
                trap.DialOutList = 255;
                trap.EmailList = 255;
                trap.Oid = new byte[0];
                trap.Severity = ArcPlusAlarmSeverity.High;
                trap.OidLength = 0;
                trap.AlarmMessage = "";
            }

            // Each row overwrites the slot at its own Index, so two rows of one type with the same
            // Index leave only the later one in the unit.
            foreach (SnmpTrapListItem trapItem in lvwDevices.Items)
            {
                SnmpAsManagerTrapSettingBase trap;
                if (trapItem.TrapType == SnmpTrapDialog.SnmpTrapType.v1Trap)
                {
                    trap = unit.SnmpAsManager.V1Traps[trapItem.Index];

                    // trap and v1trap refer to the same element, so the shared fields set after
                    // the branch also land on this v1 setting.
                    SnmpAsManagerV1TrapSetting v1trap = unit.SnmpAsManager.V1Traps[trapItem.Index];

                    v1trap.GenericTrap = trapItem.GenericTrap;
                    v1trap.SpecificTrap = trapItem.SpecificTrap;
                }
                else
                {
                    trap = unit.SnmpAsManager.V2Traps[trapItem.Index];
                    SnmpAsManagerV2TrapSetting v2trap = unit.SnmpAsManager.V2Traps[trapItem.Index];

                    // OidLength is the array's length cast to byte. For example, the test fill's
                    // 6-byte OID stores 6.
                    v2trap.OidLength = (byte)trapItem.TrapOid.Length;
                    v2trap.Oid = trapItem.TrapOid;
                }

                trap.Device = trapItem.SnmpDeviceIndex;
                trap.AlarmMessage = trapItem.AlarmMessage;
                trap.Severity = trapItem.Severity;
                trap.DialOutList = trapItem.DialOutList;
                trap.EmailList = trapItem.EmailList;
            }

            return EditorSaveResult.Default;
        }

        /// <summary>
        /// Returns the lowest index no item of the type uses yet. For example, item indexes 0, 1 and 3 give 2.
        /// An empty list gives 0, and 0..n-1 all used gives n. Sorting is required because the scan
        /// stops at the first gap.
        /// </summary>
        private int GetNextFreeListViewIndex(SnmpTrapDialog.SnmpTrapType trapType)
        {
            List<int> indexes = new List<int>();
            foreach (SnmpTrapListItem item in lvwDevices.Items)
            {
                if (item.TrapType == trapType)
                    indexes.Add(item.Index);
            }
            indexes.Sort();

            int free = 0;
            foreach (int index in indexes)
            {
                if (index != free)
                    break;
                free++;
            }

            return free;
        }
        #endregion

        private void utmSnmpTraps_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "AddSnmpTrap":
                    {
                        
                        // The two flags tell the dialog which trap types still have room, using
                        // the same limits of 128 and 32 as ToggleToolbar.
                        using (SnmpTrapDialog dialog =
                            new SnmpTrapDialog(MainForm.SnmpDeviceToMib, m_unit, 
                            (CountNumberOfTraps(SnmpTrapDialog.SnmpTrapType.v1Trap) < 128),
                            (CountNumberOfTraps(SnmpTrapDialog.SnmpTrapType.v2Trap) < 32),
                            this.lvwDevices))
                        {
                            dialog.ShowDialog(this);
                        }
                    }
                    break;

                case "Edit":
                    {
                        using (SnmpTrapDialog dialog =
                            new SnmpTrapDialog(MainForm.SnmpDeviceToMib, m_unit,
                            (CountNumberOfTraps(SnmpTrapDialog.SnmpTrapType.v1Trap) < 128),
                            (CountNumberOfTraps(SnmpTrapDialog.SnmpTrapType.v2Trap) < 32),
                            this.lvwDevices))
                        {
                            // Relies on a selected row. The designer starts Edit disabled, and
                            // ToggleToolbar keeps it disabled until a row is selected.
                            dialog.LoadSettings(
                                (SnmpTrapListItem)lvwDevices.SelectedItems[0]);
                            dialog.ShowDialog(this);
                        }
                    }
                    break;

                case "Delete":
                    {
                        // The row is removed only on Yes. Its slot is cleared in the unit at the
                        // next SaveSettings, because that method resets all slots before writing
                        // rows.
                        if (MessageBox.Show(this, "Are you sure you want to delete this trap?", "SNMP v1 Traps", MessageBoxButtons.YesNo) ==
                            DialogResult.Yes)
                        {
                            lvwDevices.Items.Remove(lvwDevices.SelectedItems[0]);
                        }
                    }
                    break;

                case "Test Fill v1":
                    // Adds 128 v1 rows on top of any existing rows: Index runs 0 to 127 and
                    // SpecificTrap runs 1 to 128, all on device index 0.
                    for (int i = 0; i < 128; i++)
                    {
                        SnmpTrapListItem item = new SnmpTrapListItem(m_unit, i);
                        item.SnmpDeviceIndex = 0;
                        item.TrapType = SnmpTrapDialog.SnmpTrapType.v1Trap;
                        item.GenericTrap = 6;
                        item.SpecificTrap = (byte)(i + 1);
                        item.AlarmMessage = "v1 Alarm " + i;
                        item.Severity = ArcPlusAlarmSeverity.High;
                        item.EmailList = 255;
                        item.DialOutList = 255;

                        lvwDevices.Items.Add(item);

                        item.UpdateDisplay();
                    }
                    break;
                case "Test Fill v2":

                    // Adds 32 v2 rows the same way, with Index 0 to 31 and one shared fixed 6-byte
                    // OID.
                    for (int i = 0; i < 32 ; i++)
                    {
                        SnmpTrapListItem item = new SnmpTrapListItem(m_unit, i);
                        item.SnmpDeviceIndex = 0;
                        item.TrapType = SnmpTrapDialog.SnmpTrapType.v2Trap;
                        item.TrapOid = new byte[] { 1, 2, 3, 4, 5, 6 };
                        item.TrapOidLength = 6;
                        item.AlarmMessage = "v2 Alarm " + i;
                        item.Severity = ArcPlusAlarmSeverity.High;
                        item.EmailList = 255;
                        item.DialOutList = 255;

                        lvwDevices.Items.Add(item);
                        item.UpdateDisplay();
                    }
                    break;
                case "Delete All":
                    {
                        // Empties only the list; the unit keeps its traps until SaveSettings
                        // resets them.
                        lvwDevices.Items.Clear();
                    }
                    break;



            }

            // Runs after every tool, so Add reflects the new per-type counts, and Edit and Delete
            // turn off once the selected row is gone.
            ToggleToolbar();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it and returns OK from ShowDialog; the
            // click itself writes nothing to the unit.
            DialogResult = DialogResult.OK;
        }
    }
}
