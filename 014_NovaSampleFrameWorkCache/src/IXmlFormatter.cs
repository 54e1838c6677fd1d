namespace Nova.SampleFrameWork.Cache
{
    /// <summary>
    /// Marks an object that the cache stores as XML text (tag CacheFormats.Xml).
    /// </summary>
    public interface IXmlFormatter
    {
    }
}
