// No class of these scripts is in this namespace yet; MMissionManager.cs imports it and uses
// nothing from it.
namespace Assets.Scripts.UI._2D.Hud
{
}
