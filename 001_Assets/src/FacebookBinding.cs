using Assets.Scripts.Localization;
using Plugins.GameCenter;
using Prime31;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Тут сильно допилена реализация но она не должна давать ошибок, та которая старая могла причинять много
/// проблем. Проблемы описаны в
/// https://github.com/facebook/react-native-fbsdk/issues/20
/// </summary>
public class FacebookBinding
{
    /// <summary>
    /// Текст заголовка который выводится в виджет запроса
    /// </summary>
    public static string FriendSelectorTitle = string.Empty;

    /// <summary>
    /// Сообщение (приглашение) приходящее другу. Если "data" указан, но не полное сообщение, то
    /// для получения дополнительных данных, Я предлагаю использовать Dialogs.Apprequests() 
    /// SDK вместо этой механики.
    /// </summary>
    public static string FriendSelectorMessage = string.Empty;

    /// <summary>
    /// Ограничение фильтрующий друзей.
    /// "app_non_users" - сообщение показаные только тем пользователям которые не инсталированы
    /// "app_users" показаны только тем пользователям которые инсталированы
    /// "all" - показыватт все вне зависимости от статуса инсталяции
    /// </summary>
    public static string FriendSelectorFilters = "[\"all\",\"app_users\",\"app_non_users\"]";

    /// <summary>
    /// Дополниьельная информация передаваемая тому игроку который открывает игру по ссылки.
    /// Убедитесь что длинна меньше 255. Любой SON  может быть послан после сериализации.
    /// </summary>
    public static string FriendSelectorData = "{}";

    /// <summary>
    /// Определяет кому не отправлять сообщения (приглашения). This should be a comma-separated list of user ID values.
    /// </summary>
    public static string FriendSelectorExcludeIds = string.Empty;

    /// <summary>
    /// Максимальное количество людей по запросу Social Action
    /// </summary>
    public static string FriendSelectorMax = string.Empty;

    /// <summary>
    /// Текст заголовка
    /// </summary>
    public string DirectRequestTitle = string.Empty;

    /// <summary>
    /// Текст сообщения
    /// </summary>
    public string DirectRequestMessage = "Herp";

    /// <summary>
    /// Id пользователей через запятую, кому послать
    /// </summary>
    public string DirectRequestTo = string.Empty;

    /// <summary>
    /// Возвращает прилоение используемое плюгином
    /// </summary>
    public static string AppId
    {
        get
        {
            return FB.AppId;
        }
    }

    /// <summary>
    /// Плюгин возвращает Id пользователя если он залогинился в фейсбуке, null если нет
    /// </summary>
    public static string UserId
    {
        get
        {
            return FB.UserId;
        }
    }

    /// <summary>
    /// Null until the first successful avatar fetch.
    /// </summary>
    private static Texture2D userAvatarTexture = null;

    public static Texture2D UserAvatarTexture
    {
        get
        {
            return userAvatarTexture;
        }
    }

    /// <summary>
    /// Возвращает токен доступа который используется для залогинившегося пользователя
    /// </summary>
    public static string AccessToken
    {
        get
        {
            return FB.AccessToken;
        }
    }

    /// <summary>
    /// Простой метод определяющий залогинися ли пользователь в фейсбуке
    /// </summary>
    public static bool IsLoggedIn
    {
        get
        {
            return FB.IsLoggedIn;
        }
    }

    public static bool IsInit { get; private set; }

    public static bool IsPostingScreenOnFacebook { get; set; }

    /// <summary>
    /// Хз зачем но должно работать.
    /// Цепоска: инициализация ФБ -> Пользователь логиниться -> (Проверочный запрос) -> вывод меню игры.
    /// http://developers.facebook.com/docs/getting-started/facebook-sdk-for-unity/
    /// </summary>
    /// <param name="callBackFunction"></param>
    public static void Init(Delegates.DelegateWithoutParameters callBackFunction = null)
    {
        if (!IsInit)
        {
            FB.Init(() =>
            {
                OnInitComplete();
                if (callBackFunction != null)
                    callBackFunction();
                // Runs after the caller's callback. It does nothing if the player is not logged in
                // yet.
                GetProfileAvatar("me",86,86, UserAvatarCallback);
            },
            OnHideUnity);
        }
    }

