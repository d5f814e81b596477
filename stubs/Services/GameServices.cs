// Stand-in for the game's web services (not the real servers): one HTTP server on 127.0.0.1, on a
// free port chosen at start, answering the paths the game's code calls from in-memory state:
// UserService.svc (users, friends, messages and commands, search), the leaderboard
// (GetTopScores.ashx, SnapshotService.svc) and the backend (LastVersion.ashx,
// SaveInGamePurchaseInfo.ashx, ComplaintChat.ashx) and TournamentService.svc. Point GAME_SERVICES_URL at BaseUrl.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;

namespace Services
{
    public sealed class GameServices : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        private GameServices(int port)
        {
            BaseUrl = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(BaseUrl + "/");
        }

        /// <summary>The address to put in GAME_SERVICES_URL.</summary>
        public string BaseUrl { get; }

        public UserService Users { get; } = new UserService();

        public Leaderboard Leaderboard { get; } = new Leaderboard();

        public Backend Backend { get; } = new Backend();

        public Tournaments Tournaments { get; } = new Tournaments();

        public static GameServices Start()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var services = new GameServices(port);
            services.listener.Start();
            Task.Run(services.Listen);
            return services;
        }

        public void Dispose()
        {
            try
            {
                listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>A query's whole number; 0 where it is missing or no number.</summary>
        internal static int Int(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>The error reply that the game's clients read as HasError with its text.</summary>
        internal static string Error(string text)
        {
            return JsonSerializer.Serialize(new Dictionary<string, string> { { "Error", text } });
        }

        private async Task Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }

                _ = Task.Run(() => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            string path = context.Request.Url.AbsolutePath;
            NameValueCollection query = HttpUtility.ParseQueryString(context.Request.Url.Query);
            string reply = Users.Answer(path, query)
                ?? Leaderboard.Answer(path, query)
                ?? Backend.Answer(path, query, body)
                ?? Tournaments.Answer(path, query);

            context.Response.StatusCode = reply == null ? 404 : 200;
            byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "Not found: " + path);
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
