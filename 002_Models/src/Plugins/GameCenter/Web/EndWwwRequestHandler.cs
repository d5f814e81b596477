namespace Plugins.GameCenter.Web
{
    /// <summary>
    /// Called when a web request ends: with the reply text, or with the error text when it failed.
    /// </summary>
    public delegate void EndWwwRequestHandler(WwwRequest sender, string result);
}
