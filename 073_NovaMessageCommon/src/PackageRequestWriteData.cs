/*
 * Write request that carries an in-memory byte payload. The request text appends the length, then
 * the bytes as decimal numbers joined by DATA_SEPARATOR, after the PackageRequestWrite fields.
 * Parsing reverses this and rebuilds the byte array, and it rejects a datagram whose byte count
 * disagrees with its length. The part count is recomputed from the payload length whenever part
 * info is asked for. A reply appends only the length and a trailing separator.
 */
namespace Nova.Message.Common
{
    using Nova.IO.Port;
    using SyveTra.GigabitSystem.Log;
    using System;
    using System.Diagnostics;
    using System.Text;

    public class PackageRequestWriteData : PackageRequestWrite
    {
        protected byte[] _data;
        protected int _dataLength;
        protected const int PackageReplyWriteDataSize = 2;
        protected const int PackageRequestWriteDataSize = 2;

        public PackageRequestWriteData(string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2, int timeout, string tag, CommResults result, bool bBroadcast, byte[] data, int dataLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent) : base(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, tag, result, bBroadcast, WriteTypes.data, beginRequestEvent, completeRequestEvent)
        {
            // A zero length stores null even when a buffer was passed. Otherwise the caller's
            // array is kept by reference. MakePackageRequest reads indexes 0 to dataLength-1 from
            // it, so dataLength must not exceed data.Length.
            if (dataLength != 0)
            {
                this._data = data;
            }
            else
            {
                this._data = null;
            }
            this._dataLength = dataLength;
        }

        public PackageRequestWriteData(string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2, int timeout, string tag, bool bBroadcast, byte[] data, int dataLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent) : this(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, tag, CommResults.Ok, bBroadcast, data, dataLength, beginRequestEvent, completeRequestEvent)
        {
        }

        public PackageRequestWriteData()
        {
        }

        /// <summary>
        /// Divides private bytes by 1024 twice and drops the remainder, so 104857600 bytes reads as
        /// 100MB.
        /// </summary>
        private string GetCurrentProcessMemory()
        {
            long privateMemorySize = Process.GetCurrentProcess().PrivateMemorySize64;
            for (int i = 0; i < 2; i++)
            {
                privateMemorySize /= 0x400L;
            }
            return (privateMemorySize + "MB");
        }

        public override int GetPackageDataLength()
        {
            return this._dataLength;
        }

        /// <summary>
        /// Sets the part count to the payload length over MaxPartSize, rounded up, before deferring
        /// to the base. Example: 2500 bytes with a part size of 1000 gives a quotient of 2 or 2.5.
        /// Adding 0.5 and rounding away from zero gives 3 either way. An exact multiple such as
        /// 3000 takes the first branch and gives 3.
        /// </summary>
        public override bool GetPartInfo(int index, out ushort highAddr, out ushort lowAddr, out int partSize)
        {
            if ((_dataLength % MaxPartSize) == 0.0)
            {
                this._partCount = (int)(this._dataLength / MaxPartSize);
            }
            else
            {
                this._partCount = (int) Math.Round((double) ((_dataLength / MaxPartSize) + 0.5), MidpointRounding.AwayFromZero);
            }
            return base.GetPartInfo(index, out highAddr, out lowAddr, out partSize);
        }

        /// <summary>
        /// The trailing separator leaves an empty last field, so the reply splits into the 20
        /// fields that UnPackageReply requires.
        /// </summary>
        public override string MakePackageReply()
        {
            StringBuilder builder = new StringBuilder(base.MakePackageReply());
            builder.Append(PACKAGE_SEPARATOR);
            builder.Append(this._dataLength);
            builder.Append(PACKAGE_SEPARATOR);
            return builder.ToString();
        }

