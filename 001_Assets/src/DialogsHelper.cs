using System.Collections.Generic;

/// <summary>
/// The menu screen being shown. Setting CurrentDialog opens a screen on top of the ones before it,
/// so the way back is kept.
/// </summary>
public static class DialogsHelper
{
    private static readonly List<GameDialog> Dialogs = new List<GameDialog>();

    public static GameDialog CurrentDialog
    {
        get { return (Dialogs.Count > 0) ? Dialogs[Dialogs.Count - 1] : GameDialog.MainMenu; }
        set { Dialogs.Add(value); }
    }
}
