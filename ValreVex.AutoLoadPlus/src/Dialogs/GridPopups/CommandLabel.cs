using System;
using System.ComponentModel;
using System.Globalization;

namespace ValreVex.AutoLoadPlus.Dialogs.GridPopups
{
    /// <summary>
    /// A command label (a macro's run or stop label) as the property grid shows and edits it: as
    /// its text.
    /// </summary>
    [TypeConverter(typeof(CommandLabelConverter))]
    public class CommandLabel
    {
        /// <summary>
        /// Wraps a label's text.
        /// </summary>
        public CommandLabel(string label)
        {
            Label = label;
        }

        /// <summary>
        /// The label's text.
        /// </summary>
        public string Label { get; private set; }

        /// <inheritdoc/>
        public override string ToString()
        {
            return Label;
        }
    }

    /// <summary>
    /// Turns typed text into a <see cref="CommandLabel"/> (and back through ToString).
    /// </summary>
    public class CommandLabelConverter : TypeConverter
    {
        /// <inheritdoc/>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        /// <inheritdoc/>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            return text != null ? new CommandLabel(text) : base.ConvertFrom(context, culture, value);
        }
    }
}
