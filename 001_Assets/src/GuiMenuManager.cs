using System.Linq;
using System.Reflection;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// The driver of the menu scene. Instance is the live one; MainMenuTextures loads the menu's
/// textures (the paths of GuiMenuTexture) on first use.
/// </summary>
public class GuiMenuManager : MonoBehaviour
{
    public static GuiMenuManager Instance { get; private set; }

    public LazyObjects<Texture> MainMenuTextures { get; private set; }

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
