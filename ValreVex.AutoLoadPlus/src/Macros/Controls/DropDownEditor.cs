/*
 * Provides a Windows Forms drop-down editor for one macro parameter, where the parameter's type
 * picks how the list is filled, how the stored value is shown, how the selection is saved and
 * which validation message is used. These rules live in static tables keyed by parameter type,
 * built once under a lock the first time any instance is constructed. A typical cycle is LoadList
 * to fill the combo box, ReadParameter to select the item matching the stored value, then IsValid
 * and WriteParameter to save the user's choice. Plain byte types store the list position,
 * sometimes shifted by an offset. Channel, list, macro, template and site types store a number
 * taken from the selected object. SelectionChanged is held back while the list is being refilled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ValreVex.Core.UI;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Macros;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.AutoLoadPlus.Macros.Controls
{
    // Each attribute declares one parameter type this editor handles, with a width and, for most,
    // a prefix label; every type listed here also has a list loader, reader and writer in the
    // tables built by InitializeDictionaries.
    [MacroParameterType(ParameterType.AlarmSeverity, Width = 96)]
    [MacroParameterType(ParameterType.CommandChannel, Prefix = "channel:", Width = 180)]
    [MacroParameterType(ParameterType.DayOfWeek, Width = 88)]
    [MacroParameterType(ParameterType.Dialout, Prefix = "dialout list:", Width = 128)]
    [MacroParameterType(ParameterType.Email, Prefix = "email list:", Width = 128)]
    [MacroParameterType(ParameterType.EmailTemplate, Prefix = "report template:", Width = 128)]
    [MacroParameterType(ParameterType.InputChannel, Prefix = "channel:", Width = 180)]
    [MacroParameterType(ParameterType.InputChannelType, Prefix = "channel type:", Width = 64)]
    [MacroParameterType(ParameterType.Logic, Width = 96)]
    [MacroParameterType(ParameterType.MacroReference, Prefix = "macro:", Width = 96)]
    [MacroParameterType(ParameterType.MemoryVariable, Prefix = "memory:", Width = 120)]
    [MacroParameterType(ParameterType.Meter, Prefix = "channel:", Width = 180)]
    [MacroParameterType(ParameterType.ObjectType, Prefix = "to", Width = 64)]
    [MacroParameterType(ParameterType.Operator, Width = 40)]
    [MacroParameterType(ParameterType.Relay, Width = 64)]
    [MacroParameterType(ParameterType.SetResetClear, Width = 64)]
    [MacroParameterType(ParameterType.SeverityNumeric, Prefix = "severity:", Width = 64)]
    [MacroParameterType(ParameterType.Site, Prefix = "site:")]
    [MacroParameterType(ParameterType.StatusChannel, Prefix = "channel:", Width = 180)]
    [MacroParameterType(ParameterType.StatusState, Width = 96)]
    public class DropDownEditor : UserControl, IDropDownEditor, IParameterEditor
    {
        #region IDropDownEditor Members

        // Only the parameter-taking constructor sets this; LoadList, ReadParameter, WriteParameter
        // and DependsOnPredecessor all dereference it, so it must be set before they are used.
        public IMacroParameter MyParameter { get; private set; }

        // True for the five types in s_dependsOnPredecessor; InputChannel and StatusState lists
        // are built from another parameter of the same command, so their lists are only current if
        // LoadList runs again after that parameter changes.
        public bool DependsOnPredecessor
        {
            get { return s_dependsOnPredecessor.Contains(MyParameter.ParameterType); }
        }

        // Builds the shared tables (a no-op after the first instance) and then creates the combo
        // box.
        public DropDownEditor()
        {
            InitializeDictionaries();
            InitializeComponent();
        }

        // Chains to the parameterless constructor so cboValue exists before LoadList fills it.
        public DropDownEditor(IMacroParameter myParameter)
            : this()
        {
            this.MyParameter = myParameter;
            LoadList();
        }

        // Rebuilds the items from the loader for the parameter's type, or leaves the list empty
        // when no loader exists; the selection is lost, so ReadParameter is needed afterwards to
        // show the stored value again.
        public void LoadList()
        {
            // Clearing the items can change SelectedIndex and raise SelectedIndexChanged; the flag
            // keeps that from reaching SelectionChanged listeners.
            m_ignoreSelectionChange = true;
            cboValue.Items.Clear();
            if (s_listLoaders.ContainsKey(MyParameter.ParameterType))
            {
                cboValue.Items.AddRange(s_listLoaders[MyParameter.ParameterType](MyParameter));
            }
            m_ignoreSelectionChange = false;
        }

        // Moves the parameter's stored value into the combo box selection using the reader for its
        // type; a type with no reader leaves the selection as it is.
        public void ReadParameter()
        {
            if (s_readers.ContainsKey(MyParameter.ParameterType))
            {
                s_readers[MyParameter.ParameterType](MyParameter, cboValue);
            }
        }

        // Saves the current selection into the parameter with the writer for its type and expects
        // an item to be selected (see IsValid); for WriteByteEnum with no offset and no selection,
        // the −1 index cast to byte stores 255.
        public void WriteParameter()
        {
            if (s_writers.ContainsKey(MyParameter.ParameterType))
            {
                s_writers[MyParameter.ParameterType](MyParameter, cboValue);
            }
        }

        // Valid only when an item is selected; for example, an Email parameter with no selection
        // gives "Please select an email list.", while AlarmSeverity, which has no entry in
        // s_invalidMessages, gets the generic text; on success the message is empty.
        public bool IsValid(out string message)
        {
            bool result = (cboValue.SelectedIndex >= 0);
            message = result
                ? ""
                : (s_invalidMessages.ContainsKey(MyParameter.ParameterType))
                    ? s_invalidMessages[MyParameter.ParameterType]
                    : "Please select an entry from the list.";
            return result;
        }

        // Only the combo box is resized; the control is AutoSize with GrowAndShrink, so its own
        // size follows.
        public void SetWidth(int width)
        {
            cboValue.Width = width;
        }

        // Raised for selection changes made outside LoadList.
        public event EventHandler SelectionChanged;

        #endregion

        protected void OnSelectionChanged()
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }

        // Drops the change while LoadList is running, so listeners only hear of selections made
        // after the list is loaded.
        private void cboValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ignoreSelectionChange) { return; }
            OnSelectionChanged();
        }

        private bool m_ignoreSelectionChange;

        #region Initialization

        // Guards the one-time build of the static tables below, which all instances share.
        private static object s_lock = new object();
        // Set last in InitializeDictionaries, so a true value means every table has been filled.
        private static bool s_initialized;
        private static IDictionary<ParameterType, ReadWriteParameterControlDelegate<ComboBox>> s_readers;
        private static IDictionary<ParameterType, ReadWriteParameterControlDelegate<ComboBox>> s_writers;
        private static IDictionary<ParameterType, PopulateListDelegate> s_listLoaders;
        private static IDictionary<ParameterType, string> s_invalidMessages;
        // Amount added to the list index on write and subtracted on read; InputChannelType's 1
        // means a stored 1 shows index 0.
        private static IDictionary<ParameterType, int> s_offsets;
        // Types whose list or meaning depends on an earlier parameter of the same command; read by
        // DependsOnPredecessor.
        private static IList<ParameterType> s_dependsOnPredecessor;

        // Returns the combo box items for a parameter; the item order matters for types stored by
        // list position.
        private delegate object[] PopulateListDelegate(IMacroParameter parameter);
        // Picks one collection from a unit; used by LoadListFromUnit.
        private delegate IEnumerable LoadListFromUnitDelegate(IUnit unit);

        // A "(none)" entry placed ahead of the real dialout and email lists for
        // ConfigureDialoutParameters commands; its fixed ListNumber of 255 is what
        // WriteAlarmNotificationList stores when it is chosen, and what ReadAlarmNotificationList
        // matches to select it again.
        private class UnsetNotificationList : IAlarmNotificationList
        {
            public byte ListNumber
            {
                get { return 255; }
            }

            public bool IsEmpty
            {
                get { return false; }
            }

            public string ListName { get; set; }

            public UnsetNotificationList()
            {
                this.ListName = "(none)";
            }

            /// <summary>
            /// The combo box displays items through ToString, so this entry shows as "(none)".
            /// </summary>
            public override string ToString()
            {
                return this.ListName;
            }
        }

        // Double-checked inside the lock so concurrent first constructions fill the tables only
        // once; Dictionary.Add throws on a repeated key, so each type may appear at most once in
        // each table.
        private static void InitializeDictionaries()
        {
            lock (s_lock)
            {
                if (!s_initialized)
                {
                    s_dependsOnPredecessor = new List<ParameterType>();
                    s_dependsOnPredecessor.Add(ParameterType.Meter);
                    s_dependsOnPredecessor.Add(ParameterType.StatusChannel);
                    s_dependsOnPredecessor.Add(ParameterType.StatusState);
                    s_dependsOnPredecessor.Add(ParameterType.CommandChannel);
                    s_dependsOnPredecessor.Add(ParameterType.InputChannel);

                    s_offsets = new Dictionary<ParameterType, int>();
                    s_offsets.Add(ParameterType.InputChannelType, 1);

                    // Loaders for types stored by position must return items in stored-value
                    // order; for DayOfWeek, Enum.GetNames returns names ordered by value, so the
                    // position equals the enum value.
                    s_listLoaders = new Dictionary<ParameterType, PopulateListDelegate>();
                    s_listLoaders.Add(ParameterType.AlarmSeverity, LoadEnumerationStrings);
                    s_listLoaders.Add(ParameterType.CommandChannel, LoadCommandChannels);
                    s_listLoaders.Add(ParameterType.DayOfWeek, p => System.Enum.GetNames(typeof(DayOfWeek)));
                    s_listLoaders.Add(ParameterType.Dialout, LoadDialoutLists);
                    s_listLoaders.Add(ParameterType.Email, LoadEmailLists);
                    s_listLoaders.Add(ParameterType.EmailTemplate, LoadEmailTemplates);
                    s_listLoaders.Add(ParameterType.InputChannel, LoadInputChannels);
                    s_listLoaders.Add(ParameterType.InputChannelType, LoadEnumerationStrings);
                    s_listLoaders.Add(ParameterType.Logic, LoadEnumerationStrings);
                    s_listLoaders.Add(ParameterType.MacroReference, LoadMacros);
                    s_listLoaders.Add(ParameterType.MemoryVariable, LoadMemoryVariables);
                    s_listLoaders.Add(ParameterType.Meter, LoadMeterChannels);
                    s_listLoaders.Add(ParameterType.ObjectType, LoadEnumerationStrings);
                    s_listLoaders.Add(ParameterType.Operator, LoadOperators);
                    s_listLoaders.Add(ParameterType.Relay, LoadEnumerationStrings);
                    s_listLoaders.Add(ParameterType.SetResetClear, LoadEnumerationStrings);
                    s_listLoaders.Add(ParameterType.SeverityNumeric, LoadEnumerationStrings);
                    s_listLoaders.Add(ParameterType.Site, LoadSites);
                    s_listLoaders.Add(ParameterType.StatusChannel, LoadStatusChannels);
                    s_listLoaders.Add(ParameterType.StatusState, LoadStatusLabels);

                    // ReadByteEnum selects by index; the other readers use SetSelectedItem to find
                    // the item whose number matches the stored byte, or for Site the stored ushort
                    // against Alias.
                    s_readers = new Dictionary<ParameterType, ReadWriteParameterControlDelegate<ComboBox>>();
                    s_readers.Add(ParameterType.AlarmSeverity, ReadByteEnum);
                    s_readers.Add(ParameterType.CommandChannel, ReadChannel);
                    s_readers.Add(ParameterType.DayOfWeek, ReadByteEnum);
                    s_readers.Add(ParameterType.Dialout, ReadAlarmNotificationList);
                    s_readers.Add(ParameterType.Email, ReadAlarmNotificationList);
                    s_readers.Add(ParameterType.EmailTemplate, (p, c) => c.SetSelectedItem<EmailTemplate>(o => o.Index == ((IMacroParameterValue<byte>)p).Value));
                    s_readers.Add(ParameterType.InputChannel, ReadChannel);
                    s_readers.Add(ParameterType.InputChannelType, ReadByteEnum);
                    s_readers.Add(ParameterType.Logic, ReadByteEnum);
                    s_readers.Add(ParameterType.MacroReference, (p, c) => c.SetSelectedItem<IMacro>(o => o.MacroNumber == ((IMacroParameterValue<byte>)p).Value));
                    s_readers.Add(ParameterType.MemoryVariable, ReadByteEnum);
                    s_readers.Add(ParameterType.Meter, ReadChannel);
                    s_readers.Add(ParameterType.ObjectType, ReadByteEnum);
                    s_readers.Add(ParameterType.Operator, ReadByteEnum);
                    s_readers.Add(ParameterType.Relay, ReadByteEnum);
                    s_readers.Add(ParameterType.SetResetClear, ReadByteEnum);
                    s_readers.Add(ParameterType.SeverityNumeric, ReadByteEnum);
                    s_readers.Add(ParameterType.Site, (p, c) => c.SetSelectedItem<SiteListItem>(o => o.Alias == ((IMacroParameterValue<ushort>)p).Value));
                    s_readers.Add(ParameterType.StatusChannel, ReadChannel);
                    s_readers.Add(ParameterType.StatusState, ReadByteEnum);

                    // Each writer mirrors the reader for the same type; AlarmSeverity writes
                    // SelectedIndex directly, which gives the same result as WriteByteEnum because
                    // it has no offset.
                    s_writers = new Dictionary<ParameterType, ReadWriteParameterControlDelegate<ComboBox>>();
                    s_writers.Add(ParameterType.AlarmSeverity, (p, c) => ((IMacroParameterValue<byte>)p).Value = (byte)c.SelectedIndex);
                    s_writers.Add(ParameterType.CommandChannel, WriteChannel);
                    s_writers.Add(ParameterType.DayOfWeek, WriteByteEnum);
                    s_writers.Add(ParameterType.Dialout, WriteAlarmNotificationList);
                    s_writers.Add(ParameterType.Email, WriteAlarmNotificationList);
                    s_writers.Add(ParameterType.EmailTemplate, (p, c) => ((IMacroParameterValue<byte>)p).Value = (byte)((EmailTemplate)c.SelectedItem).Index);
                    s_writers.Add(ParameterType.InputChannel, WriteChannel);
                    s_writers.Add(ParameterType.InputChannelType, WriteByteEnum);
                    s_writers.Add(ParameterType.Logic, WriteByteEnum);
                    s_writers.Add(ParameterType.MacroReference, (p, c) => ((IMacroParameterValue<byte>)p).Value = (byte)((IMacro)c.SelectedItem).MacroNumber);
                    s_writers.Add(ParameterType.MemoryVariable, WriteByteEnum);
                    s_writers.Add(ParameterType.Meter, WriteChannel);
                    s_writers.Add(ParameterType.Operator, WriteByteEnum);
                    s_writers.Add(ParameterType.Relay, WriteByteEnum);
                    s_writers.Add(ParameterType.SetResetClear, WriteByteEnum);
                    s_writers.Add(ParameterType.ObjectType, WriteByteEnum);
                    s_writers.Add(ParameterType.SeverityNumeric, WriteByteEnum);
                    s_writers.Add(ParameterType.Site, (p, c) => ((IMacroParameterValue<ushort>)p).Value = ((SiteListItem)c.SelectedItem).Alias);
                    s_writers.Add(ParameterType.StatusChannel, WriteChannel);
                    s_writers.Add(ParameterType.StatusState, WriteByteEnum);

                    // Types without an entry here fall back to the generic message in IsValid.
                    s_invalidMessages = new Dictionary<ParameterType, string>();
                    s_invalidMessages.Add(ParameterType.CommandChannel, "Please select a command channel.");
                    s_invalidMessages.Add(ParameterType.Dialout, "Please select a dialout list.");
                    s_invalidMessages.Add(ParameterType.Email, "Please select an email list.");
                    s_invalidMessages.Add(ParameterType.EmailTemplate, "Please select a report template.");
                    s_invalidMessages.Add(ParameterType.InputChannel, "Please select a channel.");
                    s_invalidMessages.Add(ParameterType.InputChannelType, "Please select a channel type.");
                    s_invalidMessages.Add(ParameterType.MacroReference, "Please select a macro.");
                    s_invalidMessages.Add(ParameterType.StatusChannel, "Please select a status channel.");
                    s_invalidMessages.Add(ParameterType.StatusState, "Please select a status condition.");
                    s_invalidMessages.Add(ParameterType.Site, "Please select a site.");

                    s_initialized = true;
                }
            }
        }

        // Turns a stored byte into a list index by subtracting the type's offset; for example,
        // InputChannelType stored as 2 selects index 1, and a result outside the list clears the
        // selection.
        private static void ReadByteEnum(IMacroParameter parameter, ComboBox control)
        {
            int offset = (s_offsets.ContainsKey(parameter.ParameterType)) ? -s_offsets[parameter.ParameterType] : 0;
            // In the two binary math commands LoadOperators leaves out "=" and "<>", so the list
            // starts at "<"; subtracting 2 makes stored 2 select "<" and stored 3 select ">".
            if ((parameter.ParameterType == ParameterType.Operator) && ((parameter.MyCommand.CommandType == MacroCommandType.PerformBinaryMathExpression) || (parameter.MyCommand.CommandType == MacroCommandType.AlternateBinaryMathExpression)))
            {
                offset = -2;
            }
            int value = ((IMacroParameterValue<byte>)parameter).Value + offset;
            if ((value >= 0) && (value < control.Items.Count))
            {
                control.SelectedIndex = value;
            }
            else
            {
                control.SelectedIndex = -1;
            }
        }

        // Matches by ChannelNumber rather than list position, so channels whose names are empty,
        // and so are filtered out of the list, do not shift the selection.
        private static void ReadChannel(IMacroParameter parameter, ComboBox control)
        {
            control.SetSelectedItem<IChannel>(o => o.ChannelNumber == ((IMacroParameterValue<byte>)parameter).Value);
        }

        // The "(none)" placeholder takes part in this match through its ListNumber of 255.
        private static void ReadAlarmNotificationList(IMacroParameter parameter, ComboBox control)
        {
            control.SetSelectedItem<IAlarmNotificationList>(o => o.ListNumber == ((IMacroParameterValue<byte>)parameter).Value);
        }

        // The inverse of ReadByteEnum: for example, index 0 of InputChannelType is stored as 1,
        // and index 1 (">") of a binary math Operator is stored as 3.
        private static void WriteByteEnum(IMacroParameter parameter, ComboBox control)
        {
            int offset = (s_offsets.ContainsKey(parameter.ParameterType)) ? s_offsets[parameter.ParameterType] : 0;
            if ((parameter.ParameterType == ParameterType.Operator) && ((parameter.MyCommand.CommandType == MacroCommandType.PerformBinaryMathExpression) || (parameter.MyCommand.CommandType == MacroCommandType.AlternateBinaryMathExpression)))
            {
                offset = 2;
            }
            ((IMacroParameterValue<byte>)parameter).Value = (byte)(control.SelectedIndex + offset);
        }

        // Stores the selected channel's ChannelNumber, narrowed to a byte.
        private static void WriteChannel(IMacroParameter parameter, ComboBox control)
        {
            ((IMacroParameterValue<byte>)parameter).Value = (byte)((IChannel)control.SelectedItem).ChannelNumber;
        }

        private static void WriteAlarmNotificationList(IMacroParameter parameter, ComboBox control)
        {
            ((IMacroParameterValue<byte>)parameter).Value = ((IAlarmNotificationList)control.SelectedItem).ListNumber;
        }

        // Returns the shared string array for this parameter type; its order defines the stored
        // byte values.
        private static object[] LoadEnumerationStrings(IMacroParameter parameter)
        {
            return EnumerationStrings.Strings[parameter.ParameterType];
        }

        // Builds the operator list by command type: "=" and "<>" unless the command is one of the
        // two binary math types, then "<" and ">" unless the command is one of five
        // memory-variable or alarm commands; for example, SetMemoryVariableByType gets only "="
        // and "<>".
        private static object[] LoadOperators(IMacroParameter parameter)
        {
            var operators = new List<object>();
            if ((parameter.MyCommand.CommandType != MacroCommandType.PerformBinaryMathExpression) && (parameter.MyCommand.CommandType != MacroCommandType.AlternateBinaryMathExpression))
            {
                operators.Add("=");
                operators.Add("<>");
            }
            switch (parameter.MyCommand.CommandType)
            {
                case MacroCommandType.SetMemoryVariableByMemoryVariable:
                case MacroCommandType.IncrementMemoryVariable:
                case MacroCommandType.SetMemoryVariableByType:
                case MacroCommandType.DueToNSpecificSecondsInWindowActivateNonUserAlarmMacro:
                case MacroCommandType.SetMemoryVariableByStatusChannel:
                    break;
                default:
                    {
                        operators.Add("<");
                        operators.Add(">");
                        break;
                    }
            }
            return operators.ToArray();
        }

        // Lists one entry per unit memory variable, with its 1-based number and, when named, the
        // name; Index 4 named "Count" shows as "5   (Count)", and an unnamed one as the number 5;
        // the list position, not the number shown, is what WriteByteEnum stores.
        public static object[] LoadMemoryVariables(IMacroParameter parameter)
        {
            var variables = new List<object>();
            // Assumes the command's macro is a Macro<ArcPlusUnit>; the cast throws for any other
            // macro type.
            ArcPlusUnit unit = ((Macro<ArcPlusUnit>)parameter.MyCommand.MyMacro).MyUnit;
            foreach (var variable in unit.MacroVariableNames)
            {
                if (string.IsNullOrEmpty(variable.VariableName))
                {
                    variables.Add(variable.Index + 1);
                }
                else
                {
                    variables.Add(string.Format("{0} ({1})", (variable.Index + 1).ToString().PadRight(3), variable.VariableName));
                }
            }
            return variables.ToArray();
        }

        // Leaves out sites with empty names; the Site reader and writer treat each entry as a
        // SiteListItem and match on its Alias.
        private static object[] LoadSites(IMacroParameter parameter)
        {
            var sites = new List<object>();
            ArcPlusUnit unit = ((Macro<ArcPlusUnit>)parameter.MyCommand.MyMacro).MyUnit;
            foreach (var site in unit.SiteList)
            {
                if (!string.IsNullOrEmpty(site.SiteName))
                {
                    sites.Add(site);
                }
            }
            return sites.ToArray();
        }

        private static object[] LoadCommandChannels(IMacroParameter parameter)
        {
            return LoadListFromUnit(parameter, (u) => u.CommandChannels);
        }

        // Chooses status or meter channels from the stored value of the command's InputChannelType
        // parameter; a missing parameter or any other type value gives an empty list.
        private static object[] LoadInputChannels(IMacroParameter parameter)
        {
            object[] list = new object[0];
            var param = parameter.MyCommand.FindParameter(ParameterType.InputChannelType);
            if (param != null)
            {
                InputChannelType type = (InputChannelType)((IMacroParameterValue<byte>)param).Value;
                switch (type)
                {
                    case InputChannelType.Status:
                        list = LoadStatusChannels(parameter);
                        break;
                    case InputChannelType.Meter:
                        list = LoadMeterChannels(parameter);
                        break;
                }
            }
            return list;
        }

        private static object[] LoadMeterChannels(IMacroParameter parameter)
        {
            return LoadListFromUnit(parameter, (u) => u.MeterChannels);
        }

        private static object[] LoadStatusChannels(IMacroParameter parameter)
        {
            return LoadListFromUnit(parameter, (u) => u.StatusChannels);
        }

        // Gives two entries, off then on, so index 0 stores off and 1 stores on; each uses the
        // channel's label, or "Off"/"On" when the label is empty.
        private static object[] LoadStatusLabels(IMacroParameter parameter)
        {
            var states = new List<object>();
            IUnit unit = parameter.MyCommand.GetUnit();
            if (unit != null)
            {
                IMacroParameter param = parameter.MyCommand.FindParameter(ParameterType.StatusChannel);
                if (param != null)
                {
                    // The StatusChannel parameter's stored byte is used directly as a position in
                    // unit.StatusChannels; the range check returns an empty list when it falls
                    // outside.
                    int channelIndex = ((IMacroParameterValue<byte>)param).Value;
                    if ((unit.StatusChannels != null) && (channelIndex >= 0) && (channelIndex < unit.StatusChannels.Count))
                    {
                        IStatusChannel channel = unit.StatusChannels[channelIndex];
                        states.Add(string.IsNullOrEmpty(channel.LabelOff) ? "Off" : channel.LabelOff);
                        states.Add(string.IsNullOrEmpty(channel.LabelOn) ? "On" : channel.LabelOn);
                    }
                }
            }
            return states.ToArray();
        }

        // Assumes the unit implements ISupportsMacros; the cast throws otherwise.
        private static object[] LoadMacros(IMacroParameter parameter)
        {
            return LoadListFromUnit(parameter, (u) => ((ISupportsMacros)u).Macros);
        }

        // Puts the existing items first, unfiltered, then every unit item whose ToString is
        // non-empty; when the command has no unit, only the existing items are returned.
        private static object[] LoadListFromUnit(
            IMacroParameter parameter,
            LoadListFromUnitDelegate loader,
            IEnumerable<object> existing
        )
        {
            var items = new List<object>(existing);
            IUnit unit = parameter.MyCommand.GetUnit();
            if (unit != null)
            {
                foreach (var element in loader(unit))
                {
                    if (!string.IsNullOrEmpty(element.ToString()))
                    {
                        items.Add(element);
                    }
                }
            }
            return items.ToArray();
        }

        // Same as the overload above with no leading items.
        private static object[] LoadListFromUnit(
            IMacroParameter parameter,
            LoadListFromUnitDelegate loader
        )
        {
            return LoadListFromUnit(parameter, loader, new object[] { });
        }

        private static object[] LoadEmailTemplates(IMacroParameter parameter)
        {
            return LoadListFromUnit(parameter, (u) => ((ArcPlusUnit)u).EmailTemplates);
        }

        // Email and dialout lists start with the "(none)" entry for ConfigureDialoutParameters
        // commands, then the unit's named lists.
        private static object[] LoadEmailLists(IMacroParameter parameter)
        {
            return LoadListFromUnit(parameter, (u) => ((ArcPlusUnit)u).EmailSettings.EmailLists, GetUnsetNotificationListItem(parameter));
        }

        private static object[] LoadDialoutLists(IMacroParameter parameter)
        {
            return LoadListFromUnit(parameter, (u) => ((ArcPlusUnit)u).EsiSettings.DialoutLists, GetUnsetNotificationListItem(parameter));
        }

        // Returns the "(none)" placeholder only for ConfigureDialoutParameters, and an empty array
        // for every other command type.
        private static object[] GetUnsetNotificationListItem(IMacroParameter parameter)
        {
            var items = new List<object>();
            switch (parameter.MyCommand.CommandType)
            {
                case MacroCommandType.ConfigureDialoutParameters:
                    items.Add(new UnsetNotificationList());
                    break;
            }
            return items.ToArray();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private IContainer components;
        private ComboBox cboValue;

        // DropDownList style blocks typed text, so SelectedIndex is −1 only when nothing is
        // chosen, which is what IsValid checks; the SelectedIndexChanged handler is attached here.
        private void InitializeComponent()
        {
            this.cboValue = new ComboBox();
            this.SuspendLayout();
            this.cboValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboValue.FormattingEnabled = true;
            this.cboValue.Location = new Point(0, 0);
            this.cboValue.Margin = new Padding(0);
            this.cboValue.Name = "cboValue";
            this.cboValue.Size = new Size(121, 21);
            this.cboValue.TabIndex = 0;
            this.cboValue.SelectedIndexChanged += new EventHandler(this.cboValue_SelectedIndexChanged);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.cboValue);
            this.Name = "DropDownEditor";
            this.Size = new Size(121, 21);
            this.ResumeLayout(false);
        }
    }
}
