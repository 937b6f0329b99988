/*
 * Defines the grid columns of a channel editor and the helpers they share. EditorColumnCollection
 * holds the columns keyed by grid column key. It also re-evaluates each cell's enabled state
 * through CellEnableDefinition rules, which read another cell in the same row. ChannelColumn
 * resolves a unit's meter, status or command channel from its type parameter, then reads or writes
 * it through the handlers it is given. The external-editor columns open a dialog placed over the
 * edited cell by DialogPositioner, and write the dialog's result into cell.Value only when the
 * dialog returns OK; cancelling leaves the cell unchanged.
 */
#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using ValreVex;
using ValreVex.Core;

using ValreVex.AutoLoadPlus.Dialogs;
using ValreVex.AutoLoadPlus.Dialogs.GridPopups;

using ValreVex.Core.IO;

using ValreVex.RemoteControls;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Protocol;
using ValreVex.RemoteControls.ArcPlus.Esi;
using ValreVex.RemoteControls.ArcPlus.IO;
using ValreVex.RemoteControls.ObjectModel;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

#endregion

// Internal file only

namespace ValreVex.AutoLoadPlus.Controls.ChannelEditor
{
   #region Channel Editor Columns

   /// <summary>
   /// Adding a second column with the same ColumnKey makes KeyedCollection throw an
   /// ArgumentException, so each grid column maps to at most one editor column.
   /// </summary>
   class EditorColumnCollection : KeyedCollection<string, IEditorColumn>
   {
      /// <summary>
      /// The key must equal the UltraGrid column key, because ToggleEnabled looks columns up by
      /// cell.Column.Key.
      /// </summary>
      protected override string GetKeyForItem(IEditorColumn item)
      {
         return item.ColumnKey;
      }

      /// <summary>
      /// Cells whose column key has no matching editor column are skipped without error, so a grid
      /// can carry extra columns this collection does not know about.
      /// </summary>
      public void ToggleEnabled(UltraGridRow row)
      {
         foreach (UltraGridCell cell in row.Cells)
         {
            if (Contains(cell.Column.Key))
            {
               this[cell.Column.Key].ToggleEnabled(cell);
            }
         }
      }

      /// <summary>
      /// Runs the per-row pass over every row in grid.Rows; call it after a value changes so that
      /// dependent cells are enabled or disabled again.
      /// </summary>
      public void ToggleEnabled(UltraGrid grid)
      {
         foreach (UltraGridRow row in grid.Rows)
         {
            ToggleEnabled(row);
         }
      }

      /// <summary>
      /// Makes the target column's enabled state depend on the source column's value in the same
      /// row. If the target key is not in the collection, the rule is dropped silently. The source
      /// key is not checked here.
      /// </summary>
      public void AddEnableDefinition(string targetKey, string sourceKey, CellEnabledEvaluator evaluator)
      {
         if (Contains(targetKey))
         {
            this[targetKey].CellEnableDefinitions.Add(new CellEnableDefinition(sourceKey, evaluator));
         }
      }
   }

   /// <summary>
   /// Pairs the key of a source column with the evaluator that decides, from that column's value,
   /// whether a cell is enabled.
   /// </summary>
   class CellEnableDefinition
   {
      public string Key { get; private set; }
      public CellEnabledEvaluator Evaluator { get; private set; }
      public CellEnableDefinition(string key, CellEnabledEvaluator evaluator)
      {
         Key = key;
         Evaluator = evaluator;
      }

      /// <summary>
      /// The evaluator sees the value of the Key column in the edited cell's row, not the cell's
      /// own value.
      /// </summary>
      public bool Evaluate(UltraGridCell cell)
      {
         return Evaluator(cell.Row.GetCellValue(Key));
      }
   }

