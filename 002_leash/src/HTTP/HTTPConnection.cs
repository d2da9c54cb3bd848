/*
 * Wraps a TCP connection. Callers set host and port and then call Connect, which opens a new
 * TcpClient to them. Dispose releases the stream and then the client, skipping whichever is null.
 */
using System;
using System.IO;
using UniExtensions.Network;

namespace HTTP
{
    public class HttpConnection : IDisposable
    {
        public string host;
        public int port;

        public TcpClient client;
        public Stream stream;
        public HttpConnection()
        {
        }

        public void Connect()
        {
            client = new TcpClient();
            client.Connect(host, port);
        }

        public void Dispose()
        {
            if (stream != null)
                stream.Dispose();
            if (client != null)
                client.Dispose();
        }
    }
}
