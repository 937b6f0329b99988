// Stand-in for the Infragistics.Win value lists: data value / display text pairs that grid columns
// show and edit through a drop-down; a column finds its list through the list's id.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Infragistics.Win
{
    /// <summary>
    /// A keyed list of items shown by the drop-down of the grid columns linked to it.
    /// </summary>
    public class ValueList
    {
        public ValueList(int id)
        {
            Id = id;
            ValueListItems = new ValueListItemsCollection();
        }

        public string Key { get; set; }

        public ValueListItemsCollection ValueListItems { get; }

        internal int Id { get; }
    }

    /// <summary>
    /// One data value and the text shown for it.
    /// </summary>
    public class ValueListItem
    {
        private string m_displayText;

        public object DataValue { get; set; }

        /// <summary>
        /// The text shown; an item without one shows its data value.
        /// </summary>
        public string DisplayText
        {
            get { return m_displayText ?? Convert.ToString(DataValue, CultureInfo.CurrentCulture); }
            set { m_displayText = value; }
        }
    }

    /// <summary>
    /// The items of a value list.
    /// </summary>
    public class ValueListItemsCollection : Collection<ValueListItem>
    {
        public void AddRange(ValueListItem[] items)
        {
            foreach (ValueListItem item in items)
            {
                Add(item);
            }
        }

        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem { DataValue = dataValue, DisplayText = displayText };
            Add(item);
            return item;
        }

        /// <summary>
        /// The item whose data value equals the value, comparing after conversion to the value's
        /// type (so an int item matches a ushort cell), or null.
        /// </summary>
        internal ValueListItem FindByValue(object value)
        {
            foreach (ValueListItem item in this)
            {
                if (SameValue(item.DataValue, value))
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// The item showing exactly this text, or null.
        /// </summary>
        internal ValueListItem FindByText(string text)
        {
            foreach (ValueListItem item in this)
            {
                if (item.DisplayText == text)
                {
                    return item;
                }
            }

            return null;
        }

        private static bool SameValue(object dataValue, object value)
        {
            if (Equals(dataValue, value))
            {
                return true;
            }

            if (dataValue == null || value == null || value is DBNull)
            {
                return false;
            }

            try
            {
                return Equals(Convert.ChangeType(dataValue, value.GetType(), CultureInfo.InvariantCulture), value);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// The value lists of a grid layout, found by key.
    /// </summary>
    public class ValueListsCollection : Collection<ValueList>
    {
        public ValueList this[string key]
        {
            get
            {
                foreach (ValueList list in this)
                {
                    if (list.Key == key)
                    {
                        return list;
                    }
                }

                throw new KeyNotFoundException("No value list with key " + key);
            }
        }

        public void AddRange(ValueList[] lists)
        {
            foreach (ValueList list in lists)
            {
                Add(list);
            }
        }

        internal ValueList FindById(long id)
        {
            foreach (ValueList list in this)
            {
                if (list.Id == id)
                {
                    return list;
                }
            }

            return null;
        }
    }
}
