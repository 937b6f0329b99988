using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.Dialogs.Settings.SnmpTraps;
using ValreVex.AutoLoadPlus.PlusXDevices;

namespace ValreVex.AutoLoadPlus
{
    /// <summary>
    /// The program's entry point.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Whether the program was started with the /testing switch, which shows the dialogs' test tools.
        /// </summary>
        public static bool Testing { get; set; }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Testing = args.Any(a => string.Equals(a, "/testing", StringComparison.OrdinalIgnoreCase));

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += Application_ThreadException;
            Initialize();
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Sets up what the program's parts share: the user's folders, the Plus-X device definitions that ship
        /// with the program, and the map of SNMP devices to MIB files.
        /// </summary>
        internal static void Initialize()
        {
            // The standard MIBs ship in a folder beside the program, which SnmpDeviceToMib finds by a
            // relative path.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Paths.Initialize();
            PlusXManager.Initialize(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlusX"));
            MainForm.SnmpDeviceToMib = new SnmpDeviceToMib(Paths.UserFolders[AutoLoadUserFolder.Mibs]);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, "AutoLoad Plus", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
