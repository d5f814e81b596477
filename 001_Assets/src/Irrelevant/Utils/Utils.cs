// No class of these scripts is in this namespace yet; MViewer.cs imports it and uses nothing from
// it.
namespace Irrelevant.Utils
{
}
