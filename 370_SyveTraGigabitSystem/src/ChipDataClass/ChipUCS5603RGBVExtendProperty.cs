/*
 * Holds the UCS5603's four 16-bit first-group registers and an open-channel-check flag. It moves
 * them between a 512-byte extend area, an 8-byte register block, and a gain send command. A
 * 16-step table built in the constructor maps register gain values to current-gain fractions from
 * 0.0625 to 1.0, which the gain and current conversions read. FromArray and ToArray use bit 7 of
 * byte 56 for the flag and eight bytes at offset 0x8D for the registers. GetCurrentGainSendCmds
 * packs the same eight bytes into one command. MEF finds the class through its export as
 * ChipBaseExtendPropey.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipUCS5603RGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, IFirstGroupRegistor
    {
        /// <summary>
        /// 寄存器数据长度
        /// </summary>
        private const int RegistorDataLen = 8;

        private const int ScannerCMDRegistorStartIndex = 0x02000000;
        private bool _isOpenChannelCheck = false;
        /// <summary>
        /// Only stored and returned; nothing in this class reads it.
        /// </summary>
        private int _gainMappingScale = 0;
        #region First Group Registor
        public ushort RedFirstReg { get; set; }
        public ushort GreenFirstReg { get; set; }
        public ushort BlueFirstReg { get; set; }
        public ushort VRedFirstReg { get; set; }

        public bool IsOpenChannelCheck
        {
            get
            {
                return this._isOpenChannelCheck;
            }
            set
            {
                this._isOpenChannelCheck = value;
            }
        }
        #endregion First Group Registor

        //是否使用新解码法
        public override bool IsUseNewModule
        {
            get { return true; }
        }
        private CurrentGainStepInfo _currentGainStepInfo = null;

        public ChipUCS5603RGBVExtendProperty()
        {
            // Building the default table here means CurrentGainStepInfo is non-null after
            // construction unless a caller later sets it to null.
            base.ChipType = ChipType.UCS5603;
            this._currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Copies the four registers and the open-channel flag only. The gain table and
        /// GainMappingScale are not copied. Returns false for null or for an object of another
        /// type.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipUCS5603RGBVExtendProperty))
            {
                return false;
            }
            ChipUCS5603RGBVExtendProperty info = (ChipUCS5603RGBVExtendProperty)obj;
            info.RedFirstReg = this.RedFirstReg;
            info.GreenFirstReg = this.GreenFirstReg;
            info.BlueFirstReg = this.BlueFirstReg;
            info.VRedFirstReg = this.VRedFirstReg;


            // The private field is written directly, which C# allows within the same class.
            info._isOpenChannelCheck = this._isOpenChannelCheck;
            return true;
        }

        public override object Clone()
        {
            // The new instance already has its own default gain table from the constructor; CopyTo
            // then overwrites only the registers and the flag.
            ChipUCS5603RGBVExtendProperty info = new ChipUCS5603RGBVExtendProperty();
            if (CopyTo(info))
            {
                return info;
            }
            return null;
        }

        #region ScannerCmdRegisterInfo

        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int FirstRegisterAddr
        {
            get { return 0x008D; }
        }

        /// <summary>
        /// The first-group command: its bytes to 0x0200:0x008D (FirstRegisterAddr), the one command
        /// the gain send is made of.
        /// </summary>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // Takes the first entry of a freshly built list, so the bytes reflect the register
            // values at the moment of the call.
            return GetCurrentGainSendCmds()[0];
        }

        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 获取第一组寄存器的数据组成的字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Each register is written low byte first. For example, a register holding 0x000F
            // becomes 0x0F, 0x00.
            byte[] tmpBytes = new byte[RegistorDataLen];
            tmpBytes[0] = (byte)this.RedFirstReg;
            tmpBytes[1] = (byte)(this.RedFirstReg >> 8);

            tmpBytes[2] = (byte)this.GreenFirstReg;
            tmpBytes[3] = (byte)(this.GreenFirstReg >> 8);

            tmpBytes[4] = (byte)this.BlueFirstReg;
            tmpBytes[5] = (byte)(this.BlueFirstReg >> 8);

            tmpBytes[6] = (byte)this.RedFirstReg;
            tmpBytes[7] = (byte)(this.RedFirstReg >> 8);
            return tmpBytes;
        }

        /// <summary>
        /// 从一个数组解析到第一组寄存器。数组内容为，RedReg[2] GreenReg[2] BlueReg[2]
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Only the first six bytes are used, low byte first, filling red, green and blue.
            // VRedFirstReg is left unchanged, and any bytes past six are ignored.
            if (data == null || data.Length < 6)
            {
                return false;
            }
            this.RedFirstReg = (ushort)(data[0] + (data[1] << 8));
            this.GreenFirstReg = (ushort)(data[2] + (data[3] << 8));
            this.BlueFirstReg = (ushort)(data[4] + (data[5] << 8));
            return true;
        }
        #endregion ScannerCmdRegisterInfo

        #region ICurrentGainChip 成员
        #region 访问寄存器值方法

        /// <summary>
        /// 读取或设置R
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int RedGain
        {
            get
            {
                // XmlIgnore keeps the gain out of XML serialization, since it lives inside
                // RedFirstReg. The other three gain properties use the same field bounds on their
                // own registers, so a change here must be matched in all four.
                return UShortOperation.GetBitsValue(this.RedFirstReg, 3, 0);
            }
            set
            {
                this.RedFirstReg = UShortOperation.SetBitsValue(this.RedFirstReg, 3, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 读取或设置G
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GreenGain
        {
            get
            {
                return UShortOperation.GetBitsValue(this.GreenFirstReg, 3, 0);
            }
            set
            {
                this.GreenFirstReg = UShortOperation.SetBitsValue(this.GreenFirstReg, 3, 0, (ushort)value);
            }
        }
        /// <summary>
        /// 读取或设置B
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int BlueGain
        {
            get
            {
                return UShortOperation.GetBitsValue(this.BlueFirstReg, 3, 0);
            }
            set
            {
                this.BlueFirstReg = UShortOperation.SetBitsValue(this.BlueFirstReg, 3, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 读取或设置
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int VRedGain
        {
            get
            {
                return UShortOperation.GetBitsValue(this.VRedFirstReg, 3, 0);
            }
            set
            {
                this.VRedFirstReg = UShortOperation.SetBitsValue(this.VRedFirstReg, 3, 0, (ushort)value);
            }
        }
        #endregion 访问寄存器值方法

        [System.Xml.Serialization.XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // Fixed to true. The send from GetCurrentGainSendCmds carries whole register
                // bytes, not only the gain field.
                return true;
            }
        }

        #region 与电流增益映射相关
        [System.Xml.Serialization.XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return this._gainMappingScale;
            }
            set
            {
                this._gainMappingScale = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Returns the table held in the field, which is the default table unless one was set.
                return this._currentGainStepInfo;
            }
            set
            {
                this._currentGainStepInfo = value;
            }
        }
        #endregion
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo info = new CurrentGainStepInfo();
            // Step i maps to register value i and gain (6.25 + i/15 × 93.75)/100. For example, i=0
            // gives 0.0625, i=8 gives (6.25 + 50)/100 = 0.5625, and i=15 gives 1.0.
            info.TotalStep = 16;
            for (int i = 0; i < info.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = (byte)i;
                mapping.CurrentGain = (6.25f + (i / 15.0f) * 93.75f) / 100f;
                info.GainStepMapping.Add(i, mapping);
            }
            return info;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0.0f;
            // This simplifies to 14400 × gain / resistance. For example, gain 1.0 with resistance
            // 2000 gives 7.2. A zero resistance yields float infinity rather than an exception.
            current = 0.6f * currentGain * 24.0f * 1000.0f / resitanceValue;
            return current;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain =  0.0f;
            // This is the inverse of GetCurrentFromGain, but the divisor is 14400.001, so a round
            // trip returns approximately the original gain. For example, 7.2 × 2000 / 14400.001 ≈
            // 0.99999993.
            currentGain = current * resitanceValue / 14400.001f;
            return currentGain;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0.0f;
            // Step 27 is used when the table is large enough; otherwise the last step is used.
            defalutStep = Math.Min(27, this._currentGainStepInfo.TotalStep - 1);
            // With the default 16-step table, defalutStep is Min(27, 15) = 15, which gives
            // register value 15 and gain 1.0.
            RegistorGainMapping mapping = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Integer division: a 16-step table gives scale 1, so step equals the register value.
            // An 8-step table gives scale 2, so register 9 maps to step 4. A table with more than
            // 16 steps gives scale 0 and a DivideByZeroException. Steps past the end are clamped
            // to the last step.
            int gainStepScale = 16 / this._currentGainStepInfo.TotalStep;
            step = registorValue / gainStepScale;
            if (step > (this._currentGainStepInfo.TotalStep - 1))
            {
                step = this._currentGainStepInfo.TotalStep - 1;
            }
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;
            // A null table leaves both outputs at 0. Otherwise they are the first and last steps,
            // 0.0625 and 1.0 by default.
            if (this._currentGainStepInfo != null)
            {
                int totalStep = this._currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmds = new List<RegisterCmdInfo>();

            RegisterCmdInfo cmdInfo = new RegisterCmdInfo();
            cmdInfo.RegisterType = RegisterGroupType.First;
            cmdInfo.RegisterData = this.GetFirstGroupBytes();
            // The low address equals FirstRegisterAddr, the same 0x8D offset that ToArray uses in
            // the extend area.
            cmdInfo.Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x0200, LowAddress = 0x008D };
            cmds.Add(cmdInfo);

            return cmds;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Returns null rather than an empty list.
            return null;
        }
        #endregion

        #region 数组加解密与寄存器赋值方法
        /// <summary>
        /// 从数组中解密Extend区的属性
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 512)
            {
                return false;
            }
            // A set bit 7 means the check is off; ToArray writes the same bit inversely.
            if ((data[56] & 0x80) == 0x80)
            {
                IsOpenChannelCheck = false;
            }
            else
            {
                IsOpenChannelCheck = true;
            }

            byte[] tmpBytes = null;
            tmpBytes = new byte[RegistorDataLen];
            // Copies bytes 141 to 148 (offset 0x8D) of the 512-byte area. FromFirstGroupBytes then
            // uses only the first six of them.
            Array.Copy(data, FirstRegisterAddr, tmpBytes, 0, RegistorDataLen);
            this.FromFirstGroupBytes(tmpBytes);

            return true;
        }

        /// <summary>
        /// 把ExtendRegistor设置到扩展区
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 512)
            {
                return false;
            }
            // Byte 35 is forced to 0x0F on every write, whatever its earlier value.
            data[35] = 0x0F;
            if (IsOpenChannelCheck)
            {
                // Clears bit 7 and keeps the other seven bits of byte 56.
                data[56] = (byte)((data[56] & 0x7F) | 0x00);
            }
            else
            {
                data[56] = (byte)((data[56] & 0x7F) | 0x80);
            }

            byte[] tmpBytes = this.GetFirstGroupBytes();
            if (tmpBytes != null && tmpBytes.Length > 0)
            {
                // Writes the eight register bytes back at offset 0x8D, where FromArray reads them.
                Array.Copy(tmpBytes, 0, data, FirstRegisterAddr, tmpBytes.Length);
            }
            return true;
        }

        public override void SetChipRegisterDefaultValue()
        {
                    // 15 is the highest register value in the default gain table.
                    this.RedFirstReg = 15;
                    this.GreenFirstReg = 15;
                    this.BlueFirstReg = 15;
                    this.VRedFirstReg = 15;
        }
        #endregion
    }
}
