/*
 * Builds one flat 28-pixel button for each colour in ColorPalette.Colors inside a flowing panel. A
 * click stores that button's back colour as SelectedColor and closes with OK. Cancel leaves
 * SelectedColor at its default, Color.Empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.GridPopups
{
    /// <summary>
    /// Pop-up offering the colours of the unit's display palette; a click on one chooses it.
    /// </summary>
    internal class ColorPicker : Form
    {
        private FlowLayoutPanel pnlColors;
        private Button btnCancel;

        public ColorPicker()
        {
            InitializeComponent();
            foreach (Color color in ColorPalette.Colors)
            {
                Button button = new Button { BackColor = color, Size = new Size(28, 28), Margin = new Padding(2), FlatStyle = FlatStyle.Flat, Name = "btn" + color.Name };
                // All buttons share one handler; the colour travels in BackColor, so no state is
                // kept for each button.
                button.Click += new EventHandler(this.btnColor_Click);
                pnlColors.Controls.Add(button);
            }
        }

        /// <summary>
        /// The colour clicked.
        /// </summary>
        public Color SelectedColor { get; private set; }

        private void btnColor_Click(object sender, EventArgs e)
        {
            SelectedColor = ((Button)sender).BackColor;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.pnlColors = new FlowLayoutPanel();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // pnlColors
            // 
            this.pnlColors.Location = new Point(6, 6);
            this.pnlColors.Name = "pnlColors";
            this.pnlColors.Size = new Size(256, 64);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(187, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // ColorPicker
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(268, 105);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.pnlColors, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "ColorPicker";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }
}
