/*
 * Holds the ICN3100 chip-specific registers as eight 16-bit values in two groups and converts them
 * to and from the scan board's parameter byte array. Each group is packed low byte first into 8
 * bytes, at offset 234 (group two) and 113 (group three) of an array of at least 512 bytes. Byte
 * 245 carries the dormancy and return flags. The gains, BlackoutMode and the T fields are
 * bit-field views over those registers, so setting one changes what ToArray later writes. A
 * 64-step gain table maps register values 0 to 63 onto gains 0 to 1 for the gain lookup methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 我们称的3100指的是icn3100
    /// </summary>
    [NeedReflect]
    public partial class ChipICN3100RGBVExtendProperty : ChipBaseExtendPropey, ChipInterface.ISecondGroupRegistor, ChipInterface.IThirdGroupRegistor, ChipInterface.ICurrentGainChip
    {
       /// <summary>
       /// Length in bytes of one register group: four ushort registers at two bytes each.
       /// </summary>
       private const int RegistorDataLen = 8;
       private const int ScannerCMDRegistorStartIndex = 0x02000000;

        #region ICN3100寄存器
        /// <summary>
        /// Second-group registers, serialised and parsed in the order Red, Green, Blue, VRed.
        /// </summary>
        public ushort RedFirstReg2
        {
            get;
            set;
        }

        public ushort GreenFirstReg2
        {
            get;
            set;
        }

        public ushort BlueFirstReg2
        {
            get;
            set;
        }

        public ushort VRedFirstReg2
        {
            get;
            set;
        }

        /// <summary>
        /// Third-group registers. VRedFirstReg3 also holds the IsAdvancedMode bit.
        /// </summary>
        public ushort RedFirstReg3
        {
            get;
            set;
        }

        public ushort GreenFirstReg3
        {
            get;
            set;
        }

        public ushort BlueFirstReg3
        {
            get;
            set;
        }

        public ushort VRedFirstReg3
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// 通用芯片驱动使用
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get { return 0x00; }
        }

        /// <summary>
        /// 休眠模式开关
        /// </summary>
        public bool DormancyMode
        {
            // ToArray stores this in bit 0 of parameter byte 245, and FromArray reads it from
            // there. It is separate from DormancyEn, which is a bit inside GreenFirstReg2.
            get;
            set;
        } = false;

        /// <summary>
        /// 测试模块返回
        /// </summary>
        public bool ReturnEn
        {
            // Stored in bit 1 of parameter byte 245.
            get;
            set;
        } = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICN3100RGBVExtendProperty()
        {
            ChipType = new ChipType(ChipType.ENUM.ICN3100);
            // Builds the stored gain table that GetDefaultGain, GetStepCurrentGain and
            // GetGainRange read.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Copies only the eight registers and the two flags. VRedGain, GainMappingScale and the
        /// stored gain table keep the target's values. Returns false for null, or for an object
        /// that is neither this type nor derived from it.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if(!(obj is ChipICN3100RGBVExtendProperty))
            {
                return false;                
            }

            ChipICN3100RGBVExtendProperty chipPro = (ChipICN3100RGBVExtendProperty)obj;
            chipPro.RedFirstReg2 = this.RedFirstReg2;
            chipPro.GreenFirstReg2 = this.GreenFirstReg2;
            chipPro.BlueFirstReg2 = this.BlueFirstReg2;
            chipPro.VRedFirstReg2 = this.VRedFirstReg2;
            chipPro.RedFirstReg3 = this.RedFirstReg3;
            chipPro.GreenFirstReg3 = this.GreenFirstReg3;
            chipPro.BlueFirstReg3 = this.BlueFirstReg3;
            chipPro.VRedFirstReg3 = this.VRedFirstReg3;

            chipPro.DormancyMode = this.DormancyMode;
            chipPro.ReturnEn = this.ReturnEn;
            return true;
        }

        public override object Clone()
        {
            // The new instance already has its ChipType and gain table from the constructor, and
            // CopyTo fails only on null or a wrong type, so this branch is always taken.
            ChipICN3100RGBVExtendProperty chipPro = new ChipICN3100RGBVExtendProperty();
            if(this.CopyTo(chipPro))
            {
                return chipPro;
            }
            return null;
        }

        #region ISecondGroupRegistor 接口对第二组寄存器的规定

        /// <summary>
        /// 寄存器个数
        /// </summary>
        /// <returns></returns>
        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 从字节数组的哪个位置开始（包括）
        /// </summary>
        public int SecondStartIndex
        {
            get { return 8; }
        }

        /// <summary>
        /// 当前组寄存器在芯片的哪个地值
        /// </summary>
        public int SecondRegisterAddr
        {
            get { return 234; }
        }

        /// <summary>
        /// 获取第二组寄存器字节
        /// </summary>
        /// <returns>若失败返回null</returns>
        public byte[] GetSecondGroupBytes()
        {
            // Each register goes out low byte first: the plain cast keeps bits 0 to 7 and the
            // masked shift gives bits 8 to 15. For example, GreenFirstReg2 = 0x0091 becomes 0x91,
            // 0x00 at indexes 2 and 3.
            byte[] CPU_REG_LIST =
            {
                 (byte)(RedFirstReg2) ,(byte)((RedFirstReg2 & 0xff00) >>8),
                 (byte)(GreenFirstReg2) ,(byte)((GreenFirstReg2 & 0xff00) >> 8),
                 (byte)(BlueFirstReg2) ,(byte)((BlueFirstReg2 & 0xff00) >> 8),
                 (byte)(VRedFirstReg2) ,(byte)((VRedFirstReg2 & 0xff00) >> 8),
            };

            return CPU_REG_LIST;
        }

        /// <summary>
        /// 将收到的第二组寄存器字节进行解析
        /// </summary>
        /// <param name="data">8个字节</param>
        /// <returns></returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            // Needs at least 8 bytes. Longer arrays are accepted, and only indexes 0 to 7 are
            // read.
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }

            // Reverses GetSecondGroupBytes by rebuilding each register from a low/high byte pair.
            // Bytes 0x91 and 0x00 give 0x0091.
            RedFirstReg2 = (ushort)(data[0x0] + (data[0x1] << 8));
            GreenFirstReg2 = (ushort)(data[0x2] + (data[0x3] << 8));
            BlueFirstReg2 = (ushort)(data[0x4] + (data[0x5] << 8));
            VRedFirstReg2 = (ushort)(data[0x6] + (data[0x7] << 8));
            return true;
        }
        #endregion

        #region  IThirdGroupRegistor 接口对第三组寄存器的规定

        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        public int ThirdDataStartIndex
        {
            get { return 8; }
        }

        /// <summary>
        /// 第三组配置寄存器在
        /// </summary>
        public int ThirdRegisterAddr
        {
            get { return 113; }
        }

        public byte[] GetThirdGroupBytes()
        {
            byte[] intialValList = { (byte)(RedFirstReg3),(byte)((RedFirstReg3 & 0xFF00) >>8),
                               (byte)(GreenFirstReg3),(byte)((GreenFirstReg3 & 0xFF00) >>8),
                               (byte)(BlueFirstReg3),(byte)((BlueFirstReg3 & 0xFF00) >>8),
                               (byte)(VRedFirstReg3),(byte)((VRedFirstReg3 & 0xFF00) >>8)};

            // Index 6 is the low byte of VRedFirstReg3. It is replaced by 0 or 1 from
            // IsAdvancedMode, so the other low bits of that register go out as zero.
            intialValList[6] = IsAdvancedMode ? (byte)1 : (byte)0;
            return intialValList;
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            // Only indexes 0 to 5 are parsed. VRedFirstReg3, and with it IsAdvancedMode, keeps its
            // current value after a read-back.
            RedFirstReg3 = (ushort)(data[0x0] + (data[0x1] << 8));
            GreenFirstReg3 = (ushort)(data[0x2] + (data[0x3] << 8));
            BlueFirstReg3 = (ushort)(data[0x4] + (data[0x5] << 8));
            return true;
        }
        #endregion

        /// <summary>
        /// 解析从板卡读回来的数据数组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // The array must hold at least 512 bytes because the groups are copied from offsets
            // 234 and 113 and the flags are read from 245.
            if (data == null || data.Length < 512)
            {
                return false;
            }

            byte[] group2 = new byte[RegistorDataLen];
            Array.Copy(data, SecondRegisterAddr, group2, 0, RegistorDataLen);
            FromSecondGroupBytes(group2);

            byte[] group3 = new byte[RegistorDataLen];
            Array.Copy(data, ThirdRegisterAddr, group3, 0, RegistorDataLen);
            FromThirdGroupBytes(group3);

            // Bit 0 of byte 245 maps to DormancyMode and bit 1 to ReturnEn. Other bits of that
            // byte are ignored.
            DormancyMode = ((data[245] & 0x1) == 0x1) ? true : false;
            ReturnEn = ((data[245] & 0x2) == 0x2) ? true : false;
            return true;
        }

        /// <summary>
        /// 把 扩展属性的与芯片相关寄存器（包括标准选项及扩展属性拥有的属性）按PHI要求存入数组
        /// </summary>
        /// <param name="data">已经存储了标准属性和公共属性，需要下行的存储数组</param>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 512)
            {
                return false;
            }
            // Byte 35 is always set to 0x0F, matching ChipICN3100Info.DriverFunction.
            data[35] = 0x0F;
            // The conditional operator binds looser than <<, so the second term is 0 or 1 << 1 =
            // 2. With both flags true the byte becomes 3, replacing whatever it held.
            data[245] = (byte)((DormancyMode == false ? 0 : 1) +
                (ReturnEn == false ? 0 : 1 << 1));

            // Group two goes to bytes 234–241 and group three to 113–120. The ranges do not
            // overlap, so the copy order does not affect the result.
            byte[] reg2 = this.GetSecondGroupBytes();
            if (reg2 != null && reg2.Length > 0)
            {
                Array.Copy(reg2, 0, data, SecondRegisterAddr, reg2.Length);
            }


            byte[] reg3 = this.GetThirdGroupBytes();
            if (reg3 != null && reg3.Length > 0)
            {
                Array.Copy(reg3, 0, data, ThirdRegisterAddr, reg3.Length);
            }
            return true;
        }

        /// <summary>
        /// 为芯片的各个寄存器分别赋予默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Only six registers get defaults; both VRed registers keep their values. Reading the
            // bit-field properties afterwards gives RedGain 21 (5 from BlueFirstReg2 bits 15–12,
            // plus 1 << 4 from GreenFirstReg2 bits 1–0), GreenGain 21, BlueGain 21, BlackoutMode 0
            // and DormancyEn off.
            RedFirstReg2 = 0x00;
            GreenFirstReg2 = 0x91;
            BlueFirstReg2 = 0x5555;
            RedFirstReg3 = 0x3c;
            GreenFirstReg3 = 0x14;
            BlueFirstReg3 = 0x7d;
        }


        /// <summary>
        /// 高级模式，专为 24 通道设计，普通芯片使用高级模式也没问题
        /// </summary>
        public bool IsAdvancedMode
        {
            // Bit 0 of VRedFirstReg3. GetThirdGroupBytes sends this bit on its own as byte 6.
            get { return UShortOperation.GetBitsValue(VRedFirstReg3, 0, 0) > 0; }
            set { VRedFirstReg3 = UShortOperation.SetBitsValue(VRedFirstReg3, 0, 0, (ushort)((value == false) ? 0 : 1)); }
        }

        /// <summary>
        /// 消隐模式控制位。“00”—5角度
        /// 消隐；“01”—3角度消隐；“10”—1角度消隐；“11” —预留       
        /// </summary>
        public byte BlackoutMode
        {
            // A two-bit field in bits 15–14 of GreenFirstReg2, so values run from 0 to 3 as in the
            // table above.
            get { return (byte)UShortOperation.GetBitsValue(GreenFirstReg2, 15, 14); }
            set { GreenFirstReg2 = UShortOperation.SetBitsValue(GreenFirstReg2, 15, 14, value); }
        }

        /// <summary>
        /// 休眠（待机）模式使能
        /// 0：关闭休眠模式
        /// 1：开启休眠模式
        /// </summary>
        public bool DormancyEn
        {
            get { return UShortOperation.GetBitsValue(GreenFirstReg2, 11, 11) > 0; }
            set { GreenFirstReg2 = UShortOperation.SetBitsValue(GreenFirstReg2, 11, 11, (ushort)((value == false) ? 0 : 1)); }
        }

        /// <summary>
        /// 消隐角度时加的常量值
        /// </summary>
        public ushort ICN3100_T1L
        {
            // A 12-bit field in bits 11–0 of RedFirstReg3, range 0 to 4095. The upper four bits of
            // the register are left alone.
            get { return UShortOperation.GetBitsValue(RedFirstReg3, 11, 0); }
            set { RedFirstReg3 = UShortOperation.SetBitsValue(RedFirstReg3, 11, 0, value); }
        }

        /// <summary>
        /// 消隐角度时加的常量
        /// </summary>
        public ushort ICN3100_T0L
        {
            get { return UShortOperation.GetBitsValue(GreenFirstReg3, 11, 0); }
            set { GreenFirstReg3 = UShortOperation.SetBitsValue(GreenFirstReg3, 11, 0, value); }
        }

        /// <summary>
        /// 消隐角度时加的常量
        /// </summary>
        public ushort ICN3100_T
        {
            // A 9-bit field in bits 8–0 of BlueFirstReg3, range 0 to 511.
            get { return UShortOperation.GetBitsValue(BlueFirstReg3, 8, 0); }
            set { BlueFirstReg3 = UShortOperation.SetBitsValue(BlueFirstReg3, 8, 0, value); }
        }

        /// <summary>
        /// 红色电流增益
        /// 此属性用于扩展bit，不保存到xml文件
        /// </summary>
        [XmlIgnore()]
        public int RedGain
        {
            get
            {
                // Red gain is six bits split across two registers: the low four are in
                // BlueFirstReg2 bits 15–12 and the high two in GreenFirstReg2 bits 1–0. For 37
                // (binary 100101), the setter stores 0101 = 5 and 10 = 2, and the getter rebuilds
                // 5 + (2 << 4) = 37.
                int value = UShortOperation.GetBitsValue(BlueFirstReg2, 15, 12);
                int value2 = UShortOperation.GetBitsValue(GreenFirstReg2, 1, 0) << 4;
                return value + value2;
            }
            set
            {
                BlueFirstReg2 = UShortOperation.SetBitsValue(BlueFirstReg2, 15, 12, (ushort)value);
                GreenFirstReg2 = UShortOperation.SetBitsValue(GreenFirstReg2, 1, 0, (ushort)(value >> 4));
            }
        }

        /// <summary>
        /// 绿色电流增益
        /// 此属性用于扩展bit，不保存到xml文件
        /// </summary>
        [XmlIgnore()]
        public int GreenGain
        {
            get
            {
                // Six bits, 11–6 of BlueFirstReg2, range 0 to 63. RedGain and BlueGain share this
                // register, so each setter rewrites only its own bit range.
                int value = UShortOperation.GetBitsValue(BlueFirstReg2, 11, 6);
                return (ushort)value;
            }
            set
            {
                BlueFirstReg2 = UShortOperation.SetBitsValue(BlueFirstReg2, 11, 6, (ushort)value);
            }
        }

        /// <summary>
        /// 蓝色电流增益
        /// 此属性用于扩展bit，不保存到xml文件
        /// </summary>]
        [XmlIgnore()]
        public int BlueGain
        {
            get
            {
                int value = UShortOperation.GetBitsValue(BlueFirstReg2, 5, 0);
                return (ushort)value;
            }
            set
            {
                BlueFirstReg2 = UShortOperation.SetBitsValue(BlueFirstReg2, 5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// VRed电流增益
        /// 此属性用于扩展bit，不保存到xml文件
        /// </summary>]
        [XmlIgnore()]
        public int VRedGain
        {
            // Unlike the other gains, this is a plain stored value and is not placed in any
            // register.
            get;
            set;
        }

        /// <summary>
        /// 发送当前增益前要不要回读第二组寄存器
        /// </summary>
        [XmlIgnore()]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // Signals that group two is read back before a gain write. GetCurrentGainSendCmds
            // sends all 8 bytes of the group, including the non-gain bits such as BlackoutMode and
            // DormancyEn.
            get { return true; }
        }

        #region 增益设置

        /// <summary>
        /// 增益"【2】16mA不限流调节等级表.xlsx" 总共64个增益阶梯；
        /// </summary>
        private int _gainMappingScale = 0;

        /// <summary>
        /// 增益
        /// 此属性用于扩展bit，不保存到xml文件
        /// </summary>
        [XmlIgnore()]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        private CurrentGainStepInfo _currentGainStepInfo = null;

        /// <summary>
        /// 电流增益步阶信息类
        /// 此属性用于扩展bit，不保存到xml文件
        /// </summary>
        [XmlIgnore()]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Each read returns a freshly built 64-step table, not the stored field. The setter
            // replaces _currentGainStepInfo, which the gain lookup methods use.
            get
            {
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value; 
            }
        }

        /// <summary>
        /// 创建定制的电流增益，在CPU上部分的3100的需要将它配置为抽象意义上的电流增益，这里的步阶其实就是0-63
        /// 因为它的值可以直接发送到寄存器上，这里实现没有换算，cpu程序会自己换算
        /// 显示侧及定制侧 需要设置为实际电流值
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 64;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping map = new RegistorGainMapping();
                // Register value i maps to gain i/63, so step 0 is 0.0, step 15 is about 0.238 and
                // step 63 is 1.0. Key, step and register value are the same number.
                map.CurrentGain = (float)i / 63;
                map.RegistorValue = i;
                currentGainStepInfo.GainStepMapping.Add(i, map);
            }

            return currentGainStepInfo;
        }
        #endregion

        /// <summary>
        /// 根据阻值计算电流值
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <param name="currentGain">电流增益 实际上是输出级寄存器的值 可以通过查表确定此值</param>
        /// <returns>返回的单位是mA</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;
            // Works out to 14400 × currentGain / resistance, so gain 0.5 at 1000 Ω gives 7.2 mA. A
            // zero resistance gives infinity under float division rather than an exception.
            current = 0.6f * currentGain * 24 * 1E3f / resitanceValue;
            return current;
        }

        /// <summary>
        /// 实际上是获取配置寄存器值，此处用除法，是因为一个锚点对应3种配置方式（414，444，404），直接利用寄存器算出来的电流异常大
        /// 根据阻值和电流计算电流增益
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <param name="current">电流，单位mA</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0;
            // The inverse of GetCurrentFromGain: 7.2 mA at 1000 Ω gives 7.2 × 1000 / 14400 = 0.5.
            currentGain = current * resitanceValue / (0.6f * 24 * 1E3f);
           
            return currentGain;
        }

        /// <summary>
        /// 获取默认电流增益和它对应的寄存器值和电流值
        /// </summary>
        /// <param name="defalutStep">找到的默认电流增益对应的寄存器值</param>
        /// <param name="registorValue">找到的默认增益值对应的寄存器值</param>
        /// <param name="currentGain">找到的默认电流增益值对应的电流增益</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 15 is looked up in the stored table. With the constructor's table that is
            // register value 15 and gain 15/63 ≈ 0.238.
            defalutStep = 15;
            RegistorGainMapping mapping = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        /// <summary>
        /// 按寄存器值查模块当前电流增益值，当寄存器值超了单元的范围时，取最接近
        /// </summary>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="step">找到的按寄存器值映射出的步阶值</param>
        /// <param name="currentGain">电流增益</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Only the upper bound is clamped, so 70 becomes step 63 with gain 1.0. The loop then
            // prefers an exact register-value match; with the default table that gives back the
            // same step for 0 to 63.
            step = registorValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;

            foreach (KeyValuePair<int, RegistorGainMapping> kvp in _currentGainStepInfo.GainStepMapping)
            {
                if (kvp.Value.RegistorValue == registorValue)
                {
                    step = kvp.Key;
                    currentGain = kvp.Value.CurrentGain;
                    break;
                }
            }
        }

        /// <summary>
        /// 获取电流范围最大值，最小值
        /// </summary>
        /// <param name="maxGain">电流最大值</param>
        /// <param name="minGain">电流最小值</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;

            // With no stored table both outputs stay 0. The default table gives a minimum of 0
            // (key 0) and a maximum of 1.0 (key 63).
            if (_currentGainStepInfo != null)
            {
                int total = this._currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[total - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取当前支持寄存器组 -> 现在改成当前驱动支持的寄存器组（以前的概念容易弄混）
        /// </summary>
        /// <returns>当前芯片支持哪些组寄存器发送</returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmds = new List<RegisterCmdInfo>();
            // A single command carries the whole second group. Low address 234 equals
            // SecondRegisterAddr, the same place ToArray writes group two.
            RegisterCmdInfo info = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.SECOND_GROUP,
                RegisterData = this.GetSecondGroupBytes(),
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x0200, LowAddress = 234 }
            };
            cmds.Add(info);
            return cmds;
        }

        /// <summary>
        /// 获取当前支持读回寄存器组
        /// </summary>
        /// <returns>当前芯片支持哪些组寄存器读回</returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {

            List<ScanParamRegisterReadCmd> readCmds = new List<ScanParamRegisterReadCmd>
            {
                new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength = this.SecondDataLen ,
                    Address = new ChipCommonData.RegisterAddress(){HightAddress = 0x07D0 , LowAddress = 234 }
                }
            };
            return null;
        }
    }
}
