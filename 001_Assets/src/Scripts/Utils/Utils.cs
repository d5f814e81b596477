// No class of these scripts is in this namespace yet; PlayerFactory.cs imports it and uses nothing
// from it.
namespace Scripts.Utils
{
}
