/*
 * Holds the GW6816 register image as eight 16-bit values in RegValue. Indices 0–3 form the first
 * group (colour gains and the advanced-mode bit), and indices 4–7 form the third group (T1H, T0H,
 * CodeCycle). The group methods pack each value low byte first into 8 bytes. FromArray and ToArray
 * move the groups into and out of a buffer of at least 512 bytes, using FirstRegisterAddr and
 * ThirdRegisterAddr as byte offsets. A 64-step table maps gain register values 0..63 to gains
 * 0..1. The gain send command carries only the first group. ChipGW6816ScannerCapability reads
 * CodeCycle from this class.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipGW6816RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, IThirdGroupRegistor, ICurrentGainChip
    {
        #region 接口实现
        public override bool IsUseNewModule
        {
            get { return true; }
        }
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }
        #endregion

        /// <summary>
        /// Eight bytes hold four 16-bit register values per group.
        /// </summary>
        private const int RegistorDataLen = 8;//描述符一、三组寄存器数据长度，为8个字节
        /// <summary>
        /// Only returned by FirstStartIndex. FromArray and ToArray position data with
        /// FirstRegisterAddr instead.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x2000000;//描述符的起始偏移
        private const int REG_LENGTH = 8;//寄存器长度
        
        /// <summary>
        /// Fixed at eight entries: 0–2 red, green and blue gain, 3 VRedGain plus the advanced-mode
        /// bit, 4 T1H, 5 T0H, 6 CodeCycle, and 7 with no property of its own.
        /// </summary>
        public ushort[] RegValue = new ushort[REG_LENGTH];//寄存器存储数据
        #region 构造函数及方法
        public ChipGW6816RGBVExtendProperty()
        {
            ChipType = new ChipType(317, false);

            // The step table is built here so that GetDefaultGain, GetStepCurrentGain and
            // GetGainRange work before anything is assigned through the CurrentGainStepInfo
            // setter.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Copies only the eight register values into the target's existing array. GainMappingScale
        /// and the gain step table are not copied. A clone keeps the default table from its own
        /// constructor.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            // A null argument also fails this type test, so CopyTo returns false instead of
            // throwing.
            if (!(obj is ChipGW6816RGBVExtendProperty))
            {
                return false;
            }

            ChipGW6816RGBVExtendProperty chipObj = (ChipGW6816RGBVExtendProperty)obj;

            Array.Copy(RegValue, chipObj.RegValue, RegValue.Length);
            return true;
        }
        public override object Clone()
        {
            ChipGW6816RGBVExtendProperty chipInfo = new ChipGW6816RGBVExtendProperty();
            // The target is a fresh instance of the same type, so the type test in CopyTo passes
            // and Clone returns the copy.
            if (!this.CopyTo(chipInfo))
            {
                return null;
            }

            return chipInfo;
        }
        #endregion

        #region 数据格式转换
        #region IFirstGroupRegistor
        /// <summary>
        /// 第一组寄存器数据长度
        /// </summary>
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 第一组寄存器数据在描述符的偏移量
        /// </summary>
        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        /// <summary>
        /// 寄存器地址
        /// </summary>
        public int FirstRegisterAddr
        {
            get
            {
                // Used as a byte offset into the 512-byte array in FromArray and ToArray. 0x8D
                // equals 141, the LowAddress used in GetCurrentGainSendCmds.
                return 0x0000008D;
            }
        }

        /// <summary>
        /// 寄存器数据转换成数据帧字节
        /// </summary>
        /// <returns>字节数组</returns>
        public byte[] GetFirstGroupBytes()
        {
            // Each value is written low byte first. For example, RegValue[0] = 0x1234 gives bytes
            // 0x34, 0x12.
            byte[] fDataByte = new byte[RegistorDataLen];
            fDataByte[0] = (byte)RegValue[0];
            fDataByte[1] = (byte)(RegValue[0] >> 8);
            fDataByte[2] = (byte)RegValue[1];
            fDataByte[3] = (byte)(RegValue[1] >> 8);
            fDataByte[4] = (byte)RegValue[2];
            fDataByte[5] = (byte)(RegValue[2] >> 8);
            fDataByte[6] = (byte)RegValue[3];
            fDataByte[7] = (byte)(RegValue[3] >> 8);
            // Byte 6 keeps the upper bits of RegValue[3] and takes the advanced-mode flag in bit 0.
            // Byte 7 still carries the high byte of RegValue[3].
            fDataByte[6] = (byte)((RegValue[3] & 0xFE) | (IsAdvancedMode ? 1 : 0));
            return fDataByte;
        }

        /// <summary>
        /// 寄存器字节转换成数据
        /// </summary>
        /// <param name="data">寄存器字节数据</param>
        /// <returns>true-转换成功，false-失败</returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Needs at least 8 bytes, and any extra bytes are ignored. On failure, RegValue is
            // left unchanged.
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }

            // Rebuilds each value low byte first. For example, data[0] = 0x34 and data[1] = 0x12
            // give 0x1234.
            RegValue[0] = (ushort)(data[0] + (data[1] << 8));
            RegValue[1] = (ushort)(data[2] + (data[3] << 8));
            RegValue[2] = (ushort)(data[4] + (data[5] << 8));
            RegValue[3] = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// 获取第一组寄存器的寄存器命令信息，GetFirstGroupBytes一起使用保证数据较少
        /// </summary>
        /// <returns></returns>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // Always throws, so callers must not use this method with this chip.
            throw new NotSupportedException();
        }

        #endregion

        #region IThirdGroupRegistor
        /// <summary>
        /// 第三组寄存器数据长度
        /// </summary>
        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 第三组寄存器数据在描述符的偏移量
        /// </summary>
        public int ThirdDataStartIndex
        {
            // Returns RegistorDataLen (8), the same value as ThirdDataLen.
            get { return RegistorDataLen; }
        }

        public int ThirdRegisterAddr
        {
            get
            {
                // Used as a byte offset (113) into the 512-byte array by FromArray and ToArray.
                // The group occupies bytes 113–120 there.
                return 0x00000071;
            }
        }

        /// <summary>
        /// 将寄存器数据转换字节数
        /// </summary>
        /// <returns>字节数组</returns>
        public byte[] GetThirdGroupBytes()
        {
            // Uses the same low-byte-first layout as the first group for RegValue[4..7], with no
            // flag bit merged in.
            byte[] dataBytes = new byte[8]{
                (byte)RegValue[4],
                (byte)(RegValue[4] >> 8),
                (byte)RegValue[5],
                (byte)(RegValue[5] >> 8),
                (byte)RegValue[6],
                (byte)(RegValue[6] >> 8),
                (byte)RegValue[7],
                (byte)(RegValue[7] >> 8)
            };
            return dataBytes;
        }

        /// <summary>
        /// 将字节数据转换成寄存器
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <returns>true-转换成功，false-失败</returns>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RegValue[4] = (ushort)(data[0] + (data[1] << 8));
            RegValue[5] = (ushort)(data[2] + (data[3] << 8));
            RegValue[6] = (ushort)(data[4] + (data[5] << 8));
            RegValue[7] = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// 获取第三组寄存器的寄存器命令信息，GetThirdGroupBytes一起使用保证数据较少
        /// </summary>
        /// <returns></returns>
        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            // Always throws, like GetFirstGroupCmdInfo.
            throw new NotSupportedException();
        }
        #endregion
        #endregion

        #region 数组格式转换
        /// <summary>
        /// 从数据数据转换
        /// </summary>
        /// <param name="data">数据数组</param>
        /// <returns>true-转换成功，false-转换失败</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Requires at least 512 bytes. Both groups lie inside that range, at bytes 113–120 and
            // 141–148.
            if (data == null || data.Length < 512)
            {
                return false;
            }

            //第一组数据
            byte[] regData = new byte[RegistorDataLen];
            Array.Copy(data, this.FirstRegisterAddr, regData, 0, RegistorDataLen);
            // The return value is not checked. regData is exactly 8 bytes, so the length test
            // passes.
            FromFirstGroupBytes(regData);

            //第三组数据
            Array.Copy(data, this.ThirdRegisterAddr, regData, 0, RegistorDataLen);
            FromThirdGroupBytes(regData);
            return true;
        }

        /// <summary>
        /// 芯片实参转数据数组
        /// </summary>
        /// <param name="data">数组空间</param>
        /// <returns>true-保存成功，false-保存失败</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Rejects a null or short buffer before writing. Bytes outside the two 8-byte groups
            // are left as the caller supplied them.
            if (data == null || data.Length < 512)
            {
                return false;
            }

            byte[] regData = GetFirstGroupBytes();
            if (regData != null && regData.Length > 0)
            {
                Array.Copy(regData, 0, data, this.FirstRegisterAddr, regData.Length);
            }

            regData = GetThirdGroupBytes();
            if (regData != null && regData.Length > 0)
            {
                Array.Copy(regData, 0, data, this.ThirdRegisterAddr, regData.Length);
            }

            return true;
        }
        #endregion

        #region INotSendConfigCardExtendProperty 成员，标清的属性
        /// <summary>
        /// Gains and the advanced-mode bit start at 0. T1H starts at 75, T0H at 25, CodeCycle at
        /// 136, and RegValue[7] at 0.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RegValue[0] = 0;
            RegValue[1] = 0;
            RegValue[2] = 0;
            RegValue[3] = 0;
            RegValue[4] = 75;
            RegValue[5] = 25;
            RegValue[6] = 136;
            RegValue[7] = 0;
        }
        #region 寄存器公共属性
        /// <summary>
        /// 自动显示辅助
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Tests the bit range 0..0 of RegValue[3]. That bit is also the lowest bit of
                // VRedGain.
                return RegValue[3].GetBitsValue(0, 0) > 0;
            }

            set
            {
                RegValue[3] = RegValue[3].SetBitsValue(0, 0, (ushort)(value ? 1 : 0));
            }
        }
        #endregion


        /// <summary>
        /// 逻辑1高电平持续
        /// </summary>
        public ushort T1H
        {
            get
            {
                // The range 15..0 covers the whole 16-bit word, so T1H is all of RegValue[4].
                return RegValue[4].GetBitsValue(15, 0);
            }
            set
            {
                RegValue[4] = RegValue[4].SetBitsValue(15, 0, value);
            }
        }
        /// <summary>
        /// 逻辑0高电平持续时间
        /// </summary>
        public ushort T0H
        {
            get
            {
                return RegValue[5].GetBitsValue(15, 0);
            }
            set
            {
                RegValue[5] = RegValue[5].SetBitsValue(15, 0, value);
            }
        }
        /// <summary>
        /// 完整码型周期
        /// </summary>
        public ushort CodeCycle
        {
            get
            {
                return RegValue[6].GetBitsValue(15, 0);
            }
            set
            {
                RegValue[6] = RegValue[6].SetBitsValue(15, 0, value);
            }
        }
        public int RedGain
        {
            get
            {
                // Bits 5..0 hold 0..63. This matches the 64 steps built in
                // CreateDefineCurrentGainStepInfo.
                return RegValue[0].GetBitsValue(5, 0);
            }
            set
            {
                RegValue[0] = RegValue[0].SetBitsValue(5, 0, (ushort)value);
            }
        }
        public int GreenGain
        {
            get
            {
                return RegValue[1].GetBitsValue(5, 0);
            }
            set
            {
                RegValue[1] = RegValue[1].SetBitsValue(5, 0, (ushort)value);
            }
        }
        public int BlueGain
        {
            get
            {
                return RegValue[2].GetBitsValue(5, 0);
            }
            set
            {
                RegValue[2] = RegValue[2].SetBitsValue(5, 0, (ushort)value);
            }
        }
        public int VRedGain
        {
            get
            {
                // Shares RegValue[3] bits 5..0 with IsAdvancedMode's bit 0. Writing an odd
                // VRedGain turns advanced mode on, and toggling IsAdvancedMode changes VRedGain by
                // 1.
                return RegValue[3].GetBitsValue(5, 0);
            }
            set
            {
                RegValue[3] = RegValue[3].SetBitsValue(5, 0, (ushort)value);
            }
        }
        #endregion


        #region 接口实现GW6233用到:带有图片的芯片均需实现
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // Always true for this chip.
            get { return true; }
        }

        [XmlIgnore]
        private int _gainMappingScale;
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        /// <summary>
        /// 新增：当前亮度增益步进信息。
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Every read returns a freshly built default table and ignores _currentGainStepInfo.
            // The setter does change the table that GetDefaultGain, GetStepCurrentGain and
            // GetGainRange read.
            get
            {
                //先锁死，直接创建，不允许从xml中读取
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }
        private CurrentGainStepInfo _currentGainStepInfo;

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            #region 寄存器域
            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            stepInfo.TotalStep = 64;
            // With 64 steps, each step adds 1/63. Step 0 maps to 0, step 1 to about 0.0159, and
            // step 63 to 1.0.
            float oneStepGain = 1 / (float)(stepInfo.TotalStep - 1);
            for (int stepIndex = 0; stepIndex < stepInfo.TotalStep; stepIndex++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                gainMapping.RegistorValue = stepIndex;
                gainMapping.CurrentGain = stepIndex * oneStepGain;
                // The key is the step index, which also equals the register value, so a step can
                // be looked up directly by register value.
                stepInfo.GainStepMapping.Add(stepIndex, gainMapping);
            }
            #endregion
            return stepInfo;
        }

        /// <summary>
        /// 驱动IC增益系数在实际寄存器值与实际电流值之间的转换系数。
        /// W=（20+负载-Vled-Vdrop）/I；
        /// 其中：W为驱动芯片的功耗，I为流过LED的电流，负载为LED灯的负载电压，Vled为LED灯的发光电压，Vdrop为驱动芯片的压降。
        /// </summary>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // 0.6 × 24 × 1000 = 14400. For example, a gain of 1 with a resistance of 1000 gives
            // 14400 / 1000 = 14.4.
            float current = 0.6f * currentGain * 24 * 1000 / resitanceValue;
            return current;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Reverses GetCurrentFromGain with a divisor of about 14400. For example, 14.4 × 1000
            // / 14400.001 gives a gain of almost exactly 1.
            float currentGain = current * resitanceValue / 14400.001f;
            return currentGain;
        }
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            // Step 0 of the default table gives register 0 and gain 0. If null has been assigned
            // through the CurrentGainStepInfo setter, this line throws NullReferenceException.
            RegistorGainMapping defalueScaleGain = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = defalueScaleGain.RegistorValue;
            currentGain = defalueScaleGain.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Step and register value are the same number, so the register value must be a key
            // present in the table (0..63 by default).
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // Both outputs stay 0 when no table is set. With the default table, min is 0 and max
            // is 1.
            if (_currentGainStepInfo != null)
            {
                int size = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[size - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 发送亮度增益指令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> registerCmdInfos = new List<RegisterCmdInfo>();

            RegisterCmdInfo cmdInfo = new RegisterCmdInfo();
            cmdInfo.RegisterType = RegisterGroupType.instructionRegisterGroup;
            // Carries the first group's 8 bytes, including the gains and the advanced-mode bit.
            // The third-group timing values are not sent by this command.
            cmdInfo.RegisterData = GetFirstGroupBytes();
            // LowAddress 141 equals FirstRegisterAddr (0x8D).
            cmdInfo.Address = new RegisterAddress() { HightAddress = 512, LowAddress = 141 };
            registerCmdInfos.Add(cmdInfo);

            return registerCmdInfos;
        }

        /// <summary>
        /// 发送完亮度指令再读回的指令集
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Returns null rather than an empty list, so callers must check for null.
            return null;
        }
        #endregion
    }

}
