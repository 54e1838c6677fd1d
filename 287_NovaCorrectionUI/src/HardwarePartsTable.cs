/*
 * Addresses for hardware parts: a scan board is located by sender, port and connection indices. A
 * module extends that address with a rectangle whose default size is 16 × 8.
 */
using System;

namespace Nova.Correction.UI
{
    /// <summary>
    /// 扫描板地址
    /// </summary>
    public class ScanBoardAddress : IHardwarePartsAddress
    {
        #region IHardwarePartsAddress 成员

        /// <summary>
        /// 地址类型
        /// </summary>
        public virtual HardwarePartsType Type
        {
            get { return HardwarePartsType.ScanBoard; }
        }

        #endregion
        public int SenderIndex = 0; //发送卡索引
        public int PortIndex = 0; //端口号
        public int ConnectIndex = 0; //接收卡（扫描板）连接序号
    }

    /// <summary>
    /// 模组地址
    /// </summary>
    public class ModuleAddress : ScanBoardAddress
    {
        /// <summary>
        /// Overriding Type lets code holding an IHardwarePartsAddress tell a module apart from its
        /// base scan board address.
        /// </summary>
        public override HardwarePartsType Type
        {
            get { return HardwarePartsType.Module; }
        }

        public int StartX = 0; //起始X坐标
        public int StartY = 0; //起始Y坐标
        public int Width = 16; //宽度
        public int Height = 8; //高度
    }
}
