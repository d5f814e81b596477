using System.Collections.Generic;
using System.Linq;

namespace Assets.Scripts.Utils.Network.Web
{
    /// <summary>
    /// Manages web request queue.
    /// </summary>
    public static class WebRequestManager
    {
        // Queued requests.
        private static readonly List<WebRequestData> WwwQueuedRequests = new List<WebRequestData>();
        // Active requests in progress.
        private static readonly List<WwwRequest> WwwRequests = new List<WwwRequest>();

        /// <summary>
        /// Adds POST-request to the queue.
        /// </summary>
        /// <param name="url">Post-request URL</param>
        /// <param name="postData">Data to submit with POST-request</param>
        /// <param name="timeoutSeconds">How many seconds request can last, after this will be cancelled.</param>
        /// <param name="endWebRequestHandler">Callback by request completion.</param>
        public static void AddWebRequest(string url, string postData, int timeoutSeconds, EndWwwRequestHandler endWebRequestHandler)
        {
            lock (WwwQueuedRequests)
            {
                WwwQueuedRequests.Add(new WebRequestData(url, postData, timeoutSeconds, endWebRequestHandler));
            }
        }

        /// <summary>
        /// Adds GET-request to the queue.
        /// </summary>
        /// <param name="url">Post-request URL</param>
        /// <param name="timeoutSeconds">How many seconds request can last, after this will be cancelled.</param>
        /// <param name="endWebRequestHandler">Callback by request completion.</param>
        public static void AddWebRequest(string url, int timeoutSeconds, EndWwwRequestHandler endWebRequestHandler)
        {
            lock (WwwQueuedRequests)
            {
                WwwQueuedRequests.Add(new WebRequestData(url, timeoutSeconds, endWebRequestHandler));
            }
        }

        /// <summary>
        /// Meant to be called once per frame: queued requests start first, then every active
        /// request advances its timer by Time.deltaTime.
        /// </summary>
        public static void Update()
        {
            AddQueuedRequests();
            UpdateRequests();
        }

        /// <summary>
        /// Queued items are moved to the active list in order and the queue is emptied in the same
        /// lock, so each request starts exactly once.
        /// </summary>
        private static void AddQueuedRequests()
        {
            lock (WwwQueuedRequests)
            {
                if (WwwQueuedRequests.Count > 0)
                {
                    foreach (WebRequestData wrd in WwwQueuedRequests)
                    {
                        lock (WwwRequests)
                        {
                            WwwRequest wwwRequest = new WwwRequest(wrd);
                            wwwRequest.OnRequestDone += RequestDone;
                            // Success and failure both remove the request from the active list.
                            wwwRequest.OnRequestError += RequestDone;
                            WwwRequests.Add(wwwRequest);
                        }
                    }

                    WwwQueuedRequests.Clear();
                }
            }
        }

        /// <summary>
        /// Runs from inside CheckProgress while UpdateRequests holds the same lock; C# locks are
        /// re-entrant, so this does not block.
        /// </summary>
        private static void RequestDone(WwwRequest request, string result)
        {
            lock (WwwRequests)
            {
                WwwRequests.Remove(request);
            }
        }

        private static void UpdateRequests()
        {
            lock (WwwRequests)
            {
                if (WwwRequests.Count > 0)
                {
                    // Iterates over a copy because RequestDone removes items during this loop.
                    foreach (WwwRequest request in WwwRequests.ToArray())
                    {
                        request.CheckProgress();
                    }
                }
            }
        }
    }
}
