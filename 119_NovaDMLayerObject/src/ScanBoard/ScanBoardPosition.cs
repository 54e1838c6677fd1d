using System;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 扫描板标示器  维护界面非灰化指定用
    /// </summary>
    public struct ScanBoardPosition
    {
        /// <summary>
        /// 发送卡 序号
        /// </summary>
        public int SenderIndex { get; set; }

        /// <summary>
        /// 端口 序号
        /// </summary>
        public int PortIndex { get; set; }

        /// <summary>
        /// 扫描板 序号
        /// </summary>
        public int ScanBdIndex { get; set; }
        /// <summary>
        /// 扫描板 序号
        /// </summary>
        /// <param name="SenderIndex"></param>
        /// <param name="PortIndex"></param>
        /// <param name="ScanBdIndex"></param>
        public ScanBoardPosition(int SenderIndex,int PortIndex,int ScanBdIndex)
        {
            // As a struct, a ScanBoardPosition is copied on assignment. default(ScanBoardPosition)
            // has all three indexes at 0, so an unset value cannot be told apart from sender 0,
            // port 0, board 0.
            this.SenderIndex = SenderIndex;
            this.PortIndex = PortIndex;
            this.ScanBdIndex = ScanBdIndex;
        }
    }
}
