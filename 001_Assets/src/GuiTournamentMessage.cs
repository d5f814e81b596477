// The tournament screens' message box (ShowOk, ShowYesNo) is the shared dialog MessageGui: the name
// is joined to it here rather than written twice.
global using GuiTournamentMessage = MessageGui;
