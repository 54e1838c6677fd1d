/*
 * Base for the data, file and memory-data write requests. It adds a broadcast flag and a
 * WriteTypes kind to the common package and fixes the pack type to write. Both values are appended
 * as text after the base fields: the flag as True or False, the kind by member name. The
 * subclasses call these serializers first and append their own fields. They parse in the same
 * order: check the field count, let this class parse, then read their extras.
 */
namespace Nova.Message.Common
{
    using Nova.IO.Port;
    using System;
    using System.Text;

    public class PackageRequestWrite : PackageBase
    {
        protected bool _bBroadcast;
        protected WriteTypes _writeType;
        protected const int PackageReplyWriteSize = 2;
        protected const int PackageRequestWriteSize = 2;

        /// <summary>
        /// Every other argument is forwarded to PackageBase, with PackTypes.write as the pack type.
        /// </summary>
        public PackageRequestWrite(string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2, int timeout, string tag, CommResults result, bool bBroadcast, WriteTypes writeType, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent) : base(portName, 0, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, PackTypes.write, reserved2, timeout, tag, result, beginRequestEvent, completeRequestEvent)
        {
            this._bBroadcast = bBroadcast;
            this._writeType = writeType;
        }

        public PackageRequestWrite()
        {
        }

        public override string MakePackageReply()
        {
            StringBuilder builder = new StringBuilder(base.MakePackageReply());
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._bBroadcast);
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._writeType);
            return builder.ToString();
        }

        public override string MakePackageRequest()
        {
            StringBuilder builder = new StringBuilder(base.MakePackageRequest());
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._bBroadcast);
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._writeType);
            return builder.ToString();
        }

        public override bool PartSendComplete(int index)
        {
            return base.PartSendComplete(index);
        }

        /// <summary>
        /// Needs 18 fields. In a reply the flag and kind sit at indexes 16 and 17, one later than
        /// in a request.
        /// </summary>
        public override bool UnPackageReply(string datagram)
        {
            string[] strArray = datagram.Split(new char[] { PACKAGE_SEPARATOR });
            if (strArray.Length < 0x12)
            {
                return false;
            }
            if (!base.UnPackageReply(datagram))
            {
                return false;
            }
            this._bBroadcast = bool.Parse(strArray[0x10]);
            // Enum.Parse with ignoreCase false needs the exact member name, and it throws rather
            // than returning false for an unknown name.
            this._writeType = (WriteTypes) Enum.Parse(typeof(WriteTypes), strArray[0x11], false);
            return true;
        }

        public override bool UnPackageRequest(string datagram)
        {
            string[] strArray = datagram.Split(new char[] { PACKAGE_SEPARATOR });
            if (strArray.Length < 0x11)
            {
                return false;
            }
            if (!base.UnPackageRequest(datagram))
            {
                return false;
            }
            // A request holds the flag at index 15 and the kind at index 16, so 17 fields are
            // required.
            this._bBroadcast = bool.Parse(strArray[15]);
            this._writeType = (WriteTypes) Enum.Parse(typeof(WriteTypes), strArray[0x10], false);
            return true;
        }

        public bool bBroadcast
        {
            get
            {
                return this._bBroadcast;
            }
        }

        public WriteTypes WriteType
        {
            get
            {
                return this._writeType;
            }
        }
    }
}
