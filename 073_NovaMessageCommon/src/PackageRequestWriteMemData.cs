/*
 * Write request for a block of memory data, described only by an offset and a valid-data length;
 * no bytes travel in the text. Both numbers are appended after the PackageRequestWrite fields and
 * read back from fixed indexes. Parsing a request also derives the part count from the span
 * between offset and valid length, rounded up. GetPackageDataLength reports the valid length.
 */
namespace Nova.Message.Common
{
    using Nova.IO.Port;
    using System;
    using System.Text;

    public class PackageRequestWriteMemData : PackageRequestWrite
    {
        private long _offset;
        /// <summary>
        /// Reported as the package data length. The part count is derived from it minus the offset.
        /// </summary>
        private int _validDataLength;
        protected const int PackageReplyWriteMemDataSize = 2;
        protected const int PackageRequestWriteMemDataSize = 2;

        public PackageRequestWriteMemData(string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2, int timeout, string tag, CommResults result, bool bBroadcast, long offset, int validLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent) : base(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, tag, result, bBroadcast, WriteTypes.memData, beginRequestEvent, completeRequestEvent)
        {
            this._offset = offset;
            this._validDataLength = validLength;
        }

        public PackageRequestWriteMemData(string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2, int timeout, string tag, bool bBroadcast, long offset, int validLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent) : this(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, tag, CommResults.Ok, bBroadcast, offset, validLength, beginRequestEvent, completeRequestEvent)
        {
        }

        public PackageRequestWriteMemData()
        {
        }

        /// <summary>
        /// Reports the valid length itself, not the span after the offset.
        /// </summary>
        public override int GetPackageDataLength()
        {
            return this._validDataLength;
        }

        /// <summary>
        /// Writes the offset, then the valid length, the order both parse methods read them back
        /// in.
        /// </summary>
        public override string MakePackageReply()
        {
            StringBuilder builder = new StringBuilder(base.MakePackageReply());
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._offset);
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._validDataLength);
            return builder.ToString();
        }

        public override string MakePackageRequest()
        {
            StringBuilder builder = new StringBuilder(base.MakePackageRequest());
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._offset);
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._validDataLength);
            return builder.ToString();
        }

        /// <summary>
        /// Needs 20 fields: the offset at index 0x12 and the valid length at 0x13, one later than
        /// in a request.
        /// </summary>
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
            this._offset = long.Parse(strArray[0x12]);
            this._validDataLength = int.Parse(strArray[0x13]);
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
            this._offset = long.Parse(strArray[0x11]);
            this._validDataLength = int.Parse(strArray[0x12]);
            // Unlike the data and file variants, the part count is set while a request is parsed,
            // not in a GetPartInfo override. A valid length of 3500 with offset 1000 leaves 2500,
            // which rounds up to 3 parts with a part size of 1000. An offset equal to the valid
            // length gives 0.
            if (((this._validDataLength - this._offset) % MaxPartSize) == 0.0)
            {
                this._partCount = (int)((this._validDataLength - this._offset) / MaxPartSize);
            }
            else
            {
                this._partCount = (int) Math.Round((double) (((this._validDataLength - this._offset) / MaxPartSize) + 0.5), MidpointRounding.AwayFromZero);
            }
            return true;
        }

        /// <summary>
        /// Settable, unlike the file variant's offset. A new value shows up in the text the next
        /// time a request or reply is made.
        /// </summary>
        public long Offset
        {
            get
            {
                return this._offset;
            }
            set
            {
                this._offset = value;
            }
        }

        public int ValidDataLength
        {
            get
            {
                return this._validDataLength;
            }
            set
            {
                this._validDataLength = value;
            }
        }
    }
}
