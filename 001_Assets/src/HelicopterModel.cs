using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;

/// <summary>
/// The model a Helicopter flies (Helicopter.Model): its type, its body in the scene and whether it
/// is shown.
/// </summary>
public class HelicopterModel
{
    public HelicopterModel(HelicopterModelType type)
    {
        Type = type;
        Visible = true;
    }

    public HelicopterModelType Type { get; private set; }

    public bool Visible { get; set; }

    /// <summary>
    /// The body's transform: where the helicopter is.
    /// </summary>
    public Transform Body { get; set; }

    public Renderer BodyRenderer { get; set; }
}
