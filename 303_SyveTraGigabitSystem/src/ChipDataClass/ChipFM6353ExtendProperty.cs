/*
 * Holds the FM6353 driver's extended settings as four 16-bit register words and exposes each
 * setting as a view onto a bit range of one word. Each feature getter extracts its bits with
 * UShortOperation.GetBitsValue, and each setter rewrites the whole word through the matching Reg
 * property. A single feature change therefore raises the register's notification and then the
 * feature's own. The feature properties read only the four register words, so copying those words
 * carries every exposed setting. Gain is the one setting not stored verbatim: it goes through a
 * piecewise mapping in both directions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipFM6353ExtendProperty : ChipBaseExtendPropey
    {
        #region Fields

        private bool _isElimateShadow = false;
        private UInt16 _gain = 0;
        private byte _lowGrayAdjustGrade = 0;
        private bool _isLowGrayAdjust = false;
        private bool _isLowGrayCompensate = false;
        private byte _lowLowGrayCompensateGrade = 0;
        private Boolean _isFirstLineSlantsDark = false;
        private byte _firstLineSlantsDarkOptimization = 0;

        /// <summary>
        /// Default register words; every feature property reads its initial bits from these values.
        /// </summary>
        private UInt16 _regFirst = 7536;
        private UInt16 _regSecond = 64853;
        private UInt16 _regThird = 16391;
        private UInt16 _regFourth = 64;

        private byte _lowAshPitsImprove = 0;

        #endregion

        #region Properties

        /// <summary>
        /// Setting a register word raises only its own notification, so bindings on the features
        /// packed into it, such as LowAshPitsImprove here, are not told when the word is replaced
        /// directly.
        /// </summary>
        public UInt16 RegFirst
        {
            get
            {
                return _regFirst;
            }
            set
            {
                _regFirst = value;
                NotifyPropertyChanged("RegFirst");
            }
        }

        public UInt16 RegSecond
        {
            get
            {
                return _regSecond;
            }
            set
            {
                _regSecond = value;
                NotifyPropertyChanged("RegSecond");
            }
        }

        public UInt16 RegThird
        {
            get
            {
                return _regThird;
            }
            set
            {
                _regThird = value;
                NotifyPropertyChanged("RegThird");
            }
        }
       
        public UInt16 RegFourth
        {
            get
            {
                return _regFourth;
            }
            set
            {
                _regFourth = value;
                NotifyPropertyChanged("RegFourth");
            }
        }

        public byte LowAshPitsImprove  //低灰斑点改善等级bit7to6   reg1
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegFirst, 7, 6);
            }
            set
            {
                RegFirst = UShortOperation.SetBitsValue(RegFirst, 7, 6, value);
                NotifyPropertyChanged("LowAshPitsImprove");
            }
        }

        public Boolean IsElimateShadow //阴影消除 bit0 //reg2
        {
            get
            {
                // Any nonzero value in bit 0 reads as true, and the setter writes exactly 1 or 0.
                return UShortOperation.GetBitsValue(RegSecond, 0, 0) > 0 ? true : false;
            }
            set
            {
                RegSecond = UShortOperation.SetBitsValue(RegSecond, 0, 0, (UInt16)(value ? 1 : 0));
                NotifyPropertyChanged("IsElimateShadow");
            }
        }

        public UInt16 Gain      //亮度调节   reg2 bit9to1
        {
            get
            {
                // The 9-bit field is decoded through ConvertRegGainToGain, so a value read back
                // can differ from the one written when the setter saturated it.
                return ConvertRegGainToGain(UShortOperation.GetBitsValue(RegSecond, 9, 1));
            }
            set
            {
                RegSecond = UShortOperation.SetBitsValue(RegSecond, 9, 1, ConvertGainToRegGain(value));
                NotifyPropertyChanged("Gain");
            }
        }
        /// <summary>
        /// Maps a user gain to a register code in two linear bands that skip codes 256 to 319: 100
        /// becomes 164, 191 becomes 255, 192 becomes 320, 383 becomes 511, and anything above 383
        /// saturates at 511.
        /// </summary>
        private UInt16 ConvertGainToRegGain(UInt16 gain)
        {
            UInt16 regGain = 0;
            if (gain <= 191)
            {
                regGain = (UInt16)(gain + 64);
            }
            else if (gain <= 383)
            {
                regGain = (UInt16)(gain + 128);
            }
            else
            {
                regGain = 511;
            }
            return regGain;
        }
        /// <summary>
        /// Inverse of ConvertGainToRegGain: codes below 64 read as 0, 64 to 255 subtract 64, the
        /// gap 256 to 319 (which the forward mapping never produces) reads as 192, 320 to 511
        /// subtract 128, and anything larger reads as 383; so 328 gives 200 and a written gain of
        /// 500 reads back as 383.
        /// </summary>
        private UInt16 ConvertRegGainToGain(UInt16 regGain)
        {
            UInt16 gain = 0;
            if (regGain < 64)
            {
                gain = 0;
            }
            else if (regGain <= 255)
            {
                gain = (UInt16)(regGain - 64);
            }
            else if (regGain < 320)
            {
                gain = 192;
            }
            else if (regGain <= 511)
            {
                gain = (UInt16)(regGain - 128);
            }
            else
            {
                gain = 383;
            }
            return gain;
        }
        public byte LowGrayAdjustGrade //低灰调节等级  reg2 bit14to10
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegSecond, 14, 10);
            }
            set
            {
                RegSecond = UShortOperation.SetBitsValue(RegSecond, 14, 10, value);
                NotifyPropertyChanged("LowGrayAdjustGrade");
            }
        }

        public Boolean IsLowGrayAdjust //低灰调节使能   reg3 |bit2xxx:000100xx
        {
            get
            {
                return UShortOperation.GetBitsValue(RegThird, 2, 2) > 0 ? true : false;
            }
            set
            {
                RegThird = UShortOperation.SetBitsValue(RegThird, 2, 2, (UInt16)(value ? 1 : 0));
                NotifyPropertyChanged("IsLowGrayAdjust");
            }
        }

        public Boolean IsLowGrayCompensate//低灰补偿使能  reg4  bit:14
        {
            get
            {
                return UShortOperation.GetBitsValue(RegFourth, 14, 14) > 0 ? true : false;
            }
            set
            {
                RegFourth = UShortOperation.SetBitsValue(RegFourth, 14, 14, (UInt16)(value ? 1 : 0));
                NotifyPropertyChanged("IsLowGrayCompensate");
            }
        }
        public byte LowGrayCompensateGrade //低灰补偿等级   reg3 bit7to4
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegThird, 7, 4);
            }
            set
            {
                RegThird = UShortOperation.SetBitsValue(RegThird, 7, 4, value);
                // The notification name matches the property name, so bindings to
                // LowGrayCompensateGrade receive this change.
                NotifyPropertyChanged("LowGrayCompensateGrade");
            }
        }

        public Boolean IsFirstLineSlantsDark //首行斜电线压暗   reg4  //bit6
        {
            get
            {
                return UShortOperation.GetBitsValue(RegFourth, 6, 6) > 0 ? true : false;
            }
            set
            {
                RegFourth = UShortOperation.SetBitsValue(RegFourth, 6, 6, (UInt16)(value ? 1 : 0));
                NotifyPropertyChanged("IsFirstLineSlantsDark");
            }
        }
        public byte FirstLineSlantsDarkOptimization  //首行斜电线压暗等级  reg4 bit5to4
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegFourth, 5, 4);
            }
            set
            {
                RegFourth = UShortOperation.SetBitsValue(RegFourth, 5, 4, value);
                NotifyPropertyChanged("FirstLineSlantsDarkOptimization");
            }
        }
        #endregion

        #region Constructor

        public ChipFM6353ExtendProperty()
        {
            // Records the chip kind in the inherited ChipType property.
            ChipType = ChipType.FM6353;
        }
        /// <summary>
        /// Fixed at true for this chip, with no backing field.
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Returns false for null or any object that is not a ChipFM6353ExtendProperty, leaving it
        /// untouched; otherwise it copies through the public setters, so the destination raises a
        /// change notification for each assignment.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (!(obj is ChipFM6353ExtendProperty))
            {
                return false;
            }

            ChipFM6353ExtendProperty dst = (ChipFM6353ExtendProperty)obj;

            // Gain writes into bits 9 to 1 of the destination's RegSecond, and the RegSecond
            // assignment two lines below replaces that whole word, so the source's register words
            // decide the final state.
            dst.Gain = Gain;
            dst.RegFirst = RegFirst;
            dst.RegSecond = RegSecond;
            dst.RegThird = RegThird;
            dst.RegFourth = RegFourth;
            return true;
        }
        /// <summary>
        /// Builds a fresh instance and fills it through CopyTo; because that instance is non-null
        /// and of this type, CopyTo's checks pass and the copy is returned.
        /// </summary>
        public override object Clone()
        {
            ChipFM6353ExtendProperty card = new ChipFM6353ExtendProperty();
            if (this.CopyTo(card))
            {
                return card;
            }
             
            return null;
        }

    }
}
