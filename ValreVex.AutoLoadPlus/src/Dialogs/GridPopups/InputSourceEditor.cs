/*
 * Extends SourceEditorBase with an expression box and a reset check box. LoadSettings works on a
 * clone of the binder, shows its stored expression through Parser.GetString and maps its mode to a
 * list index through s_modes. GetChannelBinder maps the chosen index back and fills only the
 * fields that mode uses. The expression's code comes from the parse in ValidateSource and is kept
 * in m_code, so GetChannelBinder depends on a validation that passed with Expression selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.VirtualChannels;

namespace ValreVex.AutoLoadPlus.Dialogs.GridPopups
{
    /// <summary>
    /// Pop-up choosing where a meter or status channel's value comes from: the local input, a Plus-X
    /// device channel, an expression over other channels, a macro or SNMP; it can also return the
    /// channel to its default settings.
    /// </summary>
    internal class InputSourceEditor : SourceEditorBase
    {
        /// <summary>
        /// Index i of the mode list matches s_modes[i], so "Expression" maps to
        /// VirtualChannelMode.Macro; a mode missing from this table makes IndexOf return -1.
        /// </summary>
        private static readonly VirtualChannelMode[] s_modes =
        {
            VirtualChannelMode.None, VirtualChannelMode.PlusX, VirtualChannelMode.Macro, VirtualChannelMode.Service, VirtualChannelMode.SnmpManagerAsClient
        };

        private InputChannelBinder m_binder;
        /// <summary>
        /// Set only by Parser.Parse in ValidateSource, and null until that has run.
        /// </summary>
        private byte[] m_code;
        private Label lblExpression;
        private TextBox txtExpression;
        private CheckBox chkReset;

        public InputSourceEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the source a binder holds (the binder itself is left unchanged).
        /// </summary>
        public void LoadSettings(InputChannelBinder binder)
        {
            m_binder = (InputChannelBinder)binder.Clone();
            txtExpression.Text = Parser.GetString(m_binder.VirtualChannelData);
            // The 1 is the list index of "Plus-X device"; the last argument offers a device's
            // meter or status channels, depending on the channel type.
            LoadSource(m_binder.Unit, new[] { "Local input", "Plus-X device", "Expression", "Set by a macro", "SNMP" }, Array.IndexOf(s_modes, m_binder.Mode), 1,
                m_binder.PlusXDeviceID, m_binder.PlusXChannelNumber,
                device => m_binder.ChannelType == PlusXChannelType.Meter ? (System.Collections.IEnumerable)device.MeterChannels : device.StatusChannels);
        }

        /// <summary>
        /// A binder holding the chosen source.
        /// </summary>
        public InputChannelBinder GetChannelBinder()
        {
            // With nothing selected the clone keeps its earlier mode.
            if (cboMode.SelectedIndex >= 0)
            {
                m_binder.Mode = s_modes[cboMode.SelectedIndex];
            }

            // Device and channel are copied only for Plus-X; in every other mode the clone keeps
            // its earlier values.
            if (m_binder.Mode == VirtualChannelMode.PlusX)
            {
                m_binder.PlusXDeviceID = PlusXDeviceId;
                m_binder.PlusXChannelNumber = PlusXChannelNumber;
            }
            else if (m_binder.Mode == VirtualChannelMode.Macro)
            {
                // The expression's compiled code is stored under VirtualChannelMode.Macro, which
                // is index 2, "Expression".
                m_binder.VirtualChannelData = m_code;
            }

            // The reset flag is copied whatever the mode is.
            m_binder.ResetToDefaultValues = chkReset.Checked;
            return m_binder;
        }

        protected override bool ValidateSource()
        {
            string notes;
            // Only "Expression" is parsed; on failure the parser's notes are shown and the base
            // checks are skipped.
            if (cboMode.SelectedIndex == 2 && !Parser.Parse(txtExpression.Text, out m_code, out notes))
            {
                MessageBox.Show(this, notes, "Expression");
                return false;
            }

            return base.ValidateSource();
        }

        protected override void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            base.cboMode_SelectedIndexChanged(sender, e);
            // The box is enabled only for "Expression", and its text is kept while it is disabled.
            txtExpression.Enabled = cboMode.SelectedIndex == 2;
        }

        private void InitializeComponent()
        {
            this.lblExpression = new Label();
            this.txtExpression = new TextBox();
            this.chkReset = new CheckBox();
            this.SuspendLayout();
            // 
            // lblExpression
            // 
            this.lblExpression.AutoSize = true;
            this.lblExpression.Location = new Point(12, 96);
            this.lblExpression.Name = "lblExpression";
            this.lblExpression.Text = "Expression:";
            // 
            // txtExpression
            // 
            this.txtExpression.Location = new Point(90, 93);
            this.txtExpression.Name = "txtExpression";
            this.txtExpression.Size = new Size(220, 20);
            // 
            // chkReset
            // 
            this.chkReset.AutoSize = true;
            this.chkReset.Location = new Point(90, 120);
            this.chkReset.Name = "chkReset";
            this.chkReset.Text = "Reset the channel to its defaults";
            // 
            // btnOK, btnCancel
            // 
            this.btnOK.Location = new Point(154, 150);
            this.btnCancel.Location = new Point(235, 150);
            // 
            // InputSourceEditor
            // 
            this.ClientSize = new Size(322, 185);
            this.Controls.AddRange(new Control[] { this.lblExpression, this.txtExpression, this.chkReset });
            this.Name = "InputSourceEditor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
