using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's object that lives through every scene and holds the shared assets: engine sounds of
/// the helicopters and the menu and game textures by path. Only the members the economy reads are
/// here yet.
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
    /// Textures by their path under Resources, as the menus load them.
    /// </summary>
    /// <summary>
    /// The object that carries the sounds heard everywhere; when none is set, the main camera does.
    /// </summary>
    public GameObject AudioListenerObject;

    /// <summary>
    /// The device's token for push notifications; empty while the device has given none.
    /// </summary>
    public static string PushToken = string.Empty;

    public readonly Dictionary<string, Texture> MenuAndGameTextures = new Dictionary<string, Texture>();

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

    /// <summary>
    /// Frees what the engine holds that nothing uses any more (called on a memory warning and before a level loads).
    /// </summary>
    public void FreeMemory()
    {
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }
}
