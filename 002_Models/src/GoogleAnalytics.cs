/// <summary>
/// Contract for a platform analytics tracker: session start and stop, events, screens and
/// exceptions.
/// </summary>
public interface GoogleAnalytics
{
	void Init();
    void LogEvent(string category, string action, string label, long opt_value);
    void LogScreen(string screen);
    void LogException(string message, bool fatal);
    void Stop();
}
