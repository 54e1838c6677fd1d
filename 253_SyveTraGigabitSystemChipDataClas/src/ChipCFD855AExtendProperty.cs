/*
 * Holds six 16-bit registers for one CFD855A color channel and exposes named settings as bit
 * fields inside them. Each property getter reads its field through GetRegValue and each setter
 * writes it through SetRegValue, and both hand the bit arithmetic to UShortOperation on
 * RegisterArray[index]. Several settings share one register word, so their bit ranges must stay
 * apart when fields are added or moved. The RGBV class in this document combines four instances
 * and moves whole words in and out through the whole-word SetRegValue overload. CopyTo and Clone
 * give a target its own copy of the register array.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipCFD855AExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Six registers, addressed by index 0 to 5 from the accessors below; any other index
        /// throws IndexOutOfRangeException at the array access. The field is public, and the RGBV
        /// class reads and writes its elements directly.
        /// </summary>
        public ushort[] RegisterArray = new ushort[6];

        public ChipCFD855AExtendProperty()
        {
            // Tags the instance with the CFD855A chip type through the base class, the same value
            // the RGBV wrapper sets.
            base.ChipType = ChipType.CFD855A;
        }

        #region IChipExtension 成员

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipCFD855AExtendProperty))
            {
                return false;
            }
            ChipCFD855AExtendProperty newobj = (ChipCFD855AExtendProperty)obj;

            // An array shorter than six, for example one of length 4, is widened to six with the
            // four old values kept and the last two zero, so the copy below has six registers to
            // read.
            if (this.RegisterArray.Length < 6)
            {
                ushort[] oldBuffer = this.RegisterArray;
                this.RegisterArray = new ushort[6];
                Array.Copy(oldBuffer, this.RegisterArray, oldBuffer.Length);
            }
            // Unless the target already shares this very array instance, it gets a fresh
            // six-element array, so a target that did not share storage with this object still
            // does not afterwards, and later writes to one do not show in the other.
            if (newobj.RegisterArray == null || newobj.RegisterArray != this.RegisterArray)
            {
                newobj.RegisterArray = new ushort[6];
            }
            if (this.RegisterArray != null)
            {
                // ushort is a value type, so this copies the register values themselves rather
                // than references.
                Array.Copy(this.RegisterArray, newobj.RegisterArray, this.RegisterArray.Length);
            }

            return true;
        }

        public override object Clone()
        {
            ChipCFD855AExtendProperty prop = new ChipCFD855AExtendProperty();
            // A failed copy yields null rather than a half-filled object.
            if (!this.CopyTo(prop))
            {
                return null;
            }
            return prop;
        }
        #endregion

        /// <summary>
        /// 低灰提亮均匀性参数
        /// </summary>
        public byte LowAshEnhanceUniformity
        {
            get
            {
                // Register 0, bits 15 down to 14.
                return (byte)GetRegValue(0, 15, 14);
            }
            set
            {
                this.SetRegValue(0, 15, 14, value);
            }
        }

        /// <summary>
        /// 切行消隐等级
        /// </summary>
        public byte ChangeLineBlankingLevel
        {
            get
            {
                // Register 1 is shared by seven settings: bits 15-13 here, 12-10 coupling level,
                // 9-8 column interval, 7 and 6 the two blanking modes, 4 open-short protection and
                // 3 open-detection pause; bits 5 and 2-0 are not used by this class, and the RGBV
                // class writes bits 1-0 and, in its VRed set, bit 0.
                return (byte)GetRegValue(1, 15, 13);
            }
            set
            {
                this.SetRegValue(1, 15, 13, value);
            }
        }

        /// <summary>
        /// 耦合消隐等级
        /// </summary>
        public byte CouplingBlankingLevel
        {
            get
            {
                return (byte)GetRegValue(1, 12, 10);
            }
            set
            {
                this.SetRegValue(1, 12, 10, value);
            }
        }

        /// <summary>
        /// 列消隐间隔
        /// </summary>
        public byte ColumnBlankingInterval
        {
            get
            {
                return (byte)GetRegValue(1, 9, 8);
            }
            set
            {
                this.SetRegValue(1, 9, 8, value);
            }
        }

        /// <summary>
        /// 耦合消隐模式
        /// </summary>
        public byte CoupledBlankingMode
        {
            get
            {
                return (byte)GetRegValue(1, 7, 7);
            }
            set
            {
                this.SetRegValue(1, 7, 7, value);
            }
        }

        /// <summary>
        /// 切行消隐模式
        /// </summary>
        public byte LineBreakBlankingMode
        {
            get
            {
                return (byte)GetRegValue(1, 6, 6);
            }
            set
            {
                this.SetRegValue(1, 6, 6, value);
            }
        }
        
        
        /// <summary>
        /// 开短路自动保护使能
        /// </summary>
        public bool OpenProtectEnable
        {
            get
            {
                // Any stored value other than 1 reads as false; the setter writes only 1 or 0.
                return this.GetRegValue(1, 4, 4) == 1;
            }
            set
            {
                this.SetRegValue(1, 4, 4, value ? (ushort)1 : (ushort)0);
            }
        }
        
        
        /// <summary>
        /// 开路检测暂停使能
        /// </summary>
        public bool OpenCircuitDetectionSuspends
        {
            get
            {
                return GetRegValue(1, 3, 3)==1;
            }
            set
            {
                this.SetRegValue(1, 3, 3, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// 恒流档位
        /// </summary>
        public byte CurrentGear
        {
            get
            {
                // Register 2 layout: bits 15-14 current gear, 13-12 inflection point, 9-8
                // open-detection voltage, 4-1 pre-driver strength, 0 pre-driver mode.
                return (byte)GetRegValue(2, 15, 14);
            }
            set
            {
                this.SetRegValue(2, 15, 14, value);
            }
        }

        /// <summary>
        /// 恒流拐点
        /// </summary>
        public byte ConstantCurrentInflectionPoint
        {
            get
            {
                return (byte)GetRegValue(2, 13, 12);
            }
            set
            {
                this.SetRegValue(2, 13, 12, value);
            }
        }

        /// <summary>
        /// 开路检测电压
        /// </summary>
        public byte OpenDetectionVoltage
        {
            get
            {
                return (byte)GetRegValue(2, 9, 8);
            }
            set
            {
                this.SetRegValue(2, 9, 8, value);
            }
        }

        /// <summary>
        /// 驱动强度调整
        /// </summary>
        public byte PreDriverStrength
        {
            get
            {
                return (byte)GetRegValue(2, 4, 1);
            }
            set
            {
                this.SetRegValue(2, 4, 1, value);
            }
        }

        /// <summary>
        /// 驱动模式设置
        /// </summary>
        public byte PreDriverMode
        {
            get
            {
                return (byte)GetRegValue(2, 0, 0);
            }
            set
            {
                this.SetRegValue(2, 0, 0, value);
            }
        }

        /// <summary>
        /// 低灰补偿强度
        /// </summary>
        public byte LowGrayCompsentionStrength
        {
            get
            {
                // Bits 12-9 sit between the two bits of LowGrayCompsentionMode (13 and 8), so
                // changes to either field must keep those ranges apart.
                return (byte)GetRegValue(3, 12, 9);
            }
            set
            {
                this.SetRegValue(3, 12, 9, value);
            }
        }

        /// <summary>
        /// 低灰补偿模式
        /// </summary>
        public byte LowGrayCompsentionMode
        {
            get
            {
                // The mode is split over two non-adjacent bits: bit 8 is the low bit and bit 13
                // the high bit. Example: bit 8 = 1 and bit 13 = 1 gives 1 + 1 * 2 = 3.
                return (byte)(GetRegValue(3, 8, 8) + GetRegValue(3, 13, 13) * 2);
            }
            set
            {
                // Values 0 and 1 go into bit 8 with bit 13 cleared; 2 sets only bit 13; anything 3
                // or above sets both, so writing 200 reads back as 3.
                if (value <= 1)
                {
                    this.SetRegValue(3, 8, 8, value);
                    this.SetRegValue(3, 13, 13, 0);
                }
                else if (value == 2)
                {
                    this.SetRegValue(3, 8, 8, 0);
                    this.SetRegValue(3, 13, 13, 1);
                }
                else
                {
                    this.SetRegValue(3, 8, 8, 1);
                    this.SetRegValue(3, 13, 13, 1);
                }
            }
        }

        /// <summary>
        /// 动态节能使能 bit[5]=1关闭，bit5=0打开
        /// </summary>
        public bool DynamicEnergySavingEn1 
        {
            get
            {
                // Inverted bit: a stored 0 means enabled, so a zeroed register reads as true.
                return this.GetRegValue(3, 5, 5) == 0;
            }
            set
            {
                this.SetRegValue(3, 5, 5, value ? (ushort)0 : (ushort)1);
            }
        }

        /// <summary>
        /// 是否高级模式
        /// </summary>
        public bool LineBlankEnhanceModeEn
        {
            get
            {
                return this.GetRegValue(3, 3, 3) == 1;
            }
            set
            {
                this.SetRegValue(3, 3, 3, value ? (ushort)1 : (ushort)0);
            }
        }

        /// <summary>
        /// 奇偶行扫描使能
        /// </summary>
        public bool ParityScanningEnable
        {
            get
            {
                return this.GetRegValue(3, 2, 2) == 1;
            }
            set
            {
                this.SetRegValue(3, 2, 2, value ? (ushort)1 : (ushort)0);
            }
        }
        
        /// <summary>
        /// 耦合优化设置
        /// </summary>
        public byte CouplingOptimizationSetting
        {
            get
            {
                return (byte)GetRegValue(3, 1, 0);
            }
            set
            {
                this.SetRegValue(3, 1, 0, value);
            }
        }

        /// <summary>
        /// GCLK宽度选择
        /// </summary>
        public byte GclkSelection
        {
            get
            {
                // Register 5 layout: bits 11-10 GCLK width, 9-8 auto-recover level mode, 7-4
                // auto-recover level, 2 gray-scale enhancement. The RGBV class's ToArray copies
                // this GCLK field from a red set into its output buffer.
                return (byte)GetRegValue(5, 11, 10);
            }
            set
            {
                this.SetRegValue(5, 11, 10, value);
            }
        }

        /// <summary>
        /// 开短路检测自动恢复使能等级模式
        /// </summary>
        public byte OpenCircuitDeteAutoRecoverEnableLevMode
        {
            get
            {
                return (byte)GetRegValue(5, 9, 8);
            }
            set
            {
                this.SetRegValue(5, 9, 8, value);
            }
        }
        
        /// <summary>
        /// 开短路检测自动恢复使能有效等级 
        /// </summary>
        public byte OpenCircuitDeteAutoRecoverEnableLev
        {
            get
            {
                return (byte)GetRegValue(5, 7, 4);
            }
            set
            {
                this.SetRegValue(5, 7, 4, value);
            }
        }
        
        /// <summary>
        /// 灰度增强使能
        /// </summary>
        public bool GrayScaleEnhancementEnable
        {
            get
            {
                return (byte)GetRegValue(5, 2, 2) == 1;
            }
            set
            {
                this.SetRegValue(5, 2, 2, value ? (ushort)1 : (ushort)0);
            }
        }
        #region "数据处理"
        /// <summary>
        /// 获取指定寄存器的指定值
        /// </summary>
        /// <param name="index">寄存器索引</param>
        /// <param name="highBit">起始位</param>
        /// <param name="lowBit">结束位</param>
        internal ushort GetRegValue(int index, byte highBit, byte lowBit)
        {
            // Index selects the register word, and highBit and lowBit name the field that
            // UShortOperation.GetBitsValue extracts from it.
            return UShortOperation.GetBitsValue(this.RegisterArray[index], highBit, lowBit);
        }

        /// <summary>
        /// 设置指定寄存器的特定值
        /// </summary>
        /// <param name="index">寄存器索引</param>
        /// <param name="highBit">起始位</param>
        /// <param name="lowBit">结束位</param>
        /// <param name="value">设置的值</param>
        internal void SetRegValue(int index, byte highBit, byte lowBit, ushort value)
        {
            // The word returned by SetBitsValue replaces the whole RegisterArray[index], so each
            // setter is a read-modify-write of one register.
            this.RegisterArray[index] = UShortOperation.SetBitsValue(this.RegisterArray[index], highBit, lowBit, value);
        }

        /// <summary>
        /// Writes the whole 16-bit word with no bit masking; the RGBV class uses it to load
        /// registers from raw bytes.
        /// </summary>
        internal void SetRegValue(int index, ushort value)
        {
            this.RegisterArray[index] = value;
        }
        #endregion
    }
}
