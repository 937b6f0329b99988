// Stand-in for the ComboBox helpers of ValreVex.Core.UI.
using System;
using System.Windows.Forms;

namespace ValreVex.Core.UI
{
    /// <summary>
    /// ComboBox helpers.
    /// </summary>
    public static class ComboBoxExtensions
    {
        /// <summary>
        /// Selects the first item that is a T and matches predicate; selects nothing when none does.
        /// </summary>
        public static void SetSelectedItem<T>(this ComboBox combo, Func<T, bool> predicate)
        {
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (combo.Items[i] is T item && predicate(item))
                {
                    combo.SelectedIndex = i;
                    return;
                }
            }

            combo.SelectedIndex = -1;
        }
    }
}
