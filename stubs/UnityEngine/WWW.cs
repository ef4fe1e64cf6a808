// Stand-in for the Unity engine: WWW and WWWForm, real HTTP requests on a background task; the frame loop collects them.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> _fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { _fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        // The fields, URL-encoded as a form body.
        public byte[] data
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var f in _fields)
                {
                    if (sb.Length > 0) sb.Append('&');
                    sb.Append(WebUtility.UrlEncode(f.Key)).Append('=').Append(WebUtility.UrlEncode(f.Value));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        /// <summary>
        /// Requests give up after 30 seconds with the error "Request timeout"; Unity's WWW sets no
        /// such limit.
        /// </summary>
        static readonly HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        static readonly List<Task> _pending = new List<Task>();

        readonly Task<Result> _task;

        sealed class Result
        {
            public string error;
            public byte[] bytes = new byte[0];
        }

        public WWW(string url) : this(url, null) { }
        public WWW(string url, WWWForm form)
        {
            byte[] postData = form?.data;
            _task = Task.Run(() => Send(url, postData));
            _pending.Add(_task);
        }

        static async Task<Result> Send(string url, byte[] postData)
        {
            var result = new Result();
            try
            {
                var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (postData != null)
                {
                    request.Content = new ByteArrayContent(postData);
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                using (var response = await _client.SendAsync(request).ConfigureAwait(false))
                {
                    result.bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode) result.error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                result.error = e is TaskCanceledException ? "Request timeout" : e.GetBaseException().Message;
            }
            return result;
        }

        public bool isDone { get { return _task.IsCompleted; } }
        public override bool keepWaiting { get { return !isDone; } }
        /// <summary>
        /// Only 0 or 1; Unity reports in-between progress as data arrives.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get { return isDone ? _task.Result.error : null; } }
        public byte[] bytes { get { return isDone ? _task.Result.bytes : new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        /// <summary>
        /// Does nothing, so the request runs on; Unity's Dispose aborts an unfinished download.
        /// </summary>
        public void Dispose() { }

        // Each frame waits for the requests made before it, so a request always ends by the next frame.
        internal static void CompletePending()
        {
            Task.WaitAll(_pending.ToArray());   // Send catches every error, so this never throws
            _pending.Clear();
        }

        internal static void ClearPending() { _pending.Clear(); }
    }
}
