/*
 * Drives one USB device, chosen by the location text after '@' in devFlag, as a byte-stream
 * channel. Open sets configuration 1, claims interface 0, opens a writer and a reader and drains
 * stale input. Each Write sends the caller's packet, in UDiskMode after a 31-byte header from
 * UsbCmdMaker, then polls for a reply. A reply starting AA 55 is stored at once; otherwise a read
 * header is sent and the reply plus a 13-byte status block are read. Stored bytes collect at the
 * front of _recvBuffer under _recvLockObj, Read removes them, and DataReceived fires after each
 * append.
 */
using System;
using LibUsbDotNet;
using LibUsbDotNet.DeviceNotify;
using LibUsbDotNet.Main;

namespace Nova.IO.Communication
{
    public partial class UsbController : IDataCommuDevice
    {
        /// <summary>
        /// UDiskMode writes a command header before each data or read transfer; ComMode sends the
        /// data alone. The config setting can replace the default in the constructor.
        /// </summary>
        private enum UsbCommMode
        {
            UDiskMode = 0,
            ComMode
        }

        /// <summary>
        /// 单个对象的多次读写操作都在一个锁下进行
        /// </summary>
        private object _commObj = new object();
        /// <summary>
        /// 是否存在错误,存在错误则需要重新发送数据
        /// </summary>
        private bool _isHaveError = false;
        /// <summary>
        /// 尝试次数
        /// </summary>
        private int _tryTimes = 10;
        /// <summary>
        /// 通信超时
        /// </summary>
        private int _timeout = 1000;
        /// <summary>
        /// 读流程返回的13字节确认码
        /// </summary>
        private byte[] _statusBuffer = new byte[13];
        /// <summary>
        /// 读取到的数据
        /// </summary>
        private byte[] _readData = new byte[0x400000];
        /// <summary>
        /// 接受缓冲区
        /// </summary>
        private byte[] _recvBuffer = null;
        /// <summary>
        /// 接受缓冲区锁
        /// </summary>
        private object _recvLockObj = new object();
        /// <summary>
        /// 设备描述符
        /// </summary>
        private string _devFlag = "";
        /// <summary>
        /// 读取通道描述符
        /// </summary>
        private UsbEndpointReader _reader = null;
        /// <summary>
        /// 写入通道描述符
        /// </summary>
        private UsbEndpointWriter _writer = null;
        /// <summary>
        /// Only the unplug handler filters on these IDs; Open matches on location information
        /// instead.
        /// </summary>
        private const int myPID = 0x5720;
        private const int myVID = 0x0483;
        /// <summary>
        /// Static, so each constructor call made while a form is open replaces it with a new
        /// notifier bound to that instance.
        /// </summary>
        public static IDeviceNotifier UsbDeviceNotifier;

        /// <summary>
        /// 31 bytes, rewritten in place by UsbCmdMaker before every header send; indices 16–21 and
        /// 23–30 are never set and stay zero.
        /// </summary>
        private byte[] _scsiCmd = new byte[0x20 - 1];
        /// <summary>
        /// 设备实例句柄
        /// </summary>
        private UsbDevice _myUsbDevice = null;

        /// <summary>
        /// 默认读缓存区大小,字节
        /// </summary>
        private int _readBufferSize = 0x400000;

        /// <summary>
        /// 默认写缓存区大小,字节
        /// </summary>
        private int _writeBufferSize = 0x1000;
        private UsbController.UsbCommMode _commMode = UsbController.UsbCommMode.UDiskMode;
        /// <summary>
        /// Count of valid bytes at the start of _recvBuffer, changed only under _recvLockObj in
        /// Read and ParseHWData.
        /// </summary>
        private int _bytesToRead = 0;

        public UsbController(string devFlag)
        {
            this._devFlag = devFlag;
            // Sized to the 4 MiB default until ReadBufferSize is set.
            this._recvBuffer = new byte[this._readBufferSize];
            
            // Invoke creates the notifier on the first open form's thread and blocks until
            // CreateObj has run. With no form open there is no notifier and unplugging goes
            // unseen. The one-element array supplies CreateObj's null state argument.
            if (System.Windows.Forms.Application.OpenForms.Count > 0)
            {
                System.Windows.Forms.Application.OpenForms[0].Invoke(new System.Action<object>(CreateObj), new object[1]);
            }
            string configValue = System.Configuration.ConfigurationManager.AppSettings["UsbCommMode"];
            // Only a name or value defined in UsbCommMode switches the mode. Any other configured
            // value, or none, leaves UDiskMode in place.
            if (configValue != null && Enum.IsDefined(typeof(UsbController.UsbCommMode), configValue))
            {
                _commMode = (UsbController.UsbCommMode)Enum.Parse(typeof(UsbController.UsbCommMode), configValue);
            }
        }

