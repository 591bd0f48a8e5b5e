// Stand-in for SQL Server (an empty database), run by host/start through Program.cs and used by the tests.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace SqlServer
{
    /// <summary>
    /// Stands in for SQL Server on a local port as far as SqlClient needs to send its commands:
    /// answers the TDS pre-login and login, records each request (a stored procedure call, an
    /// sp_executesql or prepared statement call, a SQL batch, or a transaction's begin, commit or rollback)
    /// and answers it with an empty result set (a transaction with its descriptor). With
    /// otherProcessesOnly it drops the logins of its own process, whose other tests expect no
    /// SQL Server on that port.
    /// </summary>
    public sealed class TdsRecorder : IDisposable
    {
        public sealed class Request
        {
            public string Procedure;   // "[dbo].[X]", "sp_executesql", "sp_prepexec"..., or null for a batch
            public string Text;        // the statement of sp_executesql, sp_prepexec or of a batch
            public List<Tuple<string, string, object>> Parameters = new List<Tuple<string, string, object>>();

            public string Parameter(string name)
            {
                var p = Parameters.Single(x => x.Item1 == name);
                return p.Item2 + " " + (p.Item3 is DateTime d ? d.ToString("yyyy-MM-dd HH:mm") : Convert.ToString(p.Item3 ?? "NULL"));
            }
        }

        /// <summary>
        /// The recorder now open on each fixed port: a connection that the host keeps in its pool from an
        /// earlier recorder goes on to it, as a pooled connection to SQL Server would (closed when none is open).
        /// </summary>
        static readonly ConcurrentDictionary<int, TdsRecorder> onPort = new ConcurrentDictionary<int, TdsRecorder>();
        readonly int fixedPort;
        readonly TcpListener listener;
        readonly bool otherProcessesOnly;
        readonly List<TcpClient> clients = new List<TcpClient>();
        public readonly BlockingCollection<Request> Requests = new BlockingCollection<Request>();
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }
        public string ConnectionString { get { return "Data Source=127.0.0.1," + Port + ";User ID=t;Password=t;Pooling=false"; } }

        public TdsRecorder(int port = 0, bool otherProcessesOnly = false)
        {
            this.otherProcessesOnly = otherProcessesOnly;
            fixedPort = port;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            if (port != 0) onPort[port] = this;
            Start(() =>
            {
                try
                {
                    while (true)
                    {
                        var client = listener.AcceptTcpClient();
                        if (otherProcessesOnly && FromThisProcess(client)) { client.Close(); continue; }
                        lock (clients) clients.Add(client);
                        Start(() => Serve(client));
                    }
                }
                catch (Exception) { }
            });
        }

        /// <summary>On a thread of its own: pool threads may all be busy with other tests for longer than a login may take.</summary>
        static void Start(ThreadStart work)
        {
            new Thread(work) { IsBackground = true }.Start();
        }

        public Request Next()
        {
            Request r;
            if (!Requests.TryTake(out r, 30000)) throw new TimeoutException("no request reached the recorder");
            return r;
        }

        public void Dispose()
        {
            listener.Stop();
            if (fixedPort != 0) ((ICollection<KeyValuePair<int, TdsRecorder>>)onPort).Remove(new KeyValuePair<int, TdsRecorder>(fixedPort, this));
            else lock (clients) clients.ForEach(c => c.Close());
        }

        [DllImport("libc")]
        static extern IntPtr readlink(string path, byte[] buffer, IntPtr size);

        /// <summary>Whether the client's end of the connection is a socket of this process (Linux).</summary>
        static bool FromThisProcess(TcpClient client)
        {
            string from = ":" + ((IPEndPoint)client.Client.RemoteEndPoint).Port.ToString("X4");
            string to = ":" + ((IPEndPoint)client.Client.LocalEndPoint).Port.ToString("X4");
            var sockets = File.ReadAllLines("/proc/net/tcp").Skip(1).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(f => f[1].EndsWith(from) && f[2].EndsWith(to)).Select(f => "socket:[" + f[9] + "]").ToList();
            var link = new byte[64];
            return Directory.GetFiles("/proc/self/fd").Any(fd =>
                sockets.Contains(Encoding.ASCII.GetString(link, 0, Math.Max(0, (int)readlink(fd, link, (IntPtr)link.Length)))));
        }

        void Serve(TcpClient client)
        {
            try
            {
                var s = client.GetStream();
                Read(s); // PRELOGIN
                var v = new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 2 /* ENCRYPT_NOT_SUP */ };
                Write(s, v);
                Read(s); // LOGIN7
                var m = new MemoryStream();
                var name = Encoding.Unicode.GetBytes("TdsRecorder");
                m.WriteByte(0xAD); WriteShort(m, 1 + 4 + 1 + name.Length + 4);
                m.Write(new byte[] { 1, 0x74, 0, 0, 4, (byte)(name.Length / 2) }, 0, 6); m.Write(name, 0, name.Length);
                m.Write(new byte[] { 15, 0, 0, 0 }, 0, 4);
                m.WriteByte(0xE3); WriteShort(m, 8); m.Write(new byte[] { 7, 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 }, 0, 8); // collation
                Done(m, 0xFD);
                Write(s, m.ToArray());
                while (true)
                {
                    int type;
                    var data = Read(s, out type);
                    var r = new BinaryReader(new MemoryStream(data), Encoding.Unicode);
                    r.ReadBytes(r.ReadInt32() - 4); // ALL_HEADERS
                    var request = new Request();
                    int tm = type == 14 ? r.ReadUInt16() : 0; // transaction manager request: begin (5), commit (7), rollback (8)
                    if (type == 14)
                        request.Text = tm == 5 ? "BEGIN TRANSACTION" : tm == 7 ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION";
                    else if (type == 1)
                        request.Text = new string(r.ReadChars((data.Length - (int)r.BaseStream.Position) / 2));
                    else
                    {
                        int n = r.ReadUInt16(), id = 0;
                        if (n == 0xFFFF) request.Procedure = procedures[(id = r.ReadUInt16()) - 1];
                        else request.Procedure = new string(r.ReadChars(n));
                        r.ReadUInt16();
                        var unnamed = new List<object>(); // sp_executesql: statement, declarations; sp_prepexec: handle, declarations, statement
                        try
                        {
                            while (r.BaseStream.Position < data.Length)
                            {
                                string pname = new string(r.ReadChars(r.ReadByte()));
                                r.ReadByte();
                                string ptype; object value = ReadValue(r, out ptype);
                                if (pname == "") unnamed.Add(value);
                                else request.Parameters.Add(Tuple.Create(pname, ptype, value));
                            }
                        }
                        catch (Exception) { } // a type it does not read: the request is answered all the same
                        if (id == 10 || id == 11 || id == 13) request.Text = unnamed.ElementAtOrDefault(id == 10 ? 0 : 2) as string;
                    }
                    TdsRecorder to = this;
                    if (fixedPort != 0 && (!onPort.TryGetValue(fixedPort, out to) || (to.otherProcessesOnly && FromThisProcess(client))))
                    {
                        client.Close();
                        return;
                    }
                    to.Requests.Add(request);
                    var reply = new MemoryStream();
                    if (type == 14)
                    { // ENVCHANGE: the transaction begun (8), committed (9) or rolled back (10), with its descriptor
                        reply.WriteByte(0xE3); WriteShort(reply, 11); reply.WriteByte((byte)(tm == 5 ? 8 : tm == 7 ? 9 : 10));
                        if (tm != 5) reply.WriteByte(0);
                        reply.WriteByte(8); reply.Write(BitConverter.GetBytes(1L), 0, 8);
                        if (tm == 5) reply.WriteByte(0);
                    }
                    else
                        EmptyResult(reply);
                    Done(reply, (byte)(type == 1 || type == 14 ? 0xFD : 0xFE));
                    Write(s, reply.ToArray());
                }
            }
            catch (Exception) { client.Close(); }
        }

        /// <summary>The procedures that SqlClient calls by id (1 to 15).</summary>
        static readonly string[] procedures = { "sp_cursor", "sp_cursoropen", "sp_cursorprepare", "sp_cursorexecute", "sp_cursorprepexec",
            "sp_cursorunprepare", "sp_cursorfetch", "sp_cursoroption", "sp_cursorclose", "sp_executesql", "sp_prepare", "sp_execute",
            "sp_prepexec", "sp_prepexecrpc", "sp_unprepare" };

        static object ReadValue(BinaryReader r, out string type)
        {
            byte t = r.ReadByte();
            if (t == 0xE7)
            {
                type = "nvarchar"; int max = r.ReadUInt16(); r.ReadBytes(5);
                if (max == 0xFFFF)
                {
                    r.ReadInt64(); var sb = new StringBuilder();
                    for (int len; (len = r.ReadInt32()) != 0;) sb.Append(r.ReadChars(len / 2));
                    return sb.ToString();
                }
                int n = r.ReadUInt16();
                return n == 0xFFFF ? null : new string(r.ReadChars(n / 2));
            }
            if (t == 0x63) // ntext: the statement of sp_executesql over 4000 characters
            {
                type = "ntext"; r.ReadInt32(); r.ReadBytes(5);
                int n = r.ReadInt32();
                return n == -1 ? null : new string(r.ReadChars(n / 2));
            }
            r.ReadByte(); // max length
            int size = r.ReadByte();
            type = t == 0x26 ? "int" : t == 0x6D ? "float" : t == 0x68 ? "bit" : t == 0x6F ? (size == 4 ? "smalldatetime" : "datetime") : "0x" + t.ToString("X2");
            if (size == 0) return null;
            var b = r.ReadBytes(size);
            switch (type)
            {
                case "int": return BitConverter.ToInt32(b, 0);
                case "float": return size == 4 ? (object)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case "bit": return b[0] != 0;
                case "datetime": return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(BitConverter.ToUInt32(b, 4) * 10 / 3.0);
                case "smalldatetime": return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                default: return b;
            }
        }

        /// <summary>An empty result set of one int column, as a query that finds no row returns.</summary>
        static void EmptyResult(MemoryStream m)
        {
            var name = Encoding.Unicode.GetBytes("Recorded");
            m.WriteByte(0x81); WriteShort(m, 1); // COLMETADATA, one column
            m.Write(new byte[] { 0, 0, 0, 0, 0x09, 0, 0x26, 4, (byte)(name.Length / 2) }, 0, 9); // user type, nullable, INTN(4), name
            m.Write(name, 0, name.Length);
        }

        static void Done(MemoryStream m, byte token)
        {
            m.WriteByte(token);
            m.Write(new byte[12], 0, 12); // status, command, row count
        }

        static void WriteShort(MemoryStream m, int v)
        {
            m.WriteByte((byte)v); m.WriteByte((byte)(v >> 8));
        }

        static byte[] Read(Stream s)
        {
            int type;
            return Read(s, out type);
        }

        static byte[] Read(Stream s, out int type)
        {
            var m = new MemoryStream();
            byte status;
            do
            {
                var h = ReadExactly(s, 8);
                type = h[0]; status = h[1];
                var body = ReadExactly(s, (h[2] << 8 | h[3]) - 8);
                m.Write(body, 0, body.Length);
            } while ((status & 1) == 0);
            return m.ToArray();
        }

        static byte[] ReadExactly(Stream s, int n)
        {
            var b = new byte[n];
            for (int read = 0, k; read < n; read += k)
                if ((k = s.Read(b, read, n - read)) == 0) throw new EndOfStreamException();
            return b;
        }

        static void Write(Stream s, byte[] payload)
        {
            var p = new byte[payload.Length + 8];
            p[0] = 4; p[1] = 1; p[2] = (byte)(p.Length >> 8); p[3] = (byte)p.Length; p[6] = 1;
            Buffer.BlockCopy(payload, 0, p, 8, payload.Length);
            s.Write(p, 0, p.Length);
        }
    }
}
