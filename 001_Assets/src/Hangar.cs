using UnityEngine;

/// <summary>
/// The hangar's pictures of the helicopters: one texture a model, by the model's number, as the
/// shop shows them (MenuHelicopterActionModel0 for the first model).
/// </summary>
public static class Hangar
{
    public static Texture GetTextureForHelicopter(HelicopterModelType helicopterModelType)
    {
        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterActionModel" + (int)helicopterModelType];
    }
}
