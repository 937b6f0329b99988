/*
 * Loads a comma-separated text file that maps an (alias, device index) pair to a MIB file name
 * into an in-memory dictionary, and rewrites the whole file after each change. SetFolder does the
 * loading: it clears the map and reads the file from the given folder. If that fails, it asks the
 * user to locate a copy, or switches the Mibs user folder and settings to the default folder, or
 * creates an empty file there. It also copies standard MIB files from a relative "MIBs" folder
 * into the Mibs user folder when they are missing. Get and Set work against the folder that the
 * last SetFolder call settled on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ValreVex.Core.ApplicationEvents;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings.SnmpTraps
{
    public class SnmpDeviceToMib
    {
        public const string Filename = "DeviceToMib.txt";
        public const string BackupFilename = "DeviceToMib.bak";
        string m_Path;

        /// <summary>
        /// Tuple compares by value, so the new key tuples built in Get and Set find existing
        /// entries.
        /// </summary>
        readonly Dictionary<Tuple<int, int>, string> m_dict = new Dictionary<Tuple<int, int>, string>();

        readonly string[] defaultMibFiles = new string[] { "SNMPv1-MIB.mib", "SNMPv1-SMI.mib", "RFC1155-SMI.mib", "SNMPv2-SMI.mib", "SNMPv2-MIB.mib", "SNMPv2-CONF.mib", "SNMPv2-TC.mib" };

        public SnmpDeviceToMib(string Path)
        {
            SetFolder(Path);
        }

        public void SetFolder(string PathName)
        {
            m_Path = PathName;
            // Clearing first means that a failed load leaves the map empty instead of holding
            // entries from the previous folder.
            m_dict.Clear();
            string[] lines = new string[0];
            try
            {
                lines = File.ReadAllLines(Path.Combine(PathName, Filename));
            }
            catch (FileNotFoundException)
            {
                // In the default folder a missing file brings up no prompt and leaves the map
                // empty. A missing directory is not a FileNotFoundException, so it falls to the
                // general handler below.
                if (m_Path != Paths.UserFolders[AutoLoadUserFolder.DefaultMibs])
                {
                    if (MessageBox.Show("The SNMP Devices to MIB file was not found.  Would you like to find it?", "Missing Devices to MIB File", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        using (OpenFileDialog ofd = new OpenFileDialog())
                        {
                            if (ofd.ShowDialog() == DialogResult.OK)
                            {
                                File.Copy(ofd.FileName, Path.Combine(PathName, Filename));
                                try
                                {
                                    lines = File.ReadAllLines(Path.Combine(PathName, Filename));
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                //fall back to default
                if (m_Path != Paths.UserFolders[AutoLoadUserFolder.DefaultMibs])
                {
                    MessageBox.Show("Error opening Devices to MIB file.  Falling back to default...");
                    // Repoints the Mibs user folder and the settings at the default folder, so the
                    // MIB copy below and later Set calls use it too.
                    Paths.UserFolders[AutoLoadUserFolder.Mibs] = Paths.UserFolders[AutoLoadUserFolder.DefaultMibs];
                    m_Path = Paths.UserFolders[AutoLoadUserFolder.DefaultMibs];
                    AutoLoadPlus.Properties.Settings.Default.MibLocation = Paths.UserFolders[AutoLoadUserFolder.Mibs];
                    AutoLoadPlus.Properties.Settings.Default.UseDefaultMibLocation = true;
                    try
                    {
                        lines = File.ReadAllLines(Path.Combine(m_Path, Filename));
                    }
                    catch (Exception) { }
                }
                else
                {
                    // Creates the directory and an empty file so that a later load in the default
                    // folder finds one.
                    Directory.CreateDirectory(m_Path);
                    using (File.Create(Path.Combine(m_Path, Filename))) { }
                }
            }
            foreach (var mibFile in defaultMibFiles)
            {
                try
                {
                    var path = Path.Combine("MIBs", mibFile);
                    var dest = Path.Combine(Paths.UserFolders[AutoLoadUserFolder.Mibs], mibFile);
                    if (!File.Exists(dest) && File.Exists(path))
                        File.Copy(path, dest);
                }
                catch (Exception ex) { ApplicationLog.WriteEntry(ex); }
            }
            // Only lines with exactly three comma-separated fields are used. For example,
            // "3,1,X.mib" maps (3,1) to "X.mib". Blank lines split to one field and are skipped,
            // as is any MIB name containing a comma.
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                string[] split = line.Split(',');
                if (split.Length == 3)
                {
                    try
                    {
                        int alias = int.Parse(split[0]);
                        int dev = int.Parse(split[1]);
                        string mib = split[2].Trim();

                        // Add throws on a repeated pair, so a duplicate is reported like a bad
                        // number and the first value is kept.
                        m_dict.Add(new Tuple<int, int>(alias, dev), mib);
                    }
                    catch (Exception e)
                    {
                        string msg;
                        // Shows at most the first 50 characters of the message, with a 1-based
                        // line number.
                        if (e.Message.Length < 50)
                            msg = e.Message;
                        else
                            msg = e.Message.Substring(0, 50);

                        MessageBox.Show($"Error on line {i + 1}: {msg}", "Error reading Devices to MIBs file.");
                    }
                }
            }
        }

        public string Get(int Alias, int DeviceIndex)
        {
            Tuple<int, int> key = new Tuple<int, int>(Alias, DeviceIndex);
            if (m_dict.ContainsKey(key))
            {
                return m_dict[key];
            }
            else
            {
                // A missing mapping gives an empty string, not null.
                return "";
            }
        }
        public void Set(int Alias, int DeviceIndex, string Mib)
        {
            Tuple<int, int> key = new Tuple<int, int>(Alias, DeviceIndex);
            if (m_dict.ContainsKey(key))
            {
                m_dict[key] = Mib;
            }
            else
            {
                m_dict.Add(key, Mib);
            }

            try
            {
                // Removing the old backup first lets the Move succeed, because File.Move does not
                // overwrite an existing target.
                File.Delete(Path.Combine(m_Path, BackupFilename));
                try
                {
                    File.Move(Path.Combine(m_Path, Filename), Path.Combine(m_Path, BackupFilename));
                }
                catch (FileNotFoundException) { }
                List<string> lines = new List<string>();
                foreach (KeyValuePair<Tuple<int, int>, string> entry in m_dict)
                {
                    // The whole file is rewritten in dictionary enumeration order, in the same
                    // three-field format that SetFolder parses.
                    lines.Add($"{entry.Key.Item1},{entry.Key.Item2},{entry.Value}");
                }
                File.WriteAllLines(Path.Combine(m_Path, Filename), lines);
            }
            catch (Exception ex) { ApplicationLog.WriteEntry(ex); }
        }
    }
}
