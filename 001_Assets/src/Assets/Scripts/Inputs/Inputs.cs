// No class of these scripts is in this namespace; PlayerFactory.cs imports it and uses nothing
// from it.
namespace Assets.Scripts.Inputs
{
}
