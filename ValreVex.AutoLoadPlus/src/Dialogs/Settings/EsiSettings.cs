/*
 * A modal dialog that edits an ArC Plus unit's ESI settings on four tabs: general calling options
 * and PINs, four spoken phrases, eight timeouts, and a grid of site presets. LoadSettings copies
 * unit.EsiSettings into the controls and SaveSettings copies them back, so the unit is only
 * changed when SaveSettings runs. Timeouts are kept in milliseconds but shown in seconds. Phrases
 * are kept in m_esiMessages, keyed by their read-only text box, and edited through a separate
 * phrase editor that a "..." button opens. SaveSettings indexes that dictionary by each text box,
 * so LoadSettings must run first or the lookups throw.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Esi;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = System.Windows.Forms.ColumnStyle;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
	public class EsiSettings : Form, IEditorDialog<ArcPlusUnit>
	{
		#region Private Classes

		/// <summary>
		/// Ties one phrase button to the read-only text box it fills and to the caption passed to
		/// the phrase editor; the setters are private, so the trio is fixed once built.
		/// </summary>
		private class EsiPhraseControls
		{
			private Button m_button;
			private TextBox m_textBox;
			private string m_caption;

			public Button Button
			{
				get
				{
					return m_button;
				}
				private set
				{
					m_button = value;
				}
			}

			public TextBox TextBox
			{
				get
				{
					return m_textBox;
				}
				private set
				{
					m_textBox = value;
				}
			}

			public string Caption
			{
				get
				{
					return m_caption;
				}
				private set
				{
					m_caption = value;
				}
			}

			public EsiPhraseControls(Button button, TextBox textBox, string caption)
			{
				m_button = button;
				m_textBox = textBox;
				m_caption = caption;
			}
		}

		/// <summary>
		/// Keyed by each phrase button so that a click handler can find its text box and caption
		/// from the sender alone.
		/// </summary>
		private class EsiPhraseControlsDictionary : KeyedCollection<Button, EsiPhraseControls>
		{
			/// <summary>
			/// Uses the button as the key, so registering the same button twice throws, as
			/// KeyedCollection does for any duplicate key.
			/// </summary>
			protected override Button GetKeyForItem(EsiPhraseControls item)
			{
				return item.Button;
			}

			/// <summary>
			/// Lets the constructor register a phrase row in one call without building an
			/// EsiPhraseControls by hand.
			/// </summary>
			public void Add(Button button, TextBox textBox, string caption)
			{
				base.Add(new EsiPhraseControls(button, textBox, caption));
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// Filled once in the constructor with the four button, text box and caption trios, and
		/// read only by EsiPhraseEditorButtonClick.
		/// </summary>
		private EsiPhraseControlsDictionary m_esiMessageEditors;
		/// <summary>
		/// Holds the current phrase object for each read-only text box. The text box shows only the
		/// phrase's ToString output, so the dialog reads phrases from here and never from the text.
		/// </summary>
		private IDictionary<TextBox, EsiPhrase> m_esiMessages;

		/// <summary>
		/// Owns udsSitePresets, which is created with this container, so Dispose releases the data
		/// source along with the form.
		/// </summary>
		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private FlowLayoutPanel flowLayoutPanel1;
		private CheckBox chkDialoutOnAlarm;
		private CheckBox chkUseToneDialing;
		private CheckBox chkAnswerIncomingCalls;
		private Label label5;
		private NumericUpDown nudIncomingCallRings;
		private Label label6;
		private Label label7;
		private NumericUpDown nudRepeatGreeting;
		private Label label8;
		private Label label9;
		private NumericUpDown nudDialingDelay;
		private Label label10;
		private Label label1;
		private TextBox txtSystemPin;
		private Label label2;
		private TextBox txtOperatorPin;
		private TabPage tabPage2;
		private TableLayoutPanel tableLayoutPanel2;
		private Button btnGoodbyeMessage;
		private Button btnPasswordRejectionMessage;
		private Button btnWelcomeMessage;
		private TextBox txtGoodbyeMessage;
		private Label label12;
		private TextBox txtPasswordRejectionMessage;
		private Label label11;
		private TextBox txtWelcomeMessage;
		private Label label4;
		private Label label3;
		private TextBox txtGreeting;
		private Button btnGreeting;
		private TabPage tabPage3;
		private TableLayoutPanel tableLayoutPanel3;
		private NumericUpDown nudHangup;
		private NumericUpDown nudCommandHelp;
		private NumericUpDown nudContextHelp;
		private NumericUpDown nudCommandInput;
		private NumericUpDown nudRemoteSiteResponse;
		private NumericUpDown nudLogOn;
		private NumericUpDown nudGreeting;
		private Label label27;
		private Label label28;
		private Label label25;
		private Label label26;
		private Label label23;
		private Label label24;
		private Label label21;
		private Label label22;
		private Label label19;
		private Label label20;
		private Label label17;
		private Label label18;
		private Label label15;
		private Label label16;
		private Label label13;
		private NumericUpDown nudExtendedHelp;
		private Label label14;
		private TabPage tabPage4;
		private Button btnOK;
		private Button btnCancel;
		private UltraGrid grdMacroPresets;
		private UltraDataSource udsSitePresets;

		#endregion

		#region Construction

		/// <summary>
		/// InitializeComponent has to run first, because it creates the buttons and text boxes used
		/// here as keys.
		/// </summary>
		public EsiSettings()
		{
			InitializeComponent();

			m_esiMessageEditors = new EsiPhraseControlsDictionary();
			m_esiMessageEditors.Add(btnGreeting, txtGreeting, "Greeting");
			m_esiMessageEditors.Add(btnWelcomeMessage, txtWelcomeMessage, "Welcome Message");
			m_esiMessageEditors.Add(btnPasswordRejectionMessage, txtPasswordRejectionMessage, "Password Rejection Message");
			m_esiMessageEditors.Add(btnGoodbyeMessage, txtGoodbyeMessage, "Goodbye Message");

			// Starts empty and is filled by LoadSettings with the unit's four phrase objects.
			m_esiMessages = new Dictionary<TextBox, EsiPhrase>();
		}

		#endregion

		#region Properties

		public MainForm MainForm
		{
			get;
			set;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Setting chkAnswerIncomingCalls.Checked to true raises CheckedChanged, which enables the
		/// rings control; a false value leaves it disabled as the designer set it.
		/// </summary>
		public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
		{
			// General
			chkDialoutOnAlarm.Checked = unit.EsiSettings.CallOnAlarms;
			chkUseToneDialing.Checked = unit.EsiSettings.ToneDial;
			chkAnswerIncomingCalls.Checked = unit.EsiSettings.Answer;
			// Counts pass through SetNumericUpDown because the controls accept only 1 to 255, so a
			// stored 0 shows as 1 and a stored 300 shows as 255.
			SetNumericUpDown(nudIncomingCallRings, unit.EsiSettings.RingCount);
			SetNumericUpDown(nudRepeatGreeting, unit.EsiSettings.GreetingRepeatCount);
			SetTimeoutValue(nudDialingDelay, unit.EsiSettings.TimeBetweenDialouts);
			txtSystemPin.Text = unit.EsiSettings.MasterPin;
			txtOperatorPin.Text = unit.EsiSettings.UserPin;

			// Phrases
			txtGreeting.Text = unit.EsiSettings.GreetingMessage.ToString();
			txtWelcomeMessage.Text = unit.EsiSettings.WelcomeMessage.ToString();
			txtPasswordRejectionMessage.Text = unit.EsiSettings.RejectionMessage.ToString();
			txtGoodbyeMessage.Text = unit.EsiSettings.GoodbyeMessage.ToString();
			// Dictionary.Add throws on a key that is already present, so LoadSettings can run only
			// once per dialog instance.
			m_esiMessages.Add(txtGreeting, unit.EsiSettings.GreetingMessage);
			m_esiMessages.Add(txtWelcomeMessage, unit.EsiSettings.WelcomeMessage);
			m_esiMessages.Add(txtPasswordRejectionMessage, unit.EsiSettings.RejectionMessage);
			m_esiMessages.Add(txtGoodbyeMessage, unit.EsiSettings.GoodbyeMessage);

			// Timeouts
			SetTimeoutValue(nudExtendedHelp, unit.EsiSettings.ExtendedHelpTimeout);
			SetTimeoutValue(nudGreeting, unit.EsiSettings.GreetingTimeout);
			SetTimeoutValue(nudLogOn, unit.EsiSettings.LogOnTimeout);
			SetTimeoutValue(nudRemoteSiteResponse, unit.EsiSettings.NetworkSubscribeTimeout);
			SetTimeoutValue(nudCommandInput, unit.EsiSettings.CommandTimeout);
			SetTimeoutValue(nudContextHelp, unit.EsiSettings.ContextHelpTimeout);
			SetTimeoutValue(nudCommandHelp, unit.EsiSettings.CommandHelpTimeout);
			SetTimeoutValue(nudHangup, unit.EsiSettings.LastChanceTimeout);

			// Site Presets
			grdMacroPresets.SuspendLayout();
			// The "Sites" list is created empty in InitializeComponent and filled only here, so
			// every load adds its items to whatever the list already holds.
			ValueList sites = grdMacroPresets.DisplayLayout.ValueLists["Sites"];
			// 0xFFFF is the value a slot holds when no site is chosen, listed first as "(none)".
			// It is added as ushort so it matches the type of the Site column and of site aliases.
			sites.ValueListItems.Add((ushort)0xFFFF, "(none)");
			// The site list is read under its reader lock so it cannot change while the drop-down
			// items are copied. This reads MainForm.NetworkManager, not the networkManager
			// argument, so MainForm must be set before this is called.
			using (MainForm.NetworkManager.SiteList.CreateReaderLock())
			{
				foreach (SiteListEntry site in MainForm.NetworkManager.SiteList)
				{
					// Each item keeps the site's alias as its data value and shows the site's
					// name, so a Site cell holding an alias appears as that site's name in the
					// drop-down.
					sites.ValueListItems.Add(site.Alias, site.Name);
				}
			}

			// One grid row per preset, added in the order the collection yields them.
			foreach (EsiSitePreset preset in unit.EsiSettings.SitePresets)
			{
				// Only numbered lines can take a comment, so ListIndex is shown 1-based here; for
				// example ListIndex 0 is displayed as preset 1. SaveSettings subtracts 1 again, so
				// both sides must change together.
				object[] dataRow = new object[] { preset.ListIndex + 1, preset.Value };
				udsSitePresets.Rows.Add(dataRow);
			}
			grdMacroPresets.ResumeLayout();
		}

		/// <summary>
		/// Reads every control back into unit.EsiSettings and always returns
		/// EditorSaveResult.Default. Nothing is checked here; the PIN rules are enforced only by
		/// the Validating handler.
		/// </summary>
		public EditorSaveResult SaveSettings(ArcPlusUnit unit)
		{
			// General
			unit.EsiSettings.CallOnAlarms = chkDialoutOnAlarm.Checked;
			unit.EsiSettings.ToneDial = chkUseToneDialing.Checked;
			unit.EsiSettings.Answer = chkAnswerIncomingCalls.Checked;
			// The ring and repeat controls only allow 1 to 255, so the byte cast cannot overflow.
			unit.EsiSettings.RingCount = (byte)nudIncomingCallRings.Value;
			unit.EsiSettings.GreetingRepeatCount = (byte)nudRepeatGreeting.Value;
			// The dial-out delay goes through the same seconds-to-milliseconds conversion as the
			// timeouts on the third tab.
			unit.EsiSettings.TimeBetweenDialouts = GetTimeoutValue(nudDialingDelay);
			unit.EsiSettings.MasterPin = txtSystemPin.Text;
			unit.EsiSettings.UserPin = txtOperatorPin.Text;

			// Phrases
			unit.EsiSettings.GreetingMessage = m_esiMessages[txtGreeting];
			unit.EsiSettings.WelcomeMessage = m_esiMessages[txtWelcomeMessage];
			unit.EsiSettings.RejectionMessage = m_esiMessages[txtPasswordRejectionMessage];
			unit.EsiSettings.GoodbyeMessage = m_esiMessages[txtGoodbyeMessage];

			// Timeouts
			unit.EsiSettings.ExtendedHelpTimeout = GetTimeoutValue(nudExtendedHelp);
			unit.EsiSettings.GreetingTimeout = GetTimeoutValue(nudGreeting);
			unit.EsiSettings.LogOnTimeout = GetTimeoutValue(nudLogOn);
			unit.EsiSettings.NetworkSubscribeTimeout = GetTimeoutValue(nudRemoteSiteResponse);
			unit.EsiSettings.CommandTimeout = GetTimeoutValue(nudCommandInput);
			unit.EsiSettings.ContextHelpTimeout = GetTimeoutValue(nudContextHelp);
			unit.EsiSettings.CommandHelpTimeout = GetTimeoutValue(nudCommandHelp);
			unit.EsiSettings.LastChanceTimeout = GetTimeoutValue(nudHangup);

			// Site Presets
			foreach (UltraDataRow row in udsSitePresets.Rows)
			{
				// Preset numbers are shown 1-based, so subtracting 1 recovers the slot's
				// ListIndex. The cast to ushort only holds if every row's Site cell is a ushort;
				// the data column is typed ushort for that reason.
				unit.EsiSettings.SitePresets[(int)row["Preset"] - 1].Value = (ushort)row["Site"];
			}

			return EditorSaveResult.Default;
		}

		/// <summary>
		/// Clamps into the control's range first, because setting NumericUpDown.Value outside
		/// Minimum..Maximum throws. A stored value of 0 therefore loads as the minimum of 1.
		/// </summary>
		private static void SetNumericUpDown(NumericUpDown control, decimal value)
		{
			// Clamps before assigning; for example 300 against a Maximum of 255 becomes 255, and 0
			// against a Minimum of 1 becomes 1.
			if (value > control.Maximum)
			{
				value = control.Maximum;
			}

			if (value < control.Minimum)
			{
				value = control.Minimum;
			}

			control.Value = value;
		}

		private static void SetTimeoutValue(NumericUpDown control, uint timeout)
		{
			// Stored timeouts are in milliseconds and the controls show whole seconds; for example
			// 2500 ms becomes 2.5, which is then clamped into the control's range.
			decimal seconds = (decimal)timeout / 1000;
			SetNumericUpDown(control, seconds);
		}

		private static uint GetTimeoutValue(NumericUpDown control)
		{
			// Seconds are converted back to milliseconds; for example 30 becomes 30000. The
			// largest allowed value, 1000000 seconds, gives 1000000000, which still fits in a
			// uint.
			return (uint)(control.Value * 1000);
		}

		/// <summary>
		/// Disposing components also disposes udsSitePresets; the designer controls are released
		/// through the base Form's Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// The rings count only matters when calls are answered. It starts disabled in the
		/// designer, and loading a checked state turns it on through this handler.
		/// </summary>
		private void chkAnswerIncomingCalls_CheckedChanged(object sender, EventArgs e)
		{
			nudIncomingCallRings.Enabled = chkAnswerIncomingCalls.Checked;
		}

		/// <summary>
		/// Each of the four handlers passes the phrase currently stored for its text box, so a
		/// second edit starts from the result of the first and not from the unit's value.
		/// </summary>
		private void GreetingPhraseEditorButtonClick(object sender, EventArgs e)
		{
			EsiPhraseEditorButtonClick(sender, e, m_esiMessages[txtGreeting]);
		}

		private void WelcomePhraseEditorButtonClick(object sender, EventArgs e)
		{
			EsiPhraseEditorButtonClick(sender, e, m_esiMessages[txtWelcomeMessage]);
		}

		private void PasswordRejectionPhraseEditorButtonClick(object sender, EventArgs e)
		{
			EsiPhraseEditorButtonClick(sender, e, m_esiMessages[txtPasswordRejectionMessage]);
		}

		private void GoodbyePhraseEditorButtonClick(object sender, EventArgs e)
		{
			EsiPhraseEditorButtonClick(sender, e, m_esiMessages[txtGoodbyeMessage]);
		}

		private void EsiPhraseEditorButtonClick(object sender, EventArgs e, EsiPhrase oldPhrase)
		{
			// The clicked button is the key that finds its text box and caption. Each button must
			// be registered in m_esiMessageEditors, or this lookup throws.
			EsiPhraseControls controls = m_esiMessageEditors[(Button)sender];
			// The editor is shown modally with this dialog as its owner and is disposed by the
			// using block, whichever button closes it.
			using (EsiPhraseEditor phraseEditor = new EsiPhraseEditor(16, controls.Caption, oldPhrase))
			{
				if (phraseEditor.ShowDialog(this) == DialogResult.OK)
				{
					controls.TextBox.Text = phraseEditor.Phrase.ToString();
					// The edited phrase replaces the old one only on OK. The unit is not changed
					// until SaveSettings copies these phrases across.
					m_esiMessages[controls.TextBox] = phraseEditor.Phrase;
				}
			}
		}

		/// <summary>
		/// Shared by both PIN boxes. Cancelling keeps focus in the box until it holds one or more
		/// characters, all of them ASCII digits 0 to 9. MaxLength limits a PIN to 8 characters.
		/// </summary>
		private void PinValidating(object sender, CancelEventArgs e)
		{
			// The handler is wired to both PIN boxes, so the sender decides which box is checked;
			// each box enforces its own rules independently.
			String pin = ((TextBox)sender).Text;
			if (pin.Length < 1)
			{
				//If there was nothing entered, throw an error and cancel.
				MessageBox.Show(this, "Please enter both a system and operator pin.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
				return;
			}

			// Each character is checked in turn and the first non-digit stops the scan; for
			// example "12a4" fails at 'a' and shows one message.
			foreach (Char ch in pin)
			{
				// Anything lower than char value 48 or greater than 57 is non-numeric.
				if (ch < 48 || ch > 57)
				{
					// Not all numeric? uh-oh.
					MessageBox.Show(this, "A pin can only use the digits 0 - 9.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}
			}
		}
		#endregion

		#region Designer

		/// <summary>
		/// Designer setup. The Preset data column is an int and read-only and its grid column is
		/// disabled, so only the Site column, a ushort drop-down list, can be edited. Both PIN
		/// boxes share PinValidating, and only chkAnswerIncomingCalls has a CheckedChanged handler.
		/// OK and Cancel close the dialog through their DialogResult values, and the form's
		/// AcceptButton and CancelButton map Enter and Escape to them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			UltraGridBand ultraGridBand1 = new UltraGridBand("Band 0", -1);
			UltraGridColumn ultraGridColumn1 = new UltraGridColumn("Preset");
			UltraGridColumn ultraGridColumn2 = new UltraGridColumn("Site", -1, 461245130);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			ValueList valueList1 = new ValueList(461245130);
			UltraDataColumn ultraDataColumn1 = new UltraDataColumn("Preset");
			UltraDataColumn ultraDataColumn2 = new UltraDataColumn("Site");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EsiSettings));
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.chkDialoutOnAlarm = new CheckBox();
			this.chkUseToneDialing = new CheckBox();
			this.chkAnswerIncomingCalls = new CheckBox();
			this.label5 = new Label();
			this.nudIncomingCallRings = new NumericUpDown();
			this.label6 = new Label();
			this.label7 = new Label();
			this.nudRepeatGreeting = new NumericUpDown();
			this.label8 = new Label();
			this.label9 = new Label();
			this.nudDialingDelay = new NumericUpDown();
			this.label10 = new Label();
			this.label1 = new Label();
			this.txtSystemPin = new TextBox();
			this.label2 = new Label();
			this.txtOperatorPin = new TextBox();
			this.tabPage2 = new TabPage();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.btnGoodbyeMessage = new Button();
			this.btnPasswordRejectionMessage = new Button();
			this.btnWelcomeMessage = new Button();
			this.txtGoodbyeMessage = new TextBox();
			this.label12 = new Label();
			this.txtPasswordRejectionMessage = new TextBox();
			this.label11 = new Label();
			this.txtWelcomeMessage = new TextBox();
			this.label4 = new Label();
			this.label3 = new Label();
			this.txtGreeting = new TextBox();
			this.btnGreeting = new Button();
			this.tabPage3 = new TabPage();
			this.tableLayoutPanel3 = new TableLayoutPanel();
			this.nudHangup = new NumericUpDown();
			this.nudCommandHelp = new NumericUpDown();
			this.nudContextHelp = new NumericUpDown();
			this.nudCommandInput = new NumericUpDown();
			this.nudRemoteSiteResponse = new NumericUpDown();
			this.nudLogOn = new NumericUpDown();
			this.nudGreeting = new NumericUpDown();
			this.label27 = new Label();
			this.label28 = new Label();
			this.label25 = new Label();
			this.label26 = new Label();
			this.label23 = new Label();
			this.label24 = new Label();
			this.label21 = new Label();
			this.label22 = new Label();
			this.label19 = new Label();
			this.label20 = new Label();
			this.label17 = new Label();
			this.label18 = new Label();
			this.label15 = new Label();
			this.label16 = new Label();
			this.label13 = new Label();
			this.nudExtendedHelp = new NumericUpDown();
			this.label14 = new Label();
			this.tabPage4 = new TabPage();
			this.grdMacroPresets = new UltraGrid();
			this.udsSitePresets = new UltraDataSource(this.components);
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((ISupportInitialize)(this.nudIncomingCallRings)).BeginInit();
			((ISupportInitialize)(this.nudRepeatGreeting)).BeginInit();
			((ISupportInitialize)(this.nudDialingDelay)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((ISupportInitialize)(this.nudHangup)).BeginInit();
			((ISupportInitialize)(this.nudCommandHelp)).BeginInit();
			((ISupportInitialize)(this.nudContextHelp)).BeginInit();
			((ISupportInitialize)(this.nudCommandInput)).BeginInit();
			((ISupportInitialize)(this.nudRemoteSiteResponse)).BeginInit();
			((ISupportInitialize)(this.nudLogOn)).BeginInit();
			((ISupportInitialize)(this.nudGreeting)).BeginInit();
			((ISupportInitialize)(this.nudExtendedHelp)).BeginInit();
			this.tabPage4.SuspendLayout();
			((ISupportInitialize)(this.grdMacroPresets)).BeginInit();
			((ISupportInitialize)(this.udsSitePresets)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnOK, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 1);
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.MinimumSize = new Size(329, 358);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new Padding(6);
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(329, 358);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// tabControl1
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.tabControl1, 2);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Location = new Point(9, 9);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(311, 311);
			this.tabControl1.SizeMode = TabSizeMode.FillToRight;
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.flowLayoutPanel1);
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(303, 285);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "General";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.chkDialoutOnAlarm);
			this.flowLayoutPanel1.Controls.Add(this.chkUseToneDialing);
			this.flowLayoutPanel1.Controls.Add(this.chkAnswerIncomingCalls);
			this.flowLayoutPanel1.Controls.Add(this.label5);
			this.flowLayoutPanel1.Controls.Add(this.nudIncomingCallRings);
			this.flowLayoutPanel1.Controls.Add(this.label6);
			this.flowLayoutPanel1.Controls.Add(this.label7);
			this.flowLayoutPanel1.Controls.Add(this.nudRepeatGreeting);
			this.flowLayoutPanel1.Controls.Add(this.label8);
			this.flowLayoutPanel1.Controls.Add(this.label9);
			this.flowLayoutPanel1.Controls.Add(this.nudDialingDelay);
			this.flowLayoutPanel1.Controls.Add(this.label10);
			this.flowLayoutPanel1.Controls.Add(this.label1);
			this.flowLayoutPanel1.Controls.Add(this.txtSystemPin);
			this.flowLayoutPanel1.Controls.Add(this.label2);
			this.flowLayoutPanel1.Controls.Add(this.txtOperatorPin);
			this.flowLayoutPanel1.Location = new Point(0, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Padding = new Padding(12);
			this.flowLayoutPanel1.Size = new Size(297, 202);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// chkDialoutOnAlarm
			// 
			this.chkDialoutOnAlarm.AutoSize = true;
			this.flowLayoutPanel1.SetFlowBreak(this.chkDialoutOnAlarm, true);
			this.chkDialoutOnAlarm.Location = new Point(15, 16);
			this.chkDialoutOnAlarm.Margin = new Padding(3, 4, 3, 3);
			this.chkDialoutOnAlarm.Name = "chkDialoutOnAlarm";
			this.chkDialoutOnAlarm.Size = new Size(105, 17);
			this.chkDialoutOnAlarm.TabIndex = 0;
			this.chkDialoutOnAlarm.Text = "Dial out on alarm";
			this.chkDialoutOnAlarm.UseVisualStyleBackColor = true;
			// 
			// chkUseToneDialing
			// 
			this.chkUseToneDialing.AutoSize = true;
			this.flowLayoutPanel1.SetFlowBreak(this.chkUseToneDialing, true);
			this.chkUseToneDialing.Location = new Point(15, 40);
			this.chkUseToneDialing.Margin = new Padding(3, 4, 3, 3);
			this.chkUseToneDialing.Name = "chkUseToneDialing";
			this.chkUseToneDialing.Size = new Size(102, 17);
			this.chkUseToneDialing.TabIndex = 1;
			this.chkUseToneDialing.Text = "Use tone dialing";
			this.chkUseToneDialing.UseVisualStyleBackColor = true;
			// 
			// chkAnswerIncomingCalls
			// 
			this.chkAnswerIncomingCalls.AutoSize = true;
			this.chkAnswerIncomingCalls.Location = new Point(15, 64);
			this.chkAnswerIncomingCalls.Margin = new Padding(3, 4, 0, 3);
			this.chkAnswerIncomingCalls.Name = "chkAnswerIncomingCalls";
			this.chkAnswerIncomingCalls.Size = new Size(130, 17);
			this.chkAnswerIncomingCalls.TabIndex = 2;
			this.chkAnswerIncomingCalls.Text = "Answer incoming calls";
			this.chkAnswerIncomingCalls.UseVisualStyleBackColor = true;
			this.chkAnswerIncomingCalls.CheckedChanged += new EventHandler(this.chkAnswerIncomingCalls_CheckedChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(145, 65);
			this.label5.Margin = new Padding(0, 5, 3, 0);
			this.label5.Name = "label5";
			this.label5.Size = new Size(28, 13);
			this.label5.TabIndex = 3;
			this.label5.Text = "after";
			// 
			// nudIncomingCallRings
			// 
			this.nudIncomingCallRings.Enabled = false;
			this.nudIncomingCallRings.Location = new Point(179, 63);
			this.nudIncomingCallRings.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.nudIncomingCallRings.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudIncomingCallRings.Name = "nudIncomingCallRings";
			this.nudIncomingCallRings.Size = new Size(48, 20);
			this.nudIncomingCallRings.TabIndex = 4;
			this.nudIncomingCallRings.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.flowLayoutPanel1.SetFlowBreak(this.label6, true);
			this.label6.Location = new Point(233, 65);
			this.label6.Margin = new Padding(3, 5, 3, 0);
			this.label6.Name = "label6";
			this.label6.Size = new Size(35, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "ring(s)";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(15, 91);
			this.label7.Margin = new Padding(3, 5, 3, 0);
			this.label7.Name = "label7";
			this.label7.Size = new Size(83, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "Repeat greeting";
			// 
			// nudRepeatGreeting
			// 
			this.nudRepeatGreeting.Location = new Point(104, 89);
			this.nudRepeatGreeting.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.nudRepeatGreeting.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudRepeatGreeting.Name = "nudRepeatGreeting";
			this.nudRepeatGreeting.Size = new Size(48, 20);
			this.nudRepeatGreeting.TabIndex = 7;
			this.nudRepeatGreeting.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.flowLayoutPanel1.SetFlowBreak(this.label8, true);
			this.label8.Location = new Point(158, 91);
			this.label8.Margin = new Padding(3, 5, 3, 0);
			this.label8.Name = "label8";
			this.label8.Size = new Size(31, 13);
			this.label8.TabIndex = 8;
			this.label8.Text = "times";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new Point(15, 117);
			this.label9.Margin = new Padding(3, 5, 3, 0);
			this.label9.Name = "label9";
			this.label9.Size = new Size(29, 13);
			this.label9.TabIndex = 9;
			this.label9.Text = "Wait";
			// 
			// nudDialingDelay
			// 
			this.nudDialingDelay.Location = new Point(50, 115);
			this.nudDialingDelay.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudDialingDelay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudDialingDelay.Name = "nudDialingDelay";
			this.nudDialingDelay.Size = new Size(48, 20);
			this.nudDialingDelay.TabIndex = 10;
			this.nudDialingDelay.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.flowLayoutPanel1.SetFlowBreak(this.label10, true);
			this.label10.Location = new Point(104, 117);
			this.label10.Margin = new Padding(3, 5, 3, 0);
			this.label10.Name = "label10";
			this.label10.Size = new Size(178, 13);
			this.label10.TabIndex = 11;
			this.label10.Text = "seconds before dialing each number";
			// 
			// label1
			// 
			this.label1.Location = new Point(15, 143);
			this.label1.Margin = new Padding(3, 5, 3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(72, 13);
			this.label1.TabIndex = 12;
			this.label1.Text = "System pin:";
			// 
			// txtSystemPin
			// 
			this.flowLayoutPanel1.SetFlowBreak(this.txtSystemPin, true);
			this.txtSystemPin.Location = new Point(93, 141);
			this.txtSystemPin.MaxLength = 8;
			this.txtSystemPin.Name = "txtSystemPin";
			this.txtSystemPin.Size = new Size(64, 20);
			this.txtSystemPin.TabIndex = 13;
			this.txtSystemPin.Validating += new CancelEventHandler(this.PinValidating);
			// 
			// label2
			// 
			this.label2.Location = new Point(15, 169);
			this.label2.Margin = new Padding(3, 5, 3, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(72, 13);
			this.label2.TabIndex = 14;
			this.label2.Text = "Operator pin:";
			// 
			// txtOperatorPin
			// 
			this.txtOperatorPin.Location = new Point(93, 167);
			this.txtOperatorPin.MaxLength = 8;
			this.txtOperatorPin.Name = "txtOperatorPin";
			this.txtOperatorPin.Size = new Size(64, 20);
			this.txtOperatorPin.TabIndex = 15;
			this.txtOperatorPin.Validating += new CancelEventHandler(this.PinValidating);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.tableLayoutPanel2);
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(303, 285);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Phrases";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.btnGoodbyeMessage, 1, 7);
			this.tableLayoutPanel2.Controls.Add(this.btnPasswordRejectionMessage, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.btnWelcomeMessage, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.txtGoodbyeMessage, 0, 7);
			this.tableLayoutPanel2.Controls.Add(this.label12, 0, 6);
			this.tableLayoutPanel2.Controls.Add(this.txtPasswordRejectionMessage, 0, 5);
			this.tableLayoutPanel2.Controls.Add(this.label11, 0, 4);
			this.tableLayoutPanel2.Controls.Add(this.txtWelcomeMessage, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.label4, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.label3, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.txtGreeting, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.btnGreeting, 1, 1);
			this.tableLayoutPanel2.Dock = DockStyle.Fill;
			this.tableLayoutPanel2.Location = new Point(3, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.Padding = new Padding(12);
			this.tableLayoutPanel2.RowCount = 8;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			this.tableLayoutPanel2.Size = new Size(297, 279);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// btnGoodbyeMessage
			// 
			this.btnGoodbyeMessage.Location = new Point(254, 222);
			this.btnGoodbyeMessage.Name = "btnGoodbyeMessage";
			this.btnGoodbyeMessage.Size = new Size(28, 21);
			this.btnGoodbyeMessage.TabIndex = 13;
			this.btnGoodbyeMessage.Text = "...";
			this.btnGoodbyeMessage.UseVisualStyleBackColor = true;
			this.btnGoodbyeMessage.Click += new EventHandler(this.GoodbyePhraseEditorButtonClick);
			// 
			// btnPasswordRejectionMessage
			// 
			this.btnPasswordRejectionMessage.Location = new Point(254, 159);
			this.btnPasswordRejectionMessage.Name = "btnPasswordRejectionMessage";
			this.btnPasswordRejectionMessage.Size = new Size(28, 21);
			this.btnPasswordRejectionMessage.TabIndex = 12;
			this.btnPasswordRejectionMessage.Text = "...";
			this.btnPasswordRejectionMessage.UseVisualStyleBackColor = true;
			this.btnPasswordRejectionMessage.Click += new EventHandler(this.PasswordRejectionPhraseEditorButtonClick);
			// 
			// btnWelcomeMessage
			// 
			this.btnWelcomeMessage.Location = new Point(254, 96);
			this.btnWelcomeMessage.Name = "btnWelcomeMessage";
			this.btnWelcomeMessage.Size = new Size(28, 21);
			this.btnWelcomeMessage.TabIndex = 11;
			this.btnWelcomeMessage.Text = "...";
			this.btnWelcomeMessage.UseVisualStyleBackColor = true;
			this.btnWelcomeMessage.Click += new EventHandler(this.WelcomePhraseEditorButtonClick);
			// 
			// txtGoodbyeMessage
			// 
			this.txtGoodbyeMessage.BackColor = SystemColors.Window;
			this.txtGoodbyeMessage.Dock = DockStyle.Fill;
			this.txtGoodbyeMessage.Location = new Point(15, 222);
			this.txtGoodbyeMessage.Margin = new Padding(3, 3, 3, 9);
			this.txtGoodbyeMessage.Multiline = true;
			this.txtGoodbyeMessage.Name = "txtGoodbyeMessage";
			this.txtGoodbyeMessage.ReadOnly = true;
			this.txtGoodbyeMessage.Size = new Size(233, 36);
			this.txtGoodbyeMessage.TabIndex = 10;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.label12, 2);
			this.label12.Location = new Point(15, 206);
			this.label12.Margin = new Padding(3, 5, 3, 0);
			this.label12.Name = "label12";
			this.label12.Size = new Size(99, 13);
			this.label12.TabIndex = 9;
			this.label12.Text = "Goodbye Message:";
			// 
			// txtPasswordRejectionMessage
			// 
			this.txtPasswordRejectionMessage.BackColor = SystemColors.Window;
			this.txtPasswordRejectionMessage.Dock = DockStyle.Fill;
			this.txtPasswordRejectionMessage.Location = new Point(15, 159);
			this.txtPasswordRejectionMessage.Margin = new Padding(3, 3, 3, 9);
			this.txtPasswordRejectionMessage.Multiline = true;
			this.txtPasswordRejectionMessage.Name = "txtPasswordRejectionMessage";
			this.txtPasswordRejectionMessage.ReadOnly = true;
			this.txtPasswordRejectionMessage.Size = new Size(233, 33);
			this.txtPasswordRejectionMessage.TabIndex = 7;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.label11, 2);
			this.label11.Location = new Point(15, 143);
			this.label11.Margin = new Padding(3, 5, 3, 0);
			this.label11.Name = "label11";
			this.label11.Size = new Size(150, 13);
			this.label11.TabIndex = 6;
			this.label11.Text = "Password Rejection Message:";
			// 
			// txtWelcomeMessage
			// 
			this.txtWelcomeMessage.BackColor = SystemColors.Window;
			this.txtWelcomeMessage.Dock = DockStyle.Fill;
			this.txtWelcomeMessage.Location = new Point(15, 96);
			this.txtWelcomeMessage.Margin = new Padding(3, 3, 3, 9);
			this.txtWelcomeMessage.Multiline = true;
			this.txtWelcomeMessage.Name = "txtWelcomeMessage";
			this.txtWelcomeMessage.ReadOnly = true;
			this.txtWelcomeMessage.Size = new Size(233, 33);
			this.txtWelcomeMessage.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.label4, 2);
			this.label4.Location = new Point(15, 80);
			this.label4.Margin = new Padding(3, 5, 3, 0);
			this.label4.Name = "label4";
			this.label4.Size = new Size(101, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Welcome Message:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.label3, 2);
			this.label3.Location = new Point(15, 17);
			this.label3.Margin = new Padding(3, 5, 3, 0);
			this.label3.Name = "label3";
			this.label3.Size = new Size(50, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Greeting:";
			// 
			// txtGreeting
			// 
			this.txtGreeting.BackColor = SystemColors.Window;
			this.txtGreeting.Dock = DockStyle.Fill;
			this.txtGreeting.Location = new Point(15, 33);
			this.txtGreeting.Margin = new Padding(3, 3, 3, 9);
			this.txtGreeting.Multiline = true;
			this.txtGreeting.Name = "txtGreeting";
			this.txtGreeting.ReadOnly = true;
			this.txtGreeting.Size = new Size(233, 33);
			this.txtGreeting.TabIndex = 1;
			// 
			// btnGreeting
			// 
			this.btnGreeting.Location = new Point(254, 33);
			this.btnGreeting.Name = "btnGreeting";
			this.btnGreeting.Size = new Size(28, 21);
			this.btnGreeting.TabIndex = 3;
			this.btnGreeting.Text = "...";
			this.btnGreeting.UseVisualStyleBackColor = true;
			this.btnGreeting.Click += new EventHandler(this.GreetingPhraseEditorButtonClick);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.tableLayoutPanel3);
			this.tabPage3.Location = new Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new Size(303, 285);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Timeouts";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel3.ColumnCount = 3;
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel3.Controls.Add(this.nudHangup, 1, 7);
			this.tableLayoutPanel3.Controls.Add(this.nudCommandHelp, 1, 6);
			this.tableLayoutPanel3.Controls.Add(this.nudContextHelp, 1, 5);
			this.tableLayoutPanel3.Controls.Add(this.nudCommandInput, 1, 4);
			this.tableLayoutPanel3.Controls.Add(this.nudRemoteSiteResponse, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.nudLogOn, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.nudGreeting, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.label27, 0, 7);
			this.tableLayoutPanel3.Controls.Add(this.label28, 2, 7);
			this.tableLayoutPanel3.Controls.Add(this.label25, 0, 6);
			this.tableLayoutPanel3.Controls.Add(this.label26, 2, 6);
			this.tableLayoutPanel3.Controls.Add(this.label23, 0, 5);
			this.tableLayoutPanel3.Controls.Add(this.label24, 2, 5);
			this.tableLayoutPanel3.Controls.Add(this.label21, 0, 4);
			this.tableLayoutPanel3.Controls.Add(this.label22, 2, 4);
			this.tableLayoutPanel3.Controls.Add(this.label19, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.label20, 2, 3);
			this.tableLayoutPanel3.Controls.Add(this.label17, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.label18, 2, 2);
			this.tableLayoutPanel3.Controls.Add(this.label15, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.label16, 2, 1);
			this.tableLayoutPanel3.Controls.Add(this.label13, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.nudExtendedHelp, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.label14, 2, 0);
			this.tableLayoutPanel3.Location = new Point(0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.Padding = new Padding(12);
			this.tableLayoutPanel3.RowCount = 8;
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel3.Size = new Size(260, 232);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// nudHangup
			// 
			this.nudHangup.Location = new Point(133, 197);
			this.nudHangup.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudHangup.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudHangup.Name = "nudHangup";
			this.nudHangup.Size = new Size(59, 20);
			this.nudHangup.TabIndex = 30;
			this.nudHangup.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// nudCommandHelp
			// 
			this.nudCommandHelp.Location = new Point(133, 171);
			this.nudCommandHelp.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudCommandHelp.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudCommandHelp.Name = "nudCommandHelp";
			this.nudCommandHelp.Size = new Size(59, 20);
			this.nudCommandHelp.TabIndex = 29;
			this.nudCommandHelp.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// nudContextHelp
			// 
			this.nudContextHelp.Location = new Point(133, 145);
			this.nudContextHelp.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudContextHelp.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudContextHelp.Name = "nudContextHelp";
			this.nudContextHelp.Size = new Size(59, 20);
			this.nudContextHelp.TabIndex = 28;
			this.nudContextHelp.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// nudCommandInput
			// 
			this.nudCommandInput.Location = new Point(133, 119);
			this.nudCommandInput.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudCommandInput.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudCommandInput.Name = "nudCommandInput";
			this.nudCommandInput.Size = new Size(59, 20);
			this.nudCommandInput.TabIndex = 27;
			this.nudCommandInput.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// nudRemoteSiteResponse
			// 
			this.nudRemoteSiteResponse.Location = new Point(133, 93);
			this.nudRemoteSiteResponse.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudRemoteSiteResponse.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudRemoteSiteResponse.Name = "nudRemoteSiteResponse";
			this.nudRemoteSiteResponse.Size = new Size(59, 20);
			this.nudRemoteSiteResponse.TabIndex = 26;
			this.nudRemoteSiteResponse.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// nudLogOn
			// 
			this.nudLogOn.Location = new Point(133, 67);
			this.nudLogOn.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudLogOn.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudLogOn.Name = "nudLogOn";
			this.nudLogOn.Size = new Size(59, 20);
			this.nudLogOn.TabIndex = 25;
			this.nudLogOn.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// nudGreeting
			// 
			this.nudGreeting.Location = new Point(133, 41);
			this.nudGreeting.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudGreeting.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudGreeting.Name = "nudGreeting";
			this.nudGreeting.Size = new Size(59, 20);
			this.nudGreeting.TabIndex = 24;
			this.nudGreeting.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new Point(15, 199);
			this.label27.Margin = new Padding(3, 5, 3, 0);
			this.label27.Name = "label27";
			this.label27.Size = new Size(48, 13);
			this.label27.TabIndex = 21;
			this.label27.Text = "Hangup:";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new Point(198, 199);
			this.label28.Margin = new Padding(3, 5, 3, 0);
			this.label28.Name = "label28";
			this.label28.Size = new Size(47, 13);
			this.label28.TabIndex = 23;
			this.label28.Text = "seconds";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new Point(15, 173);
			this.label25.Margin = new Padding(3, 5, 3, 0);
			this.label25.Name = "label25";
			this.label25.Size = new Size(80, 13);
			this.label25.TabIndex = 18;
			this.label25.Text = "Command help:";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new Point(198, 173);
			this.label26.Margin = new Padding(3, 5, 3, 0);
			this.label26.Name = "label26";
			this.label26.Size = new Size(47, 13);
			this.label26.TabIndex = 20;
			this.label26.Text = "seconds";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new Point(15, 147);
			this.label23.Margin = new Padding(3, 5, 3, 0);
			this.label23.Name = "label23";
			this.label23.Size = new Size(69, 13);
			this.label23.TabIndex = 15;
			this.label23.Text = "Context help:";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new Point(198, 147);
			this.label24.Margin = new Padding(3, 5, 3, 0);
			this.label24.Name = "label24";
			this.label24.Size = new Size(47, 13);
			this.label24.TabIndex = 17;
			this.label24.Text = "seconds";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new Point(15, 121);
			this.label21.Margin = new Padding(3, 5, 3, 0);
			this.label21.Name = "label21";
			this.label21.Size = new Size(83, 13);
			this.label21.TabIndex = 12;
			this.label21.Text = "Command input:";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new Point(198, 121);
			this.label22.Margin = new Padding(3, 5, 3, 0);
			this.label22.Name = "label22";
			this.label22.Size = new Size(47, 13);
			this.label22.TabIndex = 14;
			this.label22.Text = "seconds";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new Point(15, 95);
			this.label19.Margin = new Padding(3, 5, 3, 0);
			this.label19.Name = "label19";
			this.label19.Size = new Size(112, 13);
			this.label19.TabIndex = 9;
			this.label19.Text = "Remote site response:";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new Point(198, 95);
			this.label20.Margin = new Padding(3, 5, 3, 0);
			this.label20.Name = "label20";
			this.label20.Size = new Size(47, 13);
			this.label20.TabIndex = 11;
			this.label20.Text = "seconds";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new Point(15, 69);
			this.label17.Margin = new Padding(3, 5, 3, 0);
			this.label17.Name = "label17";
			this.label17.Size = new Size(43, 13);
			this.label17.TabIndex = 6;
			this.label17.Text = "Log on:";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new Point(198, 69);
			this.label18.Margin = new Padding(3, 5, 3, 0);
			this.label18.Name = "label18";
			this.label18.Size = new Size(47, 13);
			this.label18.TabIndex = 8;
			this.label18.Text = "seconds";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new Point(15, 43);
			this.label15.Margin = new Padding(3, 5, 3, 0);
			this.label15.Name = "label15";
			this.label15.Size = new Size(50, 13);
			this.label15.TabIndex = 3;
			this.label15.Text = "Greeting:";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new Point(198, 43);
			this.label16.Margin = new Padding(3, 5, 3, 0);
			this.label16.Name = "label16";
			this.label16.Size = new Size(47, 13);
			this.label16.TabIndex = 5;
			this.label16.Text = "seconds";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new Point(15, 17);
			this.label13.Margin = new Padding(3, 5, 3, 0);
			this.label13.Name = "label13";
			this.label13.Size = new Size(78, 13);
			this.label13.TabIndex = 0;
			this.label13.Text = "Extended help:";
			// 
			// nudExtendedHelp
			// 
			this.nudExtendedHelp.Location = new Point(133, 15);
			this.nudExtendedHelp.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudExtendedHelp.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudExtendedHelp.Name = "nudExtendedHelp";
			this.nudExtendedHelp.Size = new Size(59, 20);
			this.nudExtendedHelp.TabIndex = 1;
			this.nudExtendedHelp.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new Point(198, 17);
			this.label14.Margin = new Padding(3, 5, 3, 0);
			this.label14.Name = "label14";
			this.label14.Size = new Size(47, 13);
			this.label14.TabIndex = 2;
			this.label14.Text = "seconds";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.grdMacroPresets);
			this.tabPage4.Location = new Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new Padding(12);
			this.tabPage4.Size = new Size(303, 285);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Site Presets";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// grdMacroPresets
			// 
			this.grdMacroPresets.DataSource = this.udsSitePresets;
			appearance1.BackColor = SystemColors.Window;
			appearance1.BorderColor = SystemColors.InactiveCaption;
			this.grdMacroPresets.DisplayLayout.Appearance = appearance1;
			this.grdMacroPresets.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.CellActivation = Activation.Disabled;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.MaxWidth = 48;
			ultraGridColumn1.MinWidth = 48;
			ultraGridColumn1.Width = 48;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGridColumn2.Width = 212;
			ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2 });
			this.grdMacroPresets.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grdMacroPresets.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
			this.grdMacroPresets.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			appearance2.BackColor = SystemColors.ActiveBorder;
			appearance2.BackColor2 = SystemColors.ControlDark;
			appearance2.BackGradientStyle = GradientStyle.Vertical;
			appearance2.BorderColor = SystemColors.Window;
			this.grdMacroPresets.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = SystemColors.GrayText;
			this.grdMacroPresets.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.grdMacroPresets.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
			appearance4.BackColor = SystemColors.ControlLightLight;
			appearance4.BackColor2 = SystemColors.Control;
			appearance4.BackGradientStyle = GradientStyle.Horizontal;
			appearance4.ForeColor = SystemColors.GrayText;
			this.grdMacroPresets.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.grdMacroPresets.DisplayLayout.MaxColScrollRegions = 1;
			this.grdMacroPresets.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = SystemColors.Window;
			appearance5.ForeColor = SystemColors.ControlText;
			this.grdMacroPresets.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = SystemColors.Highlight;
			appearance6.ForeColor = SystemColors.HighlightText;
			this.grdMacroPresets.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.grdMacroPresets.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
			this.grdMacroPresets.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
			this.grdMacroPresets.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
			this.grdMacroPresets.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
			this.grdMacroPresets.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
			this.grdMacroPresets.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
			this.grdMacroPresets.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
			appearance7.BackColor = SystemColors.Window;
			this.grdMacroPresets.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = Color.Silver;
			appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
			this.grdMacroPresets.DisplayLayout.Override.CellAppearance = appearance8;
			this.grdMacroPresets.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
			this.grdMacroPresets.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = SystemColors.Control;
			appearance9.BackColor2 = SystemColors.ControlDark;
			appearance9.BackGradientAlignment = GradientAlignment.Element;
			appearance9.BackGradientStyle = GradientStyle.Horizontal;
			appearance9.BorderColor = SystemColors.Window;
			this.grdMacroPresets.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.grdMacroPresets.DisplayLayout.Override.HeaderAppearance = appearance10;
			appearance11.BackColor = SystemColors.Window;
			appearance11.BorderColor = Color.Silver;
			this.grdMacroPresets.DisplayLayout.Override.RowAppearance = appearance11;
			this.grdMacroPresets.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			this.grdMacroPresets.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
			this.grdMacroPresets.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
			appearance12.BackColor = SystemColors.ControlLight;
			this.grdMacroPresets.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.grdMacroPresets.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
			this.grdMacroPresets.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			valueList1.Key = "Sites";
			this.grdMacroPresets.DisplayLayout.ValueLists.AddRange(new ValueList[] { valueList1 });
			this.grdMacroPresets.Dock = DockStyle.Fill;
			this.grdMacroPresets.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.grdMacroPresets.Location = new Point(12, 12);
			this.grdMacroPresets.Margin = new Padding(0);
			this.grdMacroPresets.Name = "grdMacroPresets";
			this.grdMacroPresets.Size = new Size(279, 261);
			this.grdMacroPresets.TabIndex = 3;
			// 
			// udsSitePresets
			// 
			ultraDataColumn1.DataType = typeof(int);
			ultraDataColumn1.ReadOnly = DefaultableBoolean.True;
			ultraDataColumn2.DataType = typeof(ushort);
			this.udsSitePresets.Band.Columns.AddRange(new object[] { ultraDataColumn1, ultraDataColumn2 });
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(164, 326);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(245, 326);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// EsiSettings
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(634, 454);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EsiSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "ESI Settings";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((ISupportInitialize)(this.nudIncomingCallRings)).EndInit();
			((ISupportInitialize)(this.nudRepeatGreeting)).EndInit();
			((ISupportInitialize)(this.nudDialingDelay)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			((ISupportInitialize)(this.nudHangup)).EndInit();
			((ISupportInitialize)(this.nudCommandHelp)).EndInit();
			((ISupportInitialize)(this.nudContextHelp)).EndInit();
			((ISupportInitialize)(this.nudCommandInput)).EndInit();
			((ISupportInitialize)(this.nudRemoteSiteResponse)).EndInit();
			((ISupportInitialize)(this.nudLogOn)).EndInit();
			((ISupportInitialize)(this.nudGreeting)).EndInit();
			((ISupportInitialize)(this.nudExtendedHelp)).EndInit();
			this.tabPage4.ResumeLayout(false);
			((ISupportInitialize)(this.grdMacroPresets)).EndInit();
			((ISupportInitialize)(this.udsSitePresets)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
