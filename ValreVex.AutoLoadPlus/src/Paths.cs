using System;
using System.Collections.Generic;
using System.IO;

namespace ValreVex.AutoLoadPlus
{
    /// <summary>
    /// The folders the program keeps its data in.
    /// </summary>
    public enum AutoLoadUserFolder
    {
        /// <summary>Cached site data.</summary>
        Cache,
        /// <summary>Custom vocabulary, one folder and one packed file per unit serial number.</summary>
        Vocab,
        /// <summary>The active MIB folder.</summary>
        Mibs,
        /// <summary>The default MIB folder.</summary>
        DefaultMibs
    }

    /// <summary>
    /// The program's folders under the user's application data.
    /// </summary>
    public static class Paths
    {
        private static readonly Dictionary<AutoLoadUserFolder, string> s_userFolders = new Dictionary<AutoLoadUserFolder, string>();

        /// <summary>
        /// The program's root folder under the user's application data.
        /// </summary>
        private static string UserRoot
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AutoLoadPlus"); }
        }

        /// <summary>
        /// The folder of each kind, by its kind.
        /// </summary>
        public static IDictionary<AutoLoadUserFolder, string> UserFolders
        {
            get { return s_userFolders; }
        }

        /// <summary>
        /// Sets every folder under the user's application data, and the active MIB folder from the settings,
        /// and creates them.
        /// </summary>
        public static void Initialize()
        {
            foreach (AutoLoadUserFolder folder in Enum.GetValues(typeof(AutoLoadUserFolder)))
            {
                s_userFolders[folder] = Path.Combine(UserRoot, folder.ToString());
            }

            // The default MIB location is the default MIB folder, as SnmpDeviceToMib and MibLocation take it.
            Properties.Settings settings = Properties.Settings.Default;
            bool custom = !settings.UseDefaultMibLocation && !string.IsNullOrEmpty(settings.MibLocation);
            s_userFolders[AutoLoadUserFolder.Mibs] = custom ? settings.MibLocation : s_userFolders[AutoLoadUserFolder.DefaultMibs];

            foreach (string folder in s_userFolders.Values)
            {
                Directory.CreateDirectory(folder);
            }

            // The MIBs that ship in the MIBs folder beside the program are copied into the default MIB folder,
            // never over a copy there.
            foreach (string mib in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MIBs"), "*.mib"))
            {
                string copy = Path.Combine(s_userFolders[AutoLoadUserFolder.DefaultMibs], Path.GetFileName(mib));
                if (!File.Exists(copy))
                {
                    File.Copy(mib, copy);
                }
            }
        }
    }
}
