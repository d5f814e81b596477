using Assets.Scripts.World.Players.Rewards;

namespace Assets.Scripts.World.Players.PilotData
{
    /// <summary>
    /// A medal the pilot holds: the medal's UniqueKey and the degree it was given in.
    /// </summary>
    public class RewardData
    {
        public RewardData(string rewardKey, RewardDegree rewardDegree)
        {
            RewardKey = rewardKey;
            RewardDegree = rewardDegree;
        }

        public string RewardKey { get; private set; }

        public RewardDegree RewardDegree { get; set; }
    }
}
