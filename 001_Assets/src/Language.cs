/// <summary>
/// Selectable languages, numbered from 0 with English, in declaration order.
/// </summary>
public enum Language
{
    // Languages
    English,
    Russian,
    German,
    French,
    Spanish,
    Chinese,
    Korean,
    Japanese,
    Turkish
}
