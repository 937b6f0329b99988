/*
 * Edits a TriggeredAction: a type list built from the enum's names and a target list that depends
 * on the type. The constructor selects the type first, which fills the targets through
 * cboType_SelectedIndexChanged, and only then matches the target. The TriggeredAction property
 * builds a new action from the two selections. OK is refused while a type other than the first has
 * no target.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.GridPopups
{
    /// <summary>
    /// Pop-up choosing the action a channel event triggers: none, raising or lowering a command
    /// channel, running a macro or starting a timer, with its target on the unit.
    /// </summary>
    internal class TriggeredActionEditor : Form
    {
        private readonly ArcPlusUnit m_unit;
        private Label lblType;
        private ComboBox cboType;
        private Label lblTarget;
        private ComboBox cboTarget;
        private Button btnOK;
        private Button btnCancel;

        public TriggeredActionEditor(TriggeredAction action, ArcPlusUnit unit)
        {
            InitializeComponent();
            m_unit = unit;
            cboType.Items.AddRange(Enum.GetNames(typeof(TriggeredActionType)));
            cboType.SelectedIndex = (int)action.Type;
            // Targets are matched by channel number; with no match, nothing is selected.
            cboTarget.SelectedItem = cboTarget.Items.Cast<TriggeredActionTargetItem>().FirstOrDefault(item => item.ChannelNumber == action.Target);
        }

        /// <summary>
        /// The action as chosen.
        /// </summary>
        public TriggeredAction TriggeredAction
        {
            get
            {
                TriggeredActionTargetItem target = (TriggeredActionTargetItem)cboTarget.SelectedItem;
                // No selected target gives target 0.
                return new TriggeredAction((TriggeredActionType)cboType.SelectedIndex, target == null ? 0 : target.ChannelNumber);
            }
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboTarget.Items.Clear();
            switch ((TriggeredActionType)cboType.SelectedIndex)
            {
                case TriggeredActionType.Raise:
                    cboTarget.Items.AddRange(TriggeredActionTargetItem.CreateRaiseItems(m_unit));
                    break;
                case TriggeredActionType.Lower:
                    cboTarget.Items.AddRange(TriggeredActionTargetItem.CreateLowerItems(m_unit));
                    break;
                case TriggeredActionType.Macro:
                    cboTarget.Items.AddRange(TriggeredActionTargetItem.CreateMacroItems(m_unit));
                    break;
                case TriggeredActionType.Timer:
                    cboTarget.Items.AddRange(TriggeredActionTargetItem.CreateTimerItems(m_unit));
                    break;
            }

            // Also disabled when the unit offers no targets for the chosen type.
            cboTarget.Enabled = cboTarget.Items.Count > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Index 0 is the one type allowed without a target. Any other type with an empty
            // target list blocks OK.
            if (cboType.SelectedIndex > 0 && cboTarget.SelectedItem == null)
            {
                MessageBox.Show(this, "Choose the target of the action.", "Action");
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblType = new Label();
            this.cboType = new ComboBox();
            this.lblTarget = new Label();
            this.cboTarget = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new Point(12, 15);
            this.lblType.Name = "lblType";
            this.lblType.Text = "Action:";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboType.Location = new Point(70, 12);
            this.cboType.Name = "cboType";
            this.cboType.Size = new Size(200, 21);
            this.cboType.SelectedIndexChanged += new EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.Location = new Point(12, 42);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Text = "Target:";
            // 
            // cboTarget
            // 
            this.cboTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTarget.Location = new Point(70, 39);
            this.cboTarget.Name = "cboTarget";
            this.cboTarget.Size = new Size(200, 21);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(114, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(195, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // TriggeredActionEditor
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(282, 107);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.lblType, this.cboType, this.lblTarget, this.cboTarget, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "TriggeredActionEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
