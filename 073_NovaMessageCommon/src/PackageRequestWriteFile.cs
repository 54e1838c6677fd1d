/*
 * Write request whose payload is a file on disk, named by full path, with a starting offset into
 * it. Path and offset are appended as text after the PackageRequestWrite fields. The path may
 * itself contain the package separator, so parsing rejoins every field between the fixed prefix
 * and the last field, and takes the last field as the offset. Parsing a request also requires the
 * file to exist and records its length. GetPartInfo then uses that length to count parts over the
 * bytes from the offset onward.
 */
namespace Nova.Message.Common
{
    using Nova.IO.Port;
    using System;
    using System.IO;
    using System.Text;

    public class PackageRequestWriteFile : PackageRequestWrite
    {
        /// <summary>
        /// Empty by default, so on a parameterless instance File.Exists fails and
        /// GetPackageDataLength returns 0.
        /// </summary>
        private string _fileNameWithPath = "";
        private int _offset;
        /// <summary>
        /// Set only when a request is parsed, and 0 otherwise. GetPartInfo counts parts from it.
        /// </summary>
        private long _fileLength;
        protected const int PackageReplyWriteFileSize = 2;
        protected const int PackageRequestWriteFileSize = 2;

        public PackageRequestWriteFile(string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2, int timeout, string tag, CommResults result, bool bBroadcast, string fileNameWithPath, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent) : base(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, tag, result, bBroadcast, WriteTypes.file, beginRequestEvent, completeRequestEvent)
        {
            this._fileNameWithPath = fileNameWithPath;
            this._offset = offset;
        }

        public PackageRequestWriteFile(string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2, int timeout, string tag, bool bBroadcast, string fileNameWithPath, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent) : this(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, tag, CommResults.Ok, bBroadcast, fileNameWithPath, offset, beginRequestEvent, completeRequestEvent)
        {
        }

        public PackageRequestWriteFile()
        {
        }

        /// <summary>
        /// Reports the whole file's length, not the part after the offset. Returns 0 when the path
        /// does not exist.
        /// </summary>
        public override int GetPackageDataLength()
        {
            if (!File.Exists(this._fileNameWithPath))
            {
                return 0;
            }
            FileInfo info = new FileInfo(this._fileNameWithPath);
            return (int)info.Length;
        }

        /// <summary>
        /// Counts parts over the bytes from the offset to the end, rounded up. A 4500-byte file
        /// read from offset 1000 leaves 3500 bytes, which gives 4 parts with a part size of 1000.
        /// </summary>
        public override bool GetPartInfo(int index, out ushort highAddr, out ushort lowAddr, out int partSize)
        {
            if (((this._fileLength - this._offset) % MaxPartSize) == 0.0)
            {
                this._partCount = (int)((this._fileLength - this._offset) / MaxPartSize);
            }
            else
            {
                this._partCount = (int) Math.Round((double) (((this._fileLength - this._offset) / MaxPartSize) + 0.5), MidpointRounding.AwayFromZero);
            }
            return base.GetPartInfo(index, out highAddr, out lowAddr, out partSize);
        }

        public override string MakePackageReply()
        {
            StringBuilder builder = new StringBuilder(base.MakePackageReply());
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._fileNameWithPath);
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._offset);
            return builder.ToString();
        }

        public override string MakePackageRequest()
        {
            StringBuilder builder = new StringBuilder(base.MakePackageRequest());
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._fileNameWithPath);
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._offset);
            return builder.ToString();
        }

        public override bool UnPackageReply(string datagram)
        {
            string[] strArray = datagram.Split(new char[] { PACKAGE_SEPARATOR });
            if (strArray.Length < 20)
            {
                return false;
            }
            if (!base.UnPackageReply(datagram))
            {
                return false;
            }
            // Fields from index 0x12 up to, but not including, the last one form the path,
            // rejoined with the separator. With 21 fields, indexes 18 and 19 form the path and
            // index 20 is the offset.
            this._fileNameWithPath = string.Join(PACKAGE_SEPARATOR.ToString(), strArray, 0x12, strArray.Length - 0x13);
            this._offset = int.Parse(strArray[strArray.Length - 1]);
            return true;
        }

        public override bool UnPackageRequest(string datagram)
        {
            string[] strArray = datagram.Split(new char[] { PACKAGE_SEPARATOR });
            if (strArray.Length < 0x13)
            {
                return false;
            }
            if (!base.UnPackageRequest(datagram))
            {
                return false;
            }
            // Same rejoin, starting one field earlier. With 19 fields, index 17 alone is the path
            // and index 18 is the offset.
            this._fileNameWithPath = string.Join(PACKAGE_SEPARATOR.ToString(), strArray, 0x11, strArray.Length - 0x12);
            this._offset = int.Parse(strArray[strArray.Length - 1]);
            // A missing file fails the parse, even though the path and offset have already been
            // overwritten.
            if (!File.Exists(this._fileNameWithPath))
            {
                return false;
            }
            FileInfo info = new FileInfo(this._fileNameWithPath);
            this._fileLength = info.Length;
            return true;
        }

        public string FileNameWithPath
        {
            get
            {
                return this._fileNameWithPath;
            }
            set
            {
                this._fileNameWithPath = value;
            }
        }

        public int Offset
        {
            get
            {
                return this._offset;
            }
        }
    }
}
