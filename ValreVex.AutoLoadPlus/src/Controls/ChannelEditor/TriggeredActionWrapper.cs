using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Controls.ChannelEditor
{
    /// <summary>
    /// The cell value of an action column: the action, shown with the name of its target on the unit.
    /// </summary>
    class TriggeredActionWrapper
    {
        private readonly ArcPlusUnit m_unit;

        public TriggeredActionWrapper(ArcUnit unit, TriggeredAction action)
        {
            m_unit = unit as ArcPlusUnit ?? unit.MySite.ArcPlus;
            Value = action;
        }

        public TriggeredAction Value { get; private set; }

        /// <summary>
        /// For example "Raise TX On", "Macro Startup" or "None"; a target without a name shows its number.
        /// </summary>
        public override string ToString()
        {
            string name;
            switch (Value.Type)
            {
                case TriggeredActionType.Raise:
                    name = m_unit.CommandChannels[Value.Target].RaiseLabel;
                    break;
                case TriggeredActionType.Lower:
                    name = m_unit.CommandChannels[Value.Target].LowerLabel;
                    break;
                case TriggeredActionType.Macro:
                    name = m_unit.Macros[Value.Target].Name;
                    break;
                case TriggeredActionType.Timer:
                    name = m_unit.TimerChannels[Value.Target].Name;
                    break;
                default:
                    return "None";
            }

            return Value.Type + " " + (string.IsNullOrEmpty(name) ? "#" + (Value.Target + 1) : name);
        }
    }
}
