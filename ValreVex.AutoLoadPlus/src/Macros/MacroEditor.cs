/*
 * Edits the macros stored on an ArcPlusUnit, with a macro list and property grid on the left and a
 * code viewer with a single-line editor on the right. LoadSettings must run first: it stores the
 * unit, prepares the line editor's command list and fills the list. Picking a list entry asks
 * whether to commit unsaved changes to the loaded macro, then loads the picked macro into the
 * viewer and a fresh MacroSettings into the grid. The line editor works on a clone of the selected
 * line and writes it back through the viewer. m_ignoreSelectionChange mutes the list handler
 * whenever the code itself changes the list, and the toolbar handler's Toggle runs after each
 * state change.
 */
using ValreVex.Core;
using ValreVex.Core.UI;
using ValreVex.Core.UI.Toolbars;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Macros;
using ValreVex.RemoteControls.ObjectModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.Macros
{
    /// <summary>
    /// The dialog save path commits nothing, because SaveSettings always returns Default. Edits
    /// reach the unit only through SaveMacro.
    /// </summary>
    public class MacroEditor : Form, IEditorDialog<ArcPlusUnit>, IIgnoreDialigResult
    {
        /// <summary>
        /// The ListBox shows each entry through ToString, and SelectedItem is cast back to this
        /// type to reach the macro.
        /// </summary>
        private class MacroListItem
        {
            public ArcPlusMacro Macro { get; private set; }

            public MacroListItem(ArcPlusMacro macro)
            {
                Macro = macro;
            }

            public override string ToString()
            {
                // One-based number padded to three characters so names line up in the fixed-width
                // font, e.g. MacroNumber 4 shows as "5  : Name".
                return String.Format("{0}: {1}", (Macro.MacroNumber + 1).ToString().PadRight(3),
                    (String.IsNullOrEmpty(Macro.Name)) ? "(empty)" : Macro.Name);
            }
        }

        #region Properties

        public MainForm MainForm { get; set; }

        private NetworkManager m_networkManager;

        public bool Dirty
        {
            // Covers both property-grid edits and line edits in the code viewer.
            get { return m_propertiesDirty || mcvMacro.Dirty; }
        }

        /// <summary>
        /// The macro now shown in the viewer. SaveMacro, PrintMacro, ClearMacro and the commit
        /// prompt all act on it. It stays null until LoadMacro first runs.
        /// </summary>
        private ArcPlusMacro m_selectedMacro;
        /// <summary>
        /// This is rebuilt on every LoadMacro and bound to the property grid. SaveMacro calls its
        /// Save to apply the grid edits to the macro.
        /// </summary>
        private MacroSettings m_selectedMacroSettings;
        /// <summary>
        /// Holds -1 until a macro has been loaded. A refused switch rolls the list back to this
        /// index.
        /// </summary>
        private int m_selectedIndex = -1;

        /// <summary>
        /// This is set around every change to the list made by the code, so
        /// lstMacros_SelectedIndexChanged returns at once instead of prompting or loading.
        /// </summary>
        private bool m_ignoreSelectionChange;
        /// <summary>
        /// This is set by any property grid edit and cleared only by LoadMacro. Together with
        /// mcvMacro.Dirty it forms Dirty.
        /// </summary>
        private bool m_propertiesDirty;

        private MacroToolbarHandler m_toolbarHandler;

        /// <summary>
        /// LoadMacroList reads Macros from this, so LoadSettings has to assign it before the list
        /// is filled.
        /// </summary>
        public ArcPlusUnit MyUnit { get; private set; }

        /// <summary>
        /// SaveMacro, SaveMacroAsText and PrintMacro check this. SaveMacro throws when it is false,
        /// and the other two do nothing.
        /// </summary>
        public bool MacroSelected
        {
            get { return lstMacros.SelectedIndex >= 0; }
        }

        public bool LineSelected
        {
            get { return MacroSelected && mcvMacro.SelectedMacroCommand != null; }
        }

        public bool SelectedLineCanMoveUp
        {
            get { return LineSelected && !mcvMacro.FirstLineSelected; }
        }

        public bool SelectedLineCanMoveDown
        {
            get { return LineSelected && mcvMacro.SelectedLineCanMoveDown; }
        }

        public IMacroCodeViewer CodeViewer
        {
            get { return mcvMacro; }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// The AllEmptyMacros button is found by its tool key and cast to StateButtonTool. The key
        /// and the tool type set in InitializeComponent have to match.
        /// </summary>
        public MacroEditor()
        {
            InitializeComponent();

            //// Grab some settings
            ((StateButtonTool)this.utmMacroEditor.Tools["AllEmptyMacros"]).Checked =
                Properties.Settings.Default.ShowAllBlankMacros;

            //// Set up toolbars
            m_toolbarHandler = new MacroToolbarHandler(this, utmMacroEditor);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Sets the tools' initial enabled state once the form is shown.
            m_toolbarHandler.Toggle();
        }

        #endregion

        #region Event Overrides

        /// <summary>
        /// If the user cancels the prompt, or picks Yes and the save fails, e.Cancel keeps the form
        /// open with the edits in place.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            //// Handle Dirty
            if (Dirty && !HandleDirty())
                e.Cancel = true;

            base.OnFormClosing(e);
        }

        #endregion

        #region Methods

        /// <summary>
        /// This returns the viewer's Save result. When it is false, the settings are not saved,
        /// nothing is reloaded and both dirty flags stay as they were.
        /// </summary>
        public bool SaveMacro()
        {
            if (MacroSelected)
            {
                // Code lines are saved first, and the property settings are saved only if that
                // succeeds.
                var success = mcvMacro.Save();
                if (success)
                {
                    m_selectedMacroSettings.Save();

                    // A nameless macro gets a one-based default name, e.g. MacroNumber 0 becomes
                    // "Macro 1". It then stops counting as empty in the list.
                    if (String.IsNullOrEmpty(m_selectedMacro.Name))
                        m_selectedMacro.Name = String.Format("Macro {0}", m_selectedMacro.MacroNumber + 1);

                    // Reloading the macro rebuilds its settings and clears the property dirty
                    // flag. The list is reloaded so the new name shows.
                    LoadMacro(m_selectedMacro);
                    LoadMacroList(); // Reload on save
                }

                return success;
            }

            // Callers must check MacroSelected first.
            throw new InvalidOperationException("No macro loaded");
        }

        /// <summary>
        /// This is the required entry point after construction. The network manager is only stored
        /// here.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            MyUnit = unit;
            m_networkManager = networkManager;
            // The command list depends on firmware version, so it is set before any macro line is
            // read.
            mleLine.InitializeCommandList(unit.FirmwareVersion);
            LoadMacroList();
        }

        public void LoadMacroList()
        {
            // Clearing and refilling the list raises SelectedIndexChanged. This flag keeps the
            // handler from prompting or loading a macro during the rebuild.
            m_ignoreSelectionChange = true;
            // The index is read before Clear. With no selection it is -1, and Math.Min keeps -1.
            // For example, index 5 with only 3 entries left becomes 2. An empty list also yields
            // -1.
            int index = lstMacros.SelectedIndex;
            lstMacros.Items.Clear();

            bool emptyMacroAdded = false;
            foreach (var macro in MyUnit.Macros)
            {
                bool isEmpty = String.IsNullOrEmpty(macro.Name);
                // Only the first unnamed macro is listed unless ShowAllBlankMacros is set. For
                // example, names "A", "", "", "B" list as A, (empty), B.
                if (!isEmpty || !emptyMacroAdded || Properties.Settings.Default.ShowAllBlankMacros)
                {
                    lstMacros.Items.Add(new MacroListItem(macro));
                    if (isEmpty)
                        emptyMacroAdded = true;
                }
            }

            // This restores the old position, not the old macro. If filtering changed which macros
            // are listed, this index may now hold a different one, or be the last one.
            lstMacros.SelectedIndex = Math.Min(index, lstMacros.Items.Count - 1);
            m_ignoreSelectionChange = false;
        }

        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            // Macro changes are committed through SaveMacro, not through this dialog save.
            return EditorSaveResult.Default;
        }

        /// <summary>
        /// Writes one text line for each entry from GetMacroLineText. Nothing happens if no macro
        /// is selected or the dialog is cancelled.
        /// </summary>
        public void SaveMacroAsText()
        {
            if (MacroSelected)
            {
                using (var dlg = new SaveFileDialog())
                {
                    dlg.Filter = "Text Files|*.txt";
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // CreateText overwrites an existing file of the same name.
                        using (var file = File.CreateText(dlg.FileName))
                        {
                            foreach (string line in mcvMacro.GetMacroLineText())
                                file.WriteLine(line);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The print header joins the unit, the one-based macro number and the settings name. For
        /// example, MacroNumber 2 prints as "Macro #3".
        /// </summary>
        public void PrintMacro()
        {
            if (MacroSelected)
            {
                using (var dlg = new PrintDialog())
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        string context = String.Format("{0} Macro #{1}: \"{2}\"", MyUnit,
                            m_selectedMacro.MacroNumber + 1, m_selectedMacroSettings.Name);
                        MacroPrinter.Print(dlg.PrinterSettings, mcvMacro.GetMacroLineText(), context);
                    }
                }
            }
        }

        /// <summary>
        /// Confirming wipes both the lines and the name of the loaded macro, so the list then
        /// treats it as an empty macro.
        /// </summary>
        public void ClearMacro()
        {
            if (MessageBox.Show(this, "Are you sure you want to clear this macro?", "Clear Macro", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // After Clear the macro has an empty name. If an earlier empty macro is already
                // listed, the filter in LoadMacroList can hide this one.
                m_selectedMacro.Clear();
                m_selectedMacro.Name = "";
                LoadMacro(m_selectedMacro); // Reload the macro, so its old line edits are dropped
                LoadMacroList();
                // This assignment is not muted. If the index changes, the selection handler runs
                // for the first entry, with its usual prompt and flowchart check.
                lstMacros.SelectedIndex = 0;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A null macro is accepted. The viewer is still handed null, and the grid is left with
        /// nothing selected.
        /// </summary>
        private void LoadMacro(ArcPlusMacro macro)
        {
            m_selectedMacro = macro;
            mcvMacro.LoadMacro(macro);
            mleLine.Clear(); // Clear any existing line
            // The line editor stays hidden until mcvMacro_SelectedLineChanged reports a selected
            // line.
            mleLine.Visible = false;

            // With a null macro the property grid is left empty.
            m_selectedMacroSettings = macro != null ? new MacroSettings(macro) : null;
            pgdMacroProperties.SelectedObject = m_selectedMacroSettings;
            m_propertiesDirty = false;

            m_toolbarHandler.Toggle();
        }

        private bool HandleDirty()
        {
            // Returns true when the caller may go on. No discards the edits, Yes goes on only if
            // the save succeeds, and Cancel stays put.
            var doLoadMacro = true;
            if (Dirty)
            {
                string saveText = String.Format("Commit changes to {0}?", m_selectedMacro);
                switch (MessageBox.Show(this, saveText, "Commit Changes", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        doLoadMacro = SaveMacro();
                        break;
                    case DialogResult.Cancel:
                        doLoadMacro = false;
                        break;
                }
            }

            return doLoadMacro;
        }

        #endregion

        #region UI Event Handlers

        /// <summary>
        /// Runs after the ListBox has already moved to the new entry. That is why a refusal has to
        /// move the selection back by hand.
        /// </summary>
        private void lstMacros_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ignoreSelectionChange)
                return;

            // The new macro is taken before HandleDirty, because saving there reloads the list.
            var macro = ((MacroListItem)lstMacros.SelectedItem).Macro;
            // The commit prompt concerns the previously loaded macro, not the one just clicked.
            var doLoadMacro = HandleDirty();

            // The flowchart warning only appears when the user did not cancel or fail the commit.
            if (doLoadMacro && macro.IsFlowchart)
            {
                var message = "This is a Jet Active Flowchart which can only be opened using the Jet Editor.";
                MessageBox.Show(this, message, "Jet Active Flowchart", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                doLoadMacro = false;
            }

            if (doLoadMacro)
            {
                // m_selectedIndex changes only when a load succeeds, so any rollback returns to
                // the last macro that actually loaded.
                m_selectedIndex = lstMacros.SelectedIndex;
                LoadMacro(macro);
            }
            else
            {
                //// Select old index
                m_ignoreSelectionChange = true;
                // Before any macro has loaded, m_selectedIndex is -1, and this clears the
                // selection.
                lstMacros.SelectedIndex = m_selectedIndex;
                m_ignoreSelectionChange = false;
            }
        }

        #endregion

        #region Property Event Handlers

        /// <summary>
        /// Only the grid marks this flag. Line edits are tracked by the viewer's own Dirty.
        /// </summary>
        void pgdMacroProperties_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            m_propertiesDirty = true;
            m_toolbarHandler.Toggle();
            // The list is rebuilt so a rename shows at once. The loaded macro and its unsaved
            // edits are kept.
            LoadMacroList();
        }

        #endregion

        #region Macro Editor Event Handlers

        /// <summary>
        /// Writes the edited command into the viewer's selected line and redraws the viewer, which
        /// can lose the selection. Only the last-line case is restored here.
        /// </summary>
        private void mleLine_LineChanged(object sender, EventArgs e)
        {
            // This is read before the update and reload, so the last line can be reselected
            // afterwards.
            var lastLine = mcvMacro.LastLineSelected;
            mcvMacro.UpdateSelectedLine(mleLine.MyCommand);
            mcvMacro.ReloadMacro();

            if (lastLine) // Handle going past the end of the list
                mcvMacro.SelectLastLine();
            m_toolbarHandler.Toggle();
        }

        private void mcvMacro_SelectedLineChanged(object sender, EventArgs e)
        {
            //// Activate MacroLineEditor
            if (mcvMacro.SelectedMacroCommand != null)
            {
                // The line editor gets a copy, and the viewer's command only changes through
                // UpdateSelectedLine.
                mleLine.ReadLine((IMacroCommand)((ICloneable)mcvMacro.SelectedMacroCommand).Clone());
                mleLine.Visible = true;
            }
            else
                mleLine.Visible = false;

            //// Prepare toolbar
            m_toolbarHandler.Toggle();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the toolbar manager built on it in InitializeComponent, so disposing
            // it also disposes utmMacroEditor.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar MacroEditor_Toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuMEFile = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuMEEdit = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuMEView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuMEAdvanced = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            Infragistics.Win.UltraWinToolbars.UltraToolbar MacroEditor_TB_MacroToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool cmdMESave = new Infragistics.Win.UltraWinToolbars.ButtonTool("CommitChanges");
            Infragistics.Win.UltraWinToolbars.ButtonTool cmdMESaveAsText = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAsText");
            Infragistics.Win.UltraWinToolbars.ButtonTool cmdMECut = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool cmdMECopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool cmdMEPaste = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool cmdMEInsertLine = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertNewLine");
            Infragistics.Win.UltraWinToolbars.ButtonTool cmdMEDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteLine");
            Infragistics.Win.UltraWinToolbars.ButtonTool cmdMEMoveUp = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveUp");
            Infragistics.Win.UltraWinToolbars.ButtonTool cmdMEMoveDown = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveDown");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMacroEditorFile = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMESave = new Infragistics.Win.UltraWinToolbars.ButtonTool("CommitChanges");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMESaveAsText = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAsText");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEClearMacro = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEExit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMacroEditorEdit = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMECut = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMECopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEPaste = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEInsertNewLine = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertNewLine");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEDeleteLine = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteLine");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEMoveUp = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveUp");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEMoveDown = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveDown");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMacroEditorTools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMECalendar = new Infragistics.Win.UltraWinToolbars.ButtonTool("Calendar");
            Infragistics.Win.UltraWinToolbars.ButtonTool cxtMEESIPresets = new Infragistics.Win.UltraWinToolbars.ButtonTool("EsiPresets");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEMacroVariables = new Infragistics.Win.UltraWinToolbars.ButtonTool("MacroVariables");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEMessageEditor = new Infragistics.Win.UltraWinToolbars.ButtonTool("MessageEditor");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEEmailTemplates = new Infragistics.Win.UltraWinToolbars.ButtonTool("EmailTemplates");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMESave1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CommitChanges");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMESaveAsText1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAsText");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEClear = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEPrint1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEExit1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMECut1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMECopy1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEPaste1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEInsert = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertNewLine");
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEDeleteLine1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteLine");
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEMoveUp1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveUp");
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEMoveDown1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveDown");
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMECalendar1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Calendar");
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEESIPresets1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EsiPresets");
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEMacroVariables1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MacroVariables");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEMessageEditor1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MessageEditor");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMacroEditorView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.UltraWinToolbars.StateButtonTool ctxMEAllEmptyMacros = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AllEmptyMacros", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool cxtMEAllEmptyMacros = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AllEmptyMacros", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MacroEditor_TB_ContextMenu_Line = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("LineContextMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxLineMECut = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxLineMECopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxLineMEPaste = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxLineMEInsertNewLine = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertNewLine");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxLineMEDeleteLine = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteLine");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxLineMEMoveUp = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveUp");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxLineMEMoveDown = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveDown");
            Infragistics.Win.UltraWinToolbars.ButtonTool ctxMEEmailTemplates1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EmailTemplates");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MacroEditor));
            this.utmMacroEditor = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.mcvMacro = new ValreVex.AutoLoadPlus.Macros.MacroCodeViewer();
            this.MacroEditor_Fill_Panel = new System.Windows.Forms.Panel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpRight = new System.Windows.Forms.TableLayoutPanel();
            this.mleLine = new ValreVex.AutoLoadPlus.Macros.MacroLineEditor();
            this.tlpLeft = new System.Windows.Forms.TableLayoutPanel();
            this.lstMacros = new System.Windows.Forms.ListBox();
            this.pgdMacroProperties = new System.Windows.Forms.PropertyGrid();
            this._MacroEditor_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MacroEditor_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MacroEditor_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MacroEditor_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.utmMacroEditor)).BeginInit();
            this.MacroEditor_Fill_Panel.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpRight.SuspendLayout();
            this.tlpLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // utmMacroEditor
            // 
            this.utmMacroEditor.DesignerFlags = 1;
            this.utmMacroEditor.DockWithinContainer = this;
            this.utmMacroEditor.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.utmMacroEditor.ShowFullMenusDelay = 500;
            this.utmMacroEditor.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2013;
            MacroEditor_Toolbar.DockedColumn = 0;
            MacroEditor_Toolbar.DockedRow = 0;
            MacroEditor_Toolbar.IsMainMenuBar = true;
            MacroEditor_Toolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            mnuMEFile,
            mnuMEEdit,
            mnuMEView,
            mnuMEAdvanced});
            MacroEditor_Toolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            MacroEditor_Toolbar.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            MacroEditor_Toolbar.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            MacroEditor_Toolbar.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            MacroEditor_Toolbar.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            MacroEditor_Toolbar.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            MacroEditor_Toolbar.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            MacroEditor_Toolbar.Text = "MainMenu";
            MacroEditor_TB_MacroToolbar.DockedColumn = 0;
            MacroEditor_TB_MacroToolbar.DockedRow = 1;
            cmdMECut.InstanceProps.IsFirstInGroup = true;
            cmdMEInsertLine.InstanceProps.IsFirstInGroup = true;
            cmdMEMoveUp.InstanceProps.IsFirstInGroup = true;
            MacroEditor_TB_MacroToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            cmdMESave,
            cmdMESaveAsText,
            cmdMECut,
            cmdMECopy,
            cmdMEPaste,
            cmdMEInsertLine,
            cmdMEDelete,
            cmdMEMoveUp,
            cmdMEMoveDown});
            MacroEditor_TB_MacroToolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            MacroEditor_TB_MacroToolbar.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            MacroEditor_TB_MacroToolbar.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            MacroEditor_TB_MacroToolbar.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            MacroEditor_TB_MacroToolbar.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            MacroEditor_TB_MacroToolbar.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            MacroEditor_TB_MacroToolbar.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            MacroEditor_TB_MacroToolbar.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            MacroEditor_TB_MacroToolbar.Text = "MainToolbar";
            this.utmMacroEditor.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            MacroEditor_Toolbar,
            MacroEditor_TB_MacroToolbar});
            popMacroEditorFile.SharedPropsInternal.Caption = "&File";
            ctxMEClearMacro.InstanceProps.IsFirstInGroup = true;
            ctxMEPrint.InstanceProps.IsFirstInGroup = true;
            ctxMEExit.InstanceProps.IsFirstInGroup = true;
            popMacroEditorFile.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ctxMESave,
            ctxMESaveAsText,
            ctxMEClearMacro,
            ctxMEPrint,
            ctxMEExit});
            popMacroEditorEdit.SharedPropsInternal.Caption = "&Edit";
            ctxMEInsertNewLine.InstanceProps.IsFirstInGroup = true;
            ctxMEMoveUp.InstanceProps.IsFirstInGroup = true;
            popMacroEditorEdit.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ctxMECut,
            ctxMECopy,
            ctxMEPaste,
            ctxMEInsertNewLine,
            ctxMEDeleteLine,
            ctxMEMoveUp,
            ctxMEMoveDown});
            popMacroEditorTools.SharedPropsInternal.Caption = "&Tools";
            popMacroEditorTools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ctxMECalendar,
            cxtMEESIPresets,
            ctxMEMacroVariables,
            ctxMEMessageEditor,
            ctxMEEmailTemplates});
            appearance23.Image = Properties.Resources.CommitMacro;
            ctxMESave1.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            ctxMESave1.SharedPropsInternal.Caption = "&Commit Changes";
            ctxMESave1.SharedPropsInternal.Category = "File";
            ctxMESave1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            appearance4.Image = Properties.Resources.SaveAsText;
            ctxMESaveAsText1.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            ctxMESaveAsText1.SharedPropsInternal.Caption = "Save as &Text...";
            ctxMESaveAsText1.SharedPropsInternal.Category = "File";
            appearance107.Image = Properties.Resources.DeleteMacro;
            ctxMEClear.SharedPropsInternal.AppearancesSmall.Appearance = appearance107;
            ctxMEClear.SharedPropsInternal.Caption = "&Delete Macro";
            ctxMEClear.SharedPropsInternal.Category = "File";
            appearance24.Image = Properties.Resources.Print;
            ctxMEPrint1.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            ctxMEPrint1.SharedPropsInternal.Caption = "&Print...";
            ctxMEPrint1.SharedPropsInternal.Category = "File";
            ctxMEPrint1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            ctxMEExit1.SharedPropsInternal.Caption = "E&xit";
            ctxMEExit1.SharedPropsInternal.Category = "File";
            appearance114.Image = Properties.Resources.Cut;
            ctxMECut1.SharedPropsInternal.AppearancesSmall.Appearance = appearance114;
            ctxMECut1.SharedPropsInternal.Caption = "Cu&t";
            ctxMECut1.SharedPropsInternal.Category = "Edit";
            ctxMECut1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            appearance117.Image = Properties.Resources.Copy;
            ctxMECopy1.SharedPropsInternal.AppearancesSmall.Appearance = appearance117;
            ctxMECopy1.SharedPropsInternal.Caption = "&Copy";
            ctxMECopy1.SharedPropsInternal.Category = "Edit";
            ctxMECopy1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            appearance125.Image = Properties.Resources.Paste;
            ctxMEPaste1.SharedPropsInternal.AppearancesSmall.Appearance = appearance125;
            ctxMEPaste1.SharedPropsInternal.Caption = "&Paste";
            ctxMEPaste1.SharedPropsInternal.Category = "Edit";
            ctxMEPaste1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            appearance128.Image = Properties.Resources.InsertLine;
            ctxMEInsert.SharedPropsInternal.AppearancesSmall.Appearance = appearance128;
            ctxMEInsert.SharedPropsInternal.Caption = "&Insert New Line";
            ctxMEInsert.SharedPropsInternal.Category = "Edit";
            ctxMEInsert.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.ShiftIns;
            appearance131.Image = Properties.Resources.DeleteLine;
            ctxMEDeleteLine1.SharedPropsInternal.AppearancesSmall.Appearance = appearance131;
            ctxMEDeleteLine1.SharedPropsInternal.Caption = "&Delete Line";
            ctxMEDeleteLine1.SharedPropsInternal.Category = "Edit";
            ctxMEDeleteLine1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.ShiftDel;
            appearance112.Image = Properties.Resources.MoveUp;
            ctxMEMoveUp1.SharedPropsInternal.AppearancesSmall.Appearance = appearance112;
            ctxMEMoveUp1.SharedPropsInternal.Caption = "Move &Up";
            ctxMEMoveUp1.SharedPropsInternal.Category = "Edit";
            ctxMEMoveUp1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.AltUpArrow;
            appearance120.Image = Properties.Resources.MoveDown;
            ctxMEMoveDown1.SharedPropsInternal.AppearancesSmall.Appearance = appearance120;
            ctxMEMoveDown1.SharedPropsInternal.Caption = "&Move Dow&n";
            ctxMEMoveDown1.SharedPropsInternal.Category = "Edit";
            ctxMEMoveDown1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.AltDownArrow;
            appearance123.Image = Properties.Resources.Calendar;
            ctxMECalendar1.SharedPropsInternal.AppearancesSmall.Appearance = appearance123;
            ctxMECalendar1.SharedPropsInternal.Caption = "&Calendar...";
            ctxMECalendar1.SharedPropsInternal.Category = "Tools";
            appearance126.Image = Properties.Resources.MacroPresets;
            ctxMEESIPresets1.SharedPropsInternal.AppearancesSmall.Appearance = appearance126;
            ctxMEESIPresets1.SharedPropsInternal.Caption = "ESI &Presets...";
            ctxMEESIPresets1.SharedPropsInternal.Category = "Tools";
            ctxMEMacroVariables1.SharedPropsInternal.Caption = "Macro &Variables...";
            ctxMEMacroVariables1.SharedPropsInternal.Category = "Tools";
            ctxMEMessageEditor1.SharedPropsInternal.Caption = "&Message Editor...";
            ctxMEMessageEditor1.SharedPropsInternal.Category = "Tools";
            popMacroEditorView.SharedPropsInternal.Caption = "&View";
            popMacroEditorView.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            cxtMEAllEmptyMacros});
            ctxMEAllEmptyMacros.SharedPropsInternal.Caption = "&All Empty Macros";
            ctxMEAllEmptyMacros.SharedPropsInternal.Category = "View";
            MacroEditor_TB_ContextMenu_Line.SharedPropsInternal.Caption = "LineContextMenu";
            ctxLineMEInsertNewLine.InstanceProps.IsFirstInGroup = true;
            ctxLineMEMoveUp.InstanceProps.IsFirstInGroup = true;
            MacroEditor_TB_ContextMenu_Line.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ctxLineMECut,
            ctxLineMECopy,
            ctxLineMEPaste,
            ctxLineMEInsertNewLine,
            ctxLineMEDeleteLine,
            ctxLineMEMoveUp,
            ctxLineMEMoveDown});
            ctxMEEmailTemplates1.SharedPropsInternal.Caption = "Email &Templates...";
            ctxMEEmailTemplates1.SharedPropsInternal.Category = "Tools";
            this.utmMacroEditor.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popMacroEditorFile,
            popMacroEditorEdit,
            popMacroEditorTools,
            ctxMESave1,
            ctxMESaveAsText1,
            ctxMEClear,
            ctxMEPrint1,
            ctxMEExit1,
            ctxMECut1,
            ctxMECopy1,
            ctxMEPaste1,
            ctxMEInsert,
            ctxMEDeleteLine1,
            ctxMEMoveUp1,
            ctxMEMoveDown1,
            ctxMECalendar1,
            ctxMEESIPresets1,
            ctxMEMacroVariables1,
            ctxMEMessageEditor1,
            popMacroEditorView,
            ctxMEAllEmptyMacros,
            MacroEditor_TB_ContextMenu_Line,
            ctxMEEmailTemplates1});
            this.utmMacroEditor.SetContextMenuUltra(this.mcvMacro, "LineContextMenu");
            // 
            // mcvMacro
            // 
            this.mcvMacro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcvMacro.Location = new System.Drawing.Point(3, 3);
            this.mcvMacro.Name = "mcvMacro";
            this.mcvMacro.Size = new System.Drawing.Size(698, 510);
            this.mcvMacro.TabIndex = 0;
            this.mcvMacro.SelectedLineChanged += new System.EventHandler(this.mcvMacro_SelectedLineChanged);
            // 
            // MacroEditor_Fill_Panel
            // 
            this.MacroEditor_Fill_Panel.Controls.Add(this.tlpMain);
            this.MacroEditor_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MacroEditor_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MacroEditor_Fill_Panel.Location = new System.Drawing.Point(0, 72);
            this.MacroEditor_Fill_Panel.Name = "MacroEditor_Fill_Panel";
            this.MacroEditor_Fill_Panel.Size = new System.Drawing.Size(1008, 572);
            this.MacroEditor_Fill_Panel.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 304F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tlpRight, 1, 0);
            this.tlpMain.Controls.Add(this.tlpLeft, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(1008, 572);
            this.tlpMain.TabIndex = 1;
            // 
            // tlpRight
            // 
            this.tlpRight.ColumnCount = 1;
            this.tlpRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight.Controls.Add(this.mcvMacro, 0, 0);
            this.tlpRight.Controls.Add(this.mleLine, 0, 1);
            this.tlpRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRight.Location = new System.Drawing.Point(304, 0);
            this.tlpRight.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRight.Name = "tlpRight";
            this.tlpRight.RowCount = 2;
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpRight.Size = new System.Drawing.Size(704, 572);
            this.tlpRight.TabIndex = 1;
            // 
            // mleLine
            // 
            this.mleLine.AutoScroll = true;
            this.mleLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mleLine.Location = new System.Drawing.Point(3, 519);
            this.mleLine.Name = "mleLine";
            this.mleLine.Size = new System.Drawing.Size(698, 50);
            this.mleLine.TabIndex = 0;
            this.mleLine.Visible = false;
            this.mleLine.LineChanged += new System.EventHandler(this.mleLine_LineChanged);
            // 
            // tlpLeft
            // 
            this.tlpLeft.ColumnCount = 1;
            this.tlpLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeft.Controls.Add(this.lstMacros, 0, 0);
            this.tlpLeft.Controls.Add(this.pgdMacroProperties, 0, 1);
            this.tlpLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLeft.Location = new System.Drawing.Point(0, 0);
            this.tlpLeft.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLeft.Name = "tlpLeft";
            this.tlpLeft.RowCount = 2;
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpLeft.Size = new System.Drawing.Size(304, 572);
            this.tlpLeft.TabIndex = 0;
            // 
            // lstMacros
            // 
            this.lstMacros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMacros.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstMacros.FormattingEnabled = true;
            this.lstMacros.IntegralHeight = false;
            this.lstMacros.ItemHeight = 15;
            this.lstMacros.Location = new System.Drawing.Point(3, 3);
            this.lstMacros.Name = "lstMacros";
            this.lstMacros.Size = new System.Drawing.Size(298, 470);
            this.lstMacros.TabIndex = 0;
            this.lstMacros.SelectedIndexChanged += new System.EventHandler(this.lstMacros_SelectedIndexChanged);
            // 
            // pgdMacroProperties
            // 
            this.pgdMacroProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgdMacroProperties.HelpVisible = false;
            this.pgdMacroProperties.Location = new System.Drawing.Point(3, 479);
            this.pgdMacroProperties.Name = "pgdMacroProperties";
            this.pgdMacroProperties.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.pgdMacroProperties.Size = new System.Drawing.Size(298, 90);
            this.pgdMacroProperties.TabIndex = 0;
            this.pgdMacroProperties.ToolbarVisible = false;
            this.pgdMacroProperties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgdMacroProperties_PropertyValueChanged);
            // 
            // _MacroEditor_Toolbars_Dock_Area_Left
            // 
            this._MacroEditor_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MacroEditor_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MacroEditor_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._MacroEditor_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MacroEditor_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 72);
            this._MacroEditor_Toolbars_Dock_Area_Left.Name = "_MacroEditor_Toolbars_Dock_Area_Left";
            this._MacroEditor_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 572);
            this._MacroEditor_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmMacroEditor;
            // 
            // _MacroEditor_Toolbars_Dock_Area_Right
            // 
            this._MacroEditor_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MacroEditor_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MacroEditor_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._MacroEditor_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MacroEditor_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1008, 72);
            this._MacroEditor_Toolbars_Dock_Area_Right.Name = "_MacroEditor_Toolbars_Dock_Area_Right";
            this._MacroEditor_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 572);
            this._MacroEditor_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmMacroEditor;
            // 
            // _MacroEditor_Toolbars_Dock_Area_Top
            // 
            this._MacroEditor_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MacroEditor_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MacroEditor_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._MacroEditor_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MacroEditor_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._MacroEditor_Toolbars_Dock_Area_Top.Name = "_MacroEditor_Toolbars_Dock_Area_Top";
            this._MacroEditor_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1008, 72);
            this._MacroEditor_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmMacroEditor;
            // 
            // _MacroEditor_Toolbars_Dock_Area_Bottom
            // 
            this._MacroEditor_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MacroEditor_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MacroEditor_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._MacroEditor_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MacroEditor_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 644);
            this._MacroEditor_Toolbars_Dock_Area_Bottom.Name = "_MacroEditor_Toolbars_Dock_Area_Bottom";
            this._MacroEditor_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1008, 0);
            this._MacroEditor_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmMacroEditor;
            // 
            // MacroEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 644);
            this.Controls.Add(this.MacroEditor_Fill_Panel);
            this.Controls.Add(this._MacroEditor_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._MacroEditor_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._MacroEditor_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._MacroEditor_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MacroEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Macro Editor";
            ((System.ComponentModel.ISupportInitialize)(this.utmMacroEditor)).EndInit();
            this.MacroEditor_Fill_Panel.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpRight.ResumeLayout(false);
            this.tlpLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// This is created in InitializeComponent and disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The tools are found by string key, for example "AllEmptyMacros" in the constructor and
        /// "LineContextMenu" for the viewer's context menu. A renamed key breaks those lookups.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmMacroEditor;
        private System.Windows.Forms.Panel MacroEditor_Fill_Panel;
        /// <summary>
        /// Every item is a MacroListItem. The fixed-width font is what lets the PadRight in
        /// ToString line up the names.
        /// </summary>
        private System.Windows.Forms.ListBox lstMacros;
        private System.Windows.Forms.PropertyGrid pgdMacroProperties;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MacroEditor_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MacroEditor_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MacroEditor_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MacroEditor_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Dirty, the line-selection properties and the commit path all rely on this viewer's
        /// state.
        /// </summary>
        private MacroCodeViewer mcvMacro;
        /// <summary>
        /// When the user changes the line, this editor raises LineChanged. Its command list is set
        /// by LoadSettings based on the unit's firmware version.
        /// </summary>
        private MacroLineEditor mleLine;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpRight;
        private System.Windows.Forms.TableLayoutPanel tlpLeft;
    }
}
