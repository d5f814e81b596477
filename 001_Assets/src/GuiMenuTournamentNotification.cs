/// <summary>
/// All state is static, so the whole menu shares one notice.
/// </summary>
public class GuiMenuTournamentNotification
{
    static TournamentStatus tournamentStatusToDraw = TournamentStatus.Empty;
    public static string TournamentTimeLeft = string.Empty;
    static string aktsija = string.Empty;

    public static TournamentStatus TournamentStatusToDraw
    {
        get { return tournamentStatusToDraw; }
        set
        {
            // An identical status assigned again is ignored.
            if (tournamentStatusToDraw != value)
            {
                tournamentStatusToDraw = value;
            }
        }
    }

    public static string AkcijaMessage
    {
        get { return aktsija; }
        set
        {
            // The fade only runs when the message changes between empty and non-empty. Replacing
            // one non-empty message with another, or clearing one that is already empty, plays no
            // animation. Null and empty count the same.
            if (string.IsNullOrEmpty(aktsija) && !string.IsNullOrEmpty(value))
                //invoke akcija set
                OnAkcijaSet();


            if (!string.IsNullOrEmpty(aktsija) && string.IsNullOrEmpty(value))
                //invoke akcija remove
                OnAkcijaRemove();

            // The old value must still be stored while the checks above run, since both compare
            // against it.
            aktsija = value;
        }
        
    }

    private static void OnAkcijaSet()
    {
        AnimationManager.AkcijaFadeIn();
    }

    private static void OnAkcijaRemove()
    {
        AnimationManager.AkcijaFadeOut();
    }

    public enum TournamentStatus
    {
        Empty,      //ce ni torneja
        New,        //ce je nov
        CanRegister,//ce je obvestilo in se da prijaviti
        Anounced,
        Playing,    //ce igramo in se cas izteka
        Finished    // ce je tornej izigran in se prikazujejo rezultati
    }
    
}
