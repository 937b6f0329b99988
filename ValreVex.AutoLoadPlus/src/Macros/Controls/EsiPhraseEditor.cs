/*
 * A macro-parameter editor for phrase values. ReadParameter copies the parameter's phrase into
 * m_phrase and shows its text. The button opens the library's phrase dialog, which starts from
 * m_phrase. WriteParameter stores m_phrase back into the parameter. m_phrase is the state all
 * three share, and the read-only text box only mirrors it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ValreVex.RemoteControls.ArcPlus.Esi;
using ValreVex.RemoteControls.ArcPlus.Macros;

namespace ValreVex.AutoLoadPlus.Macros.Controls
{
    /// <summary>
    /// Editor for phrase parameters. The text box is read-only, so the phrase can change only
    /// through the dialog opened by the button.
    /// </summary>
    [MacroParameterType(ParameterType.EsiPhrase)]
    public class EsiPhraseEditor : UserControl, IParameterEditor
    {
        /// <summary>
        /// The phrase being edited. It is null until ReadParameter runs and is replaced only when
        /// the dialog returns OK.
        /// </summary>
        private EsiPhrase m_phrase;

        private IContainer components;
        private TextBox txtValue;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnEdit;

        public IMacroParameter MyParameter { get; private set; }

        public EsiPhraseEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MyParameter must be an IMacroParameterValue&lt;EsiPhrase&gt;, since ReadParameter and
        /// WriteParameter cast it. The parameterless constructor leaves it null.
        /// </summary>
        public EsiPhraseEditor(IMacroParameter myParameter)
            : this()
        {
            MyParameter = myParameter;
        }

        #region IParameterEditor Members

        public void ReadParameter()
        {
            // ReadParameter must run before WriteParameter, or m_phrase is still null and null is
            // written back. A null stored value throws here on ToString.
            m_phrase = ((IMacroParameterValue<EsiPhrase>)MyParameter).Value;
            txtValue.Text = m_phrase.ToString();
        }

        public void WriteParameter()
        {
            ((IMacroParameterValue<EsiPhrase>)MyParameter).Value = m_phrase;
        }

        public bool IsValid(out string message)
        {
            // No check is made, so any phrase the dialog returns is accepted.
            message = "";
            return true;
        }

        public void SetWidth(int width)
        {
            // Only the text box is resized. The button stays 26 pixels wide with a 6-pixel left
            // margin, so the control spans width plus 32.
            txtValue.Width = width;
        }

        #endregion

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            using (ValreVex.RemoteControls.ArcPlus.Esi.EsiPhraseEditor frmEdit =
                new ValreVex.RemoteControls.ArcPlus.Esi.EsiPhraseEditor(4, "Phrase", m_phrase))
            {
                // On Cancel, both m_phrase and the shown text stay unchanged.
                if (frmEdit.ShowDialog(this) == DialogResult.OK)
                {
                    m_phrase = frmEdit.Phrase;
                    txtValue.Text = m_phrase.ToString();
                }
            }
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
            this.txtValue = new TextBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btnEdit = new Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.Location = new Point(0, 0);
            this.txtValue.Margin = new Padding(0);
            this.txtValue.Name = "txtValue";
            this.txtValue.ReadOnly = true;
            this.txtValue.Size = new Size(208, 20);
            this.txtValue.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.txtValue);
            this.flowLayoutPanel1.Controls.Add(this.btnEdit);
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(240, 20);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new Point(214, 0);
            this.btnEdit.Margin = new Padding(6, 0, 0, 0);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(26, 20);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "...";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // EsiPhraseEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "EsiPhraseEditor";
            this.Size = new Size(240, 20);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
