/*
 * Builds a fixed-size dialog showing the product name and the version. A single OK button closes
 * it with both Enter and Escape.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.Dialogs
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class About : Form
    {
        private Label lblProduct;
        private Label lblVersion;
        private Button btnOK;

        /// <summary>
        /// Creates the about box.
        /// </summary>
        public About()
        {
            InitializeComponent();
            // The version shown is that of the running assembly.
            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            lblVersion.Text = "Version " + name.Version;
        }

        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Font = new Font(SystemFonts.DefaultFont.FontFamily, 12F, FontStyle.Bold);
            this.lblProduct.Location = new Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "AutoLoad Plus";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(12, 42);
            this.lblVersion.Name = "lblVersion";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(197, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // About
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(284, 105);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About AutoLoad Plus";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
