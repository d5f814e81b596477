namespace UnityUtils
{
    /// <summary>
    /// The device family a build runs on; the stores and the promoted applications depend on it.
    /// </summary>
    public enum Device
    {
        Other,
        Amazon_Fire,
        Samsung,
        Kindle
    }
}
