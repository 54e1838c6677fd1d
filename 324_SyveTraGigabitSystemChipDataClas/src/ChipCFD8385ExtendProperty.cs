using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD8385特有属性: one channel's six registers. Every named property reads or rewrites a bit
    /// range of one of them, so bits without a property still travel with copying and cloning.
    /// </summary>
    /// <remarks>
    /// PLACEHOLDER: the tree gives no CFD8385 channel layout. The fields follow the sibling CFD455J
    /// (ChipCFD455JExtendProperty), whose page has the same controls; OpenProtectEnable is an int
    /// here, as the CFD8385 page sets it; CouplingOptimizationEn takes CFD455J's coupling
    /// optimization bits (fourth register 1-0), and LineFeedBlankMode the free bit 5 of the second.
    /// </remarks>
    [Serializable]
    public class ChipCFD8385ExtendProperty : ChipBaseExtendPropey
    {

        public ChipCFD8385ExtendProperty()
        {
            ChipType type = new ChipType(363, false);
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
        /// 寄存器
        /// </summary>
        public UInt16 FirstRegValue { get; set; }
        /// <summary>
        /// 寄存器
        /// </summary>
        public UInt16 SecondRegValue { get; set; }
        /// <summary>
        /// 寄存器
        /// </summary>
        public UInt16 ThirdRegValue { get; set; }
        /// <summary>
        /// 寄存器
        /// </summary>
        public UInt16 FourthRegValue { get; set; }
        /// <summary>
        /// 寄存器
        /// </summary>
        public UInt16 FifthRegValue { get; set; }
        /// <summary>
        /// 寄存器
        /// </summary>
        public UInt16 SixthRegValue { get; set; }


        #region 复制、克隆
        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="obj">目标</param>
        public override bool CopyTo(object obj)
        {
            // A null target is reported by returning false rather than by throwing.
            if (obj == null)
            {
                return false;
            }
            // Any other type is refused. Instances of derived types pass this check and receive
            // only the six registers.
            if (!(obj is ChipCFD8385ExtendProperty))
            {
                return false;
            }
            ChipCFD8385ExtendProperty destination = (ChipCFD8385ExtendProperty)obj;
            // Copying the whole registers carries over every named field and any unnamed bits in
            // one step.
            destination.FirstRegValue = this.FirstRegValue;
            destination.SecondRegValue = this.SecondRegValue;
            destination.ThirdRegValue = this.ThirdRegValue;
            destination.FourthRegValue = this.FourthRegValue;
            destination.FifthRegValue = this.FifthRegValue;
            destination.SixthRegValue = this.SixthRegValue;
            return true;
        }
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ChipCFD8385ExtendProperty destination = new ChipCFD8385ExtendProperty();
            // CopyTo returns true for a fresh instance of this type, so null is returned only if
            // an override of CopyTo refuses the target.
            return this.CopyTo(destination) ? destination : null;
        }
        #endregion 复制、克隆


        #region RegValue
        /// <summary>
        /// 低灰度提高均匀度
        /// </summary>
        public byte LowAshEnhanceUniformity
        {
            // The two numbers are the high and low bit of the field. Bits 15 and 14 give a two-bit
            // field with values 0 to 3.
            get { return (byte)UShortOperation.GetBitsValue(FirstRegValue, 15, 14); }
            set { FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 15, 14, value); }
        }
        /// <summary>
        /// SubField调整
        /// </summary>
        public byte SubField
        {
            get { return (byte)UShortOperation.GetBitsValue(FirstRegValue, 13, 12); }
            set { FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 13, 12, value); }
        }
        /// <summary>
        /// 电流增益选择
        /// </summary>
        public byte CurrentGain
        {
            // Bits 5 down to 0 form a six-bit field, so gains run from 0 to 63. For example, a
            // FirstRegValue of 0x4025 holds 37 here and 1 in LowAshEnhanceUniformity.
            get { return (byte)UShortOperation.GetBitsValue(FirstRegValue, 5, 0); }
            set { FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 5, 0, value); }
        }

        /// <summary>
        /// 低灰补偿策略
        /// </summary>
        public bool OpenLowGrayOptimize
        {
            // True only when bit 0 reads exactly 1.
            get { return 1 == UShortOperation.GetBitsValue(SecondRegValue, 0, 0); }
            set { SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 0, 0, value ? (ushort)1 : (ushort)0); }
        }
        /// <summary>
        /// 包间消隐等级
        /// </summary>
        public byte WrapBlankGrade
        {
            // Bits 15 down to 12 give a four-bit level, from 0 to 15. CoupBlankGrade uses the next
            // four bits of the same register.
            get { return (byte)UShortOperation.GetBitsValue(SecondRegValue, 15, 12); }
            set { SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 15, 12, value); }
        }
        /// <summary>
        /// 耦合消隐等级
        /// </summary>
        public byte CoupBlankGrade
        {
            get { return (byte)UShortOperation.GetBitsValue(SecondRegValue, 11, 8); }
            set { SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 11, 8, value); }
        }
        /// <summary>
        /// 行消隐自定义范围
        /// </summary>
        public byte LineBlankrange
        {
            get { return (byte)UShortOperation.GetBitsValue(SecondRegValue, 7, 6); }
            set { SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 7, 6, value); }
        }
        /// <summary>
        /// 启用保护功能
        /// </summary>
        public int OpenProtectEnable
        {
            get { return UShortOperation.GetBitsValue(SecondRegValue, 4, 4); }
            set { SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 4, 4, (ushort)value); }
        }
        /// <summary>
        /// 换行消隐模式
        /// </summary>
        public int LineFeedBlankMode
        {
            get { return UShortOperation.GetBitsValue(SecondRegValue, 5, 5); }
            set { SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 5, 5, (ushort)value); }
        }
        /// <summary>
        /// 开路检测挂起
        /// </summary>
        public int OpenCircuitDetectionSuspends
        {
            // Single-bit fields typed as int read back as 0 or 1. The setter casts the int
            // straight to ushort, so only 0 or 1 belong here.
            get { return (byte)UShortOperation.GetBitsValue(SecondRegValue, 3, 3); }
            set { SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 3, 3, (ushort)value); }
        }

        /// <summary>
        /// 电流档位选择
        /// </summary>
        public byte CurrentGear
        {
            get { return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 15, 14); }
            set { ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 15, 14, value); }
        }
        /// <summary>
        /// 恒流拐点调整
        /// </summary>
        public byte ConstantCurrentInflectionPoint
        {
            get { return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 13, 12); }
            set { ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 13, 12, value); }
        }
        /// <summary>
        /// 开路检测电压
        /// </summary>
        public byte OpentestVoltage
        {
            get { return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 9, 8); }
            set { ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 9, 8, value); }
        }
        /// <summary>
        /// 耦合优化模式
        /// </summary>
        public int CouplingOptimizationMode
        {
            get { return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 5, 5); }
            set { ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 5, 5, (ushort)value); }
        }
        /// <summary>
        /// 耦合优化强度  
        /// </summary>
        public byte CouplingOptimizationStrength
        {
            // Bits 4 down to 0 give a five-bit strength, from 0 to 31.
            get { return (byte)UShortOperation.GetBitsValue(ThirdRegValue, 4, 0); }
            set { ThirdRegValue = UShortOperation.SetBitsValue(ThirdRegValue, 4, 0, value); }
        }
        /// <summary>
        /// 低灰补偿时间
        /// </summary>
        public int LowGrayCompsentionTime
        {
            get { return (byte)UShortOperation.GetBitsValue(FourthRegValue, 15, 14); }
            set { FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 15, 14, (ushort)value); }
        }
        /// <summary>
        /// 低灰补偿强度
        /// </summary>
        public int LowGrayCompsentionStrength
        {
            // Bits 13 down to 9 give a five-bit strength, from 0 to 31.
            get { return (byte)UShortOperation.GetBitsValue(FourthRegValue, 13, 9); }
            set { FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 13, 9, (ushort)value); }
        }
        /// <summary>
        /// 耦合优化持续时间
        /// </summary>
        public int CouplingOptimizationTime
        {
            get { return (byte)UShortOperation.GetBitsValue(FourthRegValue, 8, 8); }
            set { FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 8, 8, (ushort)value); }
        }
        /// <summary>
        /// 动态节能高灰检测
        /// </summary>
        public bool DynamicEnergySavingEn
        {
            // Inverted: true stands for bit 7 being 0, and setting true writes 0 into bit 7,
            // unlike every other flag in this class.
            get { return 0 == UShortOperation.GetBitsValue(FourthRegValue, 7, 7); }
            set { FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 7, 7, value ? (ushort)0 : (ushort)1); }
        }
        /// <summary>
        /// 扫描模式
        /// </summary>
        public bool ScanMode
        {
            get { return 1 == UShortOperation.GetBitsValue(FourthRegValue, 2, 2); }
            set { FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 2, 2, value ? (ushort)1 : (ushort)0); }
        }

        /// <summary>
        /// 耦合优化开启控制
        /// </summary>
        public byte CouplingOptimizationEn
        {
            get { return (byte)UShortOperation.GetBitsValue(FourthRegValue, 1, 0); }
            set { FourthRegValue = UShortOperation.SetBitsValue(FourthRegValue, 1, 0, value); }
        }
        /// <summary>
        /// 补偿设置
        /// </summary>
        public byte CompsentionSetting
        {
            // Only bits 15 and 14 of FifthRegValue have a property. The remaining bits can be
            // changed only through the raw value.
            get { return (byte)UShortOperation.GetBitsValue(FifthRegValue, 15, 14); }
            set { FifthRegValue = UShortOperation.SetBitsValue(FifthRegValue, 15, 14, value); }
        }
        /// <summary>
        /// 耦合消隐模式
        /// </summary>
        public int CouplingBlankMode
        {
            // Only bits 9 and 2 of SixthRegValue have properties. The rest are reached only
            // through the raw value.
            get { return (byte)UShortOperation.GetBitsValue(SixthRegValue, 9, 9); }
            set { SixthRegValue = UShortOperation.SetBitsValue(SixthRegValue, 9, 9, (ushort)value); }
        }
        /// <summary>
        /// 灰阶补偿强度
        /// </summary>
        public bool GrayStrength
        {
            get { return 1 == UShortOperation.GetBitsValue(SixthRegValue, 2, 2); }
            set { SixthRegValue = UShortOperation.SetBitsValue(SixthRegValue, 2, 2, value ? (ushort)1 : (ushort)0); }
        }
        #endregion

    }
}
