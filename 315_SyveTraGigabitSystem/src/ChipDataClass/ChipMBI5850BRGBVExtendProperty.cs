/*
 * Holds the settings of one MBI5850B chip as four blocks of six 16-bit registers (RedProperty,
 * GreenProperty, BlueProperty, VRedProperty). Each setting is a property that reads or writes one
 * bit field inside one of those registers, with an offset, inversion or clamp where the stored
 * form differs from the value shown to callers. For transfer, the registers form a 48-byte block,
 * interleaved by register index and low byte first, followed by the custom part's IC data.
 * GetSpecialGroupBytes builds that block for a send, and FromSpecialGroupBytes parses a read-back
 * whose length is SpecialDataLen. Current gain is one 7-bit field per colour, looked up in a
 * 128-step gain table and converted to and from milliamps by a fixed resistor formula. ToArray and
 * FromArray touch only a few bytes of the scan-board parameter table, chiefly the advanced-mode
 * bit in byte 147.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI5850B芯片扩展属性类  
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipMBI5850BRGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// 芯片寄存器长度（一段长度，不是总长度）
        /// </summary>
        public readonly int REG_LENGTH = 6;
        /// <summary>
        /// Supplies the IC data that follows the 48 register bytes, and its ICVLEDNumber sets the
        /// extra length in SpecialDataLen; CopyTo copies into the target's own instance rather than
        /// sharing this one.
        /// </summary>
        public ChipMBI5850BCustomExtendProperty ChipMBI5850BCustomExtendProperty;
        /// <summary>
        /// 红色属性
        /// </summary>
        public ChipMBI5850BExtendProperty RedProperty = new ChipMBI5850BExtendProperty();

        /// <summary>
        /// 绿色属性
        /// </summary>
        public ChipMBI5850BExtendProperty GreenProperty = new ChipMBI5850BExtendProperty();

        /// <summary>
        /// 蓝色属性
        /// </summary>
        public ChipMBI5850BExtendProperty BlueProperty = new ChipMBI5850BExtendProperty();

        /// <summary>
        /// 虚拟红色属性
        /// </summary>
        public ChipMBI5850BExtendProperty VRedProperty = new ChipMBI5850BExtendProperty();


        /// <summary>
        /// Only stored and returned through GainMappingScale; CopyTo does not carry it, so a clone
        /// starts at 0.
        /// </summary>
        private int _gainMappingScale;
        /// <summary>
        /// Gain table behind the step and range lookups; the constructor builds it and the
        /// CurrentGainStepInfo setter can replace it with any value, including null, which only
        /// GetGainRange checks for.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// Lives outside the register blocks: it travels only as bit 0 of parameter-table byte 147
        /// through ToArray and FromArray, and CopyTo copies it by name.
        /// </summary>
        private bool _isAdvancedMode = true;
        /// <summary>
        /// 构造函数，设置芯片类型
        /// </summary>
        public ChipMBI5850BRGBVExtendProperty()
        {
            ChipType = ChipType.Chip_MBI5850B;
            // The custom part and the default gain table are created here, so a fresh instance,
            // such as the one Clone makes, already has both before CopyTo fills in the settings.
            ChipMBI5850BCustomExtendProperty = new ChipMBI5850BCustomExtendProperty();
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        #region 属性
        /// <summary>
        /// 是否使用新模块
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

         /// <summary>
        /// 是否是高级模式，0： 12比特模式  1： 16比特模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            set { _isAdvancedMode = value; }
        }

        /// <summary>
        /// 灰度门槛3=Gradual Transition Optimization Time
        /// </summary>
        public byte GradualTransitionOptimizationTime
        {
            get
            {
                // VRedProperty register 0 is shared: bit 15 is EnableToRemoveBadPoints, bits 14..8
                // hold this value and bits 7..0 hold LineBlanking, so every setter must change
                // only its own field and write the whole register back.
                ushort reg1 = VRedProperty.RegisterArray[0].GetBitsValue(14, 8);
                // The field stores the value minus 2; a raw 0 gives 2, which the floor below lifts
                // to 3, so the getter never reports less than 3.
                byte intTemp = (byte)(reg1 + 2);
                if (intTemp < 3)
                    intTemp = 3;
                return intTemp;
            }

            set
            {
                // Values below 3 are raised before the offset is taken, so the stored field is at
                // least 1; e.g. 10 is stored as 8 and reads back as 10.
                if (value < 3)
                    value = 3;
                // SetBitsValue returns the updated register instead of changing the slot, so its
                // result has to be assigned back into the array.
                VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(14, 8, (ushort)(value - 2));
            }
        }

        /// <summary>
        /// 消隐控制
        /// </summary>
        public byte LineBlanking
        {
            get
            {
                // Same minus-2 encoding over the low eight bits of the shared register; e.g. the
                // default register value 0xA8 has a raw field of 168, which reads as 170.
                ushort reg1 = VRedProperty.RegisterArray[0].GetBitsValue(7, 0);
                byte intTemp = (byte)(reg1 + 2);
                if (intTemp < 3)
                    intTemp = 3;
                return intTemp;
            }

            set
            {
                if (value < 3)
                    value = 3;
                VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(7, 0, (ushort)(value - 2));
            }
        }

        /// <summary>
        /// 占空控制
        /// </summary>
        public byte LineOccation
        {
            get
            {
                // No offset or clamp here: the low byte of BlueProperty register 1 is the value
                // itself.
                return (byte)BlueProperty.RegisterArray[1].GetBitsValue(7, 0);
            }

            set
            {
                BlueProperty.RegisterArray[1] = BlueProperty.RegisterArray[1].SetBitsValue(7, 0, value);
            }
        }

        /// <summary>
        /// 灰度深度
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                // BlueProperty register 0 packs ScanType in bits 12..8, GrayDepth in bits 5..4,
                // GrayBetter in bit 3 and EnDoubleRefresh in bit 2. This two-bit field holds 16
                // minus the depth, so raw 0..3 reads as 16..13.
                byte reg = (byte)BlueProperty.RegisterArray[0].GetBitsValue(5, 4);
                return (byte)(16 - reg);
            }

            set
            {
                // Once the value is clamped to 13..16, the stored 16 - value fits the two bits;
                // e.g. 14 is stored as 2, and 20 is cut to 16 and stored as 0.
                if (value > 16)
                    value = 16;
                if (value < 13)      // 白板12比特，写入存储时存储13比特
                    value = 13;
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(5, 4, (ushort)(16 - value));
            }
        }

        /// <summary>
        /// 灰度门槛1=LED Close OpenTime M
        /// </summary>
        public byte M
        {
            get
            {
                // RedProperty register 0 packs M in bits 6..0, N in bits 11..7 and Div in bits
                // 13..12. A raw value below 20 is reported as 20, while the register keeps its raw
                // value until a setter rewrites it.
                byte reg = (byte)RedProperty.RegisterArray[0].GetBitsValue(6, 0);
                if (reg < 20)
                    reg = 20;
                return reg;
            }

            set
            {
                // The same floor of 20 applies on write, so this property never stores less than
                // 20.
                if (value < 20)
                    value = 20;
                RedProperty.RegisterArray[0] = RedProperty.RegisterArray[0].SetBitsValue(6, 0, value);
            }
        }

        /// <summary>
        /// 灰度门槛1=LED Light difference  N
        /// </summary>
        public byte N
        {
            get
            {
                // Zero is reported as 1 and is turned into 1 on write, so N stays at 1 or more
                // within its five-bit field.
                byte reg = (byte)RedProperty.RegisterArray[0].GetBitsValue(11, 7);
                if (reg == 0)
                    reg = 1;
                return reg;
            }

            set
            {
                if (value == 0)
                    value = 1;
                RedProperty.RegisterArray[0] = RedProperty.RegisterArray[0].SetBitsValue(11, 7, value);
            }
        }

        /// <summary>
        /// DIV
        /// </summary>
        public byte Div
        {
            get
            {
                // Stored inverted as 3 - Div; e.g. raw 3, as in the default 0x3360, reads as Div
                // 0, and Div 1 is written as raw 2.
                byte reg = (byte)RedProperty.RegisterArray[0].GetBitsValue(13, 12);
                return (byte)(3 - reg);
            }

            set
            {
                RedProperty.RegisterArray[0] = RedProperty.RegisterArray[0].SetBitsValue(13, 12, (ushort)(3 - value));
            }
        }

        /// <summary>
        /// nDIV
        /// </summary>
        public byte nDiv
        {
            get
            {
                // The three-bit field is reported as only 0, 1 or 2: any raw value above 1 reads
                // as 2.
                byte reg = (byte)RedProperty.RegisterArray[1].GetBitsValue(15, 13);
                if (reg > 1)
                    reg = 2;
                return reg;
            }

            set
            {
                // Any value above 1 is written as 7, all three bits set, which the getter reports
                // as 2; so 0, 1 and 2 come back unchanged and anything larger comes back as 2.
                if (value > 1)
                    value = 7;
                RedProperty.RegisterArray[1] = RedProperty.RegisterArray[1].SetBitsValue(15, 13, value);
            }
        }

        /// <summary>
        /// 启动双刷新
        /// </summary>
        public bool EnDoubleRefresh
        {
            get
            {
                // Single-bit flag in bit 2; any nonzero raw value counts as on.
                ushort reg = BlueProperty.RegisterArray[0].GetBitsValue(2, 2);
                if (reg <= 0)
                    return false;
                return true;
            }

            set
            {
                // The bool is turned into 1 or 0, so only bit 2 of the register changes.
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(2, 2, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 灰度门槛1=灰度优异
        /// </summary>
        public bool GrayBetter
        {
            get
            {
                // Bit 3 of the same register as EnDoubleRefresh, read the same way.
                ushort reg = BlueProperty.RegisterArray[0].GetBitsValue(3, 3);
                if (reg <= 0)
                    return false;
                return true;
            }

            set
            {
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(3, 3, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 扫描类型
        /// </summary>
        public byte ScanType
        {
            get
            {
                // Stored as ScanType minus 1 in five bits, so 1..32 fit; e.g. the default register
                // value 0x300 has raw 3 and reads as 4.
                byte reg = (byte)BlueProperty.RegisterArray[0].GetBitsValue(12, 8);
                return (byte)(reg + 1);
            }

            set
            {
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(12, 8, (byte)(value - 1));
            }
        }

        /// <summary>
        /// 灰度门槛3=坏点自动移除
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            get
            {
                // Top bit of the VRedProperty register 0 that also holds
                // GradualTransitionOptimizationTime and LineBlanking.
                ushort reg = VRedProperty.RegisterArray[0].GetBitsValue(15, 15);
                if (reg <= 0)
                    return false;
                return true;
            }

            set
            {
                VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(15, 15, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 红色消鬼影级数
        /// </summary>
        public byte GhostEliminationLevelR
        {
            get
            {
                // The colour in the name does not match the block: the red level is in
                // BlueProperty register 2, green in VRedProperty register 3 and blue in
                // RedProperty register 5. Each sits in bits 4..0, next to the
                // GradualTransitionOptimizationLevel of the same colour in bits 14..10.
                byte reg = (byte)BlueProperty.RegisterArray[2].GetBitsValue(4, 0);
                return reg;
            }

            set
            {
                BlueProperty.RegisterArray[2] = BlueProperty.RegisterArray[2].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 绿色消鬼影级数
        /// </summary>
        public byte GhostEliminationLevelG
        {
            get
            {
                byte reg = (byte)VRedProperty.RegisterArray[3].GetBitsValue(4, 0);
                return reg;
            }

            set
            {
                VRedProperty.RegisterArray[3] = VRedProperty.RegisterArray[3].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 蓝色消鬼影级数
        /// </summary>
        public byte GhostEliminationLevelB
        {
            get
            {
                byte reg = (byte)RedProperty.RegisterArray[5].GetBitsValue(4, 0);
                return reg;
            }

            set
            {
                RedProperty.RegisterArray[5] = RedProperty.RegisterArray[5].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 红色渐变优化级数
        /// </summary>
        public byte GradualTransitionOptimizationLevelR
        {
            get
            {
                byte reg = (byte)BlueProperty.RegisterArray[2].GetBitsValue(14, 10);
                return reg;
            }

            set
            {
                BlueProperty.RegisterArray[2] = BlueProperty.RegisterArray[2].SetBitsValue(14, 10, value);
            }
        }

        /// <summary>
        /// 绿色渐变优化级数
        /// </summary>
        public byte GradualTransitionOptimizationLevelG
        {
            get
            {
                byte reg = (byte)VRedProperty.RegisterArray[3].GetBitsValue(14, 10);
                return reg;
            }

            set
            {
                VRedProperty.RegisterArray[3] = VRedProperty.RegisterArray[3].SetBitsValue(14, 10, value);
            }
        }


        /// <summary>
        /// 蓝色渐变优化级数
        /// </summary>
        public byte GradualTransitionOptimizationLevelB
        {
            get
            {
                byte reg = (byte)RedProperty.RegisterArray[5].GetBitsValue(14, 10);
                return reg;
            }

            set
            {
                RedProperty.RegisterArray[5] = RedProperty.RegisterArray[5].SetBitsValue(14, 10, value);
            }
        }

        /// <summary>
        /// 红色消鬼影级数1占空等级
        /// </summary>
        public byte NoGhostElimination1R
        {
            get
            {
                // The three NoGhostElimination levels of one colour share one register: level 1 in
                // bits 14..10, level 2 in bits 9..5 and level 3 in bits 4..0. Red uses
                // GreenProperty register 2, green uses BlueProperty register 3 and blue uses
                // VRedProperty register 4.
                byte reg = (byte)GreenProperty.RegisterArray[2].GetBitsValue(14, 10);
                return reg;
            }

            set
            {
                GreenProperty.RegisterArray[2] = GreenProperty.RegisterArray[2].SetBitsValue(14, 10, value);
            }
        }

        /// <summary>
        /// 绿色消鬼影级数1占空等级
        /// </summary>
        public byte NoGhostElimination1G
        {
            get
            {
                byte reg = (byte)BlueProperty.RegisterArray[3].GetBitsValue(14, 10);
                return reg;
            }

            set
            {
                BlueProperty.RegisterArray[3] = BlueProperty.RegisterArray[3].SetBitsValue(14, 10, value);
            }
        }


        /// <summary>
        /// 蓝色消鬼影级数1占空等级
        /// </summary>
        public byte NoGhostElimination1B
        {
            get
            {
                byte reg = (byte)VRedProperty.RegisterArray[4].GetBitsValue(14, 10);
                return reg;
            }

            set
            {
                VRedProperty.RegisterArray[4] = VRedProperty.RegisterArray[4].SetBitsValue(14, 10, value);
            }
        }

        /// <summary>
        /// 红色消鬼影级数2占空等级
        /// </summary>
        public byte NoGhostElimination2R
        {
            get
            {
                byte reg = (byte)GreenProperty.RegisterArray[2].GetBitsValue(9, 5);
                return reg;
            }

            set
            {
                GreenProperty.RegisterArray[2] = GreenProperty.RegisterArray[2].SetBitsValue(9, 5, value);
            }
        }

        /// <summary>
        /// 绿色消鬼影级数2占空等级
        /// </summary>
        public byte NoGhostElimination2G
        {
            get
            {
                byte reg = (byte)BlueProperty.RegisterArray[3].GetBitsValue(9, 5);
                return reg;
            }

            set
            {
                BlueProperty.RegisterArray[3] = BlueProperty.RegisterArray[3].SetBitsValue(9, 5, value);
            }
        }


        /// <summary>
        /// 蓝色消鬼影级数2占空等级
        /// </summary>
        public byte NoGhostElimination2B
        {
            get
            {
                byte reg = (byte)VRedProperty.RegisterArray[4].GetBitsValue(9, 5);
                return reg;
            }

            set
            {
                VRedProperty.RegisterArray[4] = VRedProperty.RegisterArray[4].SetBitsValue(9, 5, value);
            }
        }

        /// <summary>
        /// 红色消鬼影级数3占空等级
        /// </summary>
        public byte NoGhostElimination3R
        {
            get
            {
                byte reg = (byte)GreenProperty.RegisterArray[2].GetBitsValue(4, 0);
                return reg;
            }

            set
            {
                GreenProperty.RegisterArray[2] = GreenProperty.RegisterArray[2].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 绿色消鬼影级数3占空等级
        /// </summary>
        public byte NoGhostElimination3G
        {
            get
            {
                byte reg = (byte)BlueProperty.RegisterArray[3].GetBitsValue(4, 0);
                return reg;
            }

            set
            {
                BlueProperty.RegisterArray[3] = BlueProperty.RegisterArray[3].SetBitsValue(4, 0, value);
            }
        }


        /// <summary>
        /// 蓝色消鬼影级数3占空等级
        /// </summary>
        public byte NoGhostElimination3B
        {
            get
            {
                byte reg = (byte)VRedProperty.RegisterArray[4].GetBitsValue(4, 0);
                return reg;
            }

            set
            {
                VRedProperty.RegisterArray[4] = VRedProperty.RegisterArray[4].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 红色低灰补偿
        /// </summary>
        public byte LowAshCompensationR
        {
            get
            {
                // Each LowAshCompensation field (bits 15..10) shares its register with the
                // HighContrastInterference field of the same colour (bits 9..0): red in
                // RedProperty register 3, green in GreenProperty register 4, blue in BlueProperty
                // register 5.
                byte reg = (byte)RedProperty.RegisterArray[3].GetBitsValue(15, 10);
                return reg;
            }

            set
            {
                RedProperty.RegisterArray[3] = RedProperty.RegisterArray[3].SetBitsValue(15, 10, value);
            }
        }

        /// <summary>
        /// 绿色低灰补偿
        /// </summary>
        public byte LowAshCompensationG
        {
            get
            {
                byte reg = (byte)GreenProperty.RegisterArray[4].GetBitsValue(15, 10);
                return reg;
            }

            set
            {
                GreenProperty.RegisterArray[4] = GreenProperty.RegisterArray[4].SetBitsValue(15, 10, value);
            }
        }

        /// <summary>
        /// 蓝色低灰补偿
        /// </summary>
        public byte LowAshCompensationB
        {
            get
            {
                byte reg = (byte)BlueProperty.RegisterArray[5].GetBitsValue(15, 10);
                return reg;
            }

            set
            {
                BlueProperty.RegisterArray[5] = BlueProperty.RegisterArray[5].SetBitsValue(15, 10, value);
            }
        }

        /// <summary>
        /// 红色调换偏差电平
        /// </summary>
        public byte SwapErrorPointR
        {
            get
            {
                // Bits 10..8 of GreenProperty register 3, whose bits 6..0 hold RedGain; the green
                // and blue swap points likewise share registers with GreenGain and BlueGain.
                byte reg = (byte)GreenProperty.RegisterArray[3].GetBitsValue(10, 8);
                return reg;
            }

            set
            {
                GreenProperty.RegisterArray[3] = GreenProperty.RegisterArray[3].SetBitsValue(10, 8, value);
            }
        }

        /// <summary>
        /// 绿色调换偏差电平
        /// </summary>
        public byte SwapErrorPointG
        {
            get
            {
                byte reg = (byte)BlueProperty.RegisterArray[4].GetBitsValue(10, 8);
                return reg;
            }

            set
            {
                BlueProperty.RegisterArray[4] = BlueProperty.RegisterArray[4].SetBitsValue(10, 8, value);
            }
        }

        /// <summary>
        /// 蓝色调换偏差电平
        /// </summary>
        public byte SwapErrorPointB
        {
            get
            {
                byte reg = (byte)VRedProperty.RegisterArray[5].GetBitsValue(10, 8);
                return reg;
            }

            set
            {
                VRedProperty.RegisterArray[5] = VRedProperty.RegisterArray[5].SetBitsValue(10, 8, value);
            }
        }

        /// <summary>
        /// 红色高对比干扰
        /// </summary>
        public int HighContrastInterferenceR
        {
            get
            {
                // Ten-bit field returned as int, room for 0..1023; the setter casts the int to
                // ushort before handing it to SetBitsValue.
                return RedProperty.RegisterArray[3].GetBitsValue(9, 0);
            }

            set
            {
                RedProperty.RegisterArray[3] = RedProperty.RegisterArray[3].SetBitsValue(9, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 绿色高对比干扰
        /// </summary>
        public int HighContrastInterferenceG
        {
            get
            {
                return GreenProperty.RegisterArray[4].GetBitsValue(9, 0);
            }

            set
            {
                GreenProperty.RegisterArray[4] = GreenProperty.RegisterArray[4].SetBitsValue(9, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 蓝色高对比干扰
        /// </summary>
        public int HighContrastInterferenceB
        {
            get
            {
                return BlueProperty.RegisterArray[5].GetBitsValue(9, 0);
            }

            set
            {
                BlueProperty.RegisterArray[5] = BlueProperty.RegisterArray[5].SetBitsValue(9, 0, (ushort)value);
            }
        }

        #endregion

        #region 虚函数接口
        /// <summary>
        /// 将扩展扩展参数复制到obj对象中
        /// </summary>
        /// <param name="obj">输入参数，待赋成员对象</param>
        /// <returns>是否复制成功</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;
            // Only this class or a subclass is accepted; any other object returns false before the
            // target is touched.
            if (!(obj is ChipMBI5850BRGBVExtendProperty))
                return false;
            ChipMBI5850BRGBVExtendProperty chipMBI5850B = (ChipMBI5850BRGBVExtendProperty)obj;
            // Values pass through the getters and setters, so clamps and encodings apply on the
            // target: a raw M of 5 arrives as 20, and a raw nDiv of 3 is read as 2 and arrives as
            // 7.
            chipMBI5850B.GradualTransitionOptimizationTime = this.GradualTransitionOptimizationTime;
            chipMBI5850B.LineBlanking = this.LineBlanking;
            chipMBI5850B.LineOccation = this.LineOccation;
            chipMBI5850B.GrayDepth = this.GrayDepth;
            chipMBI5850B.M = this.M;
            chipMBI5850B.N = this.N;
            chipMBI5850B.Div = this.Div;
            chipMBI5850B.nDiv = this.nDiv;
            chipMBI5850B.EnDoubleRefresh = this.EnDoubleRefresh;
            chipMBI5850B.ScanType = this.ScanType;
            chipMBI5850B.GrayBetter = this.GrayBetter;
        
            chipMBI5850B.GhostEliminationLevelR = this.GhostEliminationLevelR;
            chipMBI5850B.GhostEliminationLevelG = this.GhostEliminationLevelG;
            chipMBI5850B.GhostEliminationLevelB = this.GhostEliminationLevelB;

            chipMBI5850B.SwapErrorPointR = this.SwapErrorPointR;
            chipMBI5850B.SwapErrorPointG = this.SwapErrorPointG;
            chipMBI5850B.SwapErrorPointB = this.SwapErrorPointB;

            chipMBI5850B.LowAshCompensationR = this.LowAshCompensationR;
            chipMBI5850B.LowAshCompensationG = this.LowAshCompensationG;
            chipMBI5850B.LowAshCompensationB = this.LowAshCompensationB;

            chipMBI5850B.EnableToRemoveBadPoints = this.EnableToRemoveBadPoints;
            // IsAdvancedMode is outside the registers and so is copied by name; the gain table and
            // GainMappingScale are not copied at all.
            chipMBI5850B.IsAdvancedMode = this.IsAdvancedMode;

            chipMBI5850B.GradualTransitionOptimizationLevelR = this.GradualTransitionOptimizationLevelR;
            chipMBI5850B.GradualTransitionOptimizationLevelG = this.GradualTransitionOptimizationLevelG;
            chipMBI5850B.GradualTransitionOptimizationLevelB = this.GradualTransitionOptimizationLevelB;

            chipMBI5850B.NoGhostElimination1R = NoGhostElimination1R;
            chipMBI5850B.NoGhostElimination1G = NoGhostElimination1G;
            chipMBI5850B.NoGhostElimination1B = NoGhostElimination1B;

            chipMBI5850B.NoGhostElimination2R = NoGhostElimination2R;
            chipMBI5850B.NoGhostElimination2G = NoGhostElimination2G;
            chipMBI5850B.NoGhostElimination2B = NoGhostElimination2B;

            chipMBI5850B.NoGhostElimination3R = NoGhostElimination3R;
            chipMBI5850B.NoGhostElimination3G = NoGhostElimination3G;
            chipMBI5850B.NoGhostElimination3B = NoGhostElimination3B;

      
            chipMBI5850B.HighContrastInterferenceR = this.HighContrastInterferenceR;
            chipMBI5850B.HighContrastInterferenceG = this.HighContrastInterferenceG;
            chipMBI5850B.HighContrastInterferenceB = this.HighContrastInterferenceB;

            bool result = true;
          
            // A failed custom copy makes the result false, as does a failure of any of the four
            // colour copies below.
            if(!this.ChipMBI5850BCustomExtendProperty.CopyTo(chipMBI5850B.ChipMBI5850BCustomExtendProperty))
            {
                result = false;
            }

            // The && chain stops at the first block copy that fails, so later blocks of the target
            // are left as they were.
            if (this.RedProperty.CopyTo(chipMBI5850B.RedProperty)
                && this.GreenProperty.CopyTo(chipMBI5850B.GreenProperty)
                && this.BlueProperty.CopyTo(chipMBI5850B.BlueProperty)
                && this.VRedProperty.CopyTo(chipMBI5850B.VRedProperty))
                return result;
            return false;
        }

        /// <summary>
        /// 深Clone当前对象，对象中成员对象均做了分配
        /// </summary>
        /// <returns>克隆的新对象</returns>
        public override object Clone()
        {
            // The new instance gets its own custom part and the default gain table from the
            // constructor, and CopyTo then fills in the settings and registers; if any copy fails,
            // null is returned instead of the half-filled object.
            ChipMBI5850BRGBVExtendProperty newproperty = new ChipMBI5850BRGBVExtendProperty();
            if (this.CopyTo(newproperty))
                return newproperty;
            return null;
        }

        /// <summary>
        /// 将扩展属性，转换为字节数组，用于传送参数表命令
        /// </summary>
        /// <param name="scanProperty">输入参数，对象</param>
        /// <param name="data">输入参数，字节数组</param>
        /// <returns>转换是否成功</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 120)
                return false;

            // sendlen is (ICNumber + 1) × 4 × 3 times the numeric value of the ScanType enum. For
            // example, ICNumber 15 and a value of 16 give 3072, stored low byte first as data[47]
            // = 0x00 and data[48] = 0x0C.
            int sendlen = ((scanProperty.ICNumber + 1) * 4 * 3) * (int)scanProperty.StandardLedModuleProp.ScanType;
            data[35] = 0x0f;

            data[47] = (byte)sendlen;
            data[48] = (byte)(sendlen >> 8);

            // Only bit 0 of byte 147 carries the mode; FromArray reads the same bit back.
            data[147] = (byte)((IsAdvancedMode) ? 0x01 : 0x00);

            //芯片角度特定ic数量
            data[261] = scanProperty.ICNumber;
            return true;
        }

        /// <summary>
        /// 从字节数组，转换为对象的相关数据，用于接收参数表命令
        /// </summary>
        /// <param name="data">输入参数，对象</param>
        /// <param name="scanProperty">输入参数，字节数组</param>
        /// <returns>转换是否成功</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // The table must be exactly MAX_PARAMETER_TABLE_LEN bytes long; any other length
            // returns false and leaves this object unchanged.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
                return false;
            // Only bit 0 is tested, so the other bits of byte 147 do not affect the mode.
            if ((data[147] & 1) == 1)
            {
                _isAdvancedMode = true;
                
            }
            else
            {
                _isAdvancedMode = false;
            }

            // The scan board property gets this instance itself, not a copy, so later changes here
            // are seen through scanProperty.ChipPropey.
            scanProperty.ChipPropey = this;
            return true;
        }

        /// <summary>
        /// 根据序号获取扩展属性信息
        /// </summary>
        /// <param name="index">当前序号</param>
        /// <returns>扩展属性信息字节数组</returns>
        public byte[] GetGroupBytes(int index)
        {
            // Returns one register index from all four blocks in the order red, green, blue,
            // virtual red, each low byte first; these are the same eight bytes as that index's row
            // in GetMySpecialGroupBytes.
            byte[] bytes = new byte[8];
            bytes[0] = (byte)(RedProperty.RegisterArray[index]);
            bytes[1] = (byte)(RedProperty.RegisterArray[index] >> 8);
            bytes[2] = (byte)(GreenProperty.RegisterArray[index]);
            bytes[3] = (byte)(GreenProperty.RegisterArray[index] >> 8);
            bytes[4] = (byte)(BlueProperty.RegisterArray[index]);
            bytes[5] = (byte)(BlueProperty.RegisterArray[index] >> 8);
            bytes[6] = (byte)(VRedProperty.RegisterArray[index]);
            bytes[7] = (byte)(VRedProperty.RegisterArray[index] >> 8);
            return bytes;
        }

        /// <summary>
        /// 设置扩展属性值为默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Traced through the accessors: 0x3360 gives M 96, N 6 and Div 0; 0x300 gives ScanType
            // 4, GrayDepth 16 and both flags off; 0xA8 gives LineBlanking 170,
            // GradualTransitionOptimizationTime 3 and bad-point removal off.
            RedProperty.RegisterArray[0] = 0x3360;
            GreenProperty.RegisterArray[0] = 0x10FF;
            BlueProperty.RegisterArray[0] = 0x300;
            VRedProperty.RegisterArray[0] = 0xA8;

            RedProperty.RegisterArray[1] = 0x3;
            GreenProperty.RegisterArray[1] = 0x0;
            BlueProperty.RegisterArray[1] = 0x0;
            VRedProperty.RegisterArray[1] = 0x8000;

            RedProperty.RegisterArray[2] = 0x000;
            // Together with BlueProperty 0x7FFF here, BlueProperty register 3, VRedProperty
            // registers 3 and 4 and RedProperty register 5, this sets every five-bit ghost,
            // gradual-transition and NoGhostElimination level to 31.
            GreenProperty.RegisterArray[2] = 0xFFFF;
            BlueProperty.RegisterArray[2] = 0x7FFF;
            VRedProperty.RegisterArray[2] = 0x1F;

            RedProperty.RegisterArray[3] = 0x000;
            // With BlueProperty register 4 and VRedProperty register 5 also 0x7F, all three gains
            // start at 127, the top step of the default table, and every swap error point starts
            // at 0.
            GreenProperty.RegisterArray[3] = 0x7F;
            BlueProperty.RegisterArray[3] = 0xFFFF;
            VRedProperty.RegisterArray[3] = 0x7fff;

            // RedProperty register 3, GreenProperty register 4 and BlueProperty register 5 are
            // zero, so every LowAshCompensation and HighContrastInterference field starts at 0.
            RedProperty.RegisterArray[4] = 0x001F;
            GreenProperty.RegisterArray[4] = 0x000;
            BlueProperty.RegisterArray[4] = 0x7F;
            VRedProperty.RegisterArray[4] = 0xffff;

            RedProperty.RegisterArray[5] = 0x7fff;
            GreenProperty.RegisterArray[5] = 0x001f;
            BlueProperty.RegisterArray[5] = 0x000;
            VRedProperty.RegisterArray[5] = 0x7f;

        }

        public int SpecialDataLen
        {
            get
            {
                // 6 × 4 × 2 = 48 register bytes plus four bytes per ICVLED entry; e.g.
                // ICVLEDNumber 16 gives 112, the length GetCurrentGainReadCmds requests and
                // FromSpecialGroupBytes splits.
                return REG_LENGTH * 4 * 2 + this.ChipMBI5850BCustomExtendProperty.ICVLEDNumber * 4;
            }
        }

        /// <summary>
        /// The send and read commands below split the same address into a high half of 0x1B00 and a
        /// low half of 0.
        /// </summary>
        public UInt32 SpecialRegisterAddr { get { return 0x1B000000;} }

        /// <summary>
        /// 获取特殊参数需要下发的值
        /// </summary>
        /// <returns>值</returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Register bytes come first and the custom IC data follows; if either part is null or
            // empty, the whole result is null.
            byte[] SendData1 = GetMySpecialGroupBytes();
            byte[] SendData2 = this.ChipMBI5850BCustomExtendProperty.GetSendICVLEDValue();
            if (SendData1 == null || SendData1.Length == 0 || SendData2 == null || SendData2.Length == 0)
                return null;

            byte [] byteData = new byte[SendData1.Length+SendData2.Length];
            Array.Copy(SendData1, byteData, SendData1.Length);
            Array.Copy(SendData2, 0, byteData, SendData1.Length, SendData2.Length);
            return byteData;
        }

        private byte[] GetMySpecialGroupBytes()
        {
            // 48 bytes, one eight-byte row per register index, each row ordered red, green, blue,
            // virtual red, low byte first; e.g. a red register 0 of 0x3360 becomes bytes 0x60,
            // 0x33.
            byte[] bytes = new byte[REG_LENGTH*8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                bytes[i * 8] = (byte)(RedProperty.RegisterArray[i]);
                bytes[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);
                bytes[i * 8 + 2] = (byte)(GreenProperty.RegisterArray[i]);
                bytes[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
                bytes[i * 8 + 4] = (byte)(BlueProperty.RegisterArray[i]);
                bytes[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
                bytes[i * 8 + 6] = (byte)(VRedProperty.RegisterArray[i]);
                bytes[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }
            return bytes;
        }

        /// <summary>
        /// 从特殊读出来的数据初始化
        /// </summary>
        /// <param name="data"></param>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // The data must be longer than 48 bytes, so a read with no IC data after the registers
            // is rejected.
            if (data == null || data.Length <= REG_LENGTH * 4 * 2)
            {
                return false;
            }
            byte[] regdata = new byte[REG_LENGTH * 4 * 2];
            Array.Copy(data, regdata, regdata.Length);

            byte[] ICVLdata = new byte[data.Length - REG_LENGTH * 4 * 2];
            Array.Copy(data,regdata.Length, ICVLdata, 0, ICVLdata.Length);

            // The registers are overwritten before the IC data is checked, so a false from the
            // custom part comes after the registers have already been replaced.
            if (!SetMBI5850BExtendFromRead(regdata))
            {
                return false;
            }

            if (!this.ChipMBI5850BCustomExtendProperty.SetICVLEDValueFromRead(ICVLdata))
            {
                return false;
            }
            return true;
        }

        public bool SetMBI5850BExtendFromRead(byte[] data)
        {
            // Needs at least 48 bytes; anything beyond the first 48 is ignored here.
            if (data == null || data.Length < REG_LENGTH * 8)
                return false;

            for (int i = 0; i < REG_LENGTH; i ++)
            {
                // Inverse of GetMySpecialGroupBytes: each byte pair is joined low byte first, so
                // 0x60, 0x33 becomes 0x3360.
                RedProperty.RegisterArray[i] =  (ushort)(data[i*8] | (data[i*8+1] << 8));
                GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }
        #endregion


        #region  ICurrentGainChip

        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Bits 6..0 of GreenProperty register 3, which the default table uses directly as
                // the step index; with [XmlIgnore], XmlSerializer skips the property and the value
                // is held only in the register.
                return this.GreenProperty.RegisterArray[3].GetBitsValue(6, 0);
            }

            set
            {
                this.GreenProperty.RegisterArray[3] = this.GreenProperty.RegisterArray[3].SetBitsValue(6, 0, (ushort)value);
            }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return this.BlueProperty.RegisterArray[4].GetBitsValue(6, 0);
            }

            set
            {
                this.BlueProperty.RegisterArray[4] = this.BlueProperty.RegisterArray[4].SetBitsValue(6, 0, (ushort)value);
            }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return this.VRedProperty.RegisterArray[5].GetBitsValue(6, 0);
            }

            set
            {
                this.VRedProperty.RegisterArray[5] = this.VRedProperty.RegisterArray[5].SetBitsValue(6, 0, (ushort)value);
            }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                // Reads and writes the same field as RedGain, so setting either one changes the
                // other.
                return this.GreenProperty.RegisterArray[3].GetBitsValue(6, 0);
            }

            set
            {
                this.GreenProperty.RegisterArray[3] = this.GreenProperty.RegisterArray[3].SetBitsValue(6, 0, (ushort)value);
            }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return true; }
        }

        [XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }
            set
            {
                _gainMappingScale = value;
            }
        }

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Returned by reference; a caller that edits the returned table changes the lookups
            // this object makes.
            get
            {
                // The default table has 128 steps, 0.125..1.0, unless another table was assigned.
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            //电流从12.5%到100%
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 128;
            for (int i = 0; i < 128; i++)
            {
                RegistorGainMapping regGainMapping = new RegistorGainMapping();
                // The register value equals the key, so step i maps to register i one to one.
                regGainMapping.RegistorValue = i;
                // Each step adds 87.5 / 127 ≈ 0.689 percentage points; e.g. register 64 gives
                // (12.5 + 64 × 87.5 / 127) / 100 ≈ 0.566.
                regGainMapping.CurrentGain = (float)(12.5 + i * 87.5 / 127) / 100f;
                currentGainStepInfo.GainStepMapping.Add(i, regGainMapping);
            }
            return currentGainStepInfo;
        }
        

        /// <summary>
        /// 从增益值换算成电流值
        /// </summary>
        /// <param name="resitanceValue">定电阻根据,如果是CDR就是k欧，如果是NDR,就是欧</param>
        /// <param name="currentGain">电流增益</param>
        /// <returns>电流值，单位mA</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Reduces to 14400 × gain / resistance; e.g. gain 1.0 with a resistance of 720 gives
            // 20 mA. A zero resistance yields an infinite or NaN float rather than an exception.
            return 0.6f * currentGain * 24f * 1000f / resitanceValue;
        }

        /// <summary>
        /// 从电流值换算成增益值
        /// </summary>
        /// <param name="resitanceValue">定电阻根据,如果是CDR就是k欧，如果是NDR,就是欧</param>
        /// <param name="current">电流值，单位mA</param>
        /// <returns>电流增益</returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Exact inverse of GetCurrentFromGain: 20 mA with 720 gives 20 × 720 / 14400 = 1.0.
            // The result is not clamped to the range of the gain table.
            float gain = current * resitanceValue / (0.6f * 24f * 1000f);
            return gain;
        }

        /// <summary>
        /// 获取当前档默认增益的 (档位，寄存器值,电流增益)
        /// </summary>
        /// <param name="defalutStep">默认档位</param>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="currentGain">默认电流增益</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 127;
            registorValue = 91;
            currentGain = 1.5f;

            // The first assignments are overwritten by this lookup, so the outputs come from table
            // entry 127; with the default table that is register 127 and gain 1.0.
            RegistorGainMapping regGainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = regGainMapping.RegistorValue;
            currentGain = regGainMapping.CurrentGain;
        }

        /// <summary>
        /// 通过寄存器值获取当前电流档位和电流增益
        /// </summary>
        /// <param name="registorValue">输入参数,寄存器值</param>
        /// <param name="step">输出参数，根据寄存器值换算出来的档位</param>
        /// <param name="currentGain">输出参数，根据寄存器换算出来的电流增益</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Registers per step are 128 divided by the step count, using integer division. The
            // default 128 steps give 1, so the step equals the register value; a 64-step table
            // gives 2 and maps register 91 to step 45. A count above 128 makes this 0, and the
            // next line then divides by zero.
            int stepRegNumber = 128 / _currentGainStepInfo.TotalStep;
            step = registorValue / stepRegNumber;
            // Register values beyond the table are clamped to the last step; e.g. 200 with the
            // default table reads as step 127.
            if (step > (_currentGainStepInfo.TotalStep - 1))
                step = _currentGainStepInfo.TotalStep - 1;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获取当前增益范围的最大最小值
        /// </summary>
        /// <param name="maxGain">输出参数，当前增益的最大值</param>
        /// <param name="minGain">输出参数，当前增益最小值</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table both outputs stay 0; otherwise they are the entries at keys 0 and
            // TotalStep - 1, which must exist in the mapping.
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> registerCmds =new List<RegisterCmdInfo>();
            // The command carries the whole 48-byte register block plus the IC data, not just the
            // gain fields, so every other setting in the four blocks is written along with the
            // gains; the address is split into a high half of 0x1B00 and a low half of 0.
            RegisterCmdInfo RGCmd = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.MBI579XSpecial,
                RegisterData = GetSpecialGroupBytes(),//具体的命令数据
                Address = new RegisterAddress() { HightAddress = 0x1B000000 >> 16, LowAddress = 0x1B000000 & 0xFFFF }
            };
            registerCmds.Add(RGCmd);
            return registerCmds;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> readCmds = new List<ScanParamRegisterReadCmd>();
            // Requests SpecialDataLen bytes from the same address, which is the layout
            // FromSpecialGroupBytes splits back into registers and IC data.
            ScanParamRegisterReadCmd readcmd = new ScanParamRegisterReadCmd()
            {
                ReadParamDataLength = SpecialDataLen,
                Address = new RegisterAddress() { HightAddress = 0x1B000000 >> 16, LowAddress = 0x1B000000 & 0xFFFF },
            };
            readCmds.Add(readcmd);
            return readCmds;
        }

        #endregion
    }
}
