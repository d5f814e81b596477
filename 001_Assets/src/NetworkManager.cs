/*
 * Connects a Unity game to its backend and keeps the shared network state in static members. A
 * background thread queues a ping request whose reply is matched by prefix against a command
 * table; the handlers update connectivity, the update path, news, prices, ban flags and a
 * downloadable hangar object. Store receipts are sent with a public RSA key generated in Awake,
 * and the reply is decrypted with the matching private key and an AES key carried inside it.
 * Receipts and in-game purchases are saved to disk first, then resent from files on frame-ticked
 * timers until the server confirms them. Awake must run before any instance-based helper, because
 * coroutines run on the single stored instance.
 */
#region Usings

using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.Network;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.Utils.Purchases;
using Assets.Scripts.World.Players.PilotData;
using Irrelevant.Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.Utils.Network;
using Plugins.LorroBexCenter.Web;
using Plugins.GameCenter;
using Plugins.GameCenter.Web;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using TournamentUtils.Models;
using UnityEngine;

#endregion

/// <summary>
/// Awake stores the one instance used to start coroutines and keeps it alive across scene loads, so
/// the static state below lives for the whole process.
/// </summary>
public class NetworkManager : UnityBehaviour
{
	#region Static Fields

	/// <summary>
	/// XML form of the RSA key pair created in GenerateRSAKeys, including the private part;
	/// RsaDecrypt uses it to unwrap the AES key of a validation reply.
	/// </summary>
	public static string PrivateRsaParameters;

	/// <summary>
	/// Public half of the same pair, sent with each receipt in CheckPurchases so the server can
	/// encrypt its reply for this run only.
	/// </summary>
	public static string PublicRsaParameters;

	#endregion

	#region Fields

	/// <summary>
	/// Maps reply prefixes to handlers. No key is a prefix of another, so the first-match lookup in
	/// CheckPingCommands does not depend on the dictionary's enumeration order.
	/// </summary>
	private static readonly Dictionary<string, Action<string>> PingCommands;

	/// <summary>
	/// Runs ValidateAdjournedPurchases each time it fires; Update ticks it only while
	/// purchasesTimerIsStart is true.
	/// </summary>
	private static readonly ActionTimer<object> PurchasesTimer;

	/// <summary>
	/// Resends saved in-game purchases; Update ticks it only while inGamePurchasesTimerIsStart is
	/// true, which RunOrStopInGamePurchaseTimer sets from whether the offline folder holds files.
	/// </summary>
	private static readonly ActionTimer<object> InGamePurchasesTimer;

	/// <summary>
	/// Set by the NEWS reply; once true, later pings stop asking the server for news.
	/// </summary>
	private static bool isLastNewsLoaded;

	/// <summary>
	/// Highest hangar version already requested, so the same or an older version is not downloaded
	/// again.
	/// </summary>
	private static int loadedHangarObjectVersion;

	private static bool purchasesTimerIsStart;

	private static bool inGamePurchasesTimerIsStart;

	/// <summary>
	/// Non-null while a check thread is alive, which makes CheckInternetAvailability drop further
	/// calls; the thread clears it as its last step.
	/// </summary>
	private static Thread threadCheckInternetAvailability;

	private float timer;

	#endregion

	#region Constructors and Destructors

	static NetworkManager()
	{
		// Each handler receives the whole reply text; those with a payload strip their "KEY:"
		// prefix with Replace to get it.
		PingCommands = new Dictionary<string, Action<string>>
		               {
			               {
				               "SUCCESS", pingResult =>
					                          {
						                          IsInternetAvailable = true;
						                          // An empty UpdatePath lets JoinGame join a room
						                          // instead of opening the update link.
						                          UpdatePath = string.Empty;
						                          LorroBexCenterManager.UpdateMineUserInfo(true);
					                          }
			               },
			               {
				               "UPDATEPATH", pingResult =>
					                             {
						                             IsInternetAvailable = true;
						                             // For example "UPDATEPATH:abc" leaves "abc", which
						                             // JoinGame will open in place of joining.
						                             UpdatePath = pingResult.Replace(string.Format("{0}:", "UPDATEPATH"), string.Empty);
					                             }
			               },
			               {
				               "NEEDTORESTORE", pingResult =>
					                                {
						                                IsInternetAvailable = true;
						                                UpdatePath = string.Empty;
						                                PlayerProfileHelper.RestoreProfile(false, true);
					                                }
			               },
			               {
				               "NEWS", pingResult =>
					                       {
						                       isLastNewsLoaded = true;
						                       IsInternetAvailable = true;
						                       UpdatePath = string.Empty;
						                       LorroBexCenterManager.UpdateMineUserInfo(true);
						                       string newLastNews = pingResult.Replace(string.Format("{0}:", "NEWS"), string.Empty);
						                       // News is acted on only when it differs from the
						                       // text stored in the local profile, so the same news
						                       // does not trigger a price reload again after a
						                       // restart.
						                       if (!string.IsNullOrEmpty(newLastNews) && LastNews != newLastNews)
						                       {
							                       LastNews = newLastNews;
							                       PriceManager.QueuePricesReloading();
							                       GuiMenuTournamentNotification.AkcijaMessage = newLastNews;
						                       }
					                       }
			               },
			               {
				               "PRICES", (pingResult) =>
					                         {
						                         IsInternetAvailable = true;
						                         UpdatePath = string.Empty;
						                         string prices = pingResult.Replace(string.Format("{0}:", "PRICES"), string.Empty);
						                         // Prices must be applied before BadPing and the
						                         // hangar version are read back from PriceManager; a
						                         // version of zero or less means no hangar object.
						                         PriceManager.SetPrices(prices);
						                         BadPing = PriceManager.GetBadPing();
						                         int hangarObjectVersion = PriceManager.GetHangarObjectVersion();
						                         if (hangarObjectVersion > 0)
						                         {
							                         LoadHangarObject(hangarObjectVersion);
						                         }
					                         }
			               },
			               {
				               "BLOCKED", (pingResult) =>
					                          {
						                          // Leaving IsInternetAvailable false also makes
						                          // OnEndPingHandler take its offline branch. The
						                          // alert text is a fixed localized message; the
						                          // payload only decides whether the alert is shown.
						                          IsInternetAvailable = false;
						                          UpdatePath = string.Empty;
						                          string message = pingResult.Replace(string.Format("{0}:", "BLOCKED"), string.Empty);
						                          if (!string.IsNullOrEmpty(message))
						                          {
							                          AlertHelper.AddAlertWindow(
								                          LocalizationManager.ToLocalizedString(LocalizationKey.Notification),
								                          LocalizationManager.ToLocalizedString(LocalizationKey.ProfileBannedMessage));
						                          }
					                          }
			               },
			               {
				               "CHATBLOCKED", delegate
					                              {
						                              // Only ever set to true in this class, so the flag
						                              // stays on for the rest of the process.
						                              IsChatBlocked = true;
					                              }
			               }
		               };
		// Both timers exist from class load but do nothing until Update ticks them.
		PurchasesTimer = new ActionTimer<object>(ValidateAdjournedPurchases, 60f);
		InGamePurchasesTimer = new ActionTimer<object>(LogOfflineInGamePurchaseOnServer, 80f);
	}

