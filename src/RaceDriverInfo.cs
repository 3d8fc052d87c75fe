/// <summary>
/// Pairs a finishing place with a driver name, the data that one results row shows.
/// </summary>
public class RaceDriverInfo
{
    public int driverPosition;
    public string driverName;
}