    private static void OnInitComplete()
    {
        FbDebug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
        // IsInit becomes true only when the SDK reports completion, not when Init is called.
        IsInit = true;
    }

    private static void OnHideUnity(bool isGameShown)
    {
        FbDebug.Log("Is game showing? " + isGameShown);
    }

    /// <summary>
    /// Вход в свой аккаунт фейсбука
    /// </summary>
    /// <param name="callBackFunction"></param>
    /// <param name="scope">"" - works for simple reading of user's public profile and friends list</param>
    public static void Login(Delegates.DelegateWithoutParameters callBackFunction, string scope = "")
    {
        FB.Login(scope, (result) =>
        {
            LoginCallback(result);
            // This is invoked without a null check, so callers must pass a delegate. It runs
            // whether the login succeeded, failed or was cancelled.
            callBackFunction();
            // Fetches the avatar again so that UserAvatarTexture follows the account that just
            // logged in.
            GetProfileAvatar("me", 86, 86, UserAvatarCallback);
        });
    }

    /// <summary>
    /// Выход из своего аккаунта фейсбука
    /// </summary>
    public static void Logout()
    {
        FB.Logout();
    }

    private static void LoginCallback(FBResult result)
    {
        if (result.Error != null)
        {
            FbDebug.Log("LoginCallback() Error Response=" + result.Error);
        }
        else if (!FB.IsLoggedIn)
        {
            // A result with no error that leaves the player logged out is treated as a cancel.
            FbDebug.Log("LoginCallback() Login cancelled by Player " + result.Error);
        }
        Debug.Log("FB My Debug is login = " + FB.IsLoggedIn + "result="+ result.Text);
    }
    /// <summary>
    /// user_friends is only available for Scrum, Turn Based and Challenge App 
    /// More info was here
    /// https://developers.facebook.com/docs/graph-api/reference/user/friends/
    /// </summary>
    /// <param name="getFrendsResult"></param>
    public static void GetFriendIdsFromFacebook(Facebook.FacebookDelegate getFrendsResult)
    {
        if (FB.IsLoggedIn)
        {
            // Only ids are requested. When the player is not logged in, the callback is never
            // called.
            FB.API("/me/friends?fields=id", Facebook.HttpMethod.GET, getFrendsResult);
        }
    }

    /// <summary>
    /// Deserializes the json facebook response contains Ids
    /// </summary>
    /// <param name="response">Response.</param>
    public static List<string> DeserializeJSONFriendIds(string response)
    {
        var responseObject = response.dictionaryFromJson();
        var listIds = new List<string>();
        if ((responseObject != null) && (responseObject.ContainsKey("data")))
        {
            // Expects "data" to be a list of objects, each with an "id". If parsing yields null or
            // there is no "data" key, the result is an empty list.
            var objects = (List<object>)responseObject["data"];
            foreach (var e in objects)
            {
                listIds.Add(((Dictionary<string, object>)e)["id"].ToString());
            }
        }
        return listIds;
    }

    /// <summary>
    /// Все подключеные или даже случайно показваемые (но не запрошенные) чоловеки добаляются в дружки в гейм центре
    /// </summary>
    public static void AddFacebookFrendsToFrends()
    {
        // Friends are fetched only when there is a game center user to add them to.
        if (LorroBexCenterManager.MineUser != null)
            GetFriendIdsFromFacebook(LorroBexCenterManager.AddFacebookFrendsToGameCenter);
    }

