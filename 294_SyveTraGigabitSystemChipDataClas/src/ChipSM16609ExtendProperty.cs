/*
 * Holds one colour channel's set of SM16609 chip registers as two ushort arrays: 42 general
 * registers and 6 bad-point-removal registers. It exposes named fields that sit inside those
 * registers. Each property reads or writes a bit range of one RegValue word through GetBitsValue
 * and SetBitsValue. Several properties share one word, and CouplingOptimizationTwo spans two
 * words. CopyTo widens a short source array to full length before copying. Clone creates a new
 * object and fills it through CopyTo, so the clone gets arrays of its own.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// SM16609-P2.97芯片数据类
    /// </summary>
    [Serializable]
    public class ChipSM16609ExtendProperty: SyveTra.GigabitSystem.Common.ChipBaseExtendPropey
    {
        /// <summary>
        /// Register counts. CopyTo treats them as the minimum length of each array, and the RGBV
        /// wrapper indexes these arrays up to 41 and 5.
        /// </summary>
        public const int REGLENTH = 42;
        public const int REMOVEBADPOINTSREGLENGTH = 6;
        /// <summary>
        /// These are public and can be replaced, so an array of another length can be assigned.
        /// CopyTo widens a shorter one by adding zeros at the end.
        /// </summary>
        public ushort[] RegValue = new ushort[REGLENTH];
        public ushort[] RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];
        public ChipSM16609ExtendProperty()
        {
            ChipType = SyveTra.GigabitSystem.Common.ChipType.SM16609;
        }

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
        /// 复制拓展属性数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A different type, or null, returns false, and neither object is changed.
            if (!(obj is ChipSM16609ExtendProperty))
            {
                return false;
            }

            ChipSM16609ExtendProperty chipSM16609Obj = (ChipSM16609ExtendProperty)obj;
            {
                // Widens this object's own array first. For example, a 40-word RegValue becomes 42
                // words, with the old values at 0..39 and zeros at 40 and 41, so the copy below
                // fills a full 42-word target.
                if (RegValue.Length < REGLENTH)
                {
                    ushort[] sourceRegisterValue = RegValue;
                    RegValue = new ushort[REGLENTH];
                    Array.Copy(sourceRegisterValue, RegValue, sourceRegisterValue.Length);
                }
                // This is a reference comparison. The target gets a new 42-word array unless it
                // already holds this very array, so a copy into another object never ends up
                // sharing storage with the source.
                if ((chipSM16609Obj.RegValue == null) || (chipSM16609Obj.RegValue != RegValue))
                {
                    chipSM16609Obj.RegValue = new ushort[REGLENTH];
                }
                if (RegValue != null)
                {
                    Array.Copy(RegValue, chipSM16609Obj.RegValue, RegValue.Length);
                }

                //移除坏点寄存器
                if (RemoveBadPointsRegValue.Length < REMOVEBADPOINTSREGLENGTH)
                {
                    ushort[] sourceRegisterValue = RemoveBadPointsRegValue;
                    RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];
                    Array.Copy(sourceRegisterValue, RemoveBadPointsRegValue, sourceRegisterValue.Length);
                }
                // Repeats the widen, reallocate and copy steps used for RegValue, this time on the
                // 6 bad-point-removal words.
                if ((chipSM16609Obj.RemoveBadPointsRegValue == null) || (chipSM16609Obj.RemoveBadPointsRegValue != RemoveBadPointsRegValue))
                {
                    chipSM16609Obj.RemoveBadPointsRegValue = new ushort[REMOVEBADPOINTSREGLENGTH];
                }
                if (RemoveBadPointsRegValue != null)
                {
                    Array.Copy(RemoveBadPointsRegValue, chipSM16609Obj.RemoveBadPointsRegValue, RemoveBadPointsRegValue.Length);
                }
            }

            return true;
        }

        public override object Clone()
        {
            // The constructor sets ChipType. The register arrays then come only from CopyTo, so
            // they are copies and not references to this object's arrays.
            ChipSM16609ExtendProperty retClass = new ChipSM16609ExtendProperty();
            if (!CopyTo(retClass))
            {
                return null;
            }

            return retClass;
        }



        //消隐时间一等级（所有基色一起设置）
        public byte BlankingOneLevel
        {
            // Each accessor names a register index and the high and low bit positions of its
            // field, and each setter rebuilds the word from its current value. For example, red
            // register 25 defaults to 0x1999, and bits 4 to 0 give 0x19 = 25.
            get { return (byte)(RegValue[25].GetBitsValue(4, 0)); }
            set { RegValue[25] = RegValue[25].SetBitsValue(4, 0, value); }
        }
        //消隐时间二使能（RGB分开设置）
        public bool BlankingTwoLevelEnable
        {
            // One-bit flags compare the bit with 1; the setter writes 1 for true and 0 for false.
            get { return RegValue[27].GetBitsValue(7, 7) == 1; }
            set { RegValue[27] = RegValue[27].SetBitsValue(7, 7, (ushort)(value ? 1 : 0)); }
        }
        //消隐时间增加二
        public byte BlankingTwoLevel
        {
            get { return (byte)(RegValue[27].GetBitsValue(4, 0)); }
            set { RegValue[27] = RegValue[27].SetBitsValue(4, 0, value); }
        }
        //消隐时间二时间（所有基色一起设置）
        public byte BlankingTwoTime
        {
            get { return (byte)(RegValue[30].GetBitsValue(4, 0)); }
            set { RegValue[30] = RegValue[30].SetBitsValue(4, 0, value); }
        }
        //消隐时间三使能（RGB分开设置）
        public bool BlankingThreeLevelEnable
        {
            get { return RegValue[28].GetBitsValue(7, 7) == 1; }
            set { RegValue[28] = RegValue[28].SetBitsValue(7, 7, (ushort)(value ? 1 : 0)); }
        }
        //消隐时间增加三
        public byte BlankingThreeLevel
        {
            get { return (byte)RegValue[28].GetBitsValue(4, 0); }
            set { RegValue[28] = RegValue[28].SetBitsValue(4, 0, value); }
        }
        //首行亮度补偿（所有基色一起设置）
        public byte TheFistScanDarkCompensationLevel
        {
            get { return (byte)RegValue[26].GetBitsValue(4, 0); }
            set { RegValue[26] = RegValue[26].SetBitsValue(4, 0, value); }
        }
        //首行消隐时间（所有基色一起设置）
        public byte TheFistScanDarkCompensationTime
        {
            get { return (byte)(RegValue[14].GetBitsValue(4, 0)); }
            set { RegValue[14] = RegValue[14].SetBitsValue(4, 0, value); }
        }

        #region 【B】【低灰优化】
        //1	低灰补偿
        public byte LowGrayCompensationOne
        {
            // Register 21 is shared by four fields: bits 6-4 here, bits 3-2 for
            // LowGrayTransverseStriationImprove, bit 7 for CouplingEnhanceMode and bits 1-0 for
            // CouplingLevel. Register 20 holds LowGrayCompensationTwo in bits 6-4 and
            // EliminateOpenCircuitCrossLevel in bits 2-0.
            get { return (byte)(RegValue[21].GetBitsValue(6, 4)); }
            set { RegValue[21] = RegValue[21].SetBitsValue(6, 4, value); }
        }
        //2	低灰终点控制
        public byte LowGrayCompensationTwo
        {
            get { return (byte)(RegValue[20].GetBitsValue(6, 4)); }
            set { RegValue[20] = RegValue[20].SetBitsValue(6, 4, value); }
        }
        //3	低灰开关
        public byte LowGrayTransverseStriationImprove
        {
            get { return (byte)(RegValue[21].GetBitsValue(3, 2)); }
            set { RegValue[21] = RegValue[21].SetBitsValue(3, 2, value); }
        }
        #endregion

        #region 【B】行刷新驱动强度
        //【2】串色强度【亮度增强模式】，Bit:7,
        public bool CouplingEnhanceMode
        {
            get { return RegValue[21].GetBitsValue(7, 7) == 1; }
            set { RegValue[21] = RegValue[21].SetBitsValue(7, 7, (ushort)(value ? 1 : 0)); }
        }

        //串色强度等级，Bit:1~0
        public byte CouplingLevel
        {
            get { return (byte)RegValue[21].GetBitsValue(1, 0); }
            set { RegValue[21] = RegValue[21].SetBitsValue(1, 0, value); }
        }

        //【3】串色强度调整时间一Bit:4~0
        public byte CouplingOptimizationOne
        {
            get { return (byte)(RegValue[29].GetBitsValue(4, 0)); }
            set { RegValue[29] = RegValue[29].SetBitsValue(4, 0, value); }
        }
        //【4】串色强度调整行数、时间二：相邻SYNC_LOAD间的点数 Bit:9~0
        public ushort CouplingOptimizationTwo
        {
            // A 10-bit value split across two registers. Bits 9-8 go to bits 1-0 of register 11
            // and the low byte goes to register 12. For example, 677 (0x2A5) stores 2 and 0xA5,
            // and the getter rebuilds (2 << 8) + 0xA5 = 677.
            get { return (ushort)((RegValue[11].GetBitsValue(1, 0) << 8) + (RegValue[12].GetBitsValue(7, 0))); }
            set
            {
                RegValue[11] = RegValue[11].SetBitsValue(1, 0, (ushort)(value >> 8));
                RegValue[12] = RegValue[12].SetBitsValue(7, 0, (ushort)(value & 0xFF));
            }
        }
        //【5】用时间三功能模式
        public bool CouplingOptimizationThreeEnable
        {
            // Register 10 holds the enable flag in bit 2 and the time-three level in bits 1-0.
            // Register 11 also holds CouplingOptimizationFour in bit 7.
            get { return RegValue[10].GetBitsValue(2, 2) == 1; }
            set { RegValue[10] = RegValue[10].SetBitsValue(2, 2, (ushort)(value ? 1 : 0)); }
        }
        //【6】串色强度调整时间三
        public byte CouplingOptimizationThree
        {
            get { return (byte)RegValue[10].GetBitsValue(1, 0); }
            set { RegValue[10] = RegValue[10].SetBitsValue(1, 0, value); }
        }
        //【7】串色强度调整四
        public bool CouplingOptimizationFour
        {
            get { return (RegValue[11].GetBitsValue(7, 7) == 1); }
            set { RegValue[11] = RegValue[11].SetBitsValue(7, 7, (ushort)(value ? 1 : 0)); }
        }
        #endregion

        //【B】[价格战-跨级检测后消除开关]0x149
        public byte EliminateOpenCircuitCrossLevel
        {
            get { return (byte)RegValue[20].GetBitsValue(2, 0); }
            set { RegValue[20] = RegValue[20].SetBitsValue(2, 0, value); }
        }

        public byte CurrentGain
        {
            // The whole low byte of register 22. The RGBV wrapper exposes this as RedGain,
            // GreenGain, BlueGain and VRedGain and sends it inside the special group block.
            get { return (byte)RegValue[22].GetBitsValue(7, 0); }
            set { RegValue[22] = RegValue[22].SetBitsValue(7, 0, value); }
        }
    }
}
