using System;
using System.Linq;
using System.Windows.Forms;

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
            Testing = args.Any(a => string.Equals(a, "/testing", StringComparison.OrdinalIgnoreCase) ||
                                    string.Equals(a, "--testing", StringComparison.OrdinalIgnoreCase));

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
