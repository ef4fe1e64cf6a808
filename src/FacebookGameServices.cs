/*
 * Connects the game to Facebook login, the Graph API and a game server for leaderboards, and
 * reports outcomes through static events. Login asks for friends access first, then for publishing
 * rights, and once a user is logged in it loads that user's profile, which score posting later
 * needs for the user's name. Profile pictures are fetched at a fixed size and kept in a small
 * static cache that is destroyed on every scene load. Achievements are read from and posted to the
 * Graph API, and compared with the game's local achievement list to find completed ones not yet
 * published. Score requests run as coroutines on the single surviving instance, so the leaderboard
 * calls do nothing when no instance exists.
 */
using Facebook.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MiniJSON;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

using Debug = UnityEngine.Debug;

/// <summary>
/// Holds the id and name parsed from a Graph API user response; OnGetUserInfoCompleted leaves
/// either one null when the response lacks it.
/// </summary>
[Serializable]
public class FacebookUser
{
    public string id;
    public string name;
   
    /// <summary>
    /// Excluded from serialization, so only id and name are written.
    /// </summary>
    [NonSerialized]
    public Texture pictureTexture;
}

public class FacebookGameServicesManager : Singleton<FacebookGameServicesManager>
{
    private const string Permission_PublishActions = "publish_actions";
    private const string Permission_UserFriends = "user_friends";

    /// <summary>
    /// Upper bound on cached pictures: once it is reached, new pictures are still handed to callers
    /// but not cached, and a value of zero or less turns caching off.
    /// </summary>
    private static readonly int PictureCacheSize = 20;

    /// <summary>
    /// Set only when a loaded profile's id matches the logged-in user's id; PostScore and
    /// PostArenaScore refuse to run while it is null.
    /// </summary>
    public static FacebookUser currentFacebookUser { get; private set; }
    /// <summary>
    /// Null until a Graph API fetch succeeds, and reset to null when one fails;
    /// AddPublishedUserAchievement can also create it.
    /// </summary>
    public static List<FacebookAchievement> userAchievements { get; private set; }

    /// <summary>
    /// Profiles keyed by user id, filled by each successful user info request and emptied on every
    /// scene load.
    /// </summary>
    private static Dictionary<string, FacebookUser> facebookUserInfoLookup = new Dictionary<string, FacebookUser>();

    /// <summary>
    /// Every cached texture, kept so ClearUserPictureCache can destroy them all;
    /// userPictureCacheLookup maps each texture's name, which is the user id, to the texture.
    /// </summary>
    private static List<Texture2D> userPictureCache = new List<Texture2D>();
    private static Dictionary<string, Texture2D> userPictureCacheLookup = new Dictionary<string, Texture2D>();

    /// <summary>
    /// Raised from SDK callbacks or coroutines when each request ends; a failure is reported as
    /// false or null rather than skipped.
    /// </summary>
    public static event System.Action<bool> LoginCompletedEvent;
    public static event System.Action<FacebookUser> UserInfoLoadedEvent;
    public static event System.Action<List<FacebookAchievement>> GetUserAchievementsCompletedEvent;
    public static event System.Action<bool, string> PostUserAchievementCompletedEvent;
    public static event System.Action<bool> PostScoreCompletedEvent;
    public static event System.Action<List<ScoreInfo>> GetScoresCompletedEvent;
    #region Awake

    private void Awake()
    {
        // Any later copy destroys itself and returns before subscribing, so only one instance
        // handles scene loads and runs coroutines.
        if (FacebookGameServicesManager.instance != null && FacebookGameServicesManager.instance != this)
        {
            Destroy(gameObject);
            return;
        }

        // Skipped when the SDK was already initialized, so Init is not called twice.
        if (!FB.IsInitialized)
        {
            FB.Init();
        }

        // Keeps the instance across scenes, since the coroutines started by the leaderboard calls
        // run on it.
        DontDestroyOnLoad(gameObject);

        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    private void OnDestroy()
    {
        // Only the surviving instance subscribed in Awake, so a destroyed duplicate has nothing to
        // remove.
        if (this == FacebookGameServicesManager.instance)
        {
            SceneManager.sceneLoaded -= OnSceneLoaded;
        }
    }

    /// <summary>
    /// Profiles and pictures last one scene: on each load the cached textures are destroyed, so any
    /// texture taken from the cache becomes a destroyed object.
    /// </summary>
    private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        facebookUserInfoLookup.Clear();
        ClearUserPictureCache();
    }

