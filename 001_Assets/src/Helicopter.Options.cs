using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Utils.Network;
using Irrelevant.Assets.Scripts.World.Projectile;

/// <summary>
/// Helicopter's part in the round: the own setup sent to the others, a hit's share in the round
/// (the own hits count to the pilot's statistics), leaving the scene's helicopters when destroyed.
/// </summary>
public partial class Helicopter
{
    /// <summary>
    /// Sends the own helicopter's setup again, as it was stored when the helicopter was made, so
    /// that players who came later know it (PlayersRating calls it for each new player).
    /// </summary>
    public static void SendMineOptions()
    {
        HelicopterInitialParameters options;
        if (MineHelicopter != null && UsersToInitialize.TryGetValue(MineHelicopter.UserId, out options))
        {
            PhotonRpcFunctions.StoreHelicopterOptions(options);
        }
    }

    partial void OnHit(int playerId, int damage, ProjectileType projectileType)
    {
        if (GameContent.Instance != null && GameContent.Instance.PlayersRating != null)
        {
            GameContent.Instance.PlayersRating.Hit(playerId, damage);
        }
        if (MineHelicopter != null && playerId == MineHelicopter.UserId && this != MineHelicopter)
        {
            RoundRewards.AddDamage(damage);
            switch (projectileType)
            {
                case ProjectileType.Bullet:
                    Profile.Pilot.BulletHitCount++;
                    break;
                case ProjectileType.Rocket:
                    Profile.Pilot.RocketHitCount++;
                    break;
                case ProjectileType.RocketWithAutoAiming:
                    Profile.Pilot.AutoRocketHitCount++;
                    break;
            }
        }
    }

    private void OnDestroy()
    {
        PlayerFactory.HelicopterDestroyed(this);
        if (ReferenceEquals(MineHelicopter, this))
        {
            MineHelicopter = null;
        }
    }
}
