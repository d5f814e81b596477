/*
 * Maps helicopter models and skins to everything a skin choice needs: the skins a model offers,
 * each skin's texture resource path, display names, prices and material paths. Every model's list
 * starts with Skin.Default. Default is resolved through a per-model default texture, while each
 * other skin has one fixed texture path whatever the model. The lookups throw
 * ArgumentOutOfRangeException for any value without a case, so a new skin or model needs an entry
 * in each relevant switch.
 */
using System;
using System.Collections.Generic;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;

public static class SkinHelper
{
    /// <summary>
    /// A new list is built on each call, so callers can change the result without affecting later
    /// calls.
    /// </summary>
    public static List<Skin> GetPossibleSkinList(HelicopterModelType helicopterModelType)
    {
        // Default is always first. Models without a case below, such as Ka52 or Mi24, get only
        // Default.
        List<Skin> skins = new List<Skin> {Skin.Default};

        switch (helicopterModelType)
        {
            // Skins appear in the order they are added. For example, X2 gives Default, X2DarkArt,
            // X2Dark, X2Grey.
            case HelicopterModelType.Ah1W:
                skins.Add(Skin.Ah1WSilver);
                skins.Add(Skin.Ah1WBrown);
                break;
            case HelicopterModelType.As332:
                skins.Add(Skin.As332OrangeGreen);
                skins.Add(Skin.As332BlueYellow);
                break;
            case HelicopterModelType.Ah64:
                skins.Add(Skin.Ah64Sand);
                break;
            case HelicopterModelType.Ka50:
                skins.Add(Skin.Ka50Dark);
                skins.Add(Skin.Ka50Orange);
                break;
            case HelicopterModelType.X2:
                skins.Add(Skin.X2DarkArt);
                skins.Add(Skin.X2Dark);
                skins.Add(Skin.X2Grey);
                break;
            case HelicopterModelType.Uh60:
                skins.Add(Skin.Uh60Grey);
                skins.Add(Skin.Uh60Dark);
                break;
            case HelicopterModelType.Rah66:
                skins.Add(Skin.Rah66Brown);
                skins.Add(Skin.Rah66Grey);
                break;
            case HelicopterModelType.Ka58:
                skins.Add(Skin.Ka58Grey);
                skins.Add(Skin.Ka58Military);
                break;
            case HelicopterModelType.At99:
                skins.Add(Skin.At99DarkArt);
                skins.Add(Skin.At99MilitaryArt);
                skins.Add(Skin.At99Grey);
                skins.Add(Skin.At99Military);
                break;
        }
        return skins;
    }

