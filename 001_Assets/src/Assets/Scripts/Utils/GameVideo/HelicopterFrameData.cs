using UnityEngine;

namespace Assets.Scripts.Utils.GameVideo {
    /// <summary>
    /// One helicopter in one frame of a replay: where it is and how it is turned (the body tilts
    /// apart from the whole), where it aims, whether it is seen, burning, and firing its gun or
    /// rockets.
    /// </summary>
    public class HelicopterFrameData {
        public bool Visible { get; set; }

        public Vector3 Position { get; set; }

        public Quaternion Rotation { get; set; }

        public Quaternion BodyRotation { get; set; }

        public Vector3 CrossHairPoint { get; set; }

        public bool ShowDeathEffect { get; set; }

        public bool IsFireBullet { get; set; }

        public bool IsFireRocket { get; set; }
    }
}
