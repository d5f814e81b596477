namespace Assets.Scripts.MManager
{
    /// <summary>
    /// The top-level keys of a mission text, in the order MParser reads them.
    /// </summary>
    public static class MSpecification
    {
        public enum FILE
        {
            NAME,
            SETTINGS,
            DESCRIPTION,
            IMAGE,
            PLAYER,
            TRIGGERS,
            TASKS,
            BEHAVIORS,
            RULES,
            ACTORS,
            LANDSCAPE,
            ROUTES,
            DIALOGES,
            L_FNAME,
            L_SNAME,
            L_DESCRIPTION,
            L_ICON,
            L_PICTURE
        }
    }
}
