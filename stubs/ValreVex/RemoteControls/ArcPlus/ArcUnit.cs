// Stand-in for the unit model of ValreVex.RemoteControls.ArcPlus (ArcUnit, ArcPlusUnit).
//
// Unit-wide values are kept in the unit's ArcData with index 0: identity read from the unit
// ("SerialNumber", "FirmwareVersion", "ChannelCount", "EsiInstalled", and "IiuInstalled.<n>" per
// PlusBus IIU of 16 inputs), "Alias", "UnitName", "EsiSiteLabel", "FrontPanelLedMode",
// "CustomVocabSignature"; per channel "HiddenChannel.<channel>". Channels and slot tables: see
// Channels.cs, Lists.cs, Snmp.cs, UnitSettings.cs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ValreVex.RemoteControls.ArcPlus.Esi;
using ValreVex.RemoteControls.ArcPlus.Protocol.Packets;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.RemoteControls.ArcPlus
{
    /// <summary>
    /// A unit of a site: the ArC Plus itself (<see cref="ArcPlusUnit"/>) or an ArC-16 sub-unit
    /// (SiteLetter A to Z). Its channel tables hold ChannelCount channels each.
    /// </summary>
    public class ArcUnit : ArcDataItem, IUnit
    {
        private ChannelCollection<IMeterChannel> m_meterChannels;
        private ChannelCollection<IStatusChannel> m_statusChannels;
        private ChannelCollection<ICommandChannel> m_commandChannels;

        public ArcUnit(ArcSite site, ArcUnitNumber siteLetter)
            : base(new ArcData(), "", 0)
        {
            MySite = site;
            SiteLetter = siteLetter;
        }

        /// <summary>Every value of the unit.</summary>
        public ArcData ArcData
        {
            get { return Data; }
        }

        public ArcSite MySite { get; }

        IRemoteControlSite IUnit.MySite
        {
            get { return MySite; }
        }

        /// <summary>None for an ArC Plus, else the ArC-16 letter.</summary>
        public ArcUnitNumber SiteLetter { get; }

        /// <summary>Number of channels of each kind (read from the unit).</summary>
        public int ChannelCount
        {
            get { return Get(0); }
        }

        public string UnitName { get { return Get(""); } set { Set(value); } }

        public EsiPhrase EsiSiteLabel { get { return Get(EsiPhrase.Empty); } set { Set(value); } }

        /// <summary>Meter channels (each an <see cref="ArcPlusMeterChannel"/>).</summary>
        public ChannelCollection<IMeterChannel> MeterChannels
        {
            get { return Channels(ref m_meterChannels, i => new ArcPlusMeterChannel(this, i)); }
        }

        /// <summary>Status channels (each an <see cref="ArcPlusStatusChannel"/>).</summary>
        public ChannelCollection<IStatusChannel> StatusChannels
        {
            get { return Channels(ref m_statusChannels, i => new ArcPlusStatusChannel(this, i)); }
        }

        /// <summary>Command channels (each an <see cref="ArcPlusCommandChannel"/>).</summary>
        public ChannelCollection<ICommandChannel> CommandChannels
        {
            get { return Channels(ref m_commandChannels, i => new ArcPlusCommandChannel(this, i)); }
        }

        /// <summary>Whether the channels at this index (all three kinds) are hidden.</summary>
        public bool IsChannelHidden(int channel)
        {
            return Data.Get("HiddenChannel", channel, false);
        }

        public void SetChannelHidden(int channel, bool hidden)
        {
            Data.Set("HiddenChannel", channel, hidden);
        }

        public override string ToString()
        {
            return UnitName.Length > 0 ? UnitName : "(unnamed " + (SiteLetter == ArcUnitNumber.None ? "ArC Plus)" : "ArC-16 " + SiteLetter + ")");
        }

        private ChannelCollection<T> Channels<T>(ref ChannelCollection<T> cache, Func<int, T> create) where T : IChannel
        {
            int count = ChannelCount;
            if (cache == null || cache.Count != count)
            {
                cache = new ChannelCollection<T>(Enumerable.Range(0, count).Select(create).ToList());
            }

            return cache;
        }
    }

    /// <summary>
    /// The ArC Plus unit of a site with all its settings.
    /// </summary>
    public class ArcPlusUnit : ArcUnit, ISupportsMacros
    {
        /// <summary>Firmware from which labels are long (meter 20, command 24 characters; 8 and 12 before).</summary>
        public static readonly Version LongLabelVersion = new Version(5, 0, 11, 0);

        /// <summary>Firmware from which meters have alarm actions and status channels sample settings.</summary>
        public static readonly Version AlarmActionsVersion = new Version(5, 0, 10, 0);

        /// <summary>Firmware from which channels have online and offline actions.</summary>
        public static readonly Version OnlineActionsVersion = new Version(5, 0, 12, 0);

        internal ArcPlusUnit(ArcSite site)
            : base(site, ArcUnitNumber.None)
        {
            EsiSettings = new ArcPlusEsiSettings(Data);
            EmailSettings = new ArcPlusEmailSettings(Data);
            SnmpAsManager = new SnmpAsManagerSettings(this);
            EmailTemplates = Slots.Create(16, i => new EmailTemplate(Data, i));
            TimerChannels = Slots.Create(16, i => new TimerChannel(Data, i));
            Macros = Slots.Create(100, i => new ArcPlusMacro(this, i));
            MacroVariableNames = Slots.Create(64, i => new MacroVariableName(Data, i));
            Calendar = Slots.Create(32, i => new CalendarDate(Data, i));
            AlarmUserMessages = new UserMessageCollection(Data, "AlarmMessage", 64, 32);
            MacroMessages = new UserMessageCollection(Data, "MacroMessage", 64, 32);
            SiteList = Slots.Create(32, i => new SiteListItem(Data, i));
            UserList = Slots.Create(16, i => new User(Data, i));
            PlusXDevices = Slots.Create(16, i => new PlusXDeviceSettings(Data, i));
            ChannelBanks = Slots.Create(32, i => new ChannelBank(this, i));
            FrontPanelLeds = Slots.Create(16, i => new Led(Data, i));
        }

        /// <summary>Read from the unit (0.0.0.0 until then).</summary>
        public Version FirmwareVersion
        {
            get { return Get(new Version(0, 0, 0, 0)); }
        }

        /// <summary>Read from the unit.</summary>
        public string SerialNumber
        {
            get { return Get(""); }
        }

        /// <summary>The digits of the serial number.</summary>
        public string SerialNumberDigits
        {
            get { return new string(SerialNumber.Where(char.IsDigit).ToArray()); }
        }

        /// <summary>The site address other sites use (0xFFFF: none).</summary>
        public ushort Alias { get { return Get((ushort)0xFFFF); } set { Set(value); } }

        /// <summary>Whether the unit has the speech interface (read from the unit).</summary>
        public bool EsiInstalled
        {
            get { return Get(false); }
        }

        /// <summary>Signature of the custom vocabulary files on the unit (parameter CustomVocabSignature).</summary>
        public uint CustomSpeechSignature
        {
            get { return Get(0u, "CustomVocabSignature"); }
        }

        public ArcPlusEsiSettings EsiSettings { get; }

        public ArcPlusEmailSettings EmailSettings { get; }

        public ReadOnlyCollection<EmailTemplate> EmailTemplates { get; }

        public ReadOnlyCollection<TimerChannel> TimerChannels { get; }

        /// <summary>Every macro slot, empty ones (no name) included.</summary>
        public ReadOnlyCollection<ArcPlusMacro> Macros { get; }

        IEnumerable<IMacro> ISupportsMacros.Macros
        {
            get { return Macros; }
        }

        public ReadOnlyCollection<MacroVariableName> MacroVariableNames { get; }

        /// <summary>The unit's calendar of special days.</summary>
        public ReadOnlyCollection<CalendarDate> Calendar { get; }

        public IUserMessageCollection AlarmUserMessages { get; }

        public IUserMessageCollection MacroMessages { get; }

        /// <summary>The unit's table of the network's sites (filled by <see cref="ArcPlusNetwork"/>).</summary>
        public ReadOnlyCollection<SiteListItem> SiteList { get; }

        public ReadOnlyCollection<User> UserList { get; }

        /// <summary>Plus-X device slots by device id.</summary>
        public ReadOnlyCollection<PlusXDeviceSettings> PlusXDevices { get; }

        public SnmpAsManagerSettings SnmpAsManager { get; }

        public ReadOnlyCollection<ChannelBank> ChannelBanks { get; }

        public FrontPanelLedMode FrontPanelLedMode { get { return Get(FrontPanelLedMode.Compatibility); } set { Set(value); } }

        public ReadOnlyCollection<Led> FrontPanelLeds { get; }

        public ArcPlusNetworkSettings NetworkSettings { get { return new ArcPlusNetworkSettings(Data); } }

        public ArcPlusTimeSettings TimeSettings { get { return new ArcPlusTimeSettings(Data); } }

        public ArcPlusSnmpAgentSettings SnmpAgent { get { return new ArcPlusSnmpAgentSettings(Data); } }

        /// <summary>The 16 API token slots.</summary>
        public ReadOnlyCollection<ApiToken> ApiTokens { get { return Slots.Create(16, i => new ApiToken(Data, i)); } }

        /// <summary>Whether local PlusBus input hardware serves this channel (read from the unit).</summary>
        public bool IsInputChannelInstalled(int channel)
        {
            return Data.Get("IiuInstalled", channel / 16, false);
        }

        /// <summary>The meter and status channels that read OIDs of one SNMP device.</summary>
        public IEnumerable<ISupportsPlusX> GetSnmpChannels(int deviceIndex)
        {
            return MeterChannels.Cast<ArcPlusInputChannel>().Where(c => SnmpAsManager.MeterOids[c.ChannelNumber].DeviceAgent == deviceIndex)
                .Concat(StatusChannels.Cast<ArcPlusInputChannel>().Where(c => SnmpAsManager.StatusOids[c.ChannelNumber].DeviceAgent == deviceIndex))
                .Where(c => c.VirtualChannelMode == VirtualChannelMode.SnmpManagerAsClient)
                .ToList();
        }
    }
}
