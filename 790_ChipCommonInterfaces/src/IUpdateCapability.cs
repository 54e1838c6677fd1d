namespace ChipCommon.Interfaces
{
    /// <summary>
    /// Recomputes a receiving card's capability (clocks, refresh, gray levels) for a refresh
    /// rate: the parameters are the card and the rate.
    /// </summary>
    public interface IUpdateCapability
    {
        object UpdateCapability<T1>(params object[] param);
    }
}
