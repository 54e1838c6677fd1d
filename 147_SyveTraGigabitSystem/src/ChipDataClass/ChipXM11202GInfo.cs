/*
 * Describes the XM11202G chip to the rest of the system: it is exported through MEF as a
 * ChipInfoBase, reports fixed capability flags, and hands out the scanner-capability and
 * calculator objects built in its constructor. Only the description, the channel count and the
 * deghost flag can be changed after construction.
 */
using System;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using ChipType = SyveTra.GigabitSystem.Common.ChipType;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipXM11202GInfo : ChipInfoBase
    {
        IScanBoardNewCapability _scanBdCap = null;
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        private ICommonCaculator _commonCaculator = null;
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }
        /// <summary>
        /// Defaults to 120 channels, replaceable through the ChannelNumPerChip setter.
        /// </summary>
        private Byte _channelNumPerChip = 120;

        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            get
            {
                return ChipType.XM11202G;
            }
        }      

        public ChipXM11202GInfo()
        {
            // Each getter returns these same instances for the object's lifetime; the capability
            // builds its own separate calculator rather than sharing this one.
            _scanBdCap = new ChipXM11202GScannerCapability();
            _commonCaculator = new ChipXM11202GCaculator();
        }

        public override string Discription
        {
            get;
            set;
        }
        public override bool IsCommonChip
        {
            get { return false; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        public override byte ChannelNumPerChip
        {
            get
            { return _channelNumPerChip; }
            set
            { _channelNumPerChip = value; }
        }


        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        //0x01 - 灰度 : 0x02 - 亮度 : 0x04 - 色度 : 0x08 - 电流增益;
        public override byte DriverFunction
        {
            // All four function bits are set, so the value is 0x0F.
            get { return 0x01 | 0x02 | 0x04 | 0x08; }
        }

        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            // Every scan type is reported unsupported, while refresh-rate adjustment is allowed
            // for every scan type.
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
	}
}
