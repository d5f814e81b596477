// Stand-in for the engine's WWW: real HTTP through HttpClient (GET, or POST when data is given).
// When the setting GAME_SERVICES_URL is present, every request goes to that base address instead,
// keeping the URL's path and query. A coroutine that yields a WWW resumes once it is done.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed partial class WWW : IDisposable
    {
        private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly Task task;
        private byte[] body = new byte[0];
        private string failure;

        public WWW(string url) : this(url, (byte[])null)
        {
        }

        public WWW(string url, byte[] postData) : this(url, postData, null)
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, Redirect(url));
            if (postData != null)
            {
                request.Content = new ByteArrayContent(postData);
                // Of the given headers, only Content-Type is sent, and only when there is a body;
                // Unity's WWW sends every header it is given.
                if (headers != null && headers.TryGetValue("Content-Type", out string contentType))
                {
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
                }
            }

            task = Send(request);
        }

        public string url { get; }

        public bool isDone
        {
            get { return task.IsCompleted; }
        }

        public string error
        {
            get { return isDone ? failure : null; }
        }

        public byte[] bytes
        {
            get { return isDone ? body : new byte[0]; }
        }

        public string text
        {
            get { return isDone ? Encoding.UTF8.GetString(body) : string.Empty; }
        }

        public void LoadImageIntoTexture(Texture2D tex)
        {
            tex.LoadImage(bytes);
        }

        /// <summary>
        /// Does nothing here, whereas Unity's Dispose also aborts a download that is still running.
        /// </summary>
        public void Dispose()
        {
        }

        internal static string Redirect(string url)
        {
            string services = Environment.GetEnvironmentVariable("GAME_SERVICES_URL");
            if (string.IsNullOrEmpty(services) || !Uri.TryCreate(url, UriKind.Absolute, out Uri original))
            {
                return url;
            }

            return services.TrimEnd('/') + original.PathAndQuery;
        }

        private async Task Send(HttpRequestMessage request)
        {
            try
            {
                using (HttpResponseMessage response = await Client.SendAsync(request).ConfigureAwait(false))
                {
                    body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                    {
                        failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                failure = e.InnerException?.Message ?? e.Message;
            }
        }
    }

    public sealed partial class WWWForm
    {
        private readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        internal Dictionary<string, string> Headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
        }

        internal byte[] Data
        {
            get
            {
                var parts = new List<string>();
                foreach (var f in fields)
                {
                    parts.Add(Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value));
                }

                return Encoding.UTF8.GetBytes(string.Join("&", parts));
            }
        }

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty));
        }
    }
}