    /// <summary>
    /// Как работает app_request: http://developers.facebook.com/docs/games/requests/v2.0
    /// Создание приглашения для друга используя запрос в приложении: http://developers.facebook.com/docs/games/requests/v2.0#appprompt
    /// SelectableFriendsWithPaging example: http://developers.facebook.com/docs/graph-api/reference/v2.2/user/invitable_friends
    /// </summary>
    /// <param name="friendSelectorCallBack"></param>
    public static void AppRequest(Facebook.FacebookDelegate friendSelectorCallBack)
    {
        int? maxRecipients = null;

        if (FriendSelectorMax != string.Empty)
        {
            try
            {
                // A value that does not parse is logged, and no recipient limit is sent.
                maxRecipients = int.Parse(FriendSelectorMax);
            }
            catch (System.Exception ex)
            {
                FbDebug.Log("AppRequest()" + ex.Message);
            }
        }

        // An empty string sends no exclusion list. "1,2" becomes {"1","2"}.
        var excludeIds = FriendSelectorExcludeIds == string.Empty ? null : FriendSelectorExcludeIds.Split(',');

        var filters = FriendSelectorFilters;
        FB.AppRequest
            (
            FriendSelectorMessage,
            null,
            filters,
            excludeIds,
            maxRecipients,
            FriendSelectorData,
            FriendSelectorTitle,
            friendSelectorCallBack
            );
    }

    /// <summary>
    /// Запрос друга для игры, может быть вывден через FB.AppRequest if you supply "to"
    /// </summary>
    public void ShowDirectRequest(Facebook.FacebookDelegate directRequestCallBack)
    {
        // A direct request needs at least one recipient. An empty list throws before the SDK is
        // called.
        if (DirectRequestTo == string.Empty)
            throw new System.ArgumentException("\"To Comma Ids\" must be specificed", "to");

        // "1,2" becomes {"1","2"} as the recipients. Filters and data are sent empty.
        FB.AppRequest(DirectRequestMessage, DirectRequestTo.Split(','), string.Empty, null, null, string.Empty, DirectRequestTitle, directRequestCallBack);
    }

    public static void PurchaseProduct(string productIdentifier)
    {

    }

    /// <summary>
    /// Profile picture is publicly viewable in all situations!
    /// If the user has granted user_friends or friends_about_me permission to your game, they will
    /// be able to see the picture for any of their friends
    /// </summary>
    /// <param name="facebookId">FacebookID or 'me'</param>
    /// <param name="width">Если не указано то Native image size (50 x 50)</param>
    /// <param name="height">Если не указано то Native image size (50 x 50)</param>
    /// <param name="profileAvatarCallback"></param>
    public static void GetProfileAvatar(string facebookId, int? width = null, int? height = null, Facebook.FacebookDelegate profileAvatarCallback = null)
    {
        // When the player is not logged in, no request is made and the callback is never called.
        if (FB.IsLoggedIn)
        {
            string pictureUrl = GetPictureUrl(facebookId, width, height);
            FB.API(pictureUrl, Facebook.HttpMethod.GET, profileAvatarCallback);
        }
    }

    /// <summary>
    /// Возвращает ссылку на картинку. Поддерживает задание ширины и высоты картинки
    /// </summary>
    /// <param name="facebookId">FacebookID or 'me'</param>
    /// <param name="width"></param>
    /// <param name="height"></param>
    /// <param name="type">'small', 'normal', 'album', 'large', or 'square'</param>
    /// <returns></returns>
    public static string GetPictureUrl(string facebookId, int? width = null, int? height = null, string type = null)
    {
        string url = string.Format("/{0}/picture", facebookId);
        string pictureSizeParam = (width != null) ? "&width=" + width.ToString() : string.Empty;
        pictureSizeParam += (height != null) ? "&height=" + height.ToString() : string.Empty;
        pictureSizeParam += (type != null) ? "&type=" + type : string.Empty;
        if (!string.Empty.Equals(pictureSizeParam))
        {
            // Every parameter starts with '&', so a leading "g" keeps the query well formed. For
            // example, ("me", 86, 86) gives "/me/picture?g&width=86&height=86", and with no size
            // or type it gives just "/me/picture".
            url += "?g" + pictureSizeParam;
        }
        return url;
    }

