// Stand-in for the Facebook SDK for Unity: the signed-in account's access token.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public class AccessToken
    {
        internal AccessToken(string userId, string tokenString, IEnumerable<string> permissions)
        {
            UserId = userId;
            TokenString = tokenString;
            Permissions = permissions;
        }

        // null while nobody is signed in.
        public static AccessToken CurrentAccessToken { get; internal set; }

        public string UserId { get; private set; }
        public string TokenString { get; private set; }
        public IEnumerable<string> Permissions { get; private set; }
    }
}
