using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.World.Players.Rewards;

/// <summary>
/// The own helicopter's achievements in one online round (GameContent.MineHelicopterRoundRewards):
/// its frags as they come, and at the round's end the round's medals that RoundRewards finds earned
/// (Immortal ... Vendetta and their gold twins) presented to the pilot.
/// </summary>
public class HelicopterRoundRewards
{
    /// <summary>
    /// Helicopters shot down in this round, bots included.
    /// </summary>
    public int Frags { get; private set; }

    public void KillHelicopter(Helicopter opponentHelicopter)
    {
        Frags++;
    }

    public void PresentRewards()
    {
        for (var reward = Reward.RewardImmortal; reward <= Reward.RewardVendettaGold; reward++)
        {
            if (RoundRewards.CheckReward(reward))
            {
                RewardHelper.PresentReward(reward);
            }
        }
    }
}