    /// <summary>
    /// Facebook Documentation - Profile:
    /// http://developers.facebook.com/docs/reference/api/user/ 
    /// </summary>
    private static void GetProfileInfo()
    {
        if (FB.IsLoggedIn)
        {
            FB.API("/me", Facebook.HttpMethod.GET, ProfileInfoCallback);
        }
    }

    private static void ProfileInfoCallback(FBResult result)
    {
    }

    /// <summary>
    /// Запрос аватара друга или пользователя
    /// </summary>
    /// <param name="result"></param>
    private static void UserAvatarCallback(FBResult result)
    {
        if (result.Error != null)
        {
            FbDebug.Error(result.Error);
            return;
        }
        // The texture is replaced only on success. After an error the previous avatar stays.
        userAvatarTexture = result.Texture;
    }

    /// <summary>
    /// Fills the texture with color, example of color: Color(0, 0, 0, 0.25f)
    /// </summary>
    /// <param name="texture">Texture.</param>
    /// <param name="color">Color.</param>
    public static void FillTextureWithColor(Texture2D texture, Color color)
    {
        // Overwrites every pixel. The texture must be readable, or Unity refuses GetPixels.
        var tmpColors = texture.GetPixels();
        for (var i = 0; i < tmpColors.Length; i++)
            tmpColors[i] = color;
        texture.SetPixels(tmpColors);
        texture.Apply();
    }

    public static IEnumerator LoadFacebookAvatar(string url, Texture2D texture)
    {
        var wwwForm = new WWW(url);
        yield return wwwForm;

        // When the download fails, the texture is left untouched.
        if (wwwForm.error == null)
            wwwForm.LoadImageIntoTexture(texture);
    }

    public static IEnumerator PostCurrentScreenOnFacebook(string caption)
    {
        if (IsLoggedIn && !IsPostingScreenOnFacebook)
        {
            // The flag is set here, before the coroutine runs, so a second call in the same frame
            // is refused. It is cleared only in OnFacebookScreenPosted.
            IsPostingScreenOnFacebook = true;
            return TakeAndPublishScreenshot(caption);
        }
        // The caller gets null when the player is not logged in or a post is already in progress.
        return null;
    }

    public static void PostRoundResultOnFacebook()
    {
        var postRoutine = FacebookBinding.PostCurrentScreenOnFacebook(
            LocalizationManager.ToLocalizedString(LocalizationKey.WhatABattle));
        if (postRoutine != null)
            CommonGameObject.Instance.StartCoroutine(postRoutine);
    }

    /// <summary>
    /// Отослать скриншот на сервер Facebook
    /// </summary>
    /// <param name="caption"></param>
    /// <returns></returns>
    private static IEnumerator TakeAndPublishScreenshot(string caption)
    {
        //цепляем момент после выполнения Fixed обновления и пр.
        //если не использовать этот яд, то обзод лага за такой вызов = скриншот из за переключения 4 фреймов
        yield return new WaitForEndOfFrame();

        // ReadPixels copies from the current render target. It needs the frame to be fully drawn,
        // which the wait above ensures. The texture matches the screen size and has no mipmaps.
        var photoTexture2D = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        photoTexture2D.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, false);
        photoTexture2D.Apply();

        var bytesOfScreenshot = photoTexture2D.EncodeToPNG();

        var wwwForm = new WWWForm();
        // The upload uses the Graph API photo fields: "image" carries the PNG and "message"
        // carries the caption.
        wwwForm.AddBinaryData("image", bytesOfScreenshot, "Screenshot.png");
        wwwForm.AddField("message", caption);

