using System.Linq;
using System.Reflection;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// The driver of the menu scene. Instance is the live one; MainMenuTextures loads the menu's
/// textures (the paths of GuiMenuTexture) on first use; LoadHangarObject shows the hangar that
/// the backend sends.
/// </summary>
public class GuiMenuManager : MonoBehaviour
{
    public static GuiMenuManager Instance { get; private set; }

    public LazyObjects<Texture> MainMenuTextures { get; private set; }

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
        hangar = (GameObject)Instantiate(hangarObject);
    }

    private void Awake()
    {
        Instance = this;
        MainMenuTextures = new LazyObjects<Texture>(typeof(GuiMenuTexture)
            .GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(field => field.IsLiteral && field.FieldType == typeof(string))
            .Select(field => (string)field.GetValue(null))
            .ToArray());
    }
}
