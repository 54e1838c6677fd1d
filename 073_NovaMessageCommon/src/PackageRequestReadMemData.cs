/*
 * Adds a memory offset to a read request as one extra text field after whatever the base read
 * request serializes. Making a request or a reply lets the base build its text first, then appends
 * the separator and the offset. Parsing checks the field count, lets the base parse, and then
 * reads the offset. The offset sits at field index 0x11 in a request and at 0x12 in a reply.
 */
namespace Nova.Message.Common
{
    using Nova.IO.Port;
    using System;
    using System.Text;

    public class PackageRequestReadMemData : PackageRequestRead
    {
        private long _offset;
        protected const int PackageReplyReadMemDataSize = 1;
        protected const int PackageRequestReadMemDataSize = 1;

        /// <summary>
        /// The read type is fixed to memData. The other arguments pass straight through to the base
        /// read request.
        /// </summary>
        public PackageRequestReadMemData(string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2, int timeout, string tag, CommResults result, int replyDataLength, long offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent) : base(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, tag, result, replyDataLength, ReadTypes.memData, beginRequestEvent, completeRequestEvent)
        {
            this._offset = offset;
        }

        /// <summary>
        /// Same as the full constructor, with the result preset to CommResults.Ok.
        /// </summary>
        public PackageRequestReadMemData(string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2, int timeout, string tag, int replyDataLength, long offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent) : this(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, tag, CommResults.Ok, replyDataLength, offset, beginRequestEvent, completeRequestEvent)
        {
        }

        public PackageRequestReadMemData()
        {
        }

        public override string MakePackageReply()
        {
            StringBuilder builder = new StringBuilder(base.MakePackageReply());
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._offset);
            return builder.ToString();
        }

        public override string MakePackageRequest()
        {
            StringBuilder builder = new StringBuilder(base.MakePackageRequest());
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._offset);
            return builder.ToString();
        }

        /// <summary>
        /// At least 0x13 (19) fields are needed so that index 0x12 exists. The count check runs
        /// before the base parse. long.Parse throws, instead of returning false, when the offset is
        /// not numeric.
        /// </summary>
        public override bool UnPackageReply(string datagram)
        {
            string[] strArray = datagram.Split(new char[] { PACKAGE_SEPARATOR });
            if (strArray.Length < 0x13)
            {
                return false;
            }
            if (!base.UnPackageReply(datagram))
            {
                return false;
            }
            this._offset = long.Parse(strArray[0x12]);
            return true;
        }

        /// <summary>
        /// Same order as the reply parse, but 18 fields are enough because the offset is at index
        /// 0x11.
        /// </summary>
        public override bool UnPackageRequest(string datagram)
        {
            string[] strArray = datagram.Split(new char[] { PACKAGE_SEPARATOR });
            if (strArray.Length < 0x12)
            {
                return false;
            }
            if (!base.UnPackageRequest(datagram))
            {
                return false;
            }
            this._offset = long.Parse(strArray[0x11]);
            return true;
        }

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
    }
}
