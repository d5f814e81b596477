using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;

/// <summary>
/// The model a Helicopter flies (Helicopter.Model): its type, its body in the scene, whether it
/// is shown and the point it aims at.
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

    /// <summary>
    /// The object that carries the body: its local rotation is the body's tilt, which aims the guns.
    /// </summary>
    public Transform BodyObject { get; set; }

    /// <summary>
    /// Where it aims; zero until set.
    /// </summary>
    public Vector3 CrossHairPoint { get; set; }

    public void SetCrossHairPoint(Vector3 point)
    {
        CrossHairPoint = point;
    }

    /// <summary>
    /// Back as new after a respawn: the body level, aiming nowhere.
    /// </summary>
    public void Respawn()
    {
        if (BodyObject != null)
        {
            BodyObject.localRotation = Quaternion.identity;
        }
        CrossHairPoint = Vector3.zero;
    }
}
