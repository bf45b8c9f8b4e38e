// Stand-in for Microsoft SQL Server, which cannot run here: a small TDS server on loopback that takes
// System.Data.SqlClient's logins, SQL batches and sp_executesql calls, and runs each statement
// unchanged in SQLite (Mono.Data.Sqlite). Each catalog is the file <catalog>.db in the folder given at
// start; any login and password are accepted.
// Start: mono SqlServer.exe <folder> [port]   (the port is 1433 unless given)
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class TdsServer
    {
        private readonly TcpListener listener;
        private readonly string folder;

        public TdsServer(string folder, int port)
        {
            this.folder = folder;
            // Listens on loopback only, so no other machine can connect, unlike SQL Server, which
            // can accept remote TCP clients.
            this.listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)this.listener.LocalEndpoint).Port; }
        }

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: SqlServer.exe <folder of catalog .db files> [port]");
                Environment.Exit(2);
            }
            TdsServer server = new TdsServer(args[0], args.Length > 1 ? int.Parse(args[1]) : 1433);
            server.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + server.Port + ", catalogs in " + Path.GetFullPath(args[0]));
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            this.listener.Start();
            new Thread(this.AcceptLoop) { IsBackground = true }.Start();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client = this.listener.AcceptTcpClient();
                new Thread(() => new TdsSession(client, this.folder).Run()) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>
    /// One client connection: reads TDS messages and answers them.
    /// </summary>
    internal class TdsSession
    {
        private const int PacketSize = 4096;
        private static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private readonly TcpClient client;
        private readonly Stream stream;
        private readonly string folder;
        private SqliteConnection database;

        public TdsSession(TcpClient client, string folder)
        {
            this.client = client;
            this.stream = client.GetStream();
            this.folder = folder;
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] message;
                while (this.ReadMessage(out type, out message))
                {
                    // Other message types, such as an attention sent to cancel a request, get no
                    // answer, whereas SQL Server acknowledges an attention with a DONE token.
                    switch (type)
                    {
                        case 0x12: this.Send(PreloginResponse()); break;
                        case 0x10: this.Login(message); break;
                        case 0x01: this.Batch(message); break;
                        case 0x03: this.Rpc(message); break;
                    }
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                if (this.database != null) this.database.Dispose();
                this.client.Close();
            }
        }

        #region Packets

        private bool ReadMessage(out byte type, out byte[] message)
        {
            MemoryStream body = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            message = null;
            while (true)
            {
                if (!this.ReadExactly(header, 8)) return false;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] data = new byte[length - 8];
                if (!this.ReadExactly(data, data.Length)) return false;
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            message = body.ToArray();
            return true;
        }

        private bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = this.stream.Read(buffer, read, count - read);
                if (n == 0) return false;
                read += n;
            }
            return true;
        }

        /// <summary>
        /// Sends a tabular result (type 0x04), split into packets.
        /// </summary>
        private void Send(byte[] message)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int chunk = Math.Min(PacketSize - 8, message.Length - offset);
                bool last = offset + chunk == message.Length;
                byte[] packet = new byte[chunk + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(packet.Length >> 8);
                packet[3] = (byte)packet.Length;
                packet[6] = packetId++;
                Buffer.BlockCopy(message, offset, packet, 8, chunk);
                this.stream.Write(packet, 0, packet.Length);
                offset += chunk;
            }
            while (offset < message.Length);
            this.stream.Flush();
        }

        #endregion

        #region Login

        /// <summary>
        /// Answers PRELOGIN: version 9.0, and no encryption, so no TLS follows.
        /// </summary>
        private static byte[] PreloginResponse()
        {
            return new byte[] { 0x00, 0x00, 0x0B, 0x00, 0x06, 0x01, 0x00, 0x11, 0x00, 0x01, 0xFF, 0x09, 0x00, 0x00, 0x00, 0x00, 0x00, 0x02 };
        }

        private void Login(byte[] login)
        {
            string catalog = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), 2 * BitConverter.ToUInt16(login, 70));
            TokenWriter tokens = new TokenWriter();
            string path = Path.Combine(this.folder, catalog + ".db");
            // An empty catalog fails here, whereas SQL Server would open the login's default
            // database.
            if (catalog.Length == 0 || !File.Exists(path))
            {
                this.Error(tokens, 4060, "Cannot open database \"" + catalog + "\" requested by the login. The login failed.");
                tokens.Write(Done(0xFD, 0x0002, 0));
                this.Send(tokens.ToArray());
                return;
            }
            this.database = new SqliteConnection("Data Source=" + path + ";Version=3;FailIfMissing=True");
            this.database.Open();

            tokens.EnvChange(1, catalog, "master");
            tokens.EnvChange(4, PacketSize.ToString(), PacketSize.ToString());
            tokens.Byte(0xE3);
            tokens.UShort(8);
            tokens.Byte(7);
            tokens.Byte(5);
            tokens.Write(Collation);
            tokens.Byte(0);
            byte[] name = Encoding.Unicode.GetBytes("SQL Server stand-in");
            tokens.Byte(0xAD);
            tokens.UShort(1 + 4 + 1 + name.Length + 4);
            tokens.Byte(1);
            // The client's own TDS version (7.4 for System.Data.SqlClient), big-endian.
            tokens.Write(new byte[] { login[7], login[6], login[5], login[4] });
            tokens.BVarChar("SQL Server stand-in");
            tokens.Write(new byte[] { 9, 0, 0, 0 });
            tokens.Write(Done(0xFD, 0, 0));
            this.Send(tokens.ToArray());
        }

        #endregion

        #region Statements

        private void Batch(byte[] message)
        {
            int offset = this.SkipAllHeaders(message);
            string sql = Encoding.Unicode.GetString(message, offset, message.Length - offset);
            this.Execute(sql, new List<KeyValuePair<string, object>>(), false);
        }

        /// <summary>
        /// An RPC of sp_executesql: the statement, the parameter declarations, then the values.
        /// </summary>
        private void Rpc(byte[] message)
        {
            int offset = this.SkipAllHeaders(message);
            int nameLength = BitConverter.ToUInt16(message, offset);
            offset += nameLength == 0xFFFF ? 4 : 2 + 2 * nameLength;
            offset += 2;
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            while (offset < message.Length)
            {
                string name = Encoding.Unicode.GetString(message, offset + 1, 2 * message[offset]);
                offset += 1 + 2 * message[offset] + 1;
                values.Add(new KeyValuePair<string, object>(name, this.ReadValue(message, ref offset)));
            }
            string sql = values.Count > 0 ? values[0].Value as string : null;
            // Any RPC is run as sp_executesql, whatever procedure the client named: its first
            // argument becomes the statement and its second, the declarations, is skipped.
            this.Execute(sql, values.GetRange(Math.Min(2, values.Count), Math.Max(0, values.Count - 2)), true);
        }

        /// <summary>
        /// Batches and RPCs start with ALL_HEADERS, led by its total length.
        /// </summary>
        private int SkipAllHeaders(byte[] message)
        {
            return BitConverter.ToInt32(message, 0);
        }

        /// <summary>
        /// Reads one RPC parameter's TYPE_INFO and value (INTN, BITN, DATETIMN or NVARCHAR); DBNull
        /// for a null value.
        /// </summary>
        private object ReadValue(byte[] message, ref int offset)
        {
            byte type = message[offset++];
            if (type == 0xE7)
            {
                offset += 2 + 5;
                int textLength = BitConverter.ToUInt16(message, offset);
                offset += 2;
                if (textLength == 0xFFFF) return DBNull.Value;
                offset += textLength;
                return Encoding.Unicode.GetString(message, offset - textLength, textLength);
            }
            // Only int, bit, datetime and nvarchar parameters are read; SQL Server also accepts
            // others, such as decimal or varbinary.
            if (type != 0x26 && type != 0x68 && type != 0x6F) throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not supported.");
            offset++;
            int length = message[offset++];
            int start = offset;
            offset += length;
            if (length == 0) return DBNull.Value;
            if (type == 0x68) return message[start] != 0;
            if (type == 0x6F) return ToDateTime(message, start);
            return length == 8 ? BitConverter.ToInt64(message, start) : BitConverter.ToInt32(message, start);
        }

        private static DateTime ToDateTime(byte[] data, int start)
        {
            return SqlEpoch.AddDays(BitConverter.ToInt32(data, start)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(data, start + 4) * 10 / 3.0));
        }

        /// <summary>
        /// Runs the statement in SQLite and sends each result set, or the error as an ERROR token.
        /// </summary>
        private void Execute(string sql, List<KeyValuePair<string, object>> parameters, bool isRpc)
        {
            byte doneToken = (byte)(isRpc ? 0xFF : 0xFD);
            TokenWriter tokens = new TokenWriter();
            try
            {
                using (SqliteCommand command = new SqliteCommand(sql, this.database))
                {
                    foreach (KeyValuePair<string, object> parameter in parameters)
                    {
                        // DateTime parameters become text to whole seconds, dropping the
                        // milliseconds that SQL Server's datetime keeps to 1/300 second.
                        object value = parameter.Value is DateTime ? ((DateTime)parameter.Value).ToString("yyyy-MM-dd HH:mm:ss") : parameter.Value;
                        command.Parameters.AddWithValue(parameter.Key.StartsWith("@") ? parameter.Key : "@" + parameter.Key, value);
                    }
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        do
                        {
                            if (reader.FieldCount == 0) continue;
                            int rows = this.WriteResultSet(tokens, reader);
                            tokens.Write(Done(doneToken, 0x0011, rows));
                        }
                        while (reader.NextResult());
                        tokens.Write(Done(doneToken, 0x0010, Math.Max(0, reader.RecordsAffected)));
                    }
                }
            }
            catch (Exception ex)
            {
                tokens = new TokenWriter();
                // Every SQLite failure goes out as error 50000 with severity 16, where SQL Server
                // sends the number of the specific error.
                this.Error(tokens, 50000, ex.Message);
                tokens.Write(Done(doneToken, 0x0002, 0));
            }
            if (isRpc)
            {
                tokens.Byte(0x79);
                tokens.Int(0);
                tokens.Write(Done(0xFE, 0, 0));
            }
            this.Send(tokens.ToArray());
        }

        /// <summary>
        /// Writes COLMETADATA and the ROW tokens; each column's type follows its values.
        /// </summary>
        private int WriteResultSet(TokenWriter tokens, SqliteDataReader reader)
        {
            int count = reader.FieldCount;
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[count];
                reader.GetValues(row);
                rows.Add(row);
            }
            // Each column's type comes from its first non-null value, and a column with none is
            // sent as nvarchar; SQL Server sends each column's declared type instead.
            Type[] types = new Type[count];
            for (int i = 0; i < count; i++)
            {
                foreach (object[] row in rows)
                {
                    if (row[i] != DBNull.Value && types[i] == null) types[i] = row[i].GetType();
                }
                if (types[i] == null) types[i] = typeof(string);
            }

            tokens.Byte(0x81);
            tokens.UShort(count);
            for (int i = 0; i < count; i++)
            {
                tokens.Int(0);
                tokens.UShort(0x0001);
                Type type = types[i];
                // Decimal values go out as 8-byte float, where SQL Server would send decimal with
                // its precision and scale.
                if (type == typeof(bool)) tokens.Write(new byte[] { 0x68, 1 });
                else if (type == typeof(DateTime)) tokens.Write(new byte[] { 0x6F, 8 });
                else if (type == typeof(double) || type == typeof(float) || type == typeof(decimal)) tokens.Write(new byte[] { 0x6D, 8 });
                else if (type == typeof(long)) tokens.Write(new byte[] { 0x26, 8 });
                else if (type == typeof(int)) tokens.Write(new byte[] { 0x26, 4 });
                else
                {
                    types[i] = typeof(string);
                    tokens.Byte(0xE7);
                    tokens.UShort(8000);
                    tokens.Write(Collation);
                }
                tokens.BVarChar(reader.GetName(i));
            }

            foreach (object[] row in rows)
            {
                tokens.Byte(0xD1);
                for (int i = 0; i < count; i++)
                {
                    this.WriteValue(tokens, types[i], row[i]);
                }
            }
            return rows.Count;
        }

        private void WriteValue(TokenWriter tokens, Type type, object value)
        {
            if (type == typeof(string))
            {
                if (value == DBNull.Value) { tokens.UShort(0xFFFF); return; }
                byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value));
                tokens.UShort(text.Length);
                tokens.Write(text);
                return;
            }
            if (value == DBNull.Value) { tokens.Byte(0); return; }
            value = Convert.ChangeType(value, type);
            if (type == typeof(bool)) tokens.Write(new byte[] { 1, (byte)((bool)value ? 1 : 0) });
            else if (type == typeof(long)) { tokens.Byte(8); tokens.Write(BitConverter.GetBytes((long)value)); }
            else if (type == typeof(DateTime))
            {
                DateTime date = (DateTime)value;
                tokens.Byte(8);
                tokens.Int((date.Date - SqlEpoch).Days);
                tokens.Int((int)Math.Round(date.TimeOfDay.TotalMilliseconds * 3 / 10));
            }
            else if (type == typeof(int)) { tokens.Byte(4); tokens.Int((int)value); }
            else { tokens.Byte(8); tokens.Write(BitConverter.GetBytes(Convert.ToDouble(value))); }
        }

        #endregion

        #region Tokens

        private void Error(TokenWriter tokens, int number, string text)
        {
            TokenWriter error = new TokenWriter();
            error.Int(number);
            error.Byte(1);
            error.Byte(16);
            byte[] message = Encoding.Unicode.GetBytes(text);
            error.UShort(text.Length);
            error.Write(message);
            error.BVarChar("SqlServerStandIn");
            error.BVarChar(string.Empty);
            error.Int(1);
            byte[] body = error.ToArray();
            tokens.Byte(0xAA);
            tokens.UShort(body.Length);
            tokens.Write(body);
        }

        private byte[] Done(byte token, int status, int rowCount)
        {
            TokenWriter done = new TokenWriter();
            done.Byte(token);
            done.UShort(status);
            done.UShort(0xC1);
            done.Int(rowCount);
            done.Int(0);
            return done.ToArray();
        }

        private class TokenWriter
        {
            private readonly MemoryStream buffer = new MemoryStream();

            public void Byte(int value) { this.buffer.WriteByte((byte)value); }

            public void UShort(int value) { this.Byte(value); this.Byte(value >> 8); }

            public void Int(int value) { this.Write(BitConverter.GetBytes(value)); }

            public void Write(byte[] data) { this.buffer.Write(data, 0, data.Length); }

            public void BVarChar(string text)
            {
                this.Byte(text.Length);
                this.Write(Encoding.Unicode.GetBytes(text));
            }

            public void EnvChange(int type, string newValue, string oldValue)
            {
                this.Byte(0xE3);
                this.UShort(1 + 1 + 2 * newValue.Length + 1 + 2 * oldValue.Length);
                this.Byte(type);
                this.BVarChar(newValue);
                this.BVarChar(oldValue);
            }

            public byte[] ToArray() { return this.buffer.ToArray(); }
        }

        #endregion
    }
}