    #endregion

    #region Login

    /// <summary>
    /// Checks the login first so the current access token is only read while a user is logged in.
    /// </summary>
    public static bool HasPublishPermission()
    {
        if (!IsLoggedIn())
        {
            return false;
        }

        return AccessToken.CurrentAccessToken.Permissions.Contains(Permission_PublishActions);
    }

    /// <summary>
    /// Starts the two-step login: read permission first, then publish permission if it is still
    /// missing; LoginCompletedEvent fires once at the end of either path.
    /// </summary>
    public static void Login()
    {
        LoginWithReadPermission();
    }

    /// <summary>
    /// Reports whether a user is now logged in, not whether each permission was granted; when
    /// logged in it also requests the user's profile.
    /// </summary>
    private static void OnLoginCompleted()
    {
        if (LoginCompletedEvent != null)
        {
            LoginCompletedEvent(IsLoggedIn());
        }

        if (IsLoggedIn())
        {
            GetCurrentUserInfo();
        }
    }

    private static void LoginWithReadPermission()
    {
        var permissions = new string[] { Permission_UserFriends };
        FB.LogInWithReadPermissions(permissions, OnLogInWithReadPermissionsCompleted);
    }

    /// <summary>
    /// The result object is ignored and the login state is read directly; a logged-in user without
    /// publish_actions goes on to the publish request, anything else finishes here.
    /// </summary>
    private static void OnLogInWithReadPermissionsCompleted(ILoginResult result)
    {
        if (IsLoggedIn() && !HasPublishPermission())
        {
            LoginWithPublishPermission();
        }
        else
        {
            OnLoginCompleted();
        }
    }

    private static void LoginWithPublishPermission()
    {
        var permissions = new string[] { Permission_PublishActions };
        FB.LogInWithPublishPermissions(permissions, OnLogInWithPublishPermissionsCompleted);
    }

    /// <summary>
    /// Finishes the same way whether or not publish permission was granted.
    /// </summary>
    private static void OnLogInWithPublishPermissionsCompleted(ILoginResult result)
    {
        OnLoginCompleted();
    }

    #endregion

    #region Logout

    public static bool IsLoggedIn()
    {
        return FB.IsLoggedIn;
    }

    public static void LogOut()
    {
        FB.LogOut();
    }

    #endregion

    #region User Info

    /// <summary>
    /// Null when logged out; otherwise the id from the current access token.
    /// </summary>
    public static string GetUserId()
    {
        if (!IsLoggedIn())
        {
            return null;
        }

        return AccessToken.CurrentAccessToken.UserId;
    }

    public static void GetCurrentUserInfo()
    {
        if (!IsLoggedIn())
        {
            return;
        }

        // Requests the profile at "/<id>"; the response goes to the same handler that GetUserInfo
        // uses.
        FB.API("/" + GetUserId(), HttpMethod.GET, OnGetUserInfoCompleted);
    }

    /// <summary>
    /// Sent even when logged out, and the result is raised through UserInfoLoadedEvent just like
    /// the current user's, so listeners must compare ids to tell them apart.
    /// </summary>
    public static void GetUserInfo(string userId)
    {
        FB.API("/" + userId, HttpMethod.GET, OnGetUserInfoCompleted);
    }

    private static void OnGetUserInfoCompleted(IGraphResult result)
    {
        FacebookUser info = null;

        // A cancelled or failed request leaves info null, and the event still fires with null.
        if (!string.IsNullOrEmpty(result.Error) || result.Cancelled)
        {
            Debug.LogWarning("Get user info failed: " + result.Error);
        }
        else
        {
            // Missing keys leave id or name null; the profile is stored in the lookup only when it
            // has an id.
            info = new FacebookUser();
            var data = result.ResultDictionary;

            if (data != null)
            {
                Facebook.Unity.Utilities.TryGetValue(data, "id", out info.id);
                Facebook.Unity.Utilities.TryGetValue(data, "name", out info.name);
            }

            if (!string.IsNullOrEmpty(info.id))
            {
                facebookUserInfoLookup[info.id] = info;
            }

            // Makes this the current user only when the id matches the token's user id, so
            // profiles requested for other users do not replace it.
            if (info.id == GetUserId())
            {
                currentFacebookUser = info;
            }
        }

        if (UserInfoLoadedEvent != null)
        {
            UserInfoLoadedEvent(info);
        }
    }

