/*
 * Turns installed upgrade bonuses into multipliers and regeneration rates, asking
 * UpgradeBonusHelper on each call, so a bonus installed or removed takes effect on the next read.
 * Bullet, rocket and auto-aiming rocket rates ignore bonuses and stay fixed.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info {
	using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
	
	internal static class HelicopterBoosts {
		private const float EnergyMultiplier = 2;
		private const float ExperiencePercentage = 1.3f;
		private const float MoneyPercentage = 1.3f;
		private const float RegenarationSpeed = 4;
		private const float RegenarationDefaultSpeed = 2;
		private const float BulletRegenarationSpeed = 2;
		private const float RocketRegenarationSpeed = 0.75f;
		private const float AutoRocketRegenarationSpeed = 0.075f;
		private const float ShieldPercentage = 0.7f;

		public static float GetEnergyMultiplier() {
			if (UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Gesture)) {
				return EnergyMultiplier;
			}
			return 1;
		}

		/// <summary>
		/// With Xp installed, or with checkIfBonusInstalled false, returns 1.3; otherwise 1.
		/// Passing false gives the boosted value regardless of installation.
		/// </summary>
		public static float GetExperiencePercentage(bool checkIfBonusInstalled = true) {
			var result = ExperiencePercentage;
			if (checkIfBonusInstalled && !UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Xp)) {
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// Same rule with the Silver bonus: 1.3 or 1.0.
		/// </summary>
		public static float GetMoneyPercentage(bool checkIfBonusInstalled = true) {
			var result = MoneyPercentage;
			if (checkIfBonusInstalled && !UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Silver)) {
				result = 1.0f;
			}
			return result;
		}

		/// <summary>
		/// Repair doubles the rate from 2 to 4 rather than returning a multiplier.
		/// </summary>
		public static float GetRegenarationSpeed() {
			if (UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Repair)) {
				return RegenarationSpeed;
			}
			return RegenarationDefaultSpeed;
		}

		public static float GetBulletRegenarationSpeed() {
			return BulletRegenarationSpeed;
		}

		public static float GetRocketRegenarationSpeed() {
			return RocketRegenarationSpeed;
		}

		public static float GetAutoRocketRegenarationSpeed() {
			return AutoRocketRegenarationSpeed;
		}

		/// <summary>
		/// With Shield installed returns 0.7, otherwise 1.0.
		/// </summary>
		public static float GetShieldPercentage() {
			if (UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Shield)) {
				return ShieldPercentage;
			}
			return 1.0f;
		}
	}
}
