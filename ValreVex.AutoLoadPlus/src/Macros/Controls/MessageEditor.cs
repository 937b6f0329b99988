/*
 * Edits a macro parameter whose byte value indexes a text in one of the unit's message
 * collections, using an editable combo box. The constructor picks the collection from the owning
 * command's type, limits typed length to the collection's message length and lists each non-empty
 * message. ReadParameter, WriteParameter and IsValid all work through that one collection, so the
 * parameter constructor must have run before any of them is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Macros;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.AutoLoadPlus.Macros.Controls
{
    [MacroParameterType(ParameterType.AlarmMessage, Width = 128)]
    [MacroParameterType(ParameterType.Message)]
    public class MessageEditor : UserControl, IParameterEditor
    {
        private IUserMessageCollection m_messageCollection;

        private IContainer components;
        private ComboBox cboValue;

        public IMacroParameter MyParameter { get; private set; }

        public MessageEditor()
        {
            InitializeComponent();
        }

        public MessageEditor(IMacroParameter myParameter)
            : this()
        {
            MyParameter = myParameter;

            // Alarm responses use the unit's alarm message list, while sequence actions and
            // message displays share the macro message list. Both branches cast the macro to
            // Macro<ArcPlusUnit>, so a macro of any other type throws InvalidCastException here.
            switch (myParameter.MyCommand.CommandType)
            {
                case MacroCommandType.AlarmResponse:
                    m_messageCollection = ((Macro<ArcPlusUnit>)myParameter.MyCommand.MyMacro).MyUnit.AlarmUserMessages;
                    break;

                case MacroCommandType.SequenceAction:
                case MacroCommandType.MessageDisplay:
                    m_messageCollection = ((Macro<ArcPlusUnit>)myParameter.MyCommand.MyMacro).MyUnit.MacroMessages;
                    break;
            }

            cboValue.MaxLength = m_messageCollection.MessageLength;

            // Empty entries are left out of the drop-down, so list positions need not match stored
            // indexes. The index always comes from the collection, never from the list.
            foreach (var msg in m_messageCollection.GetMessages())
            {
                if (!String.IsNullOrEmpty(msg.Message))
                {
                    cboValue.Items.Add(msg.Message);
                }
            }
        }

        public void ReadParameter()
        {
            // The stored byte is widened to int and looked up by the collection. For example, a
            // stored 3 shows the text GetMessageText(3) returns.
            cboValue.Text = m_messageCollection.GetMessageText((int)((IMacroParameterValue<byte>)MyParameter).Value);
        }

        /// <summary>
        /// Hands the typed text to the collection and stores the int it returns as the parameter
        /// value, narrowed to byte.
        /// </summary>
        public void WriteParameter()
        {
            ((IMacroParameterValue<byte>)MyParameter).Value = (byte)m_messageCollection.SetMessageText(cboValue.Text);
        }

        public bool IsValid(out string message)
        {
            // The text passes only when MessageOrSpaceExists returns true. Otherwise the message
            // cites the collection's MaxMessages.
            bool ok = m_messageCollection.MessageOrSpaceExists(cboValue.Text);

            message = ok ? "" : String.Format(CultureInfo.CurrentCulture,
                                              "You have already reached the maximum number of messages ({0}). " +
                                              "Please use an existing message, or remove one or more messages.",
                                              m_messageCollection.MaxMessages);

            return ok;
        }

        /// <summary>
        /// Sets the width of the combo box.
        /// </summary>
        public void SetWidth(int width)
        {
            cboValue.Width = width;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cboValue = new ComboBox();
            this.SuspendLayout();
            // 
            // cboValue
            // 
            this.cboValue.FormattingEnabled = true;
            this.cboValue.Location = new Point(0, 0);
            this.cboValue.Margin = new Padding(0);
            this.cboValue.Name = "cboValue";
            this.cboValue.Size = new Size(208, 21);
            this.cboValue.TabIndex = 0;
            // 
            // MessageEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.cboValue);
            this.Name = "MessageEditor";
            this.Size = new Size(208, 21);
            this.ResumeLayout(false);
        }
    }
}
