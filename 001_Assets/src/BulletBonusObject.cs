/// <summary>
/// When a helicopter enters and its IsMine is true, plays the weapon pickup sound, adds 1000
/// bullets and shows a localized BulletsFull message; base entry handling then runs for every
/// helicopter.
/// </summary>
public class BulletBonusObject : BonusObjectBase
{
    protected override void OnHelicopterEnter(Helicopter helicopter)
    {
        if (helicopter.IsMine)
        {
			AudioManager.Play(AudioEvent.PickUpWeapon, 1, 1f);
            helicopter.HelicopterInfo.Bullets += 1000;
            GuiManager.Instance.AddMessage(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.BulletsFull), 5.0f);
        }

        base.OnHelicopterEnter(helicopter);
    }
}
