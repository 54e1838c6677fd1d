using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 描述完成读取扫描板属性有关信息的对象
    /// </summary>
    public class CompletedReadScanBdPropInfo : ReadConfigCallBackInfo
    {
        /// <summary>
        ///表示读取到扫描板属性；
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // Stays unset until the completed read assigns the scan board properties it obtained.
            get;
            set;
        }

        // The constructor the scanner readers call: the read result and the properties read.
        public CompletedReadScanBdPropInfo(ReadConfigRes readRes, ScanBoardProperty scanBdProperty)
            : base(readRes)
        {
            ScanBdProperty = scanBdProperty;
        }
    }
}
