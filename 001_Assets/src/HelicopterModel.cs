using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;

/// <summary>
/// The model a Helicopter flies (Helicopter.Model).
/// </summary>
public class HelicopterModel
{
    public HelicopterModel(HelicopterModelType type)
    {
        Type = type;
    }

    public HelicopterModelType Type { get; private set; }
}
