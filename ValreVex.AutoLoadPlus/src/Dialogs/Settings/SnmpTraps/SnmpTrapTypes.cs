/*
 * Wraps IPWorks SNMP MIB browser event arguments so they can be combo box items. The trap name or
 * node label serves as the displayed text, and the wrapped arguments stay reachable through Trap.
 */
using nsoftware.IPWorksSNMP;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings.SnmpTraps
{

    public class MibTrapTypeComboItem
    {
        public MibbrowserTrapNodeEventArgs Trap { get; private set; }
        public MibTrapTypeComboItem(MibbrowserTrapNodeEventArgs trap)
        {
            Trap = trap;
        }

        /// <summary>
        /// Combo boxes call ToString to get each item's displayed text.
        /// </summary>
        public override string ToString()
        {
            return Trap.TrapName;
        }
    }

    public class MibNotificationTypeComboItem
    {
        public MibbrowserMibNodeEventArgs Trap { get; private set; }
        public MibNotificationTypeComboItem(MibbrowserMibNodeEventArgs trap)
        {
            Trap = trap;
        }

        public override string ToString()
        {
            return Trap.NodeLabel;
        }
    }
}
