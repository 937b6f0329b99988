/*
 * Windows Forms editors for macro command parameters. TimeSpanEditor edits a TimeSpan.
 * LeftSideTypedValueEditor edits one TypedValue and limits it to settable channels with no
 * constant. ValueComparisonEditor joins two TypedValues and an operator into a ValueComparison.
 * Each IParameterEditor keeps the parameter passed to its constructor: ReadParameter copies that
 * parameter's value into the controls, WriteParameter builds a value from them and stores it back,
 * and IsValid reports whether the controls hold a complete value. TypedValueGeneralEditor holds
 * the shared logic: choosing a value type sets which controls are shown, and choosing a site fills
 * the target list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using ValreVex.RemoteControls.ArcPlus.Macros;
using ValreVex.RemoteControls.ObjectModel;
using ValreVex.RemoteControls.ObjectModel.Macros;

namespace ValreVex.AutoLoadPlus.Macros.Controls
{
    #region TimeSpanEditor
    [MacroParameterType(ParameterType.TimeSpan, Prefix = "for", Suffix = "(hh:mm:ss)")]
    public class TimeSpanEditor : UserControl, IParameterEditor
    {
        private IContainer components;
        private UltraTimeSpanEditor tseValue;

        public TimeSpanEditor()
        {
            InitializeComponent();
        }

        public TimeSpanEditor(IMacroParameter myParameter)
            : this()
        {
            this.MyParameter = myParameter;
            // The default is one second, and the allowed range runs from 1 ms to int.MaxValue ms,
            // which is about 24 days 20:31:23.647.
            this.tseValue.Value = TimeSpan.FromSeconds(1);
            this.tseValue.MinValue = TimeSpan.FromMilliseconds(1);
            this.tseValue.MaxValue = TimeSpan.FromMilliseconds(int.MaxValue);
        }


        #region IParameterEditor Members

        public IMacroParameter MyParameter { get; private set; }

        public void ReadParameter()
        {
            // The cast throws InvalidCastException unless the parameter carries a TimeSpan value.
            var parameter = (IMacroParameterValue<TimeSpan>)this.MyParameter;

            var value = parameter.Value;
            // A stored value below the 1 ms minimum, such as TimeSpan.Zero, is not loaded, so the
            // control keeps its current value (one second after the parameterized constructor).
            if (value >= this.tseValue.MinValue)
            {
                this.tseValue.TimeSpan = value;
            }
        }

        public void WriteParameter()
        {
            var parameter = (IMacroParameterValue<TimeSpan>)this.MyParameter;

            parameter.Value = this.tseValue.TimeSpan;
        }

        public bool IsValid(out string message)
        {
            // Always valid, because tseValue_ValidationError already pulls out-of-range input back
            // to a bound.
            message = "";
            return true;
        }

        public void SetWidth(int width)
        {
            this.tseValue.Width = width;
        }

        #endregion

        // ReSharper disable once InconsistentNaming
        private void tseValue_ValidationError(object sender, TimeSpanEditorValidationErrorEventArgs e)
        {
            // Input outside the range is replaced without a prompt. GreaterThanMax snaps to
            // MaxValue, and every other reason snaps to MinValue. For example, typing 30 days
            // exceeds the ~24.8-day maximum, so the editor shows MaxValue.
            e.PromptUser = false;
            switch (e.Reason)
            {
                case TimeSpanEditorInvalidValueReason.GreaterThanMax:
                    this.tseValue.Value = this.tseValue.MaxValue;
                    break;
                default:
                    this.tseValue.Value = this.tseValue.MinValue;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tseValue = new UltraTimeSpanEditor();
            ((ISupportInitialize)this.tseValue).BeginInit();
            this.SuspendLayout();
            // 
            // tseValue
            // 
            this.tseValue.Location = new Point(0, 0);
            this.tseValue.Margin = new Padding(0);
            this.tseValue.Name = "tseValue";
            this.tseValue.Size = new Size(120, 21);
            this.tseValue.SpinButtonVisible = false;
            this.tseValue.TabIndex = 0;
            this.tseValue.ValidationError += new TimeSpanEditorValidationErrorHandler(this.tseValue_ValidationError);
            // 
            // TimeSpanEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tseValue);
            this.Name = "TimeSpanEditor";
            this.Size = new Size(120, 21);
            ((ISupportInitialize)this.tseValue).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    #endregion

    #region LeftSideTypedValueEditor
    [MacroParameterType(ParameterType.LeftSideTypedValue)]
    public class LeftSideTypedValueEditor : UserControl, IParameterEditor
    {
        private IContainer components;
        protected TypedValueGeneralEditor typedValueGeneralEditor1;

        public LeftSideTypedValueEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize with allowConstant false removes the Constant choice. SettableChannelsOnly is
        /// read only when a site is chosen, so setting it here means every channel list built later
        /// keeps only channels in Settable virtual mode.
        /// </summary>
        public LeftSideTypedValueEditor(IMacroParameter myParameter)
            : this()
        {
            this.MyParameter = myParameter;
            this.typedValueGeneralEditor1.Initialize(myParameter, false);
            this.typedValueGeneralEditor1.SettableChannelsOnly = true;
        }

        public IMacroParameter MyParameter { get; protected set; }

        public void ReadParameter()
        {
            var parameter = (IMacroParameterValue<TypedValue>)this.MyParameter;

            // The TypedValue setter ignores null, so an empty parameter leaves the editor as it
            // is.
            this.typedValueGeneralEditor1.Value = parameter.Value;
        }

        public void WriteParameter()
        {
            var parameter = (IMacroParameterValue<TypedValue>)this.MyParameter;

            parameter.Value = this.typedValueGeneralEditor1.Value;
        }

        public bool IsValid(out string message)
        {
            // The Value getter returns null while the chosen type still lacks a site or target
            // selection, so this also catches incomplete input.
            if (this.typedValueGeneralEditor1.Value == null)
            {
                message = "Please select a value.";
                return false;
            }

            message = "";
            return true;
        }

        public void SetWidth(int width)
        {
            this.typedValueGeneralEditor1.Width = width;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.typedValueGeneralEditor1 = new TypedValueGeneralEditor();
            this.SuspendLayout();
            // 
            // typedValueGeneralEditor1
            // 
            this.typedValueGeneralEditor1.AutoSize = true;
            this.typedValueGeneralEditor1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.typedValueGeneralEditor1.Location = new Point(0, 0);
            this.typedValueGeneralEditor1.Margin = new Padding(0);
            this.typedValueGeneralEditor1.Name = "typedValueGeneralEditor1";
            this.typedValueGeneralEditor1.Size = new Size(378, 27);
            this.typedValueGeneralEditor1.TabIndex = 0;
            this.typedValueGeneralEditor1.Value = null;
            // 
            // LeftSideTypedValueEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.typedValueGeneralEditor1);
            this.Name = "LeftSideTypedValueEditor";
            this.Size = new Size(378, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    #endregion

    #region TypedValueGeneralEditor
    /// <summary>
    /// Edits one TypedValue with a value-type combo plus a site combo, a target combo and a numeric
    /// constant. The combo index is cast straight to MacroValueType and back, so the order of
    /// cboValueType's items must match the order of the enum.
    /// </summary>
    public class TypedValueGeneralEditor : UserControl
    {
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private ComboBox cboValueType;
        private ComboBox cboTarget;
        private NumericUpDown nudConstant;
        private ComboBox cboSite;

        public TypedValueGeneralEditor()
        {
            this.InitializeComponent();
            // This selection is made after InitializeComponent has wired the handlers, so
            // cboValueType_SelectedIndexChanged runs and sets the visible controls for the first
            // type.
            this.cboValueType.SelectedIndex = 0;
            this.nudConstant.Minimum = int.MinValue;
            this.nudConstant.Maximum = int.MaxValue;
        }

        public TypedValue Value
        {
            get
            {
                // A channel type needs both a site and a target. A memory variable stores the
                // target's list index, not an item number. A constant always yields a value, its
                // decimal narrowed to float. For example, site alias 12 with a target item
                // numbered 5 gives TypedValue(type, 12, 5).
                TypedValue value = null;
                switch (this.ValueType)
                {
                    case MacroValueType.MeterChannel:
                    case MacroValueType.StatusChannel:
                        if ((this.cboSite.SelectedIndex >= 0) && (this.cboTarget.SelectedIndex >= 0))
                        {
                            value = new TypedValue(this.ValueType, ((ValreVex.RemoteControls.ArcPlus.ArcPlusUnit)this.cboSite.SelectedItem).Alias, (byte)((TargetValueItem)this.cboTarget.SelectedItem).Number);
                        }
                        break;
                    case MacroValueType.MemoryVariable:
                        if (this.cboTarget.SelectedIndex >= 0)
                        {
                            value = new TypedValue(MacroValueType.MemoryVariable, (byte)this.cboTarget.SelectedIndex);
                        }
                        break;
                    case MacroValueType.Constant:
                        value = new TypedValue(MacroValueType.Constant, (float)this.nudConstant.Value);
                        break;
                }
                return value;
            }
            set
            {
                if (value != null)
                {
                    // The order matters. Changing the type index runs the type handler, which
                    // clears the site selection. SetSite then runs cboSite_SelectedIndexChanged,
                    // which fills the target list for the new type. Only after that can SetTarget
                    // find the channel number.
                    this.ValueType = value.ValueType;
                    this.cboValueType.SelectedIndex = (int)value.ValueType;
                    switch (value.ValueType)
                    {
                        case MacroValueType.MeterChannel:
                        case MacroValueType.StatusChannel:
                            this.SetSite(value.Alias);
                            this.SetTarget(value.Channel);
                            break;
                        case MacroValueType.MemoryVariable:
                            // Channel is used as an index into the memory-variable list loaded by
                            // the type handler. An index outside that list makes the ComboBox
                            // throw ArgumentOutOfRangeException.
                            this.cboTarget.SelectedIndex = value.Channel;
                            break;
                        case MacroValueType.Constant:
                            // A stored float can round past the range set in the constructor
                            // (2147483647 is stored as 2147483648), so it is kept within it.
                            this.nudConstant.Value = Math.Max(this.nudConstant.Minimum, Math.Min(this.nudConstant.Maximum, (decimal)value.Value));
                            break;
                    }
                }
            }
        }

        public MacroValueType ValueType { get; private set; }

        public IMacroParameter MyParameter { get; private set; }

        /// <summary>
        /// Read each time a site is chosen, so a change applies only to target lists built
        /// afterwards.
        /// </summary>
        public bool SettableChannelsOnly { get; set; }

        /// <summary>
        /// Call once, before use. Constant is removed by position 3, which assumes all four
        /// designer items are still present. Sites are read under the network's reader lock, and
        /// each site's ArcPlus unit becomes a site item that later code casts to ArcPlusUnit.
        /// </summary>
        public void Initialize(IMacroParameter parameter, bool allowConstant)
        {
            this.MyParameter = parameter;
            if (!allowConstant)
            {
                this.cboValueType.Items.RemoveAt(3);
            }
            var network = parameter.MyCommand.MyMacro.MyUnit.MySite.MyNetwork;
            using (network.Sites.CreateReaderLock())
            {
                foreach (ValreVex.RemoteControls.ArcPlus.ArcSite site in network.Sites)
                {
                    this.cboSite.Items.Add(site.ArcPlus);
                }
            }
        }

        /// <summary>
        /// Clearing the site selection also clears the target list through the site handler
        /// whenever the selection actually changes. A memory variable instead reloads its targets
        /// from MyParameter, so Initialize must already have set it.
        /// </summary>
        private void cboValueType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.ValueType = (MacroValueType)this.cboValueType.SelectedIndex;
            this.cboSite.SelectedIndex = -1;
            this.cboSite.Visible = (this.ValueType == MacroValueType.MeterChannel) || (this.ValueType == MacroValueType.StatusChannel);
            this.cboTarget.Visible = (this.ValueType != MacroValueType.Constant);
            this.nudConstant.Visible = (this.ValueType == MacroValueType.Constant);
            if (this.ValueType == MacroValueType.MemoryVariable)
            {
                this.cboTarget.Items.Clear();
                this.cboTarget.Items.AddRange(DropDownEditor.LoadMemoryVariables(this.MyParameter));
            }
        }

        private void cboSite_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The target list is rebuilt on every site change. It stays empty when no site is
            // selected or when the type is not a channel type.
            this.cboTarget.Items.Clear();
            if (this.cboSite.SelectedIndex >= 0)
            {
                switch (this.ValueType)
                {
                    case MacroValueType.MeterChannel:
                        this.cboTarget.Items.AddRange(TargetValueItem.CreateChannelItems(((ValreVex.RemoteControls.ArcPlus.ArcPlusUnit)this.cboSite.SelectedItem).MeterChannels, this.SettableChannelsOnly));
                        break;
                    case MacroValueType.StatusChannel:
                        this.cboTarget.Items.AddRange(TargetValueItem.CreateChannelItems(((ValreVex.RemoteControls.ArcPlus.ArcPlusUnit)this.cboSite.SelectedItem).StatusChannels, this.SettableChannelsOnly));
                        break;
                }
            }
        }

        /// <summary>
        /// Matches on Alias. If no unit matches, the selection stays at -1, and the target list
        /// stays empty.
        /// </summary>
        private void SetSite(ushort alias)
        {
            this.cboSite.SelectedIndex = -1;
            foreach (ValreVex.RemoteControls.ArcPlus.ArcPlusUnit unit in this.cboSite.Items)
            {
                if (unit.Alias == alias)
                {
                    this.cboSite.SelectedItem = unit;
                    return;
                }
            }
        }

        /// <summary>
        /// Compares each item's int Number with the stored byte channel. If nothing matches, no
        /// target is selected, and Value then returns null.
        /// </summary>
        private void SetTarget(byte number)
        {
            this.cboTarget.SelectedIndex = -1;
            foreach (var item in this.cboTarget.Items)
            {
                if (((TargetValueItem)item).Number == number)
                {
                    this.cboTarget.SelectedItem = item;
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.cboValueType = new ComboBox();
            this.cboSite = new ComboBox();
            this.cboTarget = new ComboBox();
            this.nudConstant = new NumericUpDown();
            this.flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.nudConstant).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.cboValueType);
            this.flowLayoutPanel1.Controls.Add(this.cboSite);
            this.flowLayoutPanel1.Controls.Add(this.cboTarget);
            this.flowLayoutPanel1.Controls.Add(this.nudConstant);
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(458, 21);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // cboValueType
            // 
            this.cboValueType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboValueType.FormattingEnabled = true;
            this.cboValueType.Items.AddRange(new object[] {
                "Meter Channel",
                "Status Channel",
                "Macro Variable",
                "Constant"});
            this.cboValueType.Location = new Point(0, 0);
            this.cboValueType.Margin = new Padding(0, 0, 3, 0);
            this.cboValueType.Name = "cboValueType";
            this.cboValueType.Size = new Size(120, 21);
            this.cboValueType.TabIndex = 0;
            this.cboValueType.SelectedIndexChanged += new EventHandler(this.cboValueType_SelectedIndexChanged);
            // 
            // cboSite
            // 
            this.cboSite.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSite.FormattingEnabled = true;
            this.cboSite.Location = new Point(126, 0);
            this.cboSite.Margin = new Padding(3, 0, 3, 0);
            this.cboSite.Name = "cboSite";
            this.cboSite.Size = new Size(120, 21);
            this.cboSite.TabIndex = 3;
            this.cboSite.SelectedIndexChanged += new EventHandler(this.cboSite_SelectedIndexChanged);
            // 
            // cboTarget
            // 
            this.cboTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTarget.FormattingEnabled = true;
            this.cboTarget.Location = new Point(252, 0);
            this.cboTarget.Margin = new Padding(3, 0, 3, 0);
            this.cboTarget.Name = "cboTarget";
            this.cboTarget.Size = new Size(120, 21);
            this.cboTarget.TabIndex = 1;
            // 
            // nudConstant
            // 
            this.nudConstant.DecimalPlaces = 4;
            this.nudConstant.Location = new Point(378, 0);
            this.nudConstant.Margin = new Padding(3, 0, 0, 0);
            this.nudConstant.Name = "nudConstant";
            this.nudConstant.Size = new Size(80, 20);
            this.nudConstant.TabIndex = 2;
            // 
            // TypedValueGeneralEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "TypedValueGeneralEditor";
            this.Size = new Size(458, 21);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.nudConstant).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// Shows Name in the combo through ToString and carries the channel Number that the Value
        /// getter narrows to a byte.
        /// </summary>
        private class TargetValueItem
        {
            public TargetValueItem (string name, int number)
            {
                this.Name = name;
                this.Number = number;
            }

            public string Name { get; private set; }
            public int Number { get; private set; }


            public override string  ToString()
            {
                return this.Name;
            }

            /// <summary>
            /// Hidden channels are skipped. When settableOnly is true, each visible channel is cast
            /// to ISupportsVirtualChannel, which throws InvalidCastException for one that lacks it,
            /// and only Settable ones are kept. The result is object[] so that Items.AddRange can
            /// take it.
            /// </summary>
            public static object[] CreateChannelItems <T> (ChannelCollection<T> channels, bool settableOnly)
                where T : IChannel
            {
                var items = new System.Collections.Generic.List<TargetValueItem>();
                foreach (T channel in channels)
                {
                    if (channel.Visible)
                    {
                        if (!settableOnly || (((RemoteControls.ArcPlus.ISupportsVirtualChannel)channel).VirtualChannelMode == RemoteControls.ArcPlus.VirtualChannelMode.Settable))
                        {
                            items.Add(new TargetValueItem(channel.ToString(), channel.ChannelNumber));
                        }
                    }
                }
                return items.ToArray();
            }
        }
    }
    #endregion

    #region ValueComparisonEditor
    [MacroParameterType(ParameterType.ValueComparison)]
    public class ValueComparisonEditor : UserControl, IParameterEditor
    {
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private TypedValueGeneralEditor tveLeft;
        private ComboBox cboOperator;
        private TypedValueGeneralEditor tveRight;

        public ValueComparisonEditor()
        {
            InitializeComponent();
            // Index 0 selects "=" until a stored comparison is read.
            this.cboOperator.SelectedIndex = 0;
        }

        public ValueComparisonEditor(IMacroParameter myParameter)
            : this()
        {
            this.MyParameter = myParameter;
            // Both sides share the same parameter and allow constants, and they list all visible
            // channels, not only settable ones.
            this.tveLeft.Initialize(myParameter, true);
            this.tveRight.Initialize(myParameter, true);
        }

        public IMacroParameter MyParameter { get; private set; }

        public void ReadParameter()
        {
            var parameter = (IMacroParameterValue<ValueComparison>)this.MyParameter;

            var value = parameter.Value;
            if (value != null)
            {
                this.tveLeft.Value = value.LeftValue;
                // The operator is stored as its index in the "=", "<>", "<", ">" list, so
                // reordering those items would change the meaning of saved comparisons.
                this.cboOperator.SelectedIndex = value.Operator;
                this.tveRight.Value = value.RightValue;
            }
        }

        public void WriteParameter()
        {
            var parameter = (IMacroParameterValue<ValueComparison>)this.MyParameter;

            // IsValid should pass first, since either side's Value is null while its selection is
            // incomplete.
            parameter.Value = new ValueComparison(this.tveLeft.Value, this.tveRight.Value, this.cboOperator.SelectedIndex);
        }

        public bool IsValid(out string message)
        {
            if ((this.tveLeft.Value == null) || (this.tveRight.Value == null))
            {
                message = "Please select a value.";
                return false;
            }

            message = "";
            return true;
        }

        /// <summary>
        /// The width is ignored, so the editor keeps its auto-sized width.
        /// </summary>
        public void SetWidth(int width)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.tveLeft = new TypedValueGeneralEditor();
            this.cboOperator = new ComboBox();
            this.tveRight = new TypedValueGeneralEditor();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.tveLeft);
            this.flowLayoutPanel1.Controls.Add(this.cboOperator);
            this.flowLayoutPanel1.Controls.Add(this.tveRight);
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(802, 21);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // tveLeft
            // 
            this.tveLeft.AutoSize = true;
            this.tveLeft.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tveLeft.Location = new Point(0, 0);
            this.tveLeft.Margin = new Padding(0, 0, 3, 0);
            this.tveLeft.Name = "tveLeft";
            this.tveLeft.SettableChannelsOnly = false;
            this.tveLeft.Size = new Size(375, 21);
            this.tveLeft.TabIndex = 0;
            this.tveLeft.Value = null;
            // 
            // cboOperator
            // 
            this.cboOperator.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboOperator.FormattingEnabled = true;
            this.cboOperator.Items.AddRange(new object[] {
                "=",
                "<>",
                "<",
                ">"});
            this.cboOperator.Location = new Point(381, 0);
            this.cboOperator.Margin = new Padding(3, 0, 3, 0);
            this.cboOperator.Name = "cboOperator";
            this.cboOperator.Size = new Size(40, 21);
            this.cboOperator.TabIndex = 1;
            // 
            // tveRight
            // 
            this.tveRight.AutoSize = true;
            this.tveRight.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tveRight.Location = new Point(427, 0);
            this.tveRight.Margin = new Padding(3, 0, 0, 0);
            this.tveRight.Name = "tveRight";
            this.tveRight.SettableChannelsOnly = false;
            this.tveRight.Size = new Size(375, 21);
            this.tveRight.TabIndex = 2;
            this.tveRight.Value = null;
            // 
            // ValueComparisonEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "ValueComparisonEditor";
            this.Size = new Size(802, 21);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    #endregion
}
