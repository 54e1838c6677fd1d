namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// How an item runs: on its own in the item sequence, or started by the item it was joined
    /// to in InitCollect (colour temperature after gray, the white overwrite inside colour
    /// temperature).
    /// </summary>
    public enum ProcessType
    {
        单顺序完成,
        随主项完成,
    }
}
