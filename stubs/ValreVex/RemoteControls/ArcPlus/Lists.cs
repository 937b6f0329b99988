// Stand-in for the fixed slot tables of an ArC Plus in ValreVex.RemoteControls.ArcPlus: users and
// permissions, ESI and e-mail settings and lists, presets, site table, LEDs, timers, channel banks,
// macro variables, messages, Plus-X devices and the colour palette. Values are kept in the unit's
// ArcData as "<Prefix><Property>.<slot>" (prefixes: User, Esi, EsiSitePreset, EsiMacroPreset,
// Dialout, DialoutNumber, Email, EmailList, EmailAddress, EmailTemplate, SiteList, Led, Timer,
// ChannelBank, MacroVariable, AlarmMessage, MacroMessage, PlusXDevice, Calendar).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using ValreVex.RemoteControls.ArcPlus.Esi;
using ValreVex.RemoteControls.ArcPlus.Protocol;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.RemoteControls.ArcPlus
{
    internal static class Slots
    {
        public static ReadOnlyCollection<T> Create<T>(int count, Func<int, T> create)
        {
            return Enumerable.Range(0, count).Select(create).ToList().AsReadOnly();
        }

        /// <summary>The cached table, made again when the count changed.</summary>
        public static ReadOnlyCollection<T> Sized<T>(ref ReadOnlyCollection<T> cache, int count, Func<int, T> create)
        {
            if (cache == null || cache.Count != count)
            {
                cache = Create(count, create);
            }

            return cache;
        }
    }

    #region Users

    /// <summary>
    /// A user account slot; an empty user name means the slot is free.
    /// </summary>
    public class User : ArcDataItem
    {
        internal User(ArcData data, int index)
            : base(data, "User", index)
        {
        }

        public int Index
        {
            get { return ItemIndex; }
        }

        public string UserName { get { return Get(""); } set { Set(value); } }

        public string Password { get { return Get(""); } set { Set(value); } }

        /// <summary>The <see cref="ArcPermissions.ByteValue"/> of the account.</summary>
        public byte Permissions { get { return Get((byte)0); } set { Set(value); } }

        /// <summary>16 characters from <see cref="ArcPlusUnit.LongLabelVersion"/>, 8 before.</summary>
        public static int GetMaxUsernameLength(Version firmware)
        {
            return firmware >= ArcPlusUnit.LongLabelVersion ? 16 : 8;
        }
    }

    /// <summary>
    /// What a user may do, one bit each: view (0), acknowledge alarms (1), issue commands (2), run
    /// macros (3), change settings (4), manage users (5).
    /// </summary>
    public class ArcPermissions
    {
        public ArcPermissions(byte byteValue)
        {
            ByteValue = byteValue;
        }

        public byte ByteValue { get; }

        /// <summary>Everything.</summary>
        public static ArcPermissions CreateSystemPermissions()
        {
            return new ArcPermissions(0x3F);
        }

        /// <summary>View, acknowledge, commands and macros.</summary>
        public static ArcPermissions CreateOperatorPermissions()
        {
            return new ArcPermissions(0x0F);
        }

        /// <summary>View only.</summary>
        public static ArcPermissions CreateObserverPermissions()
        {
            return new ArcPermissions(0x01);
        }
    }

    #endregion

    #region ESI and e-mail

    /// <summary>
    /// The speech interface (ESI) settings of a unit. Times are milliseconds.
    /// </summary>
    public class ArcPlusEsiSettings : ArcDataItem
    {
        internal ArcPlusEsiSettings(ArcData data)
            : base(data, "Esi", 0)
        {
            SitePresets = Slots.Create(32, i => new EsiSitePreset(data, i));
            MacroPresets = Slots.Create(100, i => new EsiMacroPreset(data, i));
            DialoutLists = Slots.Create(16, i => new EsiDialoutList(data, i));
        }

        public bool ToneDial { get { return Get(true); } set { Set(value); } }

        public bool CallOnAlarms { get { return Get(false); } set { Set(value); } }

        public bool Answer { get { return Get(true); } set { Set(value); } }

        public byte RingCount { get { return Get((byte)2); } set { Set(value); } }

        public byte GreetingRepeatCount { get { return Get((byte)3); } set { Set(value); } }

        public uint TimeBetweenDialouts { get { return Get(120000u); } set { Set(value); } }

        public string MasterPin { get { return Get(""); } set { Set(value); } }

        public string UserPin { get { return Get(""); } set { Set(value); } }

        public EsiPhrase GreetingMessage { get { return Get(EsiPhrase.Empty); } set { Set(value); } }

        public EsiPhrase WelcomeMessage { get { return Get(EsiPhrase.Empty); } set { Set(value); } }

        public EsiPhrase RejectionMessage { get { return Get(EsiPhrase.Empty); } set { Set(value); } }

        public EsiPhrase GoodbyeMessage { get { return Get(EsiPhrase.Empty); } set { Set(value); } }

        public uint ExtendedHelpTimeout { get { return Get(10000u); } set { Set(value); } }

        public uint GreetingTimeout { get { return Get(10000u); } set { Set(value); } }

        public uint LogOnTimeout { get { return Get(30000u); } set { Set(value); } }

        public uint NetworkSubscribeTimeout { get { return Get(10000u); } set { Set(value); } }

        public uint CommandTimeout { get { return Get(30000u); } set { Set(value); } }

        public uint ContextHelpTimeout { get { return Get(5000u); } set { Set(value); } }

        public uint CommandHelpTimeout { get { return Get(5000u); } set { Set(value); } }

        public uint LastChanceTimeout { get { return Get(10000u); } set { Set(value); } }

        /// <summary>Site presets 1 to 32.</summary>
        public ReadOnlyCollection<EsiSitePreset> SitePresets { get; }

        /// <summary>Macro presets 601 to 700.</summary>
        public ReadOnlyCollection<EsiMacroPreset> MacroPresets { get; }

        public ReadOnlyCollection<EsiDialoutList> DialoutLists { get; }
    }

    /// <summary>
    /// An ESI site preset: the site (alias) a preset number selects.
    /// </summary>
    public class EsiSitePreset : ArcDataItem
    {
        internal EsiSitePreset(ArcData data, int index)
            : base(data, "EsiSitePreset", index)
        {
        }

        /// <summary>Preset number minus 1.</summary>
        public int ListIndex
        {
            get { return ItemIndex; }
        }

        /// <summary>Site alias (0xFFFF: none).</summary>
        public ushort Value { get { return Get((ushort)0xFFFF); } set { Set(value); } }
    }

    /// <summary>
    /// An ESI macro preset: the macro a preset number runs.
    /// </summary>
    public class EsiMacroPreset : ArcDataItem
    {
        internal EsiMacroPreset(ArcData data, int index)
            : base(data, "EsiMacroPreset", index)
        {
        }

        /// <summary>Preset number minus 601.</summary>
        public int ListIndex
        {
            get { return ItemIndex; }
        }

        /// <summary>Zero-based macro number.</summary>
        public byte Value { get { return Get((byte)0); } set { Set(value); } }
    }

    /// <summary>
    /// A phone number or e-mail address slot of a notification list.
    /// </summary>
    public class NotificationAddress : ArcDataItem
    {
        internal NotificationAddress(ArcData data, string prefix, int index)
            : base(data, prefix, index)
        {
        }

        public string Value { get { return Get(""); } set { Set(value); } }
    }

    /// <summary>
    /// A list of phones the ESI dials on alarms; empty when it has no name and no number.
    /// </summary>
    public class EsiDialoutList : ArcDataItem, IAlarmNotificationList
    {
        internal EsiDialoutList(ArcData data, int index)
            : base(data, "Dialout", index)
        {
            PhoneNumbers = Slots.Create(8, i => new NotificationAddress(data, "DialoutNumber", index * 8 + i));
        }

        public byte ListNumber
        {
            get { return (byte)ItemIndex; }
        }

        public bool IsEmpty
        {
            get { return ListName.Length == 0 && PhoneNumbers.All(p => p.Value.Length == 0); }
        }

        public string ListName { get { return Get(""); } set { Set(value); } }

        public ReadOnlyCollection<NotificationAddress> PhoneNumbers { get; }

        public override string ToString()
        {
            return ListName;
        }
    }

    /// <summary>
    /// The e-mail settings of a unit.
    /// </summary>
    public class ArcPlusEmailSettings : ArcDataItem
    {
        internal ArcPlusEmailSettings(ArcData data)
            : base(data, "Email", 0)
        {
            EmailLists = Slots.Create(16, i => new EmailList(data, i));
        }

        public ReadOnlyCollection<EmailList> EmailLists { get; }
    }

    /// <summary>
    /// A list of e-mail addresses notified on alarms; empty when it has no name and no address.
    /// </summary>
    public class EmailList : ArcDataItem, IAlarmNotificationList
    {
        internal EmailList(ArcData data, int index)
            : base(data, "EmailList", index)
        {
            Addresses = Slots.Create(8, i => new NotificationAddress(data, "EmailAddress", index * 8 + i));
        }

        public byte ListNumber
        {
            get { return (byte)ItemIndex; }
        }

        public bool IsEmpty
        {
            get { return ListName.Length == 0 && Addresses.All(p => p.Value.Length == 0); }
        }

        public string ListName { get { return Get(""); } set { Set(value); } }

        public ReadOnlyCollection<NotificationAddress> Addresses { get; }

        public override string ToString()
        {
            return ListName;
        }
    }

    /// <summary>
    /// An e-mail report template; an empty name means the slot is unused.
    /// </summary>
    public class EmailTemplate : ArcDataItem
    {
        internal EmailTemplate(ArcData data, int index)
            : base(data, "EmailTemplate", index)
        {
        }

        public int Index
        {
            get { return ItemIndex; }
        }

        public string Name { get { return Get(""); } set { Set(value); } }

        public string Subject { get { return Get(""); } set { Set(value); } }

        public string Body { get { return Get(""); } set { Set(value); } }

        public override string ToString()
        {
            return Name;
        }
    }

    #endregion

    #region Other slot tables

    /// <summary>
    /// An entry of a unit's own table of the other sites it talks to; an empty name means unused.
    /// </summary>
    public class SiteListItem : ArcDataItem
    {
        internal SiteListItem(ArcData data, int index)
            : base(data, "SiteList", index)
        {
        }

        public int Index
        {
            get { return ItemIndex; }
        }

        public ushort Alias { get { return Get((ushort)0xFFFF); } set { Set(value); } }

        public string SiteName { get { return Get(""); } set { Set(value); } }

        public override string ToString()
        {
            return SiteName;
        }
    }

    /// <summary>
    /// How the front-panel LEDs are driven: fixed (compatibility) or by the LED table (mapping).
    /// </summary>
    public enum FrontPanelLedMode
    {
        Compatibility,
        Mapping
    }

    /// <summary>
    /// A front-panel LED: lit in OnColor while the condition Pid holds at site Alias, else OffColor.
    /// </summary>
    public class Led : ArcDataItem
    {
        internal Led(ArcData data, int index)
            : base(data, "Led", index)
        {
        }

        public int LedIndex
        {
            get { return ItemIndex; }
        }

        public ushort Alias { get { return Get((ushort)0xFFFF); } set { Set(value); } }

        public Pid Pid
        {
            get { return new Pid(Get(PidParameter.None, "PidParameter"), Get(0, "PidChannel")); }
            set
            {
                Set(value.Parameter, "PidParameter");
                Set(value.Channel, "PidChannel");
            }
        }

        public LedColor OnColor { get { return Get(LedColor.Red); } set { Set(value); } }

        public LedColor OffColor { get { return Get(LedColor.Off); } set { Set(value); } }
    }

    /// <summary>
    /// A timer channel actions can start.
    /// </summary>
    public class TimerChannel : ArcDataItem
    {
        internal TimerChannel(ArcData data, int index)
            : base(data, "Timer", index)
        {
        }

        public int ChannelNumber
        {
            get { return ItemIndex; }
        }

        public string Name { get { return Get(""); } set { Set(value); } }

        public TimeSpan Duration { get { return Get(TimeSpan.Zero); } set { Set(value); } }
    }

    /// <summary>
    /// A channel bank: a named group of channels (bit Index of their ChannelBankFlags).
    /// </summary>
    public class ChannelBank : ArcDataItem
    {
        internal ChannelBank(ArcPlusUnit unit, int index)
            : base(unit.ArcData, "ChannelBank", index)
        {
            MyArcPlus = unit;
        }

        public int Index
        {
            get { return ItemIndex; }
        }

        public ArcPlusUnit MyArcPlus { get; }

        /// <summary>Empty for an unused bank.</summary>
        public string Name { get { return Get(""); } set { Set(value); } }

        public override string ToString()
        {
            return Name.Length > 0 ? Name : "Channel Bank " + (ItemIndex + 1);
        }
    }

    /// <summary>
    /// The name of a macro memory variable.
    /// </summary>
    public class MacroVariableName : ArcDataItem
    {
        internal MacroVariableName(ArcData data, int index)
            : base(data, "MacroVariable", index)
        {
        }

        public int Index
        {
            get { return ItemIndex; }
        }

        public string VariableName { get { return Get(""); } set { Set(value); } }
    }

    /// <summary>
    /// A day of the unit's calendar (holidays and other special days); unused while it holds no date.
    /// </summary>
    public class CalendarDate : ArcDataItem
    {
        internal CalendarDate(ArcData data, int index)
            : base(data, "Calendar", index)
        {
        }

        public int Index
        {
            get { return ItemIndex; }
        }

        /// <summary>The day (DateTime.MinValue: unused).</summary>
        public DateTime Date { get { return Get(DateTime.MinValue); } set { Set(value); } }
    }

    /// <summary>
    /// A Plus-X device slot: which device type sits at a device id.
    /// </summary>
    public class PlusXDeviceSettings : ArcDataItem
    {
        internal PlusXDeviceSettings(ArcData data, int index)
            : base(data, "PlusXDevice", index)
        {
        }

        public int DeviceId
        {
            get { return ItemIndex; }
        }

        /// <summary>The device type id (0: no device).</summary>
        public int DeviceType { get { return Get(0); } set { Set(value); } }

        public string Description { get { return Get(""); } set { Set(value); } }
    }

    /// <summary>
    /// A fixed table of messages (alarm responses or macro messages), addressed by slot.
    /// </summary>
    public class UserMessageCollection : IUserMessageCollection
    {
        private readonly ArcData m_data;
        private readonly string m_name;

        internal UserMessageCollection(ArcData data, string name, int maxMessages, int messageLength)
        {
            m_data = data;
            m_name = name;
            MaxMessages = maxMessages;
            MessageLength = messageLength;
        }

        public int MessageLength { get; }

        public int MaxMessages { get; }

        public IEnumerable<UserMessage> GetMessages()
        {
            return Enumerable.Range(0, MaxMessages).Select(i => new UserMessage(i, GetMessageText(i))).ToList();
        }

        public string GetMessageText(int index)
        {
            return m_data.Get(m_name, index, "");
        }

        public int SetMessageText(string text)
        {
            int index = Find(text);
            if (index < 0)
            {
                index = Find("");
                if (index >= 0)
                {
                    m_data.Set(m_name, index, text);
                }
            }

            return index;
        }

        public void SetMessageText(int index, string text)
        {
            m_data.Set(m_name, index, text);
        }

        public bool MessageOrSpaceExists(string text)
        {
            return Find(text) >= 0 || Find("") >= 0;
        }

        private int Find(string text)
        {
            for (int i = 0; i < MaxMessages; i++)
            {
                if (GetMessageText(i) == text)
                {
                    return i;
                }
            }

            return -1;
        }
    }

    /// <summary>
    /// The colours the unit's display can show; channels store an index into <see cref="Colors"/>.
    /// </summary>
    public static class ColorPalette
    {
        public const byte Black = 0;
        public const byte Red = 1;
        public const byte Green = 2;
        public const byte Yellow = 3;

        public static readonly ReadOnlyCollection<Color> Colors = Array.AsReadOnly(new[]
        {
            Color.Black, Color.Red, Color.Lime, Color.Yellow, Color.Blue, Color.Magenta, Color.Cyan, Color.White,
            Color.Gray, Color.Maroon, Color.Green, Color.Olive, Color.Navy, Color.Purple, Color.Teal, Color.Silver
        });

        /// <summary>The index of the palette colour nearest to color.</summary>
        public static byte FindColorIndex(Color color)
        {
            return (byte)Enumerable.Range(0, Colors.Count).OrderBy(i => Distance(Colors[i], color)).First();
        }

        private static int Distance(Color a, Color b)
        {
            return (a.R - b.R) * (a.R - b.R) + (a.G - b.G) * (a.G - b.G) + (a.B - b.B) * (a.B - b.B);
        }
    }

    #endregion
}
