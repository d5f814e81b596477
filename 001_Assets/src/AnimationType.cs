/// <summary>
/// Names six animated interface elements, valued 0 to 5 in declaration order.
/// </summary>
public enum AnimationType
{
    Logo,
    Lite,
    HelicopterNameTexture,
    HelicopterNameLabel,
    BuyHelicopterButtonTexture,
    BuyHelicopterButtonLabel
}
