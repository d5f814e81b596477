// Stand-in for the JsonFx plug-in's namespace: LocalizationManager.cs imports JsonFx.Json and uses
// nothing from it, so the namespace is declared empty.
namespace JsonFx.Json
{
}
