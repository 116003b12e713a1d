// Stand-in for the Unity engine: UnityEngine.Networking web requests (UnityWebRequest), sent with System.Net.Http.
using System;
using System.Collections;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        static readonly HttpClient client = new HttpClient();

        readonly string url, method;

        Task sending;

        /// <summary>Null until the request has failed: the network error, or the HTTP status line.</summary>
        public string error { get; private set; }

        public DownloadHandler downloadHandler { get; set; }

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandler() };
        }

        /// <summary>Starts the request; a coroutine that yields the operation resumes once it is done.</summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            sending = Send();
            return new UnityWebRequestAsyncOperation(this);
        }

        async Task Send()
        {
            try
            {
                using (HttpResponseMessage response = await client.SendAsync(new HttpRequestMessage(new HttpMethod(method), url)))
                {
                    string body = await response.Content.ReadAsStringAsync();
                    if (downloadHandler != null)
                    {
                        downloadHandler.text = body;
                    }
                    if (!response.IsSuccessStatusCode)
                    {
                        error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        public bool isDone
        {
            get { return sending != null && sending.IsCompleted; }
        }
    }

    public class DownloadHandler
    {
        public string text { get; internal set; }
    }

    /// <summary>Yielded from a coroutine it runs as a nested routine that waits a frame at a time until the request is done.</summary>
    public class UnityWebRequestAsyncOperation : IEnumerator
    {
        readonly UnityWebRequest request;

        internal UnityWebRequestAsyncOperation(UnityWebRequest request)
        {
            this.request = request;
        }

        public bool isDone
        {
            get { return request.isDone; }
        }

        object IEnumerator.Current
        {
            get { return null; }
        }

        bool IEnumerator.MoveNext()
        {
            return !isDone;
        }

        void IEnumerator.Reset()
        {
        }
    }
}
