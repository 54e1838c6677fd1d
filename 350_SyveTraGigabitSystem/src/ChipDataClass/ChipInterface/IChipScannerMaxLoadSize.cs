using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 扫描板配置要求属性
    /// </summary>
    public interface IChipScannerMaxLoadSize
    {
        /// <summary>
        /// 根据扫描板属性，计算最大模组结构
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="obj">模组扫描板属性提供者对象</param>
        /// <param name="maxArea">最大面积</param>
        /// <param name="maxWidth">最大宽度</param>
        /// <param name="maxHeight">最大高度</param>
        /// <param name="maxShiftUnitNum">最大消隐行数</param>
        void CaculateMaxloadSize(ScanBoardProperty scanBdProp, object obj, int maxArea, out int maxWidth, out int maxHeight, out int maxShiftUnitNum);
    }
}
