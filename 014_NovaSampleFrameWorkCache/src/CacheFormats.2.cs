/*
 * Holds two string constants, Xml and Json, naming cache content formats.
 */
namespace Nova.SampleFrameWork.Cache
{
    public class CacheFormats
    {
        public const string Xml = "Xml";
        public const string Json = "Json";
    }

}
