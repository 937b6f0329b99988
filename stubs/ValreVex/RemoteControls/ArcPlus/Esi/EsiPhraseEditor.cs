// Stand-in for the phrase-picker dialog ValreVex.RemoteControls.ArcPlus.Esi.EsiPhraseEditor
// (plain WinForms): picks up to a maximum number of words from the vocabulary.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValreVex.RemoteControls.ArcPlus.Esi
{
    /// <summary>
    /// Dialog that builds an <see cref="EsiPhrase"/> of at most a given number of vocabulary words.
    /// <see cref="Phrase"/> holds the result after OK.
    /// </summary>
    public class EsiPhraseEditor : Form
    {
        private readonly int m_maxLength;

        private ListBox lstVocabulary;
        private ListBox lstPhrase;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnClear;
        private Button btnOk;
        private Button btnCancel;
        private Label lblVocabulary;
        private Label lblPhrase;
        private Label lblPreview;

        public EsiPhraseEditor(int maxLength, string caption)
            : this(maxLength, caption, EsiPhrase.Empty)
        {
        }

        public EsiPhraseEditor(int maxLength, string caption, EsiPhrase phrase)
        {
            m_maxLength = maxLength;
            InitializeComponent();
            Text = caption;

            for (int i = 1; i < EsiVocabulary.Words.Count; i++)
            {
                lstVocabulary.Items.Add(new KeyValuePair<byte, string>((byte)i, EsiVocabulary.Words[i]));
            }

            foreach (byte word in (phrase ?? EsiPhrase.Empty).Words.Take(maxLength))
            {
                lstPhrase.Items.Add(new KeyValuePair<byte, string>(word, EsiVocabulary.Words[word]));
            }

            UpdateState();
        }

        /// <summary>
        /// The phrase as chosen in the dialog.
        /// </summary>
        public EsiPhrase Phrase
        {
            get { return new EsiPhrase(lstPhrase.Items.Cast<KeyValuePair<byte, string>>().Select(p => p.Key)); }
        }

        private void UpdateState()
        {
            btnAdd.Enabled = lstVocabulary.SelectedIndex >= 0 && lstPhrase.Items.Count < m_maxLength;
            btnRemove.Enabled = lstPhrase.SelectedIndex >= 0;
            btnClear.Enabled = lstPhrase.Items.Count > 0;
            lblPhrase.Text = string.Format("Phrase ({0} of {1} words):", lstPhrase.Items.Count, m_maxLength);
            lblPreview.Text = Phrase.ToString();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (lstVocabulary.SelectedIndex >= 0 && lstPhrase.Items.Count < m_maxLength)
            {
                lstPhrase.Items.Add(lstVocabulary.SelectedItem);
            }

            UpdateState();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstPhrase.SelectedIndex >= 0)
            {
                lstPhrase.Items.RemoveAt(lstPhrase.SelectedIndex);
            }

            UpdateState();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            lstPhrase.Items.Clear();
            UpdateState();
        }

        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void InitializeComponent()
        {
            this.lblVocabulary = new Label();
            this.lstVocabulary = new ListBox();
            this.btnAdd = new Button();
            this.btnRemove = new Button();
            this.btnClear = new Button();
            this.lblPhrase = new Label();
            this.lstPhrase = new ListBox();
            this.lblPreview = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblVocabulary
            // 
            this.lblVocabulary.AutoSize = true;
            this.lblVocabulary.Location = new Point(12, 9);
            this.lblVocabulary.Name = "lblVocabulary";
            this.lblVocabulary.Text = "Vocabulary:";
            // 
            // lstVocabulary
            // 
            this.lstVocabulary.DisplayMember = "Value";
            this.lstVocabulary.Location = new Point(12, 27);
            this.lstVocabulary.Name = "lstVocabulary";
            this.lstVocabulary.Size = new Size(150, 212);
            this.lstVocabulary.TabIndex = 0;
            this.lstVocabulary.SelectedIndexChanged += new EventHandler(this.List_SelectedIndexChanged);
            this.lstVocabulary.DoubleClick += new EventHandler(this.btnAdd_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(172, 60);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(80, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add >";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new Point(172, 90);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(80, 23);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "< Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new Point(172, 120);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(80, 23);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // lblPhrase
            // 
            this.lblPhrase.AutoSize = true;
            this.lblPhrase.Location = new Point(262, 9);
            this.lblPhrase.Name = "lblPhrase";
            // 
            // lstPhrase
            // 
            this.lstPhrase.DisplayMember = "Value";
            this.lstPhrase.Location = new Point(262, 27);
            this.lstPhrase.Name = "lstPhrase";
            this.lstPhrase.Size = new Size(150, 212);
            this.lstPhrase.TabIndex = 4;
            this.lstPhrase.SelectedIndexChanged += new EventHandler(this.List_SelectedIndexChanged);
            this.lstPhrase.DoubleClick += new EventHandler(this.btnRemove_Click);
            // 
            // lblPreview
            // 
            this.lblPreview.AutoEllipsis = true;
            this.lblPreview.Location = new Point(12, 248);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new Size(400, 20);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(256, 276);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(337, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // EsiPhraseEditor
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(424, 311);
            this.Controls.Add(this.lblVocabulary);
            this.Controls.Add(this.lstVocabulary);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblPhrase);
            this.Controls.Add(this.lstPhrase);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EsiPhraseEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