    #endregion

    #region User Picture

    /// <summary>
    /// Requested width and height in pixels, giving for example
    /// "/42/picture?width=128&amp;height=128" for user 42.
    /// </summary>
    private static readonly int UserPictureSize = 128;

    public static void LoadUserPicture(string userId, Action<Texture2D> completionHandler)
    {
        string graphPath = string.Format("/{0}/picture?width={1}&height={2}", userId, UserPictureSize, UserPictureSize);

        // The lambda captures userId, since the Graph result alone does not say whose picture it
        // is.
        FB.API(graphPath, HttpMethod.GET, result => { OnLoadUserPictureCompleted(userId, result, completionHandler); }); 
    }

    private static void OnLoadUserPictureCompleted(string userId, IGraphResult result, Action<Texture2D> completionHandler)
    {

        // With no handler the result is dropped without being cached.
        if(completionHandler == null)
        {
            return;
        }

        if (!string.IsNullOrEmpty(result.Error) || result.Cancelled)
        {
            completionHandler(null);
            return;
        }

        Texture2D texture = result.Texture;

        if(texture != null)
        {
            // A texture that TextureUtility rejects is destroyed, and the handler gets null
            // instead.
            if(TextureUtility.IsInvalidWWWTexture(texture))
            {
                Destroy(texture);
                texture = null;
            }
            else
            {
                // Naming the texture after the user is what lets the cache key it by texture.name.
                texture.name = userId;

                CacheUserPicture(texture);
            }
        }

        // A cached texture belongs to the cache and is destroyed at the next scene load or when it
        // is replaced; one left uncached because the cache was full stays with the caller.
        completionHandler(texture);
    }

    /// <summary>
    /// Returns null when no picture is cached for the user; a null userId makes the dictionary
    /// throw.
    /// </summary>
    public static Texture2D GetCachedUserPicture(string userId)
    {
        Texture2D texture = null;

        userPictureCacheLookup.TryGetValue(userId, out texture);

        return texture;
    }

    private static void CacheUserPicture(Texture2D texture)
    {
        if (PictureCacheSize <= 0)
        {
            return;
        }

        // The size check comes before replacement, so once 20 pictures are cached even a newer
        // picture for an already cached user is not stored, and the old one stays.
        if (userPictureCache.Count >= PictureCacheSize)
        {
            return;
        }

        // The new texture joins the list before the old one for the same user is destroyed;
        // DestroyCachedPictureTexture removes only the old reference from the list, and the lookup
        // then points at the new one.
        if (!userPictureCache.Contains(texture))
        {
            userPictureCache.Add(texture);
        }

        if (userPictureCacheLookup.ContainsKey(texture.name))
        {
            DestroyCachedPictureTexture(userPictureCacheLookup[texture.name]);
        }

        userPictureCacheLookup[texture.name] = texture;
    }

    public static void ClearUserPictureCache()
    {
        for (int i = 0; i < userPictureCache.Count; i++)
        {
            // Unity's overloaded null check skips textures already destroyed elsewhere.
            if (userPictureCache[i] != null)
            {
                Destroy(userPictureCache[i]);
            }
        }

        userPictureCache.Clear();
        userPictureCacheLookup.Clear();
    }

    /// <summary>
    /// Uses texture.name as the lookup key, so the name must still be the user id it was given when
    /// it was cached.
    /// </summary>
    public static void DestroyCachedPictureTexture(Texture2D texture)
    {
        userPictureCache.Remove(texture);
        userPictureCacheLookup.Remove(texture.name);

        Destroy(texture);
    }

    #endregion

    #region Achievement

