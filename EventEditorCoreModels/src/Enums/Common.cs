namespace FenveLia.FA9600.Enums.Common
{
    /// <summary>
    /// Operation mode of the unit. The event file holds it by alias ("$$operation,&lt;alias&gt;"),
    /// so an alias must never be a bare number. SrLive and SD are never offered.
    /// </summary>
    public enum SystemMode
    {
        [Alias("SimulModeUHD")] SimulModeUhd = 0,
        [Alias("DualMode")] DualMode = 1,
        [Alias("3D-LUTMode")] CubeLutMode = 2,
        [Ignore] [Alias("SR-Live")] SrLive = 3,
        [Ignore] [Alias("SD")] SD = 4,
    }
}
