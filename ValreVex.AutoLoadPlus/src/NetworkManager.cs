using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ValreVex.AutoLoadPlus.Properties;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.IO;
using ValreVex.RemoteControls.ArcPlus.Protocol.Packets;

namespace ValreVex.AutoLoadPlus
{
    /// <summary>
    /// The network of sites the program works with: connecting, disconnecting, saving, and the history of
    /// the connections made.
    /// </summary>
    public class NetworkManager
    {
        private readonly ArcPlusNetwork m_network = new ArcPlusNetwork();
        private readonly SiteList m_siteList = new SiteList();
        private readonly ObservableCollection<string> m_savedConnections;

        /// <summary>
        /// The ArC-16 sub-units removed, whose values go back to their defaults on Save (the unit then forgets them),
        /// before the units of the site list, so a unit added again at a removed letter keeps its values.
        /// </summary>
        private readonly List<ArcUnit> m_removedArc16Units = new List<ArcUnit>();

        /// <summary>
        /// Raised when sites are added, removed, connected, disconnected or saved.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Creates a network with no sites and the connection history of the user's settings.
        /// </summary>
        public NetworkManager()
        {
            m_savedConnections = new ObservableCollection<string>(
                (Settings.Default.ConnectionHistory ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            m_savedConnections.CollectionChanged += (sender, e) =>
                Settings.Default.ConnectionHistory = string.Join("\n", m_savedConnections);
        }

        #region Properties

        /// <summary>
        /// The sites.
        /// </summary>
        public ArcPlusNetwork Network
        {
            get { return m_network; }
        }

        /// <summary>
        /// Every unit of every site.
        /// </summary>
        public SiteList SiteList
        {
            get { return m_siteList; }
        }

        /// <summary>
        /// The connections made before, newest first, as "host:port".
        /// </summary>
        public ObservableCollection<string> SavedConnections
        {
            get { return m_savedConnections; }
        }

        /// <summary>
        /// Whether any unit has changes that are not saved.
        /// </summary>
        public bool ChangesPending
        {
            get { return Units.Any(u => u.ArcData.Dirty); }
        }

        /// <summary>
        /// Whether a network can be connected: no site is connected.
        /// </summary>
        public bool CanConnect
        {
            get { return !Sites.Any(IsConnected); }
        }

        /// <summary>
        /// Whether some site is not connected.
        /// </summary>
        public bool CanReconnect
        {
            get { return Sites.Any(s => !IsConnected(s)); }
        }

        /// <summary>
        /// Whether some site is connected.
        /// </summary>
        public bool CanDisconnect
        {
            get { return Sites.Any(IsConnected); }
        }

        private IEnumerable<ArcSite> Sites
        {
            get { return m_network.Sites.Cast<ArcSite>(); }
        }

        private IEnumerable<ArcUnit> Units
        {
            get { return m_removedArc16Units.Concat(m_siteList.Select(e => e.Unit)); }
        }

        private static bool IsConnected(ArcSite site)
        {
            return site.SiteConnectionState == SiteConnectionState.Connected;
        }

        #endregion

        #region Connections

        /// <summary>
        /// Connects to a network through one of its sites, with the network's password, in place of the sites
        /// held before (none of which is connected).
        /// </summary>
        public ArcSite Connect(string host, int port, string password)
        {
            foreach (ArcSite site in Sites.ToList())
            {
                RemoveSite(site.ArcPlus);
            }

            m_network.Password = password;
            return AddSite(host, port);
        }

        /// <summary>
        /// Adds a site of the network and connects to it, reading its units.
        /// </summary>
        public ArcSite AddSite(string host, int port)
        {
            ArcSite site = m_network.AddSite(host, port);
            try
            {
                site.Connect();
            }
            catch
            {
                m_network.RemoveSite(site);
                throw;
            }

            m_siteList.Add(new SiteListEntry(site.ArcPlus));
            foreach (ArcUnit unit in site.Arc16Units)
            {
                m_siteList.Add(new SiteListEntry(unit));
            }

            string connection = host + ":" + port;
            m_savedConnections.Remove(connection);
            m_savedConnections.Insert(0, connection);
            OnChanged();
            return site;
        }

        /// <summary>
        /// Adds an ArC-16 sub-unit to a site; it is written to the unit on Save.
        /// </summary>
        public ArcUnit AddArc16(ArcSite site, ArcUnitNumber siteLetter, string name, int channelCount)
        {
            ArcUnit unit = new ArcUnit(site, siteLetter);
            unit.ArcData.Set("ChannelCount", 0, channelCount);
            unit.UnitName = name;
            site.Arc16Units.Add(unit);
            m_siteList.Add(new SiteListEntry(unit));
            OnChanged();
            return unit;
        }

        /// <summary>
        /// Connects every site that is not connected. Sites that cannot be connected stay so, and the
        /// reasons are thrown together afterwards.
        /// </summary>
        public void Reconnect()
        {
            List<string> errors = new List<string>();
            foreach (ArcSite site in Sites.Where(s => !IsConnected(s)).ToList())
            {
                try
                {
                    site.Connect();
                    foreach (ArcUnit unit in site.Arc16Units.Where(u => !Units.Contains(u)))
                    {
                        m_siteList.Add(new SiteListEntry(unit));
                    }
                }
                catch (Exception ex)
                {
                    errors.Add(site.Connection.Host + ":" + site.Connection.Port + ": " + ex.Message);
                }
            }

            OnChanged();
            if (errors.Count > 0)
            {
                throw new NotConnectedException(string.Join(Environment.NewLine, errors));
            }
        }

        /// <summary>
        /// Disconnects every site.
        /// </summary>
        public void Disconnect()
        {
            foreach (ArcSite site in Sites.Where(IsConnected))
            {
                site.Disconnect();
            }

            OnChanged();
        }

        /// <summary>
        /// Removes a unit: an ArC Plus with its whole site, or one ArC-16 sub-unit, which its ArC Plus forgets on Save.
        /// </summary>
        public void RemoveSite(ArcUnit unit)
        {
            ArcSite site = unit.MySite;
            List<ArcUnit> removed = new List<ArcUnit> { unit };
            if (unit is ArcPlusUnit)
            {
                site.Disconnect();
                m_network.RemoveSite(site);
                removed.AddRange(site.Arc16Units);
                m_removedArc16Units.RemoveAll(u => u.MySite == site);
            }
            else
            {
                site.Arc16Units.Remove(unit);
                unit.ArcData.Load(unit.ArcData.GetAll().ToDictionary(v => v.Key, v => (string)null), true);
                m_removedArc16Units.Add(unit);
            }

            foreach (SiteListEntry entry in m_siteList.Where(e => removed.Contains(e.Unit)).ToList())
            {
                m_siteList.Remove(entry);
            }

            OnChanged();
        }

        /// <summary>
        /// Writes every unit's pending changes to its site.
        /// </summary>
        public void Save()
        {
            foreach (ArcUnit unit in Units.Where(u => u.ArcData.Dirty && IsConnected(u.MySite)).ToList())
            {
                unit.MySite.Save(unit);
            }

            OnChanged();
        }

        /// <summary>
        /// Drops the pending changes of every unit.
        /// </summary>
        public void DropChanges()
        {
            foreach (ArcUnit unit in Units)
            {
                unit.ArcData.RejectChanges();
            }

            OnChanged();
        }

        /// <summary>
        /// Sets a new network password in every connected site, and uses it from now on.
        /// </summary>
        public void ChangePassword(string password)
        {
            foreach (ArcSite site in Sites.Where(IsConnected))
            {
                site.Connection.ChangePassword(password);
            }

            m_network.Password = password;
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
