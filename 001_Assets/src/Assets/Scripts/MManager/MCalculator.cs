namespace Assets.Scripts.MManager
{
    /// <summary>
    /// The mission's health pool: MAX (percent) is shared out among the tasks; INIT fills the pool,
    /// TakeHP takes a share from what is left.
    /// </summary>
    public static class MCalculator
    {
        public const float MAX = 100f;

        private static float _left;

        public static void INIT()
        {
            _left = MAX;
        }

        public static float TakeHP(float hp)
        {
            if (hp > _left)
                hp = _left;
            _left -= hp;
            return hp;
        }
    }
}
