using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Nova.Monitoring.Common
{
    /// <summary>
    /// Turns the byte arrays of the "New" service calls back into the objects they were made from
    /// with BinaryFormatter.
    /// </summary>
    public static class BinaryHelper
    {
        /// <summary>
        /// The object serialized in bytes, or null for null or empty bytes.
        /// </summary>
        public static object FormatterBytesObject(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
