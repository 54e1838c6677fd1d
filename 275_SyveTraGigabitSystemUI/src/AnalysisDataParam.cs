using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Input for parsing coefficient data. ScreenX is the column count and ScreenY the row count;
    /// as ushort, each is limited to 65535.
    /// </summary>
    public class AnalysisDataParam
    {
        /// <summary>
        /// 解析出的散点系数列表
        /// </summary>
        public List<SelectedAreaCoefs> SelectedAreaCoefsList { get; set; }

        /// <summary>
        /// 基础地址
        /// </summary>
        public int BaseAddr { get; set; }

        /// <summary>
        /// 单点字节长度
        /// </summary>
        public int SinglePointByteLength { get; set; }

        /// <summary>
        /// 系数类型
        /// </summary>
        public CoefType2 CoefType { get; set; }

        /// <summary>
        /// 列数
        /// </summary>
        public ushort ScreenX { get; set; }

        /// <summary>
        /// 行数
        /// </summary>
        public ushort ScreenY { get; set; }
    }
}
