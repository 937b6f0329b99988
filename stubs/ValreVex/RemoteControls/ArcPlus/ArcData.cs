// Stand-in for the ArC Plus parameter store (ArcData) of ValreVex.RemoteControls.ArcPlus.
//
// Format (this stub's own): every setting of a unit is one text value under the key "<name>.<index>",
// where name is a PidParameter name or any other setting name and index a channel, slot or 0.
// Values are invariant-culture text: strings as they are, bool/integers/enums by their usual text
// (enums by name), float/double round-trip ("R"), DateTime round-trip ("o"), TimeSpan "c", byte[] as
// hex, Version and IPAddress by ToString; other types through their TypeConverter. A key that is
// absent (or whose value is null) reads as the caller's default.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Net;
using ValreVex.RemoteControls.ArcPlus.IO;
using ValreVex.RemoteControls.ArcPlus.Protocol;
using ValreVex.RemoteControls.ArcPlus.Protocol.Packets;

namespace ValreVex.RemoteControls.ArcPlus
{
    /// <summary>
    /// One value of <see cref="ArcData"/> and its state.
    /// </summary>
    public sealed class ArcDataEntry
    {
        /// <summary>The value as text; null means the default.</summary>
        public string Value { get; internal set; }

        public PidState State { get; internal set; }

        /// <summary>The value the unit holds as far as known (null when none).</summary>
        internal string Original { get; set; }
    }

    /// <summary>
    /// Every setting of one unit, with the state of each value, so that saving, reverting and files
    /// are generic. Thread-safe; <see cref="Changed"/> is raised on the thread that made the change.
    /// </summary>
    public sealed class ArcData
    {
        private readonly Dictionary<string, ArcDataEntry> m_entries = new Dictionary<string, ArcDataEntry>(StringComparer.Ordinal);
        private readonly object m_lock = new object();

        /// <summary>Raised after any value or state changed (edits, loads, saves, reverts).</summary>
        public event EventHandler Changed;

        /// <summary>Any value changed here and not yet written to the unit.</summary>
        public bool Dirty
        {
            get { lock (m_lock) { return m_entries.Values.Any(e => e.State == PidState.Added); } }
        }

        /// <summary>Any value reset by <see cref="ResetData"/> and not read back yet.</summary>
        public bool Uninitialized
        {
            get { lock (m_lock) { return m_entries.Values.Any(e => e.State == PidState.Uninitialized); } }
        }

        /// <summary>The entry for "&lt;pid.Parameter&gt;.&lt;pid.Channel&gt;" (an Uninitialized one when absent).</summary>
        public ArcDataEntry this[Pid pid]
        {
            get
            {
                lock (m_lock)
                {
                    ArcDataEntry entry;
                    return m_entries.TryGetValue(Key(pid), out entry) ? entry : new ArcDataEntry();
                }
            }
        }

        public static string Key(string name, int index)
        {
            return name + "." + index.ToString(CultureInfo.InvariantCulture);
        }

        private static string Key(Pid pid)
        {
            return Key(pid.Parameter.ToString(), pid.Channel);
        }

        /// <summary>The value stored under name and index, or defaultValue when there is none.</summary>
        public T Get<T>(string name, int index, T defaultValue)
        {
            string text;
            lock (m_lock)
            {
                ArcDataEntry entry;
                if (!m_entries.TryGetValue(Key(name, index), out entry) || entry.Value == null)
                {
                    return defaultValue;
                }

                text = entry.Value;
            }

            return (T)FromText(text, typeof(T));
        }

        /// <summary>Stores a value; when its text changes the entry becomes Added and Changed is raised.</summary>
        public void Set<T>(string name, int index, T value)
        {
            string text = ToText(value);
            string key = Key(name, index);
            lock (m_lock)
            {
                ArcDataEntry entry;
                if (!m_entries.TryGetValue(key, out entry))
                {
                    entry = new ArcDataEntry();
                    m_entries.Add(key, entry);
                }
                else if (entry.Value == text && entry.State != PidState.Uninitialized)
                {
                    return;
                }

                entry.Value = text;
                entry.State = entry.Original != null && entry.Original == text ? PidState.Initialized : PidState.Added;
            }

            OnChanged();
        }

        /// <summary>
        /// Returns the values of one item (every name starting with prefix, at index) to their
        /// defaults: they read as defaults, and the ones the unit holds become Added with a null value.
        /// </summary>
        public void SetDefaults(string prefix, int index)
        {
            string suffix = "." + index.ToString(CultureInfo.InvariantCulture);
            lock (m_lock)
            {
                foreach (var pair in m_entries.Where(p => p.Key.StartsWith(prefix, StringComparison.Ordinal) && p.Key.EndsWith(suffix, StringComparison.Ordinal)).ToList())
                {
                    if (pair.Value.Original == null)
                    {
                        m_entries.Remove(pair.Key);
                    }
                    else
                    {
                        pair.Value.Value = null;
                        pair.Value.State = PidState.Added;
                    }
                }
            }

            OnChanged();
        }

        /// <summary>Forgets a value until the unit is read again (see <see cref="PollUninitialized"/>).</summary>
        public void ResetData(Pid pid)
        {
            lock (m_lock)
            {
                ArcDataEntry entry;
                if (!m_entries.TryGetValue(Key(pid), out entry))
                {
                    entry = new ArcDataEntry();
                    m_entries.Add(Key(pid), entry);
                }

                entry.Value = entry.Original = null;
                entry.State = PidState.Uninitialized;
            }

            OnChanged();
        }

