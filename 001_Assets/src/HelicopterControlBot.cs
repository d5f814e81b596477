/// <summary>
/// A bot's helicopter in the prototype weapons (PlayerGameObject, Weapon, RocketWeapon): a rocket
/// that hits it deals its damage through makeDamage.
/// </summary>
public class HelicopterControlBot : PlayerGameObject
{
}
