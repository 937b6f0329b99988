using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.Macros.Controls;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Macros;

namespace ValreVex.AutoLoadPlus.Macros
{
    /// <summary>
    /// Edits one macro line: its command type, and one editor per parameter of the command. Apply
    /// writes the editors into the command and raises <see cref="LineChanged"/>.
    /// </summary>
    public class MacroLineEditor : UserControl
    {
        /// <summary>
        /// A command type as the list shows it.
        /// </summary>
        private class CommandItem
        {
            public CommandItem(MacroCommandType type)
            {
                Type = type;
            }

            public MacroCommandType Type { get; private set; }

            public override string ToString()
            {
                return CommandFactory.GetTitle(Type);
            }
        }

        private IMacroCommand m_command;
        private readonly List<Control> m_parameterControls = new List<Control>();
        private bool m_ignoreCommandChange;

        private FlowLayoutPanel flpLine;
        private ComboBox cboCommand;
        private Button btnApply;

        /// <summary>
        /// Creates the editor, empty.
        /// </summary>
        public MacroLineEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The command being edited.
        /// </summary>
        public IMacroCommand MyCommand
        {
            get { return m_command; }
        }

        /// <summary>
        /// Raised when the user applies the line; <see cref="MyCommand"/> holds it.
        /// </summary>
        public event EventHandler LineChanged;

        /// <summary>
        /// Fills the command choices. The command table is the same for every firmware version, so
        /// every command is offered.
        /// </summary>
        public void InitializeCommandList(Version firmwareVersion)
        {
            cboCommand.Items.Clear();
            foreach (MacroCommandType type in Enum.GetValues(typeof(MacroCommandType)))
            {
                cboCommand.Items.Add(new CommandItem(type));
            }
        }

        /// <summary>
        /// Removes the line being edited.
        /// </summary>
        public void Clear()
        {
            m_command = null;
            ClearParameters();
        }

        /// <summary>
        /// Shows a command for editing; the editor changes it in place.
        /// </summary>
        public void ReadLine(IMacroCommand command)
        {
            m_command = command;
            m_ignoreCommandChange = true;
            foreach (CommandItem item in cboCommand.Items)
            {
                if (item.Type == command.CommandType)
                {
                    cboCommand.SelectedItem = item;
                }
            }

            m_ignoreCommandChange = false;
            LayoutParameters();
        }

        private void ClearParameters()
        {
            foreach (Control control in m_parameterControls)
            {
                flpLine.Controls.Remove(control);
                control.Dispose();
            }

            m_parameterControls.Clear();
        }

        /// <summary>
        /// Puts the prefix label, editor and suffix label of each parameter between the command
        /// list and the Apply button.
        /// </summary>
        private void LayoutParameters()
        {
            flpLine.SuspendLayout();
            ClearParameters();
            foreach (IMacroParameter parameter in m_command.Parameters)
            {
                foreach (Control control in ControlFactory.Create(parameter))
                {
                    m_parameterControls.Add(control);
                    flpLine.Controls.Add(control);
                    flpLine.Controls.SetChildIndex(control, flpLine.Controls.Count - 2);
                    IDropDownEditor dropDown = control as IDropDownEditor;
                    if (dropDown != null)
                    {
                        dropDown.SelectionChanged += DropDown_SelectionChanged;
                    }
                }
            }

            flpLine.ResumeLayout();
        }

        /// <summary>
        /// A pick is written at once, so the lists after it that depend on it load again from it.
        /// </summary>
        private void DropDown_SelectionChanged(object sender, EventArgs e)
        {
            ((IParameterEditor)sender).WriteParameter();
            int index = m_parameterControls.IndexOf((Control)sender);
            for (int i = index + 1; i < m_parameterControls.Count; i++)
            {
                IDropDownEditor dropDown = m_parameterControls[i] as IDropDownEditor;
                if (dropDown != null && dropDown.DependsOnPredecessor)
                {
                    dropDown.LoadList();
                    ((IParameterEditor)dropDown).ReadParameter();
                }
            }
        }

        private void cboCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ignoreCommandChange || m_command == null)
            {
                return;
            }

            // Another command type starts from its defaults on the same line.
            MacroCommandType type = ((CommandItem)cboCommand.SelectedItem).Type;
            m_command = CommandFactory.Create((ArcPlusMacro)m_command.MyMacro, type, m_command.LineNumber);
            LayoutParameters();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (m_command == null)
            {
                return;
            }

            foreach (Control control in m_parameterControls)
            {
                IParameterEditor editor = control as IParameterEditor;
                string message;
                if (editor != null && !editor.IsValid(out message))
                {
                    MessageBox.Show(this, message, "Macro Editor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    control.Focus();
                    return;
                }
            }

            foreach (Control control in m_parameterControls)
            {
                (control as IParameterEditor)?.WriteParameter();
            }

            IMacroCommand applied = m_command;
            LineChanged?.Invoke(this, EventArgs.Empty);

            // The applied command now belongs to the macro; editing goes on with a copy of it
            // unless the selection moved on.
            if (m_command == applied)
            {
                ReadLine((IMacroCommand)((ICloneable)applied).Clone());
            }
        }

        private void InitializeComponent()
        {
            this.flpLine = new FlowLayoutPanel();
            this.cboCommand = new ComboBox();
            this.btnApply = new Button();
            this.flpLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpLine
            // 
            this.flpLine.AutoSize = true;
            this.flpLine.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flpLine.Controls.Add(this.cboCommand);
            this.flpLine.Controls.Add(this.btnApply);
            this.flpLine.Location = new Point(0, 0);
            this.flpLine.Name = "flpLine";
            this.flpLine.WrapContents = false;
            // 
            // cboCommand
            // 
            this.cboCommand.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCommand.Name = "cboCommand";
            this.cboCommand.Size = new Size(200, 21);
            this.cboCommand.TabIndex = 0;
            this.cboCommand.SelectedIndexChanged += new EventHandler(this.cboCommand_SelectedIndexChanged);
            // 
            // btnApply
            // 
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(75, 23);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // MacroLineEditor
            // 
            this.Controls.Add(this.flpLine);
            this.Name = "MacroLineEditor";
            this.flpLine.ResumeLayout(false);
            this.flpLine.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
