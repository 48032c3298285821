/// <summary>
/// The months of the year, zero-based: January is 0, so DateTime.Month is the value plus one.
/// </summary>
public enum Date
{
    January,
    February,
    March,
    April,
    May,
    June,
    July,
    August,
    September,
    October,
    November,
    December
}
