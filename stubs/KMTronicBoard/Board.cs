// Stand-in for a KMTronic LAN relay board, a device that is not rebuilt here: it answers relays.cgi
// over HTTP with Basic authentication, as the connector expects of the board, and keeps eight relays.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace KMTronicBoard
{
    public class Board
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _authorization;
        public readonly bool[] Relays = new bool[8];

        public Board(int port, string login, string password)
        {
            _authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(login + ":" + password));
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            new Board(int.Parse(args[0]), args[1], args[2]).Start();
            Console.WriteLine("KMTronic stand-in board on http://127.0.0.1:" + args[0] + "/relays.cgi");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (ObjectDisposedException)
                {
                    // Mono's listener has already answered this request itself (411 for a POST with no length)
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string relay = context.Request.QueryString["relay"];
            int number = 0;
            if (context.Request.Headers["Authorization"] != _authorization)
            {
                context.Response.StatusCode = 401;
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"KMTronic\"");
            }
            else if (context.Request.Url.AbsolutePath != "/relays.cgi" || (relay != null && (!int.TryParse(relay, out number) || number < 1 || number > Relays.Length)))
            {
                context.Response.StatusCode = 404;
            }
            else
            {
                if (relay != null)
                {
                    Relays[number - 1] = !Relays[number - 1];
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " relay " + number + (Relays[number - 1] ? " on" : " off"));
                }
                StringBuilder page = new StringBuilder("<html><body><h1>Status</h1>");
                for (int i = 0; i < Relays.Length; i++)
                {
                    page.Append("<p>Relay " + (i + 1) + ": " + (Relays[i] ? "ON" : "OFF") + "</p>");
                }
                byte[] body = Encoding.UTF8.GetBytes(page.Append("</body></html>").ToString());
                context.Response.ContentType = "text/html";
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            context.Response.Close();
        }
    }
}
