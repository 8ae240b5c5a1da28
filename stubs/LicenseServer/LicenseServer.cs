// Stand-in for the licence web service (the server behind LicenseWeb.WebManager.BaseUrl).
// It listens on loopback only, holds no licence and no account, and so refuses every request:
// activate/use/unlink answer "licence not found" (or "invalid serial key" for a malformed key),
// the trial mode "activation failed", the admin calls "account does not exist". Run on its own
// (LicenseServer.exe PORT) it serves http://127.0.0.1:PORT/ until it is stopped, for the program's
// start (appSettings LicenseServerUrl).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LicenseServer
{
    public sealed class RefusingLicenseServer : IDisposable
    {
        // values of LicenseWeb.Enums.eResult
        private const int ActivationFailed = 14, AccountDoesNotExist = 15, InvalidSerialKey = 3, LicenseNotFound = 5, RequestFailed = 2;

        private readonly HttpListener _listener = new HttpListener();
        public string BaseUrl { get; }
        public int RequestCount;

        public static void Main(string[] args)
        {
            using (new RefusingLicenseServer(int.Parse(args[0])))
                Thread.Sleep(Timeout.Infinite);
        }

        public RefusingLicenseServer() : this(0) { }

        public RefusingLicenseServer(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseUrl = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); } catch { return; }
                Interlocked.Increment(ref RequestCount);
                using (var body = new StreamReader(ctx.Request.InputStream)) body.ReadToEnd();
                string[] path = ctx.Request.Url.AbsolutePath.Trim('/').Split('/');
                string xml = Answer(path);
                byte[] bytes = Encoding.UTF8.GetBytes(xml);
                ctx.Response.ContentType = "application/xml";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        private static string Answer(string[] path)
        {
            string area = path.Length > 0 ? path[0] : "", verb = path.Length > 1 ? path[1].ToLowerInvariant() : "";
            if (area == "licenses")
            {
                string key = path.Length > 2 ? path[2].Replace("-", "") : "";
                int result = verb == "usetrialmode" ? ActivationFailed : key.Length != 25 && key.Length != 30 ? InvalidSerialKey : LicenseNotFound;
                return "<WSResponse><Result>" + result + "</Result><AvailableSeats>0</AvailableSeats><TrialDays>0</TrialDays></WSResponse>";
            }
            if (area == "admins")
                return "<AdminResponse><Result>" + AccountDoesNotExist + "</Result></AdminResponse>";
            return "<ProductResponse><Result>" + RequestFailed + "</Result></ProductResponse>";
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }
}