    public static void GetUserAchievements()
    {
        // Requests at most 100 achievements and does not follow any further pages.
        FB.API("/me/achievements?limit=100", HttpMethod.GET, OnGetUserAchievementsCompleted);
    }

    private static void OnGetUserAchievementsCompleted(IGraphResult result)
    {
        // Cleared first, so a failed request leaves null, meaning not loaded, while success gives
        // a list that may be empty.
        userAchievements = null;

        if (!string.IsNullOrEmpty(result.Error) || result.Cancelled)
        {
            Debug.LogWarning("Get user achievements failed: " + result.Error);
        }
        else
        {
            Debug.Log("Get user achievements succeeded.");

            userAchievements = new List<FacebookAchievement>();
            
            var data = result.ResultDictionary;
            // Walks data[], then entry.data.achievement.id; for example
            // {"data":[{"data":{"achievement":{"id":"7"}}}]} yields one achievement with id "7",
            // and entries of any other shape are skipped without error.
            if (data != null && data.ContainsKey("data"))
            {
                var achievementList = data["data"] as List<object>;
                if (achievementList != null)
                {
                    foreach (object obj in achievementList)
                    {
                        var achievement = obj as Dictionary<string, object>;
                        if (achievement != null && achievement.ContainsKey("data"))
                        {
                            var achievementData = achievement["data"] as Dictionary<string, object>;
                            if (achievementData != null && achievementData.ContainsKey("achievement"))
                            {
                                var achievementInfo = achievementData["achievement"] as Dictionary<string, object>;
                                if (achievementInfo != null)
                                {
                                    var newAchievement = new FacebookAchievement();

                                    Facebook.Unity.Utilities.TryGetValue(achievementInfo, "id", out newAchievement.id);

                                    userAchievements.Add(newAchievement);
                                    Debug.Log("User achievement: " + newAchievement.id);
                                }

                            }
                        }
                    }
                }

            }
        }

        if (GetUserAchievementsCompletedEvent != null)
        {
            GetUserAchievementsCompletedEvent(userAchievements);
        }
    }

    public static void PostUserAchievement(string facebookAchievementId)
    {
        Debug.Log("Post achievement: " + facebookAchievementId);

        var formData = new WWWForm();

        formData.AddField("achievement", facebookAchievementId);

        // The closure carries the id to the handler. The local list is not updated here; callers
        // use AddPublishedUserAchievement for that.
        FB.API("/me/achievements", HttpMethod.POST, (IGraphResult result) => { OnPostUserAchievementCompleted(result, facebookAchievementId); }, formData);
    }

    private static void OnPostUserAchievementCompleted(IGraphResult result, string facebookAchievementId)
    {
        bool isSucceeded = false;

        if (!string.IsNullOrEmpty(result.Error) || result.Cancelled)
        {
            Debug.LogWarning("Post achievement failed: " + result.Error);
        }
        else
        {
            Debug.Log("Post achievement succeeded.");
            isSucceeded = true;
        }

        if (PostUserAchievementCompletedEvent != null)
        {
            PostUserAchievementCompletedEvent(isSucceeded, facebookAchievementId);
        }
    }

    /// <summary>
    /// Returns false both when achievements are not loaded and when the id is not among them,
    /// matching on the Facebook id from the local achievement data.
    /// </summary>
    public static bool IsAchievementCompletedByCurrentUser(AchievementId id)
    {
        if (userAchievements == null)
        {
			return false;
        }

        AchievementData achievementData = AchievementManager.GetAchievementData(id);

        foreach (FacebookAchievement achievement in userAchievements)
        {
            if (achievement.id == achievementData.facebookId)
            {
				return true;
            }
        }

		return false;
    }

    /// <summary>
    /// Creates the list if needed, which makes it count as loaded for the other achievement checks;
    /// an id already present is ignored.
    /// </summary>
    public static void AddPublishedUserAchievement(string id)
    {
        if (userAchievements == null)
        {
            userAchievements = new List<FacebookAchievement>();
        }

        for (int i = 0; i < userAchievements.Count; i++)
        {
            if (userAchievements[i].id == id)
            {
                return;
            }
        }

        var achievement = new FacebookAchievement();

        achievement.id = id;
        userAchievements.Add(achievement);
    }

