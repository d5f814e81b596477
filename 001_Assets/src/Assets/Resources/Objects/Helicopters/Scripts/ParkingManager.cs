/*
 * While the helicopter reverses, sphere-casts with radius 10 backward from 20 units behind it
 * against layer 4, up to 200 units, and feeds the hit distance to the GUI parking indicator;
 * otherwise the indicator is hidden.
 */
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts
{
    public static class ParkingManager
    {
        public static void Update(Helicopter helicopter)
        {
            if (helicopter.IsDrivingBack)
            {
                var ray = new Ray(helicopter.Transform.position - helicopter.Transform.forward.normalized * 20,
                    -helicopter.Transform.forward);
                RaycastHit hit;
                if (Physics.SphereCast(ray, 10, out hit, 200, 1 << 4))
                {
                    // Closeness runs from 0 to 1: a hit at 100 units gives 1 - 0.5 = 0.5, and 200
                    // units or more gives 0.
                    GuiManager.Instance.SetParktronicDistance(1 - Mathf.Min(Mathf.RoundToInt(hit.distance)*0.005f, 1));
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
    }
}
