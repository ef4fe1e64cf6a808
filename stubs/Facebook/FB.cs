// Stand-in for the Facebook SDK for Unity: FB (init, login as the FACEBOOK_USER account, logout, Graph calls, share dialogs).
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using UnityEngine;

namespace Facebook.Unity
{
    public static class FB
    {
        static readonly List<KeyValuePair<int, Action>> _pending = new List<KeyValuePair<int, Action>>();
        static readonly Dictionary<string, List<string>> _achievements = new Dictionary<string, List<string>>();
        static int _frame;
        static string _userName;

        static FB()
        {
            EngineLoop.TweenUpdate += DeliverPending;
            EngineLoop.ResetEvent += Reset;
        }

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        public static void Init()
        {
            // Sets the flag at once and takes no callbacks, while the SDK's Init is asynchronous
            // and reports through an init callback.
            IsInitialized = true;
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback = null)
        {
            LogIn(permissions, callback);
        }

        public static void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback = null)
        {
            LogIn(permissions, callback);
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
            _userName = null;
        }

        // Answers the Graph paths the game asks for: /{id} or /me, /{id}/picture, /me/achievements (GET and POST).
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, WWWForm formData = null)
        {
            Answer(callback, Graph(query, method, formData));
        }

        public static void FeedShare(string toId = "", Uri link = null, string linkName = "", string linkCaption = "", string linkDescription = "", Uri picture = null, string mediaSource = "", FacebookDelegate<IShareResult> callback = null)
        {
            // Shows no share dialog and always reports success, unlike the SDK, where the user may
            // cancel or the share may fail.
            Console.Out.WriteLine("FB.FeedShare: toId=" + toId + " link=" + link + " linkName=" + linkName + " linkCaption=" + linkCaption
                + " linkDescription=" + linkDescription + " picture=" + picture + " mediaSource=" + mediaSource);
            Answer(callback, Succeeded(new Dictionary<string, object>()));
        }

        public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
        {
            // App requests work the same way here: they are printed, no dialog appears and success
            // is always reported.
            Console.Out.WriteLine("FB.AppRequest: message=" + message + " to=" + Join(to) + " filters=" + Join(filters) + " excludeIds=" + Join(excludeIds)
                + " maxRecipients=" + maxRecipients + " data=" + data + " title=" + title);
            Answer(callback, Succeeded(new Dictionary<string, object>()));
        }

        // FACEBOOK_USER ("id:name") names the account; unset, the login is cancelled. Permissions asked for add to those held.
        static void LogIn(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            string user = Environment.GetEnvironmentVariable("FACEBOOK_USER");
            // No login dialog appears, so the result depends only on FACEBOOK_USER, whereas the
            // SDK asks the person to sign in.
            Later(() =>
            {
                var result = new Result();
                if (string.IsNullOrEmpty(user))
                {
                    result.Cancelled = true;
                }
                else
                {
                    int colon = user.IndexOf(':');
                    string userId = colon >= 0 ? user.Substring(0, colon) : user;
                    _userName = colon >= 0 ? user.Substring(colon + 1) : user;
                    var current = AccessToken.CurrentAccessToken;
                    var granted = new List<string>();
                    if (current != null && current.UserId == userId) granted.AddRange(current.Permissions);
                    foreach (string permission in permissions)
                        if (!granted.Contains(permission)) granted.Add(permission);
                    // The token string is a fixed pattern built from the id, not a token issued by
                    // Facebook.
                    AccessToken.CurrentAccessToken = new AccessToken(userId, "token-" + userId, granted);
                }
                if (callback != null) callback(result);
            });
        }

        static Result Graph(string query, HttpMethod method, WWWForm formData)
        {
            var token = AccessToken.CurrentAccessToken;
            if (token == null) return Failed("Not logged in");
            string path = query.Split('?')[0].Trim('/');
            var parameters = ParseQuery(query.Contains("?") ? query.Substring(query.IndexOf('?') + 1) : "");
            string[] parts = path.Split('/');
            string id = parts[0] == "me" ? token.UserId : parts[0];

            if (parts.Length == 1 && method == HttpMethod.GET)
            {
                // Any id other than the signed-in one fails here, while the Graph API can answer
                // for other users.
                if (id != token.UserId) return Failed("Unknown user: " + id);
                return Succeeded(new Dictionary<string, object> { { "id", id }, { "name", _userName } });
            }
            if (parts.Length == 2 && parts[1] == "picture" && method == HttpMethod.GET)
            {
                int width, height;
                if (!int.TryParse(Get(parameters, "width"), out width)) width = 50;
                if (!int.TryParse(Get(parameters, "height"), out height)) height = width;
                var result = Succeeded(new Dictionary<string, object>());
                // The texture is blank and of the requested size, not the account's photo that the
                // Graph API returns.
                result.Texture = new Texture2D(width, height);
                return result;
            }
            if (parts.Length == 2 && parts[1] == "achievements" && id == token.UserId)
            {
                List<string> list;
                // Achievements are kept only in this process's memory and are cleared by Reset,
                // not stored by Facebook.
                if (!_achievements.TryGetValue(id, out list)) _achievements[id] = list = new List<string>();
                if (method == HttpMethod.POST)
                {
                    string achievement = formData != null ? Get(ParseQuery(Encoding.UTF8.GetString(formData.data)), "achievement") : null;
                    if (string.IsNullOrEmpty(achievement)) return Failed("Missing achievement");
                    if (!list.Contains(achievement)) list.Add(achievement);
                    return Succeeded(new Dictionary<string, object> { { "success", true } });
                }
                var data = new List<object>();
                foreach (string achievement in list)
                {
                    data.Add(new Dictionary<string, object>
                    {
                        { "data", new Dictionary<string, object> { { "achievement", new Dictionary<string, object> { { "id", achievement } } } } }
                    });
                }
                return Succeeded(new Dictionary<string, object> { { "data", data } });
            }
            return Failed("Unsupported " + method + " request: " + query);
        }

        static Result Succeeded(Dictionary<string, object> dictionary)
        {
            return new Result { ResultDictionary = dictionary };
        }

        static Result Failed(string error)
        {
            return new Result { Error = error };
        }

        static Dictionary<string, string> ParseQuery(string query)
        {
            var parameters = new Dictionary<string, string>();
            foreach (string pair in query.Split('&'))
            {
                if (pair.Length == 0) continue;
                int equals = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(equals < 0 ? pair : pair.Substring(0, equals));
                parameters[key] = equals < 0 ? "" : WebUtility.UrlDecode(pair.Substring(equals + 1));
            }
            return parameters;
        }

        static string Get(Dictionary<string, string> parameters, string key)
        {
            string value;
            return parameters.TryGetValue(key, out value) ? value : null;
        }

        static string Join<T>(IEnumerable<T> items)
        {
            return items == null ? "" : string.Join(",", items);
        }

        static void Answer<T>(FacebookDelegate<T> callback, T result) where T : IResult
        {
            if (callback != null) Later(() => callback(result));
        }

        // Callbacks arrive on a later frame, as the SDK answers asynchronously.
        static void Later(Action action)
        {
            _pending.Add(new KeyValuePair<int, Action>(_frame, action));
        }

        static void DeliverPending(float deltaTime, float unscaledDeltaTime)
        {
            foreach (var entry in _pending.ToArray())
            {
                if (entry.Key >= _frame) continue;
                _pending.Remove(entry);
                try
                {
                    entry.Value();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            _frame++;
        }

        static void Reset()
        {
            _pending.Clear();
            _achievements.Clear();
            AccessToken.CurrentAccessToken = null;
            _userName = null;
            IsInitialized = false;
        }
    }
}
