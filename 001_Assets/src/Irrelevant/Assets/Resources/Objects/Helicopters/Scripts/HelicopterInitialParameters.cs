// HelicopterInitialParameters, as PhotonRpcFunctions names it from
// Assets.Resources.Objects.Helicopters.Scripts, is this class.
global using HelicopterInitialParameters = Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterInitialParameters;

namespace Irrelevant.Assets.Resources.Objects.Helicopters.Scripts
{
    /// <summary>
    /// A plain carrier of public, mutable fields with no constructor or checks; a new instance
    /// holds zero for the ints, null for the strings and each other field type's default until a
    /// caller sets them.
    /// </summary>
    public class HelicopterInitialParameters
    {
        #region Fields

        public HelicopterModelType ModelType;

        public Skin ModelSkin;

        public Rank Rank;

        public Team Team;

        public int UserId;

        public string UserName;

        public int ProfileUserId;

        public string FacebookUserId;

        #endregion
    }
}
