using System;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus
{
    /// <summary>
    /// The program's main window.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Creates the main window.
        /// </summary>
        public MainForm()
        {
            Text = "AutoLoad Plus";
        }
    }
}
