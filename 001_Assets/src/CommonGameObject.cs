using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's object that lives through every scene and holds the shared assets: engine sounds of
/// the helicopters and the menu and game textures by path.
/// </summary>
public class CommonGameObject : MonoBehaviour
{
    private static CommonGameObject instance;

    public AudioClip EngineAh1W;
    public AudioClip EngineAh64;
    public AudioClip EngineAs332;
    public AudioClip EngineKa50;
    public AudioClip EngineKa52;
    public AudioClip EngineKa58;
    public AudioClip EngineMd500;
    public AudioClip EngineMi24;
    public AudioClip EngineMi8;
    public AudioClip EnginePah2;
    public AudioClip EngineRah66;
    public AudioClip EngineUh1;
    public AudioClip EngineUh60;

    /// <summary>
    /// The object that carries the sounds heard everywhere; when none is set, the main camera does.
    /// </summary>
    public GameObject AudioListenerObject;

    /// <summary>
    /// The device's token for push notifications; empty while the device has given none.
    /// </summary>
    public static string PushToken = string.Empty;

    /// <summary>
    /// Textures by their path under Resources, as the menus and the game load them: each loaded on
    /// first use.
    /// </summary>
    public readonly LazyObjects<Texture> MenuAndGameTextures = new LazyObjects<Texture>();

    /// <summary>
    /// Fonts by their path under Resources, loaded on first use: Gost58, which the statistics rows
    /// switch to on screens of one size.
    /// </summary>
    public readonly LazyObjects<Font> GameFonts = new LazyObjects<Font>("GUI/Fonts/Gost58");

    /// <summary>
    /// Whether the controls are calibrated for the level being played: a mission or training
    /// clears it before it loads, the way back to the menu sets it.
    /// </summary>
    public bool IsCalibrated { get; set; }

    /// <summary>
    /// The pilot's rank before and after the last round, and whether the round raised it.
    /// </summary>
    public Rank OldRank { get; set; }

    public Rank NewRank { get; set; }

    public bool HasPlayedGoodGame { get; set; }

    /// <summary>
    /// The menu screen the menu opens with when it loads.
    /// </summary>
    public GameDialog MenuToLoadOnAwake { get; set; }

    /// <summary>
    /// Whether the menu opens on the tournament screen when it loads (the player chose to play his
    /// tournament game from a match).
    /// </summary>
    public bool NeedToShowTournamentMenuOnAwake { get; set; }

    /// <summary>
    /// Whether the loading screen is up: from the moment a level or a network game is asked for
    /// until the game starts.
    /// </summary>
    public bool IsGuiActive { get; private set; }

    public void ActivateGui()
    {
        IsGuiActive = true;
    }

    public void DeactivateGui()
    {
        IsGuiActive = false;
    }

    /// <summary>
    /// Fades the looped sounds and frees the finished positional ones, in every scene.
    /// </summary>
    private void Update()
    {
        AudioManager.Update();
    }

    /// <summary>
    /// Lets go of what nothing uses any more, before a level loads.
    /// </summary>
    public void FreeMemory()
    {
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    /// <summary>
    /// The one instance; made when first asked for, and kept through scene loads.
    /// </summary>
    public static CommonGameObject Instance
    {
        get
        {
            if (instance == null)
            {
                var gameObject = new GameObject("CommonGameObject");
                DontDestroyOnLoad(gameObject);
                instance = gameObject.AddComponent<CommonGameObject>();
            }
            return instance;
        }
    }
}
