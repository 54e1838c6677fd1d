/*
 * Describes the FM6047 driver chip for MEF composition as a ChipInfoBase, reporting fixed traits
 * such as 16 channels per chip, driver function 0 and non-PWM operation. A scanner capability
 * object is created in the constructor and exposed through ScanBdCap. The autoset class creates
 * instances of this type to read ChannelNumPerChip.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipFM6047Info : ChipInfoBase
    {
        /// <summary>
        /// 孺ゴ艴
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;

        private ICommonCaculator _commonCaculator = null;


        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }

        /// <summary>
        /// ]@シ计轰
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.FM6047; }

        }

        public override byte DriverFunction
        {
            get { return 0; }
        }

        /// <summary>
        /// 单块芯片通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            // The autoset class multiplies this by DriverNumPerColor for non-standard modules, so
            // 16 × 4 gives 64 points per table.
            get { return 16; }
        }

        /// <summary>
        /// 是否PWM驱动芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get { return false; }
        }

        /// <summary>
        /// q
        /// </summary>
        public ChipFM6047Info()
        {
            // Each instance gets its own capability object, and ScanBdCap returns that same object
            // on every read.
            _scanBdCap = new ChipFM6047ScannerCapability();
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
    }
   
}
