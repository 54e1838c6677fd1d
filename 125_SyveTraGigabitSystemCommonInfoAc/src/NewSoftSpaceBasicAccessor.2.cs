/*
 * Reads and writes a packed storage area on the sending card that holds a set of typed, versioned
 * files, each compressed with the native LZMA library. Writing compresses every file in _fileList
 * into one contiguous data area and serializes each file's location, sizes and checksum as JSON.
 * That JSON is compressed too, a 512-byte header of lengths and additive checksums is built, and
 * the whole image goes out in one write request at HEADER_START_ADDR. Reading walks the same
 * layout as a chain of asynchronous read requests: each completion handler checks its block and
 * sends the next request, passing a ReadFileParams object along in UserToken. After the last file,
 * three mapping registers are read into _virtualModeParams, and only then is OK reported. Both
 * operations clear and refill the same buffer fields of the instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Message.Common;
using SyveTra.Message.Client;
using System.Collections.Concurrent;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.DataClass.Output;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Xml.Serialization;
using Newtonsoft.Json;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.DataClass.Unify;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// Each instance owns the in-memory file list and the staging buffers for one device.
    /// ServerProxy and DeviceBaseInfo must be set before either Begin method is called, because
    /// every request is built from the port name and sender index of the device.
    /// </summary>
    public class NewSoftSpaceBasicAccessor
    {
        #region 导入的方法

        /// <summary>
        /// Native compressor. destLen goes in as the capacity of dest and comes back as the number
        /// of bytes written. outProps receives the 5-byte coder properties that decoding needs
        /// later. CompressFile treats a return of 0 as success.
        /// </summary>
        [DllImport("LZMA.dll", CharSet = CharSet.Ansi)]
        static extern int LzmaCompress(byte[] dest, ref int destLen,
          byte[] src, int srcLen, byte[] outProps, ref int outPropsSize,
          int level,
          uint dictSize, int lc, int lp, int pb, int fb, int numThreads);

        /// <summary>
        /// Native decompressor. destLen and srcLen are in/out, so callers read destLen afterwards
        /// to learn how many bytes were produced. props must be the same 5 bytes that the
        /// compressor returned for this stream.
        /// </summary>
        [DllImport("LZMA.dll", CharSet = CharSet.Ansi)]
        static extern int LzmaUncompress(byte[] dest, ref int destLen,
            byte[] src, ref int srcLen, byte[] props, int propsSize);
        #endregion

        #region 表示读取文件的一组参数

        /// <summary>
        /// Carries state through UserToken from one asynchronous read step to the next: the
        /// caller's callback, and which entry of _fileInfoList is being fetched.
        /// </summary>
        private class ReadFileParams
        {
            public ReadFileParams(LoadCommonInfoCompeleteCallBack callBack)
            {
                _callback = callBack;
            }
            private LoadCommonInfoCompeleteCallBack _callback;
            public LoadCommonInfoCompeleteCallBack Callback
            {
                get { return _callback; }
                set { _callback = value; }
            }
            /// <summary>
            /// Also serves as the index into _fileList. The read clears that list and then appends
            /// exactly one entry per file, in read order.
            /// </summary>
            private int _curReadFileIndex;
            public int CurReadFileIndex
            {
                get { return _curReadFileIndex; }
                set { _curReadFileIndex = value; }
            }
        }
        #endregion

        #region 表示写入文件的一组参数
        
        /// <summary>
        /// Holds the assembled image and the caller's callback, so that
        /// OnWriteSoftSpaceDataCompleted can report the outcome.
        /// </summary>
        private class WriteFileParams
        {
            public WriteFileParams(byte[] data, SaveCommonInfoCompeleteCallBack callBack)
            {
                _data = data;
                _callBack = callBack;
            }
            private SaveCommonInfoCompeleteCallBack _callBack;
            public SaveCommonInfoCompeleteCallBack CallBack
            {
                get { return _callBack; }
                set { _callBack = value; }
            }
            private byte[] _data;
            public byte[] Data
            {
                set { _data = value; }
                get { return _data; }
            }
        }
        #endregion

        #region 字段和属性
        /// <summary>
        /// Static, so one lock is shared by every instance. It guards additions to and replacements
        /// in _fileList, plus the compression pass. Reads such as GetFileCount and GetFileInfo
        /// don't take it.
        /// </summary>
        private static object lockObj_fileList = new object();
        // 服务器代理接口
        private ILCTServerBaseProxy _serverProxy;
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }
        // 发送卡信息
        private DeviceBaseInfo _deviceInfo;
        public DeviceBaseInfo DeviceBaseInfo
        {
            set { _deviceInfo = value; }
            get { return _deviceInfo; }
        }
        /// <summary>
        /// Sent as the source address in every read and write request built here.
        /// </summary>
        static byte ComputerAddr = 0xFE;        //计算机的网络地址

        // 软件空间头
        private byte[] _spaceHeader = new byte[512];
        // 非压缩数据区
        private List<byte> _nonCompressDataArea = new List<byte>();
        // 文件信息压缩数据区
        private List<byte> _fileInfoCompressDataArea = new List<byte>();
        // 文件压缩数据区
        private List<byte> _fileCompressDataArea = new List<byte>();
        // 文件信息列表
        private List<FileInfoObject> _fileInfoList = new List<FileInfoObject>();
        // 文件内容列表
        private List<FileObject> _fileList = new List<FileObject>();

        // 软件空间起始地址
        private uint HEADER_LENGTH = 512;
        /// <summary>
        /// The other area addresses are fixed offsets from this base: +0x200 for the uncompressed
        /// area, +0x400 for file info, and +0x2000 for file data. The same offsets are used when
        /// BeginWriteSoftSpaceData assembles the image, so changing this base alone would put the
        /// two out of step.
        /// </summary>
        private uint HEADER_START_ADDR = 0x5000000;

        // 非压缩数据区起始地址
        private uint NON_COMPRESS_AREA_START_ADDR = 0x5000000 + 0x200;

        // 文件信息压缩数据区起始地址
        private uint FILEINFO_COMPRESS_AREA_START_ADDR = 0x5000000 + 0x400;

        // 文件压缩数据区起始地址
        private uint FILE_COMPRESS_AREA_START_ADDR = 0x5000000 + 0x2000;
        //文件头版本：从v1.2.5开始为1001，从v1.3.3开始为1002
        private ushort _headerVersion = 1001;

        // 文件信息序列化后的长度
        private int _fileInfoOriginalLength;

        //记录硬件中映射模式参数，用于判断版本
        private VirtualModeParams _virtualModeParams;
        /// <summary>
        /// The read chain replaces this with a fresh object after the last file is read, then fills
        /// it through three register reads. ReadVirtualLightModeAddrNewData dereferences it.
        /// </summary>
        public VirtualModeParams VirtualModeParams
        {
            get { return _virtualModeParams; }
            set { _virtualModeParams = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Only stores the proxy and device; nothing is sent to the device until a Begin method is
        /// called.
        /// </summary>
        public NewSoftSpaceBasicAccessor(ILCTServerBaseProxy serverProxy, DeviceBaseInfo deviceInfo)
        {
            _serverProxy = serverProxy;
            _deviceInfo = deviceInfo;
        }

        /// <summary>
        /// Same effect as the DeviceBaseInfo setter.
        /// </summary>
        private void SetDevice(DeviceBaseInfo device)
        {
            _deviceInfo = device;
        }

        #endregion

        // 开始读取操作
        public void BeginReadSoftSpaceData(LoadCommonInfoCompeleteCallBack callBack)
        {
            // 清空软件空间缓冲区
            ClearSoftSpaceBuffer();
            // Clearing _fileList under the lock matters because the read chain re-adds entries by
            // position. Entries left over from an earlier read would shift every index used in
            // OnReadFileCompressDataCompleted.
            lock (lockObj_fileList)
            {
                _fileList.Clear();
            }
            // The callback lives in the params rather than on the instance, so each step reaches
            // it through UserToken.
            ReadFileParams param = new ReadFileParams(callBack);
            // Returns as soon as the header request is sent; the result arrives later through the
            // callback.
            ReadSpaceHeader(param);
        }

        // 开始写入操作
        public void BeginWriteSoftSpaceData(SaveCommonInfoCompeleteCallBack callBack)
        {
            // An empty file list is reported as Nodata without any request being sent.
            if (_fileList == null || _fileList.Count == 0)
            {
                CommonInfoCompeleteArgs e1 = new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Nodata); 
                NotifyWriteResult( e1, callBack);
                return;
            }

            // 清空软件空间缓冲区
            ClearSoftSpaceBuffer();
            bool compressed;
            // CompressFile must run first: it rebuilds _fileInfoList (emptied by
            // ClearSoftSpaceBuffer just above), and CompressFileInfo serializes that list. The &&
            // skips the second step when the first fails. The lock keeps _fileList from changing
            // during the pass.
            lock (lockObj_fileList)
            {
                // 压缩文件
                compressed = CompressFile();
                // 压缩文件信息并处理非压缩数据
                compressed = compressed && CompressFileInfo();
            }
            // A failure in either step is reported as CheckFalied, and nothing is written to the
            // device.
            if (!compressed)
            {
                NotifyWriteResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CheckFalied), callBack);
                return;
            }
            // 构造软件空间头
            ConstructSpaceHeader();
            // 整合数据
            byte[] totalData = new byte[0x2000 + _fileCompressDataArea.Count];
            // Image layout: header at 0, uncompressed area at 512, file info at 1024 and file data
            // at 0x2000, mirroring the device addresses. The compressed file info must fit in the
            // 7168 bytes between 1024 and 0x2000, or this copy throws. Example: two files
            // compressing to 300 and 500 bytes give an image of 8192 + 800 = 8992 bytes.
            Array.Copy(_spaceHeader, totalData, _spaceHeader.Length);
            Array.Copy(_nonCompressDataArea.ToArray(), 0, totalData, HEADER_LENGTH, _nonCompressDataArea.Count);
            Array.Copy(_fileInfoCompressDataArea.ToArray(), 0, totalData, 1024, _fileInfoCompressDataArea.Count);
            Array.Copy(_fileCompressDataArea.ToArray(), 0, totalData, 0x2000, _fileCompressDataArea.Count);

            WriteFileParams param = new WriteFileParams(totalData, callBack);
            // A single write request covers the whole image, starting at HEADER_START_ADDR.
            WriteSoftSpaceData(param);
        }

        //获取文件数
        public int GetFileCount()
        {
            // Counts files whether they came from a device read or from AddNewFileInfo. The lock
            // is not taken.
            return _fileList.Count;
        }
        #region 获取文件信息
        // 获取文件信息
        public bool GetFileInfo(int fileIndex, out FileObject fileObject)
        {
            if (fileIndex < 0 || fileIndex >= _fileList.Count)
            {
                fileObject = null;
                return false;
            }
            // Returns the stored object itself, so any change the caller makes to it alters what
            // the next write sends.
            fileObject = _fileList[fileIndex];
            return true;
        }

        // 获取指定文件信息
        public bool GetSpecFileInfo(string fileType, string fileVersion, out FileObject fileObject)
        {
            // Matching uses exact, case-sensitive string equality on both type and version. When
            // there are duplicates, the first one in list order wins.
            foreach (FileObject f in _fileList)
            {
                if (f.FileType == fileType && f.Version == fileVersion)
                {
                    fileObject = f;
                    return true;
                }
            }
            fileObject = null;
            return false;
        }
        #endregion
        #region 更改文件信息
        // 根据文件名称和版本号更改文件信息
        public bool UpdateFileInfo(string fileType, string fileVersion, FileObject fileObject)
        {
            // A null object or null Data is rejected, because CompressFile reads Data.Length for
            // every entry.
            if (fileObject == null || fileObject.Data == null)
            {
                return false;
            }
            // Only the first matching entry is replaced. If nothing matches, the method returns
            // false and nothing is added.
            for (int i = 0; i < _fileList.Count; i++)
            {
                if(_fileList[i].FileType == fileType && _fileList[i].Version == fileVersion)
                {
                    lock (lockObj_fileList)
                    {
                        _fileList[i] = fileObject;
                    }
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region 增加文件
        // 增加文件
        public bool AddNewFileInfo(FileObject fileObject)
        {
            // Appends without checking for an existing type and version. Duplicates are kept, and
            // GetSpecFileInfo and UpdateFileInfo then act on the earlier one.
            if (fileObject == null || fileObject.Data == null)
            {
                return false;
            }
            lock (lockObj_fileList)
            {
                this._fileList.Add(fileObject);
            }
            return true;
        }
        #endregion
        #region 读取软件空间的操作序列

        // 读取软件空间头，校验后读取非压缩数据区
        private void ReadSpaceHeader(ReadFileParams param)
        {
            // Splits the 32-bit address into the two 16-bit words the request takes: 0x5000000
            // gives high 0x0500 and low 0x0000.
            ushort headerAddrHigh = (ushort)(HEADER_START_ADDR >> 16);
            ushort headerAddrLow = (ushort)HEADER_START_ADDR;
            PackageRequestReadData header = new PackageRequestReadData(
                _deviceInfo.SelectedPortName,
                ComputerAddr,
                _deviceInfo.CurSenderIndex,
                (byte)AppID.WRITE_RECORD_DATA,
                (byte)WorkMode.Run,
                0,
                headerAddrHigh,
                headerAddrLow,
                0,
                SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                "",
                (int)HEADER_LENGTH,
                null,
                OnReadSpaceHeaderCompleted);

            // The params ride along in UserToken so that the completion handler can find the
            // callback.
            header.UserToken = param;
            _serverProxy.SendRequestReadData(header);
        }
        
        //读取非压缩数据区,数据检验正确后读取文件信息压缩数据区
        private void ReadNoCompressData(ReadFileParams param, int length)
        {
            // 0x5000200 splits into high 0x0500 and low 0x0200. The length comes from header bytes
            // 8-9.
            ushort noCompressAreaAddrHigh = (ushort)(NON_COMPRESS_AREA_START_ADDR >> 16);
            ushort noCompressAreaAddrLow = (ushort)NON_COMPRESS_AREA_START_ADDR;
            PackageRequestReadData noCompressArea = new PackageRequestReadData(
                _deviceInfo.SelectedPortName,
                ComputerAddr,
                _deviceInfo.CurSenderIndex,
                (byte)AppID.WRITE_RECORD_DATA,
                (byte)WorkMode.Run,
                0,
                noCompressAreaAddrHigh,
                noCompressAreaAddrLow,
                0,
                SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                "",
                length,
                null,
                OnReadNoCompressDataCompleted);
            noCompressArea.UserToken = param;
            _serverProxy.SendRequestReadData(noCompressArea);
        }

        // 读取文件信息压缩数据区，根据压缩标志解压，反系列化文件信息列表，读取文件压缩数据区
        private void ReadFileInfoCompressData(ReadFileParams param, int length)
        {
            // Reads length bytes starting at 0x5000400; the caller takes the length from header
            // bytes 12-15.
            ushort fileInfoCompressAreaAddrHigh = (ushort)(FILEINFO_COMPRESS_AREA_START_ADDR >> 16);
            ushort fileInfoCompressAreaAddrLow = (ushort)FILEINFO_COMPRESS_AREA_START_ADDR;
            PackageRequestReadData fileInfoCompressArea = new PackageRequestReadData(
                _deviceInfo.SelectedPortName,
                ComputerAddr,
                _deviceInfo.CurSenderIndex,
                (byte)AppID.WRITE_RECORD_DATA,
                (byte)WorkMode.Run,
                0,
                fileInfoCompressAreaAddrHigh,
                fileInfoCompressAreaAddrLow,
                0,
                SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                "",
                length,
                null,
                OnReadFileInfoCompressDataCompleted);
            fileInfoCompressArea.UserToken = param;
            _serverProxy.SendRequestReadData(fileInfoCompressArea);
        }
        
        /// <summary>
        /// 读取新旧映射相关寄存器
        /// </summary>
        /// <param name="param"></param>
        private void ReadVirtualMapAddrNewData(ReadFileParams param)
        {
            // First of three register reads. The tag string is how the shared handler
            // OnReadVirtualDataInfoCompleted tells which step has completed.
            ushort fileDataCompressAreaAddrHigh = (ushort)(AddressMapping.VirtualMapAddrNew >> 16);
            ushort fileDataCompressAreaAddrLow = (ushort)AddressMapping.VirtualMapAddrNew;
            PackageRequestReadData fileDataCompressArea = new PackageRequestReadData(
                _deviceInfo.SelectedPortName,
                ComputerAddr,
                _deviceInfo.CurSenderIndex,
                (byte)AppID.WRITE_RECORD_DATA,
                (byte)WorkMode.Run,
                0,
                fileDataCompressAreaAddrHigh,
                fileDataCompressAreaAddrLow,
                0,
                SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                "ReadVirtualMapAddrNewData",
                AddressMapping.VirtualLenNewOccupancy,
                null,
                OnReadVirtualDataInfoCompleted);
            fileDataCompressArea.UserToken = param;
            _serverProxy.SendRequestReadData(fileDataCompressArea);
        }

        /// <summary>
        /// 读取新旧映射相关寄存器
        /// </summary>
        /// <param name="param"></param>
        private void ReadVirtualModeAddrNewData(ReadFileParams param)
        {
            // Second register read, started once the map-address value is stored. Its tag leads
            // the handler on to the light-mode read.
            ushort fileDataCompressAreaAddrHigh = (ushort)(AddressMapping.VirtualModeAddrNew >> 16);
            ushort fileDataCompressAreaAddrLow = (ushort)AddressMapping.VirtualModeAddrNew;
            PackageRequestReadData fileDataCompressArea = new PackageRequestReadData(
                _deviceInfo.SelectedPortName,
                ComputerAddr,
                _deviceInfo.CurSenderIndex,
                (byte)AppID.WRITE_RECORD_DATA,
                (byte)WorkMode.Run,
                0,
                fileDataCompressAreaAddrHigh,
                fileDataCompressAreaAddrLow,
                0,
                SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                "ReadVirtualModeAddrNewData",
                AddressMapping.VirtualLenNewOccupancy,
                null,
                OnReadVirtualDataInfoCompleted);
            fileDataCompressArea.UserToken = param;
            _serverProxy.SendRequestReadData(fileDataCompressArea);
        }

        /// <summary>
        /// Third and last register read. The register address depends on the subpixel light-point
        /// mode held in _virtualModeParams.
        /// </summary>
        private void ReadVirtualLightModeAddrNewData(ReadFileParams param)
        {
            // Defaults to the FOUR address, so any mode not listed below also reads that register.
            UInt32 addr = AddressMapping.VirtualLightModeAddrNew_FOUR;
            if (_virtualModeParams.SubpixelLightPointMode == SubpixelLightPointMode.SubpixelForthOrder)
            {
                addr = AddressMapping.VirtualLightModeAddrNew_FOUR;
            }
            else if (_virtualModeParams.SubpixelLightPointMode == SubpixelLightPointMode.SubpixelFirstOrder ||
                _virtualModeParams.SubpixelLightPointMode == SubpixelLightPointMode.SubpixelSecondOrder)
            {
                addr = AddressMapping.VirtualLightModeAddrNew_THREE;
            }
            else if (_virtualModeParams.SubpixelLightPointMode == SubpixelLightPointMode.SubpixelThirdOrder ||
                _virtualModeParams.SubpixelLightPointMode == SubpixelLightPointMode.SubpixelFiveOrder ||
                _virtualModeParams.SubpixelLightPointMode == SubpixelLightPointMode.SubpixelSixOrder ||
                _virtualModeParams.SubpixelLightPointMode == SubpixelLightPointMode.SubpixelSevenOrder)
            {
                addr = AddressMapping.VirtualLightModeAddrNew_SIX;
            }
            ushort fileDataCompressAreaAddrHigh = (ushort)(addr >> 16);
            ushort fileDataCompressAreaAddrLow = (ushort)addr;

            PackageRequestReadData fileDataCompressArea = new PackageRequestReadData(
                _deviceInfo.SelectedPortName,
                ComputerAddr,
                _deviceInfo.CurSenderIndex,
                (byte)AppID.WRITE_RECORD_DATA,
                (byte)WorkMode.Run,
                0,
                fileDataCompressAreaAddrHigh,
                fileDataCompressAreaAddrLow,
                0,
                SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                "ReadVirtualLightModeAddrNewData",
                AddressMapping.VirtualLenNewOccupancy,
                null,
                OnReadVirtualDataInfoCompleted);
            fileDataCompressArea.UserToken = param;
            _serverProxy.SendRequestReadData(fileDataCompressArea);
        }

        /// <summary>
        /// Each step stores only Data[0] of its reply into _virtualModeParams and then starts the
        /// next read. The light-mode result ends the whole read with OK. A tag outside the three
        /// known ones produces no callback at all.
        /// </summary>
        private void OnReadVirtualDataInfoCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase Request = e.Request;
            if (Request != null)
            {
                ReadFileParams param = e.Request.UserToken as ReadFileParams;
                if (!CheckPackageResult(Request))
                {
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommFailed), param.Callback);
                    return;
                }
                PackageRequestReadData request = (PackageRequestReadData)Request;
                if (request.Data == null)
                {
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NodataRead), param.Callback);
                    return;
                }
                // Tags are compared exactly, so these strings must stay identical to the ones
                // passed in the three read methods.
                if (request.Tag == "ReadVirtualMapAddrNewData")
                {
                    _virtualModeParams.VirtualMapNew = request.Data[0];
                    ReadVirtualModeAddrNewData(param);
                }
                else if (request.Tag == "ReadVirtualModeAddrNewData")
                {
                    _virtualModeParams.SubpixelModeNew = request.Data[0];
                    ReadVirtualLightModeAddrNewData(param);
                }
                else if (request.Tag == "ReadVirtualLightModeAddrNewData")
                {
                    _virtualModeParams.RGBModeNew = request.Data[0];
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK),param.Callback);
                }
            }
        }
        // 读取文件压缩数据区，根据信息及标志读取对应的数据，并解压
        private void ReadFileCompressData(ReadFileParams param)
        {
            try
            {
                // Each file's device address and compressed size come from the deserialized file
                // info. Reading DestLength bytes at Addr returns exactly that file's compressed
                // stream.
                int index = param.CurReadFileIndex;
                UInt32 addr = _fileInfoList[index].Addr;
                int readLength = _fileInfoList[index].DestLength;
                ushort fileDataCompressAreaAddrHigh = (ushort)(addr >> 16);
                ushort fileDataCompressAreaAddrLow = (ushort)addr;
                PackageRequestReadData fileDataCompressArea = new PackageRequestReadData(
                    _deviceInfo.SelectedPortName,
                    ComputerAddr,
                    _deviceInfo.CurSenderIndex,
                    (byte)AppID.WRITE_RECORD_DATA,
                    (byte)WorkMode.Run,
                    0,
                    fileDataCompressAreaAddrHigh,
                    fileDataCompressAreaAddrLow,
                    0,
                    SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                    "",
                    readLength,
                    null,
                    OnReadFileCompressDataCompleted);
                fileDataCompressArea.UserToken = param;
                _serverProxy.SendRequestReadData(fileDataCompressArea);
            }
            catch(Exception e1)
            {
                // An empty or null _fileInfoList, as when the JSON held no entries, throws on the
                // index above and is reported here as NodataRead.
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(e1.ToString());
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NodataRead), param.Callback);
            }
        }
        #endregion

        #region 读取软件空间的完成响应
        // 当读取软件空间头后的响应
        private void OnReadSpaceHeaderCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            // Checks run in this order: transport result, non-null data, the 4-byte marker, the
            // full 512 bytes, the header checksum, then a non-zero uncompressed length. Each
            // failure ends the read with its own result code.
            PackageBase Request = e.Request;
            if (Request != null)
            {
                ReadFileParams param = e.Request.UserToken as ReadFileParams;
                if (!CheckPackageResult(Request))
                {
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommFailed), param.Callback);
                    return;
                }
                PackageRequestReadData request = (PackageRequestReadData)Request;
                if (request.Data == null)
                {
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NodataRead), param.Callback);
                    return;
                }

                //为了规避读回数据过短，添加判断需要读取的字节数
                byte[] headRecv = new byte[4];
                try
                {
                    // Array.Copy throws when fewer than 4 bytes came back. That case becomes
                    // NodataRead instead of escaping as an exception.
                    Array.Copy(request.Data, headRecv, 4);
                }
                catch
                {
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NodataRead), param.Callback);
                    SyveTra.GigabitSystem.Log.SystemLogCtrl.Error("从硬件读回的软件空间标识长度小于4！");
                    return;
                }
               
                // The first four bytes must decode to the same marker that ConstructSpaceHeader
                // writes.
                if ("NSSD" != Encoding.UTF8.GetString(headRecv))
                {
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CheckFalied), param.Callback);
                    return;
                }
                try
                {
                    // Keeps the first 512 bytes as the header buffer. Later steps read their
                    // lengths and checksums from it.
                    Array.Copy(request.Data, _spaceHeader, HEADER_LENGTH);
                }
                catch
                {
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NodataRead), param.Callback);
                    SyveTra.GigabitSystem.Log.SystemLogCtrl.Error("从硬件读回的软件空间头长度小于512！");
                    return;
                }
                // The checksum covers bytes 6 to 511, leaving out the marker and the checksum
                // field itself, exactly as ConstructSpaceHeader computes it.
                byte[] header = new byte[HEADER_LENGTH - 6];
                Array.Copy(_spaceHeader, 6, header, 0, HEADER_LENGTH - 6);
                // Stored little-endian: byte 4 is the low byte, byte 5 the high byte.
                ushort headerChkSum = (ushort)((_spaceHeader[5] << 8) | _spaceHeader[4]);
                if (!DataCheck(header, headerChkSum))
                {
                    // Zeroing the header keeps a rejected header from being reused by anything
                    // that reads _spaceHeader afterwards.
                    Array.Clear(_spaceHeader, 0, _spaceHeader.Length);
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CheckFalied), param.Callback);
                    return;
                }
                //读取头区域后，读取非压缩数据区
                ushort noCompressDataLen = (ushort)((_spaceHeader[9] << 8) | _spaceHeader[8]);
                // Bytes 8-9 hold the length of the uncompressed area. Zero is reported as
                // NodataRead, since the decompression properties live in that area.
                if (noCompressDataLen == 0)
                {
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NodataRead), param.Callback);
                    return;
                }
                ReadNoCompressData(param, noCompressDataLen);
            }
        }

        private void OnReadNoCompressDataCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase Request = e.Request;
            if (Request != null)
            {
                ReadFileParams param = e.Request.UserToken as ReadFileParams;
                if (!CheckPackageResult(Request))
                {
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommFailed), param.Callback);
                    return;
                }
                PackageRequestReadData request = (PackageRequestReadData)Request;
                if (request.Data == null)
                {
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NodataRead), param.Callback);
                    return;
                }
                // ClearSoftSpaceBuffer emptied this list at the start, so after AddRange it holds
                // only this reply.
                _nonCompressDataArea.AddRange(request.Data);
                // Header bytes 10-11 hold the checksum of the uncompressed area.
                ushort nonCompressDataChkSum = (ushort)((_spaceHeader[11] << 8) | _spaceHeader[10]);
                if (!DataCheck(_nonCompressDataArea.ToArray(), nonCompressDataChkSum))
                {
                    _nonCompressDataArea.Clear();
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CheckFalied), param.Callback);
                    return;
                }

                //读取非压缩数据区域后，读取文件信息压缩数据区
                int fileInfoCompressDataLen = (_spaceHeader[15] << 24) | (_spaceHeader[14] << 16) | (_spaceHeader[13] << 8) | _spaceHeader[12];
                // The length comes from the 32-bit little-endian value in header bytes 12-15.
                ReadFileInfoCompressData(param, fileInfoCompressDataLen);
            }
        }

        private void OnReadFileInfoCompressDataCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase Request = e.Request;
            if (Request != null)
            {
                ReadFileParams param = e.Request.UserToken as ReadFileParams;
                if (!CheckPackageResult(Request))
                {
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommFailed), param.Callback);
                    return;
                }
                PackageRequestReadData request = (PackageRequestReadData)Request;
                if (request.Data == null)
                {
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NodataRead), param.Callback);
                    return;
                }
                // As with the uncompressed area, the list was emptied at the start and now holds
                // only this reply.
                _fileInfoCompressDataArea.AddRange(request.Data);
                // Header bytes 20-21 hold the checksum of the compressed file info.
                ushort fileInfoCheckSum = (ushort)((_spaceHeader[21] << 8) | _spaceHeader[20]);
                if (!DataCheck(_fileInfoCompressDataArea.ToArray(), fileInfoCheckSum))
                {
                    _fileInfoCompressDataArea.Clear();
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CheckFalied), param.Callback);
                    return;
                }
               

                byte[] sourcedata = _fileInfoCompressDataArea.ToArray(); 
                // Bytes 16-19 hold the JSON byte count before compression, which sizes the output
                // buffer.
                int fileinfoOriginalLength = (_spaceHeader[19] << 24) | (_spaceHeader[18] << 16) | (_spaceHeader[17] << 8) | _spaceHeader[16];
                byte[] unCompressDataArea = new byte[fileinfoOriginalLength]; 
             
                byte[] outProps = new byte[5];
                int sourcedatalen = sourcedata.Length;
                int unCompressDataAreaLen = unCompressDataArea.Length;
                //从非压缩数据区读取解压属性

                try
                {
                    // The properties follow the 2-byte length prefix that CompressFileInfo writes,
                    // so they start at offset 2. An area shorter than 7 bytes throws and is
                    // reported as NodataRead.
                    Array.Copy(_nonCompressDataArea.ToArray(), 2, outProps, 0, 5);         
                }

                catch
                {
                      NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NodataRead), param.Callback);
                      SyveTra.GigabitSystem.Log.SystemLogCtrl.Error("从硬件读回的非压缩数据区数据长度小于7！");
                      return;
                }

                // After the call, unCompressDataAreaLen holds the number of bytes actually
                // produced, so the copy below trims to that count.
                LzmaUncompress(unCompressDataArea, ref unCompressDataAreaLen, sourcedata, ref sourcedatalen,
                   outProps, 5);
                byte[] our = new byte[unCompressDataAreaLen];
                Array.Copy(unCompressDataArea, our, unCompressDataAreaLen);


                // 格式化文件
                string fileInfoStringArea = Encoding.UTF8.GetString(our);
                JsonFileInfoObjectList tempFileInfoList = new JsonFileInfoObjectList();//return value
                try
                {
                    // The JSON must have the shape CompressFileInfo serializes: an object whose
                    // SectionFormat is the entry list.
                    tempFileInfoList = JsonConvert.DeserializeObject<JsonFileInfoObjectList>(fileInfoStringArea);
                }
                catch
                {
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NodataRead), param.Callback);
                    SyveTra.GigabitSystem.Log.SystemLogCtrl.Error("解析数据失败！");
                    return;
                }
                // 获取文件信息格式化
                _fileInfoList = tempFileInfoList.SectionFormat;
                // Files are read one at a time starting at index 0; each completion advances the
                // index.
                param.CurReadFileIndex = 0;
                ReadFileCompressData(param);
            }
        }
        /// <summary>
        /// 读取文件数据0x2000开始读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReadFileCompressDataCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase Request = e.Request;
            if (Request != null)
            {
                ReadFileParams param = e.Request.UserToken as ReadFileParams;
                if (!CheckPackageResult(Request))
                {
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommFailed), param.Callback);
                    return;
                }
                PackageRequestReadData request = (PackageRequestReadData)Request;
                

                FileInfoObject fileInfoObject = null;
                FileObject fileObject;

                // An entry with type and version is appended before the data is checked. A file
                // that fails below therefore still leaves an entry, with Data set to null.
                try
                {
                    fileInfoObject = _fileInfoList[param.CurReadFileIndex];
                    fileObject = new FileObject();
                    fileObject.FileType = fileInfoObject.FileType;
                    fileObject.Version = fileInfoObject.Version;
                    lock (lockObj_fileList)
                    {
                        _fileList.Add(fileObject);
                    }
                }

                catch(Exception e1)
                {
                    SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(e1.ToString());
                }

                if (request.Data == null)
                {
                    _fileList[param.CurReadFileIndex].Data = null;
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NodataRead), param.Callback);
                    return;
                }
                // Each file's checksum is over its compressed bytes, as CompressFile computed it
                // with Calc_CheckSum.
                ushort fileDataChkSum = fileInfoObject.CheckSum;
                if (!DataCheck(request.Data, fileDataChkSum))
                {
                    _fileList[param.CurReadFileIndex].Data = null;
                    NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CheckFalied), param.Callback);
                    return;
                }

                byte[] sourcedata = request.Data;
                // The output buffer is sized by the uncompressed length recorded for this file.
                byte[] unCompressDatatype = new byte[fileInfoObject.SrcLength];
                byte[] outProps = new byte[5];
                int sourcedatalen = sourcedata.Length;
                int destdatalen = unCompressDatatype.Length;

                //输入解压属性
                char[] decompressProps = fileInfoObject.DecompressProps.ToCharArray();
                for(int i = 0; i < 5; i++)
                {
                    outProps[i] =(byte)decompressProps[i];
                }
                // destdatalen comes back as the number of bytes actually produced.
                LzmaUncompress(unCompressDatatype, ref destdatalen, sourcedata, ref sourcedatalen,
                    outProps , 5);

                // Stores a trimmed copy at this index. The index matches CurReadFileIndex because
                // entries were appended in read order.
                _fileList[param.CurReadFileIndex].Data = new byte[destdatalen];
                Array.Copy(unCompressDatatype, _fileList[param.CurReadFileIndex].Data, destdatalen);

                param.CurReadFileIndex++;
                //检查是否还有文件需要读取
                if (param.CurReadFileIndex < _fileInfoList.Count)
                {                   
                            // More entries remain, so request the next file's bytes.
                            ReadFileCompressData(param);                 
                }
                else
                {        
                     // All files are done. A fresh VirtualModeParams is filled by the register
                     // chain before OK is reported.
                     _virtualModeParams = new VirtualModeParams();
                    ReadVirtualMapAddrNewData(param);
                }               
            }
        }

        #endregion

        #region 写软件空间数据的序列
        // 写入软件空间数据
        private void WriteSoftSpaceData(WriteFileParams param)
        {
            // The whole image goes out in one request starting at the header address, with
            // param.Data.Length as the byte count.
            PackageRequestWriteData softSpace = new PackageRequestWriteData(
                _deviceInfo.SelectedPortName,
                ComputerAddr,
                _deviceInfo.CurSenderIndex,
                (byte)AppID.WRITE_RECORD_DATA,
                (byte)WorkMode.Run,
                0,
                (ushort)(HEADER_START_ADDR >> 16),
                (ushort)HEADER_START_ADDR,
                0,
                SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                "",
                false,
                param.Data,
                param.Data.Length,
                null,
                OnWriteSoftSpaceDataCompleted);
            softSpace.UserToken = param;
            _serverProxy.SendRequestWriteData(softSpace);
        }

        #endregion

        #region 写软件空间数据的完成响应
        private void OnWriteSoftSpaceDataCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase Request = e.Request;
            if (Request != null)
            {
                WriteFileParams param = e.Request.UserToken as WriteFileParams;
                // OK means the device acknowledged the write; the data is not read back to
                // compare.
                if (!CheckPackageResult(Request))
                {
                    NotifyWriteResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommFailed), param.CallBack);
                    return;
                }
                NotifyWriteResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.OK), param.CallBack);
            }
        }
        #endregion

        #region 核对操作响应
        // 检查操作响应是否成功
        private bool CheckPackageResult(PackageBase Request)
        {
            // All three status fields must be OK. Any one failing makes the caller report a
            // communication failure.
            if ((Request.AckCode != (byte)AckCode.ACK) ||
                (Request.CommResult != Nova.IO.Port.CommResults.RESULT_OK) ||
                (Request.PackResult != PackageResults.PACK_OK))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 通知结果信息
        // 通知结果信息
        private void NotifyWriteResult(CommonInfoCompeleteArgs args, SaveCommonInfoCompeleteCallBack callBack)
        {
            if (callBack != null)
            {
                // BeginInvoke queues the callback on a thread-pool thread, so it runs on another
                // thread, possibly after this method returns. A null callback means the result is
                // dropped.
                callBack.BeginInvoke(this, args, null, null);
            }
        }

        // 通知读取结果信息
        private void NotifyReadResult(CommonInfoCompeleteArgs args, LoadCommonInfoCompeleteCallBack callBack)
        {
            if (callBack != null)
            {
                // Same queuing as for writes; every path of the read chain ends by calling this
                // exactly once, except a reply with a null Request.
                callBack.BeginInvoke(this, args, null, null);
            }
        }
        #endregion

        #region 缓冲区操作
        /// <summary>
        /// Resets the header, the three area buffers and the file info list. It leaves _fileList
        /// alone, since that holds the caller's files; the read path clears that list separately.
        /// </summary>
        private void ClearSoftSpaceBuffer()
        {
            Array.Clear(_spaceHeader, 0, _spaceHeader.Length);
            _nonCompressDataArea.Clear();
            _fileInfoCompressDataArea.Clear();
            _fileCompressDataArea.Clear();
            _fileInfoList.Clear();
        }
        #endregion

        #region 计算效验和
        // 数据校验
        private bool DataCheck(byte[] data, ushort checkSum)
        {
            if (Calc_CheckSum(data) == checkSum)
            {
                return true;
            }
            return false;
        }
        // 计算文件或头的校验和
        private ushort Calc_CheckSum(byte[] data)
        {
            // The sum of all bytes plus the seed, wrapping modulo 65536 because += on a ushort
            // truncates. Example: bytes 01 02 give 0x55AA + 3 = 0x55AD. An empty array returns the
            // seed 0x55AA.
            ushort checkSum = 21930;//校验和初值0x55AA
            for (int i = 0; i < data.Length; i++)
            {
                checkSum += data[i];
            }
            return checkSum;
        }
        #endregion

        // 查找文件信息(文件名称，文件信息)
        private void FindFileInfo(string filename, out FileInfoObject findFileInfo)
        {
            // Matches on FileType only and returns the first hit; the version is not compared.
            foreach (FileInfoObject info in _fileInfoList)
            {
                if (info.FileType == filename)
                {
                    findFileInfo = info;
                    return;
                }
            }
            findFileInfo = null;
        }

        #region 创建软件空间数据
        // 压缩数据并创建文件压缩数据区、文件信息列表
        private bool CompressFile()
        {
            // An exception stops the loop midway, leaving the earlier files' entries in place. The
            // caller reports a failure on a false return value.
            try
            {
                // Files are packed in list order, so each file's Addr depends on the compressed
                // sizes of all the files before it.
                foreach (FileObject file in _fileList)
                {
                    int sourcedatalen = file.Data.Length;
                    // The output buffer is twice the input size. destlength goes in as that
                    // capacity and comes back as the compressed size.
                    int destlength = sourcedatalen * 2;
                    byte[] sourcedata = file.Data;
                    byte[] destdata = new byte[sourcedatalen * 2];
                    byte[] outProps = new byte[5];
                    int outPropsLen = 5;


                    // Arguments: level 9, a 1<<24-byte dictionary, lc 3, lp 0, pb 2, fb 32 and 2
                    // threads. The 5 properties bytes it returns are what the reader needs to
                    // decode this file.
                    int result = LzmaCompress(destdata, ref destlength, sourcedata, sourcedatalen, outProps, ref outPropsLen, 9, (UInt32)1 << 24, 3, 0, 2, 32, 2);
                    if (result != 0)
                    {
                        SyveTra.GigabitSystem.Log.SystemLogCtrl.Error("[" + result.ToString() + "]压缩文件失败，destLen:" + destlength.ToString());
                        return false;
                    }
                    // For every file, the full input and the whole doubled output buffer are
                    // logged as hex at error level.
                    SyveTra.GigabitSystem.Log.SystemLogCtrl.Error("压缩文件,并构造文件压缩数据区file.Data" + this.byteArrayToHexString(file.Data) + "--destData" +
                        this.byteArrayToHexString(destdata));
                    // Trims to the real compressed size, so only those bytes are stored and
                    // checksummed.
                    byte[] d2 = new byte[destlength];
                    Array.Copy(destdata, d2, destlength);

                    // 设置文件流位置
                    FileInfoObject fileInfoObject = new FileInfoObject();
                    fileInfoObject.FileType = file.FileType;
                    // Each entry starts where the previous one ended. Example: a first file
                    // compressing to 300 bytes sits at 0x5002000, so the next one starts at
                    // 0x500212C.
                    if (_fileInfoList.Count == 0)
                    {
                        fileInfoObject.Addr = FILE_COMPRESS_AREA_START_ADDR;
                    }
                    else
                    {
                        fileInfoObject.Addr = (uint)(_fileInfoList[_fileInfoList.Count - 1].Addr + _fileInfoList[_fileInfoList.Count - 1].DestLength);
                    }
                    // The reader uses SrcLength to size its output buffer and DestLength as the
                    // number of bytes to fetch.
                    fileInfoObject.SrcLength = sourcedata.Length;
                    fileInfoObject.DestLength = d2.Length;
                    fileInfoObject.CheckSum = Calc_CheckSum(d2);
                    fileInfoObject.Version = file.Version;
                    //记录文件解压属性                  
                    char[] writeprops = new char[5];
                    // Stored as a string of 5 chars, one per property byte, so the properties
                    // travel inside the JSON.
                    for(int i = 0; i < 5; i++)
                    {
                        writeprops[i] = (char)outProps[i];
                    }
                    fileInfoObject.DecompressProps = new string(writeprops);                   

                    // Data and info are appended together, which keeps list order and area order
                    // aligned.
                    _fileCompressDataArea.AddRange(d2);
                    _fileInfoList.Add(fileInfoObject);
                }
                return true;
            }
            catch (Exception e)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(string.Format("压缩文件,并构造文件压缩数据区：{0}", e));
                return false;
            }
        }
        // 序列化文件信息列表，以JSON格式序列化，文件格式写非压缩数据存储区
        private bool CompressFileInfo()
        {
            try
            {
                // Serializes the entries built by CompressFile under SectionFormat, the shape
                // OnReadFileInfoCompressDataCompleted deserializes.
                string fileInfoString = JsonConvert.SerializeObject(new JsonFileInfoObjectList() { SectionFormat = this._fileInfoList });
                byte[] sourcedata;
                sourcedata = System.Text.Encoding.UTF8.GetBytes(fileInfoString);

                int sourcedatalen = sourcedata.Length;
                int destlength = sourcedatalen * 2;
                byte[] destdata = new byte[sourcedatalen * 2];
                byte[] outProps = new byte[5];
                int outProplen = 5;

                // Same coder settings as for the files.
                int result = LzmaCompress(destdata, ref destlength, sourcedata, sourcedatalen, outProps, ref outProplen, 9,
                    (UInt32)1 << 24, 3, 0, 2, 32, 2);

                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error("压缩文件,并构造文件压缩数据区file.Data" + this.byteArrayToHexString(sourcedata) + "--destData" +
                        this.byteArrayToHexString(destdata));
                byte[] d1 = new byte[destlength];
                Array.Copy(destdata, d1, destlength);

                _fileInfoCompressDataArea.AddRange(d1);
                // Logs the return code, size, input bytes, properties and JSON text when
                // compression returned non-zero or produced no bytes.
                if (result != 0 ||_fileInfoCompressDataArea?.Count == 0)
                {
                    SyveTra.GigabitSystem.Log.SystemLogCtrl.Error("[" +result.ToString() + "]构造文件信息压缩数据区失败，destLen:"+ destlength.ToString() 
                        + "src:" + this.byteArrayToHexString(sourcedata) + "outProps:"
                        + this.byteArrayToHexString(outProps) + fileInfoString);
                }

                // The uncompressed area is a 2-byte little-endian length (5) followed by the 5
                // property bytes, 7 bytes in all. The reader takes the properties from offset 2.
                _nonCompressDataArea.Add((byte)outProps.Length);
                _nonCompressDataArea.Add((byte)(outProps.Length >> 8));
                _nonCompressDataArea.AddRange(outProps);
                // The JSON byte count goes into header bytes 16-19 so the reader can size its
                // buffer.
                _fileInfoOriginalLength = sourcedatalen;

                return true;
            }
            catch (Exception e)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(string.Format("序列化、压缩文件信息,并构造文件信息压缩数据区、非压缩数据存储区异常：{0}", e));
                return false;
            }
        }
       
        // 辅助方法，将字节数组转换为16进制字符串表示  
        private string byteArrayToHexString(byte[] data)
        {
            // Example: bytes 01 AB give "01 AB"; Trim removes the trailing space.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sb.Append(String.Format("{0:X2} ", data[i]));
            }
            return sb.ToString().Trim();
        }

        // 构造软件空间头
        private void ConstructSpaceHeader()
        {
            // Field layout, all little-endian: 0-3 marker, 4-5 header checksum, 6-7 version, 8-9
            // uncompressed length, 10-11 its checksum, 12-15 compressed file info length, 16-19
            // its uncompressed length, 20-21 its checksum. The rest stays zero from
            // ClearSoftSpaceBuffer.
            Array.Copy(System.Text.Encoding.UTF8.GetBytes("NSSD"), _spaceHeader, 4);
            // Zeroed here and filled last. They lie outside the checksummed range, so their value
            // doesn't affect the sum.
            _spaceHeader[4] = (byte)0;
            _spaceHeader[5] = (byte)0;
            ushort _headerVersionCachce = _headerVersion;
            // Version 1001 is written as E9 03. The read path checks it only through the header
            // checksum.
            _spaceHeader[6] = (byte)_headerVersionCachce;
            _spaceHeader[7] = (byte)(_headerVersionCachce >> 8);
            // Stored in 16 bits, which easily holds the 7-byte area.
            _spaceHeader[8] = (byte)(_nonCompressDataArea.Count);
            _spaceHeader[9] = (byte)(_nonCompressDataArea.Count >> 8);
            ushort chkSum = Calc_CheckSum(_nonCompressDataArea.ToArray());
            _spaceHeader[10] = (byte)(chkSum);
            _spaceHeader[11] = (byte)(chkSum >> 8);
            int fileInfoCompressDataLength = _fileInfoCompressDataArea.Count; 
            _spaceHeader[12] = (byte)(fileInfoCompressDataLength);
            _spaceHeader[13] = (byte)(fileInfoCompressDataLength >> 8);
            _spaceHeader[14] = (byte)(fileInfoCompressDataLength >> 16);
            _spaceHeader[15] = (byte)(fileInfoCompressDataLength >> 24);
            _spaceHeader[16] = (byte)(_fileInfoOriginalLength);
            _spaceHeader[17] = (byte)(_fileInfoOriginalLength >> 8);
            _spaceHeader[18] = (byte)(_fileInfoOriginalLength >> 16);
            _spaceHeader[19] = (byte)(_fileInfoOriginalLength >> 24);
            chkSum = Calc_CheckSum(_fileInfoCompressDataArea.ToArray());
            _spaceHeader[20] = (byte)(chkSum);
            _spaceHeader[21] = (byte)(chkSum >> 8);
            //取头区校验内容
            byte[] content = new byte[HEADER_LENGTH - 6];
            // This must come after every other field is set, because the checksum covers bytes 6
            // to 511.
            Array.Copy(_spaceHeader, 6, content, 0, HEADER_LENGTH - 6);
            //计算头区校验码
            chkSum = Calc_CheckSum(content);
            _spaceHeader[4] = (byte)(chkSum);
            _spaceHeader[5] = (byte)(chkSum >> 8);
        }
        #endregion
    }
}
