/// <summary>
/// How much the water mirrors, from none to everything (WaterReflectionHelper,
/// WaterHightDetailRenderTexture): Off shows plain water, Sky only the skybox, Simple the water
/// layer, Full every layer. Off is 0, the level before any is chosen.
/// </summary>
public enum WaterReflectionLevel
{
	Off,
	Sky,
	Simple,
	Full
}
