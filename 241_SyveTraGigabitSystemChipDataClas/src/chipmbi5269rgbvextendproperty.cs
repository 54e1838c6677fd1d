/*
 * Models the register settings of an MBI5269-type LED driver as four parallel banks of sixteen-bit
 * registers (red, green, blue and a fourth V bank) and exposes named bitfields over them. Each
 * shared setting is read from the red bank and written identically into the red, green and blue
 * banks, while two settings live only in the V bank. GetSpecialGroupBytes and
 * FromSpecialGroupBytes pack and unpack all four banks as one 168-byte block, which the gain send
 * and read commands address at high address 0x1b00. A group strategy queried once at construction
 * sets _isChips, which decides both the scan-count field and the default of register 0. Current
 * gain is modelled as a 64-step table from 0.125 to 1.0, with formulas converting between gain,
 * resistance and current.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ChipGroupStrategy = SyveTra.GigabitSystem.ChipGroupManager.ChipGroupStrategy;
using ComponentModel = System.ComponentModel;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the base type ChipBaseExtendPropey, so a composition container
    /// that imports that base type can discover this class.
    /// </summary>
    [ComponentModel.Composition.Export(typeof(SyveTra.GigabitSystem.Common.ChipBaseExtendPropey))]
    public class ChipMBI5269RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip, IChipGroupMember
    {
        /// <summary>
        /// 是否使用新模块
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }
        /// <summary>
        /// 寄存器长度，RGB和V寄存器分开
        /// </summary>
        public readonly int REG_LENGTH = 21;

        /// <summary>
        /// return the chip protocol version
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        /// <summary>
        /// 子场数
        /// </summary>
        public byte SubField
        {
            get
            {
                // Reads the 3..2 field of red register 0 and maps the raw codes 0, 1 and 2 to 1, 2
                // and 4 sub-fields; any other raw code, such as 3, falls through and is returned
                // unmapped.
                byte subField = (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 3, 2);
                if (subField == 0)
                {
                    subField = 1;
                }
                else if (subField == 1)
                {
                    subField = 2;
                }
                else if (subField == 2)
                {
                    subField = 4;
                }
                return subField;
            }
            set
            {
                // Inverse of the getter's mapping: 1, 2 and 4 become raw codes 0, 1 and 2, and any
                // other value is written as given.
                if (value == 1)
                {
                    value = 0;
                }
                else if (value == 2)
                {
                    value = 1;
                }
                else if (value == 4)
                {
                    value = 2;
                }
                // The same field is set in all three colour banks so the getter, which reads only
                // the red bank, describes all of them; the V bank is not touched.
                RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 3, 2, value);
                GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 3, 2, value);
                BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 3, 2, value);
            }

        }

        /// <summary>
        /// 灰阶深度
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                // The field holds 16 minus the depth, so raw 0..3 reads as 16..13; the default
                // register 0 value 0x2FEA has low byte 0xEA, which puts 3 in this field and reads
                // as 13.
                byte grayDepth = (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 6, 5);
                return (byte)(16 - grayDepth);
            }
            set
            {
                byte t_Value = value;
                // Clamps to 13..16 before storing 16 minus the value, so 20 is stored as raw 0
                // (depth 16) and 10 as raw 3 (depth 13), keeping the stored field within 0..3.
                if (t_Value < 13)
                {
                    t_Value = 13;
                }
                if (t_Value > 16)
                {
                    t_Value = 16;
                }
                RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 6, 5, (ushort)(16 - t_Value));
                GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 6, 5, (ushort)(16 - t_Value));
                BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 6, 5, (ushort)(16 - t_Value));
            }
        }

        /// <summary>
        /// ChipGroup策略
        /// </summary>
        private void ChipGroupStrategy()
        {
            // Looks up the group strategy for id 242 and lets it order this member's
            // receive-callback behaviours; if an entry with the scan-register adjustment key comes
            // back, its value becomes _isChips, otherwise _isChips is set to true. It is called
            // only from the constructor, so a later change in the strategy does not reach an
            // existing instance.
            ChipGroupManager.ChipGroupStrategy cgStrategy = ChipCoreMBI5262.GetChipGroupStrategy(242);
            var result = from x in cgStrategy.Order<IChipGroupMember, bool>(this, EnumBehaviourType.BT_RECIEVECALLBACK)
                         where x.Key == "MBI5262扫数寄存器值调整"
                         select x;
            // When several entries share the key, only the first one's value is used.
            if (result.Count() > 0)
                _isChips = result.FirstOrDefault().Value;
            else
                _isChips = true;
        }

        /// <summary>
        /// 扫描数
        /// </summary>
        public byte ScanCount
        {
            get
            {
                // _isChips selects which field of red register 0 holds the scan count: 13..7 when
                // true, 10..7 when false. The field stores the count minus one, so default 0x2FEA
                // gives raw 95 and a count of 96, while 0x07EA read through the 10..7 field gives
                // raw 15 and a count of 16.
                if (_isChips)
                {
                    return (byte)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 13, 7) + 1);
                }
                else
                {
                    return (byte)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 10, 7) + 1);
                }
            }
            set
            {
                // Writes value minus one into the field chosen by _isChips in all three colour
                // banks, so 32 is stored as 31; a value of 0 becomes 255 after the byte cast.
                if (_isChips)
                {
                    RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 13, 7, (byte)(value - 1));
                    GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 13, 7, (byte)(value - 1));
                    BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 13, 7, (byte)(value - 1));
                }
                else
                {
                    RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 10, 7, (byte)(value - 1));
                    GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 10, 7, (byte)(value - 1));
                    BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 10, 7, (byte)(value - 1));
                }
            }
        }

        /// <summary>
        /// 高灰交替级数
        /// </summary>
        public byte HighAshouplingLevel
        {
            get
            {
                // High-grey alternation level is the 14..10 field of register 1; the default
                // 0xA814 reads as 10.
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[1], 14, 10);
            }
            set
            {
                RedProperty.RegisterArray[1] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[1], 14, 10, value);
                GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[1], 14, 10, value);
                BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[1], 14, 10, value);
            }
        }

        /// <summary>
        /// 高灰交替前级数
        /// </summary>
        public byte HighAshouplingFront
        {
            get
            {
                // Unlike most settings this sits in register 14, whose defaults differ per colour
                // (0x0116, 0x2A0F, 0x290D); the getter reports only the red bank's field.
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[14], 14, 10);
            }
            set
            {
                // Only the 14..10 field is replaced in each bank, so the remaining bits of each
                // colour's own register 14 value are kept.
                RedProperty.RegisterArray[14] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[14], 14, 10, value);
                GreenProperty.RegisterArray[14] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[14], 14, 10, value);
                BlueProperty.RegisterArray[14] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[14], 14, 10, value);
            }
        }

        /// <summary>
        /// 补偿时间
        /// </summary>
        public ushort CompsentionTime
        {
            get
            {
                // The 9..0 field of register 1 stores the time minus two, and the result is
                // floored at 3, so raw 0 and raw 1 both read as 3; default 0xA814 has raw 20 and
                // reads as 22.
                ushort ctime = (ushort)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[1], 9, 0) + 2);
                if (ctime < 3)
                {
                    ctime = 3;
                }
                return ctime;
            }
            set
            {
                // Stores value minus two, so 22 becomes raw 20; a value of 2 is stored as raw 0
                // but reads back as 3 through the getter's floor.
                RedProperty.RegisterArray[1] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[1], 9, 0, (ushort)(value - 2));
                GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[1], 9, 0, (ushort)(value - 2));
                BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[1], 9, 0, (ushort)(value - 2));
            }
        }

        /// <summary>
        /// 故障点亮消影开关 寄存器值0=OFF 寄存器值1=ON
        /// </summary>
        public bool FailureLEDElimination
        {
            get
            {
                // Single flag at bit 11 of register 2; the default 0x0814 has it set, so after
                // reset this reads as on.
                return UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 11, 11) == 1 ? true : false;
            }
            set
            {
                RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[2], 11, 11, (ushort)(value == true ? 1 : 0));
                GreenProperty.RegisterArray[2] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[2], 11, 11, (ushort)(value == true ? 1 : 0));
                BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 11, 11, (ushort)(value == true ? 1 : 0));
            }
        }

        /// <summary>
        /// 梯度优化时间
        /// </summary>
        public ushort GradientTransitionOptimizationTime
        {
            get
            {
                // Same minus-two encoding and floor of 3 as CompsentionTime, but in the 7..0 field
                // of register 2; default 0x0814 has raw 20 and reads as 22.
                ushort ctime = (ushort)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 7, 0) + 2);
                if (ctime < 3)
                {
                    ctime = 3;
                }
                return ctime;
            }
            set
            {
                RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[2], 7, 0, (ushort)(value - 2));
                GreenProperty.RegisterArray[2] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[2], 7, 0, (ushort)(value - 2));
                BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 7, 0, (ushort)(value - 2));
            }
        }

        /// <summary>
        /// 延长点亮周期数的周期数
        /// </summary>
        public byte P
        {
            get
            {
                // Stored as the count minus one in the 10..8 field of register 2, so raw 0..7
                // reads as 1..8; the default 0x0814 has raw 0 here and reads as 1.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 10, 8) + 1);
            }
            set
            {
                // Value minus one is byte-cast before writing, so 0 becomes 255.
                RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[2], 10, 8, (byte)(value - 1));
                GreenProperty.RegisterArray[2] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[2], 10, 8, (byte)(value - 1));
                BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 10, 8, (byte)(value - 1));
            }
        }

        /// <summary>
        /// M值
        /// </summary>
        public byte M
        {
            get
            {
                // M is the 6..0 field of register 4, stored without offset; default 0x72C6 reads
                // as 70.
                byte mValue = (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[4], 6, 0);
                return mValue;
            }
            set
            {
                RedProperty.RegisterArray[4] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[4], 6, 0, value);
                GreenProperty.RegisterArray[4] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[4], 6, 0, value);
                BlueProperty.RegisterArray[4] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[4], 6, 0, value);
            }
        }

        /// <summary>
        /// N值
        /// </summary>
        public byte N
        {
            get
            {
                // N is the 11..7 field of register 4, also stored directly; default 0x72C6 reads
                // as 5. M, N, Div and the VREXT bit share register 4, so each setter replaces only
                // its own field.
                byte nValue = (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[4], 11, 7);
                return nValue;
            }
            set
            {
                RedProperty.RegisterArray[4] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[4], 11, 7, value);
                GreenProperty.RegisterArray[4] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[4], 11, 7, value);
                BlueProperty.RegisterArray[4] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[4], 11, 7, value);
            }
        }

        /// <summary>
        /// Div值 
        /// Value入参的值需要大于等于1，且为2的N次幂。N的值为：0~8
        /// </summary>
        public byte Div
        {
            get
            {
                // The 13..12 field holds 3 minus log2 of the divider, so raw 0, 1, 2 and 3 read as
                // 8, 4, 2 and 1; default 0x72C6 has raw 3 and reads as 1.
                return (byte)Math.Pow(2, 3 - UShortOperation.GetBitsValue(RedProperty.RegisterArray[4], 13, 12));
            }
            set
            {
                // Math.Log gives log2 of the value and the byte cast truncates it, so 1, 2, 4 and
                // 8 are stored as 3, 2, 1 and 0; only these four read back as written.
                byte valueRest = (byte)(3 - Math.Log(value, 2));
                RedProperty.RegisterArray[4] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[4], 13, 12, valueRest);
                GreenProperty.RegisterArray[4] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[4], 13, 12, valueRest);
                BlueProperty.RegisterArray[4] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[4], 13, 12, valueRest);
            }
        }

        /// <summary>
        /// VREXT电压使能开关 0=VREXT OFF 1=VREXT ON（MBI5018不支持）
        /// </summary>
        public bool VrextVoltageEnable
        {
            get
            {
                // Flag at bit 14 of register 4; the default 0x72C6 has it set.
                return UShortOperation.GetBitsValue(RedProperty.RegisterArray[4], 14, 14) == 1 ? true : false;
            }
            set
            {
                RedProperty.RegisterArray[4] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[4], 14, 14, (ushort)(value == true ? 1 : 0));
                GreenProperty.RegisterArray[4] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[4], 14, 14, (ushort)(value == true ? 1 : 0));
                BlueProperty.RegisterArray[4] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[4], 14, 14, (ushort)(value == true ? 1 : 0));
            }
        }
        /// <summary>
        /// 是否显示失消隐调整和梯度优化调整功能（S0功能界面中的）
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Kept in bit 0 of V bank register 0 rather than in the colour banks, and
                // SetChipRegisterDefaultValue never writes the V bank, so a reset leaves this flag
                // as it was.
                return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 0, 0) == 1 ? true : false;
            }
            set
            {
                VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 0, 0, (ushort)(value == true ? 1 : 0));
            }
        }

        /// <summary>
        ///寄存器设置当前状态
        /// </summary>
        public byte DefaultRegisterType
        {
            get
            {
                // Three-bit field 3..1 of V bank register 0, next to the IsAdvancedMode bit; only
                // the V bank is read and written.
                byte dValue = (byte)UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 3, 1);
                return dValue;
            }
            set
            {
                byte dValue = value;
                VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 3, 1, dValue);
            }

        }
        /// <summary>
        /// 是否是帧导入
        /// </summary>
        private bool _isChips = true;
        /// <summary>
        /// 红波长寄存器定义
        /// </summary>
        public ChipMBI5269ExtendProperty RedProperty = new ChipMBI5269ExtendProperty();

        /// <summary>
        /// 绿波长寄存器定义
        /// </summary>
        public ChipMBI5269ExtendProperty GreenProperty = new ChipMBI5269ExtendProperty();

        /// <summary>
        /// 蓝波长寄存器定义
        /// </summary>
        public ChipMBI5269ExtendProperty BlueProperty = new ChipMBI5269ExtendProperty();

        /// <summary>
        /// 导出寄存器定义
        /// </summary>
        public ChipMBI5269ExtendProperty VRedProperty = new ChipMBI5269ExtendProperty();
        /// <summary>
        /// 增益范围 mapping数量
        /// </summary>
        private int _gainMappingScale = 00;
        /// <summary>
        /// 当前步进增益
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// 构造
        /// </summary>
        public ChipMBI5269RGBVExtendProperty()
        {
            // ChipGroupStrategy runs last, after ChipType and the gain table are set, and receives
            // this instance; the four register banks already exist because field initializers run
            // before the constructor body.
            ChipType = ChipType.Chip_MBI5269;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            ChipGroupStrategy();
        }

        /// <summary>
        /// 将属性转换为数组,用来序列化
        /// </summary>
        /// <param name="scanProperty">扫描卡属性</param>
        /// <param name="data">序列化使用的数组缓存</param>
        /// <returns>如果调用成功返回真,否则返回假</returns>
        public override bool ToArray(Common.ScanBoardProperty scanProperty, ref byte[] data)
        {
            // A buffer of 349 bytes or fewer is left untouched and false is returned. Only three
            // fixed positions are filled; the register banks themselves are not written here.
            if (null != data && data.Length > 349)
            {
                //MBI5269采用1byte输出格式  41084 值从35字节开始   
                data[35] = 0x23;
                //dclk位宽，表示dclk点数，取值0~60，0表示span等待4个dclk点
                //每个dclk对应一个级联灯板，30级对应30个dclk
                data[59] = scanProperty.DclkUnitCycle;
                data[321] = 85;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 从byte数组中解析出芯片属性
        /// </summary>
        /// <param name="data">参数数组</param>
        /// <param name="scanProperty">扫描卡属性</param>
        /// <returns>成功返回true,失败返回false</returns>
        public override bool FromArray(byte[] data, ref Common.ScanBoardProperty scanProperty)
        {
            // Only checks that the array has exactly MAX_PARAMETER_TABLE_LEN bytes and that
            // scanProperty is present; nothing is read back from the data.
            if (data.Length != Common.MaxValueInfo.MAX_PARAMETER_TABLE_LEN
                || null == scanProperty)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将当前属性复制到另一个类中
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>拷贝成功返回真,否则返回假</returns>
        public override bool CopyTo(object obj)
        {
            if (null == obj)
            {
                return false;
            }
            if (!(obj is ChipMBI5269RGBVExtendProperty))
            {
                return false;
            }
            // The named properties are copied first through their setters, each reading the
            // source's red or V bank and writing the target's banks; the four banks are then
            // copied by their own CopyTo.
            ChipMBI5269RGBVExtendProperty dstTemp = (ChipMBI5269RGBVExtendProperty)obj;
            dstTemp.FailureLEDElimination = FailureLEDElimination;
            dstTemp.HighAshouplingLevel = HighAshouplingLevel;
            dstTemp.HighAshouplingFront = HighAshouplingFront;
            dstTemp.GrayDepth = GrayDepth;
            dstTemp.SubField = SubField;
            dstTemp.ScanCount = ScanCount;
            dstTemp.IsAdvancedMode = IsAdvancedMode;
            dstTemp.CompsentionTime = CompsentionTime;
            dstTemp.GradientTransitionOptimizationTime = GradientTransitionOptimizationTime;
            dstTemp.P = P;
            dstTemp.M = M;
            dstTemp.N = N;
            dstTemp.Div = Div;
            dstTemp.VrextVoltageEnable = VrextVoltageEnable;
            dstTemp.DefaultRegisterType = DefaultRegisterType;
            // All four bank copies are attempted even after one fails; the result is false if any
            // of them reports failure.
            bool bResult = true;
            if (!RedProperty.CopyTo(dstTemp.RedProperty))
            {
                bResult = false;
            }
            if (!GreenProperty.CopyTo(dstTemp.GreenProperty))
            {
                bResult = false;
            }
            if (!BlueProperty.CopyTo(dstTemp.BlueProperty))
            {
                bResult = false;
            }
            if (!VRedProperty.CopyTo(dstTemp.VRedProperty))
            {
                bResult = false;
            }
            return bResult;
        }
        /// <summary>
        /// 克隆自身到一个对象
        /// </summary>
        /// <returns>克隆成功返回被克隆对象,否则返回空</returns>
        public override object Clone()
        {
            // A fresh instance runs the constructor, so its _isChips comes from the group strategy
            // at clone time before CopyTo fills it; a failed copy yields null rather than a
            // partial clone.
            ChipMBI5269RGBVExtendProperty dstTemp = new ChipMBI5269RGBVExtendProperty();
            if (CopyTo(dstTemp))
            {
                return dstTemp;
            }
            else
            {
                return null;
            }
        }
        #region 接口实现

        /// <summary>
        /// 全局显示亮度属性,按照顺序对应寄存器 从第56个寄存器开始
        /// </summary>
        public int SpecialDataLen
        {
            // Twenty-one registers at eight bytes each, two for each of the four banks, give 168
            // bytes.
            get { return REG_LENGTH * 8; }
        }

        /// <summary>
        /// 寄存器的地址值
        /// </summary>
        public uint SpecialRegisterAddr
        {
            // 6912 is 0x1B00, so this is 0x1B00 shifted into the upper sixteen bits, the same high
            // address the gain commands use.
            get { return 6912 * 65536; }
        }


        /// <summary>
        /// 转化为数组
        /// </summary>
        /// <returns>转换后的数组</returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Each register index i owns an eight-byte record at offset i × 8, laid out red,
            // green, blue, V with the low byte first in each pair; red register 0 at default
            // 0x2FEA becomes 0xEA, 0x2F at offsets 0 and 1.
            byte[] data = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                data[i * 8] = (byte)RedProperty.RegisterArray[i];
                data[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);
                data[i * 8 + 2] = (byte)GreenProperty.RegisterArray[i];
                data[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
                data[i * 8 + 4] = (byte)BlueProperty.RegisterArray[i];
                data[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
                data[i * 8 + 6] = (byte)VRedProperty.RegisterArray[i];
                data[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }
            return data;
        }

        /// <summary>
        /// 解析数组
        /// </summary>
        /// <param name="data">字节数组源</param>
        /// <returns>解析成功否</returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // A null array or one shorter than 168 bytes is rejected before any bank changes;
            // bytes past 168 are ignored.
            if (null == data || data.Length < REG_LENGTH * 8)
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Reverses GetSpecialGroupBytes: the first byte of each pair is the low half and
                // the second is shifted into the high half.
                RedProperty.RegisterArray[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }

        /// <summary>
        /// 获取另外组的寄存器值
        /// </summary>
        /// <param name="index">序号</param>
        /// <returns>数组</returns>
        public byte[] GetGroupBytes(int index)
        {
            // Builds a six-byte red, green, blue record for one register index, low byte first,
            // leaving out the V bank; index is used directly, so it must fall within the banks'
            // register arrays.
            byte[] data = new byte[6];
            data[0] = (byte)RedProperty.RegisterArray[index];
            data[1] = (byte)(RedProperty.RegisterArray[index] >> 8);
            data[2] = (byte)GreenProperty.RegisterArray[index];
            data[3] = (byte)(GreenProperty.RegisterArray[index] >> 8);
            data[4] = (byte)BlueProperty.RegisterArray[index];
            data[5] = (byte)(BlueProperty.RegisterArray[index] >> 8);
            return data;
        }

        /// <summary>
        /// 设置为默认值
        /// </summary>
        /// <returns>默认值</returns>
        public override void SetChipRegisterDefaultValue()
        {
            // Only register 0 depends on _isChips: 0x2FEA puts raw 95 in the 13..7 field (count
            // 96) and 0x07EA puts raw 15 in the 10..7 field (count 16). Both share low byte 0xEA,
            // so the SubField and GrayDepth defaults match.
            if (_isChips)
            {
                RedProperty.RegisterArray[0] = 0x2FEA;
                GreenProperty.RegisterArray[0] = 0x2FEA;
                BlueProperty.RegisterArray[0] = 0x2FEA;
            }
            else
            {
                RedProperty.RegisterArray[0] = 0x07EA;
                GreenProperty.RegisterArray[0] = 0x07EA;
                BlueProperty.RegisterArray[0] = 0x07EA;
            }

            // Registers 1 to 4 get the same value in every colour bank, so the getters that read
            // only the red bank describe all three.
            RedProperty.RegisterArray[1] = 0xA814;//1010100000 10100 扩位1 00 变化时间 5 展宽时间 20
            GreenProperty.RegisterArray[1] = 0xA814;//1010100000 10100 00 变化时间 5 展宽时间 20
            BlueProperty.RegisterArray[1] = 0xA814;//1010100000 10100 00 变化时间 5 展宽时间 20
            RedProperty.RegisterArray[2] = 0x0814;
            GreenProperty.RegisterArray[2] = 0x0814;
            BlueProperty.RegisterArray[2] = 0x0814;
            RedProperty.RegisterArray[3] = 0x0002;//000000000 0000000 1 0 灰度加暗 0  额外加时 0  DRS串模式 1 导出串模式 0
            GreenProperty.RegisterArray[3] = 0x0002;//000000000 0000000 1 0 灰度加暗 0  额外加时 0  DRS串模式 1 导出串模式 0
            BlueProperty.RegisterArray[3] = 0x0002;//000000000 0000000 1 0 灰度加暗 0  额外加时 0  DRS串模式 1 导出串模式 0

            RedProperty.RegisterArray[4] = 0x72C6;
            GreenProperty.RegisterArray[4] = 0x72C6;
            BlueProperty.RegisterArray[4] = 0x72C6;

            // From here registers 5 and 12 to 16 get different values per colour, so the banks are
            // not identical after reset. Registers 0 to 20 are all written, matching REG_LENGTH,
            // and the V bank is left unchanged.
            RedProperty.RegisterArray[5] = 0x1300;
            GreenProperty.RegisterArray[5] = 0x1100;//Dlat0 5269推荐0
            BlueProperty.RegisterArray[5] = 0x1200;//Dlat0 5269推荐0

            RedProperty.RegisterArray[6] = 0x0000;
            GreenProperty.RegisterArray[6] = 0x0000;
            BlueProperty.RegisterArray[6] = 0x0000;

            RedProperty.RegisterArray[7] = 0xC000;//MBI5269 0xc000
            GreenProperty.RegisterArray[7] = 0xC000;//MBI5269 0xc000
            BlueProperty.RegisterArray[7] = 0xC000;//MBI5269 0xc000

            RedProperty.RegisterArray[8] = 0x0000;
            GreenProperty.RegisterArray[8] = 0x0000;
            BlueProperty.RegisterArray[8] = 0x0000;

            RedProperty.RegisterArray[9] = 0x0000;
            GreenProperty.RegisterArray[9] = 0x0000;
            BlueProperty.RegisterArray[9] = 0x0000;

            RedProperty.RegisterArray[10] = 0x4001;//MBI5269 0x4001
            GreenProperty.RegisterArray[10] = 0x4001;//MBI5269 0x4001
            BlueProperty.RegisterArray[10] = 0x4001;//MBI5269 0x4001

            RedProperty.RegisterArray[11] = 0x0000;
            GreenProperty.RegisterArray[11] = 0x0000;
            BlueProperty.RegisterArray[11] = 0x0000;

            RedProperty.RegisterArray[12] = 0xFFFF;
            GreenProperty.RegisterArray[12] = 0xFF7B;
            BlueProperty.RegisterArray[12] = 0xFF39;

            RedProperty.RegisterArray[13] = 0xDEFF;
            GreenProperty.RegisterArray[13] = 0xDBFF;
            BlueProperty.RegisterArray[13] = 0xB5BF;

            RedProperty.RegisterArray[14] = 0x0116;
            GreenProperty.RegisterArray[14] = 0x2A0F;
            BlueProperty.RegisterArray[14] = 0x290D;

            RedProperty.RegisterArray[15] = 0x0000;
            GreenProperty.RegisterArray[15] = 0x006C;
            BlueProperty.RegisterArray[15] = 0x0000;

            RedProperty.RegisterArray[16] = 0x0000;
            GreenProperty.RegisterArray[16] = 0x0400;
            BlueProperty.RegisterArray[16] = 0x1000;

            RedProperty.RegisterArray[17] = 0x01C0;//正常需求功耗小于满模式需求功耗
            GreenProperty.RegisterArray[17] = 0x01C0;//正常需求功耗小于满模式需求功耗
            BlueProperty.RegisterArray[17] = 0x01C0;//正常需求功耗小于满模式需求功耗

            RedProperty.RegisterArray[18] = 0x0000;
            GreenProperty.RegisterArray[18] = 0x0000;
            BlueProperty.RegisterArray[18] = 0x0000;

            //OE位置偏移
            RedProperty.RegisterArray[19] = 0xA01B;
            GreenProperty.RegisterArray[19] = 0xA01B;
            BlueProperty.RegisterArray[19] = 0xA01B;

            RedProperty.RegisterArray[20] = 0x6000;//STRECH3:0 x60002 1
            GreenProperty.RegisterArray[20] = 0x6000;//STRECH3:0 x60002 1
            BlueProperty.RegisterArray[20] = 0x6000;//STRECH3:0 x60002 1

        }

        /// <summary>
        /// 红电流增益
        /// </summary>
        [XmlIgnore]
        public int RedGain { get => RedProperty.CurrentGain; set => RedProperty.CurrentGain = (byte)value; }
        /// <summary>
        /// 绿电流增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            // The bank stores gain as a byte, so the setter's cast wraps values above 255 (256
            // becomes 0); XmlIgnore keeps these gain views out of XML serialisation.
            get => GreenProperty.CurrentGain;
            set => GreenProperty.CurrentGain = (byte)value;
        }

        /// <summary>
        /// 蓝电流增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain { get => BlueProperty.CurrentGain; set => BlueProperty.CurrentGain = (byte)value; }

        /// <summary>
        /// 暗电流增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain { get => VRedProperty.CurrentGain; set => VRedProperty.CurrentGain = (byte)value; }

        /// <summary>
        /// 设置电流增益前是否先读寄存器
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // Always false, so gain is sent without reading the registers first.
            get { return false; }
        }

        /// <summary>
        /// 增益上限
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            // Starts at zero and changes only through this setter; nothing else in this class
            // reads it.
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        /// <summary>
        /// 芯片定义的电流映射
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Replacing this table changes what GetDefaultGain, GetStepCurrentGain and
            // GetGainRange return, since all three read _currentGainStepInfo.
            get { return _currentGainStepInfo; }
            set { _currentGainStepInfo = value; }
        }
        /// <summary>
        /// Taken from the static current chip id of ChipCoreMBI5262, not from this instance.
        /// </summary>
        public int ChipMemberIndex => ChipCoreMBI5262.CurrentChipIdPro;

        public DecodeType CurrentDecode => DecodeType.BigEndian;

        /// <summary>
        /// 构建 5262默认的增益步进信息 将用来做系统默认的增益步进信息
        /// </summary>
        /// <returns>生成的增益步进信息</returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo dateCurrentGainStepInfo = new CurrentGainStepInfo();
            // Builds 64 entries keyed 0..63 where the register value equals the key and the gain
            // rises linearly from 0.125 at step 0 to 1.0 at step 63.
            dateCurrentGainStepInfo.TotalStep = 64;
            for (int index = 0; index < dateCurrentGainStepInfo.TotalStep; index++)
            {
                RegistorGainMapping currentGainMapping = new RegistorGainMapping();
                currentGainMapping.RegistorValue = (byte)index;
                // Example: index 27 gives (12.5 + 27/63 × 87.5) / 100 = (12.5 + 37.5) / 100 = 0.5;
                // dividing by a float 63 avoids integer truncation of index/63.
                currentGainMapping.CurrentGain = ((float)12.5 + (index / (float)63) * (float)87.5) / 100;
                dateCurrentGainStepInfo.GainStepMapping.Add(index, currentGainMapping);
            }
            return dateCurrentGainStepInfo;
        }
        /// <summary>
        /// 根据电阻值和增益计算电流 参考增益计算公式
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <param name="currentGain">增益</param>
        /// <returns>电流值</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;
            // 0.6 × 24 × 1000 folds to 14400, so current equals 14400 × gain / resistance; gain
            // 0.5 over 1000 ohms gives 7.2. A resistance of zero yields infinity, since this is
            // float division.
            current = 0.6f * currentGain * 24f * 1000f / resitanceValue;
            return current;
        }

        /// <summary>
        /// 根据电阻值和电流计算增益 参考增益计算公式
        /// </summary>
        /// <param name="resitanceValue">电阻值 单位为欧</param>
        /// <param name="current">电流 单位为mA</param>
        /// <returns>增益</returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float gain = 0;
            // Near inverse of GetCurrentFromGain: 7.2 mA over 1000 ohms gives about 0.5.
            gain = current * resitanceValue / 14400.001f;
            return gain;
        }

        /// <summary>
        /// 获取默认的增益系数
        /// </summary>
        /// <param name="defalutStep">出厂的增益步进索引</param>
        /// <param name="registorValue">出厂的增益步进索引对应的寄存器值</param>
        /// <param name="currentGain">增益步进索引对应的增益值 增益值为0%~100%</param>
        /// <returns>资料获取成功否</returns>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            // The zero assignments above are overwritten; step 27 is looked up in the current
            // table, which in the default table holds register value 27 and gain 0.5.
            defalutStep = 27;
            RegistorGainMapping dateSetGainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = dateSetGainMapping.RegistorValue;
            currentGain = dateSetGainMapping.CurrentGain;
        }
        /// <summary>
        /// 计算增益步进信息
        /// </summary>
        /// <param name="registorValue">输入寄存器值</param>
        /// <param name="step">返回计算出的增益步进</param>
        /// <param name="currentGain">返回计算出的增益值 增益值为0%~100%</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is taken as the step one to one, matching the default table;
            // values at or above TotalStep clamp to the last step, so 100 gives step 63 and gain
            // 1.0 with the default table.
            step = registorValue;
            if (step >= _currentGainStepInfo.TotalStep)
            {//寄存器值>=总步进 则增益步进为总步进-1
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }
        /// <summary>
        /// 返回当前芯片的增益范围
        /// </summary>
        /// <param name="maxGain">最大增益值 增益值为0%~100%</param>
        /// <param name="minGain">最小增益值 增益值为0%~100%</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table both outputs stay zero; otherwise the minimum and maximum are the
            // first and last steps, 0.125 and 1.0 for the default table.
            if (null != _currentGainStepInfo)
            {
                int t_TotalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[t_TotalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取当前芯片电流增益发送指令 该芯片电流增益寄存器都归属于同一个地址
        /// </summary>
        /// <returns>寄存器指令数组</returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // A single command writes the full 168-byte special group, so all four banks are sent
            // together, not only the gain bits.
            List<RegisterCmdInfo> cmds = new List<RegisterCmdInfo>
            {
                new RegisterCmdInfo()
                {
                    Address = new ChipCommonData.RegisterAddress()
                    {
                        HightAddress = 0x1b00,
                        LowAddress = 0,
                    },
                    RegisterData = GetSpecialGroupBytes(),
                    RegisterType= RegisterGroupType.SpecialGroup_Type,
                }
            };
            return cmds;
        }

        /// <summary>
        /// 获取当前芯片电流增益读指令 该芯片电流增益寄存器都归属于同一个地址
        /// </summary>
        /// <returns>寄存器指令数组</returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> cmds = new List<ScanParamRegisterReadCmd>
            {
                new ScanParamRegisterReadCmd()
                {
                    // Reads SpecialDataLen (168) bytes from the same 0x1b00 address, the length
                    // FromSpecialGroupBytes requires.
                    ReadParamDataLength=SpecialDataLen,
                    Address = new ChipCommonData.RegisterAddress()
                    {
                        HightAddress = 0x1b00,
                        LowAddress = 0,
                    }
                }
            };
            return cmds;
        }
        #endregion

        public void InjectChipType(ChipType chipType)
        {
        }

        /// <summary>
        /// The interface's ChipType is served by the base property set in the constructor, so group
        /// members see Chip_MBI5269.
        /// </summary>
        ChipType IChipGroupMember.ChipType => base.ChipType;
    }
}
