namespace Assets.Scripts.MManager
{
    /// <summary>
    /// The names a mission text uses. An actor's type is its name without digits (Vehicle2 is a
    /// Vehicle), so the enum names are those of the mission texts.
    /// </summary>
    public static class MReference
    {
        public enum ActorType
        {
            UNIT,
            Vertibird,
            Seacraft,
            Vehicle,
            Cinema
        }
    }
}
