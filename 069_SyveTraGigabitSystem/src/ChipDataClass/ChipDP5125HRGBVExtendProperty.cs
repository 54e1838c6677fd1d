/*
 * Keeps the DP5125H configuration as four 16-bit channel registers (red, green, blue and VRed) and
 * converts them to and from the forms the system sends and reads back. GetSpecialGroupBytes packs
 * the registers low byte first into an 8-byte group, which GetCurrentGainSendCmds sends as one
 * multi-chip command; FromSpecialGroupBytes unpacks the same layout. The advanced-mode and
 * double-chip flags live at bit positions 0 and 1 of the VRed register. ToArray and FromArray
 * additionally mirror the double-chip flag through byte 245 of the parameter table. Gains are
 * translated through a 64-step table that the constructor builds.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 驱动IC-DP5125H的配置信息
    /// </summary>
    [NeedReflect]
    public class ChipDP5125HRGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor
    {
        /// <summary>
        /// Two bytes for each of the four channel registers. SpecialDataLen and
        /// FromSpecialGroupBytes depend on this matching the layout of GetSpecialGroupBytes.
        /// </summary>
        private const int RegistorDataLen = 8;
        public const int REG_LENGTH = 1;                // 寄存器占用的byte数
        /// <summary>
        /// Backing value for GainMappingScale. Nothing in this class assigns it, so it stays 0
        /// until a caller does.
        /// </summary>
        private int _gainMappingScale;                      // 增益在工具中的倍率值
        private CurrentGainStepInfo _currentGainStepInfo;   //步进
        /// <summary>
        /// 假设新规范在新工具上实现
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
            get
            {
                return 0;
            }
        }
        
        /// <summary>
        /// 高级模式,只在RGB芯片上有效
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // 高级模式为0时关闭
                if (0 >= this.VRedProperty.FirstRegValue.GetBitsValue(0, 0))
                    return false;
                return true;
            }
            // Writing this flag changes VRedProperty.FirstRegValue, so it travels with the VRed
            // register through group bytes, copies and clones.
            set
            {
                this.VRedProperty.FirstRegValue = this.VRedProperty.FirstRegValue.SetBitsValue(0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 是否双芯片驱动
        /// </summary>
        public bool IsDoubleChip
        {
            get
            {
                // Uses the same VRed register as IsAdvancedMode, at the next bit position.
                // FromArray sets it from the parameter table.
                return this.VRedProperty.FirstRegValue.GetBitsValue(1, 1) > 0;
            }
            set
            {
                this.VRedProperty.FirstRegValue = this.VRedProperty.FirstRegValue.SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 红色的配置信息
        /// </summary>
        public ChipDP5125HExtendProperty RedProperty = new ChipDP5125HExtendProperty();
        /// <summary>
        /// 绿色的配置信息
        /// </summary>
        public ChipDP5125HExtendProperty GreenProperty = new ChipDP5125HExtendProperty();
        /// <summary>
        /// 蓝色的配置信息
        /// </summary>
        public ChipDP5125HExtendProperty BlueProperty = new ChipDP5125HExtendProperty();
        /// <summary>
        /// 红右的配置信息
        /// </summary>
        public ChipDP5125HExtendProperty VRedProperty = new ChipDP5125HExtendProperty();

        #region construct
        public ChipDP5125HRGBVExtendProperty()
        {
            this.ChipType = new ChipType(ChipType.Chip_DP5125H);   
            // Building the default table here gives CurrentGainStepInfo, GetDefaultGain,
            // GetStepCurrentGain and GetGainRange data from the start.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }
        #endregion

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipDP5125HRGBVExtendProperty))
            {
                return false;
            }

            ChipDP5125HRGBVExtendProperty retChipEx = (ChipDP5125HRGBVExtendProperty)obj;
            retChipEx.IsAdvancedMode = this.IsAdvancedMode;
            // The channel copies run in order joined by &&, so the first failing copy stops the
            // rest and the method returns false. The VRed copy also carries the advanced-mode and
            // double-chip bits, because both live in that register.
            if (this.RedProperty.CopyTo(retChipEx.RedProperty)
                && this.GreenProperty.CopyTo(retChipEx.GreenProperty)
                && this.BlueProperty.CopyTo(retChipEx.BlueProperty)
                && this.VRedProperty.CopyTo(retChipEx.VRedProperty))
            {
                return true;
            }

            return false;
        }

        public override object Clone()
        {
            ChipDP5125HRGBVExtendProperty newObj = new ChipDP5125HRGBVExtendProperty();
            if (this.CopyTo(newObj))
            {
                return newObj;
            }

            return null;
        }

        /// <summary>
        /// 转换数据为回读数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanProperty">箱体属性</param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // 单双芯片选择
            if (data == null || data.Length <= 130)
                return false;

            // Byte 35 is reset to 0 on every call, before the double-chip marker is written.
            data[35] = 0;// 强制初始值为0
            // A value of 0x55 at byte 245 marks double-chip mode and 0 marks single-chip; byte 246
            // is cleared in both cases. FromArray reads the same marker back.
            if (IsDoubleChip)
            {
                data[245] = 0x55;
                data[246] = 0;
            }
            else
            {
                data[245] = 0;
                data[246] = 0;
            }

            this.GetSpecialGroupBytes();
            if (data == null || data.Length < 120)
            {
                return false;
            }

            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only a table of exactly MAX_PARAMETER_TABLE_LEN bytes is accepted. Any other length
            // returns false and leaves the flag untouched.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            // Only the exact value 0x55 sets double-chip mode; any other byte clears it.
            if (data[245] == 0x55)
            {
                IsDoubleChip = true;
            }
            else
            {
                IsDoubleChip = false;
            }
            return true;
        }

        #region 多个芯片的寄存器同时操作接口
        public int SpecialDataLen
        {
            get
            {
                // 回读时的大小
                return RegistorDataLen;
            }
        }

        public uint SpecialRegisterAddr
        {
            // 多组通道的寄存器起始地址
            get
            {
                return 0x1B000000;
            }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // Each register is written low byte first: red in bytes 0–1, green in 2–3, blue in 4–5
            // and VRed in 6–7. For example, a red value of 0x0123 gives byte 0 = 0x23 and byte 1 =
            // 0x01.
            byte[] byteData = new byte[8];
            byteData[0] = (byte)this.RedProperty.FirstRegValue;
            byteData[1] = (byte)(this.RedProperty.FirstRegValue >> 8);
            byteData[2] = (byte)this.GreenProperty.FirstRegValue;
            byteData[3] = (byte)(this.GreenProperty.FirstRegValue >> 8);
            byteData[4] = (byte)this.BlueProperty.FirstRegValue;
            byteData[5] = (byte)(this.BlueProperty.FirstRegValue >> 8);
            byteData[6] = (byte)this.VRedProperty.FirstRegValue;
            byteData[7] = (byte)(this.VRedProperty.FirstRegValue >> 8);
 
            return byteData;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // 回读时的大小
            if (null == data || data.Length < RegistorDataLen)
            {
                return false;
            }

            // Rebuilds each register from its low/high byte pair, the inverse of
            // GetSpecialGroupBytes, so the pair 0x23, 0x01 becomes 0x0123.
            this.RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            this.VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }
        #endregion
        /// <summary>
        /// 从器件数据手册上读取出的寄存器默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // 以下为参考值，厂家的推荐设定值
            this.RedProperty.FirstRegValue = 0x0000;          // 红色
            this.GreenProperty.FirstRegValue = 0x0000;         // 绿色
            this.BlueProperty.FirstRegValue = 0x0000;         // 蓝色
            // Zeroing VRed also turns off advanced mode and double-chip mode, because both are
            // bits of this register.
            this.VRedProperty.FirstRegValue = 0x0000;         // 红色
        }

        /// <summary>
        /// 红色的电流增益设定
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            // The gain properties are views over each channel's register field. The channel fields
            // hold the actual state, which is why these views are left out of XML.
            get
            {
                return this.RedProperty.CurrentGain;
            }
            set
            {
                this.RedProperty.CurrentGain = (ushort)value;
            }
        }

        /// <summary>
        /// 绿色的电流增益设定
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return this.GreenProperty.CurrentGain;
            }
            set
            {
                this.GreenProperty.CurrentGain = (ushort)value;
            }
        }

        /// <summary>
        /// 蓝色的电流增益设定
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return this.BlueProperty.CurrentGain;
            }
            set
            {
                this.BlueProperty.CurrentGain = (ushort)value;
            }
        }

        /// <summary>
        /// 红右的电流增益设定
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return this.VRedProperty.CurrentGain;
            }
            set
            {
                this.VRedProperty.CurrentGain = (ushort)value;
            }
        }

        /// <summary>
        /// 修改电流增益之前是否需要读取寄存器
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // Always true. The gain command sends each channel's whole register, not just its gain
            // bits.
            get { return true; }
        }

        /// <summary>
        /// 电流增益值在工具中的倍率
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        /// <summary>
        /// 电流增益步均信息
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Returns the stored table. The constructor builds the default one, and the
                // setter may replace it.
                return _currentGainStepInfo;
            }

            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// 根据默认步均，来创建增益步均信息表
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo retGainMapping = new CurrentGainStepInfo();
            // TotalStep drives the loop over steps 0 to 63, and the register value stored for each
            // step equals the step number.
            retGainMapping.TotalStep = 64;
            for (int i = 0; i < retGainMapping.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                // The table has two linear segments. Steps 0–31 start at 0.125 (12.5 / 100) and
                // rise by 0.0117 per step to about 0.4877 at step 31. Steps 32–63 start at 0.508
                // and rise by 0.04615 per step, reaching about 1.9387 at step 63.
                if (i <= 31)
                {
                    gainMapping.RegistorValue = i;
                    gainMapping.CurrentGain = (12.5f + (i * 1.17f)) / 100;
                    retGainMapping.GainStepMapping.Add(i, gainMapping);
                }
                else
                {
                    gainMapping.RegistorValue = i;
                    gainMapping.CurrentGain = (50.8f + ((i - 32) * 4.615f)) / 100;
                    retGainMapping.GainStepMapping.Add(i, gainMapping);
                }
            }
            retGainMapping.TotalStep = 64;
            return retGainMapping;
        }
        
        /// <summary>
        /// 根据电阻和增益值计算出电流值
        /// </summary>
        /// <param name="resitanceValue">电阻</param>
        /// <param name="currentGain">增益</param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Gain is multiplied by 0.6 × 24 × 1000 = 14400 and divided by the resistance, so gain
            // 1.0 with resistance 1000 gives 14.4. A zero resistance yields infinity or NaN rather
            // than an error.
            return 0.6f * currentGain * 24f * 1000f / resitanceValue;
        }

        /// <summary>
        /// 根据电阻和电流值计算出增益
        /// </summary>
        /// <param name="resitanceValue">电阻</param>
        /// <param name="current">电流</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain: 14.4 × 1000 / 14400 = 1.0.
            return current * resitanceValue / (0.6f * 24 * 1000);
        }

        /// <summary>
        /// 拿到缺省步均值
        /// </summary>
        /// <param name="defalutStep">第几步</param>
        /// <param name="registorValue">缺省寄存器值</param>
        /// <param name="currentGain">缺省步均对应的电流增益</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 43 falls in the upper segment, so in the default table its gain is (50.8 + 11 ×
            // 4.615) / 100 ≈ 1.0157. Any table assigned through the setter needs a key 43.
            defalutStep = 43;// 缺省值为43
            RegistorGainMapping gainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }

        /// <summary>
        /// 根据实际的寄存器算出离工具中最近的步均
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain">当前寄存器值在工具中对应的电流增益</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // 步数即寄存器值
            step = registorValue;

            // No nearest-step search takes place; the register value is used directly as the key.
            // Only values that have an entry, 0 to 63 in the default table, can be looked up.
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // Both outputs stay 0 if the table has been set to null. Otherwise the first and last
            // steps are read, giving about 0.125 and 1.9387 for the default table.
            if (null != _currentGainStepInfo)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep-1].CurrentGain;
            }
        }
        #region ISpecialGroupRegistor 成员
        /// <summary>
        /// 得到电流增益发送命令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> retCmdInfoList = new List<RegisterCmdInfo>();
            RegisterCmdInfo sendCmd = new RegisterCmdInfo();
            // A single command carries all four registers as one multi-chip group at high address
            // 0x200 and low address 0x8D, using the 8-byte layout of GetSpecialGroupBytes.
            sendCmd.RegisterType = RegisterGroupType.MultiChipGroup;
            sendCmd.RegisterData = this.GetSpecialGroupBytes();
            sendCmd.Address = new RegisterAddress() { HightAddress = 0x200, LowAddress = 0x8D };
            retCmdInfoList.Add(sendCmd);
           
            return retCmdInfoList;
        }

        /// <summary>
        /// 得到电流读取命令
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Returns null rather than an empty list, so callers must check for null before using
            // the result.
            return null;
        }
        #endregion
    }
}
