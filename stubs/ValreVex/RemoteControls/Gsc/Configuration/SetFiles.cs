// Stand-in for the GSC set files of ValreVex.RemoteControls.Gsc.Configuration (the parts of a GSC
// configuration archive).
using System;
using System.Collections.Generic;
using System.Text;
using ValreVex.RemoteControls.Gsc.Protocol;

namespace ValreVex.RemoteControls.Gsc.Configuration
{
    /// <summary>
    /// The set files of a GSC archive.
    /// </summary>
    public enum SetFileName
    {
        SiteUnitName,
        Meters,
        Status,
        Commands,
        Users,
        PhoneLists
    }

    /// <summary>
    /// One part of a GSC archive; the typed parts derive from it.
    /// </summary>
    public abstract class SetFile
    {
        protected SetFile(SetFileName name)
        {
            Name = name;
        }

        public SetFileName Name { get; }
    }

    /// <summary>The site's name.</summary>
    public class SiteUnitName : SetFile
    {
        public SiteUnitName()
            : base(SetFileName.SiteUnitName)
        {
        }

        public string SiteName { get; set; }
    }

    /// <summary>Meter channels, index = zero-based channel number.</summary>
    public class Meters : SetFile
    {
        public Meters()
            : base(SetFileName.Meters)
        {
        }

        public IList<MeterChannelSettings> Channels { get; } = new List<MeterChannelSettings>();
    }

    /// <summary>Status channels, index = zero-based channel number.</summary>
    public class Status : SetFile
    {
        public Status()
            : base(SetFileName.Status)
        {
        }

        public IList<StatusChannelSettings> Channels { get; } = new List<StatusChannelSettings>();
    }

    /// <summary>Command channels, index = zero-based channel number.</summary>
    public class Commands : SetFile
    {
        public Commands()
            : base(SetFileName.Commands)
        {
        }

        public IList<CommandChannelSettings> Channels { get; } = new List<CommandChannelSettings>();
    }

    /// <summary>User accounts.</summary>
    public class Users : SetFile
    {
        public Users()
            : base(SetFileName.Users)
        {
        }

        public IList<GscUser> GscUsers { get; } = new List<GscUser>();
    }

    /// <summary>Alarm dial-out phone lists, each a list of numbers.</summary>
    public class PhoneLists : SetFile
    {
        public PhoneLists()
            : base(SetFileName.PhoneLists)
        {
        }

        public IList<IList<string>> Lists { get; } = new List<IList<string>>();
    }

    /// <summary>
    /// A meter channel: labels, input kind, decimal places and four alarm limits.
    /// </summary>
    public class MeterChannelSettings
    {
        public string ChannelLabel { get; set; }

        public string UnitsLabel { get; set; }

        public MeterType MeterType { get; set; }

        public int DecimalPlaces { get; set; }

        public GscLimit SecondLowerLimit { get; set; }

        public GscLimit FirstLowerLimit { get; set; }

        public GscLimit FirstUpperLimit { get; set; }

        public GscLimit SecondUpperLimit { get; set; }
    }

    /// <summary>An alarm limit of a meter channel.</summary>
    public class GscLimit
    {
        public float RealValue { get; set; }

        public AlarmConfiguration AlarmConfiguration { get; set; }
    }

    /// <summary>
    /// A status channel: its two conditions (A = input low, B = input high).
    /// </summary>
    public class StatusChannelSettings
    {
        public StatusCondition A { get; set; }

        public StatusCondition B { get; set; }
    }

    /// <summary>One condition of a status channel.</summary>
    public class StatusCondition
    {
        public string Label { get; set; }

        public AlarmConfiguration AlarmConfiguration { get; set; }
    }

    /// <summary>How a limit or condition alarms.</summary>
    public class AlarmConfiguration
    {
        public AlarmSeverity Severity { get; set; }

        public GscTime AlarmDelay { get; set; }
    }

    public enum AlarmSeverity
    {
        None,
        Minor,
        Major
    }

    /// <summary>A command channel: its relay labels, mode and pulse duration.</summary>
    public class CommandChannelSettings
    {
        public string ALabel { get; set; }

        public string BLabel { get; set; }

        public CommandMode Mode { get; set; }

        public GscTime Duration { get; set; }
    }

    public enum CommandMode
    {
        Normal,
        Momentary
    }

    /// <summary>A GSC time value (milliseconds).</summary>
    public class GscTime
    {
        private readonly uint m_milliseconds;

        public GscTime(uint milliseconds)
        {
            m_milliseconds = milliseconds;
        }

        public TimeSpan ToTimespan()
        {
            return TimeSpan.FromMilliseconds(m_milliseconds);
        }
    }

    /// <summary>A user account; the password is kept encrypted (see <see cref="GscSecurity"/>).</summary>
    public class GscUser
    {
        public string UserName { get; set; }

        public byte[] EncryptedPassword { get; set; }

        public SecurityLevel SecurityLevel { get; set; }
    }

    public enum SecurityLevel
    {
        System,
        Operator,
        Observer
    }

    /// <summary>
    /// GSC password encryption: byte i of the encrypted password is byte i of the Latin-1 password
    /// XOR the key's low byte (even i) or high byte (odd i) XOR (i mod 256).
    /// </summary>
    public static class GscSecurity
    {
        public static string Decrypt(byte[] encrypted, ushort key)
        {
            var plain = new byte[encrypted.Length];
            for (int i = 0; i < plain.Length; i++)
            {
                plain[i] = (byte)(encrypted[i] ^ (key >> (i % 2 * 8)) ^ i);
            }

            return Encoding.GetEncoding(28591).GetString(plain);
        }
    }
}
