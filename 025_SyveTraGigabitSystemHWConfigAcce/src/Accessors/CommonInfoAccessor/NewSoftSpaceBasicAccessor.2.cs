using Nova.Database.CoefsAccessor;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using Nova.Lct.Framework.Common.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// 读写软件空间基本类
    /// </summary>
    public class NewSoftSpaceBasicAccessor
    {
        #region 成员

        private static byte ComputerAddr = 254;
        private ILCTServerBaseProxy _serverProxy = null;
        private DeviceBaseInfo _deviceInfo = null;       

        private List<FileInfoObject> _fileInfoList = new List<FileInfoObject>();         // 原始文件
        private List<FileObject> _fileList = new List<FileObject>();                     // 压缩后文件
        private int _fileInfoOriginalLength = 0;
                         // 压缩前fileinfo文件
        // 地址数据
        private uint HEADER_LENGTH = 512;
        private uint HEADER_START_ADDR = 0x05000000;
        private uint NON_COMPRESS_AREA_START_ADDR = 0x05000200;
        private uint FILEINFO_COMPRESS_AREA_START_ADDR = 0x05000400;
        private uint FILE_COMPRESS_AREA_START_ADDR = 0x05002000;
        // 发送缓冲区
        byte[] _spaceHeader = new byte[512];
        List<byte> _nonCompressDataArea = new List<byte>();
        List<byte> _fileInfoCompressDataArea = new List<byte>();
        List<byte> _fileCompressDataArea = new List<byte>();
        private ushort _headerVersion = 1001;
        #endregion
        #region 构造函数
        public NewSoftSpaceBasicAccessor(ILCTServerBaseProxy serverProxy, DeviceBaseInfo deviceInfo)
        {
            _serverProxy = serverProxy;
            _deviceInfo = deviceInfo;
        }
        #endregion

        #region 属性

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }
        public DeviceBaseInfo DeviceBaseInfo
        {
            get { return _deviceInfo; }
            set { _deviceInfo = value; }
        }

        #endregion

        #region 私有函数

        private bool ReadSpaceHeader()
        {
            byte[] Header = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy, _deviceInfo.SelectedPortName, DeviceTypes.SenderCard, new ScanBoardPosition { SenderIndex = _deviceInfo.CurSenderIndex, PortIndex = 0, ScanBdIndex = 0 }, (int)HEADER_START_ADDR, "ReadSpaceHeader", (int)HEADER_LENGTH);
            if (Header == null)
            {
                return false;
            }


            //检查软件空间标识
            byte[] spaceHeader = new byte[4];
            try
            {
                Array.Copy(Header, spaceHeader, 4);
            }
            catch
            {
                Log.LogError("从硬件读回的软件空间标识长度小于4！");
                return false;
            }
            if ("NSSD" != Encoding.UTF8.GetString(spaceHeader))
            {
                return false;
            }

            //读取软件空间头
            try
            {
             Array.Copy(Header, _spaceHeader, (int)HEADER_LENGTH);
            }
            catch
            {
                Log.LogError("从硬件读回的软件空间头长度小于512！");
                return false;
            }
            

            //检查校验和
            byte[] data = new byte[(int)HEADER_LENGTH - 6];
            Array.Copy(_spaceHeader, 6, data, 0, (int)(HEADER_LENGTH - 6));
            UInt16 checkSum = (UInt16)((_spaceHeader[5] << 8) | _spaceHeader[4]);
            if (Calc_CheckSum(data) != checkSum)
            {
                Array.Clear(_spaceHeader, 0, _spaceHeader.Length);
                return false;
            }
            return true;
        }
        #endregion


        #region 公共函数
        /// <summary>
        /// 从硬件读取软件空间数据
        /// </summary>
        /// <returns></returns>
        public bool BeginReadSoftSpaceData()
        {
            ClearSoftSpaceBuffer();
            _fileList.Clear();
            if (!ReadSpaceHeader())
            {
                return false;
            }
            //接收非压缩区
            ushort nonCompressLength = (ushort)((_spaceHeader[9] << 8) | _spaceHeader[8]);
            if (nonCompressLength == 0)
            {
                return false;
            }
            if (!ReadNoCompressData(nonCompressLength))
            {
                return false;
            }
            //接收FileInfo区
            int fileInfoLength = (_spaceHeader[15] << 24) | (_spaceHeader[14] << 16) | (_spaceHeader[13] << 8) | _spaceHeader[12];
            if (fileInfoLength <= 0)
            {
                return false;
            }
            if (!ReadFileInfoCompressData(fileInfoLength))
            {
                return false;
            }
            //接收文件区,逐个文件接收
            for (int i = 0; i < _fileInfoList.Count; ++i)
            {
                if (!ReadFileCompressData(i))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 向硬件写软件空间数据
        /// </summary>
        /// <param name="callBack"></param>
        public void BeginWriteSoftSpaceData(SaveCommonInfoCompeleteCallBack callBack)
        {
            if (_fileList.Count == 0)
            {
                NotifyWriteResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.DATA_NULL), callBack);
                return;
            }
            ClearSoftSpaceBuffer();
            CompressFile();
            CompressFileInfo();
            ConstructSpaceHeader();
            //总数据长度 512（软件空间头）+512（非压缩区）+ 7168 （FileInfo区）
            int totalLength = (int)HEADER_LENGTH * (int)2 + 0x1C00 + _fileCompressDataArea.Count;
            byte[] totalData = new byte[totalLength];
            Array.Copy(_spaceHeader, totalData, _spaceHeader.Length);
            Array.Copy(_nonCompressDataArea.ToArray(), 0, totalData, (int)HEADER_LENGTH, _nonCompressDataArea.Count);
            Array.Copy(_fileInfoCompressDataArea.ToArray(), 0, totalData, (int)HEADER_LENGTH + (int)HEADER_LENGTH, _fileInfoCompressDataArea.Count);
            Array.Copy(_fileCompressDataArea.ToArray(), 0, totalData, (int)HEADER_LENGTH * (int)2 + 0x1C00, _fileCompressDataArea.Count);


            //写软件空间
            WriteFileParams param = new WriteFileParams(totalData, callBack);
            WriteSoftSpaceData(param);

        }
        /// <summary>
        /// 获取文件数量
        /// </summary>
        /// <returns></returns>
        public int GetFileCount()
        {
            return _fileList.Count;
        }
        /// <summary>
        /// 获取文件信息（mcio和bitStream）
        /// </summary>
        /// <returns></returns>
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
        /// 获取指定文件信息
        /// </summary>
        /// <returns></returns>
        public bool GetSpecFileInfo(string fileType, string fileVersion, out FileObject fileObject)
        {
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
        /// 更新指定类型指定版本的文件
        /// </summary>
        /// <returns></returns>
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
        /// 添加新的文件
        /// </summary>
        /// <returns></returns>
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
        /// 从硬件读取非压缩区
        /// </summary>
        /// <returns></returns>
        private bool ReadNoCompressData(int length)
        {
            byte[] mcioBuffer = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy, _deviceInfo.SelectedPortName, DeviceTypes.SenderCard, new ScanBoardPosition { SenderIndex = _deviceInfo.CurSenderIndex, PortIndex = 0, ScanBdIndex = 0 }, (int)NON_COMPRESS_AREA_START_ADDR, "ReadNoCompressData", length);
            if (mcioBuffer == null)
            {
                return false;
            }
            _nonCompressDataArea.AddRange(mcioBuffer);

            ushort checkSum = (ushort)((_spaceHeader[11] << 8) | _spaceHeader[10]);
            if (Calc_CheckSum(_nonCompressDataArea.ToArray()) != checkSum)
            {
                _nonCompressDataArea.Clear();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 从硬件读取FileInfo区
        /// </summary>
        /// <returns></returns>
        private bool ReadFileInfoCompressData(int length)
        {
            byte[] fileInfoBuffer = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy, _deviceInfo.SelectedPortName, DeviceTypes.SenderCard, new ScanBoardPosition { SenderIndex = _deviceInfo.CurSenderIndex, PortIndex = 0, ScanBdIndex = 0 }, (int)FILEINFO_COMPRESS_AREA_START_ADDR, "ReadFileInfoCompressData", length);
            if (fileInfoBuffer == null)
            {
                return false;
            }
            _fileInfoCompressDataArea.AddRange(fileInfoBuffer);

            ushort checkSum = (ushort)((_spaceHeader[21] << 8) | _spaceHeader[20]);
            if (Calc_CheckSum(_fileInfoCompressDataArea.ToArray()) != checkSum)
            {
                _fileInfoCompressDataArea.Clear();
                return false;
            }

            //解压文件
            byte[] srcData = _fileInfoCompressDataArea.ToArray();
            int fileInfoOriginalLength = (_spaceHeader[19] << 24) | (_spaceHeader[18] << 16) | (_spaceHeader[17] << 8) | _spaceHeader[16];
            if (fileInfoOriginalLength < 0)
            {
                Log.LogError("从硬件读回的FileInfo原始长度无效！");
                return false;
            }
            byte[] destData;
            try
            {
                destData = new byte[fileInfoOriginalLength];
            }
            catch (OutOfMemoryException)
            {
                Log.LogError("从硬件读回的FileInfo原始长度无效！");
                return false;
            }
            byte[] decompressProps = new byte[5];
            int srcLen = srcData.Length;
            int destLen = destData.Length;

            try
            {
                byte[] nonCompressDataAreaArray = _nonCompressDataArea.ToArray();
                Array.Copy(nonCompressDataAreaArray, 2, decompressProps, 0, 5);
            }
            catch
            {
                Log.LogError("从硬件读回的非压缩数据区数据长度小于7！");
                return false;
            }

            int result = LzmaUncompress(destData, ref destLen, srcData, ref srcLen, decompressProps, 5);

            byte[] result2 = new byte[destLen];
            Array.Copy(destData, result2, destLen);

            string s = Encoding.UTF8.GetString(result2);
            JsonFileInfoObjectList list = new JsonFileInfoObjectList();

            try
            {
                // 反序列化
                list = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonFileInfoObjectList>(s);
            }
            catch
            {
                Log.LogError("解析数据失败！");
                return false;
            }
            _fileInfoList = list.SectionFormat;


            return true;
        }


        private bool ReadFileCompressData(int curFileIndex)
        {
            try
            {
                byte[] fileBuffer = CommonMarsTransportOperate.CommonReceiveCommand(_serverProxy, _deviceInfo.SelectedPortName, DeviceTypes.SenderCard, new ScanBoardPosition { SenderIndex = _deviceInfo.CurSenderIndex, PortIndex = 0, ScanBdIndex = 0 }, (int)_fileInfoList[curFileIndex].Addr, "ReadFileCompressData", _fileInfoList[curFileIndex].DestLength);
                if (fileBuffer == null)
                {
                    _fileList[curFileIndex].Data = null;
                    return false;
                }


                FileInfoObject fileInfo = null;
                try
                {
                    Debug.WriteLine(this.GetHashCode() + "aa");
                    fileInfo = _fileInfoList[curFileIndex];
                    Debug.WriteLine(this.GetHashCode() + "bb");

                    FileObject file = new FileObject { FileType = fileInfo.FileType, Version = fileInfo.Version };
                    _fileList.Add(file);
                }
                catch(Exception err)
                {
                    Debug.WriteLine(err.ToString());
                }
                // 校验校验和
                if (Calc_CheckSum(fileBuffer) != fileInfo.CheckSum)
                {
                    _fileList[curFileIndex].Data = null;
                    return false;
                }


                //解压文件
                byte[] srcData = fileBuffer;

                int srcLen = fileInfo.SrcLength;
                byte[] destData = new byte[srcLen];
                byte[] decompressProps = new byte[5];

                int destLen = srcData.Length;

                char[] array = fileInfo.DecompressProps.ToCharArray();
                for (int i = 0; i < 5; i++)
                {
                    decompressProps[i] = (byte)array[i];
                }
                int result = LzmaUncompress(destData, ref srcLen, srcData, ref destLen, decompressProps, 5);
                if (result != 0)
                {
                    _fileList[curFileIndex].Data = null;
                    return false;
                }

                _fileList[curFileIndex].Data = new byte[srcLen];
                Array.Copy(destData, _fileList[curFileIndex].Data, srcLen);
                return true;
            }
            catch (Exception e)
            {
                Log.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="param"></param>
        private void WriteSoftSpaceData(WriteFileParams param)
        {
            ushort addrHigh = (ushort)(HEADER_START_ADDR >> 16);
            ushort addrLow = (ushort)HEADER_START_ADDR;

            PackageRequestWriteData request = new PackageRequestWriteData(
                _deviceInfo.SelectedPortName,
                ComputerAddr, (byte)_deviceInfo.CurSenderIndex,
                (Byte)0, (Byte)0, (UInt16)0,
                addrHigh, addrLow, (byte)0,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "", false,
                param.Data, param.Data.Length, null, OnWriteSoftSpaceDataCompleted);

            request.UserToken = param;
            _serverProxy.SendRequestWriteData(request);
        }
        /// <summary>
        /// 写结果通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWriteSoftSpaceDataCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase CompletedRequest = e.Request;
            if (CompletedRequest != null)
            {
                WriteFileParams param = (e.Request).UserToken as WriteFileParams;
                if (!CheckPackageResult(CompletedRequest))
                {
                    NotifyWriteResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.WRITE_FAIL), param.CallBack);
                }
                else
                {
                    NotifyWriteResult(new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.WRITE_SUCCESS), param.CallBack);
                }
            }
        }

        /// <summary>
        /// 检查通信结果
        /// </summary>
        /// <param name="Request"></param>
        /// <returns></returns>
        private bool CheckPackageResult(PackageBase Request)
        {
            return (Request.AckCode == 0 && Request.CommResult == CommResults.CommSuccess && Request.PackResult == PackageResults.SendSuccess);
        }
        /// <summary>
        /// 通知状态
        /// </summary>
        /// <param name="args"></param>
        /// <param name="callBack"></param>
        private void NotifyWriteResult(CommonInfoCompeleteArgs args, SaveCommonInfoCompeleteCallBack callBack)
        {
            if (callBack != null)
            {
                callBack.BeginInvoke(this, args, null, null);
            }
        }
        /// <summary>
        /// 清空软件空间缓冲区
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
        /// 计算校验和
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private UInt16 Calc_CheckSum(byte[] data)
        {
            UInt16 cs = 0x55AA;
            for (int i = 0; i < data.Length; i++)
            {
                cs += data[i];
            }
            return cs;
        }
        /// <summary>
        /// 组织文件数据区数据
        /// </summary>
        private void CompressFile()
        {
            foreach (FileObject file in _fileList)
            {
                int srcLen = file.Data.Length;
                int destLen = srcLen * 2 + 128;
                byte[] srcData = file.Data;
                byte[] destData = new byte[destLen];
                byte[] compressProps = new byte[5];
                int propsLen = 5;
                int result = LzmaCompress(destData, ref destLen, srcData, srcLen,
                    compressProps, ref propsLen, 9, 0x1000000, 3, 0, 2, 32, 2);
                byte[] result2 = new byte[destLen];
                Array.Copy(destData, result2, destLen);

                FileInfoObject fileInfo = new FileInfoObject();
                fileInfo.FileType = file.FileType;
                if (_fileInfoList.Count == 0)
                {
                    fileInfo.Addr = FILE_COMPRESS_AREA_START_ADDR;
                }
                else
                {
                    fileInfo.Addr = (uint)(_fileInfoList[_fileInfoList.Count - 1].Addr + _fileInfoList[_fileInfoList.Count - 1].DestLength);
                }
                fileInfo.SrcLength = srcData.Length;
                fileInfo.DestLength = result2.Length;
                fileInfo.CheckSum = Calc_CheckSum(result2);
                fileInfo.Version = file.Version;

                char[] array = new char[5];
                for (int i = 0; i < 5; i++)
                {
                    array[i] = (char)compressProps[i];
                }
                fileInfo.DecompressProps = new string(array);

                _fileCompressDataArea.AddRange(result2);

                _fileInfoList.Add(fileInfo);
            }
        }
        /// <summary>
        /// 压缩文件信息
        /// </summary>
        private void CompressFileInfo()
        {
            JsonFileInfoObjectList list = new JsonFileInfoObjectList();
            list.SectionFormat = _fileInfoList;

            //将list序列化到string
            string result = Newtonsoft.Json.JsonConvert.SerializeObject(list);
            byte[] result2 = Encoding.UTF8.GetBytes(result);

            int srcLen = result2.Length;
            int destLen = srcLen * 2;
            byte[] srcData = result2;
            byte[] destData = new byte[srcLen * 2];
            byte[] compressProps = new byte[5];
            int propsLen = 5;
            LzmaCompress(destData, ref destLen, srcData, srcLen,
               compressProps, ref propsLen, 9, 0x1000000, 3, 0, 2, 32, 2); 


            byte[] result3 = new byte[destLen];
            Array.Copy(destData, result3, destLen);

            _fileInfoCompressDataArea.AddRange(result3);

            _nonCompressDataArea.Add((byte)(compressProps.Length));
            _nonCompressDataArea.Add((byte)(compressProps.Length >> 8));
            _nonCompressDataArea.AddRange(compressProps);

            _fileInfoOriginalLength = srcLen;

        }
        /// <summary>
        /// 组织软件空间头
        /// </summary>
        private void ConstructSpaceHeader()
        {
            byte[] spaceMask = Encoding.UTF8.GetBytes("NSSD");
            Array.Copy(spaceMask, _spaceHeader, 4);
            _spaceHeader[4] = 0;
            _spaceHeader[5] = 0;

            UInt16 headerVersion = _headerVersion;
            _spaceHeader[6] = (byte)(headerVersion);
            _spaceHeader[7] = (byte)(headerVersion >> 8);

            int nonCompressLength = _nonCompressDataArea.Count;
            _spaceHeader[8] = (byte)nonCompressLength;
            _spaceHeader[9] = (byte)(nonCompressLength >> 8);
            UInt16 nonCompressCheckSum = Calc_CheckSum(_nonCompressDataArea.ToArray());
            _spaceHeader[10] = (byte)(nonCompressCheckSum);
            _spaceHeader[11] = (byte)(nonCompressCheckSum >> 8);

            int fileInfoLength = _fileInfoCompressDataArea.Count;
            _spaceHeader[12] = (byte)fileInfoLength;
            _spaceHeader[13] = (byte)(fileInfoLength >> 8);
            _spaceHeader[14] = (byte)(fileInfoLength >> 16);
            _spaceHeader[15] = (byte)(fileInfoLength >> 24);

            _spaceHeader[16] = (byte)(_fileInfoOriginalLength);
            _spaceHeader[17] = (byte)(_fileInfoOriginalLength >> 8);
            _spaceHeader[18] = (byte)(_fileInfoOriginalLength >> 16);
            _spaceHeader[19] = (byte)(_fileInfoOriginalLength >> 24);

            UInt16 fileInfoCheckSum = Calc_CheckSum(_fileInfoCompressDataArea.ToArray());
            _spaceHeader[20] = (byte)(fileInfoCheckSum);
            _spaceHeader[21] = (byte)(fileInfoCheckSum >> 8);

            byte[] temp = new byte[HEADER_LENGTH - 6];

            Array.Copy(_spaceHeader, 6, temp, 0, (int)HEADER_LENGTH - 6);


            UInt16 spaceHeaderCheckSum = Calc_CheckSum(temp);
            _spaceHeader[4] = (byte)(spaceHeaderCheckSum);
            _spaceHeader[5] = (byte)(spaceHeaderCheckSum >> 8);


        }

        #endregion


        #region FileHeader
        /// <summary>
        /// 写文件参数
        /// </summary>
        class WriteFileParams
        {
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

        #endregion

        #region LZMA的DllImport
#if DEBUG
        [DllImport("LZMA.dll", EntryPoint = "LzmaCompress", CharSet = CharSet.Ansi)]
        static private extern int LzmaCompress(byte[] dest, ref int destLen, byte[] src, int srcLen, byte[] outProps, ref int outPropsSize, int level, uint dictSize, int lc, int lp, int pb, int fb, Int32 numThreads);

#else
        [DllImport("LZMA.dll", EntryPoint = "LzmaCompress", CharSet = CharSet.Ansi)]
        static private extern int LzmaCompress(byte[] dest, ref int destLen, byte[] src, int srcLen, byte[] outProps, ref int outPropsSize, int level, uint dictSize, int lc, int lp, int pb, int fb, Int32 numThreads);

#endif

        #region 解压缩的Dllimport

#if DEBUG
        [DllImport("LZMA.dll", EntryPoint = "LzmaUncompress", CharSet = CharSet.Ansi)]
        static private extern int LzmaUncompress(byte[] dest, ref int destLen, byte[] src, ref int srcLen, byte[] props, Int32 propsSize);
#else
        [DllImport("LZMA.dll", EntryPoint = "LzmaUncompress", CharSet = CharSet.Ansi)]
        static private extern int LzmaUncompress(byte[] dest, ref int destLen, byte[] src, ref int srcLen, byte[] props, Int32 propsSize);
#endif

        #endregion
        #endregion

    }

    /// <summary>
    /// 反序列化类
    /// </summary>


    [Serializable]
    public class JsonFileInfoObjectList
    {
        public List<FileInfoObject> SectionFormat;
    }

    /// <summary>
    /// 反序列化类
    /// </summary>
    public class JsonScreenDataInSoftSpaceList
    {
        public List<ScreenDataInSoftSpace> ScreenDataInSoftSpace;
    }


    /// <summary>
    /// FileInfo的数据对象
    /// </summary>
    [Serializable]
    public class FileInfoObject
    {
        private string _fileType;
        private uint _addr;
        private int _srcLength;
        private int _destLength;
        private ushort _checkSum;
        private string _version;
        private string _decompressProps;

        public string FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }
        public uint Addr
        {
            get { return _addr; }
            set { _addr = value; }
        }
        public int SrcLength
        {
            get { return _srcLength; }
            set { _srcLength = value; }
        }
        public int DestLength
        {
            get { return _destLength; }
            set { _destLength = value; }
        }
        public ushort CheckSum
        {
            get { return _checkSum; }
            set { _checkSum = value; }
        }
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        public string DecompressProps
        {
            get { return _decompressProps; }
            set { _decompressProps = value; }
        }
    }

    /// <summary>
    /// 测试通知对象
    /// </summary>
    public class CompeleteCallBackArgs
    {
        private CommonInfoCompeleteResult _result = CommonInfoCompeleteResult.SUCCESS;

        public CompeleteCallBackArgs(CommonInfoCompeleteResult Result)
        {
            _result = Result;
        }

        public CommonInfoCompeleteResult Result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
    /// <summary>
    /// 文件数据对象
    /// </summary>
    public class FileObject
    {
        private string _fileType = "ScreenDataType";
        private string _version = "1001";
        private Byte[] _data = null;

        public string FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        public byte[] Data /* MCIO BitStream , etc.*/
        {
            get { return _data; }
            set { _data = value; }
        }
    }
    /// <summary>
    /// 设备信息类
    /// </summary>
    public class DeviceBaseInfo
    {
        private string _selectedPortName = string.Empty;
        private byte _curSenderIndex = 0;

        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }
        public byte CurSenderIndex
        {
            get { return _curSenderIndex; }
            set { _curSenderIndex = value; }
        }

        public DeviceBaseInfo(string selectedPortName, byte curSenderIndex)
        {
            _selectedPortName = selectedPortName;
            _curSenderIndex = curSenderIndex;
        }
    }

    #region 数据区类


    /// <summary>
    /// 编辑区实例类，用于传输用
    /// </summary>
    public class ScreenDataInEditZone
    {
    }
    /// <summary>
    /// 单屏信息
    /// </summary>
    [Serializable]
    public class ScreenDataInSoftSpace : ICloneable, SyveTra.GigabitSystem.Common.ICopy
    {
        private string _guid = "";

        private LEDDisplyType _scrType = LEDDisplyType.NormalScreen;

        private DviSelectMode _dviSelect = DviSelectMode.DVI_Vx;

        private VirtualModeType _virMode = VirtualModeType.NoMatrix;

        private int _screenX = 0;

        private int _screenY = 0;

        private ushort _cabinetCol = 0;

        private ushort _cabinetRow = 0;

        private byte _portCols = 0;

        private byte _portRows = 0;

        private byte _deviceID = 0;

        private ushort _cabWidth = 0;

        private ushort _cabHeight = 0;

        private List<OnePortLoadInfo> _portLoadInf = new List<OnePortLoadInfo>();

        private List<CabinetInDevice> _sectionCabintes = new List<CabinetInDevice>();

        private int _screenIndex = 0;

        private Dictionary<int, System.Drawing.Point> _dvilist = new Dictionary<int, System.Drawing.Point>();

        /// <summary>
        /// 屏体UUID
        /// </summary>
        public string UUID
        {
            get { return _guid; }
            set { _guid = value; }
        }

        /// <summary>
        /// 显示屏类型
        /// </summary>
        public LEDDisplyType ScrType
        {
            get { return _scrType; }
            set { _scrType = value; }
        }
        /// <summary>
        /// DVI模式
        /// </summary>
        public DviSelectMode DviSelect
        {
            get { return _dviSelect; }
            set { _dviSelect = value; }
        }
        /// <summary>
        /// 虚拟模式
        /// </summary>
        public VirtualModeType VirMode
        {
            get { return _virMode; }
            set { _virMode = value; }
        }
        /// <summary>
        /// 屏体宽度
        /// </summary>
        public int ScrX
        {
            get { return _screenX; }
            set { _screenX = value; }
        }
        /// <summary>
        /// 屏体高度
        /// </summary>
        public int ScrY
        {
            get { return _screenY; }
            set { _screenY = value; }
        }
        /// <summary>
        /// 箱体列数
        /// </summary>
        public ushort CabinetCol
        {
            get { return _cabinetCol; }
            set { _cabinetCol = value; }
        }
        /// <summary>
        /// 箱体行数
        /// </summary>
        public ushort CabinetRow
        {
            get { return _cabinetRow; }
            set { _cabinetRow = value; }
        }
        /// <summary>
        /// 网口列数
        /// </summary>
        public byte PortCols
        {
            get { return _portCols; }
            set { _portCols = value; }
        }
        /// <summary>
        /// 网口行数
        /// </summary>
        public byte PortRows
        {
            get { return _portRows; }
            set { _portRows = value; }
        }
        /// <summary>
        /// 设备ID
        /// </summary>
        public byte DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }
        /// <summary>
        /// 箱体宽度
        /// </summary>
        public ushort CabinetWidth
        {
            get { return _cabWidth; }
            set { _cabWidth = value; }
        }
        /// <summary>
        /// 箱体高度
        /// </summary>
        public ushort CabinetHeight
        {
            get { return _cabHeight; }
            set { _cabHeight = value; }
        }
        /// <summary>
        /// 每个网络接口带载信息
        /// </summary>
        public List<OnePortLoadInfo> OnePortLoadInfo
        {
            get { return _portLoadInf; }
            set { _portLoadInf = value; }
        }
        /// <summary>
        /// 箱体排布信息
        /// </summary>
        public List<CabinetInDevice> CabinetInDevice
        {
            get { return _sectionCabintes; }
            set { _sectionCabintes = value; }
        }
        /// <summary>
        /// 单屏索引
        /// </summary>
        public int ScreenIndex
        {
            get { return _screenIndex; }
            set { _screenIndex = value; }
        }
        /// <summary>
        /// DVI映射
        /// </summary>
        public Dictionary<int, System.Drawing.Point> DVIlist
        {
            get { return _dvilist; }
            set { _dvilist = value; }
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            ScreenDataInSoftSpace tScreenDataInSoftSpace = new ScreenDataInSoftSpace();


            CopyTo(tScreenDataInSoftSpace);
            return tScreenDataInSoftSpace;

        }

        /// <summary>
        /// 复制方法
        /// </summary>
        /// <param name="obj">目标</param>
        /// <returns></returns>
        public bool CopyTo(Object obj)
        {
            ScreenDataInSoftSpace tScreenDataInSoftSpace = (ScreenDataInSoftSpace)obj;
            if (tScreenDataInSoftSpace == null)
            {
                return false;
            }
            tScreenDataInSoftSpace.UUID = this.UUID;
            tScreenDataInSoftSpace.DviSelect = this.DviSelect;
            tScreenDataInSoftSpace.ScrType = this.ScrType;
            tScreenDataInSoftSpace.VirMode = this.VirMode;
            tScreenDataInSoftSpace.ScrX = this.ScrX;
            tScreenDataInSoftSpace.ScrY = this.ScrY;
            tScreenDataInSoftSpace.CabinetCol= this.CabinetCol;
            tScreenDataInSoftSpace.CabinetRow= this.CabinetRow;
            tScreenDataInSoftSpace.PortCols = this.PortCols;
            tScreenDataInSoftSpace.PortRows = this.PortRows;
            tScreenDataInSoftSpace.DeviceID = this.DeviceID;
            tScreenDataInSoftSpace.CabinetWidth = this.CabinetWidth;
            tScreenDataInSoftSpace.CabinetHeight = this.CabinetHeight;
            tScreenDataInSoftSpace.ScreenIndex = this.ScreenIndex;
            tScreenDataInSoftSpace.DVIlist = this.DVIlist == null ? null : new Dictionary<int, System.Drawing.Point>(this.DVIlist);  

            tScreenDataInSoftSpace.OnePortLoadInfo = new List<OnePortLoadInfo>();
            foreach (OnePortLoadInfo temp in this.OnePortLoadInfo)
            {

                tScreenDataInSoftSpace.OnePortLoadInfo.Add(temp == null ? null : (OnePortLoadInfo)temp.Clone());
            }
            tScreenDataInSoftSpace.CabinetInDevice = new List<CabinetInDevice>();
            foreach (CabinetInDevice temp in this.CabinetInDevice)
            {
                tScreenDataInSoftSpace.CabinetInDevice.Add(temp);
            }

            return true;


        }

    }
    /// <summary>
    /// /每个端口带载信息
    /// </summary>
    [Serializable]
    public class OnePortLoadInfo : ICloneable, SyveTra.GigabitSystem.Common.ICopy
    {
        private byte _portID = 0;
        private ScanBoardConnectType _lineConnType = ScanBoardConnectType.STRAIGHTLINE;
        private ushort _startCabCol = 0;
        private ushort _startCabRow = 0;
        private ushort _endCabCol = 0;
        private ushort _endCabRow = 0;

        public OnePortLoadInfo() { }
        /// <summary>
        /// 端口号
        /// </summary>
        public byte Port
        {
            get { return _portID; }
            set { _portID = value; }
        }
        /// <summary>
        /// 走线方式
        /// </summary>
        public ScanBoardConnectType LineType
        {
            get { return _lineConnType; }
            set { _lineConnType = value; }
        }
        /// <summary>
        /// 开始列
        /// </summary>
        public ushort StartCabCol
        {
            get { return _startCabCol; }
            set { _startCabCol = value; }
        }
        /// <summary>
        /// 开始行
        /// </summary>
        public ushort StartCabRow
        {
            get { return _startCabRow; }
            set { _startCabRow = value; }
        }
        /// <summary>
        /// 结束列
        /// </summary>
        public ushort EndCabCol
        {
            get { return _endCabCol; }
            set { _endCabCol = value; }
        }
        /// <summary>
        /// 结束行
        /// </summary>
        public ushort EndCabRow
        {
            get { return _endCabRow; }
            set { _endCabRow = value; }
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            OnePortLoadInfo tOnePortLoadInfo = new OnePortLoadInfo();
            this.CopyTo(tOnePortLoadInfo);
            return tOnePortLoadInfo;

        }

        /// <summary>
        /// 复制方法
        /// </summary>
        /// <param name="obj">目标</param>
        /// <returns></returns>
        public bool CopyTo(Object obj)
        {
            OnePortLoadInfo tOnePortLoadInfo = (OnePortLoadInfo)obj;
            if (tOnePortLoadInfo == null)
            {
                return false;
            }
            tOnePortLoadInfo.Port = this.Port;
            tOnePortLoadInfo.LineType = this.LineType;
            tOnePortLoadInfo.StartCabCol = this.StartCabCol;
            tOnePortLoadInfo.StartCabRow = this.StartCabRow;
            tOnePortLoadInfo.EndCabCol = this.EndCabCol;
            tOnePortLoadInfo.EndCabRow = this.EndCabRow;
            return true;


        }
    }
    #endregion
}
