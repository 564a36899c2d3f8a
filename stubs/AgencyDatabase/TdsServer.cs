// Stand-in for the older agency SQL Server that the product import (ProductImport/DbOperation) reads through
// System.Data.SqlClient: it listens on this machine and speaks as much of SQL Server's TDS protocol ([MS-TDS]) as
// SqlClient uses there: pre-login without encryption, a login with a SQL user (any is taken), SQL batches and
// sp_executesql calls with nvarchar and datetime parameters. Each query runs as it comes on the SQLite database file
// (SqliteDatabase); its result sets come back as rows, and a query that fails comes back as an error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace AgencyDatabase
{
    public sealed class TdsServer : IDisposable
    {
        /// <summary>SQL Server's port, which the program's AgencyDatabase connection string names.</summary>
        public const int DefaultPort = 1433;

        // Message types ([MS-TDS] 2.2.3.1.1) and tokens (2.2.7).
        const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
        const byte ColMetadata = 0x81, Row = 0xD1, Error = 0xAA, EnvChange = 0xE3, LoginAck = 0xAD, ReturnStatus = 0x79,
            Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20, SelectCommand = 0xC1;
        // sp_executesql's id in an RPC request.
        const ushort ExecuteSql = 10;
        // SQL_Latin1_General_CP1_CI_AS (LCID 1033, sort id 52): the server's collation, for the texts sent as nvarchar.
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        readonly TcpListener listener;

        public SqliteDatabase Database { get; }
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;
        /// <summary>A connection string that reaches this server with a SQL login.</summary>
        public string ConnectionString => "Data Source=127.0.0.1," + Port + ";Initial Catalog=Agency;User ID=agency;Password=agency";

        /// <summary>Starts listening on 127.0.0.1 at the port (0: any free one), on the database file (made when new).</summary>
        public TdsServer(int port, string databaseFile)
        {
            Database = new SqliteDatabase(databaseFile);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException) { return; }
                new Thread(() => new Session(this, client).Serve()) { IsBackground = true }.Start();
            }
        }

        public void Dispose() => listener.Stop();

        /// <summary>One client connection: its messages in turn, each answered by a token stream.</summary>
        sealed class Session
        {
            readonly TdsServer server;
            readonly TcpClient client;
            readonly Stream stream;
            int packetSize = 4096;
            byte packetId;
            SqliteConnection connection;

            public Session(TdsServer server, TcpClient client)
            {
                this.server = server;
                this.client = client;
                stream = client.GetStream();
            }

            public void Serve()
            {
                using (client)
                    try
                    {
                        byte type;
                        byte[] message;
                        while ((message = Receive(out type)) != null)
                        {
                            // Messages are handled one at a time, so a batch has always finished
                            // before an attention is read. The attention is only acknowledged and
                            // nothing is cancelled, where SQL Server stops the batch that is
                            // running.
                            if (type == PreLogin) Send(PreLoginReply());
                            else if (type == Login7) LogIn(message);
                            else if (type == Attention) Send(new Tokens().Done(Done, DoneAttention, 0, 0).Bytes);
                            else if (connection == null) return;
                            else if (type == SqlBatch) Send(Run(Text(message, AfterHeaders(message)), new List<KeyValuePair<string, object>>(), false));
                            else if (type == Rpc) Send(Call(message));
                            else Send(new Tokens().Error("The agency database stand-in does not take request type " + type).Done(Done, DoneError, 0, 0).Bytes);
                        }
                    }
                    catch (IOException) { }
                    finally { connection?.Dispose(); }
            }

            /// <summary>One message (its packets' data joined), null when the client has gone.</summary>
            byte[] Receive(out byte type)
            {
                type = 0;
                var data = new MemoryStream();
                var header = new byte[8];
                while (true)
                {
                    if (!Fill(header))
                        return null;
                    type = header[0];
                    var body = new byte[(header[2] << 8 | header[3]) - 8];
                    if (!Fill(body))
                        return null;
                    data.Write(body, 0, body.Length);
                    if ((header[1] & 0x01) != 0)
                        return data.ToArray();
                }
            }

            bool Fill(byte[] buffer)
            {
                for (int read = 0, n; read < buffer.Length; read += n)
                    if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
                        return false;
                return true;
            }

            /// <summary>Sends a reply in packets of the size the login agreed.</summary>
            void Send(byte[] data)
            {
                int room = packetSize - 8;
                for (int at = 0; at == 0 || at < data.Length; at += room)
                {
                    int length = Math.Min(room, data.Length - at);
                    bool last = at + length >= data.Length;
                    var header = new byte[] { Reply, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0x34, ++packetId, 0 };
                    stream.Write(header, 0, 8);
                    stream.Write(data, at, length);
                }
                stream.Flush();
            }

            /// <summary>The server's pre-login options: its version, no encryption, the default instance, no MARS.</summary>
            static byte[] PreLoginReply()
            {
                var options = new (byte Token, byte[] Data)[] { (0, new byte[] { 11, 0, 0, 0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (4, new byte[] { 0 }) };
                var reply = new MemoryStream();
                int offset = options.Length * 5 + 1;
                foreach (var o in options)
                {
                    reply.Write(new[] { o.Token, (byte)(offset >> 8), (byte)offset, (byte)(o.Data.Length >> 8), (byte)o.Data.Length }, 0, 5);
                    offset += o.Data.Length;
                }
                reply.WriteByte(0xFF);
                foreach (var o in options)
                    reply.Write(o.Data, 0, o.Data.Length);
                return reply.ToArray();
            }

            /// <summary>LOGIN7 ([MS-TDS] 2.2.6.4): the login is taken (its user and password are not checked); the reply
            /// names the database, collation and packet size.</summary>
            void LogIn(byte[] login)
            {
                uint version = BitConverter.ToUInt32(login, 4);
                int size = (int)BitConverter.ToUInt32(login, 8);
                string Field(int at) => Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, at), 2 * BitConverter.ToUInt16(login, at + 2));
                if (size >= 512)
                    packetSize = Math.Min(size, 32767);
                connection = server.Database.Open();
                // Any database name is taken without a check. Every name reaches the same SQLite
                // file, and an empty one is reported as Agency, where SQL Server refuses a
                // database that does not exist.
                string database = Field(68) == "" ? "Agency" : Field(68);
                var tokens = new Tokens().Change(1, database, "master").ChangeCollation();
                tokens.Token(LoginAck).U16((ushort)(1 + 4 + 1 + 2 * "AgencyDatabase".Length + 4)).U8(1)
                    .U8((byte)(version >> 24)).U8((byte)(version >> 16)).U8((byte)(version >> 8)).U8((byte)version)
                    .BVarChar("AgencyDatabase").U8(11).U8(0).U8(0).U8(0);
                Send(tokens.Change(4, packetSize.ToString(), "4096").Done(Done, 0, 0, 0).Bytes);
            }

            /// <summary>An RPC request ([MS-TDS] 2.2.6.6): sp_executesql, its statement run with its parameters.</summary>
            byte[] Call(byte[] request)
            {
                var read = new Reader(request, AfterHeaders(request));
                ushort nameLength = read.U16();
                bool executeSql = nameLength == 0xFFFF ? read.U16() == ExecuteSql
                    : string.Equals(read.Ucs2(nameLength), "sp_executesql", StringComparison.OrdinalIgnoreCase);
                if (!executeSql)
                    return new Tokens().Error("The agency database stand-in runs only sp_executesql.").Done(DoneProc, DoneError, 0, 0).Bytes;
                read.U16();
                var values = new List<KeyValuePair<string, object>>();
                try
                {
                    while (read.More && read.Peek != 0xFF && read.Peek != 0x80)
                        values.Add(new KeyValuePair<string, object>(read.BVarChar(), read.Value()));
                }
                catch (NotSupportedException e)
                {
                    return new Tokens().Error(e.Message).Done(DoneProc, DoneError, 0, 0).Bytes;
                }
                // The statement, the parameters' declarations (which SQLite does not need), then the parameters.
                return Run((string)values[0].Value, values.Skip(2), true);
            }

            /// <summary>Runs the text: each result set with its rows and count, then the rows the other statements
            /// changed; a failure as an error token. A call ends as a procedure does.</summary>
            byte[] Run(string sql, IEnumerable<KeyValuePair<string, object>> parameters, bool call)
            {
                var tokens = new Tokens();
                byte done = call ? DoneInProc : Done;
                try
                {
                    var results = SqliteDatabase.Run(connection, sql, parameters, out int changed);
                    foreach (var set in results)
                        tokens.Results(set).Done(done, DoneMore | DoneCount, SelectCommand, set.Rows.Count);
                    // The rows changed by all the statements of the text come as one count in one
                    // DONE, where SQL Server sends a DONE for each statement.
                    if (changed >= 0 && (changed > 0 || results.Count == 0))
                        tokens.Done(done, DoneMore | DoneCount, 0, changed);
                    return (call ? tokens.Token(ReturnStatus).U32(0).Done(DoneProc, 0, 0, 0) : tokens.Done(Done, 0, 0, 0)).Bytes;
                }
                catch (Exception e)
                {
                    return new Tokens().Error(e.Message).Done(call ? DoneProc : Done, DoneError, 0, 0).Bytes;
                }
            }

            /// <summary>Where a request's data starts after its ALL_HEADERS ([MS-TDS] 2.2.5.3).</summary>
            static int AfterHeaders(byte[] request) => (int)BitConverter.ToUInt32(request, 0);

            static string Text(byte[] data, int at) => Encoding.Unicode.GetString(data, at, data.Length - at);
        }

        /// <summary>Reads an RPC request's parameters.</summary>
        sealed class Reader
        {
            readonly byte[] data;
            int at;

            public Reader(byte[] data, int at) { this.data = data; this.at = at; }

            public bool More => at < data.Length;
            public byte Peek => data[at];
            public byte U8() => data[at++];
            public ushort U16() { at += 2; return BitConverter.ToUInt16(data, at - 2); }
            public uint U32() { at += 4; return BitConverter.ToUInt32(data, at - 4); }
            public string Ucs2(int chars) { at += 2 * chars; return Encoding.Unicode.GetString(data, at - 2 * chars, 2 * chars); }
            public string BVarChar() => Ucs2(U8());

            /// <summary>A parameter's status, type and value: nvarchar (PLP when of unlimited length) or datetime.</summary>
            public object Value()
            {
                // The parameter's status byte is read and dropped. An output parameter is
                // therefore taken as an input one and no value is sent back for it, unlike SQL
                // Server, which returns it in its own token.
                U8();
                byte type = U8();
                if (type == 0xE7)
                {
                    ushort max = U16();
                    at += Collation.Length;
                    if (max != 0xFFFF)
                    {
                        ushort length = U16();
                        return length == 0xFFFF ? null : Ucs2(length / 2);
                    }
                    at += 8;
                    if (BitConverter.ToUInt64(data, at - 8) == ulong.MaxValue)
                        return null;
                    var text = new StringBuilder();
                    for (uint chunk; (chunk = U32()) > 0;)
                        text.Append(Ucs2((int)chunk / 2));
                    return text.ToString();
                }
                if (type == 0x6F)
                {
                    U8();
                    byte length = U8();
                    if (length == 0)
                        return null;
                    if (length == 4)
                        return new DateTime(1900, 1, 1).AddDays(U16()).AddMinutes(U16());
                    int days = (int)U32();
                    return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(U32() * 10 / 3.0));
                }
                throw new NotSupportedException("The agency database stand-in does not take parameters of type 0x" + type.ToString("X2") + ".");
            }
        }

        /// <summary>A token stream being written.</summary>
        sealed class Tokens
        {
            readonly MemoryStream data = new MemoryStream();
            readonly BinaryWriter write;

            public Tokens() { write = new BinaryWriter(data, Encoding.Unicode); }

            public byte[] Bytes { get { write.Flush(); return data.ToArray(); } }

            public Tokens Token(byte token) => U8(token);
            public Tokens U8(byte value) { write.Write(value); return this; }
            public Tokens U16(ushort value) { write.Write(value); return this; }
            public Tokens U32(uint value) { write.Write(value); return this; }
            public Tokens Ucs2(string text) { write.Write(Encoding.Unicode.GetBytes(text)); return this; }
            public Tokens BVarChar(string text) => U8((byte)text.Length).Ucs2(text);

            /// <summary>ENVCHANGE ([MS-TDS] 2.2.7.9) of a value given as text: 1 the database, 4 the packet size.</summary>
            public Tokens Change(byte type, string value, string old)
                => Token(EnvChange).U16((ushort)(3 + 2 * (value.Length + old.Length))).U8(type).BVarChar(value).BVarChar(old);

            public Tokens ChangeCollation()
            {
                Token(EnvChange).U16((ushort)(3 + Collation.Length)).U8(7).U8((byte)Collation.Length);
                write.Write(Collation);
                return U8(0);
            }

            public Tokens Done(byte token, ushort status, ushort command, long rows)
            {
                Token(token).U16(status).U16(command);
                write.Write(rows);
                return this;
            }

            /// <summary>ERROR ([MS-TDS] 2.2.7.10): number 50000 of class 16, a fault in the request.</summary>
            public Tokens Error(string message)
            {
                const string server = "AgencyDatabase";
                Token(TdsServer.Error).U16((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4)).U32(50000).U8(1).U8(16);
                U16((ushort)message.Length).Ucs2(message).BVarChar(server).BVarChar("");
                return U32(1);
            }

            /// <summary>COLMETADATA ([MS-TDS] 2.2.7.4) and a ROW (2.2.7.19) for each row.</summary>
            public Tokens Results(ResultSet set)
            {
                // A text or bytes column whose values do not fit 8000 bytes is sent as one of unlimited length (PLP).
                var unlimited = set.Columns.Select((c, i) => set.Rows.Any(r => Size(r[i]) > 8000)).ToArray();
                Token(ColMetadata).U16((ushort)set.Columns.Count);
                for (int i = 0; i < set.Columns.Count; i++)
                {
                    // Every column is sent with user type 0 and flagged nullable (0x0001),
                    // whatever the SQLite table declares, where SQL Server gives each column its
                    // own nullability.
                    U32(0).U16(0x0001);
                    switch (set.Columns[i].Type)
                    {
                        // A text or bytes column is sent with a length of 8000 or unlimited,
                        // decided by its values, not with the declared length that SQL Server
                        // sends.
                        case ColumnType.NVarChar: U8(0xE7).U16(unlimited[i] ? (ushort)0xFFFF : (ushort)8000); write.Write(Collation); break;
                        case ColumnType.VarBinary: U8(0xA5).U16(unlimited[i] ? (ushort)0xFFFF : (ushort)8000); break;
                        case ColumnType.Bit: U8(0x68).U8(1); break;
                        case ColumnType.Float: U8(0x6D).U8(8); break;
                        case ColumnType.DateTime: U8(0x6F).U8(8); break;
                        default: U8(0x26).U8(IntSize(set.Columns[i].Type)); break;
                    }
                    BVarChar(set.Columns[i].Name);
                }
                foreach (var row in set.Rows)
                {
                    Token(TdsServer.Row);
                    for (int i = 0; i < row.Length; i++)
                        Value(set.Columns[i].Type, row[i], unlimited[i]);
                }
                return this;
            }

            static int Size(object value) => value is string s ? 2 * s.Length : value is byte[] b ? b.Length : 0;

            static byte IntSize(ColumnType type) => type == ColumnType.TinyInt ? (byte)1 : type == ColumnType.SmallInt ? (byte)2 : type == ColumnType.Int ? (byte)4 : (byte)8;

            void Value(ColumnType type, object value, bool unlimited)
            {
                bool isNull = value is DBNull;
                switch (type)
                {
                    case ColumnType.NVarChar:
                    case ColumnType.VarBinary:
                        byte[] bytes = isNull ? null : value as byte[] ?? Encoding.Unicode.GetBytes((string)value);
                        if (!unlimited)
                        {
                            U16(isNull ? (ushort)0xFFFF : (ushort)bytes.Length);
                            if (!isNull) write.Write(bytes);
                        }
                        else if (isNull)
                            write.Write(ulong.MaxValue);
                        else
                        {
                            write.Write((ulong)bytes.Length);
                            if (bytes.Length > 0) { U32((uint)bytes.Length); write.Write(bytes); }
                            U32(0);
                        }
                        break;
                    case ColumnType.DateTime:
                        if (isNull) { U8(0); break; }
                        var date = (DateTime)value;
                        long ticks = (long)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3);
                        int days = (int)(date.Date - new DateTime(1900, 1, 1)).TotalDays + (int)(ticks / 25920000);
                        U8(8).U32((uint)days).U32((uint)(ticks % 25920000));
                        break;
                    case ColumnType.Bit: if (isNull) U8(0); else U8(1).U8((bool)value ? (byte)1 : (byte)0); break;
                    case ColumnType.Float: if (isNull) U8(0); else { U8(8); write.Write((double)value); } break;
                    default:
                        byte size = IntSize(type);
                        U8(isNull ? (byte)0 : size);
                        if (!isNull) write.Write(BitConverter.GetBytes(System.Convert.ToInt64(value)), 0, size);
                        break;
                }
            }
        }

        static void Main(string[] args)
        {
            string file = args.Length > 1 ? args[1] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BelteTix", "Agency.db");
            var server = new TdsServer(args.Length > 0 ? int.Parse(args[0]) : DefaultPort, file);
            Console.WriteLine("SQL Server (TDS) on 127.0.0.1:" + server.Port + ", database file " + server.Database.File + "; Ctrl+C ends it.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
