// Stand-in for the company's SMTP mail server, the one the company parameters (Parametreler) name: it
// listens on this machine, accepts every message sent to it (no sign-in, no TLS) and writes each as an
// .eml file into a folder, as the Chilkat stand-in writes what it sends into its pickup folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MailServer
{
    public sealed class SmtpServer : IDisposable
    {
        /// <summary>The port the first-run company parameters name.</summary>
        public const int DefaultPort = 2525;

        // The message text goes to the file byte for byte.
        static readonly Encoding Bytes = Encoding.GetEncoding(28591);
        readonly TcpListener listener;

        public string Folder { get; }
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>Starts listening on 127.0.0.1 at the port (0: any free one), writing messages into the folder.</summary>
        public SmtpServer(int port, string folder)
        {
            Folder = Directory.CreateDirectory(folder).FullName;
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
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>One session: HELO/EHLO, MAIL, RCPT, DATA (written to a file), RSET, NOOP, QUIT.</summary>
        void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Bytes))
            using (var writer = new StreamWriter(stream, Bytes) { AutoFlush = true, NewLine = "\r\n" })
            {
                string from = null;
                var to = new List<string>();
                writer.WriteLine("220 localhost SMTP");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string verb = line.Split(' ')[0].ToUpperInvariant();
                    string arg = line.Length > verb.Length ? line.Substring(verb.Length).Trim() : "";
                    if (verb == "HELO" || verb == "EHLO") writer.WriteLine("250 localhost");
                    else if (verb == "MAIL") { from = Address(arg); to.Clear(); writer.WriteLine("250 OK"); }
                    else if (verb == "RCPT") { to.Add(Address(arg)); writer.WriteLine("250 OK"); }
                    else if (verb == "RSET") { from = null; to.Clear(); writer.WriteLine("250 OK"); }
                    else if (verb == "NOOP") writer.WriteLine("250 OK");
                    else if (verb == "QUIT") { writer.WriteLine("221 Bye"); return; }
                    else if (verb == "DATA" && (from == null || to.Count == 0)) writer.WriteLine("503 MAIL and RCPT first");
                    else if (verb == "DATA")
                    {
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        var text = new StringBuilder("X-Sender: " + from + "\r\n");
                        foreach (var r in to) text.Append("X-Receiver: " + r + "\r\n");
                        while ((line = reader.ReadLine()) != null && line != ".")
                            text.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                        string file = Path.Combine(Folder, Guid.NewGuid().ToString("N") + ".eml");
                        File.WriteAllText(file, text.ToString(), Bytes);
                        writer.WriteLine("250 OK " + Path.GetFileName(file));
                        from = null;
                        to.Clear();
                    }
                    else writer.WriteLine("502 Command not implemented");
                }
            }
        }

        /// <summary>The address of "FROM:&lt;a@b&gt;" or "TO:&lt;a@b&gt;".</summary>
        static string Address(string arg)
        {
            int colon = arg.IndexOf(':');
            return (colon >= 0 ? arg.Substring(colon + 1) : arg).Trim().Split(' ')[0].Trim('<', '>');
        }

        public void Dispose() => listener.Stop();

        static void Main(string[] args)
        {
            var server = new SmtpServer(args.Length > 0 ? int.Parse(args[0]) : DefaultPort, args.Length > 1 ? args[1] : Chilkat.MailMan.PickupFolder);
            Console.WriteLine("SMTP on 127.0.0.1:" + server.Port + ", messages written to " + server.Folder + "; Ctrl+C ends it.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