        private void CreateObj(object state)
        {
            UsbController.UsbDeviceNotifier = DeviceNotifier.OpenDeviceNotifier();
            UsbController.UsbDeviceNotifier.OnDeviceNotify += new EventHandler<DeviceNotifyEventArgs>(this.OnDeviceNotifyEvent);
        }

        /// <summary>
        /// 检测U盘的插拔
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDeviceNotifyEvent(object sender, DeviceNotifyEventArgs e)
        {
            // Notifications before Open has found a device, or after Close, are ignored.
            if (_myUsbDevice == null)
            {
                return;
            }

            if (e.DeviceType == LibUsbDotNet.DeviceNotify.DeviceType.DeviceInterface && e.Device != null)
            {
                if (e.Device.IdVendor == myVID && e.Device.IdProduct == myPID)
                {
                    // A matching notification only triggers a check. Whether this instance closes
                    // depends on its own device's registry state, not on which device raised the
                    // event.
                    if (_myUsbDevice != null && _myUsbDevice.UsbRegistryInfo != null && !_myUsbDevice.UsbRegistryInfo.IsAlive)
                    {
                        //U盘拔出,关闭当前打开的句柄,并把当前实例句柄置空
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 取得当前已接收的字节数
        /// </summary>
        public int BytesToRead
        {
            get
            {
                return this._bytesToRead;
            }
        }

        public void Close()
        {
            // Nothing happens unless the device is open; a handle that exists but is not open
            // stays assigned.
            if (_myUsbDevice == null)
            {
                return;
            }
            else
            {
                if (_myUsbDevice.IsOpen)
                {
                    // Reader events are disabled and the writer aborted before disposal, so no
                    // transfer is pending when interface 0 is released and the handle closed.
                    if (_reader != null)
                    {
                        _reader.DataReceivedEnabled = false;
                        _reader.Dispose();
                        _reader = null;
                    }
                    if (_writer != null)
                    {
                        _writer.Abort();
                        _writer.Dispose();
                        _writer = null;
                    }

                    IUsbDevice wholeUsbDevice = _myUsbDevice as IUsbDevice;
                    if (wholeUsbDevice != null)
                    {
                        // Release interface #0.
                        wholeUsbDevice.ReleaseInterface(0);
                    }
                    _myUsbDevice.Close();
                    _myUsbDevice = null;
                    // UsbDevice.Exit is static and applies to the whole library, not only to this
                    // device.
                    UsbDevice.Exit();
                }
            }
        }

        public event EventHandler DataReceived;

        /// <summary>
        /// Runs on the thread that called Write, after ParseHWData has released its lock.
        /// </summary>
        private void InvokeDataReceived()
        {
            if (this.DataReceived != null)
            {
                this.DataReceived(this, EventArgs.Empty);
            }
        }

        public bool IsOpen
        {
            get
            {
                if (_myUsbDevice == null)
                {
                    return false;
                }
                
                return _myUsbDevice.IsOpen;
            }
        }

        public string Name
        {
            get
            {
                return this._devFlag;
            }
        }

        public void Open()
        {
            bool flag = false;
            
            //如果设备实例对象没有被赋值,则根据参数取联机上的实例句柄
            if (_myUsbDevice == null)
            {
                UsbRegistry findRegistry = UsbDevice.AllDevices.Find(FindUsbDevice);
                if (findRegistry == null || findRegistry.Device == null)
                {
                    return;
                }
                
                _myUsbDevice = findRegistry.Device;
                // Configuration and interface are set only when a new handle is found, not when a
                // kept handle is reopened.
                IUsbDevice wholeUsbDevice = _myUsbDevice as IUsbDevice;
                if (wholeUsbDevice != null)
                {
                    // This is a "whole" USB device. Before it can be used, 
                    // the desired configuration and interface must be selected.

                    // Select config #1
                    wholeUsbDevice.SetConfiguration(1);

                    // Claim interface #0.
                    wholeUsbDevice.ClaimInterface(0);
                }
            }

            if (!_myUsbDevice.IsOpen)
            {
                flag = _myUsbDevice.Open();

                // Clearing the handle makes the next Open search the device list again.
                if (!flag)
                {
                    _myUsbDevice = null;
                    return;
                }
            }
            
            // Endpoints are opened once per handle; if FindOurIntfNum returns false, endpoint 1 is
            // used in both directions.
            if (_writer == null)
            {
                WriteEndpointID wei = WriteEndpointID.Ep01;
                ReadEndpointID rei = ReadEndpointID.Ep01;
                flag = FindOurIntfNum(_myUsbDevice, out wei, out rei);
                if (flag)
                {
                    _writer = _myUsbDevice.OpenEndpointWriter(wei);
                    _reader = _myUsbDevice.OpenEndpointReader(rei);
                }
                else
                {
                    _writer = _myUsbDevice.OpenEndpointWriter(WriteEndpointID.Ep01);
                    _reader = _myUsbDevice.OpenEndpointReader(ReadEndpointID.Ep01);
                }
                
            }

            ErrorCode ec = ErrorCode.None;
            int realBytesRead = 0;
            // Reads 64 bytes at most per try and stops at the first timeout or after 10 tries, so
            // at most 640 stale bytes are discarded.
            byte[] buffer = new byte[64];
            //读取缓冲区数据
            for (int i = 0; i < _tryTimes; i++)
            {
                //此处读取数据非常关键，可以保证打开时缓冲区的数据已读出
                ec = _reader.Read(buffer, _timeout, out realBytesRead);
                if (ec == ErrorCode.IoTimedOut)
                {
                    i = _tryTimes;
                }
            }
        }

        private bool FindUsbDevice(UsbRegistry reg)
        {
            if (reg == null || reg.Device == null)
            {
                return false;
            }
            else
            {
                // devFlag must contain '@', or the index access throws. The text between the first
                // '@' and any next '@' must equal LocationInformation exactly: "name@loc" matches
                // "loc".
                string[] writePath = _devFlag.Split('@');
                if (reg.DeviceProperties["LocationInformation"].ToString().Equals(writePath[1]))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            int bytesRead = 0;
            lock (_recvLockObj)
            {
                // Copies the smallest of count, the room from offset to the end of buffer, and the
                // stored count. Example: 100 stored, count 30 and room for 50 copy 30 and leave
                // 70. With nothing stored it returns 0 at once and never waits.
                int m1 = buffer.Length - offset;
                int m2 = m1 > count ? count : m1;
                bytesRead = this._bytesToRead > m2 ? m2 : this._bytesToRead;
                if (bytesRead == 0)
                {
                    return 0;
                }

                Buffer.BlockCopy(this._recvBuffer, 0, buffer, offset, bytesRead);
                this._bytesToRead -= bytesRead;
                if (this._bytesToRead > 0)   //如果还有未读数据,则把未读数据移入接收缓冲区头部
                {
                    // Read and ParseHWData both assume stored data starts at index 0, so the
                    // leftover bytes go through a temporary copy to the front.
                    byte[] buf = new byte[this._bytesToRead];
                    Buffer.BlockCopy(this._recvBuffer, bytesRead, buf, 0, buf.Length);
                    Buffer.BlockCopy(buf, 0, this._recvBuffer, 0, buf.Length);
                }
            }
            return bytesRead;
        }

        public int ReadBufferSize
        {
            get
            {
                return this._readBufferSize;
            }
            set
            {
                if (this._readBufferSize != value)
                {
                    this._readBufferSize = value;
                    // Array.Resize keeps the leading bytes, so stored data survives a resize that
                    // still holds it.
                    Array.Resize<byte>(ref this._recvBuffer, value);
                }
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            // Writing before Open or after Close silently does nothing.
            if (_myUsbDevice == null)
            {
                return;
            }

            // The header carries count as its length, while the data write below sends the whole
            // buffer; offset is not used.
            UsbCmdMaker.MakeWritePackCmd(count, ref _scsiCmd);

            ErrorCode ec = ErrorCode.None;
            int realBytesWrite = 0;
            try
            {
                //如果上个流程有错误，需要先读取上次发送数据之后读出的可能还没有读出的数据
                if (_isHaveError)
                {
                    // Up to 10 reads into _readData, ending at the first timeout; the bytes are
                    // thrown away.
                    for (int i = 0; i < _tryTimes; i++)
                    {
                        ec = _reader.Read(_readData, _timeout, out realBytesWrite);
                        if (ec == ErrorCode.IoTimedOut)
                        {
                            i = _tryTimes;
                        }
                    }
                }
                // Cleared before the new exchange, so only a failure in this call affects the next
                // one.
                _isHaveError = false;
                
                if (_commMode == UsbCommMode.UDiskMode)
                {
                    // A failed header send resets both endpoints and ends the call with the error
                    // flag set.
                    ec = _writer.Write(_scsiCmd, this._timeout, out realBytesWrite);
                    if (ec != ErrorCode.None)
                    {
                        _writer.Reset();
                        _reader.Reset();
                        _isHaveError = true;
                        return;
                    }
                }
                ec = _writer.Write(buffer, this._timeout, out realBytesWrite);
                // A length that is a multiple of 64, such as 128, is followed by a zero-length
                // packet to end the bulk transfer. Its result replaces the data write's ec.
                if (buffer.Length % 64 == 0)
                {
                    ec = _writer.Write(new byte[0], this._timeout, out realBytesWrite);
                }
                if (ec != ErrorCode.None)
                {
                    _isHaveError = true;
                    return;
                }

                // Up to 10 reads of 1000 ms each; the first successful read ends the loop whatever
                // its content.
                for (int j = 0; j < _tryTimes; j++)
                {
                    //读流程比较快，需要加循环判定是否读取到数据
                    ec = _reader.Read(_readData, this._timeout, out realBytesWrite);
                    if (ec == ErrorCode.None)
                    {
                        j = _tryTimes;
                        //判断是否是新车Usb通信流程
                        if (_readData.Length > 2 && _readData[0] == 0xAA && _readData[1] == 0x55)
                        {
                            if (realBytesWrite != 0)
                            {
                                ParseHWData(_readData, realBytesWrite);
                            }
                            return;
                        }
                    }
                    //多次读取都没有读取到数据，返回错误
                    if (j == _tryTimes - 1)
                    {
                        _isHaveError = true;
                    }
                }

                //老车Usb通信流程
                OldUsbLogicMethod(buffer, realBytesWrite, ec);
            }
            catch (Exception e)
            {
                //写日志
                System.Diagnostics.Trace.WriteLine("UsbController:Write:Error:" + e.ToString());
            }
            finally
            {
            }
        }

        public int WriteBufferSize
        {
            get
            {
                return this._writeBufferSize;
            }
            set
            {
                // Only stored; no write in this class is sized by it.
                this._writeBufferSize = value;
            }
        }

        private bool CompareIsCmdRP(byte[] source, byte[] back)
        {
            bool isCmd = true;
            // Compares bytes 4–7 of both arrays, where the header builders put their random or
            // fixed bytes; both arrays need at least 8 bytes.
            for (int i = 0; i < 4; i++)
            {
                if (source[i + 4] != back[i + 4])
                {
                    isCmd = false;
                    break;
                }
            }
            return isCmd;
        }

        private void ParseHWData(byte[] buffer, int realRead)
        {
            lock (_recvLockObj)
            {
                // When free space is too small, the oldest bytes are dropped. Example: size 100
                // with 90 stored and 20 arriving gives overLap 10. The newest 80 old bytes move to
                // the front, then the 20 new ones are appended, for 100 in all.
                if (realRead > this._readBufferSize - this._bytesToRead)
                {
                    //如果输入缓冲区中没有足够的空间来容纳新的数据，则覆盖已有数据
                    int overLap = realRead - (this._readBufferSize - this._bytesToRead); //重叠的字节数
                    //把接收缓冲区中没被重叠的数据移动到缓冲区头部
                    byte[] buf = new byte[this._bytesToRead];
                    Buffer.BlockCopy(this._recvBuffer, 0, buf, 0, this._bytesToRead);
                    Buffer.BlockCopy(buf, overLap, this._recvBuffer, 0, this._bytesToRead - overLap);
                    this._bytesToRead -= overLap;
                }
                //把新数据追加到已接收数据的末尾
                Buffer.BlockCopy(buffer, 0, this._recvBuffer, this._bytesToRead, realRead);
                this._bytesToRead += realRead;
            }
            //触发数据接收事件
            this.InvokeDataReceived();
        }

        private void OldUsbLogicMethod(byte[] buffer, int realBytesWrite, ErrorCode ec)
        {
            int readCmd = 0;
            // The reply length comes from the sent packet: 20 when byte 10 is 1. Otherwise it is
            // the little-endian value in bytes 17–18 plus 20, so 10 00 gives 36. The packet needs
            // at least 19 bytes.
            if (buffer[10] == 0x01)
            {
                readCmd = 20;
            }
            else
            {
                int len = (buffer[18] << 8) + buffer[17];
                readCmd = len + 20;
            }
            // The read header announces that length and is sent only in UDiskMode; a failed send
            // resets both endpoints.
            UsbCmdMaker.MakeReadPackCmd(readCmd, ref _scsiCmd);
            
            if(_commMode == UsbCommMode.UDiskMode)
            {
                ec = _writer.Write(_scsiCmd, this._timeout, out realBytesWrite);
                if (ec != ErrorCode.None)
                {
                    _writer.Reset();
                    _reader.Reset();
                    _isHaveError = true;
                    return;
                }
            }

            // The data read and the 13-byte status read run back to back. Only the status read's
            // result decides between flagging an error and storing realBytesWrite bytes of
            // _readData.
            ec = _reader.Read(_readData, this._timeout, out realBytesWrite);
            int statusBytesRead;
            ec = _reader.Read(_statusBuffer, this._timeout, out statusBytesRead);
            if (ec != ErrorCode.None)
            {
                _isHaveError = true;
            }
            else
            {
                ParseHWData(_readData, realBytesWrite);
            }
        }
    }
}
