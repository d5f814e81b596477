using System;

namespace Assets.Scripts.World.Players.PilotData
{
    /// <summary>
    /// The fuel the pilot has bought and keeps in the gas service, in seconds of flight, kept in a
    /// per-pilot PlayerPrefs key as his money is.
    /// </summary>
    public partial class PilotData
    {
        private const string KeyFuelLevelInService = "FuelLevelInServiceForPilot_";

        public int FuelLevelInService
        {
            get { return PlayerPrefsHelper.GetInt(KeyFuelLevelInService + Name, 0); }
            set { PlayerPrefsHelper.SetInt(KeyFuelLevelInService + Name, Math.Max(0, value)); }
        }
    }
}
