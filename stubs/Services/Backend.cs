// Part of the web-services stand-in: the game backend's LastVersion.ashx (the ping: SUCCESS, NEWS,
// PRICES, BLOCKED, CHATBLOCKED from what was seeded), SaveInGamePurchaseInfo.ashx and
// ComplaintChat.ashx, which keep what they receive, and the promo list GetPromoActionItems.ashx (the
// offers seeded, as a JSON list).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Text.Json;

namespace Services
{
    public sealed class Backend
    {
        private readonly object sync = new object();
        private readonly Dictionary<string, string> blockedDevices = new Dictionary<string, string>();
        private readonly HashSet<string> chatBlockedUsers = new HashSet<string>();
        private readonly List<string> purchases = new List<string>();
        private readonly List<string> complaints = new List<string>();
        private readonly List<Dictionary<string, object>> offers = new List<Dictionary<string, object>>();

        /// <summary>The price list sent on ?GetPrices: items productId,money,isGold,price,bonus separated by '|'.</summary>
        public string Prices { get; set; }

        /// <summary>The news sent on ?GetNews.</summary>
        public string News { get; set; }

        /// <summary>Each in-game purchase logged: device id, pilot, product, file name, cost, auto-buy.</summary>
        public List<string> Purchases
        {
            get { lock (sync) { return new List<string>(purchases); } }
        }

        /// <summary>Each chat complaint: the body as sent (user id|message|reporter id).</summary>
        public List<string> Complaints
        {
            get { lock (sync) { return new List<string>(complaints); } }
        }

        /// <summary>Bans a device: its pings answer BLOCKED with the message.</summary>
        public void Block(string deviceId, string message)
        {
            lock (sync)
            {
                blockedDevices[deviceId] = message;
            }
        }

        /// <summary>Bans a profile from the chat: its pings answer CHATBLOCKED.</summary>
        public void BlockChat(int userId)
        {
            lock (sync)
            {
                chatBlockedUsers.Add(userId.ToString());
            }
        }

        /// <summary>Adds a promotion offer (the fields of the game's ActionItem) to the promo list.</summary>
        public void AddOffer(Dictionary<string, object> offer)
        {
            lock (sync)
            {
                offers.Add(offer);
            }
        }

        internal string Answer(string path, NameValueCollection q, string body)
        {
            lock (sync)
            {
                switch (path)
                {
                    case "/LastVersion.ashx":
                        return Ping(q, body.Split('|'));
                    case "/SaveInGamePurchaseInfo.ashx":
                        string fileName = Decode(q["FN"]);
                        purchases.Add(string.Join("|", Decode(q["PID"]), Decode(q["PN"]), Decode(q["Prd"]), fileName, q["Pr"], q["AB"]));
                        return "Success " + fileName;
                    case "/ComplaintChat.ashx":
                        complaints.Add(body);
                        return "success";
                    case "/GetPromoActionItems.ashx":
                        return JsonSerializer.Serialize(offers);
                    default:
                        return null;
                }
            }
        }

        /// <summary>The body is versionType|version|deviceId|device|userId.</summary>
        private string Ping(NameValueCollection q, string[] fields)
        {
            if (fields.Length < 5)
            {
                return "ERROR: versionType|version|deviceId|device|userId expected";
            }

            string message;
            if (blockedDevices.TryGetValue(fields[2], out message))
            {
                return "BLOCKED:" + message;
            }

            if (chatBlockedUsers.Contains(fields[4]))
            {
                return "CHATBLOCKED";
            }

            if (q["GetPrices"] != null && !string.IsNullOrEmpty(Prices))
            {
                return "PRICES:" + Prices;
            }

            if (q["GetNews"] != null && !string.IsNullOrEmpty(News))
            {
                return "NEWS:" + News;
            }

            return "SUCCESS";
        }

        private static string Decode(string base64)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(base64 ?? string.Empty));
            }
            catch (FormatException)
            {
                return string.Empty;
            }
        }
    }
}
