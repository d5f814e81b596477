using System;

namespace Assets.Scripts.World.Players.PilotData.FreeBonus
{
    /// <summary>
    /// The free bonuses as a whole.
    /// </summary>
    public static class FreeBonusHelper
    {
        /// <summary>
        /// One for each FreeBonus; the pilot's FreeBonusesState keeps a count for each.
        /// </summary>
        public static int TotalFreeBonuses
        {
            get { return Enum.GetValues(typeof(FreeBonus)).Length; }
        }
    }
}
