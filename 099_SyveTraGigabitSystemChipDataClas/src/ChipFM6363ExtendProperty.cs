/*
 * Holds five 16-bit register words for the FM6363 driver chip and exposes its tuning options as
 * views over ranges of those words. Each setter rewrites part of a register, and each getter reads
 * the option back from the current register value. The registers are the only stored state, so
 * CopyTo and Clone transfer just the five words, and every derived option comes along with them.
 * Gain is the one option not stored as given: its getter and setter pass through a pair of private
 * conversions that map the 0 to 383 user range onto a split register range.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipFM6363ExtendProperty : ChipBaseExtendPropey
    {
        public ChipFM6363ExtendProperty()
            : base()
        {
            // The base constructor runs first, then this tags the instance as FM6363; CopyTo does
            // not transfer this value, but every instance of this class sets it the same way.
            ChipType = ChipType.FM6363;
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Raw register words that all the bit-field properties below read and write inside, so
        /// assigning a register directly also changes those options. RegFirst and RegFifth have no
        /// property over them here and are only carried through CopyTo.
        /// </summary>
        public ushort RegFirst
        { get; set; }
        public ushort RegSecond
        { get; set; }
        public ushort RegThird
        { get; set; }
        public ushort RegFourth
        { get; set; }
        public ushort RegFifth
        { get; set; }

        /// <summary>
        /// 5_4：扫描线斜线黑线刷新率优化
        /// </summary>
        public byte FirstLineSlantsDarkOptimization
        {
            get
            {
                // Reads the range bounded by positions 5 and 4 of RegFourth through
                // UShortOperation, and the setter writes the same range back into RegFourth.
                return (byte)(UShortOperation.GetBitsValue(RegFourth, 5,
                                                                      4));
            }
            set
            {
                RegFourth = UShortOperation.SetBitsValue(RegFourth, 5,
                                                                      4, value);
            }
        }
        /// <summary>
        /// 14_10：低灰调校级数
        /// </summary>
        public byte LowGrayAdjustGrade
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(RegSecond, 14,
                                                                      10));
            }
            set
            {
                RegSecond = UShortOperation.SetBitsValue(RegSecond, 14,
                                                                    10, value);
            }
        }
        /// <summary>
        /// 2_2：低灰调校开关
        /// </summary>
        public bool IsLowGrayAdjust
        {
            get
            {
                // True for any nonzero value read at position 2 of RegThird; the setter stores 1
                // for true and 0 for false, the same pattern the other switches use.
                return UShortOperation.GetBitsValue(RegThird, 2, 
                                                              2) > 0;
            }
            set
            {
                RegThird = UShortOperation.SetBitsValue(RegThird, 2,
                                                                  2, (byte)(value ? 1 : 0));
                
            }
        }

        /// <summary>
        /// 0_0：拖影开关
        /// </summary>
        public bool IsElimateShadow
        {
            get
            {
                return UShortOperation.GetBitsValue(RegSecond, 0, 
                                                               0) > 0;
            }
            set
            {
                RegSecond = UShortOperation.SetBitsValue(RegSecond, 0,
                                                                    0, (byte)(value ? 1 : 0));

            }
        }
        /// <summary>
        /// 14_14：低灰补偿_低灰补偿开关
        /// </summary>
        public bool IsLowGrayCompensate
        {
            get
            {
                return UShortOperation.GetBitsValue(RegFourth, 14, 
                                                               14) > 0;
            }
            set
            {
                RegFourth = UShortOperation.SetBitsValue(RegFourth, 14,
                                                                    14, (byte)(value ? 1 : 0));

            }
        }
        /// <summary>
        /// 7_4：低灰补偿_低灰补偿调校
        /// </summary>
        public byte LowGrayCompensateGrade
        {
            get 
            {
                return (byte)(UShortOperation.GetBitsValue(RegThird, 7,
                                                                     4));
            }
            set
            {
                RegThird = UShortOperation.SetBitsValue(RegThird, 7,
                                                                  4, value);
            }
        }
        /// <summary>
        /// 9_1： 增益
        /// </summary>
        public ushort Gain
        {
            get
            {
                // The range from position 9 down to 1 of RegSecond holds the register form of the
                // gain, not the user value, so reading always goes through ConvertRegGainToGain;
                // for example, a stored 328 reads back as 200.
                ushort regGain = UShortOperation.GetBitsValue(RegSecond, 9, 
                                                                         1);
                return ConvertRegGainToGain(regGain);
            }
            set
            {
                ushort regGain = ConvertGainToRegGain(value);
                RegSecond = UShortOperation.SetBitsValue(RegSecond, 9,
                                                                    1, regGain);
            }
        }

        /// <summary>
        /// Maps the user gain onto two register bands with a gap between them: 0 to 191 become 64
        /// to 255, and 192 to 383 become 320 to 511. Anything above 383 saturates at 0x1FF (511),
        /// the same register value as 383, so gain 200 is written as 328 and gain 500 as 511.
        /// </summary>
        private ushort ConvertGainToRegGain(ushort gain)
        {
            ushort regGain = 0;
            if (gain <= 191)
            {
                //LCT中的取值范围为0-191，为了将增益范围提到0-383，需要将增益寄存器值每个数都加上64，使最大值为383
                regGain = (ushort)(gain + 64);
            }
            else if (gain <= 383)
            {
                regGain = (ushort)(gain + 128);
            }
            else
            {
                regGain = 0x1FF;
            }

            return regGain;
        }

        /// <summary>
        /// Inverse of ConvertGainToRegGain: register values below 64 read as 0, 64 to 255 lose 64,
        /// the gap 256 to 319 reads as 192, 320 to 511 lose 128, and anything larger reads as 383.
        /// Round trips are exact for gains 0 to 383, for example 100 becomes 164 and back to 100.
        /// </summary>
        private ushort ConvertRegGainToGain(ushort regGain)
        {
            ushort gain = 0;
            if (regGain < 64)
            {
                gain = 0;
            }
            else if (regGain <= 255)
            {
                gain = (ushort)(regGain - 64);
            }
            else if (regGain < 320)
            {
                gain = 192;
            }
            else if (regGain <= 511)
            {
                gain = (ushort)(regGain - 128);
            }
            else
            {
                gain = 383;
            }

            return gain;
        }


        /// <summary>
        /// Returns false without copying for null or for an object that is not a
        /// ChipFM6363ExtendProperty. Otherwise it overwrites all five registers of the target,
        /// which replaces every bit-field option and the gain at once.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }
            if (!(obj is ChipFM6363ExtendProperty))
            {
                return false;
            }

            ChipFM6363ExtendProperty temp = (ChipFM6363ExtendProperty)obj;
            temp.RegFirst = this.RegFirst;
            temp.RegSecond = this.RegSecond;
            temp.RegThird = this.RegThird;
            temp.RegFourth = this.RegFourth;
            temp.RegFifth = this.RegFifth;
            return true;
        }

        /// <summary>
        /// Builds a fresh instance and fills its registers through CopyTo, so the clone starts with
        /// the same register values but later changes to either object do not reach the other.
        /// </summary>
        public override object Clone()
        {
            ChipFM6363ExtendProperty temp = new ChipFM6363ExtendProperty();
            if (this.CopyTo(temp))
            {
                return temp;
            }
            return null;
        }
    }
}
