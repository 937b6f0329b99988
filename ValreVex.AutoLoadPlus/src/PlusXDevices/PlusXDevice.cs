/*
 * Loads one device description from an XML file into typed channel lists, and offers lookups and
 * bulk operations over them. The constructor reads the DeviceInfo block, then builds meter, status
 * and command channels in that order. A channel whose constructor or number check throws
 * PlusXChannelException is reported in a message box and left out, while the others still load.
 * Every accepted channel is also stored in one dictionary keyed by channel number. FindChannel,
 * AutoSetUnit and DuplicateChannelsExist use that dictionary, whereas the default count works on
 * the three typed lists.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;

using ValreVex.Core;
using ValreVex.RemoteControls.ObjectModel;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.PlusXDevices
{
    public class PlusXDevice
    {
        public string Path { get; private set; }
        public string Name { get; private set; }
        public int ID { get; private set; }
        public bool SupportsLatching { get; private set; }
        public PlusXChannelCollection<PlusXMeterChannel> MeterChannels { get; private set; }
        public PlusXChannelCollection<PlusXStatusChannel> StatusChannels { get; private set; }
        public PlusXChannelCollection<PlusXCommandChannel> CommandChannels { get; private set; }

        /// <summary>
        /// Holds every accepted channel of all three kinds by number. Each add happens right after
        /// the matching typed-list add, so this stays in step with the typed lists.
        /// </summary>
        private Dictionary<int, IPlusXChannel> m_allChannels = new Dictionary<int, IPlusXChannel>();

        public PlusXDevice(String path)
        {
            MeterChannels = new PlusXChannelCollection<PlusXMeterChannel>();
            StatusChannels = new PlusXChannelCollection<PlusXStatusChannel>();
            CommandChannels = new PlusXChannelCollection<PlusXCommandChannel>();

            Path = path;

            XmlDocument xdoc = new XmlDocument();
            // With no resolver, external resources that the file refers to, such as a DTD, are not
            // fetched during Load.
            xdoc.XmlResolver = null;
            xdoc.Load(path);

            XmlNode devNode = xdoc.DocumentElement.SelectSingleNode("DeviceInfo");
            // The third argument is the fallback name, which is the file name without extension:
            // Pump.xml would give Pump.
            Name = XmlProcessor.ReadValue(devNode, "DeviceName", System.IO.Path.GetFileNameWithoutExtension(path));
            ID = XmlProcessor.ReadValue(devNode, "DeviceID", 0);
            SupportsLatching = XmlProcessor.ReadValue(devNode, "SupportsLatching", true);

            // A 40-character name is shown in full in the warning, then cut to its first 32
            // characters.
            if (Name.Length > 32)
            {
                MessageBox.Show("File:" + path + Environment.NewLine + " Device name exceeds 32 characters.  Truncating from \"" + Name + "\" to \"" + Name.Substring(0, 32) + "\".", "Device Name too long", MessageBoxButtons.OK);
                Name = Name.Substring(0, 32);
            }

            // The as casts give null when a section is missing, and the null checks below then
            // skip that kind entirely.
            XmlElement meterNode = xdoc.DocumentElement.SelectSingleNode("Meters") as XmlElement;
            XmlElement statusNode = xdoc.DocumentElement.SelectSingleNode("Status") as XmlElement;
            XmlElement commandNode = xdoc.DocumentElement.SelectSingleNode("Commands") as XmlElement;

            if (meterNode != null)
            {
                // Only the element children are channels, so a comment among them is skipped.
                foreach (XmlElement node in meterNode.SelectNodes("*"))
                {
                    try
                    {
                        PlusXMeterChannel channel = new PlusXMeterChannel(path, node);
                        // Channel numbers share one key space across all three kinds; a repeated
                        // number disables the channel, as an invalid number does.
                        if (m_allChannels.ContainsKey(channel.Number))
                            throw new PlusXChannelNumberException(channel.Number);
                        MeterChannels.Add(channel);

                        // If anything throws before this point, neither collection holds the
                        // channel, so the two stay in step.
                        m_allChannels.Add(channel.Number, channel);
                    }
                    catch(PlusXChannelException ex) {
                        ShowPlusXChannelError(ex);
                    }
                }
            }

            if (statusNode != null)
            {
                foreach (XmlElement node in statusNode.SelectNodes("*"))
                {
                    try
                    {
                        PlusXStatusChannel channel = new PlusXStatusChannel(path, node);
                        if (m_allChannels.ContainsKey(channel.Number))
                            throw new PlusXChannelNumberException(channel.Number);
                        StatusChannels.Add(channel);

                        m_allChannels.Add(channel.Number, channel);
                    }
                    catch (PlusXChannelException ex)
                    {
                        ShowPlusXChannelError(ex);
                    }
                }
            }

            // Command numbers are checked against the meters and statuses loaded above. On a
            // clash, the kind loaded earlier keeps the number and the command is dropped.
            if (commandNode != null)
            {
                foreach (XmlElement node in commandNode.SelectNodes("*"))
                {
                    try
                    {
                        PlusXCommandChannel channel = new PlusXCommandChannel(path, node);
                        if (m_allChannels.ContainsKey(channel.Number))
                            throw new PlusXChannelNumberException(channel.Number);
                        CommandChannels.Add(channel);

                        m_allChannels.Add(channel.Number, channel);
                    }
                    catch (PlusXChannelException ex)
                    {
                        ShowPlusXChannelError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Puts the file path in front of the message so the user can tell which device file the
        /// channel error came from. Loading continues after the box is closed.
        /// </summary>
        private void ShowPlusXChannelError(Exception ex)
        {
            MessageBox.Show("File:" + this.Path + Environment.NewLine + ex.Message, "Error loading channel", MessageBoxButtons.OK);            
        }
        

        /// <summary>
        /// Returns null rather than throwing for an unknown number, so callers must check the
        /// result.
        /// </summary>
        public IPlusXChannel FindChannel(int id)
        {
            if (!m_allChannels.ContainsKey(id))
            {
                return null;
            }
            return m_allChannels[id];
        }

        public override string ToString()
        {
        // An empty or null name falls back to the ID, so a device with ID 7 shows as Device 7.
        if (!String.IsNullOrEmpty(Name)) return Name;
            return "Device " + ID;
        }


        /// <summary>
        /// Passes the same unit, device index and starting number to each loaded channel of every
        /// kind. Each channel decides whether and where it writes into the unit.
        /// </summary>
        public void AutoSetUnit(ArcPlusUnit unit, int deviceIndex, int startingNumber)
        {
            foreach (IPlusXChannel channel in m_allChannels.Values)
            {
                channel.AutoSetUnit(unit, deviceIndex, startingNumber);
            }
        }

        /// <summary>
        /// Becomes true as soon as one default channel reports a duplicate. Non-default channels
        /// are never checked, and a device with no channels gives false.
        /// </summary>
        public bool DuplicateChannelsExist(ArcPlusUnit unit, int deviceIndex, int startingNumber)
        {
            bool hasDuplicates = false;
            foreach (IPlusXChannel channel in m_allChannels.Values)
            {
                if (channel.IsDefault && channel.DuplicateExists(unit, deviceIndex, startingNumber))
                {
                    hasDuplicates = true;
                    break;
                }
            }
            return hasDuplicates;
        }

        /// <summary>
        /// Returns the largest per-kind default count, not the sum. With 3 meters, 5 statuses and 0
        /// commands marked default, the sorted list is 0, 3, 5 and the result is 5.
        /// </summary>
        public int GetDefaultChannelCount()
        {
            List<int> counts = new List<int>
            {
                GetDefaultChannelCount<PlusXMeterChannel>(this.MeterChannels),
                GetDefaultChannelCount<PlusXStatusChannel>(this.StatusChannels),
                GetDefaultChannelCount<PlusXCommandChannel>(this.CommandChannels)
            };
            counts.Sort();
            return counts[counts.Count - 1];
        }

        /// <summary>
        /// Counts the channels whose IsDefault is set; an empty collection gives 0.
        /// </summary>
        private static int GetDefaultChannelCount<T>(PlusXChannelCollection<T> channels) where T : IPlusXChannel
        {
            int count = 0;
            foreach (T channel in channels)
            {
                if (channel.IsDefault)
                {
                    count++;
                }
            }
            return count;
        }
    }
}