   /// <summary>
   /// Provides functionality common to all editors.
   /// </summary>
   internal static class DialogPositioner
   {
      // The following technique is used to set the editor Form's location, thus eliminating the title bar.
      // The UltraGrid's screen position is obtained.
      // The column header height and the heights of the visible rows up to and including the cell's row
      //    are added to the Top position.
      // The widths of the visible column headers before the cell's column are added to the Left position.
      // The form is shifted so that its Right border aligns with the Right border of the cell's column.
      // If the editing form is taller than the available space below the edited cell (to the Screen's Bottom edge)
      // then set the form's Position to be above the edited cell.
      // A negative Top or Left position is set to 0.
      public static void SetFormLocation(Form form, UltraGrid grid, UltraGridCell cell)
      {
         // Starts from the grid's top-left corner in screen coordinates.
         Point point = grid.PointToScreen(Point.Empty);
         int x = point.X;
         int y = point.Y;
         y += cell.Column.Header.Height;

         // Only the first row scroll region is walked. The loop adds the cell's own row before
         // breaking, so y ends at that row's bottom edge; each row adds its height minus one
         // pixel. Example: grid top 100, header 20, rows 18 high, cell in the third visible row: y
         // = 100 + 20 + 3 × 17 = 171. If the cell's row is not visible, every visible row is
         // added.
         foreach (VisibleRow visibleRow in grid.DisplayLayout.RowScrollRegions[0].VisibleRows)
         {
            y += visibleRow.Row.Height - 1;
            if (visibleRow.Row == cell.Row)
            {
               break;
            }
         }

         // Adds the widths of headers placed before the cell's column, stopping at the first
         // header whose visible position is at or past that column. Only the first column scroll
         // region is used.
         foreach (VisibleHeader visibleHeader in grid.DisplayLayout.ColScrollRegions[0].VisibleHeaders)
         {
            if (visibleHeader.Header.VisiblePosition >= cell.Column.Header.VisiblePosition)
            {
               break;
            }

            x += visibleHeader.Header.SizeResolved.Width;
         }


         // Moves the form left by the amount it is wider than the column, so the right edges line
         // up. Example: form 300 wide, column 120 wide, so x moves 180 pixels left; a form
         // narrower than the column moves right instead.
         x -= (form.Width - cell.Column.Width);

         // The test uses the working area of the screen that shows the grid.
         if (y + form.Height > Screen.FromControl(grid).WorkingArea.Bottom)
         {
            // y is at the cell's bottom, so removing the cell height reaches the cell's top and
            // removing the form height puts the form's bottom on that top. Example: y 700, cell
            // 17, form 200 gives y = 483.
            y -= cell.Height + form.Height;
         }

         // Clamps to zero after the flip, since flipping above a cell near the top of the screen
         // can give a negative y.
         if (y < 0)
         {
            y = 0;
         }

         if (x < 0)
         {
            x = 0;
         }

         form.Location = new Point(x, y);

      }
   }


   /// <summary>
   /// A column whose value is read from a channel property.
   /// </summary>
   class ChannelColumn<TChannel, TValue> : EditorColumnBase, IUpdatableColumn where TChannel : class
   {
      /// <summary>
      /// Supplied by the column definer; receives the resolved channel and returns the value shown
      /// in the cell.
      /// </summary>
      protected ReadValueHandler<TChannel> ReadValueHandler { get; private set; }
      /// <summary>
      /// Receives the resolved channel and the cell value already cast to TValue.
      /// </summary>
      protected UpdateHandler<TChannel, TValue> UpdateHandler { get; private set; }

      public ChannelColumn(string columnKey, ReadValueHandler<TChannel> readValueHandler, UpdateHandler<TChannel, TValue> updateHandler, bool supportsArc16, params string[] tabs)
         : base(columnKey, supportsArc16, tabs)
      {
         ReadValueHandler = readValueHandler;
         UpdateHandler = updateHandler;
      }

      /// <summary>
      /// Same as the constructor above with supportsArc16 set to true.
      /// </summary>
      public ChannelColumn(string columnKey, ReadValueHandler<TChannel> readValueHandler, UpdateHandler<TChannel, TValue> updateHandler, params string[] tabs)
         : this(columnKey, readValueHandler, updateHandler, true, tabs)
      {
      }

      #region IUpdatableColumn Members

      /// <summary>
      /// The cast is an unboxing cast for value types, so value must be a boxed TValue exactly. For
      /// example, a boxed int passed where TValue is double throws InvalidCastException.
      /// </summary>
      public void Update(ArcUnit unit, int channel, object value)
      {
         UpdateHandler(GetChannel(unit, channel), (TValue)value);
      }

      #endregion
      public override object ReadValue(ArcUnit unit, int channel)
      {
         return ReadValueHandler(GetChannel(unit, channel));
      }

