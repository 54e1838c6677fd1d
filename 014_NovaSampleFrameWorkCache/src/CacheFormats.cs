/*
 * Constant format names, Xml and Json, for tagging cached content.
 */
namespace Nova.SampleFrameWork.Cache
{
    public class CacheFormats
    {
        public const string Xml = "Xml";

        public const string Json = "Json";
    }
}
