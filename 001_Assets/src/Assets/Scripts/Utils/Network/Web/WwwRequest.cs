using System;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Plugins.GameCenter.Web
{
    /// <summary>
    /// Web request handler.
    /// </summary>
    public class WwwRequest
    {
        private const int DefaultTimeout = 10; // seconds

        /// <summary>
        /// Ten seconds, counted against accumulated frame time rather than wall clock.
        /// </summary>
        private readonly int timeout = DefaultTimeout;

        private float requestTime;
        private string result = string.Empty;
        private WWW www;

        /// <summary>
        /// Empty delegates let Invoke be called with no subscriber attached.
        /// </summary>
        public event EndWwwRequestHandler OnRequestDone = delegate { };

        public event EndWwwRequestHandler OnRequestError = delegate { };

        public WwwRequest(WebRequestData webRequestData)
        {
            result = string.Empty;
            timeout = webRequestData.TimeoutSeconds;
            if (webRequestData.EndWebRequestHandler != null)
            {
                OnRequestDone += webRequestData.EndWebRequestHandler;
                OnRequestError += webRequestData.EndWebRequestHandler;
            }

            // A non-empty PostData is sent as UTF-8 bytes, which makes the WWW request a POST.
            www = string.IsNullOrEmpty(webRequestData.PostData) ? new WWW(webRequestData.Url) : new WWW(webRequestData.Url, Encoding.UTF8.GetBytes(webRequestData.PostData));
        }

        public WwwRequest(string url, int timeout = DefaultTimeout)
        {
            result = string.Empty;
            this.timeout = timeout;
            www = new WWW(url);
        }

        public WwwRequest(string url, byte[] postData, int timeout = DefaultTimeout)
        {
            result = string.Empty;
            this.timeout = timeout;
            www = new WWW(url, postData);
        }

        /// <summary>
        /// The error text of a request that failed or timed out; null while it runs or after success.
        /// </summary>
        public string Error { get; private set; }

        public bool HasError
        {
            get { return !string.IsNullOrEmpty(Error); }
        }

        private bool IsDone
        {
            get { return (www != null) && www.isDone; }
        }

        /// <summary>
        /// Checks request status.
        /// </summary>
        public void CheckProgress()
        {
            // The time only grows while CheckProgress is called, so a request that is not being
            // updated never times out.
            requestTime += Time.deltaTime;

            if (IsDone)
            {
                try
                {
                    if (string.IsNullOrEmpty(www.error))
                    {
                        result = www.text;
                        OnRequestDone.Invoke(this, result);
                    }
                    else
                    {
                        result = www.error;
                        Error = result;
                        OnRequestError.Invoke(this, result);
                    }
                }
                catch (Exception ex)
                {
                    result = ex.GetBaseException().Message;
                    Error = result;
                    OnRequestError.Invoke(this, result);
                }
                finally
                {
                    // Clearing www makes IsDone false, so later calls can only reach the timeout
                    // branch.
                    www = null;
                }
            }
            else if (requestTime > timeout)
            {
                www = null;
                result = "Web request timeout.";
                Error = result;
                OnRequestError.Invoke(this, result);
            }
        }

        /// <summary>
        /// Waits for the result.
        /// </summary>
        /// <returns>Request result.</returns>
        public string WaitResult()
        {
            // Polls from the calling thread, checking the request itself (nothing else checks one made
            // by these constructors), until it is done, failed or timed out; an empty body is a result.
            while (www != null)
            {
                Thread.Sleep(100);
                CheckProgress();
            }

            return result;
        }
    }
}
