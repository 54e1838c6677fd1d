/*
 * Supplies LS9952 scanner configuration: the chip type fixed at construction, chip library version
 * 0, and a hook that writes the scan board's driver function byte.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLS9952ScannerConfigData : ChipLSScannerConfigData
    {
        #region 成员

        private readonly ChipType _chipType;

        #endregion

        public ChipLS9952ScannerConfigData()
        {
            _chipType = ChipType.StandardLS9952;
        }

        #region 属性

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 配置扫描版属性
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Overwrites any earlier DriverFucntion value and changes no other member.
            scanProperty.DriverFucntion = 0x00;
        }

        #endregion
    }
}
