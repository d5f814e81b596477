// The tournament screens' message box (ShowOk, ShowYesNo) is the shared dialog MessageGui.
global using GuiTournamentMessage = MessageGui;
