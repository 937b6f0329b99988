/*
 * Shows one SNMP trap setting of a unit as a six-column list view row: device name, a readable
 * trap name, alarm message, severity, and the names of the email and dial-out lists. Each setting
 * constructor copies a v1 or v2 trap setting into the properties and then fills the columns
 * through UpdateColumns. Trap names come from GetCommonName, which checks built-in generic names
 * first and then searches MIBs loaded from the user MIBs folder, falling back to raw numbers or
 * the OID string. UpdateDisplay refills the columns after the properties change.
 */
using System.Diagnostics.CodeAnalysis;
using System;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;
using System.IO;
using nsoftware.IPWorksSNMP;
using ValreVex.RemoteControls.ArcPlus.Protocol;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings.SnmpTraps
{
    public class SnmpTrapListItem : ListViewItem
    {
        public SnmpTrapDialog.SnmpTrapType TrapType;
        /// <summary>
        /// Holds the specific trap number being searched while ListTraps runs, so Loader_OnTrapNode
        /// can compare against it; it is -1 until the first search.
        /// </summary>
        private int m_SpecificTrap = -1;
        private ValreVex.RemoteControls.ArcPlus.ArcPlusUnit m_unit;

        public int Index { get; set; }
        public byte SnmpDeviceIndex { get; set; }
        public byte GenericTrap { get; set; }
        public int SpecificTrap { get; set; }

        public byte[] TrapOid { get; set; }
        public int TrapOidLength { get; set; }

        public String AlarmMessage { get; set; }
        public ArcPlusAlarmSeverity Severity { get; set; }
        public byte EmailList { get; set; }
        public byte DialOutList { get; set; }
        /// <summary>
        /// Six empty strings create the row with SubItems 0 to 5, so UpdateColumns can write
        /// SubItems[1] to [5] by index. The index is cast to byte before storing, so 300 becomes
        /// 44.
        /// </summary>
        public SnmpTrapListItem( ValreVex.RemoteControls.ArcPlus.ArcPlusUnit unit, int index) :  base(new string[6])
        {
            this.Index = (byte)index;
            this.m_unit = unit;
        }
        public SnmpTrapListItem(ValreVex.RemoteControls.ArcPlus.SnmpAsManagerV1TrapSetting trap, ValreVex.RemoteControls.ArcPlus.ArcPlusUnit unit, int index) : this(unit, index)
        {

            SnmpDeviceIndex = trap.Device;
            TrapType = SnmpTrapDialog.SnmpTrapType.v1Trap;
               GenericTrap = trap.GenericTrap;
                SpecificTrap = trap.SpecificTrap;
                AlarmMessage = trap.AlarmMessage;
                Severity = trap.Severity;
                EmailList = trap.EmailList;
                DialOutList = trap.DialOutList;
            UpdateColumns();
        }
        public SnmpTrapListItem(ValreVex.RemoteControls.ArcPlus.SnmpAsManagerV2TrapSetting trap, ValreVex.RemoteControls.ArcPlus.ArcPlusUnit unit, int index) : this( unit, index)
        {
            
          SnmpDeviceIndex = trap.Device;
            TrapType = SnmpTrapDialog.SnmpTrapType.v2Trap;

                TrapOidLength = trap.OidLength;
                // Only the first OidLength bytes of the setting's OID are kept; Array.Copy throws
                // if trap.Oid is shorter than that.
                TrapOid = new byte[TrapOidLength];
                Array.Copy(trap.Oid, TrapOid, TrapOidLength);
                AlarmMessage = trap.AlarmMessage;
                Severity = trap.Severity;
                EmailList = trap.EmailList;
                DialOutList = trap.DialOutList;
            UpdateColumns();
        }
        void UpdateColumns()
        {   //  device, trap, message, severity, email list, esi list

     // The device index goes straight into Devices, so an index past the configured devices throws
     // here.
     Text = m_unit.SnmpAsManager.Devices[SnmpDeviceIndex].Name;


            if (TrapType == SnmpTrapDialog.SnmpTrapType.v1Trap)
                SubItems[1].Text = GetCommonName(this.GenericTrap, SpecificTrap);
            else SubItems[1].Text = GetCommonName(TrapOid, TrapOidLength);

            SubItems[2].Text = AlarmMessage;
            SubItems[3].Text = Severity.ToString();
            // An index at or past the list count shows "none"; with two email lists, EmailList 2
            // or 3 shows "none".
            SubItems[4].Text = (EmailList < m_unit.EmailSettings.EmailLists.Count) ? m_unit.EmailSettings.EmailLists[EmailList].ListName : "none";

            SubItems[5].Text = (DialOutList < m_unit.EsiSettings.DialoutLists.Count) ? m_unit.EsiSettings.DialoutLists[DialOutList].ListName : "none";
        }

        String GetCommonName(byte[] TrapOid, int Length)
        {
            byte[] trap = new byte[Length];
            Array.Copy(TrapOid, trap, Length);
            string trapstring = "Unknown";

            try
            {
                trapstring = SnmpAsManagerInput.ConvertOidToString(trap);

                foreach (var pair in SnmpTrapDialog.s_v2GenericTrapOid)
                {
                    // Table values are dotted OID strings and keys are display names, so a match
                    // returns the name.
                    if (pair.Value == trapstring)
                        return $"v2: {pair.Key}";
                }

                Mibbrowser loader = LoadRequiredMibs();

                // An OID unknown to the loaded MIBs makes this throw, and the catch falls through
                // to return the dotted string, or "Unknown" if the conversion itself failed.
                loader.SelectNode(trapstring);
                return "v2: " + loader.NodeLabel;
            }
            catch (Exception)
            {
            }
            return "v2: " + trapstring;
        }
        String GetCommonName(int genericTrap, int SpecificTrap)
        {
            // Codes 0 to 5 are the standard generic traps and are named from the GenericTrap enum;
            // 6 goes to the MIB search below.
            if (genericTrap <= 5)
                return "v1: " + ((GenericTrap)this.GenericTrap).ToString();

            try
            {
                Mibbrowser loader = LoadRequiredMibs();
                // ListTraps raises OnTrapNode once per trap it lists; the handler keeps the name
                // of the last trap whose specific number matches, so both fields must be set
                // before ListTraps runs, and no match leaves "Unknown".
                loader.OnTrapNode += new Mibbrowser.OnTrapNodeHandler(Loader_OnTrapNode);
                m_SpecificTrap = SpecificTrap;
                m_SpecificTrapName = "Unknown";
                loader.ListTraps();
                return "v1: " + m_SpecificTrapName;
            }
            catch (Exception ex)
            {
            }
            // Reached only when loading or listing throws, giving for example "v1: 6:12".
            return "v1: " + genericTrap + ":" + SpecificTrap;
        }

        private void Loader_OnTrapNode(object sender, MibbrowserTrapNodeEventArgs e)
        {
            if (e.SpecificTrap == m_SpecificTrap)
                m_SpecificTrapName = e.TrapName;
        }
        /// <summary>
        /// Written by Loader_OnTrapNode during ListTraps and read right after it returns.
        /// </summary>
        private string m_SpecificTrapName;
        /// <summary>
        /// A new browser is built and every MIB reloaded on each call, so each column refill parses
        /// the folder again.
        /// </summary>
        Mibbrowser LoadRequiredMibs()
        {
            Mibbrowser browser = new Mibbrowser();
            try
            {
                // The MIB mapped to this device loads first, and then every file in the MIBs
                // folder loads. A file that fails to load (or no mapped MIB) is skipped, and the
                // other files still load.
                string utilityMibFilename = MainForm.SnmpDeviceToMib.Get(m_unit.Alias, SnmpDeviceIndex);
                try
                {
                    browser.LoadMib(Path.Combine(Paths.UserFolders[AutoLoadUserFolder.Mibs], utilityMibFilename));
                }
                catch (Exception)
                {
                }

                // If the folder cannot be read, the outer catch returns the browser with whatever
                // MIB has loaded so far.
                foreach (string path in Directory.GetFiles(Paths.UserFolders[AutoLoadUserFolder.Mibs]))
                {
                    try
                    {
                        browser.LoadMib(path);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            return browser;
        }

        internal void UpdateDisplay()
        {
            // The item must already be in a ListView; the update brackets stop repainting while
            // the columns are rewritten.
            ListView.BeginUpdate();
            UpdateColumns();
            ListView.EndUpdate();
            ListView.Refresh();
        }
    }
}
