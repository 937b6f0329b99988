// Stand-in for ValreVex.RemoteControls.Gsc.Configuration.SetFileCollection (the set files read
// from a GSC configuration archive file).
//
// Format (this stub's own): an XML file; each child of the root element <GscArchive> is one set
// file, channels are numbered by their order (first = channel 0). Every attribute may be left out
// (text "", numbers 0, enums their first value). Times are milliseconds; Password is the
// encrypted password in hex (see GscSecurity). Example:
//   <GscArchive>
//     <SiteUnitName SiteName="Hilltop" />
//     <Meters>
//       <Channel Label="TX FWD" Units="KW" MeterType="AnalogInputLevel" DecimalPlaces="1">
//         <SecondLowerLimit Value="-10" Severity="Major" AlarmDelay="5000" />
//         <FirstLowerLimit Value="0" Severity="Minor" AlarmDelay="0" />
//         <FirstUpperLimit Value="10" /> <SecondUpperLimit Value="12.5" Severity="Major" />
//       </Channel>
//     </Meters>
//     <Status>
//       <Channel> <A Label="OFF" /> <B Label="ON" Severity="Minor" AlarmDelay="2000" /> </Channel>
//     </Status>
//     <Commands> <Channel ALabel="RAISE" BLabel="LOWER" Mode="Momentary" Duration="500" /> </Commands>
//     <Users> <User UserName="chief" Password="5A6C" SecurityLevel="System" /> </Users>
//     <PhoneLists> <List> <Number>5551234</Number> <Number>5555678</Number> </List> </PhoneLists>
//   </GscArchive>
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using ValreVex.RemoteControls.Gsc.Protocol;

namespace ValreVex.RemoteControls.Gsc.Configuration
{
    /// <summary>
    /// The set files of a GSC archive file, in file order.
    /// </summary>
    public class SetFileCollection : IEnumerable<SetFile>
    {
        private readonly List<SetFile> m_files = new List<SetFile>();

        /// <summary>
        /// Reads the archive fileName (XmlException or FormatException when it is not one).
        /// </summary>
        public SetFileCollection(string fileName)
        {
            var document = new XmlDocument { XmlResolver = null };
            document.Load(fileName);
            if (document.DocumentElement.Name != "GscArchive")
            {
                throw new FormatException(fileName + " is not a GSC archive.");
            }

            foreach (XmlElement element in document.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                SetFile file = ReadFile(element);
                if (file != null)
                {
                    m_files.Add(file);
                }
            }
        }

        public IEnumerator<SetFile> GetEnumerator()
        {
            return m_files.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>The set file an element holds (null for an unknown element).</summary>
        private static SetFile ReadFile(XmlElement element)
        {
            IEnumerable<XmlElement> children = element.ChildNodes.OfType<XmlElement>();
            switch (element.Name)
            {
                case "SiteUnitName":
                    return new SiteUnitName { SiteName = element.GetAttribute("SiteName") };
                case "Meters":
                    var meters = new Meters();
                    foreach (XmlElement channel in children)
                    {
                        meters.Channels.Add(new MeterChannelSettings
                        {
                            ChannelLabel = channel.GetAttribute("Label"),
                            UnitsLabel = channel.GetAttribute("Units"),
                            MeterType = ReadEnum<MeterType>(channel, "MeterType"),
                            DecimalPlaces = (int)ReadNumber(channel, "DecimalPlaces"),
                            SecondLowerLimit = ReadLimit(channel, "SecondLowerLimit"),
                            FirstLowerLimit = ReadLimit(channel, "FirstLowerLimit"),
                            FirstUpperLimit = ReadLimit(channel, "FirstUpperLimit"),
                            SecondUpperLimit = ReadLimit(channel, "SecondUpperLimit")
                        });
                    }

                    return meters;
                case "Status":
                    var status = new Status();
                    foreach (XmlElement channel in children)
                    {
                        status.Channels.Add(new StatusChannelSettings { A = ReadCondition(channel, "A"), B = ReadCondition(channel, "B") });
                    }

                    return status;
                case "Commands":
                    var commands = new Commands();
                    foreach (XmlElement channel in children)
                    {
                        commands.Channels.Add(new CommandChannelSettings
                        {
                            ALabel = channel.GetAttribute("ALabel"),
                            BLabel = channel.GetAttribute("BLabel"),
                            Mode = ReadEnum<CommandMode>(channel, "Mode"),
                            Duration = new GscTime((uint)ReadNumber(channel, "Duration"))
                        });
                    }

                    return commands;
                case "Users":
                    var users = new Users();
                    foreach (XmlElement user in children)
                    {
                        string hex = user.GetAttribute("Password");
                        users.GscUsers.Add(new GscUser
                        {
                            UserName = user.GetAttribute("UserName"),
                            EncryptedPassword = Enumerable.Range(0, hex.Length / 2).Select(i => byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture)).ToArray(),
                            SecurityLevel = ReadEnum<SecurityLevel>(user, "SecurityLevel")
                        });
                    }

                    return users;
                case "PhoneLists":
                    var phoneLists = new PhoneLists();
                    foreach (XmlElement list in children)
                    {
                        phoneLists.Lists.Add(list.ChildNodes.OfType<XmlElement>().Select(n => n.InnerText.Trim()).ToList());
                    }

                    return phoneLists;
                default:
                    return null;
            }
        }

        private static GscLimit ReadLimit(XmlElement channel, string name)
        {
            XmlElement limit = channel[name];
            return new GscLimit { RealValue = (float)ReadNumber(limit, "Value"), AlarmConfiguration = ReadAlarm(limit) };
        }

        private static StatusCondition ReadCondition(XmlElement channel, string name)
        {
            XmlElement condition = channel[name];
            return new StatusCondition { Label = condition?.GetAttribute("Label") ?? "", AlarmConfiguration = ReadAlarm(condition) };
        }

        private static AlarmConfiguration ReadAlarm(XmlElement element)
        {
            return new AlarmConfiguration
            {
                Severity = ReadEnum<AlarmSeverity>(element, "Severity"),
                AlarmDelay = new GscTime((uint)ReadNumber(element, "AlarmDelay"))
            };
        }

        private static double ReadNumber(XmlElement element, string attribute)
        {
            string text = element?.GetAttribute(attribute);
            return string.IsNullOrEmpty(text) ? 0 : double.Parse(text, CultureInfo.InvariantCulture);
        }

        private static T ReadEnum<T>(XmlElement element, string attribute) where T : struct
        {
            string text = element?.GetAttribute(attribute);
            return string.IsNullOrEmpty(text) ? default(T) : (T)Enum.Parse(typeof(T), text);
        }
    }
}
