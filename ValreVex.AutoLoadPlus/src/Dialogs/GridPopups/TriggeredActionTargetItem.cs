/*
 * Builds selectable entries that pair a number with a display label for a unit's raise, lower,
 * macro and timer targets. Each static builder walks one of the unit's collections, keeps the
 * entries it accepts, and returns them as an object array. ToString returns the label, so a
 * control that displays items through ToString shows the label while the number stays with the
 * item.
 */
using System.Collections.Generic;
using System.Linq;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.AutoLoadPlus.Dialogs.GridPopups
{
    class TriggeredActionTargetItem
    {
        /// <summary>
        /// For macro items this holds the macro number, not a channel number.
        /// </summary>
        public int ChannelNumber { get; private set; }

        public string Name { get; private set; }

        public TriggeredActionTargetItem(int channelNumber, string name)
        {
            ChannelNumber = channelNumber;
            Name = name;
        }

        /// <summary>
        /// Name can be null or empty for timer items, because those are added without a label
        /// check.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public static TriggeredActionTargetItem CreateRaise(ICommandChannel channel)
        {
            return new TriggeredActionTargetItem(channel.ChannelNumber, channel.RaiseLabel);
        }

        public static TriggeredActionTargetItem CreateLower(ICommandChannel channel)
        {
            return new TriggeredActionTargetItem(channel.ChannelNumber, channel.LowerLabel);
        }

        public static TriggeredActionTargetItem CreateMacro(IMacro macro)
        {
            return new TriggeredActionTargetItem(macro.MacroNumber, macro.Name);
        }

        /// <summary>
        /// A channel is skipped if it is hidden or has an empty raise label. For example, a visible
        /// channel with an empty RaiseLabel yields no item.
        /// </summary>
        public static object[] CreateRaiseItems(ArcPlusUnit unit)
        {
            List<TriggeredActionTargetItem> items = new List<TriggeredActionTargetItem>();

            foreach (var channel in unit.CommandChannels)
            {
                if (channel.Visible && (!string.IsNullOrEmpty(channel.RaiseLabel)))
                {
                    items.Add(CreateRaise(channel));
                }
            }

            return items.ToArray();
        }

        public static object[] CreateLowerItems(ArcPlusUnit unit)
        {
            List<TriggeredActionTargetItem> items = new List<TriggeredActionTargetItem>();

            foreach (var channel in unit.CommandChannels)
            {
                if (channel.Visible && (!string.IsNullOrEmpty(channel.LowerLabel)))
                {
                    items.Add(CreateLower(channel));
                }
            }

            return items.ToArray();
        }

        public static object[] CreateMacroItems(ArcPlusUnit unit)
        {
            List<TriggeredActionTargetItem> items = new List<TriggeredActionTargetItem>();

            foreach (var macro in unit.Macros)
            {
                // Macros have no visibility check here; only an empty name excludes one.
                if (!string.IsNullOrEmpty(macro.Name))
                {
                    items.Add(CreateMacro(macro));
                }
            }

            return items.ToArray();
        }

        internal static object[] CreateTimerItems(ArcPlusUnit unit)
        {
            List<TriggeredActionTargetItem> items = new List<TriggeredActionTargetItem>();

            foreach (var timerChannel in unit.TimerChannels)
            {
                // Timer channels are not filtered, so every timer channel yields an item in
                // collection order.
                items.Add(new TriggeredActionTargetItem(timerChannel.ChannelNumber, timerChannel.Name));
            }

            return items.ToArray();
        }
    }
}
