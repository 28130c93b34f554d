// Stand-in for a network printer's embedded web server, which Device reaches through HttpWebCommunication
// (TCP) and, through the hppccompio stand-in, HttpCompUSBCommunication. It answers from a folder on
// 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace NetworkPrinter
{
    /// <summary>
    /// HTTP/1.1 server over a folder: GET answers the file named by the URL path, POST and PUT store
    /// the body as that file, DELETE removes it. Connections are kept open until the client closes
    /// them, so several requests may share one connection.
    /// </summary>
    public class NetworkPrinterServer
    {
        private readonly List<TcpListener> _listeners = new List<TcpListener>();
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private readonly object _fileLock = new object();
        private string _folder;

        /// <summary>
        /// The ports listened on, in the order given; port 0 is replaced by the port the system chose.
        /// </summary>
        public List<int> Ports { get; } = new List<int>();

        /// <summary>
        /// Starts listening on 127.0.0.1 at each port and serving the files of folder.
        /// </summary>
        public void Start(string folder, params int[] ports)
        {
            _folder = Path.GetFullPath(folder);
            foreach (int port in ports)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                _listeners.Add(listener);
                Ports.Add(((IPEndPoint)listener.LocalEndpoint).Port);
                new Thread(() => AcceptLoop(listener)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Stops listening and closes the open connections.
        /// </summary>
        public void Stop()
        {
            foreach (TcpListener listener in _listeners)
                listener.Stop();
            _listeners.Clear();
            Ports.Clear();
            lock (_clients)
            {
                foreach (TcpClient client in _clients)
                    client.Close();
                _clients.Clear();
            }
        }

        private void AcceptLoop(TcpListener listener)
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (_clients)
                        _clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                string head;
                while ((head = ReadHead(stream)) != null)
                {
                    string[] lines = head.Split('\n');
                    string[] requestLine = lines[0].Trim().Split(' ');
                    int length = 0;
                    foreach (string line in lines)
                    {
                        int colon = line.IndexOf(':');
                        if (colon > 0 && line.Substring(0, colon).Trim().Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
                            length = int.Parse(line.Substring(colon + 1).Trim());
                    }
                    byte[] body = ReadBody(stream, length);
                    byte[] reply = Answer(requestLine[0], requestLine.Length > 1 ? requestLine[1] : "/", body);
                    stream.Write(reply, 0, reply.Length);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                lock (_clients)
                    _clients.Remove(client);
                client.Close();
            }
        }

        /// <summary>
        /// Reads the request line and headers up to the empty line; line breaks before the request
        /// line (the client sends CRLF after a POST body that Content-Length does not count) are
        /// skipped. Returns null when the client has closed the connection.
        /// </summary>
        private static string ReadHead(Stream stream)
        {
            StringBuilder head = new StringBuilder();
            int c;
            while ((c = stream.ReadByte()) != -1)
            {
                if (head.Length == 0 && (c == '\r' || c == '\n'))
                    continue;
                head.Append((char)c);
                if (c != '\n')
                    continue;
                string text = head.ToString().Replace("\r", "");
                if (text.EndsWith("\n\n"))
                    return text;
            }
            return null;
        }

        private static byte[] ReadBody(Stream stream, int length)
        {
            byte[] body = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = stream.Read(body, read, length - read);
                if (n <= 0)
                    throw new IOException("connection closed inside the request body");
                read += n;
            }
            return body;
        }

        private byte[] Answer(string method, string url, byte[] body)
        {
            int query = url.IndexOf('?');
            if (query >= 0)
                url = url.Substring(0, query);
            string file = Path.Combine(_folder, Uri.UnescapeDataString(url).TrimStart('/'));

            lock (_fileLock)
            {
                switch (method)
                {
                    case "GET":
                        return File.Exists(file) ? Reply("200 OK", File.ReadAllBytes(file)) : Reply("404 Not Found", null);
                    case "POST":
                    case "PUT":
                        Directory.CreateDirectory(Path.GetDirectoryName(file));
                        File.WriteAllBytes(file, body);
                        return Reply("200 OK", null);
                    case "DELETE":
                        if (!File.Exists(file))
                            return Reply("404 Not Found", null);
                        File.Delete(file);
                        return Reply("200 OK", null);
                    default:
                        return Reply("405 Method Not Allowed", null);
                }
            }
        }

        private static byte[] Reply(string status, byte[] content)
        {
            content = content ?? new byte[0];
            byte[] head = Encoding.ASCII.GetBytes(string.Format("HTTP/1.1 {0}\r\nContent-Length: {1}\r\n\r\n", status, content.Length));
            byte[] reply = new byte[head.Length + content.Length];
            Buffer.BlockCopy(head, 0, reply, 0, head.Length);
            Buffer.BlockCopy(content, 0, reply, head.Length, content.Length);
            return reply;
        }
    }
}
