/*
 * Holds the settings of one queued web request: the target address, an optional body to post, a
 * timeout in seconds and the handler to call when the request ends. Every property is set only
 * through a constructor.
 */
namespace Plugins.GameCenter.Web
{
    /// <summary>
    /// Contains web request data.
    /// </summary>
    public class WebRequestData
    {
        public WebRequestData(string url, int timeoutSeconds, EndWwwRequestHandler endWebRequestHandler)
        {
            Url = url;
            TimeoutSeconds = timeoutSeconds;
            EndWebRequestHandler = endWebRequestHandler;
        }

        /// <summary>
        /// Runs the shared constructor first and then sets the body. WwwRequest treats a null or
        /// empty body as a plain GET.
        /// </summary>
        public WebRequestData(string url, string postData, int timeoutSeconds, EndWwwRequestHandler endWebRequestHandler): this(url, timeoutSeconds, endWebRequestHandler)
        {
            PostData = postData;
        }

        public EndWwwRequestHandler EndWebRequestHandler { get; private set; }

        /// <summary>
        /// Data which will be sent with request (POST-request)
        /// </summary>
        public string PostData { get; private set; }

        public int TimeoutSeconds { get; private set; }

        public string Url { get; private set; }
    }
}
