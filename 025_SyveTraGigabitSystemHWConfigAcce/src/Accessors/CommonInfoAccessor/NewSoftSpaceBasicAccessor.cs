/*
 * Reads and writes a soft-space image in device memory through the server proxy. A write
 * compresses each FileObject with LZMA, serializes the resulting file table to JSON and compresses
 * that too. It then builds a 512-byte header of lengths and checksums and sends everything as one
 * image starting at 0x05000000. A read reverses this in order: header, uncompressed LZMA-property
 * area, file table, then each file, with a checksum test at every stage. All steps share the
 * instance's buffers and file list, so reads and writes on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
        #region 新软件空间-batchA

    /// <summary>
    /// Memory layout as offsets from 0x05000000: header at 0, uncompressed area at 0x200 (512),
    /// compressed file table at 0x400 (1024), compressed files packed from 0x2000 (8192);
    /// irregular-screen data is read separately from 0x05010000.
    /// </summary>
    public class NewSoftSpaceBasicAccessor
    {
        #region 私有成员
        private ILCTServerBaseProxy _serverProxy;
        private DeviceBaseInfo _deviceInfo;
        /// <summary>
        /// The constructor does not set _virtualModeParams; ReadVirtualModeParams or the property
        /// must fill it before GetVirtualLightModeAddr runs.
        /// </summary>
        private VirtualModeParams _virtualModeParams;
        #region 接口声明
        //LZMA压缩DLL
        [DllImport("LZMA.dll", CharSet = CharSet.Ansi)]
        static extern int LzmaCompress(byte[] dest, ref int destLen, byte[] src, int srcLen,
                                        byte[] outProps, ref int outPropsSize, int level, uint dictSize,
                                        int lc, int lp, int pb, int fb, int numThreads);
        //LZMA解压缩DLL
        [DllImport("LZMA.dll", CharSet = CharSet.Ansi)]
        static extern int LzmaUncompress(byte[] dest, ref int destLen, byte[] src, ref int srcLen,
                                            byte[] props, int propsSize);
        #endregion
        // 文件头长度512
        private uint HEADER_LENGTH = 512;
        // 文件头数据存放地址
        private byte[] _spaceHeader = new byte[512];
        // 文件头起始地址
        private uint HEADER_START_ADDR = 0x05000000;
        // 非压缩数据存放地址
        private List<byte> _nonCompressDataArea = new List<byte>();
        // 非压缩数据存放区起始地址
        private uint NON_COMPRESS_AREA_START_ADDR = 0x05000200;
        // 文件信息压缩数据存放地址
        private List<byte> _fileInfoCompressDataArea = new List<byte>();
        // 文件信息数据存放区起始地址
        private uint FILEINFO_COMPRESS_AREA_START_ADDR = 0x05000400;
        // 文件数据存放地址
        private List<byte> _fileCompressDataArea = new List<byte>();
        // 文件数据存放区起始地址
        private uint FILE_COMPRESS_AREA_START_ADDR = 0x05002000;
        // 不规则屏数据存放区起始地址
        private uint FILE_IrScreen_AREA_START_ADDR = 0x05010000;

        //电脑设置地址
        private static byte ComputerAddr = 0xFE;

        //文件信息JSON格式定义
        private List<FileInfoObject> _fileInfoList = new List<FileInfoObject>();

        // 文件列表
        private List<FileObject> _fileList = new List<FileObject>();

        //  文件信息原始长度
        private int _fileInfoOriginalLength = 0;

        //  软件空间头版本
        private ushort _headerVersion = 0x03E9;

        /// <summary>
        /// 写文件参数类
        /// </summary>
        private class WriteFileParams
        {
            /// <summary>
            /// Travels as the write request's UserToken, which is how the completion handler gets
            /// back both the image and the caller's callback.
            /// </summary>
            public WriteFileParams(byte[] data, SaveCommonInfoCompeleteCallBack callBack)
            {
                this._data = data;
                this._callBack = callBack;
            }

            public SaveCommonInfoCompeleteCallBack CallBack
            {
                get { return _callBack; }
                set { _callBack = value; }
            }
            private SaveCommonInfoCompeleteCallBack _callBack;

            public byte[] Data
            {
                get { return _data; }
                set { _data = value; }
            }
            private byte[] _data;

        }
        #endregion

        #region 公共属性
        /// <summary>
        /// 服务代理
        /// </summary>
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy  
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        /// <summary>
        /// 设备基本信息
        /// </summary>
        public DeviceBaseInfo DeviceBaseInfo
        {
            get { return _deviceInfo; }
            set { _deviceInfo = value; }
        }

        /// <summary>
        /// 虚拟杂点参数
        /// </summary>
        public SyveTra.GigabitSystem.Common.VirtualModeParams VirtualModeParams
        {
            get { return _virtualModeParams; }
            set { _virtualModeParams = value; }
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// Only stores the two references; no device access happens until a Begin or Read method is
        /// called.
        /// </summary>
        public NewSoftSpaceBasicAccessor(ILCTServerBaseProxy serverProxy, DeviceBaseInfo deviceInfo)
        {
            this._serverProxy = serverProxy;
            this._deviceInfo = deviceInfo;
        }
        #endregion

        /// <summary>
        /// 读取软件空间文件头
        /// </summary>
        /// <returns> 读取成功返回true,否则返回false </returns>
        private bool ReadSpaceHeader()
        {
            // Reads exactly 512 header bytes, and a null or shorter reply fails. The first four
            // bytes must spell NSSD or CABS; any other tag fails without touching _spaceHeader.
            // Only an NSSD header is then verified: bytes 4-5, little-endian, must equal
            // Calc_CheckSum of bytes 6 to 511, otherwise the copied header is zeroed again and
            // false is returned.
            byte[] spaceHeaderArray = CommonMarsTransportOperate.CommonReceiveCommand(
                                        _serverProxy,
                                        _deviceInfo.SelectedPortName,
                                        DeviceTypes.RECEIVING_CARD,
                                        new ScanBoardPosition
                                        {
                                            SenderIndex = _deviceInfo.CurSenderIndex,
                                            PortIndex = 0,
                                            ScanBdIndex = 0
                                        },
                                        (int)HEADER_START_ADDR,
                                        "ReadSpaceHeader",
                                        (int)HEADER_LENGTH);

            if (spaceHeaderArray == null || spaceHeaderArray.Length != HEADER_LENGTH)
            {
                SystemLogCtrl.Error("从硬件读回的软件空间头长度小于512！");
                return false;
            }

            byte[] tmpFlag = new byte[4];
            System.Array.Copy(spaceHeaderArray, tmpFlag, 4);

            // 文件不符
            string spaceFlag = System.Text.Encoding.UTF8.GetString(tmpFlag);
            if ("NSSD" != spaceFlag
                && "CABS" != spaceFlag)
            {
                return false;
            }

            // 将读到的数据移入数据空间
            Array.Copy(spaceHeaderArray, _spaceHeader, HEADER_LENGTH);

            // 新软件空间校验
            if ("NSSD" == spaceFlag)
            {
                byte[] tmpArray = new byte[HEADER_LENGTH - 6];
                Array.Copy(_spaceHeader, 6, tmpArray, 0, HEADER_LENGTH - 6);
                ushort hData = (ushort)((_spaceHeader[5] << 8) | _spaceHeader[4]);
                ushort checkSum = Calc_CheckSum(tmpArray);
                if (checkSum != hData)
                {
                    Array.Clear(_spaceHeader, 0, _spaceHeader.Length);
                    return false;
                }
            }


            return true;
        }

        #region 虚拟杂点
        /// <summary>
        /// Maps the subpixel light-point mode to the address of its RGB-pair setting. The
        /// three-point and board-convert two-point modes share one address, and the six-point and
        /// eight-point families each have their own. TWO_POINT_ONE_LIGHT and any mode not listed
        /// fall back to the FOUR address. The mode is read from _virtualModeParams, which must not
        /// be null.
        /// </summary>
        private uint GetVirtualLightModeAddr()
        {
            SubpixelLightPointMode mode = _virtualModeParams.SubpixelLightPointMode;
            uint result = AddressMapping.VirtualLightModeAddrNew_FOUR;
            if (mode == SubpixelLightPointMode.TWO_POINT_ONE_LIGHT)
            {
                result = AddressMapping.VirtualLightModeAddrNew_FOUR;
            }
            else if (mode == SubpixelLightPointMode.THREE_POINT_ONE_LIGHT 
                    || mode == SubpixelLightPointMode.THREE_POINT_TWO_LIGHT
                    || mode == SubpixelLightPointMode.BOARD_CONVERT_TWO_POINT_TWO_LIGHT
                    || mode == SubpixelLightPointMode.BOARD_CONVERT_TWO_POINT_ONE_LIGHT)
            {
                result = AddressMapping.VirtualLightModeAddrNew_THREE;
            }
            else if (mode == SubpixelLightPointMode.SIX_POINT_TWO_LIGHT 
                    || mode == SubpixelLightPointMode.SIX_POINT_THREE_LIGHT
                    || mode == SubpixelLightPointMode.BOARD_CONVERT_SIX_POINT_TWO_LIGHT
                    || mode == SubpixelLightPointMode.BOARD_CONVERT_SIX_POINT_THREE_LIGHT)
            {
                result = AddressMapping.VirtualLightModeAddrNew_SIX;
            }
            else if (mode == SubpixelLightPointMode.EIGHT_POINT_TWO_LIGHT 
                    || mode == SubpixelLightPointMode.EIGHT_POINT_THREE_LIGHT
                    || mode == SubpixelLightPointMode.BOARD_CONVERT_EIGHT_POINT_TWO_LIGHT
                    || mode == SubpixelLightPointMode.BOARD_CONVERT_EIGHT_POINT_THREE_LIGHT)
            {
                result = AddressMapping.VirtualLightModeAddrNew_EIGHT;
            }

            return result;
        }
        /// <summary>
        /// 读取当前的虚拟杂点参数
        /// </summary>
        /// <returns> 一旦某个杂点参数的读取失败则返回false,否则返回true</returns>
        public bool ReadVirtualModeParams()
        {
            // A fresh parameter object replaces the old one before any read, so after a failure
            // the property holds a partly filled object. Each of the three reads keeps only byte 0
            // of its reply; a null reply stops at once with false, and any exception is logged and
            // also gives false.
            _virtualModeParams = new VirtualModeParams();

            try
            {
                #region 读虚拟杂点使能
                byte[] virtualMap = CommonMarsTransportOperate.CommonReceiveCommand(
                                          _serverProxy,
                                          _deviceInfo.SelectedPortName,
                                          DeviceTypes.RECEIVING_CARD,
                                          new ScanBoardPosition
                                          {
                                              SenderIndex = _deviceInfo.CurSenderIndex,
                                              PortIndex = 0,	//FCB系列只有一个网口
                                              ScanBdIndex = 0	//没除数据交换卡外，其他卡都是0
                                          },
                                          (int)AddressMapping.VirtualMapAddrNew,
                                          "ReadVirtualMapEnable",
                                          AddressMapping.VirtualLenNewOccupancy);
                if (virtualMap == null)
                {
                    return false;
                }
                _virtualModeParams.VirtualMapNew = virtualMap[0];
                #endregion

                #region 读亚像素杂点模式
                byte[] subpixelMode = CommonMarsTransportOperate.CommonReceiveCommand(
                                         _serverProxy,
                                         _deviceInfo.SelectedPortName,
                                         DeviceTypes.RECEIVING_CARD,
                                         new ScanBoardPosition
                                         {
                                             SenderIndex = _deviceInfo.CurSenderIndex,
                                             PortIndex = 0,	//FCB系列只有一个网口
                                             ScanBdIndex = 0	//没除数据交换卡外，其他卡都是0
                                         },
                                         (int)AddressMapping.VirtualModeAddrNew,
                                         "ReadVirtualMapEnable",
                                         AddressMapping.VirtualLenNewOccupancy);
                if (subpixelMode == null)
                {
                    return false;
                }
                _virtualModeParams.SubpixelModeNew = subpixelMode[0];
                #endregion

                #region 读亚像素杂点RGB对数
                // The address for this read depends on the light-point mode, so it must come after
                // _virtualModeParams has been replaced and filled above.
                byte[] subpixelRGBCoupleMode = CommonMarsTransportOperate.CommonReceiveCommand(
                                         _serverProxy,
                                         _deviceInfo.SelectedPortName,
                                         DeviceTypes.RECEIVING_CARD,
                                         new ScanBoardPosition
                                         {
                                             SenderIndex = _deviceInfo.CurSenderIndex,
                                             PortIndex = 0,	//FCB系列只有一个网口
                                             ScanBdIndex = 0	//没除数据交换卡外，其他卡都是0
                                         },
                                         (int)GetVirtualLightModeAddr(),
                                         "ReadVirtualMapEnable",
                                         AddressMapping.VirtualLenNewOccupancy);
                if (subpixelRGBCoupleMode == null)
                {
                    return false;
                }
                _virtualModeParams.RGBModeNew = subpixelRGBCoupleMode[0];
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Reads irregular-screen data. After the header passes, bytes 22 to 25 give the length
        /// little-endian: 00 10 00 00 means 0x1000 = 4096 bytes. Those bytes are read raw from
        /// 0x05010000 into a single FileObject of type ScreenDataType, version 1001. The file list
        /// is cleared first, so on success it holds only that one entry.
        /// </summary>
        public bool BeginReadSoftSpaceIrScreenData()
        {
            ClearSoftSpaceBuffer();
            _fileList.Clear();

            if (!ReadSpaceHeader())
            {
                return false;
            }
            int dataLength = _spaceHeader[22]
                + (_spaceHeader[23] << 8)
                + (_spaceHeader[24] << 16)
                + (_spaceHeader[25] << 24);

            if (!ReadIrScreenData(dataLength))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 开始读取软件空间信息
        /// </summary>
        public bool BeginReadSoftSpaceData()
        {
            // Each Begin call starts from cleared buffers and an empty file list, so earlier
            // results are discarded even if this read fails.
            ClearSoftSpaceBuffer();
            _fileList.Clear();

            if (!ReadSpaceHeader())
            {
                return false;
            }

            // Bytes 8-9 hold the uncompressed-area length little-endian; a write by this class
            // stores 7 there (two count bytes plus five LZMA property bytes), and zero is taken as
            // no soft space.
            ushort dataLength = (ushort)((_spaceHeader[9] << 8)
                                         | _spaceHeader[8]);

            if (dataLength == 0)
            {
                return false;
            }

            // This area must be read before the file table, because ReadFileInfoCompressData takes
            // its LZMA properties from it.
            if (!ReadNoCompressData(dataLength))
            {
                return false;
            }

            // Bytes 12-15 hold the compressed file-table length little-endian; zero fails.
            int fileInfoLength = (_spaceHeader[15] << 24)
                                  | (_spaceHeader[14] << 16)
                                  | (_spaceHeader[13] << 8)
                                  | (_spaceHeader[12]);
            if (fileInfoLength == 0)
            {
                return false;
            }

            if (!ReadFileInfoCompressData(fileInfoLength))
            {
                return false;
            }

            // Files are read in table order, and each ReadFileCompressData call appends one
            // FileObject to _fileList, so entry i of both lists describes the same file. The first
            // failing file stops the loop, leaving the files already read in _fileList.
            for (int i = 0; i < _fileInfoList.Count; i++)
            {
                if (!ReadFileCompressData(i))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 开始写软件空间信息
        /// </summary>
        public void BeginWriteSoftSpaceData(SaveCommonInfoCompeleteCallBack callBack)
        {
            // An empty file list fails at once with DATA_ERROR through the callback, and nothing
            // is sent.
            if (_fileList.Count == 0)
            {
                this.NotifyWriteResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.DATA_ERROR), callBack);
                return;
            }

            // Clearing also empties _fileInfoList and zeroes the header, so file addresses are
            // recomputed from 0x05002000 and header bytes 22 onward stay zero.
            ClearSoftSpaceBuffer();

            // Order matters: CompressFile builds the file table, CompressFileInfo serializes that
            // table and fills the property area, and ConstructSpaceHeader checksums all of them,
            // so each step needs the previous one's output.
            if (!CompressFile())
            {
                this.NotifyWriteResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.LZMAError), callBack);
                return;
            }
            CompressFileInfo();
            ConstructSpaceHeader();

            // The image spans 0x2000 bytes of header and table areas plus all compressed files,
            // and gaps between areas stay zero. For example, two files compressing to 1000 and 600
            // bytes give 8192 + 1600 = 9792 bytes. The compressed table must fit in the 7168 bytes
            // between offsets 1024 and 8192, or Array.Copy throws.
            byte[] allData = new byte[FILE_COMPRESS_AREA_START_ADDR - HEADER_START_ADDR + _fileCompressDataArea.Count];
            Array.Copy(_spaceHeader, allData, _spaceHeader.Length);
            Array.Copy(_nonCompressDataArea.ToArray(), 0, allData, NON_COMPRESS_AREA_START_ADDR - HEADER_START_ADDR, _nonCompressDataArea.Count);
            Array.Copy(_fileInfoCompressDataArea.ToArray(), 0, allData, FILEINFO_COMPRESS_AREA_START_ADDR - HEADER_START_ADDR, _fileInfoCompressDataArea.Count);
            Array.Copy(_fileCompressDataArea.ToArray(), 0, allData, FILE_COMPRESS_AREA_START_ADDR - HEADER_START_ADDR, _fileCompressDataArea.Count);

            // The write is asynchronous; its result arrives through OnWriteSoftSpaceDataCompleted.
            NewSoftSpaceBasicAccessor.WriteFileParams param = new NewSoftSpaceBasicAccessor.WriteFileParams(allData, callBack);
            WriteSoftSpaceData(param);
        }

        #region 文件操作
        public int GetFileCount()
        {
            return _fileList.Count;
        }

        /// <summary>
        /// Returns false with a null object for any index outside 0 to Count - 1.
        /// </summary>
        public bool GetFileInfo(int fileIndex, out FileObject fileObject)
        {
            if (fileIndex < 0 || fileIndex >= _fileList.Count)
            {
                fileObject = null;
                return false;
            }

            fileObject = _fileList[fileIndex];
            return true;
        }

        /// <summary>
        /// Returns the first file whose type and version both equal the arguments exactly; returns
        /// false with null when none does.
        /// </summary>
        public bool GetSpecFileInfo(string fileType, string fileVersion, out FileObject fileObject)
        {
            foreach (FileObject curObj in _fileList)
            {
                if (curObj.FileType == fileType && curObj.Version == fileVersion)
                {
                    fileObject = curObj;
                    return true;
                }
            }
            fileObject = null;
            return false;
        }

        /// <summary>
        /// Replaces the first entry matching fileType and fileVersion with fileObject, whose own
        /// type and version are not checked. It never adds, so a missing match, a null object or
        /// null Data all return false.
        /// </summary>
        public bool UpdateFileInfo(string fileType, string fileVersion, FileObject fileObject)
        {
            if (fileObject == null || fileObject.Data == null)
            {
                return false;
            }

            for (int i = 0; i < _fileList.Count; ++i)
            {
                if (_fileList[i].FileType == fileType && _fileList[i].Version == fileVersion)
                {
                    _fileList[i] = fileObject;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Appends without checking for an existing type and version pair, so duplicates are kept
        /// and lookups return the earliest one.
        /// </summary>
        public bool AddNewFileInfo(FileObject fileObject)
        {
            if (fileObject == null || fileObject.Data == null)
            {
                return false;
            }

            _fileList.Add(fileObject);
            return true;
        }
        #endregion
        #region 私有函数

        /// <summary>
        /// 从发送卡中读非压缩数据区
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        private bool ReadNoCompressData(int length)
        {
            // Reads length bytes from 0x05000200 and compares their Calc_CheckSum with header
            // bytes 10-11, little-endian; on mismatch the area is emptied and false returned.
            // AddRange appends, so the area must be empty beforehand, which the Begin methods
            // ensure.
            byte[] result = CommonMarsTransportOperate.CommonReceiveCommand(
                            _serverProxy,
                            _deviceInfo.SelectedPortName,
                            DeviceTypes.RECEIVING_CARD,
                            new ScanBoardPosition
                            {
                                SenderIndex = _deviceInfo.CurSenderIndex,
                                PortIndex = 0,	//FCB系列只有一个网口
                                ScanBdIndex = 0	//没除数据交换卡外，其他卡都是0
                            },
                            (int)NON_COMPRESS_AREA_START_ADDR,
                            "ReadNoCompressData",
                            length);

            if (result == null)
            {
                return false;
            }

            _nonCompressDataArea.AddRange(result);

            ushort nLenChkSum = (ushort)((_spaceHeader[11] << 8) | _spaceHeader[10]);
            if (Calc_CheckSum(_nonCompressDataArea.ToArray()) != nLenChkSum)
            {
                _nonCompressDataArea.Clear();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the compressed file table from 0x05000400 and checks it against header bytes
        /// 20-21. The decompression buffer is sized from header bytes 16-19, the table's
        /// uncompressed length. The five LZMA property bytes come from offsets 2 to 6 of the
        /// uncompressed area, after its two count bytes, and fewer than 7 bytes there fails. The
        /// decompressed UTF-8 JSON's SectionFormat list then replaces _fileInfoList.
        /// </summary>
        private bool ReadFileInfoCompressData(int length)
        {
            byte[] result = CommonMarsTransportOperate.CommonReceiveCommand(
                            _serverProxy,
                            _deviceInfo.SelectedPortName,
                            DeviceTypes.RECEIVING_CARD,
                            new ScanBoardPosition
                            {
                                SenderIndex = _deviceInfo.CurSenderIndex,
                                PortIndex = 0,	//FCB系列只有一个网口
                                ScanBdIndex = 0	//没除数据交换卡外，其他卡都是0
                            },
                            (int)FILEINFO_COMPRESS_AREA_START_ADDR,
                            "ReadFileInfoCompressData",
                            length);

            if (result == null)
            {
                return false;
            }

            _fileInfoCompressDataArea.AddRange(result);

            ushort nLenChkSum = (ushort)((_spaceHeader[21] << 8) | _spaceHeader[20]);

            if (Calc_CheckSum(_fileInfoCompressDataArea.ToArray()) != nLenChkSum)
            {
                _fileInfoCompressDataArea.Clear();
                return false;
            }

            byte[] source = _fileInfoCompressDataArea.ToArray();
            byte[] dest = new byte[(_spaceHeader[19] << 24) | (_spaceHeader[18] << 16) | (_spaceHeader[17] << 8) | (_spaceHeader[16])];
            byte[] prop = new byte[5];

            int compLen = source.Length;
            int uncompLen = dest.Length;
            try
            {
                Array.Copy(_nonCompressDataArea.ToArray(), 2, prop, 0, 5);
            }
            catch
            {
                SystemLogCtrl.Error("从硬件读回的非压缩数据区数据长度小于7！");
                return false;
            }
            LzmaUncompress(dest, ref uncompLen, source, ref compLen, prop, 5);

            // Only the uncompLen bytes that the decompressor reports as written are decoded as
            // text.
            byte[] dest1 = new byte[uncompLen];
            Array.Copy(dest, dest1, uncompLen);
            string jsonData = System.Text.Encoding.UTF8.GetString(dest1);
            JsonFileInfoObjectList fileInfoObjectList = new JsonFileInfoObjectList();
            try
            {
                fileInfoObjectList = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonFileInfoObjectList>(jsonData);
            }
            catch
            {
                SystemLogCtrl.Error("解析数据失败！");
                return false;
            }
            _fileInfoList = fileInfoObjectList.SectionFormat;
            return true;
        }

        /// <summary>
        /// Reads length raw bytes and wraps them without checksum or decompression; any exception
        /// is logged and gives false.
        /// </summary>
        private bool ReadIrScreenData(int length)
        {
            try
            {
                byte[] readData = CommonMarsTransportOperate.CommonReceiveCommand(
                                          _serverProxy,
                                          _deviceInfo.SelectedPortName,
                                          DeviceTypes.RECEIVING_CARD,
                                          new ScanBoardPosition
                                          {
                                              SenderIndex = _deviceInfo.CurSenderIndex,
                                              PortIndex = 0,
                                              ScanBdIndex = 0
                                          },
                                          (int)FILE_IrScreen_AREA_START_ADDR,
                                          "ReadIrScreenData",
                                          length);
                if (readData == null)
                {
                    return false;
                }

                FileObject tmpFileObject = new FileObject();
                tmpFileObject.FileType = "ScreenDataType";
                tmpFileObject.Version = "1001";
                tmpFileObject.Data = readData;
                _fileList.Add(tmpFileObject);
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads DestLength compressed bytes from the entry's absolute Addr, appends a FileObject
        /// with the entry's type and version, and tests Calc_CheckSum of the bytes against the
        /// entry's CheckSum. DecompressProps becomes five bytes again by casting each char, undoing
        /// CompressFile. The data decompresses into a buffer of SrcLength bytes, and a nonzero LZMA
        /// result fails. Data is then trimmed to the reported length, and any exception is logged
        /// and gives false.
        /// </summary>
        private bool ReadFileCompressData(int curFileIndex)
        {
            try
            {
                byte[] result = CommonMarsTransportOperate.CommonReceiveCommand(
                                _serverProxy,
                                _deviceInfo.SelectedPortName,
                                DeviceTypes.RECEIVING_CARD,
                                new ScanBoardPosition
                                {
                                    SenderIndex = _deviceInfo.CurSenderIndex,
                                    PortIndex = 0,	//FCB系列只有一个网口
                                    ScanBdIndex = 0	//没除数据交换卡外，其他卡都是0
                                },
                                (int)_fileInfoList[curFileIndex].Addr,
                                "ReadFileCompressData",
                                _fileInfoList[curFileIndex].DestLength);

                if (result == null)
                {
                    _fileList[curFileIndex].Data = null;
                    return false;
                }

                FileInfoObject fileInfoObjectTmp = null;
                try
                {
                    fileInfoObjectTmp = _fileInfoList[curFileIndex];
                    FileObject tmpFileObject = new FileObject();
                    tmpFileObject.FileType = fileInfoObjectTmp.FileType;
                    tmpFileObject.Version = fileInfoObjectTmp.Version;
                    _fileList.Add(tmpFileObject);
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                }

                ushort checkSum = Calc_CheckSum(result);
                if (checkSum != fileInfoObjectTmp.CheckSum)
                {
                    _fileList[curFileIndex].Data = null;
                    return false;
                }

                byte[] source = result;
                byte[] dest = new byte[fileInfoObjectTmp.SrcLength];
                byte[] prop = new byte[5];
                int compLen = source.Length;
                int uncompLen = dest.Length;
                char[] tmpProps = fileInfoObjectTmp.DecompressProps.ToCharArray();
                for (int i = 0; i < 5; i++)
                {
                    prop[i] = (byte)tmpProps[i];
                }
                if (LzmaUncompress(dest, ref uncompLen, source, ref compLen, prop, 5) != 0)
                {
                    _fileList[curFileIndex].Data = null;
                    return false;
                }

                _fileList[curFileIndex].Data = new byte[uncompLen];
                Array.Copy(dest, _fileList[curFileIndex].Data, uncompLen);
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// 写软件空间
        /// </summary>
        /// <param name="param"></param>
        private void WriteSoftSpaceData(NewSoftSpaceBasicAccessor.WriteFileParams param)
        {
            // The 32-bit start address 0x05000000 is split into its high half 0x0500 and low half
            // 0x0000 for the request, and the whole image goes out in one request with the sender
            // save-params timeout.
            ushort addrHigh16 = (ushort)(HEADER_START_ADDR >> 16);
            ushort addrLow16 = (ushort)HEADER_START_ADDR;
            // 构造写数据请求
            PackageRequestWriteData request = new PackageRequestWriteData(
                                                _deviceInfo.SelectedPortName,
                                                NewSoftSpaceBasicAccessor.ComputerAddr,
                                                _deviceInfo.CurSenderIndex,
                                                0,
                                                0x00,
                                                0,
                                                addrHigh16,
                                                addrLow16,
                                                0,
                                                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                                                "",
                                                false,
                                                param.Data,
                                                param.Data.Length,
                                                null,
                                                OnWriteSoftSpaceDataCompleted);
            request.UserToken = param;

            // 发送数据
            _serverProxy.SendRequestWriteData(request);
        }


        /// <summary>
        /// A completion without a request returns without calling back, so the caller gets no
        /// result in that case; otherwise WRITE_FAILED or SUCCESS goes to the callback carried in
        /// UserToken.
        /// </summary>
        private void OnWriteSoftSpaceDataCompleted(Object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase request = e.Request;
            if (request == null)
            {
                return;
            }

            NewSoftSpaceBasicAccessor.WriteFileParams param = e.Request.UserToken as NewSoftSpaceBasicAccessor.WriteFileParams;

            if (!CheckPackageResult(request))
            {
                this.NotifyWriteResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.WRITE_FAILED), param.CallBack);
                return;
            }
            this.NotifyWriteResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.SUCCESS), param.CallBack);
        }

        /// <summary>
        /// 检查当前包请求结果
        /// </summary>
        /// <param name="Request"> 要检查的包 </param>
        /// <returns> 如果成功返回true,否则返回false </returns>
        private bool CheckPackageResult(PackageBase Request)
        {
            // Success needs all three: AckCode 0, a successful communication result and an ok
            // package result.
            return Request.AckCode == 0 && Request.CommResult == CommResults.SUCCESS
                && Request.PackResult == PackageResults.ok;
        }

        /// <summary>
        /// A null callback means no notification; otherwise the delegate runs asynchronously
        /// through BeginInvoke and may finish after this method returns.
        /// </summary>
        private void NotifyWriteResult(CommonInfoCompeleteArgs args, SaveCommonInfoCompeleteCallBack callBack)
        {
            if (callBack != null)
            {
                callBack.BeginInvoke(this, args, null, null);
            }
        }

        /// <summary>
        /// Resets every buffer and the file table but not _fileList, which read callers clear and
        /// the write path keeps as its input.
        /// </summary>
        private void ClearSoftSpaceBuffer()
        {
            Array.Clear(_spaceHeader, 0, _spaceHeader.Length);
            _nonCompressDataArea.Clear();
            _fileInfoCompressDataArea.Clear();
            _fileCompressDataArea.Clear();
            _fileInfoList.Clear();
        }

        /// <summary>
        /// 校验和计算
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private ushort Calc_CheckSum(byte[] data)
        {
            // The sum starts at 0x55AA and adds each byte, wrapping modulo 65536 in the default
            // unchecked context; bytes 01 02 give 0x55AD, and an empty array gives 0x55AA.
            ushort sum = 0x55AA;
            for (int i = 0; i < data.Length; i++)
            {
                sum += data[i];
            }
            return sum;
        }

        /// <summary>
        /// 压缩单个文件
        /// </summary>
        /// <returns></returns>
        private bool CompressFile()
        {
            // Compresses each file in list order with LZMA at level 9, a 16 MiB dictionary (1 <<
            // 24), lc 3, lp 0, pb 2, fb 32 and two threads. Here dest holds the input and src
            // receives the output, sized at twice the input plus 128 bytes, and srcLength comes
            // back as the compressed size. A nonzero result stops with false, leaving earlier
            // files in the buffers.
            foreach (FileObject cur in _fileList)
            {
                int destLength = cur.Data.Length;
                int srcLength = destLength * 2 + 128;
                byte[] dest = cur.Data;
                byte[] src = new byte[srcLength];
                byte[] prop = new byte[5];
                int propsize = 5;

                int compressResult = LzmaCompress(src,
                             ref srcLength,
                             dest,
                             destLength,
                             prop,
                             ref propsize,
                             9,
                             1 << 24,
                             3,
                             0,
                             2,
                             32,
                             2);

                if (compressResult != 0)
                {
                    return false;
                }

                byte[] resultTmp = new byte[srcLength];
                Array.Copy(src, resultTmp, srcLength);

                FileInfoObject tmpFileObject = new FileInfoObject();
                tmpFileObject.FileType = cur.FileType;
                // Files are packed back to back: the first sits at 0x05002000, and each next one
                // at the previous Addr plus its compressed DestLength. A first file of 1000
                // compressed bytes puts the second at 0x050023E8.
                if (_fileInfoList.Count == 0)
                {
                    tmpFileObject.Addr = FILE_COMPRESS_AREA_START_ADDR;
                }
                else
                {
                    tmpFileObject.Addr = (uint)(_fileInfoList[_fileInfoList.Count - 1].Addr + _fileInfoList[_fileInfoList.Count - 1].DestLength);
                }
                tmpFileObject.SrcLength = dest.Length;
                tmpFileObject.DestLength = resultTmp.Length;
                tmpFileObject.CheckSum = Calc_CheckSum(resultTmp);
                tmpFileObject.Version = cur.Version;
                // The five property bytes are stored as chars 0 to 255 in a string so they can
                // travel in the JSON table; ReadFileCompressData casts them back.
                char[] props = new char[5];
                for (int i = 0; i < 5; ++i)
                {
                    props[i] = (char)(prop[i]);
                }
                tmpFileObject.DecompressProps = new string(props);

                _fileCompressDataArea.AddRange(resultTmp);
                _fileInfoList.Add(tmpFileObject);
            }
            return true;
        }

        /// <summary>
        /// 压缩文件信息
        /// </summary>
        /// <returns></returns>
        private void CompressFileInfo()
        {
            // Serializes the table as {SectionFormat: [...]} in UTF-8 and compresses it with the
            // same LZMA settings into a buffer twice its size. The uncompressed area then gets the
            // property count as two little-endian bytes (05 00) followed by the five property
            // bytes. The table's uncompressed length is kept for header bytes 16-19.
            string data = Newtonsoft.Json.JsonConvert.SerializeObject(new JsonFileInfoObjectList { SectionFormat = _fileInfoList });
            byte[] source = System.Text.Encoding.UTF8.GetBytes(data);
            int srcUncompressedLength = source.Length;
            int srcCompressedLength = srcUncompressedLength * 2;

            byte[] dest = source;
            byte[] src = new byte[srcUncompressedLength * 2];
            byte[] prop = new byte[5];
            int propsize = 5;

            // 压缩
            LzmaCompress(src,
                         ref srcCompressedLength,
                         dest,
                         srcUncompressedLength,
                         prop,
                         ref propsize,
                         9,
                         1 << 24,
                         3,
                         0,
                         2,
                         32,
                         2);

            byte[] resultTmp = new byte[srcCompressedLength];
            Array.Copy(src, resultTmp, srcCompressedLength);

            _fileInfoCompressDataArea.AddRange(resultTmp);

            _nonCompressDataArea.Add((byte)(prop.Length));
            _nonCompressDataArea.Add((byte)(prop.Length >> 8));
            _nonCompressDataArea.AddRange(prop);
            _fileInfoOriginalLength = srcUncompressedLength;
        }

        /// <summary>
        /// 构造软件空间头
        /// </summary>
        /// <returns></returns>
        private void ConstructSpaceHeader()
        {
            // Header layout, little-endian: 0-3 tag NSSD, 4-5 header checksum, 6-7 header version
            // 0x03E9 (1001), 8-9 uncompressed-area length, 10-11 its checksum, 12-15 compressed
            // table length, 16-19 uncompressed table length, 20-21 compressed table checksum. The
            // header checksum is computed last, over bytes 6 to 511, because it must cover every
            // field written before it; ReadSpaceHeader repeats that calculation.
            Array.Copy(System.Text.Encoding.UTF8.GetBytes("NSSD"), _spaceHeader, 4);

            _spaceHeader[4] = 0x00;
            _spaceHeader[5] = 0x00;

            _spaceHeader[6] = (byte)_headerVersion;
            _spaceHeader[7] = (byte)(_headerVersion >> 8);

            // Only two bytes hold the uncompressed-area length, which limits it to 65535; the
            // write path produces 7.
            _spaceHeader[8] = (byte)_nonCompressDataArea.Count;
            _spaceHeader[9] = (byte)(_nonCompressDataArea.Count >> 8);

            ushort nonCompressDataChecksum = Calc_CheckSum(_nonCompressDataArea.ToArray());

            _spaceHeader[10] = (byte)nonCompressDataChecksum;
            _spaceHeader[11] = (byte)(nonCompressDataChecksum >> 8);

            int tmpLength = _fileInfoCompressDataArea.Count;
            _spaceHeader[12] = (byte)tmpLength;
            _spaceHeader[13] = (byte)(tmpLength >> 8);
            _spaceHeader[14] = (byte)(tmpLength >> 16);
            _spaceHeader[15] = (byte)(tmpLength >> 24);

            _spaceHeader[16] = (byte)_fileInfoOriginalLength;
            _spaceHeader[17] = (byte)(_fileInfoOriginalLength >> 8);
            _spaceHeader[18] = (byte)(_fileInfoOriginalLength >> 16);
            _spaceHeader[19] = (byte)(_fileInfoOriginalLength >> 24);

            nonCompressDataChecksum = Calc_CheckSum(_fileInfoCompressDataArea.ToArray());
            _spaceHeader[20] = (byte)nonCompressDataChecksum;
            _spaceHeader[21] = (byte)(nonCompressDataChecksum >> 8);

            byte[] tmpData = new byte[512 - 6];
            Array.Copy(_spaceHeader, 6, tmpData, 0, (512 - 6));
            nonCompressDataChecksum = Calc_CheckSum(tmpData);
            _spaceHeader[4] = (byte)nonCompressDataChecksum;
            _spaceHeader[5] = (byte)(nonCompressDataChecksum >> 8);
        }

        #endregion
    }
    #endregion
}
