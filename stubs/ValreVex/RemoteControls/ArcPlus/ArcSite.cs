// Stand-in for the site and network model of ValreVex.RemoteControls.ArcPlus (ArcSite, ArcPlusNetwork,
// SiteConnectionState, SiteList, SiteListEntry). A site reaches its unit through IO/TcpConnection.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValreVex.Core;
using ValreVex.RemoteControls.ArcPlus.IO;
using ValreVex.RemoteControls.ArcPlus.Protocol.Packets;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.RemoteControls.ArcPlus
{
    /// <summary>
    /// Whether a site is connected.
    /// </summary>
    public enum SiteConnectionState
    {
        Disconnected,
        Connecting,
        Connected
    }

    /// <summary>
    /// A site: its ArC Plus unit, the ArC-16 sub-units found on it, and the connection to it.
    /// </summary>
    public class ArcSite : IRemoteControlSite
    {
        /// <summary>Firmware from which meter and status actions and the SNMP agent exist.</summary>
        public static readonly Version Version3 = new Version(5, 0, 3, 0);

        private SiteConnectionState m_state;

        internal ArcSite(ArcPlusNetwork network, string host, int port)
        {
            MyNetwork = network;
            Connection = new TcpConnection(host, port);
            ArcPlus = new ArcPlusUnit(this);
            Arc16Units = new ThreadSafeCollection<ArcUnit>();
        }

        public ArcPlusNetwork MyNetwork { get; }

        public ArcPlusUnit ArcPlus { get; }

        /// <summary>The ArC-16 sub-units (SiteLetter A to Z): those the unit holds values for, found by Connect.</summary>
        public ThreadSafeCollection<ArcUnit> Arc16Units { get; }

        public TcpConnection Connection { get; }

        /// <summary>Connected once Connect has read the units, until Disconnect or the connection drops.</summary>
        public SiteConnectionState SiteConnectionState
        {
            get { return m_state == SiteConnectionState.Connected && !Connection.IsConnected ? SiteConnectionState.Disconnected : m_state; }
        }

        /// <summary>
        /// Connects with the network's password and reads every value of the ArC Plus and of its ArC-16
        /// sub-units (pending changes are dropped). Throws NotConnectedException when the unit cannot be
        /// reached, refuses the password ("The network password was refused.") or does not answer.
        /// </summary>
        public void Connect()
        {
            m_state = SiteConnectionState.Connecting;
            try
            {
                Connection.Open(MyNetwork.Password);
                foreach (ArcUnitNumber letter in Connection.GetUnits().Where(u => u != ArcUnitNumber.None && !Arc16Units.Any(a => a.SiteLetter == u)))
                {
                    Arc16Units.Add(new ArcUnit(this, letter));
                }

                Read(ArcPlus);
                foreach (ArcUnit unit in Arc16Units)
                {
                    Read(unit);
                }

                m_state = SiteConnectionState.Connected;
            }
            catch
            {
                Disconnect();
                throw;
            }
        }

        public void Disconnect()
        {
            Connection.Close();
            m_state = SiteConnectionState.Disconnected;
        }

        /// <summary>
        /// Writes every pending change of one of this site's units and marks them written (blocks until the
        /// unit took them); the network's units then know its name and alias.
        /// </summary>
        public void Save(ArcUnit unit)
        {
            var changes = unit.ArcData.GetDirty();
            Connection.Write(unit.SiteLetter, changes);
            unit.ArcData.AcceptChanges(changes);
            MyNetwork.FillSiteLists();
        }

        /// <summary>
        /// Reads every value of one of this site's units again (blocks; pending changes are dropped), the
        /// table of sites as the network gives it.
        /// </summary>
        public void Read(ArcUnit unit)
        {
            Connection.ReadAll(unit.SiteLetter, unit.ArcData);
            MyNetwork.FillSiteLists();
        }

        public override string ToString()
        {
            return ArcPlus.ToString();
        }
    }

    /// <summary>
    /// The sites the program works with, and the network password their units share.
    /// </summary>
    public class ArcPlusNetwork
    {
        public ArcPlusNetwork()
        {
            Sites = new ThreadSafeCollection<IRemoteControlSite>();
            Password = "";
        }

        /// <summary>Every site (each an <see cref="ArcSite"/>).</summary>
        public ThreadSafeCollection<IRemoteControlSite> Sites { get; }

        /// <summary>The network password given when connecting (empty: the units' factory setting).</summary>
        public string Password { get; set; }

        /// <summary>Adds a site reached at host and port (not connected yet).</summary>
        public ArcSite AddSite(string host, int port)
        {
            var site = new ArcSite(this, host, port);
            Sites.Add(site);
            return site;
        }

        public void RemoveSite(ArcSite site)
        {
            Sites.Remove(site);
        }

        /// <summary>
        /// Lists the sites that have an alias, with their alias and name, in every ArC Plus unit's table of
        /// sites (<see cref="ArcPlusUnit.SiteList"/>), as values read from the unit: a network of units keeps
        /// that table itself, so it is never a change to save.
        /// </summary>
        internal void FillSiteLists()
        {
            List<ArcPlusUnit> units = Sites.Cast<ArcSite>().Select(s => s.ArcPlus).ToList();
            List<ArcPlusUnit> aliased = units.Where(u => u.Alias != 0xFFFF).ToList();
            foreach (ArcPlusUnit unit in units)
            {
                var values = new Dictionary<string, string>();
                for (int i = 0; i < unit.SiteList.Count; i++)
                {
                    values.Add(ArcData.Key("SiteListAlias", i), i < aliased.Count ? aliased[i].Alias.ToString(CultureInfo.InvariantCulture) : null);
                    values.Add(ArcData.Key("SiteListSiteName", i), i < aliased.Count ? aliased[i].UnitName : null);
                }

                unit.ArcData.Load(values);
            }
        }
    }

    /// <summary>
    /// The units shown to the user (an entry per ArC Plus or ArC-16 unit), shared between threads.
    /// </summary>
    public class SiteList : ThreadSafeCollection<SiteListEntry>
    {
        public int GetArcPlusCount()
        {
            return this.Count(e => e.Unit is ArcPlusUnit);
        }
    }

    /// <summary>
    /// A unit in a <see cref="SiteList"/>, known by its site's alias.
    /// </summary>
    public class SiteListEntry
    {
        public SiteListEntry(ArcUnit unit)
        {
            Unit = unit;
        }

        public ArcUnit Unit { get; }

        /// <summary>The site address (0xFFFF: none).</summary>
        public ushort Alias
        {
            get { return Unit.MySite.ArcPlus.Alias; }
        }

        public string Name
        {
            get { return Unit.ToString(); }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