      /// <summary>
      /// The channel index is used as given, with no offset. For any TChannel other than the three
      /// channel types, the result is null and that null reaches the handler. The cast through
      /// object is needed because the compiler cannot convert a concrete channel type straight to a
      /// type parameter.
      /// </summary>
      protected TChannel GetChannel(ArcUnit unit, int channel)
      {
         var targetChannel = default(TChannel);

         if (typeof(TChannel) == typeof(ArcPlusMeterChannel))
         {
            targetChannel = (TChannel)(object)unit.MeterChannels[channel];
         }
         else if (typeof(TChannel) == typeof(ArcPlusStatusChannel))
         {
            targetChannel = (TChannel)(object)unit.StatusChannels[channel];
         }
         else if (typeof(TChannel) == typeof(ArcPlusCommandChannel))
         {
            targetChannel = (TChannel)(object)unit.CommandChannels[channel];
         }

         return targetChannel;
      }
   }


   /// <summary>
   /// A Speech Label column.
   /// </summary>
   /// <typeparam name="TChannel">The type of channel containing the Speech Label</typeparam>
   class SpeechLabelColumn<TChannel> : ExternalEditorColumnBase<TChannel, EsiPhrase> where TChannel : class
   {
      /// <summary>
      /// Passed to the phrase editor to limit the length of the phrase.
      /// </summary>
      public int MaxLength { get; private set; }

      public SpeechLabelColumn(string columnKey, ReadValueHandler<TChannel> readValueHandler, UpdateHandler<TChannel, EsiPhrase> updateHandler, bool supportsArc16, int maxLength, params string[] tabs)
         : base(columnKey, readValueHandler, updateHandler, supportsArc16, tabs)
      {
         MaxLength = maxLength;
      }

      public SpeechLabelColumn(string columnKey, ReadValueHandler<TChannel> readValueHandler, UpdateHandler<TChannel, EsiPhrase> updateHandler, int maxLength, params string[] tabs)
         : this(columnKey, readValueHandler, updateHandler, true, maxLength, tabs)
      {
      }
      #region IExternalEditorColumn Members

      /// <summary>
      /// StartPosition is set to Manual so that ShowDialog keeps the Location set by
      /// DialogPositioner. Layout runs before positioning, because positioning reads the form's
      /// Width and Height.
      /// </summary>
      public override void Edit(IWin32Window owner, UltraGrid grid, UltraGridCell cell, ArcUnit unit)
      {
         using (EsiPhraseEditor editor = new EsiPhraseEditor(MaxLength, "Speech Label", (EsiPhrase)cell.Value))
         {
            editor.StartPosition = FormStartPosition.Manual;
            editor.PerformLayout();

            DialogPositioner.SetFormLocation(editor, grid, cell);

            if (editor.ShowDialog(owner) == DialogResult.OK)
            {
               cell.Value = editor.Phrase;
            }
         }
      }

      #endregion
   }


   /// <summary>
   /// A Command Source column.
   /// </summary>
   class CommandChannelSourceColumn : ExternalEditorColumnBase<ArcPlusCommandChannel, CommandChannelBinder>, IReloadOnChange
   {

      /// <summary>
      /// Passes supportsArc16 as false to the base column.
      /// </summary>
      public CommandChannelSourceColumn(string columnKey, ReadValueHandler<ArcPlusCommandChannel> readValueHandler, UpdateHandler<ArcPlusCommandChannel, CommandChannelBinder> updateHandler, params string[] tabs)
         : base(columnKey, readValueHandler, updateHandler, false, tabs)
      {
      }

      /// <summary>
      /// The editor is positioned before it is loaded with the cell's current binder. A new binder
      /// replaces the cell value only on OK.
      /// </summary>
      public override void Edit(IWin32Window owner, UltraGrid grid, UltraGridCell cell, ArcUnit unit)
      {
         using (CommandSourceEditor editor = new CommandSourceEditor())
         {
            DialogPositioner.SetFormLocation(editor, grid, cell);
            editor.LoadSettings((CommandChannelBinder)cell.Value);

            if (editor.ShowDialog(owner) == DialogResult.OK)
            {
               cell.Value = editor.GetChannelBinder();
            }
         }
      }
   }


