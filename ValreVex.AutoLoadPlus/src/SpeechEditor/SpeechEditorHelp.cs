/*
 * Shows read-only help on the speech editor in a fixed dialog whose OK button, bound to Enter and
 * Escape, gives DialogResult OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.SpeechEditor
{
    /// <summary>
    /// Explains how to use the speech editor.
    /// </summary>
    public class SpeechEditorHelp : Form
    {
        private TextBox txtHelp;
        private Button btnOK;

        public SpeechEditorHelp()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtHelp = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // txtHelp
            // 
            this.txtHelp.Location = new Point(12, 12);
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = ScrollBars.Vertical;
            this.txtHelp.TabStop = false;
            this.txtHelp.Size = new Size(400, 200);
            this.txtHelp.Text = "The speech editor edits the custom words an ArC Plus can speak.\r\n\r\n"
                + "Download reads the custom vocabulary of a connected ArC Plus (from the copy kept on this "
                + "computer while the unit's vocabulary is unchanged). Open and Save read and write a vocabulary "
                + "in a folder of your choice. Upload sends the vocabulary to a connected ArC Plus.\r\n\r\n"
                + "Add makes a new word from a WAV recording (PCM, 8 kHz, 16 bits, mono) named after its file. "
                + "Right-click a custom word to rename it, record it again from a WAV file (Update) or delete "
                + "it. Double-click a word to hear it. The words built into the unit (system phrases) cannot "
                + "be changed. Search shows the words that begin with the text typed.";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(337, 222);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // SpeechEditorHelp
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(424, 257);
            this.Controls.AddRange(new Control[] { this.txtHelp, this.btnOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpeechEditorHelp";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Speech Editor Help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
