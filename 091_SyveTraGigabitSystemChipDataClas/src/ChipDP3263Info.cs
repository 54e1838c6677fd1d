/*
 * Describes the DP3263 driver chip to the rest of the system. It is a MEF export of ChipInfoBase
 * that answers fixed capability flags and hands out one scanner-capability object and one
 * calculator, both created in the constructor. Most members return constants, while
 * ChannelNumPerChip, Discription and IsSupportDriverInterDeghostEnable are plain settable values.
 */
using System;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported as ChipInfoBase, so a MEF composition that collects ChipInfoBase exports includes
    /// this chip.
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipDP3263Info : ChipInfoBase
    {
        IScanBoardNewCapability _scanBdCap;
        ICommonCaculator _commonCaculator;

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }
        public override ChipType ChipType
        {
            get { return ChipType.Chip_DP3263; }
        }

        //special chip info
        private byte _channelNumPerChip = 16; //每颗芯片负责的通道数目
        /// <summary>
        /// Creates the capability and calculator once, so ScanBdCap and CommonCaculator return the
        /// same instances for the life of this object.
        /// </summary>
        public ChipDP3263Info()
        {
            _scanBdCap = new ChipDP3263ScannerCapability();
            _commonCaculator = new ChipDP3263Caculator();
        }

        public override String Discription { get; set; }
        public override Boolean IsCommonChip
        {
            get { return false; }
        } 
        public override Boolean IsPWMChip
        {
            get { return true; }
        } 
        /// <summary>
        /// Defaults to 16 and can be changed per instance.
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return _channelNumPerChip; }
            set { _channelNumPerChip = value; }
        } 
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;    
        } 
        public override byte DriverFunction
        {
            // The same value, 35, that ChipDP3263RGBVExtendProperty.ToArray writes into byte 35 of
            // the parameter table.
            get { return 35; }
        } 
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        } 
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        } 
        public override bool IsNeedConfigureRegister
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false for every scan type, while CanManualAdjustRefreshRate returns true for
        /// every one.
        /// </summary>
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
