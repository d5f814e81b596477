/*
 * Builds GET URLs for a tournament web service and queues them through WebRequestManager with a
 * shared timeout. Each public method passes a chosen subset of its arguments to
 * SecureUtils.GenerateSecureToken, puts the token first in the query string, then appends the
 * arguments as named query parameters. A counter of requests whose callbacks have not yet run
 * drives the public IsLoading flag, and each callback goes on to the caller's handler when one is
 * given.
 */
using Plugins.LorroBexCenter.Web;
using Plugins.GameCenter.Web;
using System;
using UnityUtils.Secure;

namespace Plugins.Tournament
{
    public static class TournamentRequests
    {
        /// <summary>
        /// Sent only by RegisterOnTournament, as a query parameter that is not part of the token
        /// input.
        /// </summary>
        private const int GameVersion = 1;
        /// <summary>
        /// Timeout passed to WebRequestManager for every request this class starts.
        /// </summary>
        private const int RequestTimeoutSeconds = 60;
        private const string Server = "https://server.example/TournamentService.svc";
        /// <summary>
        /// Incremented when a request is queued and decremented in its callback, so it counts
        /// requests still waiting for a result.
        /// </summary>
        private static int loadingsCount;

        #region Properties

        /// <summary>
        /// Set true by every StartRequest and cleared only when the counter drops to zero, so with
        /// two overlapping requests it stays true until both callbacks have run.
        /// </summary>
        public static bool IsLoading { get; private set; }

        #endregion

        #region Static methods

        public static void GetAllFinishedTournaments(string userUniqueId, string userName, EndWwwRequestHandler endWebRequestHandler)
        {
            // The token is built from the raw userName, while the query carries the escaped form.
            StartRequest(string.Format("{0}&userUniqueId={1}&userName={2}", GetPathWithSecureToken("Tournament/GetAllFinishedTournaments", userUniqueId, userName), userUniqueId, Uri.EscapeDataString(userName)), endWebRequestHandler);
        }

        public static void GetAvailableTournaments(int userUniqueId, string userName, int regionId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&userUniqueId={1}&userName={2}&regionId={3}", GetPathWithSecureToken("Tournament/GetAvailableTournaments", userUniqueId, userName, regionId), userUniqueId, Uri.EscapeDataString(userName), regionId), endWebRequestHandler);
        }

        public static void GetGameDetails(int gameId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&gameId={1}", GetPathWithSecureToken("Tournament/GetGameDetails", gameId), gameId), endWebRequestHandler);
        }

        public static void GetServerUtcDateTime(EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}", GetPathWithSecureToken("Tournament/GetServerUtcDateTime")), endWebRequestHandler);
        }

        public static void GetTournamentDetails(int tournamentId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&tournamentId={1}", GetPathWithSecureToken("Tournament/GetTournamentDetails", tournamentId), tournamentId), endWebRequestHandler);
        }

        public static void GetUserTournaments(int userUniqueId, string userName, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&userUniqueId={1}&userName={2}", GetPathWithSecureToken("Tournament/GetUserTournaments", userUniqueId, userName), userUniqueId, Uri.EscapeDataString(userName)), endWebRequestHandler);
        }

        [Obsolete("Use NetworkManager.StartLoadingFileFromWebToDisk")]
        public static void GetVideoFile(int gameId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&gameId={1}", GetPathWithSecureToken("Tournament/GetVideoFile", gameId), gameId), endWebRequestHandler);
        }

        public static void MarkGameServerAsStarted(int tournamentId, int gameId, string ipAddress, int port, EndWwwRequestHandler endWebRequestHandler)
        {
            // The token receives tournamentId first, but the query lists it last, so token input
            // order is set by this call and not by the URL.
            StartRequest(string.Format("{0}&gameId={1}&ipAddress={2}&port={3}&tournamentId={4}", GetPathWithSecureToken("Tournament/MarkGameServerAsStarted", tournamentId, gameId, ipAddress, port), gameId, Uri.EscapeDataString(ipAddress), port, tournamentId), endWebRequestHandler);
        }

        public static void RegisterOnTournament(int userUniqueId, string userName, int tournamentId, string pushToken, bool isHdVersion, EndWwwRequestHandler endWebRequestHandler)
        {
            // isHdVersion and GameVersion are appended but not passed to the token; string.Format
            // writes the bool as "True" or "False".
            StartRequest(string.Format("{0}&userUniqueId={1}&userName={2}&tournamentId={3}&pushToken={4}&isHdVersion={5}&gameVersion={6}", GetPathWithSecureToken("Tournament/RegisterOnTournament", userUniqueId, userName, tournamentId, pushToken), userUniqueId, Uri.EscapeDataString(userName), tournamentId, pushToken, isHdVersion, GameVersion), endWebRequestHandler);
        }

        public static void StoreGameResults(int tournamentId, string gameResults, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&gameResults={1}&tournamentId={2}", GetPathWithSecureToken("Tournament/StoreGameResults", gameResults, tournamentId), Uri.EscapeDataString(gameResults), tournamentId), endWebRequestHandler);
        }

        public static void UnregisterFromTournament(int userUniqueId, string userName, int tournamentId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&userUniqueId={1}&userName={2}&tournamentId={3}", GetPathWithSecureToken("Tournament/UnregisterFromTournament", userUniqueId, userName, tournamentId), userUniqueId, Uri.EscapeDataString(userName), tournamentId), endWebRequestHandler);
        }

        private static string GetPathWithSecureToken(string methodName, params object[] parameters)
        {
            // The URL already has its '?' and secureToken, which is why every caller appends its
            // parameters starting with '&'.
            return string.Format("{0}/{1}?secureToken={2}", Server, methodName, SecureUtils.GenerateSecureToken(parameters));
        }

        private static void StartRequest(string url, EndWwwRequestHandler endWebRequestHandler)
        {
            IsLoading = true;
            loadingsCount++;
            WebRequestManager.AddWebRequest(url, RequestTimeoutSeconds, (sender, result) =>
            {
                // Runs in the completion callback, whatever the result, so the count falls even
                // for failed requests.
                loadingsCount--;
                if (loadingsCount <= 0)
                {
                    // Clamps the counter so a drop below zero cannot leave later requests
                    // miscounted.
                    loadingsCount = 0;
                    IsLoading = false;
                }

                // A null handler is allowed; the counter bookkeeping above still runs.
                if (endWebRequestHandler != null)
                {
                    endWebRequestHandler(sender, result);
                }
            });
        }

        #endregion
    }
}