	#endregion

	#region Public Properties

	/// <summary>
	/// Ping limit compared with PhotonNetwork.GetPing in JoinGame; set in Start and again by every
	/// PRICES reply.
	/// </summary>
	public static int BadPing { get; private set; }

	public static bool CanCreateOnlineGame { get; private set; }

	public static bool CanJoinMultiplayer
	{
		get
		{
			return PhotonNetwork.connected;
		}
	}

	public static TournamentGame CurrentTournamentGame { get; private set; }

	public static GameObject HangarObject { get; private set; }

	public static bool IsChatBlocked { get; private set; }

	public static bool IsConnectedToTournamentServer
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Result of the last backend exchange, unlike IsNetworkAvailable, which only reflects device
	/// reachability.
	/// </summary>
	public static bool IsInternetAvailable { get; private set; }

	public static bool IsNetworkAvailable
	{
		get
		{
			return iPhoneSettings.internetReachability != iPhoneNetworkReachability.NotReachable;
		}
	}

	public static string LastClientIpAddress
	{
		get
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Created in Init, so it is null until Start has run.
	/// </summary>
	public static Stack<string> LastErrors { get; private set; }

	/// <summary>
	/// When non-empty, JoinGame opens this link instead of joining a game.
	/// </summary>
	public static string UpdatePath { get; private set; }

	#endregion

	#region Properties

	private static NetworkManager Instance { get; set; }

	/// <summary>
	/// Backed by the locally stored profile, so the last seen news survives restarts.
	/// </summary>
	private static string LastNews
	{
		get
		{
			return ProfileDataLocal.ProfileData.LastReadNews;
		}

		set
		{
			ProfileDataLocal.ProfileData.LastReadNews = value;
		}
	}

	#endregion

	#region Public Methods and Operators

	public static void LoadAssetBundle<TAssetObject>(string url, string assetName, int version, Action<TAssetObject> onAssetLoaded)
		where TAssetObject : UnityEngine.Object
	{
		// Same as the overload below, with no error callback.
		LoadAssetBundle(url, assetName, version, onAssetLoaded, null);
	}

	public static void LoadAssetBundle<TAssetObject>(
		string url, string assetName, int version, Action<TAssetObject> onAssetLoaded, Action<string> onAssetLoadingError)
		where TAssetObject : UnityEngine.Object
	{
		// Before Awake there is no instance to run the coroutine, so the load is only logged and
		// neither callback runs.
		if (Instance != null)
		{
			Instance.StartCoroutine(Instance.DownloadAssetBundle(url, assetName, version, onAssetLoaded, onAssetLoadingError));
		}
		else
		{
			Debug.LogError("LoadAssetBundle failed because WebController is not initialized");
		}
	}

	public static void CheckAdjournedPurchases()
	{
	}

	/// <summary>
	/// At most one check runs at a time; calls made while the thread is alive are dropped, not
	/// queued. The user id is read here, on the calling thread, and passed to the worker.
	/// </summary>
	public static void CheckInternetAvailability(int timeoutSeconds)
	{
		object[] parameters = new object[] { timeoutSeconds, Profile.UserId };
		if (threadCheckInternetAvailability == null)
		{
			threadCheckInternetAvailability = new Thread(DoCheckInternetAvailability);
			threadCheckInternetAvailability.Start(parameters);
		}
	}

	public static void CheckPurchases(
		string receipt, 
		EndWwwRequestHandler onEndValidationPurchaseHandler, 
		bool needSaveToFile, 
		string fileName, 
		string productIdentifier)
	{
		if (IsNetworkAvailable)
		{
			// Cleared while this request is in flight, so the adjourned-purchase timer does not
			// fire a second validation meanwhile.
			purchasesTimerIsStart = false;
			try
			{
				if (PublicRsaParameters.Length > 0)
				{
					// Copies the raw UTF-16 code units of the XML string, two bytes per char in
					// machine byte order, so a 400-char key string becomes 800 bytes before
					// Base64.
					byte[] publicRsaParametersBytes = new byte[PublicRsaParameters.Length * sizeof(char)];
					Buffer.BlockCopy(PublicRsaParameters.ToCharArray(), 0, publicRsaParametersBytes, 0, publicRsaParametersBytes.Length);
					if (needSaveToFile)
					{
						// The caller's fileName is replaced by a UTC timestamp accurate to the
						// second, and the file is saved as "receipts" plus that stamp; the same
						// stamp is sent as FN below.
						fileName = DateTime.UtcNow.ToString("dd_MM_HH_mm_ss");
						// The file holds the product id, the separator and the receipt.
						// ValidateAdjournedPurchases and CheckValidationPurchaseResponse both read
						// it only when the split yields exactly two parts.
						string purchasesInfo = string.Format("{0}{1}{2}", productIdentifier, unchecked((char)8195), receipt);
						SaveRecieptToFile(purchasesInfo, string.Format("receipts{0}", fileName));
					}

					WebRequestManager.AddWebRequest(
						string.Format(
							"http://game-backend.example/PurchaseValidator.ashx{0}", 
							string.Format(
								"?Receipt={0}&Public={1}&PID={2}&PN={3}&FN={4}", 
								receipt, 
								Convert.ToBase64String(publicRsaParametersBytes), 
								Convert.ToBase64String(Encoding.UTF8.GetBytes(Options.DeviceUniqueId)), 
								Convert.ToBase64String(Encoding.UTF8.GetBytes(Profile.Pilot.Name)), 
								Convert.ToBase64String(Encoding.UTF8.GetBytes(fileName)))), 
						string.Format("{0}|{1}|{2}|{3}", (int)Options.GameVersionTypeByBundle, Options.Version, Options.DeviceUniqueId, (int)Version.Device), 
						20, 
						onEndValidationPurchaseHandler);
				}
				else
				{
					Debug.Log("Invalid PublicRsaParameters");
				}
			}
			catch
			{
				// Any failure while building or queueing the request, including a null key before
				// Awake, marks the connection as unavailable.
				CheckAdjournedPurchases();
				IsInternetAvailable = false;
			}
		}
		else
		{
			IsInternetAvailable = false;
		}
	}

	public static void SaveInGamePurchaseInfo(
		string product, 
		int costInGold, 
		bool autoBuy, 
		bool needSaveToFile, 
		string fileName = "", 
		bool isMobilePayment = false, 
		string mobilePaymentCode = "")
	{
		// The purchase is written to disk before any send, so it survives a failed request and can
		// be resent by the timer.
		if (needSaveToFile)
		{
			// For product "p", cost 50 and autoBuy true the file text is "p", separator, "50",
			// separator, "1"; LogOfflineInGamePurchaseOnServer expects exactly these three parts.
			string inGamePurchasesInfo = string.Format("{0}{1}{2}{3}{4}", product, unchecked((char)8195), costInGold, unchecked((char)8195), autoBuy ? "1" : "0");
			// Millisecond timestamp with a "purchase" prefix; this name is sent as FN, and the
			// server echoes it back in a "Success" reply so the matching file can be deleted.
			fileName = string.Format("purchase{0}", DateTime.UtcNow.ToString("ddMMHHmmssfff"));
			LogInGamePurchaseInFile(inGamePurchasesInfo, fileName);
		}

		if (IsNetworkAvailable)
		{
			// Paused while the request is in flight; OnEndSaveInGamePurchaseInfoHandler decides
			// again from the files left on disk.
			inGamePurchasesTimerIsStart = false;
			try
			{
				WebRequestManager.AddWebRequest(
					string.Format(
						"http://game-backend.example/SaveInGamePurchaseInfo.ashx"
						+ string.Format(
							"?PID={0}&PN={1}&Prd={2}&FN={3}&Pr={4}&AB={5}&Mp={6}&Mpc={7}", 
							Convert.ToBase64String(Encoding.UTF8.GetBytes(Options.DeviceUniqueId)), 
							Convert.ToBase64String(Encoding.UTF8.GetBytes(Profile.Pilot.Name)), 
							Convert.ToBase64String(Encoding.UTF8.GetBytes(product)), 
							Convert.ToBase64String(Encoding.UTF8.GetBytes(fileName)), 
							costInGold, 
							autoBuy ? "1" : "0", 
							isMobilePayment ? "1" : "0", 
							Convert.ToBase64String(Encoding.UTF8.GetBytes(mobilePaymentCode))), 
						string.Empty), 
					string.Format("{0}|{1}|{2}|{3}", (int)Options.GameVersionTypeByBundle, Options.Version, Options.DeviceUniqueId, (int)Version.Device), 
					20, 
					OnEndSaveInGamePurchaseInfoHandler);
			}
			catch
			{
				IsInternetAvailable = false;
				// Re-reads the offline folder so the resend timer runs while any saved purchase
				// remains.
				RunOrStopInGamePurchaseTimer();
			}
		}
		else
		{
			IsInternetAvailable = false;
			RunOrStopInGamePurchaseTimer();
		}
	}

	public static VerificationPurchaseResult CheckValidationPurchaseResponse(string response)
	{
		VerificationPurchaseResult result;
		// The reply is Base64 text of the layout unpacked in DecryptPurchasesResponce, whose
		// result is JSON for VerificationPurchaseResult.
		byte[] resultByte = Convert.FromBase64String(response);
		string resultString = DecryptPurchasesResponce(resultByte);
		result = JsonUtils.DeserializeJson<VerificationPurchaseResult>(resultString);

		// check payment data exsits in purchases recived from user during not-network server
		if (result.Status != (int)VerificationPurchaseState.Error)
		{
			// The server's FileName is the timestamp sent as FN, so adding "receipts" rebuilds the
			// name SaveRecieptToFile used.
			string fileNameWithExtension = GetFullReceiptFilePathWithNameAndExtension(string.Format("receipts{0}", result.FileName));
			if (FileWrapper.Exists(fileNameWithExtension))
			{
				byte[] fileContent = FileWrapper.ReadAllBytes(fileNameWithExtension);
				string[] infos = Encoding.UTF8.GetString(fileContent).Split(unchecked((char)8195));
				string clearProductId = string.Empty;
				// A file that does not split into exactly two parts gives no product id and is
				// left on disk.
				if (infos.Length == 2)
				{
					clearProductId = infos[0].TrimStart(' ').TrimEnd(' ');
				}

				if (!string.IsNullOrEmpty(clearProductId))
				{
					// replace productId from resultString by one from file
					if (string.IsNullOrEmpty(result.ProductId))
					{
						result.ProductId = clearProductId;
					}
					else if (!string.Equals(result.ProductId.ToLower(), clearProductId.ToLower()))
					{
						result.Status = (int)VerificationPurchaseState.Fake;
						result.ProductId = clearProductId;
					}

					// Deleted only after a product id was read, so a matched receipt is not
					// validated again by the timer.
					FileWrapper.Delete(fileNameWithExtension);
				}
			}
		}

		return result;
	}

	public static void ConnectTournament(TournamentGame tournamentGame)
	{
		// Does nothing unless both the game and its server are set; the room name passed is a
		// fixed string.
		if (tournamentGame != null && tournamentGame.Server != null)
		{
			CurrentTournamentGame = tournamentGame;
			PhotonNetworkManager.JoinTournamentGame("TOURNAMENT_ROOM_NAME");
		}
	}

	public static bool CreateServer(ServerType serverType, ServerInformation serverInformation)
	{
		// Server types other than Personal and GameCenter create nothing, and the method returns
		// true in every case.
		switch (serverType)
		{
			case ServerType.Personal:
				PhotonNetworkManager.CreatePersonalGame(serverInformation);
				break;

			case ServerType.GameCenter:
				PhotonNetworkManager.CreateGameCenterGame(serverInformation);
				break;
		}

		return true;
	}

	public static string DecryptPurchasesResponce(byte[] resultByte)
	{
		// Layout: byte 0 holds the length N of the RSA block, bytes 1..N are that block, the rest
		// is AES ciphertext. A 300-byte reply starting with 128 gives a 128-byte RSA block and 171
		// bytes of ciphertext.
		byte[] aesSenderByte = new byte[resultByte[0]];
		Buffer.BlockCopy(resultByte, 1, aesSenderByte, 0, aesSenderByte.Length);
		byte[] datalByte = new byte[(resultByte.Length - aesSenderByte.Length) - 1];
		Buffer.BlockCopy(resultByte, aesSenderByte.Length + 1, datalByte, 0, datalByte.Length);

		// rad AES key & IV
		byte[] rsaAesKeyByte = RsaDecrypt(aesSenderByte);
		// The decrypted RSA block repeats the pattern: its first byte is the key length K, then K
		// key bytes, then the IV. For 49 bytes starting with 32 this gives a 32-byte key and a
		// 16-byte IV. A null from RsaDecrypt throws here, which callers catch.
		byte[] aesKeyByte = new byte[rsaAesKeyByte[0]];

		Buffer.BlockCopy(rsaAesKeyByte, 1, aesKeyByte, 0, aesKeyByte.Length);
		int ivLength = rsaAesKeyByte.Length - 1 - aesKeyByte.Length;
		byte[] ivByte = new byte[ivLength];
		Buffer.BlockCopy(rsaAesKeyByte, aesKeyByte.Length + 1, ivByte, 0, ivByte.Length);

		string resultString = DecryptStringFromBytes(datalByte, aesKeyByte, ivByte);
		return resultString;
	}

	public static void DoCheckChatBanned()
	{
		// Uses the ping endpoint with no query and the user id in the header; the reply goes
		// through OnEndPingHandler, so a CHATBLOCKED reply sets IsChatBlocked.
		if (IsNetworkAvailable)
		{
			try
			{
				WebRequestManager.AddWebRequest(
					"http://game-backend.example/LastVersion.ashx", 
					string.Format("{0}|{1}|{2}|{3}|{4}", (int)Options.GameVersionTypeByBundle, Options.Version, Options.DeviceUniqueId, (int)Version.Device, Profile.UserId), 
					20, 
					OnEndPingHandler);
			}
			catch
			{
				IsInternetAvailable = false;
			}
		}
	}

	public static TournamentUtils.Models.Region GetCurrentTournamentRegion()
	{
		// Standalone builds always use the Test region; US maps to US and every other region to
		// EU.
		if (Version.IsStandalone)
		{
			return TournamentUtils.Models.Region.Test;
		}

		switch (Profile.ProfileData.RegionalServerType)
		{
			case CloudServerRegion.US:
				return TournamentUtils.Models.Region.US;
			case CloudServerRegion.EU:
			case CloudServerRegion.Asia:
			case CloudServerRegion.Japan:
				return TournamentUtils.Models.Region.EU;
			default:
				return TournamentUtils.Models.Region.EU;
		}
	}

	public static string GetFullReceiptFilePathWithNameAndExtension(string fileName)
	{
		string receiptDirectoryPath = GetRecieptDirectoryFullPath();
		string pathWithFilenameAndExtension = string.Format("{0}/{1}.txt", receiptDirectoryPath, fileName);
		return pathWithFilenameAndExtension;
	}

	/// <summary>
	/// Creates the base and receipts folders on demand, so callers can read or write files there
	/// straight away.
	/// </summary>
	public static string GetRecieptDirectoryFullPath()
	{
		string directoryFullPath = RecommendedApplicationsHelper.GetDirectoryFullPath();
		if (!DirectoryWrapper.Exists(directoryFullPath))
		{
			DirectoryWrapper.CreateDirectory(directoryFullPath);
		}

		string receiptDirectoryPath = string.Format("{0}/receipts", directoryFullPath);
		if (!DirectoryWrapper.Exists(receiptDirectoryPath))
		{
			DirectoryWrapper.CreateDirectory(receiptDirectoryPath);
		}

		return receiptDirectoryPath;
	}

	public static void JoinGame(ServerType serverType, ServerInformation serverInformation)
	{
		// The ping limit is checked before the update path, so a slow connection only shows an
		// alert with the current ping.
		if (PhotonNetwork.GetPing() > BadPing)
		{
			AlertHelper.AddAlertWindow(
				LocalizationManager.ToLocalizedString(LocalizationKey.Notification), string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.BadPing), PhotonNetwork.GetPing()));
		}
		else if (string.IsNullOrEmpty(UpdatePath))
		{
			switch (serverType)
			{
				case ServerType.General:
					PhotonNetworkManager.JoinRandomGame();
					break;
				case ServerType.Personal:
					PhotonNetworkManager.JoinPersonGame(serverInformation.RoomName);
					break;
				case ServerType.GameCenter:
					PhotonNetworkManager.JoinGameCenterGame(serverInformation.RoomName);
					break;
			}
		}
		else
		{
			OpenUrl(UpdatePath);
		}
	}

	public static void OpenUrl(string url)
	{
		// Web builds call an OpenUrl function on the hosting page instead of Application.OpenURL.
		if (Version.IsWeb)
		{
			Application.ExternalCall("OpenUrl", url);
		}
		else
		{
			Application.OpenURL(url);
		}
	}

	/// <summary>
	///   RSA decryption
	/// </summary>
	/// <param name="dataToEncrypt">
	///   Byte data to decrypt
	/// </param>
	public static byte[] RsaDecrypt(byte[] dataToEncrypt)
	{
		// Works only with the private key made in this run's Awake, so replies encrypted for an
		// earlier run's public key fail. The false argument selects PKCS#1 v1.5 padding instead of
		// OAEP; on a CryptographicException the method returns null.
		try
		{
			byte[] decryptedData;
			using (var rsa = new RSACryptoServiceProvider())
			{
				rsa.FromXmlString(PrivateRsaParameters);
				decryptedData = rsa.Decrypt(dataToEncrypt, false);
			}

			return decryptedData;
		}
		catch (CryptographicException e)
		{
			Console.WriteLine(e.ToString());

			return null;
		}
	}

	public static void SendChatComplaint(string userId, string message)
	{
		string requestString = string.Format("{0}|{1}|{2}", userId, message, Profile.UserId);
		// Pipe-joined body of target user, message and sender; the reply goes to
		// OnEndChatComplaintHandler.
		WebRequestManager.AddWebRequest("http://game-backend.example/ComplaintChat.ashx", requestString, 20, OnEndChatComplaintHandler);
	}

	public static void StartLoadingFileFromWebToDisk(string url, string filePath, Action downloadCompleteAction, Action<string> downloadError = null)
	{
		// Requires Awake to have set Instance.
		Instance.StartCoroutine(Instance.LoadFileFromWebToDisk(url, filePath, downloadCompleteAction, downloadError));
	}

	public static void StartLoadingFileFromWebToDisk(
		string url, string filePath, bool isFacebookPicture = false, FacebookAvatar user = null, Action<FacebookAvatar> onFacebookAvatarLoaded = null)
	{
		// Requires Awake to have set Instance; the Facebook fields matter only when
		// isFacebookPicture is true.
		Instance.StartCoroutine(Instance.LoadFacebookFileFromWebToDisk(url, filePath, isFacebookPicture, user, onFacebookAvatarLoaded));
	}

	public static void onEndValidationAdjournedPurchaseHandler(WwwRequest sender, string result)
	{
		// A Fake result reverses the purchase through StoreKitManager and shows a notice; any
		// decryption or parsing error is only logged.
		try
		{
			VerificationPurchaseResult purchase = CheckValidationPurchaseResponse(result);
			if (purchase.Status == (int)VerificationPurchaseState.Fake)
			{
				StoreKitManager.DoDecreasePurchases(purchase.ProductId);
				AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.InvalidPurchase), false, 0f, true);
			}
		}
		catch
		{
			Debug.Log("Verification Server Error");
		}
		finally
		{
			CheckAdjournedPurchases();
		}
	}

	#endregion

	#region Methods

	protected override void Awake()
	{
		// Instance is set before anything else so coroutine helpers work from the first frame.
		Instance = this;
		DontDestroyOnLoad(this);
		// Keys must exist before any receipt is sent, since CheckPurchases reads
		// PublicRsaParameters.
		GenerateRSAKeys();
		CheckAdjournedPurchases();
		// Starts the in-game purchase resend timer only if purchases saved in an earlier run are
		// still on disk.
		RunOrStopInGamePurchaseTimer();
	}

	protected override void Start()
	{
		// Uses whatever prices PriceManager holds now; a later PRICES reply overwrites it.
		BadPing = PriceManager.GetBadPing();
		Init();
	}

	protected override void Update()
	{
		// The web request queue and both timers advance only while Version.CanRunGame is true.
		if (Version.CanRunGame)
		{
			WebRequestManager.Update();
			if (purchasesTimerIsStart)
			{
				PurchasesTimer.Tick(null, Time.deltaTime);
			}

			if (inGamePurchasesTimerIsStart)
			{
				InGamePurchasesTimer.Tick(null, Time.deltaTime);
			}
		}
	}

	private static void LoadHangarObject(int hangarObjectVersion)
	{
		// Hangar objects are loaded only on mobile and standalone builds.
		if (Version.IsMobileOs || Version.IsStandalone)
		{
			if (hangarObjectVersion > loadedHangarObjectVersion)
			{
				// Recorded before the download, so a failed load of this version is not retried.
				loadedHangarObjectVersion = hangarObjectVersion;
				LoadAssetBundle<GameObject>(
					string.Format("http://game-backend.example/game/HangarObject_Android.unity3d", string.Empty), 
					"HangarObject", 
					hangarObjectVersion, 
					obj =>
						{
							// A failed load delivers null, so only a real object replaces
							// HangarObject and reaches the menu.
							if (obj)
							{
								HangarObject = obj;
								if (GuiMenuManager.Instance != null)
								{
									GuiMenuManager.Instance.LoadHangarObject(HangarObject);
								}
							}
						});
			}
		}
	}

	private static bool CheckPingCommands(string pingResult)
	{
		// Null, empty or unknown replies return false, which OnEndPingHandler treats as being
		// offline.
		if (!string.IsNullOrEmpty(pingResult))
		{
			foreach (KeyValuePair<string, Action<string>> pair in PingCommands)
			{
				if (pingResult.StartsWith(pair.Key, StringComparison.OrdinalIgnoreCase))
				{
					pair.Value(pingResult);
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Every argument must be non-empty, or ArgumentNullException is thrown.
	/// </summary>
	private static string DecryptStringFromBytes(byte[] cipherText, byte[] key, byte[] iv)
	{
		if (cipherText == null || cipherText.Length <= 0)
		{
			throw new ArgumentNullException("cipherText");
		}

		if (key == null || key.Length <= 0)
		{
			throw new ArgumentNullException("key");
		}

		if (iv == null || iv.Length <= 0)
		{
			throw new ArgumentNullException("iv");
		}

		// Create an Rijndael object with the specified key and IV. 
		string resultString;
		// Rijndael.Create defaults to CBC mode with PKCS7 padding, which the server must match;
		// the StreamReader decodes the plaintext as UTF-8 unless a byte order mark says otherwise.
		using (Rijndael rijAlg = Rijndael.Create())
		{
			rijAlg.Key = key;
			rijAlg.IV = iv;
			ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);
			using (MemoryStream msDecrypt = new MemoryStream(cipherText))
			{
				using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
				{
					using (var srDecrypt = new StreamReader(csDecrypt))
					{
						resultString = srDecrypt.ReadToEnd();
					}
				}
			}
		}

		return resultString;
	}

	/// <summary>
	/// Runs on the background thread and only queues the ping; the reply is handled later by
	/// OnEndPingHandler.
	/// </summary>
	private static void DoCheckInternetAvailability(object parameters)
	{
		DateTime startTime = DateTime.Now;
		var parametersArray = (object[])parameters;
		int timeoutSeconds = (int)parametersArray[0];
		int userId = (int)parametersArray[1];
		if (IsNetworkAvailable)
		{
			try
			{
				WebRequestManager.AddWebRequest(
					string.Format(
						"http://game-backend.example/LastVersion.ashx{0}", 
						PriceManager.IsPricesSettedUp ? !isLastNewsLoaded ? string.Format("?GetNews={0}", (int)Profile.ProfileData.Language + 1) : string.Empty : "?GetPrices=2"), 
					string.Format("{0}|{1}|{2}|{3}|{4}", (int)Options.GameVersionTypeByBundle, Options.Version, Options.DeviceUniqueId, (int)Version.Device, userId), 
					20, 
					OnEndPingHandler);
			}
			catch
			{
				IsInternetAvailable = false;
			}
		}
		else
		{
			IsInternetAvailable = false;
		}

		// Sleeps out the rest of the timeout so checks are spaced at least timeoutSeconds apart:
		// with 30 and 0.2 s spent, the thread sleeps 29.8 s.
		double elapsased = (DateTime.Now - startTime).TotalSeconds;
		if (timeoutSeconds > elapsased)
		{
			Thread.Sleep(TimeSpan.FromSeconds(timeoutSeconds - elapsased));
		}

		// Clearing the field lets the next CheckInternetAvailability start a new thread.
		threadCheckInternetAvailability = null;
	}

	private static void Init()
	{
		LastErrors = new Stack<string>();
		string lastNews = LastNews;
	}

	private static void OnEndChatComplaintHandler(WwwRequest sender, string complaintResult)
	{
		string msg;
		// Only "success", compared case-insensitively, counts as accepted; any other reply shows
		// the error text.
		switch (complaintResult.ToLower())
		{
			case "success":
				msg = LocalizationManager.ToLocalizedString(LocalizationKey.ChatComplaintSuccess);
				break;
			default:
				msg = LocalizationManager.ToLocalizedString(LocalizationKey.ChatComplaintError);
				break;
		}

		AlertHelper.AddNotification(msg, false, 0f, true);
	}

	private static void OnEndPingHandler(WwwRequest sender, string pingResult)
	{
		// Needs a recognized command that left IsInternetAvailable true, so a BLOCKED or unknown
		// reply marks the game offline.
		if (CheckPingCommands(pingResult) && IsInternetAvailable)
		{
			if (!LorroBexCenterManager.isGameCenterWasInitialized)
			{
				// The flag is set even when no game center name exists, so initialization is tried
				// once per process.
				LorroBexCenterManager.isGameCenterWasInitialized = true;
				if (!string.IsNullOrEmpty(Profile.ProfileData.GameCenterName))
				{
					LorroBexCenterManager.Initialize(
						Profile.ProfileData.GameCenterName, 
						Profile.UserId, 
						string.Join(",", Profile.Pilots.Select(p => p.Name).ToArray()), 
						Version.Device.ToString(), 
						CommonGameObject.PushToken, 
						(int)Profile.ProfileData.Language,
						Options.GetApplicationName());
				}
			}

			// The profile is stored automatically at most once per run, after the first good ping.
			if (!PlayerProfileHelper.IsProfileWasStoredThisRun)
			{
				PlayerProfileHelper.AutoStoreProfile();
			}
		}
		else
		{
			IsInternetAvailable = false;
		}
	}

	private static void SaveRecieptToFile(string purchasesInfo, string fileName)
	{
		string pathWithFilenameAndExtension = GetFullReceiptFilePathWithNameAndExtension(fileName);
		byte[] data = Encoding.UTF8.GetBytes(purchasesInfo);
		FileWrapper.WriteAllBytes(pathWithFilenameAndExtension, data);
		// Called after every receipt save, in the same step as the file write.
		StoreKitManager.CleareCanMakePayments();
	}

	private static void ValidateAdjournedPurchases(object o = null)
	{
		// Handles one file per tick, the first listed, so a backlog is sent one receipt at a time.
		string receiptDirectoryPath = GetRecieptDirectoryFullPath();
		string[] files = DirectoryWrapper.GetFiles(receiptDirectoryPath);
		if (files.Length > 0)
		{
			byte[] fileContent = FileWrapper.ReadAllBytes(files[0]);
			string[] infos = Encoding.UTF8.GetString(fileContent).Split(unchecked((char)8195));
			string receipt = string.Empty;
			if (infos.Length == 2)
			{
				// A file that does not split into two parts sends an empty receipt.
				receipt = infos[1].TrimStart(' ').TrimEnd(' ');
			}

			string fileName = Path.GetFileNameWithoutExtension(files[0]);
			if (fileName != null)
			{
				// Removing "receipts" recovers the timestamp that was sent as FN, so the server's
				// reply points back to this file; needSaveToFile is false so no new copy is
				// written.
				string correctFileName = fileName.Replace("receipts", string.Empty);
				CheckPurchases(receipt, onEndValidationAdjournedPurchaseHandler, false, correctFileName, string.Empty);
			}
		}
	}

	private static void OnEndSaveInGamePurchaseInfoHandler(WwwRequest sender, string result)
	{
		// A success reply is "Success " followed by the file name sent as FN, so the remainder
		// names the offline file to delete.
		if (result.Contains("Success"))
		{
			string receiptDirectoryPath = GetOfflineInGamePurchasesDirectoryFullPath();
			string offlineReceipt = string.Format("{0}/{1}.txt", receiptDirectoryPath, result.Replace("Success ", string.Empty));
			if (FileWrapper.Exists(offlineReceipt))
			{
				FileWrapper.Delete(offlineReceipt);
			}
		}
		else
		{
			Debug.Log("SaveInGamePurchaseInfo is not successful: " + result);
		}

		// Re-checks the folder after every reply, stopping the timer once no files remain.
		RunOrStopInGamePurchaseTimer();
	}

	private static void RunOrStopInGamePurchaseTimer()
	{
		string receiptDirectoryPath = GetOfflineInGamePurchasesDirectoryFullPath();
		// The timer runs exactly while the offline purchases folder holds at least one file.
		string[] offlineReceiptFiles = Directory.GetFiles(receiptDirectoryPath);
		inGamePurchasesTimerIsStart = offlineReceiptFiles.Length > 0;
	}

	private static void LogInGamePurchaseInFile(string inGamePurchasesInfo, string fileName)
	{
		string receiptDirectoryPath = GetOfflineInGamePurchasesDirectoryFullPath();
		string newReceiptPath = string.Format("{0}/{1}.txt", receiptDirectoryPath, fileName);
		byte[] data = Encoding.UTF8.GetBytes(inGamePurchasesInfo);
		FileWrapper.WriteAllBytes(newReceiptPath, data);
	}

	private static void LogOfflineInGamePurchaseOnServer(object obj = null)
	{
		if (IsNetworkAvailable)
		{
			string receiptDirectoryPath = GetOfflineInGamePurchasesDirectoryFullPath();
			string[] offlineReceiptFiles = DirectoryWrapper.GetFiles(receiptDirectoryPath);
			// Resends one file per tick; a file that does not split into three parts is skipped
			// and stays on disk.
			if (offlineReceiptFiles.Length > 0)
			{
				byte[] fileContent = FileWrapper.ReadAllBytes(offlineReceiptFiles[0]);
				string[] infos = Encoding.UTF8.GetString(fileContent).Split(unchecked((char)8195));
				if (infos.Length == 3)
				{
					string product = infos[0];
					int costInGold = Convert.ToInt32(infos[1]);
					bool autoBuy = infos[2] == "1";
					string fileName = Path.GetFileNameWithoutExtension(offlineReceiptFiles[0]);
					if (fileName != null)
					{
						// Passes the existing file name and needSaveToFile false, so the file is
						// not rewritten and is deleted by the success handler.
						SaveInGamePurchaseInfo(product, costInGold, autoBuy, false, fileName, false, string.Empty);
					}
				}
			}
		}
	}

	private static string GetOfflineInGamePurchasesDirectoryFullPath()
	{
		string directoryFullPath = RecommendedApplicationsHelper.GetDirectoryFullPath();
		if (!DirectoryWrapper.Exists(directoryFullPath))
		{
			DirectoryWrapper.CreateDirectory(directoryFullPath);
		}

		// Separate from the receipts folder, so ValidateAdjournedPurchases never sees in-game
		// purchase files.
		string receiptDirectoryPath = string.Format("{0}/inGamePurchases", directoryFullPath);
		if (!DirectoryWrapper.Exists(receiptDirectoryPath))
		{
			DirectoryWrapper.CreateDirectory(receiptDirectoryPath);
		}

		return receiptDirectoryPath;
	}

	private IEnumerator DownloadAssetBundle<T>(string url, string assetName, int version, Action<T> onAssetLoaded, Action<string> onAssetLoadingError)
		where T : UnityEngine.Object
	{
		T result = null;
		// Asset bundle caching must be ready before LoadFromCacheOrDownload can be used.
		while (!Caching.ready)
		{
			yield return null;
		}

		// With the same url and version a cached bundle is reused; a higher version downloads
		// again.
		using (WWW www = WWW.LoadFromCacheOrDownload(url, version))
		{
			yield return www;
			if (string.IsNullOrEmpty(www.error))
			{
				AssetBundle assetBundle = www.assetBundle;
				AssetBundleRequest request = assetBundle.LoadAsync(assetName, typeof(T));
				yield return request;
				result = request.asset as T;
				// Unload(false) frees the bundle but keeps the asset just loaded.
				assetBundle.Unload(false);
			}
			else
			{
				Debug.LogError(string.Format("Failed to load asset '{0}': {1}", url, www.error));
				if (onAssetLoadingError != null)
				{
					onAssetLoadingError(www.error);
				}
			}
		}

		// Runs on failure too, after the error callback, with a null result, so callers must check
		// for null.
		if (onAssetLoaded != null)
		{
			onAssetLoaded(result);
		}
	}

	private void GenerateRSAKeys()
	{
		// A new key pair is made on each Awake; ToXmlString(true) includes the private parameters,
		// false only the public ones.
		using (var rsa = new RSACryptoServiceProvider())
		{
			PrivateRsaParameters = rsa.ToXmlString(true);
			PublicRsaParameters = rsa.ToXmlString(false);
		}
	}

	private IEnumerator LoadFacebookFileFromWebToDisk(
		string url, string filePath, bool isFacebookPicture, FacebookAvatar user, Action<FacebookAvatar> onFacebookAvatarLoaded = null)
	{
		return this.LoadFileFromWebToDisk(
			url, 
			filePath, 
			() =>
				{
					// The completion work happens only for Facebook pictures, which then need a
					// non-null user.
					if (isFacebookPicture)
					{
						GameCenterUserFacebookPictureHelper.AddCheckedPicture(GameCenterUserFacebookPictureHelper.GetFileNameForUser(user));
						user.IsFacebookPictureLoading = false;
						if (onFacebookAvatarLoaded != null)
						{
							onFacebookAvatarLoaded(user);
						}
					}
				});
	}

	private IEnumerator LoadFileFromWebToDisk(string url, string filePath, Action downloadCompleteAction, Action<string> downloadError = null)
	{
		var www = new WWW(url);
		yield return www;
		// Writes the file only when there is no error and the body is non-empty; an empty body is
		// reported as "File does not exists", and with no error callback failures are silent.
		if (www.error == null)
		{
			if (www.bytes != null && www.bytes.Length > 0)
			{
				FileWrapper.WriteAllBytes(filePath, www.bytes);
				if (downloadCompleteAction != null)
				{
					downloadCompleteAction();
				}
			}
			else if (downloadError != null)
			{
				downloadError("File does not exists");
			}
		}
		else if (downloadError != null)
		{
			downloadError(www.error);
		}
	}

	#endregion
}
