// Stand-in for the TCP client of ValreVex.RemoteControls.ArcPlus.IO (TcpConnection and its event types).
// It speaks the plain line protocol described at the top of stubs/ArcPlusDevice/Program.cs: one request
// line (a WRITE or PUT with its following lines) per request, answered in order by zero or more lines and
// a final "OK" or "ERR" line. Unit addresses: "ArcPlus" (ArcUnitNumber.None and COMMAND) or the ArC-16
// letter.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ValreVex.RemoteControls.ArcPlus.Protocol.Packets;

namespace ValreVex.RemoteControls.ArcPlus.IO
{
    /// <summary>
    /// The connection of one site to its ArC Plus unit over TCP: reads and writes unit values for
    /// <see cref="ArcData"/>, and transfers files. Answers are handled, and events raised, on the
    /// connection's own thread. Blocking calls give up after a bounded time with NotConnectedException.
    /// </summary>
    public class TcpConnection
    {
        private const int ChunkSize = 4096;
        private const int ConnectTimeout = 5000;
        private const int AnswerTimeout = 10000;
        private const int ReadAllTimeout = 30000;
        private const int KeepAliveInterval = 10000;
        private const int InactivityTimeout = 30000;
        private static readonly Encoding s_utf8 = new UTF8Encoding(false);

        private readonly object m_writeLock = new object();
        private readonly Queue<Request> m_pending = new Queue<Request>();
        private readonly List<Request> m_queued = new List<Request>();
        private TcpClient m_client;
        private StreamWriter m_writer;
        private Timer m_timer;
        private int m_lastReceived;
        private int m_lastSent;
        private string m_uploadName;
        private int m_uploadLength;

        public TcpConnection(string host, int port)
        {
            Host = host;
            Port = port;
            KeepAlive = true;
            InactivityTimeoutEnabled = true;
        }

        public string Host { get; }

        public int Port { get; }

        /// <summary>Sends keep-alive requests while idle.</summary>
        public bool KeepAlive { get; set; }

        /// <summary>Drops the connection after 30 seconds without anything received.</summary>
        public bool InactivityTimeoutEnabled { get; set; }

        /// <summary>Whether the connection is open (the password was accepted).</summary>
        public bool IsConnected
        {
            get { lock (m_writeLock) { return m_client != null; } }
        }

        public event EventHandler<FileLoadStatusEventArgs> FileDownloadStatus;

        public event EventHandler<FileFinishedEventArgs> FileDownloaded;

        public event EventHandler<FileLoadStatusEventArgs> FileUploadStatus;

        public event EventHandler<FileUploadFinishedEventArgs> FileUploaded;

        /// <summary>Opens the connection and gives the network password (NotConnectedException when refused or unreachable).</summary>
        internal void Open(string password)
        {
            Close();
            var client = new TcpClient();
            try
            {
                if (!client.ConnectAsync(Host, Port).Wait(ConnectTimeout))
                {
                    throw new SocketException((int)SocketError.TimedOut);
                }
            }
            catch (Exception e) when (e is SocketException || e is AggregateException)
            {
                client.Close();
                throw new NotConnectedException("Cannot reach the unit at " + Host + ":" + Port + ": " + e.GetBaseException().Message);
            }

            NetworkStream stream = client.GetStream();
            lock (m_writeLock)
            {
                m_client = client;
                m_writer = new StreamWriter(stream, s_utf8) { NewLine = "\n" };
                m_lastReceived = m_lastSent = Environment.TickCount;
                m_timer = new Timer(OnTimer, null, 1000, 1000);
            }

            new Thread(() => ReadAnswers(client, new StreamReader(stream, s_utf8))) { IsBackground = true, Name = "TcpConnection " + Host + ":" + Port }.Start();
            try
            {
                Call(new Request(Line("HELLO", password ?? "")), AnswerTimeout);
            }
            catch
            {
                Close();
                throw;
            }
        }

        /// <summary>Closes the connection; requests waiting for an answer fail.</summary>
        internal void Close()
        {
            lock (m_writeLock)
            {
                Drop(m_client);
            }
        }

        /// <summary>The unit addresses the unit holds values for ("ArcPlus" or an ArC-16 letter).</summary>
        internal IList<ArcUnitNumber> GetUnits()
        {
            IList<ArcUnitNumber> units = null;
            Call(new Request(Line("UNITS")) { OnOk = f => units = f.Skip(1).Select(a => a == "ArcPlus" ? ArcUnitNumber.None : (ArcUnitNumber)Enum.Parse(typeof(ArcUnitNumber), a)).ToList() }, AnswerTimeout);
            return units;
        }

        /// <summary>Reads every value of one unit into target now: values it does not send are at their default.</summary>
        internal void ReadAll(ArcUnitNumber unit, ArcData target)
        {
            Call(CreateRead(unit, target, null), ReadAllTimeout);
        }

