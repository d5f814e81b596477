/*
 * Degrees count up from First = 1 to Fourth = 4; None takes 5, and zero names no member.
 */
namespace Assets.Scripts.World.Players.Rewards
{
    public enum RewardDegree
    {
        First = 1,
        Second,
        Third,
        Fourth,
        None
    }
}
