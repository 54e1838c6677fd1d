using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD555B芯片配置数据模型 (written for the build: the tree does not hold it; 025's sender looks it up for
    /// ChipId 322, also for its CFD535A member): the driver function and latch delay its auto-set and chip info
    /// give, as the CFD955C (159) and CFD455J (144) siblings set theirs.
    /// </summary>
    public class ChipCFD555BScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType = new ChipType(ChipCFD555BCore.ChipId);

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 扫描板参数配置函数
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 0x03;      //驱动功能选择
            scanProperty.LatDelay = 0x00;           //延时
        }

        /// <summary>
        /// 依据智能模式获取扩展模式值
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            return (byte)(isSmartMode ? 1 : 0);
        }
    }
}
