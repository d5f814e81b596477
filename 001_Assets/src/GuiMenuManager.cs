using System.Linq;
using System.Reflection;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// The driver of the menu scene. Instance is the live one; MainMenuTextures loads the menu's
/// textures (the paths of GuiMenuTexture) on first use; LoadHangarObject shows the hangar that
/// the backend sends; CameraObject is the object the menu camera turns with; LabelStyle is the
/// menus' text style. Each frame it runs the delayed calls and the screen chosen by
/// DialogsHelper.CurrentDialog (its Update, then its OnGui), then the alert and the newest
/// notification over it; AwakeDialog wakes the screen that has just become current. Each screen
/// is joined in its own part of this class (GuiMenuManager.Profile.cs, ...); a dialog with no
/// screen of its own shows only the way back.
/// </summary>
public partial class GuiMenuManager : MonoBehaviour
{
    public static GuiMenuManager Instance { get; private set; }

    public LazyObjects<Texture> MainMenuTextures { get; private set; }

    public GUIStyle LabelStyle { get; private set; }

    public GameObject CameraObject;

    private GameObject hangar;

    /// <summary>
    /// Puts a copy of the downloaded hangar object in the menu scene, in place of the one shown before.
    /// </summary>
    public void LoadHangarObject(GameObject hangarObject)
    {
        if (hangar != null)
        {
            Destroy(hangar);
        }
        hangar = Instantiate(hangarObject);
    }

    public void AwakeDialog()
    {
        switch (DialogsHelper.CurrentDialog)
        {
            case GameDialog.MainMenu:
                AwakeMainMenu();
                break;
            case GameDialog.Profile:
                AwakeProfile();
                break;
            case GameDialog.Purchase:
                AwakePurchase();
                break;
            case GameDialog.Helicopter:
                AwakeHelicopter();
                break;
            case GameDialog.Shop:
                AwakeShop();
                break;
            case GameDialog.Multiplayer:
                AwakeMultiplayer();
                break;
            case GameDialog.GameCenter:
                AwakeGameCenter();
                break;
        }
    }

    private void Awake()
    {
        Instance = this;
        MainMenuTextures = new LazyObjects<Texture>(typeof(GuiMenuTexture)
            .GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(field => field.IsLiteral && field.FieldType == typeof(string))
            .Select(field => (string)field.GetValue(null))
            .ToArray());
        LabelStyle = new GUIStyle();
        LabelStyle.normal.textColor = Color.white;
    }

    private void Start()
    {
        // The stored volumes take effect: the setters apply them to the listener and the camera.
        Player.Settings.SoundVolume = Player.Settings.SoundVolume;
        Player.Settings.MusicVolume = Player.Settings.MusicVolume;
        AwakeDialog();
    }

    private void Update()
    {
        DelayHelper.Update();
        UpdateCommon();
        switch (DialogsHelper.CurrentDialog)
        {
            case GameDialog.Profile:
                UpdateProfile();
                break;
            case GameDialog.Purchase:
                UpdatePurchase();
                break;
            case GameDialog.GameCenter:
                UpdateGameCenter();
                break;
        }
    }

    private void OnGUI()
    {
        ButtonHelper.NeedToDrawButton = !AlertHelper.IsActive;
        switch (DialogsHelper.CurrentDialog)
        {
            case GameDialog.MainMenu:
                OnGuiMainMenu();
                break;
            case GameDialog.Profile:
                OnGuiProfile();
                break;
            case GameDialog.Purchase:
                OnGuiPurchase();
                break;
            case GameDialog.Helicopter:
                OnGuiHelicopter();
                break;
            case GameDialog.Shop:
                OnGuiShop();
                break;
            case GameDialog.ChooseMission:
                OnGuiChooseMission();
                break;
            case GameDialog.Info:
                OnGuiInstructions();
                break;
            case GameDialog.Multiplayer:
                OnGuiMultiplayer();
                break;
            case GameDialog.GameCenter:
                OnGuiGameCenter();
                break;
            default:
                OnGuiBackOnly();
                break;
        }

        ButtonHelper.NeedToDrawButton = true;
        if (AlertHelper.IsActive)
        {
            AlertHelper.OnGui();
        }

        string notification = AlertHelper.ShownNotification;
        if (notification != null)
        {
            GUI.Label(RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth, 0, 10, DeviceMultipliers.DefaultWidth, 40), notification, LabelStyle);
            OnGuiNotificationOk();
        }
    }

    partial void UpdateCommon();

    partial void OnGuiBackOnly();

    partial void OnGuiNotificationOk();

    partial void AwakeMainMenu();

    partial void OnGuiMainMenu();

    partial void AwakeProfile();

    partial void UpdateProfile();

    partial void OnGuiProfile();

    partial void AwakePurchase();

    partial void UpdatePurchase();

    partial void OnGuiPurchase();

    partial void AwakeHelicopter();

    partial void OnGuiHelicopter();

    partial void AwakeShop();

    partial void OnGuiShop();

    partial void OnGuiChooseMission();

    partial void OnGuiInstructions();

    partial void AwakeMultiplayer();

    partial void OnGuiMultiplayer();

    partial void AwakeGameCenter();

    partial void UpdateGameCenter();

    partial void OnGuiGameCenter();
}
