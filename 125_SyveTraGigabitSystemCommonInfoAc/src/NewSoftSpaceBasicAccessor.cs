/*
 * Reads and writes a block of device memory that holds a header, a small non-compressed area, an
 * LZMA-compressed JSON list of file records, and the LZMA-compressed files themselves. A read is a
 * chain of asynchronous requests sent through the server proxy, where each completion handler
 * validates its block and sends the next request. The chain goes header, then non-compressed area,
 * then file-info list, then each file at its recorded address, then three single-byte virtual-mode
 * settings; a "CABS" header instead leads to one raw block read. A write compresses every file in
 * _fileList, builds the file-info list and header, and sends one contiguous image starting at the
 * header address. The header array and area lists are instance state cleared at the start of each
 * operation, so overlapping operations on one instance would mix their data; the caller learns the
 * outcome only through the callback.
 */
using Nova.IO.Port;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Equipment.Protocol.TGProtocol;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 读写软件空间数据的通用类
    /// </summary>
    public class NewSoftSpaceBasicAccessor
    {
        /// <summary>
        /// Static, so this one lock guards _fileList changes for every instance, even though each
        /// instance has its own list.
        /// </summary>
        private static object lockObj_fileList = new object();
        private ILCTServerBaseProxy _serverProxy = null;
        private DeviceBaseInfo _deviceInfo = null;
        /// <summary>
        /// Passed as the second constructor argument of every read and write request built in this
        /// class.
        /// </summary>
        private static byte ComputerAddr = 0xFE;

        /// <summary>
        /// 未压缩数据区，必须可双字节协议
        /// </summary>
        private List<byte> _nonCompressDataArea = new List<byte>();
        /// <summary>
        /// 文件信息压缩数据区
        /// </summary>
        private List<byte> _fileInfoCompressDataArea = new List<byte>();
        /// <summary>
        /// 文件压缩数据区
        /// </summary>
        private List<byte> _fileCompressDataArea = new List<byte>();

        /// <summary>
        /// 文件信息数据区，数据定义请参考《Nova LED软件空间与附属文件管理机制 V1.0 20160310》表6
        /// </summary>
        private List<FileInfoObject> _fileInfoList = new List<FileInfoObject>();
        /// <summary>
        /// 文件数据区
        /// </summary>
        private List<FileObject> _fileList = new List<FileObject>();
        /// <summary>
        /// Byte length of the uncompressed JSON file-info text; set by CompressFileInfo and written
        /// into header bytes 16–19 by ConstructSpaceHeader, where the read side takes it as the
        /// decompression capacity.
        /// </summary>
        private int _fileInfoOriginalLength = 0;
        /// <summary>
        /// The header is 512 bytes; a header read that returns any other length is rejected, and
        /// the header checksum covers bytes 6 to 511 of it.
        /// </summary>
        private uint HEADER_LENGTH = 0x200;
        #region 定义地址空间起始地址
        /// <summary>
        /// Area offsets relative to this base are 0x200, 0x400 and 0x2000, the same offsets
        /// BeginWriteSoftSpaceData uses inside the write buffer, so one write starting here lays
        /// every area at its read address. The file-info area has 0x2000 − 0x400 = 0x1C00 (7168)
        /// bytes before file data begins.
        /// </summary>
        private uint HEADER_START_ADDR = 0x05000000;
        private uint NON_COMPRESS_AREA_START_ADDR = 0x05000200;  //+512字节
        private uint FILEINFO_COMPRESS_AREA_START_ADDR = 0x05000400; //+512字节
        private uint FILE_COMPRESS_AREA_START_ADDR = 0x05002000;
        /// <summary>
        /// Start of the raw screen block that is read instead of the file areas when the header tag
        /// is "CABS".
        /// </summary>
        private uint IrScreen_START_ADDR = 0x05010000;

        #endregion

        /// 软件空间文件格式版本号
        private UInt16 _headerVersion = 1001;

        /// <summary>
        /// 软件空间标识
        /// </summary>
        private byte[] _spaceHeader = new byte[0x200];

        /// <summary>
        /// 虚拟映射点配置参数
        /// </summary>
        private SyveTra.GigabitSystem.Common.VirtualModeParams _virtualModeParams = null;

        /// <summary>
        /// 读取软件空间文件，需要记录当前在读取第几个文件
        /// </summary>
        private class ReadFileParams
        {
            /// <summary>
            /// Travels as UserToken on every read request, so each completion handler can recover
            /// the caller's callback and the position in the file loop.
            /// </summary>
            private LoadCommonInfoCompeleteCallBack _callback = null;
            public ReadFileParams(LoadCommonInfoCompeleteCallBack callBack)
            {
                _callback = callBack;
            }

            public LoadCommonInfoCompeleteCallBack Callback
            {
                get { return _callback; }
                set { _callback = value; }
            }

            /// <summary>
            /// Indexes both _fileInfoList and _fileList while files are read; set to 0 before the
            /// first file and incremented only after a file decompresses successfully.
            /// </summary>
            private int _curReadFileIndex = 0;
            public int CurReadFileIndex
            {
                get { return _curReadFileIndex; }
                set { _curReadFileIndex = value; }
            }

        }

        /// <summary>
        /// 写入软件空间文件，记录条表中相关文件信息
        /// </summary>
        private class WriteFileParams
        {
            /// <summary>
            /// The whole image to write: header, non-compressed area, file-info area and file area
            /// at their fixed offsets.
            /// </summary>
            private byte[] _data;

            private SaveCommonInfoCompeleteCallBack _callBack = null;
            public WriteFileParams(byte[] data, SaveCommonInfoCompeleteCallBack callBack)
            {
                _data = data;
                _callBack = callBack;
            }

            public SaveCommonInfoCompeleteCallBack CallBack
            {
                get { return _callBack; }
                set { _callBack = value; }
            }

            public byte[] Data
            {
                get { return _data; }
                set { _data = value; }
            }
        }

        /// <summary>
        /// Every request is sent through this proxy at the moment it is built, so replacing it
        /// affects only requests sent afterwards.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            set
            {
                _serverProxy = value;
            }
        }

        /// <summary>
        /// The port name and sender index are read from this object each time a request is
        /// constructed.
        /// </summary>
        public DeviceBaseInfo DeviceBaseInfo
        {
            get
            {
                return _deviceInfo;
            }
            set
            {
                _deviceInfo = value;
            }
        }

        /// <summary>
        /// Replaced with a fresh instance once all files are read, then filled one byte at a time
        /// by the three virtual-setting reads.
        /// </summary>
        public VirtualModeParams VirtualModeParams
        {
            get
            {
                return _virtualModeParams;
            }

            set
            {
                _virtualModeParams = value;
            }
        }

        /// <summary>
        /// Native LZMA compressor with the LZMA SDK LzmaLib argument order. destLen goes in as
        /// buffer capacity and comes back as bytes written; outProps receives the 5-byte property
        /// block that decompression needs. This class treats only a return of 0 as success.
        /// </summary>
        [DllImport("LZMA.dll", CharSet = CharSet.Ansi, EntryPoint = "LzmaCompress")]
        static extern unsafe int LzmaCompress(
            Byte* dest,
            ref int destLen,
            Byte* src,
            int srcLen,
            Byte* outProps,
            ref int outPropsSize,
            int level,
            UInt32 dictSize,
            int lc,
            int lp,
            int pb,
            int fb,
             int numThreads
            );

        /// <summary>
        /// Native LZMA decompressor. destLen goes in as capacity and returns the bytes produced;
        /// srcLen returns the bytes consumed; props must be the 5-byte block produced at
        /// compression time.
        /// </summary>
        [DllImport("LZMA.dll", CharSet = CharSet.Ansi, EntryPoint = "LzmaUncompress")]
        static extern unsafe int LzmaUncompress(
            Byte* dest,
            ref int destLen,
            Byte* src,
            ref int srcLen,
            Byte* props,
            int propsSize
            );

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="deviceInfo"></param>
        public NewSoftSpaceBasicAccessor(ILCTServerBaseProxy serverProxy, DeviceBaseInfo deviceInfo)
        {
            // Only stores the references; nothing is sent until a Begin method is called.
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

        #region 1. 公共方法
        /// <summary>
        /// 读取软件空间数据
        /// </summary>
        /// <param name="callBack"></param>
        public void BeginReadSoftSpaceData(LoadCommonInfoCompeleteCallBack callBack)
        {
            //清空文件缓存
            this.ClearSoftSpaceBuffer();
            // Read results are appended to _fileList, so the list is emptied first
            // (ClearSoftSpaceBuffer leaves it alone). The lock keeps this from racing with
            // Add/Update calls.
            lock (lockObj_fileList)
            {
                _fileList.Clear();
            }

            // Starts the chain and returns at once; success or the first failure arrives later
            // through callBack on another thread.
            NewSoftSpaceBasicAccessor.ReadFileParams fileParams = new NewSoftSpaceBasicAccessor.ReadFileParams(callBack);
            this.ReadSpaceHeader(fileParams);
        }

        /// <summary>
        /// 写多文件，直接用压缩文件信息中记录的地址写入
        /// </summary>
        public void BeginWriteSoftSpaceData(SaveCommonInfoCompeleteCallBack callBack)
        {
            // Nothing to write: the caller is told NoFiles and no request is sent.
            if (null == _fileList || 0 == _fileList.Count)
            {
                NotifyWriteResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.NoFiles), callBack);
                return;
            }
            //清空软件空间文件缓存
            this.ClearSoftSpaceBuffer();
            // ClearSoftSpaceBuffer also empties _fileInfoList, which CompressFile needs because it
            // computes each address from the last entry in that list.
            bool ret = false;
            // Held across both compression steps so no file can be added or replaced while the
            // file list and file-info list are built from it.
            lock (lockObj_fileList)
            {
                //压缩文件，并构造文件压缩数据区
                ret = this.CompressFile();
                //序列化、压缩文件信息,并构造文件信息压缩数据区、非压缩数据存储区
                ret = ret && CompressFileInfo();
            }
            if (!ret)
            {
                NotifyWriteResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileInfoFaild), callBack);
                return;
            }

            //构造首行
            ConstructSpaceHeader();
            // Header, non-compressed and file-info areas all lie below offset 0x2000, so the image
            // is 0x2000 plus the compressed files; gaps stay zero. Example: files compressing to
            // 300 and 500 bytes give 8192 + 800 = 8992 bytes, with the files at 0x05002000 and
            // 0x0500212C.
            int length = 0x2000 + _fileCompressDataArea.Count;
            byte[] dataBuffer = new byte[length];
            //补充首行数据
            System.Array.Copy(_spaceHeader, dataBuffer, _spaceHeader.Length);
            //补充非压缩数据区数据
            System.Array.Copy(_nonCompressDataArea.ToArray(), 0, dataBuffer, 0x200, _nonCompressDataArea.Count);
            //补充文件信息压缩数据区数据
            System.Array.Copy(_fileInfoCompressDataArea.ToArray(), 0, dataBuffer, 0x400, _fileInfoCompressDataArea.Count);
            //补充文件压缩数据区数据
            System.Array.Copy(_fileCompressDataArea.ToArray(), 0, dataBuffer, 0x2000, _fileCompressDataArea.Count);

            NewSoftSpaceBasicAccessor.WriteFileParams fileParams = new NewSoftSpaceBasicAccessor.WriteFileParams(dataBuffer, callBack);
            // The whole image goes out as a single write request starting at HEADER_START_ADDR.
            this.WriteSoftSpaceData(fileParams);  
        }

        /// <summary>
        /// 文件数量
        /// </summary>
        /// <returns></returns>
        public int GetFileCount()
        {
            // Reflects the last read plus any files added since; not taken under the lock.
            return _fileList.Count;
        }

        /// <summary>
        /// 根据文件索引获取文件
        /// </summary>
        /// <returns></returns>
        public bool GetFileInfo(int fileIndex, out FileObject fileObject)
        {
            // Index is checked against the live list; the returned object is the stored instance,
            // so changing it changes what the next write sends.
            if (fileIndex < 0 || fileIndex >= _fileList.Count)
            {
                fileObject = null;
                return false;
            }

            fileObject = _fileList[fileIndex];
            return true;
        }

        /// <summary>
        /// 根据文件类型获取文件
        /// </summary>
        /// <returns></returns>
        public bool GetSpecFileInfo(string fileType, string fileVersion, out FileObject fileObject)
        {
            // Returns the first entry matching both type and version; later duplicates are never
            // reached here.
            foreach (FileObject item in _fileList)
            {
                if (item.FileType == fileType && item.Version == fileVersion)
                {
                    fileObject = item;
                    return true;
                }
            }
            fileObject = null;
            return false;
        }

        /// <summary>
        /// 根据文件类型修改文件信息
        /// </summary>
        /// <returns></returns>
        public bool UpdateFileInfo(string fileType, string fileVersion, FileObject fileObject)
        {
            // Null Data is refused because CompressFile dereferences Data.Length for every file.
            if (fileObject == null || fileObject.Data == null)
            {
                return false;
            }

            //update
            for (int i = 0; i < _fileList.Count; i++)
            {
                // Only the first entry with matching type and version is replaced; with no match
                // nothing is added and false is returned, so new files go through AddNewFileInfo.
                if (_fileList[i].FileType == fileType && _fileList[i].Version == fileVersion)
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

        /// <summary>
        /// 保存新文件
        /// </summary>
        /// <returns></returns>
        public bool AddNewFileInfo(FileObject fileObject)
        {
            // Same null rule as UpdateFileInfo. No duplicate check is made: duplicates are all
            // written, but lookups by type and version only reach the first.
            if (fileObject == null || fileObject.Data == null)
            {
                return false;
            }

            lock (lockObj_fileList)
            {
                _fileList.Add(fileObject);
            }

            return true;
        }
        #endregion

        #region 3. 读取软件空间数据
        /// <summary>
        /// 读取软件空间标识
        /// </summary>
        /// <param name="param"></param>
        private void ReadSpaceHeader(NewSoftSpaceBasicAccessor.ReadFileParams param)
        {
            // The request takes the 32-bit address as two 16-bit halves, e.g. 0x05000000 becomes
            // addrH 0x0500 and addrL 0x0000.
            UInt16 addrH = (UInt16)(HEADER_START_ADDR >> 16);
            UInt16 addrL = (UInt16)(HEADER_START_ADDR);
            PackageRequestReadData request = new PackageRequestReadData(_deviceInfo.SelectedPortName, ComputerAddr, _deviceInfo.CurSenderIndex, 0x00, 0x00, 0x00, addrH, addrL, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "", (int)HEADER_LENGTH, null, OnReadSpaceHeaderCompleted);
            // The completion handler recovers the callback and file index from this token.
            request.UserToken = param;
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读取软件空间标识回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReadSpaceHeaderCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase Request = e.Request;
            // With no request there is no token to reach the callback through, so this only logs.
            if (Request == null) { SystemLogCtrl.Error("OnReadSpaceHeaderCompleted readRequest is null."); return; }

            ReadFileParams readParam = e.Request.UserToken as ReadFileParams;
            bool res = CheckPackageResult(Request);
            if (!res)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommunicationFail), readParam.Callback);
                return;
            }

            #region 解析软件空间标识
            PackageRequestReadData readRequest = (PackageRequestReadData)Request;
            if (readRequest.Data == null)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                return;
            }
            // Exactly 512 bytes are required before any header field is trusted.
            if (readRequest.Data.Length != HEADER_LENGTH)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                SystemLogCtrl.Error("从硬件读回的软件空间标识长度不等于0x200！");
                return;
            }

            byte[] flagArray = new byte[4];
            System.Array.Copy(readRequest.Data, flagArray, 4);
            // The first four bytes are taken as text; "NSSD" is the tag ConstructSpaceHeader
            // writes, and "CABS" selects the raw screen-block branch.
            string spaceFlag = System.Text.Encoding.UTF8.GetString(flagArray);
            if ("NSSD" != spaceFlag && "CABS" != spaceFlag)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.FileVerifyFailed), readParam.Callback);
                return;
            }

            // Later handlers read lengths and checksums from _spaceHeader, so the copy must happen
            // before the chain continues.
            System.Array.Copy(readRequest.Data, _spaceHeader, HEADER_LENGTH);
            if ("CABS" == spaceFlag)
            {
                // Little-endian 32-bit length from bytes 22–25, e.g. bytes 00 10 00 00 give 0x1000
                // = 4096. This branch does no checksum test and skips all file areas.
                int screenDataLength = _spaceHeader[22] |
                    _spaceHeader[23] << 8 |
                    _spaceHeader[24] << 0x10 |
                    _spaceHeader[25] << 0x18;

                //读取ir6服的屏体信息
                this.ReadIrScreenData(readParam, screenDataLength);
                return;
            }
            //检查是否需要重新读取
            int headerDataLength = (int)(HEADER_LENGTH - 6);
            byte[] dataBuf = new byte[headerDataLength];
            System.Array.Copy(_spaceHeader, 6, dataBuf, 0, HEADER_LENGTH - 6);
            UInt16 checkSum = (UInt16)((_spaceHeader[5] << 8) | (_spaceHeader[4]));
            bool ret = DataCheck(dataBuf, checkSum);
            //数据校验失败，需要重新读取
            if (!ret)
            {
                // The rejected header is wiped so no stale fields stay in _spaceHeader.
                System.Array.Clear(_spaceHeader, 0, _spaceHeader.Length);
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.FileVerifyFailed), readParam.Callback);
                return;
            }

            //继续读取
            ushort length = (ushort)(_spaceHeader[9] << 8 | _spaceHeader[8]);
            if (length == 0)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                return;
            }
            this.ReadNoCompressData(readParam, length);
            #endregion
        }

        /// <summary>
        /// 读取非压缩数据区数据
        /// </summary>
        /// <param name="param"></param>
        private void ReadNoCompressData(NewSoftSpaceBasicAccessor.ReadFileParams param, int length)
        {
            // Same request shape as the header read, but at the non-compressed area with the
            // length taken from the header.
            UInt16 addrH = (UInt16)(NON_COMPRESS_AREA_START_ADDR >> 16);
            UInt16 addrL = (UInt16)(NON_COMPRESS_AREA_START_ADDR);
            PackageRequestReadData request = new PackageRequestReadData(_deviceInfo.SelectedPortName, ComputerAddr, _deviceInfo.CurSenderIndex, 0x00, 0x00, 0x00, addrH, addrL, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "", length, null, OnReadNoCompressDataCompleted);
            request.UserToken = param;
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读取非压缩数据区数据回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReadNoCompressDataCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase Request = e.Request;
            if (Request == null) { SystemLogCtrl.Error("OnReadNoCompressDataCompleted readRequest is null."); return; }

            ReadFileParams readParam = e.Request.UserToken as ReadFileParams;
            bool res = CheckPackageResult(Request);
            if (!res)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommunicationFail), readParam.Callback);
                return;
            }

            #region 解析数据
            PackageRequestReadData readRequest = (PackageRequestReadData)Request;
            if (readRequest.Data == null)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                return;
            }
            // Appends, relying on ClearSoftSpaceBuffer having emptied the list when the read
            // began.
            _nonCompressDataArea.AddRange(readRequest.Data);
            //检查是否需要重新读取
            ushort checkSum = (UInt16)((_spaceHeader[11] << 8) | (_spaceHeader[10]));
            bool ret = DataCheck(_nonCompressDataArea.ToArray(), checkSum);
            //数据校验失败，需要重新读取
            if (!ret)
            {
                _nonCompressDataArea.Clear();
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.FileVerifyFailed), readParam.Callback);
                return;
            }

            //继续读取FileInfo数据区
            int readLength = (_spaceHeader[15] << 24) | (_spaceHeader[14] << 16) | (_spaceHeader[13] << 8) | (_spaceHeader[12]);
            this.ReadFileInfoCompressData(readParam, readLength);
            #endregion
        }

        /// <summary>
        /// 读取文件信息压缩区数据
        /// </summary>
        /// <param name="param"></param>
        /// <param name="length"></param>
        private void ReadFileInfoCompressData(NewSoftSpaceBasicAccessor.ReadFileParams param, int length)
        {
            UInt16 addrH = (UInt16)(FILEINFO_COMPRESS_AREA_START_ADDR >> 16);
            UInt16 addrL = (UInt16)(FILEINFO_COMPRESS_AREA_START_ADDR);
            // Reads exactly the compressed file-info length recorded in the header.
            PackageRequestReadData request = new PackageRequestReadData(_deviceInfo.SelectedPortName, ComputerAddr, _deviceInfo.CurSenderIndex, 0x00, 0x00, 0x00, addrH, addrL, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "", length, null, OnReadFileInfoCompressDataCompleted);
            request.UserToken = param;
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读取文件信息数据回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReadFileInfoCompressDataCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase Request = e.Request;
            if (Request == null) { SystemLogCtrl.Error("OnReadFileInfoCompressDataCompleted readRequest is null."); return; }

            ReadFileParams readParam = e.Request.UserToken as ReadFileParams;
            bool res = CheckPackageResult(Request);
            if (!res)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommunicationFail), readParam.Callback);
                return;
            }

            #region 解析数据
            PackageRequestReadData readRequest = (PackageRequestReadData)Request;
            if (readRequest.Data == null)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                return;
            }
            // Appended to a list emptied at read start, so it holds exactly this block.
            _fileInfoCompressDataArea.AddRange(readRequest.Data);
            //检查是否需要重新读取
            ushort checkSum = (UInt16)((_spaceHeader[21] << 8) | (_spaceHeader[20]));
            bool ret = DataCheck(_fileInfoCompressDataArea.ToArray(), checkSum);
            //数据校验失败，需要重新读取
            if (!ret)
            {
                _fileInfoCompressDataArea.Clear();
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.FileVerifyFailed), readParam.Callback);
                return;
            }

            #region 解析文件信息数据区
            #region 解析压缩文件信息点
            byte[] srcData = _fileInfoCompressDataArea.ToArray();
            //目标数据区长度
            int destLength = (_spaceHeader[19] << 24) | (_spaceHeader[18] << 16) | (_spaceHeader[17] << 8) | (_spaceHeader[16]);//文件原始长度
            if (destLength <= 0 || srcData.Length == 0)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                SystemLogCtrl.Error("从硬件读回的文件信息长度无效！");
                return;
            }

            byte[] destData = new byte[destLength];
            byte[] decompressProps = new byte[5];

            int srcLen = srcData.Length;
            int destLen = destData.Length;
            #region 从非压缩数据区读取解压参数
            byte[] pTmpNonCompressData = _nonCompressDataArea.ToArray();
            // CompressFileInfo writes a 2-byte property length followed by the 5 property bytes,
            // so the area needs at least 7 bytes and the properties start at offset 2.
            if (null == pTmpNonCompressData || 7 > pTmpNonCompressData.Length)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                SystemLogCtrl.Error("从硬件读回的非压缩数据区数据长度小于7！");
                return;
            }
            System.Array.Copy(pTmpNonCompressData, 2, decompressProps, 0, 5);
            #endregion

            unsafe
            {
                // Pinning keeps the arrays in place during the native call; &array[0] needs
                // non-empty arrays, which the length checks above ensure.
                fixed (byte* pDestData = &destData[0])
                {
                    fixed (byte* pSrcData = &srcData[0])
                    {
                        fixed (byte* pDecompressProps = &decompressProps[0])
                        {
                            int re0;
                            // A nonzero result is only logged here; the JSON parse below is what
                            // decides between continuing and reporting ParseFileFaild.
                            re0 = LzmaUncompress(pDestData, ref destLen, pSrcData, ref srcLen, pDecompressProps, 5);
                            if (re0 != 0)
                            {
                                string strErr = "数据 srcDataPtr:" + byteArrayToHexString(srcData);
                                SystemLogCtrl.Error(strErr);
                            }
                        }
                    }
                }
            }

            // destLen now holds the bytes actually produced, which can be less than the capacity
            // taken from the header.
            byte[] fileInfoArray = new byte[destLen];
            System.Array.Copy(destData, fileInfoArray, destLen);
            string strJson = System.Text.Encoding.UTF8.GetString(fileInfoArray);
            JsonFileInfoObjectList jsonFileInfoObjectList = new JsonFileInfoObjectList();
            try
            {
                // A thrown exception and a null result are both reported as ParseFileFaild.
                jsonFileInfoObjectList = JsonConvert.DeserializeObject<JsonFileInfoObjectList>(strJson);
            }
            catch
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                SystemLogCtrl.Error("JsonFileInfoObjectList 解析数据失败！");
                return;
            }
            if (jsonFileInfoObjectList == null)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                SystemLogCtrl.Error("JsonFileInfoObjectList 解析数据失败！");
                return;
            }
            // Each entry supplies Addr, DestLength, CheckSum, SrcLength and DecompressProps for
            // one file, in the order the files are read.
            _fileInfoList = jsonFileInfoObjectList.SectionFormat;
            #endregion

            //继续读取文件数据区
            readParam.CurReadFileIndex = 0;
            // Starts the per-file loop; each file's completion handler either stops with a failure
            // or advances the index and reads the next.
            this.ReadFileCompressData(readParam);
            #endregion
            #endregion
        }

        /// <summary>
        /// 读取ir6屏体数据
        /// </summary>
        /// <param name="param"></param>
        private void ReadIrScreenData(NewSoftSpaceBasicAccessor.ReadFileParams param, int length)
        {
            UInt16 addrH = (UInt16)(IrScreen_START_ADDR >> 16);
            UInt16 addrL = (UInt16)(IrScreen_START_ADDR);
            // Reads the number of bytes given in header bytes 22–25 from the fixed screen-block
            // address.
            PackageRequestReadData request = new PackageRequestReadData(_deviceInfo.SelectedPortName, ComputerAddr, _deviceInfo.CurSenderIndex, 0x00, 0x00, 0x00, addrH, addrL, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "", length, null, this.OnReadIrScreenDataCompleted);
            request.UserToken = param;
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读取ir6屏体数据回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReadIrScreenDataCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase Request = e.Request;
            if (Request == null) { SystemLogCtrl.Error("OnReadIrScreenDataCompleted readRequest is null."); return; }

            ReadFileParams readParam = e.Request.UserToken as ReadFileParams;
            bool res = CheckPackageResult(Request);
            if (!res)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommunicationFail), readParam.Callback);
                return;
            }

            PackageRequestReadData readRequest = (PackageRequestReadData)Request;
            // The raw block is exposed as a single file with fixed type "ScreenDataType", version
            // "1001" and flag "CABS".
            FileObject newFileObject = new FileObject();
            newFileObject.ScreenTypeFlag = "CABS";
            newFileObject.FileType = "ScreenDataType";
            newFileObject.Version = "1001";
            lock (lockObj_fileList)
            {
                _fileList.Add(newFileObject);
            }
            // CurReadFileIndex is still 0 on this branch, so both this and the success path
            // address the entry just added.
            if (readRequest.Data == null)
            {
                _fileList[readParam.CurReadFileIndex].Data = null;
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                return;
            }
            // _fileList was emptied when the read began, so the entry just added is at index 0.
            _fileList[0].Data = readRequest.Data;
            NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success), readParam.Callback);
        }

        /// <summary>
        /// 读取解压缩文件区数据
        /// </summary>
        /// <param name="param"></param>
        private void ReadFileCompressData(NewSoftSpaceBasicAccessor.ReadFileParams param)
        {
            if (param == null)
            {
                SystemLogCtrl.Error("ReadFileCompressData param is null.");
                return;
            }

            int currReadFileIndex = param.CurReadFileIndex;
            // The index must name an existing file-info entry; otherwise the error is logged and
            // no request is sent.
            if (null == _fileInfoList || currReadFileIndex > _fileInfoList.Count - 1)
            {
                SystemLogCtrl.Error("ReadFileCompressData _fileInfoList is error.");
                return;
            }
            // The read takes exactly DestLength bytes (the compressed size) from the address
            // recorded at write time.
            uint addr = _fileInfoList[currReadFileIndex].Addr;
            uint length = (uint)_fileInfoList[currReadFileIndex].DestLength;
            UInt16 addrH = (UInt16)(addr >> 16);
            UInt16 addrL = (UInt16)(addr);
            PackageRequestReadData request = new PackageRequestReadData(_deviceInfo.SelectedPortName, ComputerAddr, _deviceInfo.CurSenderIndex, 0x00, 0x00, 0x00, addrH, addrL, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "", (Int32)length, null, OnReadFileCompressDataCompleted);
            request.UserToken = param;
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读取文件压缩后数据回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReadFileCompressDataCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase Request = e.Request;
            if (Request == null) { SystemLogCtrl.Error("OnReadFileCompressDataCompleted readRequest is null."); return; }

            ReadFileParams readParam = e.Request.UserToken as ReadFileParams;
            bool res = CheckPackageResult(Request);
            if (!res)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommunicationFail), readParam.Callback);
                return;
            }

            #region 解析压缩文件
            PackageRequestReadData readRequest = (PackageRequestReadData)Request;

            FileInfoObject fileObject = null;

            try
            {
                // The result entry is appended before the data is checked, so _fileList index i
                // stays paired with _fileInfoList index i; on a failure the entry stays with null
                // Data.
                fileObject = _fileInfoList[readParam.CurReadFileIndex];

                FileObject newFileObject = new FileObject();
                newFileObject.FileType = fileObject.FileType;
                newFileObject.Version = fileObject.Version;
                lock (lockObj_fileList)
                {
                    _fileList.Add(newFileObject);
                }
            }
            catch (System.Exception err)
            {
                SystemLogCtrl.Error(err.ToString());
            }

            if (fileObject == null)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                return;
            }

            if (readRequest.Data == null)
            {
                _fileList[readParam.CurReadFileIndex].Data = null;
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                return;
            }
            //检查是否需要重新读取
            ushort checkSum = fileObject.CheckSum;
            bool ret = DataCheck(readRequest.Data, checkSum);
            //数据校验失败，需要重新读取
            if (!ret)
            {
                _fileList[readParam.CurReadFileIndex].Data = null;
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.FileVerifyFailed), readParam.Callback);
                return;
            }

            //解压缩
            #region 获取解析压缩文件需要的参数
            byte[] srcData = readRequest.Data;
            // SrcLength is the uncompressed size and becomes the output capacity; the properties
            // must hold at least 5 characters.
            int destLength = fileObject.SrcLength;
            if (destLength <= 0 || srcData.Length == 0 || fileObject.DecompressProps == null || fileObject.DecompressProps.Length < 5)
            {
                _fileList[readParam.CurReadFileIndex].Data = null;
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                SystemLogCtrl.Error("从硬件读回的文件信息参数无效！");
                return;
            }
            byte[] destData = new byte[destLength];
            byte[] decompressProps = new byte[5];

            int srcLen = srcData.Length;
            int destLen = destData.Length;
            // CompressFile stores each property byte as one char, so casting back restores it,
            // e.g. byte 0xE8 → char U+00E8 → 0xE8.
            char[] charArray = fileObject.DecompressProps.ToCharArray();
            for (int i = 0; i < 5; i++)
                decompressProps[i] = (byte)charArray[i];
            #endregion

            int re0 = 0;
            unsafe
            {
                fixed (byte* pDestData = &destData[0])
                {
                    fixed (byte* pSrcData = &srcData[0])
                    {
                        fixed (byte* pDecompressProps = &decompressProps[0])
                        {
                            re0 = LzmaUncompress(pDestData, ref destLen, pSrcData, ref srcLen, pDecompressProps, 5);
                        }
                    }
                }
            }
            // On failure the compressed input is logged in hex and the entry's Data stays null.
            if (re0 != 0)
            {
                string strErr = "数据 srcDataPtr:" + byteArrayToHexString(srcData);
                SystemLogCtrl.Error(strErr);
                _fileList[readParam.CurReadFileIndex].Data = null;
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                return;
            }
            // Only the bytes actually produced are kept.
            _fileList[readParam.CurReadFileIndex].Data = new byte[destLen];

            System.Array.Copy(destData, _fileList[readParam.CurReadFileIndex].Data, destLen);
            // Advanced only after success, so after a failure the index still points at the
            // failing file.
            readParam.CurReadFileIndex += 1;
            #endregion

            //读取下一个文件
            if (readParam.CurReadFileIndex < _fileInfoList.Count)
            {
                // Next file is read using the same token; control returns to this handler when
                // that read completes.
                this.ReadFileCompressData(readParam);
                return;
            }
            else
            {
                //读取虚拟像素点参数
                _virtualModeParams = new VirtualModeParams();
                // After the last file, three one-byte virtual settings are read in order: map,
                // mode, then light mode.
                ReadVirtualMapAddrNewData(readParam);
            }
        }

        private void ReadVirtualMapAddrNewData(NewSoftSpaceBasicAccessor.ReadFileParams param)
        {
            UInt16 addrH = (UInt16)(AddressMapping.VirtualMapAddrNew >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.VirtualMapAddrNew);
            // All three virtual reads share one completion handler; the Tag string given here is
            // what tells that handler which step finished.
            PackageRequestReadData request = new PackageRequestReadData(_deviceInfo.SelectedPortName, ComputerAddr, _deviceInfo.CurSenderIndex, 0x00, 0x00, 0x00, addrH, addrL, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "ReadVirtualMapAddrNewData", AddressMapping.VirtualLenNewOccupancy, null, OnReadVirtualDataInfoCompleted);
            request.UserToken = param;
            _serverProxy.SendRequestReadData(request);
        }
   
        private void ReadVirtualModeAddrNewData(NewSoftSpaceBasicAccessor.ReadFileParams param)
        {
            UInt16 addrH = (UInt16)(AddressMapping.VirtualModeAddrNew >> 16);
            UInt16 addrL = (UInt16)(AddressMapping.VirtualModeAddrNew);
            // Second virtual step; unlike the others it uses SENDER_SIMPLYCOMMAND_TIMEOUT.
            PackageRequestReadData request = new PackageRequestReadData(_deviceInfo.SelectedPortName, ComputerAddr, _deviceInfo.CurSenderIndex, 0x00, 0x00, 0x00, addrH, addrL, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadVirtualModeAddrNewData", AddressMapping.VirtualLenNewOccupancy, null, OnReadVirtualDataInfoCompleted);
            request.UserToken = param;
            _serverProxy.SendRequestReadData(request);
        }

        private void ReadVirtualLightModeAddrNewData(NewSoftSpaceBasicAccessor.ReadFileParams param)
       {

            #region 虚拟模组灯点 无配置映射方式
            // The default covers any SubpixelLightPointMode value the switch does not list.
            UInt32 VirtualModeAddrNew = AddressMapping.VirtualLightModeAddrNew_FOUR;
            // Uses the mode held on _virtualModeParams after SubpixelModeNew was stored by the
            // previous step.
            switch (_virtualModeParams.SubpixelLightPointMode)
            {
                case SubpixelLightPointMode.FOUR:
                    VirtualModeAddrNew = AddressMapping.VirtualLightModeAddrNew_FOUR;
                    break;
                case SubpixelLightPointMode.RBG:
                case SubpixelLightPointMode.RGB:
                case SubpixelLightPointMode.RGBRGB:
                case SubpixelLightPointMode.THREE:
                    VirtualModeAddrNew = AddressMapping.VirtualLightModeAddrNew_THREE;
                    break;
                case SubpixelLightPointMode.BGR:
                case SubpixelLightPointMode.BGW:
                case SubpixelLightPointMode.BRG:
                case SubpixelLightPointMode.SIX:
                    VirtualModeAddrNew = AddressMapping.VirtualLightModeAddrNew_SIX;
                    break;
                case SubpixelLightPointMode.BGR_WBGR:
                case SubpixelLightPointMode.BGRW:
                case SubpixelLightPointMode.RRBRBB:
                case SubpixelLightPointMode.RRBRBB_RRGRGB:
                    VirtualModeAddrNew = AddressMapping.VirtualLightModeAddrNew_EIGHT;
                    break;
            }
            UInt16 addrH = (UInt16)(VirtualModeAddrNew >> 16);
            UInt16 addrL = (UInt16)(VirtualModeAddrNew);
            // Third and last virtual step; its completion reports Success for the whole read.
            PackageRequestReadData request = new PackageRequestReadData(_deviceInfo.SelectedPortName, ComputerAddr, _deviceInfo.CurSenderIndex, 0x00, 0x00, 0x00, addrH, addrL, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "ReadVirtualLightModeAddrNewData", AddressMapping.VirtualLenNewOccupancy, null, OnReadVirtualDataInfoCompleted);
            #endregion

            request.UserToken = param;
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 读取虚拟模组信息回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReadVirtualDataInfoCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase Request = e.Request;
            if (Request == null) { SystemLogCtrl.Error("OnReadVirtualDataInfoCompleted readRequest is null."); return; }

            ReadFileParams readParam = e.Request.UserToken as ReadFileParams;
            bool res = CheckPackageResult(Request);
            if (!res)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommunicationFail), readParam.Callback);
                return;
            }
            PackageRequestReadData readRequest = (PackageRequestReadData)Request;
            if (readRequest.Data == null)
            {
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.ParseFileFaild), readParam.Callback);
                return;
            }
            // The tags compared here must match the strings passed to the three request
            // constructors exactly. Only the first byte of each block is used, though
            // VirtualLenNewOccupancy bytes are read.
            if (readRequest.Tag == "ReadVirtualMapAddrNewData")
            {
                _virtualModeParams.VirtualMapNew = readRequest.Data[0];
                ReadVirtualModeAddrNewData(readParam);
            }
            else if (readRequest.Tag == "ReadVirtualModeAddrNewData")
            {
                _virtualModeParams.SubpixelModeNew = readRequest.Data[0];
                ReadVirtualLightModeAddrNewData(readParam);
            }
            else if (readRequest.Tag == "ReadVirtualLightModeAddrNewData")
            {
                _virtualModeParams.RGBModeNew = readRequest.Data[0];
                // Success for the whole read is reported only here, after every file and all three
                // settings have been read.
                NotifyReadResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success), readParam.Callback);
            }
        }
        #endregion

        #region 4. 写入软件空间数据
        /// <summary>
        /// 写入软件空间数据
        /// </summary>
        /// <param name="param"></param>
        private void WriteSoftSpaceData(NewSoftSpaceBasicAccessor.WriteFileParams param)
        {
            UInt16 addrH = (UInt16)(HEADER_START_ADDR >> 16);
            UInt16 addrL = (UInt16)(HEADER_START_ADDR);
            // One write covering the whole image, starting at the header address.
            PackageRequestWriteData request = new PackageRequestWriteData(_deviceInfo.SelectedPortName, ComputerAddr, _deviceInfo.CurSenderIndex, 0x00, 0x00, 0x00, addrH, addrL, 0x00, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "", false, param.Data, param.Data.Length, null, OnWriteSoftSpaceDataCompleted);
            request.UserToken = param;
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 写入软件空间数据回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWriteSoftSpaceDataCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase Request = e.Request;
            if (Request == null) { SystemLogCtrl.Error("OnWriteSoftSpaceDataCompleted writeRequest is null."); return; }

            // The token gives back the caller's save callback.
            WriteFileParams writeParam = e.Request.UserToken as WriteFileParams;
            bool res = CheckPackageResult(Request);
            if (!res)
            {
                NotifyWriteResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommunicationFail), writeParam.CallBack);
                return;
            }

            NotifyWriteResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success), writeParam.CallBack);
        }
        #endregion

        #region 6. 公共方法
        /// <summary>
        /// 通信结果判断
        /// </summary>
        /// <param name="Request"></param>
        /// <returns></returns>
        private bool CheckPackageResult(PackageBase Request)
        {
            // A request counts as successful only when all three hold: ACK code,
            // CommResults.Success and PACK_COMPLETE.
            if ((Request.AckCode != (byte)EACKcode.ACK) ||
                (Request.CommResult != CommResults.Success) ||
                ((uint)(Request.PackResult) != (uint)EPackResult.PACK_COMPLETE))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 写文件结果回调
        /// </summary>
        /// <param name="args"></param>
        /// <param name="callBack"></param>
        private void NotifyWriteResult(CommonInfoCompeleteArgs args, SaveCommonInfoCompeleteCallBack callBack)
        {
            // BeginInvoke runs the callback asynchronously on a thread-pool thread, so it may run
            // after the current handler returns. Delegate BeginInvoke is supported on .NET
            // Framework only.
            if (callBack != null)
                callBack.BeginInvoke(this, args, null, null);
        }

        /// <summary>
        /// 读文件结果回调
        /// </summary>
        /// <param name="args"></param>
        /// <param name="callBack"></param>
        private void NotifyReadResult(CommonInfoCompeleteArgs args, LoadCommonInfoCompeleteCallBack callBack)
        {
            if (callBack != null)
            {
                // Same asynchronous delivery as NotifyWriteResult; a null callback is skipped.
                callBack.BeginInvoke(this, args, null, null);
            }
        }

        /// <summary>
        /// 清空文件缓存
        /// </summary>
        private void ClearSoftSpaceBuffer()
        {
            // Resets every area buffer and the file-info list, but not _fileList, so a write can
            // reuse the files from the last read or Add calls.
            System.Array.Clear(_spaceHeader, 0, _spaceHeader.Length);
            _nonCompressDataArea.Clear();
            _fileInfoCompressDataArea.Clear();
            _fileCompressDataArea.Clear();
            _fileInfoList.Clear();
        }
        #endregion

        #region 7. 保存文件数据
        /// <summary>
        /// 数据校验检查
        /// </summary>
        /// <param name="data"></param>
        /// <param name="checkSum"></param>
        /// <returns></returns>
        private bool DataCheck(byte[] data, ushort checkSum)
        {
            // True only when the computed sum equals the stored 16-bit value exactly.
            ushort sum = 0;
            sum = Calc_CheckSum(data);

            return sum != checkSum ? (false) : (true);
        }

        /// <summary>
        /// 校验和计算
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private ushort Calc_CheckSum(byte[] data)
        {
            // Starts at 0x55AA and adds each byte, wrapping at 16 bits. Example: {0x01, 0x02}
            // gives 0x55AD, and an empty array gives 0x55AA.
            ushort sum = 0x55AA;
            for (int i = 0; i < data.Length; i++)
            {
                sum += data[i];
            }
            return sum;
        }

        
        /// <summary>
        /// 获取指定类型的文件信息
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="findFileInfo"></param>
        private void FindFileInfo(string filename, out FileInfoObject findFileInfo)
        {
            // Matches by FileType alone and returns the first hit; version is ignored.
            foreach (var item in _fileInfoList)
            {
                if (item.FileType == filename)
                {
                    findFileInfo = item;
                    return;
                }
            }
            findFileInfo = null;
        }

        /// <summary>
        /// 压缩文件，并构造文件压缩数据区
        /// </summary>
        private bool CompressFile()
        {
            try
            {
                // Files are compressed in list order, and that order fixes both their addresses
                // and their order in the file-info list.
                foreach (var item in _fileList)
                {
                    // An empty Data array makes &srcData[0] throw; the catch below turns that into
                    // false.
                    int srcLen = item.Data.Length;
                    // Output capacity of twice the input plus 128 leaves room for data that does
                    // not compress.
                    int destLen = srcLen * 2 + 128;
                    byte[] srcData = item.Data;
                    byte[] destData = new byte[destLen];
                    byte[] outProps = new byte[5];
                    int outPropsSize = 5;
                    int decompressPropsSize = 5;
                    // 1 MiB dictionary; following the LzmaLib order, the native call gets level 5,
                    // lc 3, lp 0, pb 2, fb 32 and 2 threads.
                    UInt32 dictSize = 1 << 20;
                    int re0 = 0;
                    unsafe
                    {
                        fixed (byte* pSrcData = &srcData[0])
                        {
                            fixed (byte* pDestData = &destData[0])
                            {
                                fixed (byte* pOutProps = &outProps[0])
                                {
                                    re0 = LzmaCompress(pDestData, ref destLen, pSrcData, srcLen, pOutProps, ref outPropsSize, decompressPropsSize, dictSize, 3, 0, 2, 32, 2);
                                }
                            }
                        }
                    }
                    if (re0 != 0)
                    {
                        string re00 = "输出后源数据 srcData:" + byteArrayToHexString(srcData);
                        SystemLogCtrl.Error(re00);
                        re00 = "压缩后数据 destData:" + byteArrayToHexString(destData);
                        SystemLogCtrl.Error(re00);
                        re00 = "压缩参数 destLen:" + destLen.ToString()
                            + ",srcLen:" + srcLen.ToString()
                             + ",outPropsSize:" + outPropsSize.ToString()
                            + ",outProps:" + byteArrayToHexString(outProps);
                        SystemLogCtrl.Error(re00);
                        return false;
                    }

                    // Only the bytes actually produced are stored and used for the checksum.
                    byte[] trueDestData = new byte[destLen];
                    System.Array.Copy(destData, trueDestData, destLen);
                    FileInfoObject newFileInfoObject = new FileInfoObject();
                    newFileInfoObject.FileType = item.FileType;
                    // Files are packed back to back from 0x05002000: each address is the previous
                    // Addr plus its DestLength. Example: 300 compressed bytes at 0x05002000 put
                    // the next file at 0x0500212C.
                    if (_fileInfoList.Count == 0)
                    {
                        newFileInfoObject.Addr = FILE_COMPRESS_AREA_START_ADDR;
                    }
                    else
                    {
                        newFileInfoObject.Addr = (uint)(_fileInfoList[_fileInfoList.Count - 1].Addr + _fileInfoList[_fileInfoList.Count - 1].DestLength);
                    }
                    newFileInfoObject.SrcLength = item.Data.Length;
                    newFileInfoObject.DestLength = trueDestData.Length;
                    // Computed over the compressed bytes, matching the check in
                    // OnReadFileCompressDataCompleted.
                    newFileInfoObject.CheckSum = Calc_CheckSum(trueDestData);
                    newFileInfoObject.Version = item.Version;
                    char[] temp_props = new char[5];
                    for (int i = 0; i < 5; ++i)
                    {
                        temp_props[i] = (char)outProps[i];
                    }

                    // The 5 property bytes are kept as a 5-character string so they travel inside
                    // the JSON record.
                    newFileInfoObject.DecompressProps = new string(temp_props);

                    // Appending in the same order makes each file's offset in the area equal Addr
                    // − 0x05002000.
                    _fileCompressDataArea.AddRange(trueDestData);
                    _fileInfoList.Add(newFileInfoObject);
                }

                return true;
            }
            catch (System.Exception e)
            {
                SystemLogCtrl.Error(String.Format("压缩文件,并构造文件压缩数据区：{0}", e));
                return false;
            }
        }
        
        /// <summary>
        /// 序列化、压缩文件信息,并构造文件信息压缩数据区、非压缩数据存储区
        /// </summary>
        private unsafe bool CompressFileInfo()
        {
            try
            {
                JsonFileInfoObjectList jsonFileInfoObjectList = new JsonFileInfoObjectList();
                // Serialises the list CompressFile just built, so this must run after it.
                jsonFileInfoObjectList.SectionFormat = _fileInfoList;
                string strJson = JsonConvert.SerializeObject(jsonFileInfoObjectList);
                byte[] srcData = System.Text.Encoding.UTF8.GetBytes(strJson);
                int srcLen = srcData.Length;
                // Output capacity is twice the JSON byte length.
                int destLen = srcLen * 2;
                byte[] srcDataPtr = srcData;
                byte[] destData = new byte[srcLen * 2];
                byte[] decompressProps = new byte[5];
                int decompressPropsLen = 5;
                int decompressPropsSize = 5;
                UInt32 dictSize = 1 << 20;
                int re0 = 0;
                unsafe
                {
                    fixed (byte* pDestData = &destData[0])
                    {
                        fixed (byte* pSrcData = &srcDataPtr[0])
                        {
                            fixed (byte* pDecompressProps = &decompressProps[0])
                            {
                                re0 = LzmaCompress(pDestData, ref destLen, pSrcData, srcLen, pDecompressProps, ref decompressPropsLen, decompressPropsSize, dictSize, 3, 0, 2, 32, 2);
                            }
                        }
                    }
                }

                byte[] trueDestData = new byte[destLen];

                System.Array.Copy(destData, trueDestData, destLen);
                _fileInfoCompressDataArea.AddRange(trueDestData);
                // A native failure or empty output fails the write, and the JSON text and
                // properties are logged.
                if (re0 != 0 || _fileInfoCompressDataArea == null || _fileInfoCompressDataArea.Count == 0)
                {
                    string strErr = "LzmaCompress res:[" + re0.ToString() + "]构造文件信息压缩数据区失败，destLen:" + destLen.ToString()
                        + " src:" + byteArrayToHexString(srcData)
                        + "outProps:" + byteArrayToHexString(decompressProps)
                        + strJson;

                    SystemLogCtrl.Error(strErr);

                    return false;
                }
                // The non-compressed area becomes the property length 5 as two bytes (05 00), then
                // the 5 property bytes: 7 bytes in all, the size and layout the read side checks.
                _nonCompressDataArea.Add((byte)decompressProps.Length);
                _nonCompressDataArea.Add((byte)(decompressProps.Length >> 8));
                //非压缩数据区增加props
                _nonCompressDataArea.AddRange(decompressProps);
                // Recorded so ConstructSpaceHeader can store the decompressed size the reader
                // needs.
                _fileInfoOriginalLength = srcLen;

                return true;
            }
            catch (System.Exception e)
            {
                SystemLogCtrl.Error(String.Format("序列化、压缩文件信息,并构造文件信息压缩数据区、非压缩数据存储区异常：{0}", e));

                return false;
            }
        }
        #endregion

        /// <summary>
        /// 把 byte[] 数组转换为字符串
        /// </summary>
        /// <param name="data">byte[]数组</param>
        /// <returns>转换后的字符串</returns>
        private string byteArrayToHexString(byte[] data)
        {
            // Each byte becomes two uppercase hex digits followed by a space, e.g. {0x0A, 0xFF} →
            // "0A FF" after the trailing space is trimmed.
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                stringBuilder.Append(string.Format("{0:X2} ", data[i]));
            }

            return stringBuilder.ToString().Trim();
        }

        #region 7. 构造数据
        /// <summary>
        /// 构造首行
        /// </summary>
        private void ConstructSpaceHeader()
        {
            //文件头标识 4字节
            byte[] header = System.Text.Encoding.UTF8.GetBytes("NSSD");
            // The "NSSD" tag is what OnReadSpaceHeaderCompleted accepts for the compressed layout.
            System.Array.Copy(header, _spaceHeader, 4);

            //校验从byte6开始到512结束
            _spaceHeader[4] = 0x00;
            // Bytes 4–5 lie outside the checksummed range and receive the header checksum at the
            // end.
            _spaceHeader[5] = 0x00;
            //软件空间文件格式版本号
            UInt16 version = _headerVersion;
            // Version 1001 = 0x03E9 is stored low byte first as E9 03.
            _spaceHeader[6] = (byte)version;
            _spaceHeader[7] = (byte)(version >> 8);

            //非压缩数据区长度
            _spaceHeader[8] = (byte)_nonCompressDataArea.Count;
            // Non-compressed area length, low byte first; the read side rejects zero here.
            _spaceHeader[9] = (byte)(_nonCompressDataArea.Count >> 8);
            //非压缩数据校验
            UInt16 checkSum = Calc_CheckSum(_nonCompressDataArea.ToArray());
            // Checksums and lengths are stored low byte first, the order the read handlers
            // reassemble them in.
            _spaceHeader[10] = (byte)checkSum;
            _spaceHeader[11] = (byte)(checkSum >> 8);
            //文件信息压缩数据区长度
            int fileInfoCompressDataLength = _fileInfoCompressDataArea.Count;
            // 32-bit compressed file-info length in bytes 12–15, low byte first.
            _spaceHeader[12] = (byte)fileInfoCompressDataLength;
            _spaceHeader[13] = (byte)(fileInfoCompressDataLength >> 8);
            _spaceHeader[14] = (byte)(fileInfoCompressDataLength >> 16);
            _spaceHeader[15] = (byte)(fileInfoCompressDataLength >> 24);
            //文件信息原始长度
            int fileInfoLength = _fileInfoOriginalLength;
            // Uncompressed JSON length in bytes 16–19, used by the reader as the decompression
            // capacity.
            _spaceHeader[16] = (byte)fileInfoLength;
            _spaceHeader[17] = (byte)(fileInfoLength >> 8);
            _spaceHeader[18] = (byte)(fileInfoLength >> 16);
            _spaceHeader[19] = (byte)(fileInfoLength >> 24);
            //文件信息压缩校验
            checkSum = Calc_CheckSum(_fileInfoCompressDataArea.ToArray());
            // Checksum of the compressed file-info bytes, in bytes 20–21.
            _spaceHeader[20] = (byte)checkSum;
            _spaceHeader[21] = (byte)(checkSum >> 8);

            //首行校验
            byte[] data = new byte[0x200 - 6];
            // Computed last, after every field is filled, so it covers them all; bytes 22 onward
            // stay zero from the earlier clear.
            System.Array.Copy(_spaceHeader, 6, data, 0, 0x200 - 6);
            checkSum = Calc_CheckSum(data);
            _spaceHeader[4] = (byte)checkSum;
            _spaceHeader[5] = (byte)(checkSum >> 8);
        }
        #endregion
    }
}
