// Stand-in for the SQL Server that holds U8's account database: speaks the part of TDS 7.4 that
// System.Data.SqlClient uses (PRELOGIN without encryption, LOGIN7 taking any login, SQL batches)
// on 127.0.0.1 only, one thread a connection, and hands each batch to SqlEngine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace U8Server
{
    public class TdsServer
    {
        private const byte Reply = 0x04;
        private readonly TcpListener listener;
        private readonly SqlEngine engine;

        public TdsServer(SqlEngine engine, int port)
        {
            this.engine = engine;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(stream, out type)) != null)
                    {
                        // RPC requests, which SqlClient uses for parameterized commands and
                        // stored-procedure calls, and transaction manager requests fall to the
                        // last branch and get only an empty DONE, whereas SQL Server runs them.
                        if (type == 0x12)
                            Send(stream, new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 15, 0, 0, 0, 0, 0, 0x02 });
                        else if (type == 0x10)
                            Send(stream, Tokens(w => { LoginAck(w); Done(w, 0, 0, 0); }));
                        else if (type == 0x01)
                            Send(stream, Batch(message));
                        else
                            Send(stream, Tokens(w => Done(w, (ushort)(type == 0x06 ? 0x20 : 0), 0, 0)));
                    }
                }
                catch (IOException) { }
            }
        }

        #region 包
        /// <summary>Reads one message, joining its packets; null at the end of the stream.</summary>
        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            do
            {
                if (!ReadExact(stream, header))
                {
                    type = 0;
                    return null;
                }
                byte[] payload = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadExact(stream, payload))
                    throw new IOException("connection closed inside a packet");
                message.Write(payload, 0, payload.Length);
            } while ((header[1] & 0x01) == 0);
            type = header[0];
            return message.ToArray();
        }

        private static bool ReadExact(Stream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
                if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
                    return false;
            return true;
        }

        private static void Send(Stream stream, byte[] data)
        {
            // Packets are at most 4096 bytes whatever packet size the client asked for in LOGIN7,
            // while SQL Server uses the size it agrees with the client.
            const int size = 4096 - 8;
            int packet = 1;
            for (int offset = 0; offset == 0 || offset < data.Length; offset += size, packet++)
            {
                int length = Math.Min(size, data.Length - offset);
                bool last = offset + length >= data.Length;
                byte[] header = { Reply, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, (byte)packet, 0 };
                stream.Write(header, 0, 8);
                stream.Write(data, offset, length);
            }
        }
        #endregion

        #region 令牌
        private static byte[] Tokens(Action<BinaryWriter> write)
        {
            MemoryStream ms = new MemoryStream();
            using (BinaryWriter w = new BinaryWriter(ms, Encoding.Unicode))
                write(w);
            return ms.ToArray();
        }

        /// <summary>A SQL batch: ALL_HEADERS, then the text in UTF-16LE.</summary>
        private byte[] Batch(byte[] message)
        {
            int skip = BitConverter.ToInt32(message, 0);
            string sql = Encoding.Unicode.GetString(message, skip, message.Length - skip);
            List<Result> results = new List<Result>();
            Exception error = null;
            try { engine.Execute(sql, results); }
            catch (Exception ex) { error = ex; }

            return Tokens(w =>
            {
                foreach (Result r in results)
                {
                    if (r.Names != null)
                        ResultSet(w, r);
                    Done(w, 0x11, Command(r.Verb), r.Count);
                }
                if (error != null)
                    Error(w, error.Message);
                Done(w, (ushort)(error != null ? 0x02 : 0), 0, 0);
            });
        }

        private static ushort Command(string verb)
        {
            switch (verb)
            {
                case "insert": return 0xC3;
                case "update": return 0xC5;
                case "delete": return 0xC4;
                default: return 0xC1;
            }
        }

        private static void LoginAck(BinaryWriter w)
        {
            string name = "U8Server";
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + name.Length * 2 + 4));
            w.Write(new byte[] { 1, 0x74, 0, 0, 0x04 });
            BVarChar(w, name);
            w.Write(new byte[] { 15, 0, 0, 0 });
        }

        private static void Error(BinaryWriter w, string message)
        {
            string server = "U8Server";
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            // Every error goes out as number 50000, state 1, class 16, whatever the failure, while
            // SQL Server sends the number and severity of the actual error.
            w.Write(50000);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((ushort)message.Length);
            w.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(w, server);
            BVarChar(w, "");
            w.Write(1);
        }

        private static void Done(BinaryWriter w, ushort status, ushort command, long count)
        {
            w.Write((byte)0xFD);
            w.Write(status);
            w.Write(command);
            w.Write(count);
        }

        private static void BVarChar(BinaryWriter w, string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        /// <summary>COLMETADATA and ROW tokens; each column's type follows its values.</summary>
        private static void ResultSet(BinaryWriter w, Result r)
        {
            byte[] types = new byte[r.Names.Length];
            w.Write((byte)0x81);
            w.Write((ushort)r.Names.Length);
            for (int c = 0; c < r.Names.Length; c++)
            {
                // Column types are inferred from the returned values, so every column comes back
                // as nvarchar(max), varbinary(max), float or bigint. SQL Server sends each
                // column's declared type instead. Here, dates reach SqlClient as strings, and a
                // result with no rows gives only nvarchar columns.
                types[c] = ColumnType(r.Rows, c);
                w.Write(0u);
                w.Write((ushort)0x0001);
                w.Write(types[c]);
                if (types[c] == 0x26 || types[c] == 0x6D)
                    w.Write((byte)8);
                else
                    w.Write((ushort)0xFFFF);
                if (types[c] == 0xE7)
                    w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });
                BVarChar(w, r.Names[c]);
            }
            foreach (object[] row in r.Rows)
            {
                w.Write((byte)0xD1);
                for (int c = 0; c < row.Length; c++)
                {
                    object v = row[c];
                    if (types[c] == 0x26 || types[c] == 0x6D)
                    {
                        w.Write((byte)(v == null ? 0 : 8));
                        if (v != null && types[c] == 0x26) w.Write(Convert.ToInt64(v));
                        if (v != null && types[c] == 0x6D) w.Write(Convert.ToDouble(v));
                    }
                    else if (v == null)
                        w.Write(ulong.MaxValue);
                    else
                    {
                        byte[] data = v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                        w.Write((ulong)data.Length);
                        if (data.Length > 0)
                        {
                            w.Write(data.Length);
                            w.Write(data);
                        }
                        w.Write(0);
                    }
                }
            }
        }

        /// <summary>varbinary(max) for pictures, nvarchar(max) for text, else FLTN or INTN.</summary>
        private static byte ColumnType(List<object[]> rows, int c)
        {
            bool text = true, real = false, binary = false;
            foreach (object[] row in rows)
            {
                object v = row[c];
                if (v == null) continue;
                if (v is byte[]) binary = true;
                else if (v is string || v is DateTime) return 0xE7;
                else
                {
                    text = false;
                    real |= v is double || v is float || v is decimal;
                }
            }
            return binary ? (byte)0xA5 : text ? (byte)0xE7 : real ? (byte)0x6D : (byte)0x26;
        }
        #endregion
    }
}
