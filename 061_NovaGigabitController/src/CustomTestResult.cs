/*
 * Read and write request packages that add parameters to the shared test package fields: an
 * expected reply length for a data read, a file path plus reply length for a file read, and a byte
 * buffer with its length for a write.
 */
using System;

namespace Nova.GigabitController
{
    [Serializable]
    public class TestPackageRequestReadData : TestPackageBase
    {
        public int ReplyDataLength
        {
            get { return _replyDataLength; }
            set { _replyDataLength = value; }
        }

        protected int _replyDataLength;
    }

    [Serializable]
    public class TestPackageRequestReadFile : TestPackageBase
    {
        public string FileNameWithPath
        {
            get { return _fileNameWithPath; }
            set { _fileNameWithPath = value; }
        }

        public int ReplyDataLength
        {
            get { return _replyDataLength; }
            set { _replyDataLength = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        protected string _fileNameWithPath = "";
        protected int _replyDataLength;
    }

    [Serializable]
    public class TestPackageRequestWriteData : TestPackageBase
    {
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public int DataLength
        {
            get { return _dataLength; }
            set { _dataLength = value; }
        }

        protected byte[] _data;
        /// <summary>
        /// Kept separately from Data; nothing here checks it against Data.Length.
        /// </summary>
        protected int _dataLength;
    }
}