    /// <summary>
    /// Returns null when achievements are not loaded. Otherwise it lists each locally completed
    /// achievement whose Facebook id the user does not have yet; for example, with A and B
    /// completed locally and only A's id fetched, the result holds B's id.
    /// </summary>
    public static List<FacebookAchievement> GetUnpublishedUserAchievements()
    {
        if (userAchievements == null)
        {
            return null;
        }

        List<FacebookAchievement> result = new List<FacebookAchievement>();

        foreach (AchievementData achievementData in AchievementManager.achievementDataList)
        {
            bool foundAchievement = false;
                
            for (int j = 0; j < userAchievements.Count; j++)
            { 
                FacebookAchievement achievement = userAchievements[j];

                if (achievement.id == achievementData.facebookId)
                {
                    foundAchievement = true;
                    break;
                }
            }

            if (!foundAchievement)
            {
                if (AchievementManager.IsAchievementCompleted(achievementData.id))
                {
                    FacebookAchievement achievement = new FacebookAchievement();

                    achievement.id = achievementData.facebookId;
                    result.Add(achievement);
                }
            }
        }

        return result;
    }

    #endregion

    #region Leaderboard

    /// <summary>
    /// Needs a logged-in user and a loaded profile, because the server form includes the user's
    /// name.
    /// </summary>
    public static void PostScore(int score, LeaderboardType type)
    {
        if (!IsLoggedIn())
        {
            Debug.Log("Cannot post score: Not logged in.");
            return;
        }

        if (currentFacebookUser == null)
        {
            Debug.Log("Cannot post score: Current user info not loaded.");
            return;
        }

        PostScore(GetUserId(), currentFacebookUser.name, score, type);
    }

    public static void PostScore(string userId, string userName, int score, LeaderboardType type)
    {
        // Coroutines need the live instance; without one the request is dropped without any event.
        if (instance == null)
            return;

        instance.StartCoroutine(instance.PostingScore(userId, userName, score, type));
    }

    private IEnumerator PostingScore(string userId, string userName, int score, LeaderboardType type)
    {
        string url = GameServerAPI.PostScoreUrl;
        var formData = new WWWForm();

        // Sent as POST form fields; the leaderboard type goes as its integer value, and the access
        // token goes as an empty string when there is none.
        formData.AddField("user_id", userId);
        formData.AddField("user_name", userName);
        formData.AddField("scores", score);
        formData.AddField("leaderboard_id", (int)type);

        string accessToken = string.Empty;
        if (AccessToken.CurrentAccessToken != null)
        {
            accessToken = AccessToken.CurrentAccessToken.TokenString;
        }

        formData.AddField("access_token", accessToken);

        bool isSucceeded = false;
        
        using (WWW www = new WWW(url, formData))
        {
            yield return www;

            // Success requires a JSON object whose "success" value parses as a boolean true; a
            // network error, any other JSON or a missing key all give false.
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogWarning("Post score failed: " + www.error);
            }
            else
            {
                Debug.Log(www.text);

                var data = Json.Deserialize(www.text) as Dictionary<string, object>;

                if (data != null)
                {
                    if (data.ContainsKey("success"))
                    {
                        bool.TryParse(data["success"].ToString(), out isSucceeded);
                    }
                }
            }
        }