        /// <summary>
        /// OFF has no case of its own, so it falls to the default branch and logs at Info. Every
        /// call in MakePackageRequest passes OFF.
        /// </summary>
        private void TraceInfo(string info, LogProxyLeval level = LogProxyLeval.OFF)
        {
            switch (level)
            {
                case LogProxyLeval.INFO:
                    SystemLogCtrl.Info(" >> LCTServerMessageProxy >>" + info);
                    return;

                case LogProxyLeval.DEBUG:
                    SystemLogCtrl.Debug(" >> LCTServerMessageProxy >>" + info);
                    return;

                case LogProxyLeval.WARN:
                    SystemLogCtrl.Warn(" >> LCTServerMessageProxy >>" + info);
                    return;

                case LogProxyLeval.ERROR:
                    SystemLogCtrl.Error(" >> LCTServerMessageProxy >>" + info);
                    return;

                case LogProxyLeval.FATAL:
                    SystemLogCtrl.Fatal(" >> LCTServerMessageProxy >>" + info);
                    return;

                default:
                    SystemLogCtrl.Info(" >> LCTServerMessageProxy >>" + info);
                    return;
            }
        }

        public override bool UnPackageReply(string datagram)
        {
            if (datagram.Split(new char[] { PACKAGE_SEPARATOR }).Length < 20)
            {
                return false;
            }
            return base.UnPackageReply(datagram);
        }

        public override string MakePackageRequest()
        {
            // Each byte is written in decimal, with DATA_SEPARATOR between neighbours, so the
            // bytes 1, 2 and 255 become three numbers with two separators. A zero length gives an
            // empty field.
            StringBuilder builder = new StringBuilder(this._dataLength > 0 ? this._data[0].ToString() : string.Empty);
            for (int i = 1; i < this._dataLength; i++)
            {
                builder.Append(DATA_SEPARATOR);
                builder.Append(this._data[i]);
            }
            StringBuilder builder2 = new StringBuilder(base.MakePackageRequest());
            builder2.Append(PACKAGE_SEPARATOR);
            builder2.Append(this._dataLength);
            builder2.Append(PACKAGE_SEPARATOR);
            builder2.Append(builder);
            // Turning a very large builder into a string can fail. The handler logs both builders'
            // lengths and text, the process memory and the message, then returns null, so the
            // caller gets null rather than an exception.
            try
            {
                return builder2.ToString();
            }
            catch (Exception exception)
            {
                this.TraceInfo("PackageRequestWrite : dataSb长度： " + builder.Length.ToString() + " | dataSb内容：" + ((builder == null) ? null : builder.ToString()), LogProxyLeval.OFF);
                this.TraceInfo("PackageRequestWrite : sb长度：" + builder2.Length.ToString() + " | sb内容：" + ((builder2 == null) ? null : builder2.ToString()), LogProxyLeval.OFF);
                this.TraceInfo("PackageRequestWrite : 当前系统内存：" + this.GetCurrentProcessMemory(), LogProxyLeval.OFF);
                this.TraceInfo("PackageRequestWrite : " + exception.Message, LogProxyLeval.OFF);
                return null;
            }
        }

        /// <summary>
        /// Needs 19 fields: the length at index 0x11 and the separated bytes at 0x12. A byte list
        /// with 3 entries under a stated length of 4 is rejected before any array is built.
        /// </summary>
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
            this._dataLength = int.Parse(strArray[0x11]);
            string[] strArray2 = strArray[0x12].Split(new char[] { DATA_SEPARATOR });
            if (strArray2.Length != this._dataLength)
            {
                return false;
            }
            this._data = new byte[this._dataLength];
            for (int i = 0; i < this._dataLength; i++)
            {
                // byte.Parse throws on text outside 0 to 255, so a bad entry raises an exception
                // instead of returning false.
                this._data[i] = byte.Parse(strArray2[i]);
            }
            return true;
        }

        public byte[] Data
        {
            get
            {
                return this._data;
            }
        }

        public int DataLength
        {
            get
            {
                return this._dataLength;
            }
        }

        /// <summary>
        /// Passed to TraceInfo to choose which SystemLogCtrl method logs the text.
        /// </summary>
        public enum LogProxyLeval
        {
            INFO,
            DEBUG,
            WARN,
            ERROR,
            FATAL,
            OFF
        }
    }
}
