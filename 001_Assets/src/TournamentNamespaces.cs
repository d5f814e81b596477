// The server client's namespace, which GuiTournamentWin imports and does not use.
namespace Plugins.ServerClient
{
}
