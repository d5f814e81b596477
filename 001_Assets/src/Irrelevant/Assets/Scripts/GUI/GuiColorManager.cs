/*
 * Picks GUI colours: user ids cycle through a fixed ten-colour palette, and teams map to green,
 * red or white.
 */
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    public class GuiColorManager
    {
        private static readonly Color[] Colors = new Color[]
        {
            new Color(0.9137255f, 0, 0),
            new Color(0.9137255f, 0, 0.70980394f),
            new Color(0.56078434f, 0, 0.9137255f),
            new Color(0, 0.3019608f, 0.9137255f),
            new Color(0, 0.79607844f, 0.9137255f),
            new Color(0, 1, 0.5176471f),
            new Color(0, 0.5921569f, 0.18039216f),
            new Color(0.5411765f, 0.8509804f, 0),
            new Color(0.9137255f, 0.85882354f, 0),
            new Color(0.9098039f, 0.42745098f, 0)
        };

        public static Color GetColorById(int userId)
        {
            // The remainder wraps ids around the palette, so id 13 gives index 3. C# keeps the
            // sign of the remainder, so this expects a non-negative id.
            return Colors[userId % Colors.Length];
        }

        public static Color GetColorByTeam(Team team)
        {
            switch (team)
            {
                case Team.Team1:
                    return Color.green;
                case Team.Team2:
                    return Color.red;
                // Any other team value, including one outside the enum, falls back to white.
                default:
                    return Color.white;
            }
        }
    }
}
