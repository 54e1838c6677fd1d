using System.Collections.Generic;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SILayer.InternalCommon;

namespace Nova.SILayer.InternalObject
{
    /// <summary>
    /// Bundle of settings for one scan-board access. No field is validated here.
    /// </summary>
    public class ScanBoardObjectAccessParams
    {
        #region 扫描板参数

        /// <summary>
        /// 串口
        /// </summary>
        public string SelectPortName { get; set; }
        /// <summary>
        /// 是否使用智能模式
        /// </summary>
        public bool IsSmartMode { get; set; }
        /// <summary>
        /// 扫描板列表
        /// 扫描板列表+实际的扫描板数量、级联关系、屏的点位置
        /// 高 低 数据
        /// </summary>
        public List<ScanBoardPosition> ScanBdPosList { get; set; }
        /// <summary>
        /// 最小OE
        /// </summary>
        public int MinOE { get; set; }
        /// <summary>
        /// 是否时分组参数
        /// </summary>
        public bool IsGroupParams { get; set; }
        /// <summary>
        /// 是否时立即数参数
        /// </summary>
        public bool IsRecordNoSend { get; set; }
        /// <summary>
        /// 是否时新形式的逆向参数
        /// </summary>
        public bool IsInCalibration { get; set; }
        /// <summary>
        /// 校正文件名称
        /// </summary>
        public string OEFileName { get; set; }
        /// <summary>
        /// Gamma文件名称
        /// </summary>
        public string GammaFileName { get; set; }
        /// <summary>
        /// 是否不包含 智能的参数
        /// </summary>
        public bool IsSmartNoSend { get; set; }
        /// <summary>
        /// 扫描板数据类型
        /// </summary>
        public ScanBoardDataType ScanBoardDataType { get; set; }
        #endregion
    }
}
