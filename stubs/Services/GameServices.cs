// Stand-in for the game's web services (not the real servers): one HTTP server on 127.0.0.1, on a
// free port chosen at start, answering the paths the game's code calls from in-memory state:
// UserService.svc (users, friends, messages and commands, search, the sign-in accounts), the leaderboard
// (GetTopScores.ashx, SnapshotService.svc) and the backend (LastVersion.ashx,
// SaveInGamePurchaseInfo.ashx, ComplaintChat.ashx, GetPromoActionItems.ashx) and TournamentService.svc.
// Point GAME_SERVICES_URL at BaseUrl. Started with a seed file (SeedFile: seed.json beside the program), it
// begins with the news, the prices, other players (each with an account, by whose id his scores are
// kept), their scores, open tournaments and promotion offers (each valid for its ValidForHours from the
// start) that the file holds.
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
            Users = new UserService(SignIn);
        }

        /// <summary>The address to put in GAME_SERVICES_URL.</summary>
        public string BaseUrl { get; }

        public UserService Users { get; }

        public SignIn SignIn { get; } = new SignIn();

        public Leaderboard Leaderboard { get; } = new Leaderboard();

        public Backend Backend { get; } = new Backend();

        public Tournaments Tournaments { get; } = new Tournaments();

        /// <summary>The seed file that ships beside the program (seed.json).</summary>
        public static string SeedFile
        {
            get { return Path.Combine(AppContext.BaseDirectory, "seed.json"); }
        }

        public static GameServices Start(string seedFile = null)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var services = new GameServices(port);
            if (seedFile != null)
            {
                services.Seed(JsonDocument.Parse(File.ReadAllText(seedFile)).RootElement);
            }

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

        private void Seed(JsonElement seed)
        {
            Backend.News = seed.GetProperty("News").GetString();
            Backend.Prices = seed.GetProperty("Prices").GetString();
            var ids = new Dictionary<string, int>();
            foreach (JsonElement player in seed.GetProperty("Players").EnumerateArray())
            {
                // A seeded player's score is kept by his account's id, the id the game asks by (Profile.UserId).
                Users.AddUser(player.GetString());
                ids[player.GetString()] = SignIn.AddAccount();
            }

            foreach (JsonElement score in seed.GetProperty("Scores").EnumerateArray())
            {
                string name = score.GetProperty("Player").GetString();
                Leaderboard.SetScore(ids[name], name, score.GetProperty("Order").GetInt32(), score.GetProperty("Value").GetDouble());
            }

            foreach (JsonElement cup in seed.GetProperty("Tournaments").EnumerateArray())
            {
                Tournaments.AddTournament(cup.GetProperty("Name").GetString(), cup.GetProperty("Description").GetString(),
                    DateTime.UtcNow.AddHours(cup.GetProperty("StartsInHours").GetDouble()),
                    new Dictionary<string, object> { { "Price", cup.GetProperty("Price").GetDecimal() } }, maxPlayers: cup.GetProperty("MaxPlayers").GetInt32());
            }

            foreach (JsonElement offer in seed.GetProperty("Offers").EnumerateArray())
            {
                var fields = new Dictionary<string, object>();
                foreach (JsonProperty field in offer.EnumerateObject())
                {
                    fields[field.Name] = field.Value;
                }

                fields["ValidTillDate"] = DateTime.UtcNow.AddHours(offer.GetProperty("ValidForHours").GetDouble());
                Backend.AddOffer(fields);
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
                ?? SignIn.Answer(path, body)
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
