namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// The colour-temperature pass whose data a folder W{n} holds: the first collection, the
    /// pre-training pass, the full pass.
    /// </summary>
    public enum ColorTempretureCollectStatus
    {
        Collect,
        PreTrainDone,
        All,
    }
}
