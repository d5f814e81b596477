/// <summary>
/// Internal enum of three periods: Day is 0, Week 1, Month 2.
/// </summary>
internal enum Duration
{
    Day,
    Week,
    Month
}
