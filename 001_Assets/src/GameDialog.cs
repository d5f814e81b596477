/// <summary>
/// Eighteen dialogs, valued 0 to 17 in declaration order; Garage is another name of Helicopter.
/// </summary>
public enum GameDialog
{
    MainMenu,
    Profile,
    Training,
    Multiplayer,
    Game,
    Info,
    Settings,
    Helicopter,
    Shop, 
    NewServer,
    Map,
    LocalOnline,
    ChooseMission,
    Purchase,
    TopScores,
    UpgradeBonus,
    GameCenter,
    SetNews,
    Garage = Helicopter
}
