/*
 * Two loopback servers for tests that record what a client sends. SmtpSink records RCPT addresses
 * and DATA bodies. HttpSink records request paths and replies with a settable text. Each one gets
 * a free port from the operating system and serves on a background thread until Dispose stops its
 * listener. The lists are locked while the server thread adds to them, and tests read them after
 * the client call has returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SOLRELIO.GalreVik.Tests
{
    /// <summary>A minimal SMTP sink on a free loopback port: accepts every message and keeps it.</summary>
    public sealed class SmtpSink : IDisposable
    {
        readonly TcpListener _listener;
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Recipients = new List<string>();
        /// <summary>
        /// The listener was bound to port 0, so the real port can only be read from LocalEndpoint
        /// after Start.
        /// </summary>
        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public SmtpSink(string address = "127.0.0.1")
        {
            // Port 0 asks the operating system for any free port on this address.
            _listener = new TcpListener(IPAddress.Parse(address), 0);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            // Once Dispose stops the listener, the blocked accept or read throws, and the catch at
            // the end lets the thread exit quietly.
            try
            {
                // Clients are served one at a time: a connection is handled until QUIT or end of
                // stream before the next accept.
                while (true)
                    using (var client = _listener.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    {
                        var reader = new StreamReader(stream, Encoding.ASCII);
                        var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                        writer.WriteLine("220 localhost sink");
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // The verb is the first space-separated token, upper-cased, so "ehlo"
                            // also matches. Any unknown verb, MAIL included, just gets "250 OK".
                            // RCPT keeps everything after the first colon, brackets included:
                            // "RCPT TO:<a@x>" gives "<a@x>".
                            var verb = line.Split(' ')[0].ToUpperInvariant();
                            if (verb == "EHLO" || verb == "HELO") writer.WriteLine("250 localhost");
                            else if (verb == "RCPT") { lock (Recipients) Recipients.Add(line.Substring(line.IndexOf(':') + 1).Trim()); writer.WriteLine("250 OK"); }
                            else if (verb == "DATA")
                            {
                                writer.WriteLine("354 go on");
                                // Body lines are gathered until a line that is only "." and are
                                // stored without the terminator. AppendLine ends each line with
                                // Environment.NewLine.
                                var sb = new StringBuilder();
                                while ((line = reader.ReadLine()) != null && line != ".") sb.AppendLine(line);
                                lock (Messages) Messages.Add(sb.ToString());
                                writer.WriteLine("250 queued");
                            }
                            else if (verb == "QUIT") { writer.WriteLine("221 bye"); break; }
                            else writer.WriteLine("250 OK");
                        }
                    }
            }
            catch (Exception) { }
        }

        public void Dispose() { _listener.Stop(); }
    }

    /// <summary>An HTTP listener on a free loopback port that answers every request with a fixed text.</summary>
    public sealed class HttpSink : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        public readonly List<string> Requests = new List<string>();
        public string Answer = "OK";
        public int Port { get; private set; }

        public HttpSink()
        {
            // An HttpListener prefix needs a concrete port, so a TcpListener briefly claims a free
            // one and releases it for HttpListener to take.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    var ctx = _listener.GetContext();
                    // Only the path and query are kept, for example "/doc?id=1".
                    lock (Requests) Requests.Add(ctx.Request.Url.PathAndQuery);
                    // Answer is read again for each request, so a test can change it between
                    // requests.
                    var bytes = Encoding.UTF8.GetBytes(Answer);
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    // Closing the response ends it, and the client's read returns.
                    ctx.Response.Close();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Closing the listener makes the blocked GetContext throw, which ends Serve.
        /// </summary>
        public void Dispose() { _listener.Close(); }
    }
}
