// Stand-in gate in front of searchd's SphinxQL port: MySql.Data 8.0.31, the program's MySQL client,
// opens every connection with "SELECT @@max_allowed_packet, @@character_set_client, ...,
// @@autocommit"; searchd 2.2.11 answers the last three with empty values in integer-typed columns,
// and the open ends in a FormatException. The gate answers that one query itself (one row of text
// columns) and passes every other packet both ways unchanged.
// Usage: mono SphinxQLGate.exe <listen port> <searchd port>   (both on 127.0.0.1)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SphinxQLGate
{
    public static class Program
    {
        private const string ServerQuery = "SELECT @@max_allowed_packet";

        // The values of the variables MySql.Data reads when it opens a connection.
        private static readonly Dictionary<string, string> Variables = new Dictionary<string, string>
        {
            { "@@max_allowed_packet", "8388608" }, { "@@character_set_client", "utf8" }, { "@@character_set_connection", "utf8" },
            { "@@license", "GPL" }, { "@@sql_mode", "" }, { "@@lower_case_table_names", "0" }, { "@@autocommit", "1" }
        };

        private static int searchdPort;

        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            searchdPort = int.Parse(args[1]);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port + ", searchd on 127.0.0.1:" + searchdPort);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            using (TcpClient server = new TcpClient())
            {
                try
                {
                    server.Connect(IPAddress.Loopback, searchdPort);
                    NetworkStream toClient = client.GetStream(), toServer = server.GetStream();
                    new Thread(() => Copy(toServer, toClient, client)) { IsBackground = true }.Start();
                    byte[] packet;
                    while ((packet = ReadPacket(toClient)) != null)
                    {
                        string text = packet.Length > 4 && packet[4] == 3 ? Encoding.UTF8.GetString(packet, 5, packet.Length - 5) : "";
                        if (text.StartsWith(ServerQuery, StringComparison.OrdinalIgnoreCase))
                        {
                            Answer(toClient, text.Substring("SELECT ".Length).Split(','));
                        }
                        else
                        {
                            toServer.Write(packet, 0, packet.Length);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
        }

        // searchd's answers go to the client as they come; when searchd closes, so does the client.
        private static void Copy(NetworkStream from, NetworkStream to, TcpClient client)
        {
            try
            {
                from.CopyTo(to);
            }
            catch (Exception)
            {
                // The other side has closed.
            }
            client.Close();
        }

        // One packet (4-byte header: 3-byte length, sequence number), or null when the client closes.
        private static byte[] ReadPacket(Stream stream)
        {
            byte[] header = ReadBytes(stream, 4);
            if (header == null)
            {
                return null;
            }
            int length = header[0] | header[1] << 8 | header[2] << 16;
            byte[] packet = new byte[4 + length];
            Array.Copy(header, packet, 4);
            byte[] payload = ReadBytes(stream, length);
            if (payload == null)
            {
                return null;
            }
            Array.Copy(payload, 0, packet, 4, length);
            return packet;
        }

        private static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] data = new byte[count];
            for (int read = 0, n; read < count; read += n)
            {
                if ((n = stream.Read(data, read, count - read)) <= 0)
                {
                    return null;
                }
            }
            return data;
        }

        // The text result set of the asked variables: column count, a definition per column, EOF,
        // the row, EOF (searchd 2.2 offers no CLIENT_DEPRECATE_EOF).
        private static void Answer(Stream stream, string[] names)
        {
            byte sequence = 1;
            MemoryStream output = new MemoryStream();
            Write(output, ref sequence, new[] { (byte)names.Length });
            MemoryStream row = new MemoryStream();
            foreach (string expression in names)
            {
                string name = expression.Trim();
                MemoryStream column = new MemoryStream();
                foreach (string part in new[] { "def", "", "", "", name, name })
                {
                    WriteText(column, part);
                }
                // Fixed fields: utf8_general_ci (33), length 1024, VAR_STRING (0xfd), no flags or decimals.
                column.Write(new byte[] { 0x0c, 33, 0, 0, 4, 0, 0, 0xfd, 0, 0, 0, 0, 0 }, 0, 13);
                Write(output, ref sequence, column.ToArray());
                string value;
                WriteText(row, Variables.TryGetValue(name.ToLowerInvariant(), out value) ? value : "");
            }
            byte[] eof = { 0xfe, 0, 0, 2, 0 };
            Write(output, ref sequence, eof);
            Write(output, ref sequence, row.ToArray());
            Write(output, ref sequence, eof);
            output.WriteTo(stream);
        }

        private static void Write(Stream stream, ref byte sequence, byte[] payload)
        {
            stream.Write(new[] { (byte)payload.Length, (byte)(payload.Length >> 8), (byte)(payload.Length >> 16), sequence++ }, 0, 4);
            stream.Write(payload, 0, payload.Length);
        }

        // A length-encoded string (every text here is under 251 bytes).
        private static void WriteText(Stream stream, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            stream.WriteByte((byte)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
