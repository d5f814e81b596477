// Stand-in for Facebook's Unity SDK (FB, FBResult, Facebook.FacebookDelegate / HttpMethod, FbDebug), as
// far as FacebookBinding calls it. There is no Facebook here: the SDK initialises, the player stays
// logged out, and a login, a Graph request or an app request is refused with an error result.
using UnityEngine;

namespace Facebook
{
    public delegate void FacebookDelegate(FBResult result);

    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public enum HttpMethod
    {
        GET,
        POST,
        DELETE
    }
}

/// <summary>The answer of a Facebook call: the response text, or the error.</summary>
public class FBResult
{
    public FBResult(string text, string error = null)
    {
        Text = text;
        Error = error;
    }

    public string Error { get; private set; }

    public string Text { get; private set; }

    /// <summary>The picture a picture request gave; none here.</summary>
    public Texture2D Texture { get; private set; }
}

public static class FB
{
    public const string NotAvailable = "Facebook is not available";

    public static string AppId
    {
        get { return string.Empty; }
    }

    /// <summary>Empty while logged out, as the SDK gives it.</summary>
    public static string UserId
    {
        get { return string.Empty; }
    }

    public static string AccessToken
    {
        get { return string.Empty; }
    }

    public static bool IsLoggedIn
    {
        get { return false; }
    }

    /// <summary>Initialises at once, logged out.</summary>
    public static void Init(Facebook.InitDelegate onInitComplete, Facebook.HideUnityDelegate onHideUnity = null, string authResponse = null)
    {
        if (onInitComplete != null)
        {
            onInitComplete();
        }
    }

    /// <summary>A login is refused: the callback gets an error and the player stays logged out.</summary>
    public static void Login(string scope = "", Facebook.FacebookDelegate callback = null)
    {
        Refuse("Login", callback);
    }

    public static void Logout()
    {
    }

    public static void API(string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback = null, WWWForm formData = null)
    {
        Refuse("API " + query, callback);
    }

    public static void AppRequest(
        string message, string[] to = null, string filters = "", string[] excludeIds = null, int? maxRecipients = null, string data = "", string title = "", Facebook.FacebookDelegate callback = null)
    {
        Refuse("AppRequest", callback);
    }

    public static void Feed(
        string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "", string picture = "")
    {
        Debug.Log("Facebook Feed refused: " + NotAvailable);
    }

    private static void Refuse(string call, Facebook.FacebookDelegate callback)
    {
        Debug.Log("Facebook " + call + " refused: " + NotAvailable);
        if (callback != null)
        {
            callback(new FBResult(string.Empty, NotAvailable));
        }
    }
}

/// <summary>The SDK's log: to the engine log.</summary>
public static class FbDebug
{
    public static void Log(string message)
    {
        Debug.Log(message);
    }

    public static void Error(string message)
    {
        Debug.LogError(message);
    }
}
