/*
 * Keeps one ICND2152 colour channel's six 16-bit driver registers in RegValue, and exposes single
 * settings as properties that read or write bit fields of those registers through UShortOperation.
 * Stored and shown values are converted by a +1 offset, by inversion, by subtraction from 8 or by
 * a lookup table. CopyTo and Clone give another instance its own copy of the register array. The
 * RGBV class in this document holds four of these objects and reads and writes their RegValue
 * arrays directly.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Apart from the constant slow-start table, the only state is RegValue.
    /// </summary>
    [Serializable]
    public class ChipICND2152ExtendProperty : ChipBaseExtendPropey
    {   // 驱动芯片寄存器数量
        public const int RegLength = 6;
        /// <summary>
        /// The properties below index entries 0..5 without checking the length, so an array shorter
        /// than six throws on the higher registers.
        /// </summary>
        public ushort[] RegValue = new ushort[RegLength];
        /// <summary>
        /// Each pair is (raw 4-bit field value, value shown to the user) for SlowSpeedOpen. The raw
        /// codes are not in display order: for example, raw 0xc shows as 2 and raw 0x1 shows as 3.
        /// </summary>
        private readonly List<Tuple<byte, byte>> SlowSpeedOpenTuples = new List<Tuple<byte, byte>>
        {
            //实际配置值, 界面显示值
            new Tuple<byte, byte>(0, 1),
            new Tuple<byte, byte>(0xc, 2),
            new Tuple<byte, byte>(0x1, 3),
            new Tuple<byte, byte>(0xd, 4),
            new Tuple<byte, byte>(0x2, 5),
            new Tuple<byte, byte>(0xe, 6),
            new Tuple<byte, byte>(0x3, 7),
            new Tuple<byte, byte>(0xf, 8)
        };

        public ChipICND2152ExtendProperty()
        {
            this.ChipType = ChipType.ICND2152;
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

        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipICND2152ExtendProperty))
            {
                return false;
            }
            ChipICND2152ExtendProperty properties = (ChipICND2152ExtendProperty)obj;
            // An array shorter than RegLength is grown to six entries before copying. The existing
            // values are kept and the new entries are zero.
            if (RegValue.Length < RegLength)
            {
                ushort[] tempRegValue = RegValue;
                RegValue = new ushort[RegLength];
                Array.Copy(tempRegValue, RegValue, tempRegValue.Length);
            }

            // The != compares references. The target gets a fresh array unless it already shares
            // this instance's array, so after the copy the two objects do not share register
            // storage.
            if (properties.RegValue == null||properties.RegValue!=RegValue)
            {
                properties.RegValue = new ushort[RegLength];
            }
            if (RegValue != null)
            {
                Array.Copy(RegValue, properties.RegValue, RegValue.Length);
            }
            return true;
        }

        public override object Clone()
        {
            ChipICND2152ExtendProperty icnd2152Properties = new ChipICND2152ExtendProperty();
            if (!this.CopyTo(icnd2152Properties))
            {
                return null;
            }
            return icnd2152Properties;
        }

        /// <summary>
        /// 消隐等级
        /// </summary>
        public byte BlankingLevel
        {
            get
            {
                // The stored field is one less than the level: field 0 reads as level 1 and field
                // 7 as level 8.
                return (byte)(UShortOperation.GetBitsValue(RegValue[2], 4, 2) + 1);
            }
            set
            {
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 4, 2, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 是否消隐增强
        /// </summary>
        public bool BlankingEnhance
        {
            // This flag is inverted. A 0 in the field means enhancement is on, and setting true
            // writes 0.
            get { return UShortOperation.GetBitsValue(RegValue[1], 14,14) == 0; }

            set
            {
                RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 14,14, value?(ushort)0:(ushort)1);
            }
        }

        /// <summary>
        /// 开启跨版耦合优化
        /// </summary>
        public bool CrossBoardCouplingOptimization
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[0], 3,3) == 1;
            }
            set
            {
                RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 3, 3, value?(ushort)1:(ushort)0);
            }
        }

        /// <summary>
        /// 首行昏暗补偿
        /// </summary>
        public byte TheFirstLineDarkCompensation
        {
            get 
            {
                // The field is stored as 8 minus the shown value. Shown 8 writes 0, and a stored 3
                // reads back as 5.
                return (byte)(8 - UShortOperation.GetBitsValue(RegValue[3], 5,3));
            }
            set
            {
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 5, 3, (ushort)(8 - value));
            }
        }

        /// <summary>
        /// 启亮拐点电压
        /// </summary>
        public byte InflectionPointVoltage
        {
            get
            {
                // The field is stored as the voltage step minus one, so field 0 reads as 1.
                return (byte)(UShortOperation.GetBitsValue(RegValue[2], 14,13) + 1);
            }
            set
            {
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 14,13, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 慢速启亮
        /// </summary>
        public byte SlowSpeedOpen
        {
            get
            {
                // Raw codes with no table entry, such as 4 through 11, read as 0.
                return GetOrSetSlowSpeedOpen((byte)UShortOperation.GetBitsValue(RegValue[3], 12,9), true);
            }
            set
            {
                // A shown value outside 1..8 maps to raw 0, and raw 0 reads back as 1.
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 12, 9, GetOrSetSlowSpeedOpen(value, false));
            }
        }

        /// <summary>
        /// 电流增益
        /// </summary>
        public byte CurrentGain
        {
            get
            {
                // The raw field value is returned with no offset. The RGBV class exposes it as
                // RedGain, GreenGain, BlueGain and VRedGain.
                return (byte)UShortOperation.GetBitsValue(RegValue[1], 4, 1);
            }
            set
            {
                RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 4, 1, value);
            }
        }

        /// <summary>
        /// 获取或设置慢速启亮，实际值和界面展示值
        /// </summary>
        /// <param name="val"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private byte GetOrSetSlowSpeedOpen(byte val, bool flag)
        {
            // A true flag maps raw to shown, and false maps shown to raw. Both directions return 0
            // when no pair matches.
            if (flag)
            {
                var tuple = SlowSpeedOpenTuples.FirstOrDefault(x => x.Item1 == val);
                if (tuple != null)
                {
                    return tuple.Item2;
                }
            }
            else
            {
                var tuple = SlowSpeedOpenTuples.FirstOrDefault(x => x.Item2 == val);
                if (tuple != null)
                {
                    return tuple.Item1;
                }
            }

            return 0;
        }
    }
}
