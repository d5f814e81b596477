/*
 * While the helicopter drives backward, checks for obstacles behind it and feeds the GUI parking
 * sensor; otherwise the sensor is hidden.
 */
using UnityEngine;

namespace Irrelevant.Assets.Resources.Objects.Helicopters.Scripts
{
    public static class ParkingManager
    {
        #region Methods

        public static void Update(Helicopter helicopter)
        {
            if (helicopter.IsDrivingBack)
            {
                Ray ray = new Ray(helicopter.Transform.position - helicopter.Transform.forward.normalized * 20, -helicopter.Transform.forward);
                RaycastHit raycastHit;
                if (Physics.SphereCast(ray, 10f, out raycastHit, 200f))
                {
                    // A sphere of radius 10 starts 20 units behind the helicopter and travels up
                    // to 200. The rounded hit distance times 0.005 is subtracted from 1, so a hit
                    // at 80 shows 0.6 and a hit at 200 shows 0.
                    GuiManager.Instance.SetParktronicDistance(1 - Mathf.Min(Mathf.RoundToInt(raycastHit.distance) * 0.005f, 1));
                }
                else
                {
                    GuiManager.Instance.ShowParktronic(false);
                }
            }
            else
            {
                GuiManager.Instance.ShowParktronic(false);
            }
        }

        #endregion
    }
}
