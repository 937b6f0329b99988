// Stand-in for an ArC Plus unit: the server behind Program (protocol and state file: see Program.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ArcPlusDevice
{
    /// <summary>
    /// Serves one ArC Plus unit (and the ArC-16 sub-units written to it) on 127.0.0.1: a key/value store
    /// per unit address, the network password and files, kept in memory and in the state file.
    /// </summary>
    public sealed class DeviceServer
    {
        /// <summary>Address of the ArC Plus itself (ArC-16 sub-units: "A".."Z").</summary>
        public const string ArcPlusAddress = "ArcPlus";

        /// <summary>Firmware of a new unit: every tool of the program can be tried with it.</summary>
        public const string DefaultFirmwareVersion = "5.0.13.0";

        private const int ChunkSize = 4096;
        private static readonly string[] s_speechFiles = { "CustomSpeech.xml", "CustomIndex.dat", "CustomData.dat" };
        private static readonly Encoding s_utf8 = new UTF8Encoding(false);

        private readonly object m_lock = new object();
        private readonly Dictionary<string, SortedDictionary<string, string>> m_units = new Dictionary<string, SortedDictionary<string, string>>();
        private readonly SortedDictionary<string, byte[]> m_files = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);
        private readonly List<TcpClient> m_clients = new List<TcpClient>();
        private readonly string m_statePath;
        private readonly int m_requestedPort;
        private string m_password = "";
        private TcpListener m_listener;
        private Thread m_acceptThread;

        /// <summary>
        /// Loads the unit from statePath, or creates a plain unit there. A non-null firmwareVersion or
        /// password replaces the stored one. port 0: any free port (see <see cref="Port"/> after Start).
        /// </summary>
        public DeviceServer(int port, string statePath, string firmwareVersion = null, string password = null)
        {
            m_requestedPort = port;
            m_statePath = statePath;
            if (File.Exists(statePath))
            {
                Load();
            }
            else
            {
                var unit = Unit(ArcPlusAddress);
                unit["SerialNumber.0"] = "AP" + new Random().Next(100000, 1000000).ToString(CultureInfo.InvariantCulture);
                unit["FirmwareVersion.0"] = DefaultFirmwareVersion;
                unit["ChannelCount.0"] = "32";
                unit["EsiInstalled.0"] = "True";
                unit["IiuInstalled.0"] = "True";
                unit["IiuInstalled.1"] = "True";
                unit["CustomVocabSignature.0"] = SpeechSignature().ToString(CultureInfo.InvariantCulture);
            }

            if (firmwareVersion != null)
            {
                Unit(ArcPlusAddress)["FirmwareVersion.0"] = firmwareVersion;
            }

            if (password != null)
            {
                m_password = password;
            }

            Save();
        }

        /// <summary>The port listened on (known after <see cref="Start"/>).</summary>
        public int Port { get; private set; }

        public string SerialNumber
        {
            get { lock (m_lock) { return Unit(ArcPlusAddress)["SerialNumber.0"]; } }
        }

        public string FirmwareVersion
        {
            get { lock (m_lock) { return Unit(ArcPlusAddress)["FirmwareVersion.0"]; } }
        }

        /// <summary>Listens on 127.0.0.1 and serves each connection on its own thread.</summary>
        public void Start()
        {
            m_listener = new TcpListener(IPAddress.Loopback, m_requestedPort);
            m_listener.Start();
            Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
            m_acceptThread = new Thread(Accept) { IsBackground = true, Name = "ArcPlusDevice accept" };
            m_acceptThread.Start();
        }

        /// <summary>Stops listening and closes every connection.</summary>
        public void Stop()
        {
            m_listener.Stop();
            lock (m_clients)
            {
                m_clients.ForEach(c => c.Close());
            }

            m_acceptThread.Join();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_listener.AcceptTcpClient();
                    lock (m_clients)
                    {
                        m_clients.Add(client);
                    }

                    new Thread(() => Serve(client)) { IsBackground = true, Name = "ArcPlusDevice client" }.Start();
                }
            }
            catch (SocketException)
            {
                // Stop() closed the listener.
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                var reader = new StreamReader(stream, s_utf8);
                var writer = new StreamWriter(stream, s_utf8) { NewLine = "\n" };
                string[] hello = Split(ReadLine(reader));
                string password;
                lock (m_lock)
                {
                    password = m_password;
                }

                if (hello[0] != "HELLO" || hello.Length < 2 || hello[1] != password)
                {
                    Send(writer, "ERR", "The network password was refused.");
                    writer.Flush();
                    return;
                }

                Send(writer, "OK");
                writer.Flush();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Answer(Split(line), reader, writer);
                    writer.Flush();
                }
            }
            catch (Exception)
            {
                // The connection was closed or sent something this device does not understand: drop it.
            }
            finally
            {
                lock (m_clients)
                {
                    m_clients.Remove(client);
                }

                client.Close();
            }
        }

        private void Answer(string[] request, StreamReader reader, StreamWriter writer)
        {
            switch (request[0])
            {
                case "PING":
                    break;
                case "UNITS":
                    lock (m_lock)
                    {
                        Send(writer, new[] { "OK" }.Concat(m_units.Where(u => u.Value.Count > 0).Select(u => u.Key).OrderBy(a => a, StringComparer.Ordinal)).ToArray());
                    }

                    return;
                case "READ":
                    lock (m_lock)
                    {
                        SortedDictionary<string, string> unit;
                        if (m_units.TryGetValue(request[1], out unit))
                        {
                            IEnumerable<string> keys = request.Length > 2 ? request.Skip(2).Where(unit.ContainsKey) : unit.Keys;
                            foreach (string key in keys.ToList())
                            {
                                Send(writer, "V", key, unit[key]);
                            }
                        }
                    }

                    break;
                case "WRITE":
                    int count = int.Parse(request[2], CultureInfo.InvariantCulture);
                    var values = new List<string[]>();
                    for (int i = 0; i < count; i++)
                    {
                        values.Add(Split(ReadLine(reader)));
                    }

                    lock (m_lock)
                    {
                        var unit = Unit(request[1]);
                        foreach (string[] value in values)
                        {
                            if (value.Length > 1)
                            {
                                unit[value[0]] = value[1];
                            }
                            else
                            {
                                unit.Remove(value[0]);
                            }
                        }

                        Save();
                    }

                    break;
                case "PASSWORD":
                    lock (m_lock)
                    {
                        m_password = request[1];
                        Save();
                    }

                    break;
                case "GET":
                    byte[] file;
                    lock (m_lock)
                    {
                        m_files.TryGetValue(request[1], out file);
                    }

                    file = file ?? new byte[0];
                    for (int offset = 0; offset < file.Length; offset += ChunkSize)
                    {
                        Send(writer, "D", file.Length, Convert.ToBase64String(file, offset, Math.Min(ChunkSize, file.Length - offset)));
                    }

                    break;
                case "PUT":
                    int length = int.Parse(request[2], CultureInfo.InvariantCulture);
                    var data = new MemoryStream();
                    while (data.Length < length)
                    {
                        byte[] chunk = Convert.FromBase64String(ReadLine(reader));
                        data.Write(chunk, 0, chunk.Length);
                        Send(writer, "P", data.Length, length);
                        writer.Flush();
                    }

                    lock (m_lock)
                    {
                        m_files[request[1]] = data.ToArray();
                        if (s_speechFiles.Contains(request[1]))
                        {
                            Unit(ArcPlusAddress)["CustomVocabSignature.0"] = SpeechSignature().ToString(CultureInfo.InvariantCulture);
                        }

                        Save();
                    }

                    break;
                default:
                    Send(writer, "ERR", "Unknown request " + request[0] + ".");
                    return;
            }

            Send(writer, "OK");
        }

        /// <summary>The values of one unit address, created when new (call under m_lock).</summary>
        private SortedDictionary<string, string> Unit(string address)
        {
            SortedDictionary<string, string> unit;
            if (!m_units.TryGetValue(address, out unit))
            {
                unit = new SortedDictionary<string, string>(StringComparer.Ordinal);
                m_units.Add(address, unit);
            }

            return unit;
        }

        /// <summary>FNV-1a 32-bit hash of the three custom speech files in order (call under m_lock).</summary>
        private uint SpeechSignature()
        {
            uint hash = 2166136261;
            foreach (string name in s_speechFiles)
            {
                byte[] file;
                if (m_files.TryGetValue(name, out file))
                {
                    foreach (byte b in file)
                    {
                        hash = unchecked((hash ^ b) * 16777619);
                    }
                }
            }

            return hash;
        }

        private void Load()
        {
            foreach (string line in File.ReadAllLines(m_statePath, s_utf8).Where(l => l.Length > 0))
            {
                string[] record = Split(line);
                switch (record[0])
                {
                    case "PASSWORD":
                        m_password = record[1];
                        break;
                    case "VALUE":
                        Unit(record[1])[record[2]] = record[3];
                        break;
                    case "FILE":
                        m_files[record[1]] = Convert.FromBase64String(record[2]);
                        break;
                }
            }
        }

        /// <summary>Rewrites the state file through a temporary file (call under m_lock).</summary>
        private void Save()
        {
            var text = new StringWriter { NewLine = "\n" };
            Send(text, "PASSWORD", m_password);
            foreach (var unit in m_units.OrderBy(u => u.Key, StringComparer.Ordinal))
            {
                foreach (var value in unit.Value)
                {
                    Send(text, "VALUE", unit.Key, value.Key, value.Value);
                }
            }

            foreach (var file in m_files)
            {
                Send(text, "FILE", file.Key, Convert.ToBase64String(file.Value));
            }

            string temporary = m_statePath + ".tmp";
            File.WriteAllText(temporary, text.ToString(), s_utf8);
            if (File.Exists(m_statePath))
            {
                File.Replace(temporary, m_statePath, null);
            }
            else
            {
                File.Move(temporary, m_statePath);
            }
        }

        private static string ReadLine(TextReader reader)
        {
            string line = reader.ReadLine();
            if (line == null)
            {
                throw new IOException("The connection was closed.");
            }

            return line;
        }

        /// <summary>Writes one line of escaped fields.</summary>
        private static void Send(TextWriter writer, params object[] fields)
        {
            writer.Write(string.Join("\t", fields.Select(f => Escape(Convert.ToString(f, CultureInfo.InvariantCulture)))));
            writer.Write('\n');
        }

        private static string Escape(string field)
        {
            return field.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string[] Split(string line)
        {
            string[] fields = line.Split('\t');
            for (int i = 0; i < fields.Length; i++)
            {
                var field = new StringBuilder();
                for (int c = 0; c < fields[i].Length; c++)
                {
                    char next = fields[i][c];
                    if (next == '\\' && c + 1 < fields[i].Length)
                    {
                        next = fields[i][++c];
                        next = next == 't' ? '\t' : next == 'n' ? '\n' : next == 'r' ? '\r' : next;
                    }

                    field.Append(next);
                }

                fields[i] = field.ToString();
            }

            return fields;
        }
    }
}
