/*
 * Connects the macro editor's toolbar buttons to editor commands, to line edits in the code viewer
 * and to modal settings dialogs, and keeps each button's enabled state in step with the editor.
 * The constructor maps tool keys to lambdas, and Toggle reads selection, dirty and capacity flags
 * from the form to set each button's Enabled property. The AllEmptyMacros handler carries a
 * ToolBarHandler attribute instead of being registered in the constructor. Every dialog goes
 * through one generic helper that checks firmware, loads the unit's settings, shows the dialog
 * modally and saves only on OK.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ValreVex.AutoLoadPlus.Dialogs;
using ValreVex.AutoLoadPlus.Dialogs.Settings;
using ValreVex.AutoLoadPlus.Properties;
using ValreVex.Core.UI.Toolbars;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Macros
{
    internal sealed class MacroToolbarHandler : ToolBarHandlerBase<MacroEditor>
    {
        public MacroToolbarHandler(MacroEditor myForm, UltraToolbarsManager myToolBar)
            : base(myForm, myToolBar)
        {
            // These key strings must match the ones Toggle looks up in MyToolBar.Tools.
            RegisterToolbarHandler("Exit", (s, e) => MyForm.Close());
            RegisterToolbarHandler("CommitChanges", (s, e) => MyForm.SaveMacro());
            RegisterToolbarHandler("SaveAsText", (s, e) => MyForm.SaveMacroAsText());
            RegisterToolbarHandler("Print", (s, e) => MyForm.PrintMacro());
            RegisterToolbarHandler("Clear", (s, e) => MyForm.ClearMacro());

            RegisterToolbarHandler("Cut", (s, e) => MyForm.CodeViewer.CutSelectedLine());
            RegisterToolbarHandler("Copy", (s, e) => MyForm.CodeViewer.CopySelectedLine());
            RegisterToolbarHandler("Paste", (s, e) => MyForm.CodeViewer.PasteLine());
            RegisterToolbarHandler("InsertNewLine", (s, e) => MyForm.CodeViewer.InsertBlankLine());
            RegisterToolbarHandler("DeleteLine", (s, e) => MyForm.CodeViewer.DeleteSelectedLine());
            RegisterToolbarHandler("MoveUp", (s, e) => MyForm.CodeViewer.MoveLineUp());
            RegisterToolbarHandler("MoveDown", (s, e) => MyForm.CodeViewer.MoveLineDown());

            RegisterToolbarHandler("Calendar", (s, e) => HandleDialog<Calendar>(s, e));
            RegisterToolbarHandler("EsiPresets", (s, e) => HandleDialog<MacroPresets>(s, e));
            RegisterToolbarHandler("MacroVariables", (s, e) => HandleDialog<MacroVariableNames>(s, e));
            RegisterToolbarHandler("MessageEditor", (s, e) => HandleDialog<Dialogs.Settings.MessageEditor>(s, e));
            RegisterToolbarHandler("EmailTemplates", (s, e) => HandleDialog<Dialogs.Settings.EmailTemplates>(s, e));
        }
      
		public override void Toggle()
		{
            bool macroSelected = MyForm.MacroSelected;
            // Commit needs both a selected macro and unsaved changes, so a clean macro leaves the
            // button disabled.
            bool canCommit = macroSelected && MyForm.Dirty;
            bool lineSelected = MyForm.LineSelected;
            bool canMoveUp = MyForm.SelectedLineCanMoveUp;
            bool canMoveDown = MyForm.SelectedLineCanMoveDown;
            bool canPaste = MyForm.CodeViewer.CanPaste;
            // Any selected line can be deleted unless it is both the last line and blank, so
            // selecting the trailing blank line disables Delete.
            bool canDelete = lineSelected && (!MyForm.CodeViewer.LastLineSelected || !MyForm.CodeViewer.BlankLineSelected);
            // MacroFull gates only Paste and InsertNewLine below, while cutting, deleting and
            // moving lines stay available.
            bool editable = !MyForm.CodeViewer.MacroFull;


            MyToolBar.Tools["CommitChanges"].SharedProps.Enabled = canCommit;
			MyToolBar.Tools["SaveAsText"].SharedProps.Enabled = macroSelected;
			MyToolBar.Tools["Clear"].SharedProps.Enabled = macroSelected;
			MyToolBar.Tools["Print"].SharedProps.Enabled = macroSelected;

            MyToolBar.Tools["Cut"].SharedProps.Enabled = lineSelected;
            MyToolBar.Tools["Copy"].SharedProps.Enabled = lineSelected;
            MyToolBar.Tools["Paste"].SharedProps.Enabled = canPaste && editable;
            MyToolBar.Tools["InsertNewLine"].SharedProps.Enabled = lineSelected && editable;
            MyToolBar.Tools["DeleteLine"].SharedProps.Enabled = canDelete;
            MyToolBar.Tools["MoveUp"].SharedProps.Enabled = canMoveUp;
            MyToolBar.Tools["MoveDown"].SharedProps.Enabled = canMoveDown;
        }

		[ToolBarHandler("AllEmptyMacros")]
		public void HandleAllEmptyMacros(object sender, ToolClickEventArgs e)
		{
			// The cast expects this tool to be a StateButtonTool. Its checked state is stored
			// before the list reloads, so LoadMacroList reads the new value.
			Settings.Default.ShowAllBlankMacros = ((StateButtonTool) e.Tool).Checked;
			MyForm.LoadMacroList();
		}

		private void HandleDialog<T>(object sender, ToolClickEventArgs e) where T : Form, IEditorDialog<ArcPlusUnit>, new()
		{
			// The using block disposes the dialog both after it closes and after the early
			// firmware return.
			using (var frm = new T())
			{
				var versioned = frm as IHasMinimumVersion;
				// Dialogs that do not implement IHasMinimumVersion skip this check. If the unit's
				// firmware is below the minimum, an error is shown and the dialog never opens.
				if (versioned != null && MyForm.MyUnit.FirmwareVersion < versioned.MinimumVersion)
				{
					MessageBox.Show(MyForm, $"This feature requires firmware version {versioned.MinimumVersion} or newer. The selected site is running version {MyForm.MyUnit.FirmwareVersion}.", frm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				frm.MainForm = MyForm.MainForm;
                frm.LoadSettings(MyForm.MyUnit, MyForm.MainForm.NetworkManager);
                // Closing with anything other than OK discards the dialog's edits.
                if (frm.ShowDialog(MyForm) == DialogResult.OK)
					frm.SaveSettings(MyForm.MyUnit);

            }
        }
    }
}
