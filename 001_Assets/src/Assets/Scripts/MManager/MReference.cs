namespace Assets.Scripts.MManager
{
    /// <summary>
    /// The names a mission text uses. An actor's type is its name without digits (Vehicle2 is a
    /// Vehicle), so the enum names are those of the mission texts.
    /// </summary>
    public static class MReference
    {
        /// <summary>
        /// The name of the mission editor's root object in the scene (its actor models are its
        /// children).
        /// </summary>
        public const string EXTENSION_NAME = "MEditorExtension";

        public enum ActorType
        {
            UNIT,
            Vertibird,
            Seacraft,
            Vehicle,
            Cinema
        }

        /// <summary>
        /// ACTIVE: destroy the task's actors; DEFEND: hold out for the rule's time; SEAHOLDERS: keep
        /// the task's zones from being captured.
        /// </summary>
        public enum TaskType
        {
            ACTIVE,
            DEFEND,
            SEAHOLDERS
        }

        public enum TaskStatus
        {
            Pending,
            ACTIVE,
            COMPLETE,
            FAIL
        }

        public enum TriggerStatus
        {
            Pending,
            TRIGGERED,
            COMPLETE,
            FAIL
        }

        /// <summary>
        /// TIME fires at the trigger's time, POSITION when the player comes within its radius of its
        /// position, DIE when all the actors it names ("who") have died.
        /// </summary>
        public enum TriggerType
        {
            TIME,
            POSITION,
            DIE
        }

        public enum RuleType
        {
            TIME
        }

        public enum AIType
        {
            IDLE,
            MOVE
        }

        public enum MoveDirection
        {
            FORWARD,
            BACKWARD
        }

        public enum MoveType
        {
            LINEAR,
            BEZIER
        }
    }
}
