/*
 * Edits numeric macro parameters through one NumericUpDown, converting between each parameter
 * type's stored value and the decimal shown. Three static tables keyed by ParameterType hold the
 * range and decimal places, a reader that turns the stored value into a decimal, and a writer that
 * turns the control's value back. The first constructor call builds them once under a lock, and
 * every instance then shares them. Types missing from a table are skipped by the matching step.
 * Scaled limit values take their decimal places from the meter channel picked by the same
 * command's Meter parameter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ValreVex.RemoteControls.ArcPlus.Macros;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.AutoLoadPlus.Macros.Controls
{
    [MacroParameterType(ParameterType.PulseRatio, Prefix = "priority:", Width = 60)]
    [MacroParameterType(ParameterType.RecordingCount, Prefix = "count:", Width = 48)]
    [MacroParameterType(ParameterType.VariableLine, Prefix = "goto line", Width = 48)]
    [MacroParameterType(ParameterType.Threshold, Prefix = "to", Width = 60)]
    [MacroParameterType(ParameterType.Limit, Prefix = "to", Width = 80)]
    [MacroParameterType(ParameterType.PositiveNegativeUserReal, Prefix = "to", Width = 80)]
    public class NumberEditor : UserControl, IParameterEditor
    {
        #region Fields & Types (static)

        /// <summary>
        /// Guards the one-time table build in InitializeDictionaries and is only read or written
        /// inside s_lock.
        /// </summary>
        private static bool s_initialized;
        private static object s_lock = new object();
        private static IDictionary<ParameterType, NumericEditorSettings> s_settings;
        private static IDictionary<ParameterType, NumericValueReader> s_readers;
        private static IDictionary<ParameterType, ReadWriteParameterControlDelegate<NumericUpDown>> s_writers;

        /// <summary>
        /// Turns a parameter's stored value into the decimal the control shows.
        /// </summary>
        private delegate decimal NumericValueReader(IMacroParameter parameter);

        /// <summary>
        /// Per-type range, starting value and decimal places, applied to the control by the
        /// parameter constructor.
        /// </summary>
        private class NumericEditorSettings
        {
            public decimal Minimum { get; private set; }
            public decimal Maximum { get; private set; }
            public decimal DefaultValue { get; private set; }
            public int DecimalPlaces { get; private set; }

            public NumericEditorSettings(decimal minimum, decimal maximum, decimal defaultValue, int decimalPlaces)
            {
                Minimum = minimum;
                Maximum = maximum;
                DefaultValue = defaultValue;
                DecimalPlaces = decimalPlaces;
            }
        }

        #endregion

        private IContainer components;
        private NumericUpDown nudValue;

        public IMacroParameter MyParameter { get; private set; }

        public NumberEditor()
        {
            InitializeDictionaries();

            InitializeComponent();
        }

        public NumberEditor(IMacroParameter myParameter)
            : this()
        {
            MyParameter = myParameter;

            // Types without settings keep the designer's four decimal places and the control's
            // default range.
            if (s_settings.ContainsKey(myParameter.ParameterType))
            {
                NumericEditorSettings settings = s_settings[myParameter.ParameterType];

                nudValue.DecimalPlaces = settings.DecimalPlaces;
                // The default is assigned while the control's default 0 to 100 range is still in
                // force. Every default in the table is 0 or 1, so it fits. Maximum and Minimum,
                // set next, clamp Value if it falls outside them.
                nudValue.Value = settings.DefaultValue;
                nudValue.Maximum = settings.Maximum;
                nudValue.Minimum = settings.Minimum;
            }
        }

        private static void InitializeDictionaries()
        {
            lock (s_lock)
            {
                if (!s_initialized)
                {
                    s_settings = new Dictionary<ParameterType, NumericEditorSettings>();
                    // PulseRatio and RecordingCount fit a byte. VariableLine runs from 1 to 256
                    // because it is shown one-based.
                    s_settings.Add(ParameterType.PulseRatio, new NumericEditorSettings(1, 255, 1, 0));
                    s_settings.Add(ParameterType.RecordingCount, new NumericEditorSettings(0, 255, 1, 0));
                    s_settings.Add(ParameterType.VariableLine, new NumericEditorSettings(1, 256, 1, 0));
                    // Threshold covers the whole int range with no decimals. Limit and
                    // PositiveNegativeUserReal allow -9999 to 9999 with four decimals.
                    s_settings.Add(ParameterType.Threshold, new NumericEditorSettings(Int32.MinValue, Int32.MaxValue, 1, 0));
                    s_settings.Add(ParameterType.Limit, new NumericEditorSettings(-9999, 9999, 0, 4));
                    s_settings.Add(ParameterType.PositiveNegativeUserReal, new NumericEditorSettings(-9999, 9999, 0, 4));

                    s_readers = new Dictionary<ParameterType, NumericValueReader>();

                    s_readers.Add(ParameterType.PulseRatio, 
                        delegate(IMacroParameter p) { return ((IMacroParameterValue<byte>)p).Value; });

                    s_readers.Add(ParameterType.RecordingCount, 
                        delegate(IMacroParameter p) { return ((IMacroParameterValue<byte>)p).Value; });

                    // Stored zero-based and shown one-based: a stored 0 shows as 1, and a stored
                    // 255 shows as 256.
                    s_readers.Add(ParameterType.VariableLine,
                        delegate(IMacroParameter p) { return ((IMacroParameterValue<byte>)p).Value + 1; });

                    // This type is a scaled short, so it is read and written through
                    // ReadLimitValue and WriteLimitValue, which apply the selected meter channel's
                    // decimal places.
                    s_readers.Add(ParameterType.PositiveNegativeUserReal, ReadLimitValue);

                    s_readers.Add(ParameterType.Threshold,
                        delegate(IMacroParameter p) { return ((IMacroParameterValue<int>)p).Value; });

                    // Limit is stored as a float and converted straight to and from decimal, with
                    // no scaling.
                    s_readers.Add(ParameterType.Limit,
                        delegate(IMacroParameter p) { return (decimal)((IMacroParameterValue<float>)p).Value; });

                    s_writers = new Dictionary<ParameterType, ReadWriteParameterControlDelegate<NumericUpDown>>();

                    s_writers.Add(ParameterType.PulseRatio,
                        delegate(IMacroParameter p, NumericUpDown c) { ((IMacroParameterValue<byte>)p).Value = (byte)c.Value; });

                    s_writers.Add(ParameterType.RecordingCount,
                        delegate(IMacroParameter p, NumericUpDown c) { ((IMacroParameterValue<byte>)p).Value = (byte)c.Value; });

                    // Undoes the one-based shift, so a shown 256 is stored as 255.
                    s_writers.Add(ParameterType.VariableLine,
                        delegate(IMacroParameter p, NumericUpDown c) { ((IMacroParameterValue<byte>)p).Value = (byte)(c.Value - 1); });

                    s_writers.Add(ParameterType.PositiveNegativeUserReal,
                        delegate(IMacroParameter p, NumericUpDown c) { WriteLimitValue(p, c.Value); });

                    s_writers.Add(ParameterType.Threshold,
                        delegate(IMacroParameter p, NumericUpDown c) { ((IMacroParameterValue<int>)p).Value = (int)c.Value; });

                    s_writers.Add(ParameterType.Limit,
                        delegate(IMacroParameter p, NumericUpDown c) { ((IMacroParameterValue<float>)p).Value = (float)c.Value; });

                    // Set only after all three tables are filled, so later constructors skip the
                    // build.
                    s_initialized = true;
                }
            }
        }

        /// <summary>
        /// Divides the stored short by 10 to the power of the channel's decimal places. For
        /// example, a stored 1234 with 2 places reads as 12.34, and with 0 places it comes back
        /// unchanged.
        /// </summary>
        private static decimal ReadLimitValue(IMacroParameter parameter)
        {
            double value = ((IMacroParameterValue<short>)parameter).Value;
            double decimalPlaces = GetDecimalPlaces(parameter);

            return (decimal)(value / Math.Pow(10.0, decimalPlaces));
        }

        /// <summary>
        /// Multiplies by 10 to the power of the channel's decimal places and rounds to a whole
        /// number before narrowing to short. For example, 12.34 with 2 places is stored as 1234.
        /// </summary>
        private static void WriteLimitValue(IMacroParameter parameter, decimal value)
        {
            double decimalPlaces = GetDecimalPlaces(parameter);

            ((IMacroParameterValue<short>)parameter).Value = (short)
                Math.Round((double)value * Math.Pow(10.0, decimalPlaces));
        }

        /// <summary>
        /// Returns 0 unless the command's unit is an IUnit with meter channels and the command has
        /// a byte Meter parameter whose value indexes an existing channel. In that case it returns
        /// that channel's DecimalPlaces.
        /// </summary>
        private static int GetDecimalPlaces(IMacroParameter parameter)
        {
            int decimalPlaces = 0;

            if (parameter.MyCommand.GetUnit() is IUnit unit && unit.MeterChannels != null)
            {
                IMacroParameterValue<byte> meterParameter = parameter.MyCommand.FindParameter(ParameterType.Meter) as IMacroParameterValue<byte>;

                if ((meterParameter != null) && (meterParameter.Value >= 0) && (meterParameter.Value < unit.MeterChannels.Count))
                {
                    decimalPlaces = unit.MeterChannels[meterParameter.Value].DecimalPlaces;
                }
            }

            return decimalPlaces;
        }

        #region IParameterEditor Members

        public void ReadParameter()
        {
            if (s_readers.ContainsKey(MyParameter.ParameterType))
            {
                decimal value = s_readers[MyParameter.ParameterType](MyParameter);

                // Out-of-range values are skipped because NumericUpDown throws when Value is set
                // outside Minimum..Maximum. The control then keeps its current value.
                if ((value >= nudValue.Minimum) && (value <= nudValue.Maximum))
                {
                    nudValue.Value = value;
                }
            }
        }

        public void WriteParameter()
        {
            // Only types that have a writer are stored back. Any other type leaves the parameter
            // untouched.
            if (s_writers.ContainsKey(MyParameter.ParameterType))
            {
                s_writers[MyParameter.ParameterType](MyParameter, nudValue);
            }
        }

        public bool IsValid(out string message)
        {
            message = "";
            bool valid = true;

            // Only SendRTUCommand commands are range-checked here. Every other command type
            // passes.
            if (MyParameter.MyCommand.CommandType == MacroCommandType.SendRTUCommand)
            {
                int decimalPlaces = GetDecimalPlaces(MyParameter);
                decimal factor = (decimal)Math.Pow(10.0, decimalPlaces);

                // The bounds are 9999 and -9999 divided by 10 to the power of the channel's
                // decimal places, matching the scaled short. With 2 places, the allowed range is
                // -99.99 to 99.99.
                decimal max = new decimal(9999) / factor;
                decimal min = new decimal(-9999) / factor;

                valid = (nudValue.Value >= min) && (nudValue.Value <= max);

                if (!valid)
                {
                    message = $"Please enter a value between {min} and {max}";
                }
            }

            return valid;
        }

        /// <summary>
        /// Sets the width of the numeric box.
        /// </summary>
        public void SetWidth(int width)
        {
            nudValue.Width = width;
        }

        #endregion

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
            this.nudValue = new NumericUpDown();
            ((ISupportInitialize)(this.nudValue)).BeginInit();
            this.SuspendLayout();
            // 
            // nudValue
            // 
            this.nudValue.DecimalPlaces = 4;
            this.nudValue.Location = new Point(0, 0);
            this.nudValue.Margin = new Padding(0, 1, 0, 0);
            this.nudValue.Name = "nudValue";
            this.nudValue.Size = new Size(120, 20);
            this.nudValue.TabIndex = 0;
            // 
            // NumberEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.nudValue);
            this.Name = "NumberEditor";
            this.Size = new Size(120, 20);
            ((ISupportInitialize)(this.nudValue)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