        FB.API("me/photos", Facebook.HttpMethod.POST, OnFacebookScreenPosted, wwwForm);
    }

    private static void OnFacebookScreenPosted(object imageId)
    {
        // Cleared on every callback, whether or not the upload succeeded, so a failed post does
        // not block later posts.
        IsPostingScreenOnFacebook = false;
    }

    /// <summary>
    /// Вызывает переданную делегату функцию при получении всех необходимых разрешений
    /// </summary>
    /// <param name="actionFunction"></param>
    /// <param name="requiredPermissions"></param>
    public static void DoActionWithRequiredPermissions(Delegates.DelegateWithoutParameters actionFunction, string requiredPermissions)
    {
        // A null action returns before any request is made, so no login prompt appears for
        // nothing.
        if (actionFunction == null)
            return;
        if (FB.IsLoggedIn)
        {
            FB.API("me/permissions", Facebook.HttpMethod.GET, (result) =>
            {
                // An empty result means every required permission is already granted.
                var ungrantedPermissions = PermissionsCallback(requiredPermissions, result);
                if (string.IsNullOrEmpty(ungrantedPermissions))
                {
                    actionFunction.Invoke();
                }
                else if (ungrantedPermissions != "Error")
                {
                    // Asks only for the missing permissions, then reads the permissions again. The
                    // action runs only if nothing is missing now. There is no second prompt, so
                    // the player is asked at most once per call.
                    FB.Login(ungrantedPermissions, (loginResult) =>
                    {
                        FB.API("me/permissions", Facebook.HttpMethod.GET, (permissionsResult) =>
                        {
                            ungrantedPermissions = PermissionsCallback(requiredPermissions, permissionsResult);
                            if (string.IsNullOrEmpty(ungrantedPermissions))
                                actionFunction.Invoke();
                        });
                    });
                }
            });
        }
    }

    /// <summary>
    /// Анализ разрешений
    /// </summary>
    /// <param name="result"></param>
    private static string PermissionsCallback(string requiredPermissions, FBResult result)
    {
        string ungrantedPermissions = string.Empty;

        if (result.Error != null)
        {
            Debug.Log("GetPermissionsCallBack() Error Response:\n" + result.Error);
            // "Error" is a marker string, not a permission. DoActionWithRequiredPermissions checks
            // for it so that it does not ask for a new login after a failed request.
            ungrantedPermissions = "Error";
        }
        else
        {
            var arrayOfRequiredPermissions = requiredPermissions.Split(',');
            var notGrantedPermissions = new List<string>();
            var responseObject = result.Text.dictionaryFromJson();
            if (responseObject != null && responseObject.ContainsKey("data"))
            {
                var entries = responseObject["data"] as List<object>;
                if (entries != null)
                {
                    foreach (var e in entries)
                    {
                        var entry = e as Dictionary<string, object>;
                        if (entry != null && entry.ContainsKey("permission") && entry.ContainsKey("status")
                            && entry["status"] != null && entry["status"].ToString() != "granted")
                            notGrantedPermissions.Add(entry["permission"].ToString());
                    }
                }
            }
            foreach (var requiredPermission in arrayOfRequiredPermissions)
            {
                if (!result.Text.Contains(requiredPermission) || notGrantedPermissions.Contains(requiredPermission))
                {
                    // Builds a comma-separated list of missing permissions. For example, required
                    // "publish_actions,user_friends" with a response naming only user_friends
                    // returns "publish_actions". A permission counts as granted when its name
                    // appears in the response text and it is not listed with a non-granted status.
                    ungrantedPermissions = string.Format("{0}{1}{2}", ungrantedPermissions, string.IsNullOrEmpty(ungrantedPermissions) ? string.Empty : ",", requiredPermission);
                }
            }
        }
        return ungrantedPermissions;
    }

    public static void Feed()
    {
        // Does nothing when the player is not logged in.
        if (FB.IsLoggedIn)
            FB.Feed(
                string.Empty,
                "http://www.game.example",
                LocalizationManager.ToLocalizedString(LocalizationKey.ChaosName),
                string.Empty,
                LocalizationManager.ToLocalizedString(LocalizationKey.ChaosDescription),
                "http://server.game.example/images/facebook.png");
    }

    public static string GetUrl(string fbUserId)
    {
        // There is no scheme. For example, "123" gives "facebook.com/123".
        return string.Format("facebook.com/{0}", fbUserId);
    }

}
