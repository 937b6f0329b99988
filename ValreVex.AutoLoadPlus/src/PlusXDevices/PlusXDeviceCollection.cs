/*
 * Stores devices keyed by their ID, so adding a second device with an ID already present throws
 * ArgumentException.
 */
using System.Collections.ObjectModel;
using ValreVex.Core;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.AutoLoadPlus.PlusXDevices
{
    public class PlusXDeviceCollection : KeyedCollection<int, PlusXDevice>
    {
        protected override int GetKeyForItem(PlusXDevice item)
        {
            return item.ID;
        }

        /// <summary>
        /// Checks Contains first, so a missing ID gives null instead of the KeyNotFoundException
        /// the indexer would throw. FindName passes that null on.
        /// </summary>
        public PlusXDevice FindDevice(int id)
        {
            if (!Contains(id))
            {
                return null;
            }
            return this[id];
        }

        public string FindName(int id)
        {
            PlusXDevice device = this.FindDevice(id);
            if (device != null)
            {
                return device.Name;
            }
            return null;
        }


    }
}
