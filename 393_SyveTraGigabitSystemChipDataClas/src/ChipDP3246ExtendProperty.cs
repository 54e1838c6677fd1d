/*
 * Stores the DP3246's extended chip settings as four raw 16-bit register values and exposes named
 * bit fields over them, so each property reads or rewrites only its own bit range of a shared
 * register. The class is exported through MEF as a ChipBaseExtendPropey. Copying or cloning
 * transfers just the four raw registers, and every bit field comes along with them.
 */
using System;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    [System.ComponentModel.Composition.Export(typeof(ChipBaseExtendPropey))]
    public class ChipDP3246ExtendProperty : ChipBaseExtendPropey
    {
        public override bool IsUseNewModule => true;
        public override byte ChipLibVersion => 0;

        /// <summary>
        /// Gamma平滑等级
        /// </summary>
        public ushort FirstRegValue { get; set; }
        /// <summary>
        /// Takes bits 12 to 9 of FirstRegValue, so only values 0 to 15 fit; it shares that register
        /// with CurrentGain in bits 7 to 0.
        /// </summary>
        public byte GammaSmoothingLevel//gamma平滑等级 0x5B的bit12-9
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 12, 9);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 12, 9, value);
            }
        }

        //BIT[7:0]: 模组电流设置 0x5B、0x5D的bit7-0
        public ushort CurrentGain
        {
            // Although the property is typed ushort, the getter returns an 8-bit value from bits 7
            // to 0 of FirstRegValue, so the range is 0 to 255.
            get
            {
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 7, 0);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 7, 0, value);
            }
        }

        //恒流输出拐点等级,模组拐点电流,0x5D的bit10-8
        public byte ConstantCurrentOutputInflectionPointGrade
        {
            // Three bits, 10 to 8 of SecondRegValue, which gives grades 0 to 7.
            get
            {
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 10, 8);
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 10, 8, value);
            }
        }

        /// <summary>
        /// 阴影消除 0x5D的bit5-4
        /// </summary>
        public ushort SecondRegValue { get; set; }
        /// <summary>
        /// Uses only bit 4 of SecondRegValue; any nonzero read is true, and setting writes 1 or 0
        /// into that bit alone.
        /// </summary>
        public bool ShadowEliminationLevelEnable
        {
            get
            {
                return (UShortOperation.GetBitsValue(SecondRegValue, 4, 4) > 0) ? true : false;
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 4, 4, (byte)(value?1:0));
            }
        }

        /// <summary>
        /// 0x5D 寄存器的 bit 15:11  5 个控制位对应 32 种阴影消除等级
        /// </summary>
        public byte ShadowEliminationLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(SecondRegValue, 15, 11);
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 15, 11,value);
            }
        }

        public ushort ThirdRegValue { get; set; }
        /// <summary>
        /// Uses the low byte of ThirdRegValue the same way CurrentGain uses the low byte of
        /// FirstRegValue.
        /// </summary>
        public ushort ErrorCurrentGain
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 7, 0);
            }
            set
            {
                ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 7, 0, value);
            }
        }
        /// <summary>
        /// Has no bit-field accessor here and is only carried along by CopyTo.
        /// </summary>
        public ushort FourthRegValue { get; set; }

        /// <summary>
        /// Returns false for null or for any object that is not this type; otherwise it copies the
        /// four registers and returns true.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipDP3246ExtendProperty))
            {
                return false;
            }
            ChipDP3246ExtendProperty tragetProp = (ChipDP3246ExtendProperty)obj;
            tragetProp.FirstRegValue = FirstRegValue;
            tragetProp.SecondRegValue = SecondRegValue;
            tragetProp.ThirdRegValue = ThirdRegValue;
            tragetProp.FourthRegValue = FourthRegValue;
            return true;
        }
        public override object Clone()
        {
            ChipDP3246ExtendProperty cloneProp = new ChipDP3246ExtendProperty();
            if (CopyTo(cloneProp))
            {
                return cloneProp;
            }
            return null;
        }
        public ChipDP3246ExtendProperty()
        {
            // Every instance, including those made by Clone, reports the DP3246 chip type from
            // construction onward.
            this.ChipType = Common.ChipType.DP3246;
        }

    }
}