    /// <summary>
    /// Returns the texture resource path for a skin. helicopterModelType is only read for
    /// Skin.Default.
    /// </summary>
    public static string GetSkinTexturePath(Skin skin, HelicopterModelType helicopterModelType)
    {
        string skinPath = string.Empty;

        switch (skin)
        {
            // Default uses the per-model table below, which throws for a model it has no entry
            // for.
            case Skin.Default:
                skinPath = GetDefaultSkinTexturePath(helicopterModelType);
                break;
            // Named skins live in the Skins folder, and each path is Skin followed by the enum
            // name.
            case Skin.Ah1WSilver:
                skinPath = "Objects/Helicopters/Skins/SkinAh1WSilver";
                break;
            case Skin.Ah1WBrown:
                skinPath = "Objects/Helicopters/Skins/SkinAh1WBrown";
                break;
            case Skin.As332BlueYellow:
                skinPath = "Objects/Helicopters/Skins/SkinAs332BlueYellow";
                break;
            case Skin.As332OrangeGreen:
                skinPath = "Objects/Helicopters/Skins/SkinAs332OrangeGreen";
                break;
            case Skin.Ah64Sand:
                skinPath = "Objects/Helicopters/Skins/SkinAh64Sand";
                break;
            case Skin.Ka50Dark:
                skinPath = "Objects/Helicopters/Skins/SkinKa50Dark";
                break;
            case Skin.Ka50Orange:
                skinPath = "Objects/Helicopters/Skins/SkinKa50Orange";
                break;
            case Skin.X2Grey:
                skinPath = "Objects/Helicopters/Skins/SkinX2Grey";
                break;
            case Skin.X2Dark:
                skinPath = "Objects/Helicopters/Skins/SkinX2Dark";
                break;
            case Skin.X2DarkArt:
                skinPath = "Objects/Helicopters/Skins/SkinX2DarkArt";
                break;
            case Skin.Uh60Dark:
                skinPath = "Objects/Helicopters/Skins/SkinUh60Dark";
                break;
            case Skin.Uh60Grey:
                skinPath = "Objects/Helicopters/Skins/SkinUh60Grey";
                break;
            case Skin.Rah66Brown:
                skinPath = "Objects/Helicopters/Skins/SkinRah66Brown";
                break;
            case Skin.Rah66Grey:
                skinPath = "Objects/Helicopters/Skins/SkinRah66Grey";
                break;
            case Skin.Ka58Military:
                skinPath = "Objects/Helicopters/Skins/SkinKa58Military";
                break;
            case Skin.Ka58Grey:
                skinPath = "Objects/Helicopters/Skins/SkinKa58Grey";
                break;
            case Skin.At99DarkArt:
                skinPath = "Objects/Helicopters/Skins/SkinAt99DarkArt";
                break;
            case Skin.At99Grey:
                skinPath = "Objects/Helicopters/Skins/SkinAt99Grey";
                break;
            case Skin.At99Military:
                skinPath = "Objects/Helicopters/Skins/SkinAt99Military";
                break;
            case Skin.At99MilitaryArt:
                skinPath = "Objects/Helicopters/Skins/SkinAt99MilitaryArt";
                break;

            // A skin without a case throws here instead of returning the empty initial path.
            default:
                throw new ArgumentOutOfRangeException("no texture for skin " + skin);
        }

        return skinPath;
    }

    /// <summary>
    /// The Ka85 changes its whole material for a skin: Objects/Helicopters/Materials/Ka85 followed by
    /// the skin's name.
    /// </summary>
    public static string GetPathForKa85Material(Skin skin)
    {
        // The enum name is appended with no separator. For example, Skin.Ka50Dark gives
        // Objects/Helicopters/Materials/Ka85Ka50Dark, and Skin.Default gives
        // Objects/Helicopters/Materials/Ka85Default.
        return "Objects/Helicopters/Materials/Ka85" + skin;
    }

    /// <summary>
    /// The material of a helicopter bought in the store, which its skin texture is then set on.
    /// </summary>
    public static string GetDefaultStoreMaterialPath()
    {
        return "Objects/Helicopters/Materials/DefaultStore";
    }

