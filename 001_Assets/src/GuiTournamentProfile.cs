/*
 * Each frame, while a pilot exists, shows the current pilot's name, money and gold in three
 * labels, then packs the groups right to left by their rendered widths. Start caches the child
 * groups and labels that Update depends on.
 */
using UnityEngine;

public class GuiTournamentProfile : MonoBehaviour {

	private Transform trans;
	private Transform profile;
	private Transform silver;
	private Transform gold;

	private UILabel profileName;
	private UILabel silverLabel;
	private UILabel goldLabel;

	protected void Start () {
		trans = transform;
		profile = trans.FindChild("Profile Name");
		silver = trans.FindChild("Silver");
		gold = trans.FindChild("Gold");
		
		profileName = profile.FindChild("Label").GetComponent<UILabel>();
		silverLabel = silver.FindChild("Label").GetComponent<UILabel>();
		goldLabel = gold.FindChild("Label").GetComponent<UILabel>();
	}
	
	protected void Update () {
		// With no pilots, labels and positions keep their last values.
		if (!Profile.NoPilots) {
			GuiTournamentLocalizer.LocalizeLabel(profileName, Profile.Pilot.Name);
			GuiTournamentLocalizer.LocalizeLabel(silverLabel, MoneyHelper.GetFormattedMoneyString(Profile.Pilot.Money));
			GuiTournamentLocalizer.LocalizeLabel(goldLabel, MoneyHelper.GetFormattedMoneyString(Profile.Pilot.Gold));

			Vector3 pos = gold.localPosition;
			// Gold's x is its label width plus 24, negated; a width of 60 gives -84.
			pos.x = -goldLabel.cachedTransform.localScale.x*goldLabel.relativeSize.x - 24f;
			gold.localPosition = pos;
			// Silver sits left of gold by silver's own label width plus a 35 gap.
			pos.x -= silverLabel.cachedTransform.localScale.x*silverLabel.relativeSize.x + 35f;
			silver.localPosition = pos;
			pos.x -= profileName.cachedTransform.localScale.x*profileName.relativeSize.x + 35f;
			profile.localPosition = pos;
		}
	}
}
