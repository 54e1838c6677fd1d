using System;
using System.Runtime.Serialization;

namespace Nova.Runtime.Serialization
{
    /// <summary>
    /// Makes the formatter a DataAccessor stores its object with. Every format records the
    /// object's type in the file, so a file reads back as the object that was saved.
    /// </summary>
    public static class FormatterCreator
    {
        /// <summary>
        /// The file formats; BinaryFormatter and BINARY are other names the callers use for Binary.
        /// </summary>
        public enum FormatType
        {
            Binary,
            Xml,
            Json,
            BinaryFormatter = Binary,
            BINARY = Binary
        }

        public static IFormatter CreateFormatter(FormatType formatType)
        {
            switch (formatType)
            {
                case FormatType.Binary:
                    return new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                case FormatType.Xml:
                    return new NetDataContractSerializer();
                case FormatType.Json:
                    return new JsonFormatter();
                default:
                    throw new ArgumentOutOfRangeException("formatType");
            }
        }
    }
}
