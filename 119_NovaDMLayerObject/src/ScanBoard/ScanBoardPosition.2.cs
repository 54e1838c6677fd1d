/*
 * Identifies a receiver card by sender index, port index and position on that port, all
 * zero-based. Being a struct, it is copied on every assignment, and its default value reads as
 * sender 0, port 0, card 0.
 */
namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 接收卡在整个显示系统中的位置，
    /// 包括发送卡索引、发送卡上接口索引和接口上接收卡卡的连接索引。
    /// 接收卡位置应该在软屏接收卡对象时赋值，而不是在关联或者加载文件时赋值。
    /// 因为软屏创建时，会新建接收卡对象，该结构体只拷贝了数据而未给位置赋值。
    /// </summary>
    public struct ScanBoardPosition
    {
        /// <summary>
        /// 发送卡索引。从0开始。
        /// </summary>
        public int SenderIndex { get; set; }
        /// <summary>
        /// 发送卡某一接口上索引。从0开始。
        /// </summary>
        public int PortIndex { get; set; }
        /// <summary>
        /// 该接口上的接收卡索引。从0开始。
        /// </summary>
        public int ScanBdIndex { get; set; }

        /// <summary>
        /// The parameters share the property names, so the this. qualifiers are needed to assign
        /// the properties.
        /// </summary>
        public ScanBoardPosition(int SenderIndex, int PortIndex, int ScanBdIndex)
        {
            this.SenderIndex = SenderIndex;
            this.PortIndex = PortIndex;
            this.ScanBdIndex = ScanBdIndex;
        }
    }
}
