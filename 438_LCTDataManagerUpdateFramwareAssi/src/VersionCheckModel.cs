using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareUpdate;
using SyveTra.GigabitSystem.Log;
using System.Collections.Generic;

namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// 对比硬件和更新包文件收发卡本地存储中的各个字段
    /// </summary>
    public class CompareHardwareAndFileVersion
    {
        /// <summary>
        /// 硬件本机存储下载程序版本号
        /// </summary>
        public int GetHardwareAppVersion { get; set; }
        /// <summary>
        /// 图片文件版本号
        /// </summary>
        public int GetImageHardwareHeaderVersion { get; set; }
        /// <summary>
        /// 图片尾部版本号
        /// </summary>
        public int GetImageHardwareTailVersion { get; set; }
        /// <summary>
        /// 网页信息头部版本号
        /// </summary>
        public int GetWebHardwareHeaderVersion { get; set; }
        /// <summary>
        /// 网页信息尾部版本号
        /// </summary>
        public int GetWebHardwareTailVersion { get; set; }
        /// <summary>
        /// 字库数据头部版本号
        /// </summary>
        public int GetWordStockHardwareHeaderVersion { get; set; }
        /// <summary>
        /// 字库数据尾部版本号
        /// </summary>
        public int GetWordStockHardwareTailVersion { get; set; }
        /// <summary>
        /// 本地更新包图片版本号
        /// </summary>
        public int ReadImageFileVersion { get; set; }
        /// <summary>
        /// 本地更新包网页版本号
        /// </summary>
        public int ReadWebFileVersion { get; set; }
        /// <summary>
        /// 本地更新包字库版本号
        /// </summary>
        public int ReadWordStockFileVersion { get; set; }
    }

    /// <summary>
    /// 发送卡FPGA等展示统计信息
    /// </summary>
    public class VersionStatisticalInfo
    {       
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; } = "";
        /// <summary>
        /// 当前发送卡拓展能力版本信息
        /// </summary>
        public List<VersionDetailInfo> VersionDetailInfo { get; set; } = new List<VersionDetailInfo>();
        /// <summary>
        /// 发送卡个数
        /// </summary>
        public int CardCount { get; set; }
    }

    /// <summary>
    /// 设备所在端口信息位置，医做了哪些操作
    /// </summary>
    public class CardPositionInfo
    {
        /// <summary>
        /// Parameter order differs from field order (port before connect); callers must pass
        /// portIndex third and connectIndex fourth.
        /// </summary>
        public CardPositionInfo(ReadProgramType readType,int senderCardIndex,int portIndex,int connectIndex,bool isReadSuccess)
        {
            _senderCardIndex  = senderCardIndex;
            _connectIndex = connectIndex;
            _portIndex = portIndex;
            _readtype = readType;
            _isReadSuccess = isReadSuccess;
        }

        private bool _isReadSuccess;

        private int _senderCardIndex;

        private int _portIndex;

        private int _connectIndex;

        private ReadProgramType _readtype;
        /// <summary>
        /// 发送卡索引
        /// </summary>
        public int SenderCardIndex
        {
            get { return _senderCardIndex; }
            set { _senderCardIndex = value; }
        }
        /// <summary>
        /// 端口号
        /// </summary>
        public int PortIndex
        {
            get { return _portIndex; }
            set { _portIndex = value; }
        }
        /// <summary>
        /// 所在以太网络口
        /// </summary>
        public int ConnectIndex
        {
            get { return _connectIndex; }
            set { _connectIndex = value; }
        }
        /// <summary>
        /// 读取程序版本信息类型
        /// </summary>
        public ReadProgramType ReadType
        {
            get { return _readtype; }
            set { _readtype = value; }
        }
        /// <summary>
        /// 是否实现读取
        /// </summary>
        public bool IsReadSuccess { get { return _isReadSuccess; } set { _isReadSuccess = value; } }
        /// <summary>
        /// 获取程序信息枚举类型
        /// </summary>
        public enum ReadProgramType
        {
            /// <summary>
            /// 读取发送卡MCU
            /// </summary>
            SenderMcu,
            /// <summary>
            /// 读取发送卡FPGA
            /// </summary>
            SenderFpga,
            /// <summary>
            /// 读取接收卡MCU
            /// </summary>
            ScannerMcu,
            /// <summary>
            /// 读取接收卡FPGA
            /// </summary>
            ScannerFpga,
            /// <summary>
            /// 读取模组Moudel MCU
            /// </summary>
            ModuleMcu

        }
    }
}
