/// <summary>
/// OnlyVelocity is zero, so it is the default value of a field.
/// </summary>
public enum OnSerializeRigidBody
{
    OnlyVelocity,
    OnlyAngularVelocity,
    All
}
