namespace Nova.SampleFrameWork.Cache
{
    /// <summary>
    /// Marks an object that the cache stores as JSON text (tag CacheFormats.Json).
    /// </summary>
    public interface IJsonFormatter
    {
    }
}