   /// <summary>
   /// An Input Source column.
   /// </summary>
   /// <typeparam name="TChannel">The type of channel containing the Input Source.</typeparam>
   class InputChannelSourceColumn<TChannel> : ExternalEditorColumnBase<TChannel, InputChannelBinder>, IReloadOnChange where TChannel : class
   {
      /// <summary>
      /// Passes supportsArc16 as false to the base column.
      /// </summary>
      public InputChannelSourceColumn(string columnKey, ReadValueHandler<TChannel> readValueHandler, UpdateHandler<TChannel, InputChannelBinder> updateHandler, params string[] tabs)
         : base(columnKey, readValueHandler, updateHandler, false, tabs)
      {
      }

      /// <summary>
      /// Loads the current binder into the dialog and replaces it with the edited binder only on
      /// OK.
      /// </summary>
      public override void Edit(IWin32Window owner, UltraGrid grid, UltraGridCell cell, ArcUnit unit)
      {
         using (InputSourceEditor editor = new InputSourceEditor())
         {
            DialogPositioner.SetFormLocation(editor, grid, cell);
            editor.LoadSettings((InputChannelBinder)cell.Value);

            if (editor.ShowDialog(owner) == DialogResult.OK)
            {
               cell.Value = editor.GetChannelBinder();
            }
         }
      }
   }


   /// <summary>
   /// A Triggered Action column.
   /// </summary>
   /// <typeparam name="TChannel">The type of channel containing the Triggered Action.</typeparam>
   class TriggeredActionColumn<TChannel> : ExternalEditorColumnBase<TChannel, TriggeredActionWrapper> where TChannel : class
   {
      public TriggeredActionColumn(string columnKey, ReadValueHandler<TChannel> readValueHandler, UpdateHandler<TChannel, TriggeredActionWrapper> updateHandler, params string[] tabs)
         : base(columnKey, readValueHandler, updateHandler, false, tabs)
      {
      }

      #region IExternalEditorColumn Members

      /// <summary>
      /// The editor receives the action unwrapped from the current cell value. The unit is cast
      /// directly to ArcPlusUnit, so any other ArcUnit type throws InvalidCastException. On OK, a
      /// new wrapper is built from the unit and the edited action.
      /// </summary>
      public override void Edit(IWin32Window owner, UltraGrid grid, UltraGridCell cell, ArcUnit unit)
      {
         using (TriggeredActionEditor editor = new TriggeredActionEditor(((TriggeredActionWrapper)cell.Value).Value, (ArcPlusUnit)unit))
         {
            DialogPositioner.SetFormLocation(editor, grid, cell);

            if (editor.ShowDialog(owner) == DialogResult.OK)
            {
               cell.Value = new TriggeredActionWrapper(unit, editor.TriggeredAction);
            }
         }
      }
      #endregion
   }


   /// <summary>
   /// A read-only Calibration column.
   /// </summary>
   class CalibrateColumn : EditorColumnBase, IRequiresEditorDialog
   {
      /// <summary>
      /// Passes supportsArc16 as false; the column only opens the calibration dialog.
      /// </summary>
      public CalibrateColumn(string columnKey, params string[] tabs)
         : base(columnKey, false, tabs)
      {
      }

      #region IValueColumn Members

      /// <summary>
      /// The column has no value of its own; it only gives the user a cell that opens the
      /// calibration dialog.
      /// </summary>
      public override object ReadValue(ArcUnit unit, int channel)
      {
         return null;
      }

      #endregion

      #region IRequiresEditorDialog Members

