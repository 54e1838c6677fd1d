/*
 * Holds one colour channel's register image for the HX8128: thirteen 16-bit registers in
 * RegisterArray plus a separate FirstRegValue word. Each property reads a bit range of one
 * register through GetBitsValue and writes the whole ushort back with the value SetBitsValue
 * returns for that range, so several properties share one register. CurrentGain and
 * ErrorCurrentGain pass their values through a pair of private conversions that skip a gap of 42
 * raw codes. CopyTo and Clone duplicate the image, and ChipHX8128RGBVExtendProperty combines four
 * instances of this class into one chip setting.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipHX8128ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Kept outside RegisterArray, so CopyTo copies it separately and the 104-byte register
        /// group does not include it; RemoveBadPoint and ErrorCurrentGain take their bits from this
        /// word.
        /// </summary>
        public ushort FirstRegValue { get; set; }
        
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Returns false and changes nothing for a null target or one of another type. Register
        /// contents are copied into the target's existing RegisterArray, so the target keeps its
        /// own array, and Array.Copy needs that array to be at least as long as this one. A null
        /// source array leaves the target's registers as they were.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipHX8128ExtendProperty))
            {
                return false;
            }
            ChipHX8128ExtendProperty hX8128Property = (ChipHX8128ExtendProperty)obj;
            hX8128Property.FirstRegValue = FirstRegValue;
            if (this.RegisterArray != null)
            {
                Array.Copy(this.RegisterArray, hX8128Property.RegisterArray, this.RegisterArray.Length);
            }
            return true;
        }

        /// <summary>
        /// A fresh instance already has a 13-element array for CopyTo to fill; its ChipType comes
        /// from the constructor rather than from the copy.
        /// </summary>
        public override object Clone()
        {
            var property = new ChipHX8128ExtendProperty();
            return CopyTo(property)? property:null;
        }

        /// <summary>
        /// Thirteen registers, indexed 0 to 12; the RGBV container's REG_LENGTH and its
        /// 8-bytes-per-register layout rely on this length.
        /// </summary>
        public ushort[] RegisterArray = new ushort[13];

        public ChipHX8128ExtendProperty()
        {
            // Every instance gets the same ChipType here; CopyTo does not transfer it.
            ChipType = new ChipType(305);
        }

        /// <summary>
        /// 灰度等级 0~15:16级
        /// </summary>
        public byte ShadowLevel
        {
            // Bits 4..0 of register 8; in every GetBitsValue/SetBitsValue call the first argument
            // is the high bit and the second the low bit.
            get { return (byte)RegisterArray[8].GetBitsValue(4,0); }
            set
            {
                RegisterArray[8] = RegisterArray[8].SetBitsValue(4, 0,value);
            }
        }
        /// <summary>
        /// 消鬼影开始时间
        /// </summary>
        public byte VaniaBeginTime
        {
            get { return (byte)RegisterArray[4].GetBitsValue(2,0); }
            set
            {
                RegisterArray[4] = RegisterArray[4].SetBitsValue(2, 0,value);
            }
        }
        /// <summary>
        /// 首行暗点调节时间 0~15
        /// </summary>
        public byte FirstLineDarkTime
        {
            get { return (byte)RegisterArray[4].GetBitsValue(7, 3); }
            set
            {
                RegisterArray[4] = RegisterArray[4].SetBitsValue(7, 3, value);
            }
        }
        /// <summary>
        /// 首行暗点消隐系数0~31
        /// </summary>
        public byte FirstLineDarkLevel
        {
            get { return (byte)RegisterArray[5].GetBitsValue(5, 0); }
            set
            {
                RegisterArray[5] = RegisterArray[5].SetBitsValue(5, 0, value);
            }
        }
        /// <summary>
        /// 0~15 深灰刷新率补偿配置寄存器
        /// </summary>
        public byte LowGreyColorOptimize
        {
            // Register 1 also holds LowGrayEn at bit 1 and, through the RGBV container, SubField
            // at bit 0 and GrayDepth at bits 7..6; this property covers only bits 5..4.
            get { return (byte)RegisterArray[1].GetBitsValue(5, 4); }
            set
            {
                RegisterArray[1] = RegisterArray[1].SetBitsValue(5, 4, value);
            }
        }
        /// <summary>
        /// 深灰刷新率补偿功能 0~3 控制消除极低灰度颜色偏的效果
        /// </summary>
        public byte LowGreyColor
        {
            get { return (byte)RegisterArray[9].GetBitsValue(2, 0); }
            set
            {
                RegisterArray[9] = RegisterArray[9].SetBitsValue(2, 0, value);
            }
        }
        /// <summary>
        /// 耦合补偿使能2 
        /// </summary>
        public byte CouplingOptimizationEnOne
        {
            get { return (byte)RegisterArray[10].GetBitsValue(6,6); }
            set
            {
                RegisterArray[10] = RegisterArray[10].SetBitsValue(6,6, value);
            }
        }
        /// <summary>
        /// 补偿开始时间0~7
        /// </summary>
        public byte CouplingBeginTime
        {
            // Register 3 packs several fields: CouplingBeginTime in bits 3..0, SavePowerMode at
            // bit 4 and OutputVolt in bits 7..5.
            get { return (byte)RegisterArray[3].GetBitsValue(3, 0); }
            set
            {
                RegisterArray[3] = RegisterArray[3].SetBitsValue(3, 0, value);
            }
        }
        /// <summary>
        /// 耦合补偿-R 0~15
        /// </summary>
        public byte CouplingOptimization
        {
            get { return (byte)RegisterArray[10].GetBitsValue(4, 0); }
            set
            {
                RegisterArray[10] = RegisterArray[10].SetBitsValue(4, 0, value);
            }
        }
        /// <summary>
        /// 耦合补偿模块二自动叠加
        /// </summary>
        public bool CouplingOptimizationTwoEnAdd
        {
            // Boolean flags compare the single bit with 1, so they read true only when that bit is
            // set.
            get { return RegisterArray[10].GetBitsValue(5, 5) == 1; }
            set
            {
                RegisterArray[10] = RegisterArray[10].SetBitsValue(5, 5, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 耦合补偿-Vo 0~15
        /// </summary>
        public byte CouplingOptimizationVo
        {
            get { return (byte)RegisterArray[11].GetBitsValue(4, 0); }
            set
            {
                RegisterArray[11] = RegisterArray[11].SetBitsValue(4, 0, value);
            }
        }
        /// <summary>
        /// 耦合补偿模块一Vo自动叠加
        /// </summary>
        public bool CouplingOptimizationEn
        {
            get { return RegisterArray[11].GetBitsValue(5, 5) == 1; }
            set
            {
                RegisterArray[11] = RegisterArray[11].SetBitsValue(5, 5, (ushort)(value? 1:0));
            }
        }
        /// <summary>
        /// 输出电压 0~3
        /// </summary>
        public byte OutputVolt
        {
            get { return (byte)RegisterArray[3].GetBitsValue(7, 5); }
            set
            {
                RegisterArray[3] = RegisterArray[3].SetBitsValue(7, 5, value);
            }
        }
        /// <summary>
        /// 消低灰7阶使能
        /// </summary>
        public bool LowGrayEn
        {
            get { return RegisterArray[1].GetBitsValue(1, 1) == 1; }
            set
            {
                RegisterArray[1] = RegisterArray[1].SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
            }
        }
      
        /// <summary>
        /// 位图保存值
        /// </summary>
        public bool SavePowerMode
        {
            get
            {
                if (RegisterArray[3].GetBitsValue(4, 4) != 1)
                {
                    return false;
                }
                return true;
            }
            set
            {
                RegisterArray[3] = RegisterArray[3].SetBitsValue(4, 4, (ushort)(value ? 1 : 0));
            }
        }

        public byte DataRePelace
        {
            get { return (byte)RegisterArray[3].GetBitsValue(0, 0); }
            set
            {
                RegisterArray[3] = RegisterArray[3].SetBitsValue(0, 0, value);
            }
        }

        public byte CurrentGain
        {
            get
            {
                // Reads the raw low byte of register 2 and maps it back to a step: raw 191 becomes
                // 149, while raw 0 to 169 is returned unchanged.
                var temp = RegisterArray[2].GetBitsValue(7, 0);
                return (byte)GetCurrentGain(temp);
            }

            set
            {
                // A requested 149 is stored as 149 + 42 = 191; values below 128 are stored as
                // given.
                var temp = SetCurrentGain(value);
                RegisterArray[2] = RegisterArray[2].SetBitsValue(7, 0, temp);
            }
        }

        public bool RemoveBadPoint
        {
            get
            {
                if (FirstRegValue.GetBitsValue(1, 1) != 1)
                {
                    return false;
                }
                return true;
            }
            set
            {
                FirstRegValue = FirstRegValue.SetBitsValue(1, 1, (ushort)(value? 1:0));
            }
        }

        public ushort ErrorCurrentGain
        {
            get
            {
                // Same conversion as CurrentGain, but applied to the low byte of FirstRegValue and
                // returned as ushort without the byte cast.
                var temp = FirstRegValue.GetBitsValue(7, 0);
               return GetCurrentGain(temp);
            }

            set
            {
                var temp = SetCurrentGain(value);
                FirstRegValue = FirstRegValue.SetBitsValue(7, 0, temp);
            }
        }

        /// <summary>
        /// Inputs of 128 and above move up by 42, so steps 128 to 213 occupy raw codes 170 to 255
        /// and raw codes 128 to 169 are never produced. For example, 130 is stored as 172.
        /// </summary>
        private ushort SetCurrentGain(ushort value)
        {
            if (value >= 128)
            {
                return (ushort)(value + 42);
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Inverse of SetCurrentGain for raw codes of 170 and above, so 172 gives 130. Raw codes
        /// 128 to 169 pass through unchanged.
        /// </summary>
        private ushort GetCurrentGain(ushort value)
        {
            if (value >= 170)
            {
                value -= 42;
            }
            return value;
        }

    }
}
