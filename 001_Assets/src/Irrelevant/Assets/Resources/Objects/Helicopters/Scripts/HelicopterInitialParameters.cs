namespace Irrelevant.Assets.Resources.Objects.Helicopters.Scripts
{
    /// <summary>
    /// Settings that describe one player's starting setup: which model they fly, their rank and
    /// team, and who they are.
    /// </summary>
    public class HelicopterInitialParameters
    {
        #region Fields

        public HelicopterModelType ModelType;

        public Rank Rank;

        public Team Team;

        public int UserId;

        public string UserName;

        #endregion
    }
}