      /// <summary>
      /// Pops the CalibrateDialog for a MeterChannel 
      /// </summary>
      /// <param name="owner">The parent window</param>
      /// <param name="grid">The UltraGrid containing the cell being edited.</param>
      /// <param name="cell">The Cell being edited</param>
      /// <param name="unit">The Target Unit.</param>
      public void Edit(IWin32Window owner, UltraGrid grid, UltraGridCell cell, ArcUnit unit)
      {
         // ChannelNumber in the row is one-based, while MeterChannels is indexed from zero. For
         // example, ChannelNumber 5 reads MeterChannels[4].
         ArcPlusMeterChannel channel = unit.MeterChannels[(int)cell.Row.GetCellValue("ChannelNumber") - 1] as ArcPlusMeterChannel;
         // Degree and millivolt channels are refused with a message before any data is written.
         if (channel.AnalogType == MeterType.Degree)
         {
            MessageBox.Show(owner, "You cannot calibrate a Degree channel.", "Calibration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
         }

         if (channel.AnalogType == MeterType.milliVolt)
         {
            MessageBox.Show(owner, "You cannot calibrate a Millivolt channel.", "Calibration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
         }

         // Builds the identifier of this channel's meter-type parameter. When its state is Added,
         // the user must agree to write that parameter to the unit over the site's connection
         // before calibrating; choosing Cancel ends the edit.
         var meterType = new Pid(PidParameter.MeterType_785, channel.ChannelNumber);
         if (channel.MyUnit.ArcData[meterType].State == PidState.Added)
         {
            if (MessageBox.Show(owner, Application.ProductName + " must save the meter type setting for this channel before calibrating.", "Calibrate", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
               channel.MyUnit.ArcData.WriteDirty(channel.MyUnit.MySite.Connection, meterType, channel.MyUnit.SiteLetter);
            }
            else
            {
               return;
            }
         }

         using (CalibrateDialog calibrateDialog = new CalibrateDialog(channel))
         {
            DialogPositioner.SetFormLocation(calibrateDialog, grid, cell);

            // The dialog is shown without an owner and its result is ignored, so the cell value
            // never changes here.
            calibrateDialog.ShowDialog();
         }
      }

      #endregion
   }


   /// <summary>
   /// A Color selection column.
   /// </summary>
   class ColorColumn<TChannel> : ExternalEditorColumnBase<TChannel, byte>, IColorColumn where TChannel : class
   {
      public ColorColumn(string columnKey, ReadValueHandler<TChannel> readValueHandler, UpdateHandler<TChannel, byte> updateHandler, bool supportsArc16, params string[] tabs)
         : base(columnKey, readValueHandler, updateHandler, supportsArc16, tabs)
      {
      }
      /// <summary>
      /// Same as the constructor above with supportsArc16 set to true.
      /// </summary>
      public ColorColumn(string columnKey, ReadValueHandler<TChannel> readValueHandler, UpdateHandler<TChannel, byte> updateHandler, params string[] tabs)
         : this(columnKey, readValueHandler, updateHandler, true, tabs)
      {
      }

      /// <summary>
      /// The cell stores the palette index found for the chosen color rather than the Color itself,
      /// which matches the byte value type of this column.
      /// </summary>
      public override void Edit(IWin32Window owner, UltraGrid grid, UltraGridCell cell, ArcUnit unit)
      {
         using (ColorPicker editor = new ColorPicker())
         {
            editor.PerformLayout();

            DialogPositioner.SetFormLocation(editor, grid, cell);

            if (editor.ShowDialog(owner) == DialogResult.OK)
            {
               cell.Value = ColorPalette.FindColorIndex(editor.SelectedColor);
            }
         }
      }
   }



   /// <summary>
   /// A column whose value is the name of the Command's action.
   /// </summary>
   /// <typeparam name="TCommandChannel">The type of Command channel containing the Command Label</typeparam>
   class CommandLabelColumn<TCommandChannel> : ExternalEditorColumnBase<TCommandChannel, string> where TCommandChannel : class
   {
      #region Constructors

      /// <summary>
      /// Uses the base constructor without a supportsArc16 argument, so the base class decides the
      /// default.
      /// </summary>
      public CommandLabelColumn(string columnKey, ReadValueHandler<TCommandChannel> readValueHandler, UpdateHandler<TCommandChannel, string> updateHandler, params string[] tabs)
         : base(columnKey, readValueHandler, updateHandler, tabs)
      {
      }

      #endregion

      #region IExternalEditorColumn Members

      public override void Edit(IWin32Window owner, UltraGrid grid, UltraGridCell cell, ArcUnit unit)
      {
         // The unit's firmware version is passed to the label editor along with the current label.
         // The new label is stored only on OK.
         using (CommandLabelEditor editor = new CommandLabelEditor((string)cell.Value, unit.MySite.ArcPlus.FirmwareVersion))
         {
            editor.PerformLayout();
            DialogPositioner.SetFormLocation(editor, grid, cell);

            if (editor.ShowDialog(owner) == DialogResult.OK)
            {
               cell.Value = editor.CommandLabel;
            }
         }
      }

      #endregion
   }



   class ChannelHiderColumn : EditorColumnBase, IUpdatableColumn, IUpdatesHiddenChannels
   {
      public ChannelHiderColumn(string columnKey, params string[] tabs)
         : base(columnKey, false, tabs)
      {
      }

      #region IUpdatableColumn Members

      /// <summary>
      /// value must be a boxed bool. Units that are not ArcPlusUnit are ignored silently, so for
      /// them the hidden flag is not written.
      /// </summary>
      public void Update(ArcUnit unit, int channel, object value)
      {
         ArcPlusUnit arcUnit = unit as ArcPlusUnit;
         if (arcUnit != null)
         {
            arcUnit.SetChannelHidden(channel, (bool)value);
         }
      }
      #endregion


      #region IValueColumn Members
      /// <summary>
      /// Reads the hidden flag through the ArcUnit base type, so reading works for any unit even
      /// though writing works only for ArcPlusUnit.
      /// </summary>
      public override object ReadValue(ArcUnit unit, int channel)
      {
         return unit.IsChannelHidden(channel);
      }
      #endregion
   }


   /// <summary>
   /// Differs from a plain ChannelColumn only by the IReloadOnChange marker; Update requires a
   /// boxed double.
   /// </summary>
   class StatusSampleTimeColumn : ChannelColumn<ArcPlusStatusChannel, double>, IReloadOnChange
   {
      public StatusSampleTimeColumn(string columnKey, ReadValueHandler<ArcPlusStatusChannel> readValueHandler,
                                    UpdateHandler<ArcPlusStatusChannel, double> updateHandler, params string[] tabs)
         : base(columnKey, readValueHandler, updateHandler, tabs)
      {
      }
   }


   /// <summary>
   /// Differs from a plain ChannelColumn only by the IReloadOnChange marker; Update requires a
   /// boxed int.
   /// </summary>
   class DecimalPlaceColumn : ChannelColumn<ArcPlusMeterChannel, int>, IReloadOnChange
   {
      public DecimalPlaceColumn(string columnKey, ReadValueHandler<ArcPlusMeterChannel> readValueHandler,
                                UpdateHandler<ArcPlusMeterChannel, int> updateHandler, params string[] tabs)
         : base(columnKey, readValueHandler, updateHandler, tabs)
      {
      }
   }


   /// <summary>
   /// Update requires a boxed float; an int or double value fails the unboxing cast.
   /// </summary>
   class MeterValueColumn : ChannelColumn<ArcPlusMeterChannel, float>
   {
      public MeterValueColumn(string columnKey, ReadValueHandler<ArcPlusMeterChannel> readValueHandler,
                              UpdateHandler<ArcPlusMeterChannel, float> updateHandler, params string[] tabs)
         : base(columnKey, readValueHandler, updateHandler, tabs)
      {
      }

      public MeterValueColumn(string columnKey, ReadValueHandler<ArcPlusMeterChannel> readValueHandler,
         UpdateHandler<ArcPlusMeterChannel, float> updateHandler, bool supportsArc16, params string[] tabs)
         : base(columnKey, readValueHandler, updateHandler, supportsArc16, tabs)
      {
      }
   }
   /// <summary>
   /// Values are passed to the handlers as strings, so the handlers can accept text other than a
   /// number.
   /// </summary>
   class MeterValueColumnLimit : ChannelColumn<ArcPlusMeterChannel, string>
   {
      /// <summary>
      /// Holds the noLimit text given at construction and exposes it to callers; this class does
      /// not read it.
      /// </summary>
      public string NoLimitValue { get; private set; }
      public MeterValueColumnLimit(string columnKey, ReadValueHandler<ArcPlusMeterChannel> readValueHandler,
                              UpdateHandler<ArcPlusMeterChannel, string> updateHandler, string noLimit, params string[] tabs)
         : base(columnKey, readValueHandler, updateHandler, tabs)
      {
         NoLimitValue = noLimit;
      }

      public MeterValueColumnLimit(string columnKey, ReadValueHandler<ArcPlusMeterChannel> readValueHandler,
         UpdateHandler<ArcPlusMeterChannel, string> updateHandler, bool supportsArc16, string noLimit, params string[] tabs)
         : base(columnKey, readValueHandler, updateHandler, supportsArc16, tabs)
      {
         NoLimitValue = noLimit;
      }
   }
   #endregion
}
