using System.Collections.Generic;

/// <summary>
/// The menu screen being shown. Setting CurrentDialog opens a screen on top of the ones before it,
/// so the way back is kept: PreviousDialog is the one under it, PopLastDialog goes back to it.
/// </summary>
public static class DialogsHelper
{
    private static readonly List<GameDialog> Dialogs = new List<GameDialog>();

    public static GameDialog CurrentDialog
    {
        get { return (Dialogs.Count > 0) ? Dialogs[Dialogs.Count - 1] : GameDialog.MainMenu; }
        set { Dialogs.Add(value); }
    }

    public static GameDialog PreviousDialog
    {
        get { return (Dialogs.Count > 1) ? Dialogs[Dialogs.Count - 2] : GameDialog.MainMenu; }
    }

    public static void PopLastDialog()
    {
        if (Dialogs.Count > 0)
        {
            Dialogs.RemoveAt(Dialogs.Count - 1);
        }
    }
}