        OnPostScoreCompleted(isSucceeded);
    }

    public static void PostArenaScore(CharacterId characterId, ArenaId arenaId, int playerLevel, int score)
    {
        if (!IsLoggedIn())
        {
            Debug.Log("Cannot post score: Not logged in.");
            return;
        }

        if (currentFacebookUser == null)
        {
            Debug.Log("Cannot post score: Current user info not loaded.");
            return;
        }

        PostArenaScore(GetUserId(), currentFacebookUser.name, characterId, arenaId, playerLevel, score);
    }

    public static void PostArenaScore(string userId, string userName, CharacterId characterId, ArenaId arenaId, int playerLevel, int score)
    {
        if (instance == null)
            return;

        instance.StartCoroutine(instance.PostingArenaScore(userId, userName, characterId, arenaId, playerLevel, score));
    }

    private IEnumerator PostingArenaScore(string userId, string userName, CharacterId characterId, ArenaId arenaId, int playerLevel, int score)
    {
        // All values go in the URL: the user id and name are escaped, while the enums are
        // formatted by name.
        string url = string.Format(GameServerAPI.PostArenaScoreUrlFormat, WWWHelper.EscapeURL(userId), WWWHelper.EscapeURL(userName), characterId, arenaId, playerLevel, score);

        bool isSucceeded = false;
        // A form with one placeholder field makes WWW send a POST with a non-empty body instead of
        // a GET.
        var form = new WWWForm();
        form.AddField("Dummy", string.Empty);
        using (WWW www = new WWW(url, form))
        {
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogWarning("Post score failed: " + www.error);
            }
            else
            {
                Debug.Log(www.text);
                var data = Json.Deserialize(www.text) as Dictionary<string, object>;
                if (data != null)
                {
                    if (data.ContainsKey("success"))
                    {
                        bool.TryParse(data["success"].ToString(), out isSucceeded);
                    }
                }
            }
        }

        OnPostScoreCompleted(isSucceeded);
    }

    /// <summary>
    /// Shared by both score posts, so listeners cannot tell a leaderboard post from an arena post.
    /// </summary>
    private static void OnPostScoreCompleted(bool result)
    {
        if (PostScoreCompletedEvent != null)
        {
            PostScoreCompletedEvent(result);
        }
        Debug.Log("Post score completed:" + result);
    }

    public static void GetScores(LeaderboardType type)
    {
        if (!IsLoggedIn())
        {
            Debug.Log("Cannot get scores: Not logged in.");
            return;
        }

        GetScores(GetUserId(), type);
    }

    public static void GetScores(string userId, LeaderboardType type)
    {
        if (instance == null)
            return;

        instance.StartCoroutine(instance.GettingScores(userId, type));
    }

    private IEnumerator GettingScores(string userId, LeaderboardType type)
    {
        // Builds "<GetScoresUrl>/<userId>/<type as int>", for example ".../42/2".
        string url = GameServerAPI.GetScoresUrl;
        url = url + "/" + userId;
        url = url + "/" + (int)type;

        List<ScoreInfo> scoreList = null;

        // No form is attached, so this is a GET request.
        using (WWW www = new WWW(url))
        {
            yield return www;

            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogWarning("Get scores failed: " + www.error);
            }
            else
            {
                var data = Json.Deserialize(www.text) as List<object>;
                if (data != null)
                {
                    scoreList = new List<ScoreInfo>();

                    foreach (object obj in data)
                    {
                        var scoreData = obj as Dictionary<string, object>;

                        // Stops at the first element that is not an object, dropping it and
                        // everything after it.
                        if (scoreData == null)
                        {
                            break;
                        }

                        var scoreInfo = new ScoreInfo();

                        Facebook.Unity.Utilities.TryGetValue(scoreData, "fb_id", out scoreInfo.userId);
                        Facebook.Unity.Utilities.TryGetValue(scoreData, "fb_name", out scoreInfo.userName);

                        // Missing keys leave score or rank at 0.
                        if (scoreData.ContainsKey("scores"))
                        {
                            int.TryParse(scoreData["scores"].ToString(), out scoreInfo.score);
                        }

                        if (scoreData.ContainsKey("rank"))
                        {
                            int.TryParse(scoreData["rank"].ToString(), out scoreInfo.rank);
                        }

                        scoreList.Add(scoreInfo);
                    }

                }

            }
        }

        // Server ranks are replaced by position after a stable descending sort by score: scores
        // 50, 90, 70 become 90 rank 1, 70 rank 2, 50 rank 3, and tied scores keep server order
        // with consecutive ranks. A failed request passes null on.
        List<ScoreInfo> sortedScoreList = null;
        
        if(scoreList != null)
        {
            sortedScoreList = scoreList.OrderByDescending(i => i.score).ToList();

            for (int i = 0; i < sortedScoreList.Count; i++)
            {
                sortedScoreList[i].rank = (i + 1);
            }
        }

        OnGetScoresCompleted(sortedScoreList);
    }

    public static void GetArenaScores(ArenaId arenaId)
    {
        if (!IsLoggedIn())
        {
            Debug.Log("Cannot get scores: Not logged in.");
            return;
        }

        GetArenaScores(GetUserId(), arenaId);
    }

    public static void GetArenaScores(string userId, ArenaId arenaId)
    {
        if (instance == null)
            return;

        instance.StartCoroutine(instance.GettingArenaScores(userId, arenaId));
    }

    private IEnumerator GettingArenaScores(string userId, ArenaId arenaId)
    {
        // The enum is formatted by name, and userId goes in as given.
        string url = string.Format(GameServerAPI.GetArenaScoresUrlFormat, userId, arenaId);
        List<ScoreInfo> scoreList = null;
        var form = new WWWForm();
        form.AddField("Dummy", string.Empty);
        using (WWW www = new WWW(url, form))
        {
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogWarning("Get scores failed: " + www.error);
            }
            else
            {
                var data = Json.Deserialize(www.text) as List<object>;
                if (data != null)
                {
                    scoreList = new List<ScoreInfo>();
                    List<string> idList = new List<string>();

                    foreach (object obj in data)
                    {
                        var scoreData = obj as Dictionary<string, object>;
                        if (scoreData == null)
                        {
                            break;
                        }

                        // Items are ArenaScoreInfo but stored as ScoreInfo; listeners must cast to
                        // read level, arena and character.
                        var scoreInfo = new ArenaScoreInfo();

                        Facebook.Unity.Utilities.TryGetValue(scoreData, "user_id", out scoreInfo.userId);
                        Facebook.Unity.Utilities.TryGetValue(scoreData, "user_name", out scoreInfo.userName);

                        if (scoreData.ContainsKey("score"))
                        {
                            int.TryParse(scoreData["score"].ToString(), out scoreInfo.score);
                        }

                        // A JSON null rank is skipped, because calling ToString on it would throw.
                        if (scoreData.ContainsKey("rank") && scoreData["rank"] != null)
                        {
                            int.TryParse(scoreData["rank"].ToString(), out scoreInfo.rank);
                        }

                        if (scoreData.ContainsKey("player_level"))
                        {
                            int.TryParse(scoreData["player_level"].ToString(), out scoreInfo.playerLevel);
                        }

                        if (scoreData.ContainsKey("arena_id"))
                        {
                            string arenaIdStr = scoreData["arena_id"].ToString();

                            // Enum.IsDefined with a string matches member names only, so a numeric
                            // id such as "2" leaves the default value.
                            if (Enum.IsDefined(typeof(ArenaId), arenaIdStr))
                            {
                                scoreInfo.arenaId = (ArenaId)Enum.Parse(typeof(ArenaId), arenaIdStr);
                            }
                        }

                        if (scoreData.ContainsKey("character_id"))
                        {
                            string characterIdStr = scoreData["character_id"].ToString();

                            if (Enum.IsDefined(typeof(CharacterId), characterIdStr))
                            {
                                scoreInfo.characterId =
                                    (CharacterId)Enum.Parse(typeof(CharacterId), characterIdStr);
                            }
                        }

                        // Keeps the first entry for each user and drops entries without a user_id;
                        // server order and ranks are kept, unlike in GettingScores.
                        if (scoreInfo.userId != null && !idList.Contains(scoreInfo.userId))
                        {
                            scoreList.Add(scoreInfo);
                            idList.Add(scoreInfo.userId);
                        }
                    }

                }

            }
        }

        OnGetScoresCompleted(scoreList);
    }

    private static void OnGetScoresCompleted(List<ScoreInfo> result)
    {
        if (GetScoresCompletedEvent != null)
        {
            GetScoresCompletedEvent(result);
        }

        Debug.Log("Get scores completed: " + ((result != null) ? result.Count.ToString() : "null"));
    }

    /// <summary>
    /// False when logged out; otherwise compares the entry's id with the token's user id.
    /// </summary>
    public static bool IsCurrentUserScore(ScoreInfo scoreInfo)
    {
        if (!IsLoggedIn())
        {
            return false;
        }

        return scoreInfo.userId == GetUserId();
    }

    #endregion
}