        /// <summary>Queues reads of every Uninitialized value; the answers arrive through <see cref="Load"/>.</summary>
        public void PollUninitialized(TcpConnection connection, ArcUnitNumber unit)
        {
            List<string> keys;
            lock (m_lock)
            {
                keys = m_entries.Where(p => p.Value.State == PidState.Uninitialized).Select(p => p.Key).ToList();
            }

            connection.QueueRead(unit, this, keys);
        }

        /// <summary>Writes one pending value to the unit now (nothing when it is not Added).</summary>
        public void WriteDirty(TcpConnection connection, Pid pid, ArcUnitNumber unit)
        {
            var values = new Dictionary<string, string>();
            lock (m_lock)
            {
                ArcDataEntry entry;
                if (!m_entries.TryGetValue(Key(pid), out entry) || entry.State != PidState.Added)
                {
                    return;
                }

                values.Add(Key(pid), entry.Value);
            }

            connection.Write(unit, values);
            AcceptChanges(values);
        }

        /// <summary>Every known value by key (values at their default are left out).</summary>
        public IDictionary<string, string> GetAll()
        {
            lock (m_lock)
            {
                return m_entries.Where(p => p.Value.Value != null).ToDictionary(p => p.Key, p => p.Value.Value);
            }
        }

        /// <summary>The Added values by key; a null value means "back to the default" (the unit forgets it).</summary>
        public IDictionary<string, string> GetDirty()
        {
            lock (m_lock)
            {
                return m_entries.Where(p => p.Value.State == PidState.Added).ToDictionary(p => p.Key, p => p.Value.Value);
            }
        }

        /// <summary>
        /// Takes values by key: as read from the unit (Initialized; a null value: the unit holds the
        /// default, so the value is dropped), or with asChanges as edits to send (Added where they
        /// differ from the unit), e.g. a configuration opened from a file.
        /// </summary>
        public void Load(IDictionary<string, string> values, bool asChanges = false)
        {
            lock (m_lock)
            {
                foreach (var pair in values)
                {
                    if (pair.Value == null && !asChanges)
                    {
                        m_entries.Remove(pair.Key);
                        continue;
                    }

                    ArcDataEntry entry;
                    if (!m_entries.TryGetValue(pair.Key, out entry))
                    {
                        entry = new ArcDataEntry();
                        m_entries.Add(pair.Key, entry);
                    }

                    entry.Value = pair.Value;
                    if (!asChanges)
                    {
                        entry.Original = pair.Value;
                    }

                    entry.State = entry.Original != null && entry.Original == pair.Value ? PidState.Initialized : PidState.Added;
                }
            }

            OnChanged();
        }

        /// <summary>Takes every value of the unit as read: values held here that it did not send are at their default.</summary>
        internal void LoadAll(IDictionary<string, string> values)
        {
            var all = new Dictionary<string, string>(values);
            lock (m_lock)
            {
                foreach (string key in m_entries.Keys.Where(k => !all.ContainsKey(k)))
                {
                    all.Add(key, null);
                }
            }

            Load(all);
        }

        /// <summary>Marks values as written to the unit (those still equal to what was written).</summary>
        public void AcceptChanges(IDictionary<string, string> written)
        {
            lock (m_lock)
            {
                foreach (var pair in written)
                {
                    ArcDataEntry entry;
                    if (m_entries.TryGetValue(pair.Key, out entry) && entry.State == PidState.Added && entry.Value == pair.Value)
                    {
                        if (entry.Value == null)
                        {
                            m_entries.Remove(pair.Key);
                        }
                        else
                        {
                            entry.Original = entry.Value;
                            entry.State = PidState.Initialized;
                        }
                    }
                }
            }

            OnChanged();
        }

        /// <summary>Drops every pending change: Added values return to what the unit holds.</summary>
        public void RejectChanges()
        {
            lock (m_lock)
            {
                foreach (var pair in m_entries.Where(p => p.Value.State == PidState.Added).ToList())
                {
                    if (pair.Value.Original == null)
                    {
                        m_entries.Remove(pair.Key);
                    }
                    else
                    {
                        pair.Value.Value = pair.Value.Original;
                        pair.Value.State = PidState.Initialized;
                    }
                }
            }

            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        private static string ToText(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case string text:
                    return text;
                case byte[] bytes:
                    return string.Concat(bytes.Select(b => b.ToString("X2", CultureInfo.InvariantCulture)));
                case float number:
                    return number.ToString("R", CultureInfo.InvariantCulture);
                case double number:
                    return number.ToString("R", CultureInfo.InvariantCulture);
                case DateTime time:
                    return time.ToString("o", CultureInfo.InvariantCulture);
                case TimeSpan span:
                    return span.ToString("c", CultureInfo.InvariantCulture);
                case Enum item:
                    return item.ToString();
                case IFormattable number:
                    return number.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return TypeDescriptor.GetConverter(value).ConvertToInvariantString(value);
            }
        }

        private static object FromText(string text, Type type)
        {
            if (type == typeof(string))
            {
                return text;
            }

            if (type == typeof(byte[]))
            {
                var bytes = new byte[text.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = byte.Parse(text.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                }

                return bytes;
            }

            if (type.IsEnum)
            {
                return Enum.Parse(type, text);
            }

            if (type == typeof(DateTime))
            {
                return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }

            if (type == typeof(TimeSpan))
            {
                return TimeSpan.ParseExact(text, "c", CultureInfo.InvariantCulture);
            }

            if (type == typeof(Version))
            {
                return Version.Parse(text);
            }

            if (type == typeof(IPAddress))
            {
                return IPAddress.Parse(text);
            }

            if (typeof(IConvertible).IsAssignableFrom(type))
            {
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }

            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }
    }
}