        /// <summary>Sets the unit's network password; from then on connections must give the new one.</summary>
        public void ChangePassword(string newPassword)
        {
            Call(new Request(Line("PASSWORD", newPassword)), AnswerTimeout);
        }

        /// <summary>Sends the queued requests now.</summary>
        public void FlushQueue()
        {
            if (!IsConnected)
            {
                throw new NotConnectedException();
            }

            Request[] queued;
            lock (m_queued)
            {
                queued = m_queued.ToArray();
                m_queued.Clear();
            }

            foreach (Request request in queued)
            {
                Send(request);
            }
        }

        /// <summary>
        /// Queues a read of the given keys (null: every value) of one unit until <see cref="FlushQueue"/>;
        /// the answer is passed to target.Load on the connection's thread (keys not answered: default).
        /// </summary>
        public void QueueRead(ArcUnitNumber unit, ArcData target, ICollection<string> keys)
        {
            if (!IsConnected)
            {
                throw new NotConnectedException();
            }

            if (keys != null && keys.Count == 0)
            {
                return;
            }

            lock (m_queued)
            {
                m_queued.Add(CreateRead(unit, target, keys));
            }
        }

        /// <summary>Writes values by key (a null value: back to the default) and returns once the unit took them.</summary>
        public void Write(ArcUnitNumber unit, IDictionary<string, string> values)
        {
            if (values.Count == 0)
            {
                return;
            }

            var text = new StringBuilder(Line("WRITE", Address(unit), values.Count.ToString(CultureInfo.InvariantCulture)));
            foreach (var pair in values)
            {
                text.Append(pair.Value == null ? Line(pair.Key) : Line(pair.Key, pair.Value));
            }

            Call(new Request(text.ToString()), AnswerTimeout);
        }

        /// <summary>Starts a download: FileDownloadStatus zero or more times, then FileDownloaded once.</summary>
        public void RequestFileDownload(string fileName)
        {
            var data = new MemoryStream();
            Send(new Request(Line("GET", fileName))
            {
                OnLine = f =>
                {
                    byte[] chunk = Convert.FromBase64String(f[2]);
                    data.Write(chunk, 0, chunk.Length);
                    FileDownloadStatus?.Invoke(this, new FileLoadStatusEventArgs((double)data.Length / long.Parse(f[1], CultureInfo.InvariantCulture)));
                },
                OnOk = f => FileDownloaded?.Invoke(this, new FileFinishedEventArgs(data.ToArray()))
            });
        }

        /// <summary>Announces an upload of length bytes; <see cref="SendFile"/> follows.</summary>
        public void RequestFileUpload(string fileName, int length)
        {
            if (!IsConnected)
            {
                throw new NotConnectedException();
            }

            m_uploadName = fileName;
            m_uploadLength = length;
        }

        /// <summary>Sends the announced file without waiting: FileUploadStatus as it goes, then FileUploaded once.</summary>
        public void SendFile(byte[] data)
        {
            if (data.Length != m_uploadLength)
            {
                throw new ArgumentException("The file is not of the announced length.", nameof(data));
            }

            var text = new StringBuilder(Line("PUT", m_uploadName, data.Length.ToString(CultureInfo.InvariantCulture)));
            for (int offset = 0; offset < data.Length; offset += ChunkSize)
            {
                text.Append(Convert.ToBase64String(data, offset, Math.Min(ChunkSize, data.Length - offset))).Append('\n');
            }

            Send(new Request(text.ToString())
            {
                OnLine = f => FileUploadStatus?.Invoke(this, new FileLoadStatusEventArgs(double.Parse(f[1], CultureInfo.InvariantCulture) / double.Parse(f[2], CultureInfo.InvariantCulture))),
                OnOk = f => FileUploaded?.Invoke(this, new FileUploadFinishedEventArgs())
            });
        }

        private static string Address(ArcUnitNumber unit)
        {
            return unit == ArcUnitNumber.None || unit == ArcUnitNumber.COMMAND ? "ArcPlus" : unit.ToString();
        }

        private Request CreateRead(ArcUnitNumber unit, ArcData target, ICollection<string> keys)
        {
            var values = new Dictionary<string, string>();
            return new Request(Line(new[] { "READ", Address(unit) }.Concat(keys ?? new string[0]).ToArray()))
            {
                OnLine = f => values[f[1]] = f.Length > 2 ? f[2] : null,
                OnOk = f =>
                {
                    if (keys == null)
                    {
                        target.LoadAll(values);
                    }
                    else
                    {
                        target.Load(keys.ToDictionary(k => k, k => values.ContainsKey(k) ? values[k] : null));
                    }
                }
            };
        }