    /// <summary>
    /// Texture for Skin.Default, taken from the Textures folder rather than the Skins folder that
    /// the named skins use.
    /// </summary>
    private static string GetDefaultSkinTexturePath(HelicopterModelType helicopterModelType)
    {
        string skinName = string.Empty;

        // Each model that has a case in GetPossibleSkinList also has an entry here, so Default
        // resolves for all of them.
        switch (helicopterModelType)
        {
            case HelicopterModelType.Ka52:
                skinName = "Objects/Helicopters/Textures/ka 52 map";
                break;
            case HelicopterModelType.Ka58:
                skinName = "Objects/Helicopters/Textures/ka-58 map";
                break;
            case HelicopterModelType.Mi24:
                skinName = "Objects/Helicopters/Textures/mi-24 map";
                break;
            case HelicopterModelType.Mi28:
                skinName = "Objects/Helicopters/Textures/Mi28_difus";
                break;
            case HelicopterModelType.Ah64:
                skinName = "Objects/Helicopters/Textures/apache map";
                break;
            case HelicopterModelType.Uh1:
                skinName = "Objects/Helicopters/Textures/uh-1map";
                break;
            case HelicopterModelType.Rah66:
                skinName = "Objects/Helicopters/Textures/comanch map";
                break;
            case HelicopterModelType.As332:
                skinName = "Objects/Helicopters/Textures/AS-332";
                break;
            case HelicopterModelType.Pah2:
                skinName = "Objects/Helicopters/Textures/PAH-2";
                break;
            case HelicopterModelType.Ah1W:
                // This value ends with a space after AH-1W, and it is returned exactly that way.
                skinName = "Objects/Helicopters/Textures/AH-1W ";
                break;
            case HelicopterModelType.Mi8:
                skinName = "Objects/Helicopters/Textures/mi8";
                break;
            case HelicopterModelType.Md500:
                skinName = "Objects/Helicopters/Textures/md 500 map";
                break;
            case HelicopterModelType.Ka50:
                skinName = "Objects/Helicopters/Textures/Ka50-grey";
                break;
            case HelicopterModelType.Uh60:
                skinName = "Objects/Helicopters/Textures/uh-60 map";
                break;
            case HelicopterModelType.At99:
                skinName = "Objects/Helicopters/Textures/AT_map";
                break;
            case HelicopterModelType.X2:
                skinName = "Objects/Helicopters/Textures/Rider_map";
                break;

            // A model without a default texture throws instead of returning an empty path.
            default:
                throw new ArgumentOutOfRangeException("no default skin path for " + helicopterModelType);
        }

        return skinName;
    }

    /// <summary>
    /// Returns 1 for every skin.
    /// </summary>
    public static int GetPriceForSkin(Skin skin)
    {
        return 1;
    }

    /// <summary>
    /// Builds the display label for a skin.
    /// </summary>
    public static string GetNameForSkin(Skin skin)
    {
        string skinName;

        // Default maps to an empty label. Other labels are the model followed by the colour, for
        // example As332BlueYellow gives As332 Blue-Yellow.
        switch (skin)
        {
            case Skin.Default:
                skinName = string.Empty;
                break;
            case Skin.Ah1WSilver:
                skinName = "Ah1W Silver";
                break;
            case Skin.Ah1WBrown:
                skinName = "Ah1W Brown";
                break;
            case Skin.As332BlueYellow:
                skinName = "As332 Blue-Yellow";
                break;
            case Skin.As332OrangeGreen:
                skinName = "As332 Orange-Green";
                break;
            case Skin.Ah64Sand:
                skinName = "Ah64 Sand";
                break;
            case Skin.Ka50Dark:
                skinName = "Ka50 Dark";
                break;
            case Skin.Ka50Orange:
                skinName = "Ka50 Orange";
                break;
            case Skin.X2Grey:
                skinName = "X2 Grey";
                break;
            case Skin.X2Dark:
                skinName = "X2 Dark";
                break;
            case Skin.X2DarkArt:
                skinName = "X2 Dark Art";
                break;
            case Skin.Uh60Dark:
                skinName = "Uh60 Dark";
                break;
            case Skin.Uh60Grey:
                skinName = "Uh60 Grey";
                break;
            case Skin.Rah66Brown:
                skinName = "Rah66 Brown";
                break;
            case Skin.Rah66Grey:
                skinName = "Rah66 Grey";
                break;
            case Skin.Ka58Military:
                skinName = "Ka58 Military";
                break;
            case Skin.Ka58Grey:
                skinName = "Ka58 Grey";
                break;
            case Skin.At99DarkArt:
                skinName = "At99 Dark Art";
                break;
            case Skin.At99Grey:
                skinName = "At99 Grey";
                break;
            case Skin.At99Military:
                skinName = "At99 Military";
                break;
            case Skin.At99MilitaryArt:
                skinName = "At99 Military Art";
                break;
            // An unlisted skin throws instead of falling back to an empty label.
            default:
                throw new ArgumentOutOfRangeException("no name for skin " + skin);
        }

        return skinName;
    }
}
