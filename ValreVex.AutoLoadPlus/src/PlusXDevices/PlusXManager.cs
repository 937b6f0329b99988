/*
 * Keeps one process-wide device collection built from a folder of XML files. It also answers
 * whether a Plus-X device channel is already mapped to some meter or status channel of a unit.
 * Devices stays null until Initialize runs, and each call replaces it with a fresh collection. The
 * duplicate searches look at meters first and at statuses only if no meter matches.
 */
using System;
using System.Windows.Forms;
using System.IO;

using ValreVex.Core;
using ValreVex.RemoteControls.ObjectModel;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.PlusXDevices
{
    public static class PlusXManager
    {
        public static PlusXDeviceCollection Devices { get; private set; }

        public static void Initialize(String path)
        {
            Devices = new PlusXDeviceCollection();

            // Only the top folder is scanned. When two files share an ID, the one loaded first
            // stays and the later one is reported and dropped, which also keeps the keyed
            // collection from throwing on the repeated key.
            foreach (String file in Directory.GetFiles(path, "*.xml"))
            {
                PlusXDevice device = new PlusXDevice(file);

                if (!Devices.Contains(device.ID))
                {
                    Devices.Add(device);
                }
                else
                {
                    PlusXDevice existingDevice = Devices.FindDevice(device.ID);
                    MessageBox.Show("A duplicate Plus-X ID was found in " + file + ". The first occurance was found in " + existingDevice.Path, "Duplicate Plus-X ID", MessageBoxButtons.OK);
                }
            }
        }

        public static bool ChannelInUse(int deviceId, int channelNumber, ISupportsPlusX target, ArcPlusUnit unit)
        {
            return (GetDuplicateChannel<IMeterChannel>(deviceId, channelNumber, target, unit.MeterChannels) != null || GetDuplicateChannel<IStatusChannel>(deviceId, channelNumber, target, unit.StatusChannels) != null);
        }

        public static ISupportsPlusX GetDuplicateChannel(int deviceId, int channelNumber, ISupportsPlusX target, ArcPlusUnit unit)
        {
            ISupportsPlusX channel = GetDuplicateChannel<IMeterChannel>(deviceId, channelNumber, target, unit.MeterChannels);
            if (channel == null)
            {
                channel = GetDuplicateChannel<IStatusChannel>(deviceId, channelNumber, target, unit.StatusChannels);
            }
            return channel;
        }

        static ISupportsPlusX GetDuplicateChannel<T>(int deviceId, int channelNumber, ISupportsPlusX target, ChannelCollection<T> channels) where T : class, IChannel
        {
            ISupportsPlusX duplicateChannel = null;
            foreach (T channel in channels)
            {
                // Each channel in the collection must implement ISupportsPlusX, or this cast
                // throws. The reference test against target stops a channel from matching itself,
                // and only mappings marked in use count.
                ISupportsPlusX supportsPlusX = (ISupportsPlusX)channel;
                if (supportsPlusX != target && supportsPlusX.PlusXInUse && supportsPlusX.PlusXDeviceId == deviceId && supportsPlusX.PlusXDeviceChannel == channelNumber)
                {
                    duplicateChannel = supportsPlusX;
                    break;
                }
            }
            return duplicateChannel;
        }
    }
}
