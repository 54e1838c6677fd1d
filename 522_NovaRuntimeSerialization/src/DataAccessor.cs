using System;
using System.IO;
using System.Runtime.Serialization;

namespace Nova.Runtime.Serialization
{
    /// <summary>
    /// Keeps one object in one file, written and read with the given formatter (see
    /// FormatterCreator).
    /// </summary>
    public class DataAccessor
    {
        private readonly IFormatter _formatter;

        private readonly string _fileName;

        public DataAccessor(IFormatter formatter, string fileName)
        {
            _formatter = formatter;
            _fileName = fileName;
        }

        /// <summary>
        /// The object in the file; null when there is no file or it can't be read, so the caller
        /// starts from its defaults.
        /// </summary>
        public object LoadInfo()
        {
            if (!File.Exists(_fileName))
            {
                return null;
            }
            try
            {
                using (FileStream stream = new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    return _formatter.Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the object to the file, creating its folder; false when it can't be written.
        /// </summary>
        public bool SaveInfo(object info)
        {
            try
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(_fileName));
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                using (FileStream stream = new FileStream(_fileName, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    _formatter.Serialize(stream, info);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
