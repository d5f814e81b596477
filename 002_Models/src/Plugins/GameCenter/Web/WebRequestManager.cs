/*
 * Drives web requests and thread hand-offs from static lists that Update works through on the main
 * thread. Callers on any thread queue request data. Update runs pending continuations, turns
 * queued data into WwwRequest objects whose outcome events remove them, and then polls each active
 * request. Background work runs on the thread pool, and its continuation waits for the next
 * Update.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace Plugins.GameCenter.Web
{
    public static class WebRequestManager
    {
        static readonly List<WebRequestData> WwwQueuedRequests = new List<WebRequestData>();
        static readonly List<WwwRequest> WwwRequests = new List<WwwRequest>();
        static readonly List<Action> MainThreadActions = new List<Action>();

        public static void AddWebRequest(string url, string postData, int timeoutSeconds, EndWwwRequestHandler endWebRequestHandler)
        {
            lock (WwwQueuedRequests)
            {
                WwwQueuedRequests.Add(new WebRequestData(url, postData, timeoutSeconds, endWebRequestHandler));
            }
        }

        public static void AddWebRequest(string url, int timeoutSeconds, EndWwwRequestHandler endWebRequestHandler)
        {
            lock (WwwQueuedRequests)
            {
                WwwQueuedRequests.Add(new WebRequestData(url, timeoutSeconds, endWebRequestHandler));
            }
        }

        /// <summary>
        /// Runs work on a worker thread, then thenOnMainThread (may be null) on the main thread at the next Update.
        /// </summary>
        public static void InvokeInBackgroundThread(Action work, Action thenOnMainThread)
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    work();
                }
                catch (Exception e)
                {
                    // As the engine does with a worker thread's exception: logged, the game goes on.
                    Debug.LogException(e);
                    return;
                }
                // If the work item throws, this point is never reached, so its continuation never
                // runs.
                if (thenOnMainThread != null)
                {
                    lock (MainThreadActions)
                    {
                        MainThreadActions.Add(thenOnMainThread);
                    }
                }
            });
        }

        public static void Update()
        {
            // Continuations run first, so a request they add is created and polled in this same
            // Update.
            RunMainThreadActions();
            AddQueuedRequests();
            UpdateRequests();
        }

        static void RunMainThreadActions()
        {
            Action[] actions;
            lock (MainThreadActions)
            {
                // The list is copied and cleared under the lock and the actions run outside it, so
                // an action may queue another continuation, which then runs at the next Update.
                actions = MainThreadActions.ToArray();
                MainThreadActions.Clear();
            }
            foreach (Action action in actions)
            {
                action();
            }
        }

        static void AddQueuedRequests()
        {
            lock (WwwQueuedRequests)
            {
                if (WwwQueuedRequests.Count > 0)
                {
                    foreach (WebRequestData queuedRequest in WwwQueuedRequests)
                    {
                        // The queue lock is held while WwwRequests is taken; keep that order in
                        // any code that needs both.
                        lock (WwwRequests)
                        {
                            var wwwRequest = new WwwRequest(queuedRequest);
                            wwwRequest.OnRequestDone += RequestDone;
                            // Both outcomes go to RequestDone, so a request leaves the active list
                            // whether it succeeds or fails.
                            wwwRequest.OnRequestError += RequestDone;
                            WwwRequests.Add(wwwRequest);
                        }
                    }
                    WwwQueuedRequests.Clear();
                }
            }
        }

        static void RequestDone(WwwRequest request, string result)
        {
            lock (WwwRequests)
            {
                WwwRequests.Remove(request);
            }
        }

        static void UpdateRequests()
        {
            lock (WwwRequests)
            {
                if (WwwRequests.Count > 0)
                {
                    // Iterates a copy because RequestDone may remove the request during
                    // CheckProgress; the re-entrant lock lets it do so on this thread.
                    foreach (WwwRequest request in WwwRequests.ToArray())
                    {
                        request.CheckProgress();
                    }
                }
            }
        }
    }
}