        /// <summary>Sends a request and waits for its answer (NotConnectedException when refused, lost or late).</summary>
        private void Call(Request request, int timeout)
        {
            Send(request);
            if (!request.Done.WaitOne(timeout))
            {
                Close();
                throw new NotConnectedException("The unit at " + Host + ":" + Port + " did not answer in time.");
            }

            if (request.Error != null)
            {
                throw new NotConnectedException(request.Error);
            }
        }

        private void Send(Request request)
        {
            lock (m_writeLock)
            {
                if (m_client == null)
                {
                    throw new NotConnectedException();
                }

                lock (m_pending)
                {
                    m_pending.Enqueue(request);
                }

                try
                {
                    m_writer.Write(request.Text);
                    m_writer.Flush();
                    m_lastSent = Environment.TickCount;
                }
                catch (IOException)
                {
                    Drop(m_client);
                    throw new NotConnectedException();
                }
            }
        }

        /// <summary>The connection's thread: hands each answer line to the oldest waiting request.</summary>
        private void ReadAnswers(TcpClient client, StreamReader reader)
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    m_lastReceived = Environment.TickCount;
                    string[] fields = Split(line);
                    Request request;
                    lock (m_pending)
                    {
                        request = m_pending.Peek();
                        if (fields[0] == "OK" || fields[0] == "ERR")
                        {
                            m_pending.Dequeue();
                        }
                    }

                    if (fields[0] == "OK")
                    {
                        request.OnOk?.Invoke(fields);
                        request.Done.Set();
                    }
                    else if (fields[0] == "ERR")
                    {
                        request.Error = fields[1];
                        request.Done.Set();
                    }
                    else
                    {
                        request.OnLine?.Invoke(fields);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                lock (m_writeLock)
                {
                    Drop(client);
                }
            }
        }

        /// <summary>Keep-alive and inactivity timeout, once a second.</summary>
        private void OnTimer(object state)
        {
            if (InactivityTimeoutEnabled && unchecked(Environment.TickCount - m_lastReceived) > InactivityTimeout)
            {
                Close();
            }
            else if (KeepAlive && unchecked(Environment.TickCount - m_lastSent) > KeepAliveInterval)
            {
                try
                {
                    Send(new Request(Line("PING")));
                }
                catch (NotConnectedException)
                {
                }
            }
        }

        /// <summary>Closes client if it is the open one, failing what waits for an answer (call under m_writeLock).</summary>
        private void Drop(TcpClient client)
        {
            if (client == null || client != m_client)
            {
                return;
            }

            m_client = null;
            m_writer = null;
            m_timer.Dispose();
            client.Close();
            lock (m_queued)
            {
                m_queued.Clear();
            }

            lock (m_pending)
            {
                foreach (Request request in m_pending)
                {
                    request.Error = "The connection to the unit at " + Host + ":" + Port + " was closed.";
                    request.Done.Set();
                }

                m_pending.Clear();
            }
        }

        private static string Line(params string[] fields)
        {
            return string.Join("\t", fields.Select(f => f.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"))) + "\n";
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

        /// <summary>A request sent, or queued, and what to do with its answer.</summary>
        private sealed class Request
        {
            public Request(string text)
            {
                Text = text;
            }

            /// <summary>The lines to send.</summary>
            public string Text { get; }

            /// <summary>Takes each answer line before the last.</summary>
            public Action<string[]> OnLine { get; set; }

            /// <summary>Takes the final OK line.</summary>
            public Action<string[]> OnOk { get; set; }

            /// <summary>Why no OK came (the unit's ERR text, or a lost connection).</summary>
            public string Error { get; set; }

            public ManualResetEvent Done { get; } = new ManualResetEvent(false);
        }
    }

    /// <summary>Progress of a file transfer.</summary>
    public class FileLoadStatusEventArgs : EventArgs
    {
        public FileLoadStatusEventArgs(double partial)
        {
            Partial = partial;
        }

        /// <summary>Fraction (0 to 1) of the current file transferred.</summary>
        public double Partial { get; }
    }

    /// <summary>A finished download.</summary>
    public class FileFinishedEventArgs : EventArgs
    {
        public FileFinishedEventArgs(byte[] data)
        {
            Data = data;
        }

        /// <summary>The whole file.</summary>
        public byte[] Data { get; }
    }

    /// <summary>A finished upload.</summary>
    public class FileUploadFinishedEventArgs : EventArgs
    {
    }

    /// <summary>Thrown by operations on a site that is not connected, or whose unit cannot be reached or refused it.</summary>
    public class NotConnectedException : Exception
    {
        public NotConnectedException()
            : base("The site is not connected.")
        {
        }

        public NotConnectedException(string message)
            : base(message)
        {
        }
    }
}
