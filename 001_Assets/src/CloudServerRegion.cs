/// <summary>
/// Four cloud server regions, EU through Japan, valued 0 to 3.
/// </summary>
public enum CloudServerRegion
{ 
	EU,
	US,
    Asia,
    Japan
}
