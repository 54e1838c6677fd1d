using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipSM16380的RGBV的扩展属性类
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public partial class ChipSM16380RGBVExtendProperty : ChipBaseExtendPropey,
        ISpecialGroupRegistor, ICurrentGainChip, IFirstGroupRegistor, ISecondGroupRegistor
    {
        /// <summary>
        /// 寄存器值的长度
        /// </summary>
        private const int RegistorDataLen = 8;

        #region ChipBaseExtendPropey实现

        /// <summary>
        /// 是否使用新模组的参数
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region 独特属性
        /// <summary>
        /// 红相关的参数
        /// </summary>
        public ChipSM16380ExtendProperty RedExtendProperty = new ChipSM16380ExtendProperty();

        /// <summary>
        /// 绿相关的参数
        /// </summary>
        public ChipSM16380ExtendProperty GreenExtendProperty = new ChipSM16380ExtendProperty();

        /// <summary>
        /// 蓝相关的参数
        /// </summary>
        public ChipSM16380ExtendProperty BlueExtendProperty = new ChipSM16380ExtendProperty();

        /// <summary>
        /// 备用红参数
        /// </summary>
        public ChipSM16380ExtendProperty VRedExtendProperty = new ChipSM16380ExtendProperty();

        /// <summary>
        /// 是否是进阶模式
        /// </summary>
        private bool _isAdvancedMode = true;
        public bool IsAdvancedMode
        {
            get
            {
                return _isAdvancedMode;
            }
            set { _isAdvancedMode = value; }
        }

        /// <summary>
        /// 扫描行数：扫描grid
        /// /1：1/1
        /// /2：1/2
        /// /4：1/4
        /// /8：1/8
        /// /16：1/16
        /// /32：1/32
        /// </summary>
        public byte ScanCount
        {
            get
            {
                // ScanCount is stored minus one, so 32 is written as 31 and a raw 31 reads back as
                // 32. Only red is read; the setter writes red, green and blue but never VRed.
                return (byte)(UShortOperation.GetBitsValue(RedExtendProperty.RegisterArray[0], 12, 7) + 1);
            }
            set
            {
                // A value of 0 becomes -1 and is cast to 0xFFFF before it reaches SetBitsValue.
                this.RedExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.RedExtendProperty.RegisterArray[0], 12, 7, (ushort)(value - 1));
                this.GreenExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.GreenExtendProperty.RegisterArray[0], 12, 7, (ushort)(value - 1));
                this.BlueExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(this.BlueExtendProperty.RegisterArray[0], 12, 7, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 倍频次数设置：
        /// 选择数据同相位时钟倍频次数
        /// 0：x16, 当Real_Mux_Config=2/3,且Scan Pre Len>=16时，才能配置为工作倍频
        /// 1：x2
        /// 2：x4
        /// 3：x8
        /// 此功能在关闭Mux Output时有效
        /// </summary>
        public byte MutiRate
        {
            get
            {
                // Register code 0 reads as 16. So does any other code outside 1 to 3.
                return RegValueToMutiRate((byte)UShortOperation.GetBitsValue(RedExtendProperty.RegisterArray[0], 14, 13));
            }
            set
            {
                // Every multiplier is rounded up to a code: 1 or 2 gives code 1, 3 or 4 gives 2,
                // and 5 to 8 gives 3. Anything above 8 gives 0, which means x16. Setting 3
                // therefore reads back as 4, and setting 0 reads back as 2.
                RedExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedExtendProperty.RegisterArray[0], 14, 13, MutiRateToRegValue(value));
                GreenExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenExtendProperty.RegisterArray[0], 14, 13, MutiRateToRegValue(value));
                BlueExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueExtendProperty.RegisterArray[0], 14, 13, MutiRateToRegValue(value));
            }
        }

        /// <summary>
        /// Broken TOLerance Enable (LOD/LSD报警消除控制使能信号，高电平有效）
        /// 1：开启报警消除功能
        /// 为1时，需满足Timing Rst(R0[9])=1，否则会出现误报问题
        /// </summary>
        public bool FailureEliminationEn
        {
            get
            {
                // Only red's register 1 is read. The setter keeps red, green and blue in step, and
                // VRed is left as it is.
                return UShortOperation.GetBitsValue(RedExtendProperty.RegisterArray[1], 11, 11) > 0 ? true : false;
            }
            set
            {
                RedExtendProperty.RegisterArray[1] = UShortOperation.SetBitsValue(RedExtendProperty.RegisterArray[1], 11, 11, (ushort)(value ? 1 : 0));
                GreenExtendProperty.RegisterArray[1] = UShortOperation.SetBitsValue(GreenExtendProperty.RegisterArray[1], 11, 11, (ushort)(value == true ? 1 : 0));
                BlueExtendProperty.RegisterArray[1] = UShortOperation.SetBitsValue(BlueExtendProperty.RegisterArray[1], 11, 11, (ushort)(value == true ? 1 : 0));
            }
        }

        public byte CurrentGainGrade
        {
            get
            {
                // The grade is taken from the low field of FirstRegValue, not from
                // RegisterArray[0] as RedGain is. Grades 1 to 4 map to 48, 32, 16 and 0. Any other
                // raw value reads as grade 0.
                int gain = UShortOperation.GetBitsValue(RedExtendProperty.FirstRegValue, 5, 0);

                int grade = 0;
                if (gain == 48)
                {
                    grade = 1;
                }
                else if (gain == 32)
                {
                    grade = 2;
                }
                else if (gain == 16)
                {
                    grade = 3;
                }
                else if (gain == 0)
                {
                    grade = 4;
                }
                else
                {
                    grade = 0;
                }

                return (byte)grade;
            }
            set
            {
                int gain;
                if (value == 1)
                {
                    gain = 48;
                }
                else if (value == 2)
                {
                    gain = 32;
                }
                else if (value == 3)
                {
                    gain = 16;
                }
                else if (value == 4)
                {
                    gain = 0;
                }
                else
                {
                    // Grade 0 or anything above 4 writes gain 0, so it reads back as grade 4.
                    gain = 0;
                }
                this.RedExtendProperty.FirstRegValue = UShortOperation.SetBitsValue(this.RedExtendProperty.FirstRegValue, 5, 0, (ushort)gain);
                this.GreenExtendProperty.FirstRegValue = UShortOperation.SetBitsValue(this.GreenExtendProperty.FirstRegValue, 5, 0, (ushort)gain);
                this.BlueExtendProperty.FirstRegValue = UShortOperation.SetBitsValue(this.BlueExtendProperty.FirstRegValue, 5, 0, (ushort)gain);
            }
        }

        /// <summary>
        /// Inverse of RegValueToMutiRate, except for inputs that are not 2, 4, 8 or 16.
        /// </summary>
        private byte MutiRateToRegValue(byte mutiRate)
        {
            if (mutiRate <= 2)
            {
                return 1;
            }
            else if (mutiRate <= 4)
            {
                return 2;
            }
            else if (mutiRate <= 8)
            {
                return 3;
            }
            else
            {
                return 0;
            }
        }

        private byte RegValueToMutiRate(byte regValue)
        {
            if (regValue == 3)
            {
                return 8;
            }
            else if (regValue == 2)
            {
                return 4;
            }
            else if (regValue == 1)
            {
                return 2;
            }
            else
            {
                return 16;
            }
        }
        #endregion

        public ChipSM16380RGBVExtendProperty()
        {
            base.ChipType = ChipType.Chip_SM16380;

            // The step table is built once, here. GetDefaultGain and GetStepCurrentGain index into
            // it, so it must not be left null.
            this._currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        #region ChipBaseExtendPropey实现
        /// <summary>
        /// 把本对象的数据，复制到另一个对象去。
        /// obj的数据类型必须是当前芯片的对象，否则转换失败的。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>true:赋值成功，false:赋值失败</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;

            if (obj is ChipSM16380RGBVExtendProperty == false)
                return false;

            ChipSM16380RGBVExtendProperty objDI = obj as ChipSM16380RGBVExtendProperty;
            objDI.IsAdvancedMode = this.IsAdvancedMode;
            // The register fields set here land in the target's arrays first. The per-colour
            // copies below run last, so whatever they carry wins.
            objDI.CurrentGainGrade = this.CurrentGainGrade;
            objDI.ScanCount = this.ScanCount;
            objDI.MutiRate = this.MutiRate;
            objDI.FailureEliminationEn = this.FailureEliminationEn;
            if (this.RedExtendProperty.CopyTo(objDI.RedExtendProperty)
                && this.GreenExtendProperty.CopyTo(objDI.GreenExtendProperty)
                && this.BlueExtendProperty.CopyTo(objDI.BlueExtendProperty)
                && this.VRedExtendProperty.CopyTo(objDI.VRedExtendProperty))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 对象克隆。
        /// </summary>
        /// <returns>成功：返回克隆后的对象，失败返回null</returns>
        public override object Clone()
        {
            ChipSM16380RGBVExtendProperty objReturn = new ChipSM16380RGBVExtendProperty();
            if (CopyTo(objReturn))
            {
                return objReturn;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 把特有属性转换成数组。
        /// </summary>
        /// <param name="scanProperty">输入：芯片的属性。</param>
        /// <param name="data">输出：将要输出给屏幕参数表。</param>
        /// <returns>true:转换成功，false;转换失败。</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if ((data == null) || (data.Length <= 130))
            {
                return false;
            }

            // The writes below reach bytes 35 and 147, then 141 to 148 (0x8D plus 8) and 234 to
            // 241 (0xEA plus 8). The table must therefore hold at least 242 bytes.
            data[35] = 3;

            // Advanced mode uses only bit 0 of byte 147. FromArray reads it back with a mask of 1.
            data[147] = (byte)(IsAdvancedMode == true ? 1 : 0);

            byte[] firstGroupData = this.GetFirstGroupBytes();
            if (firstGroupData != null && firstGroupData.Length > 0)
            {
                Array.Copy(firstGroupData, 0, data, FirstRegisterAddr, firstGroupData.Length);
            }

            byte[] secondGroupData = this.GetSecondGroupBytes();
            if (secondGroupData != null && secondGroupData.Length > 0)
            {
                Array.Copy(secondGroupData, 0, data, SecondRegisterAddr, secondGroupData.Length);
            }

            return true;
        }

        /// <summary>
        /// 从屏幕参数表中抽取参数到本对象中。
        /// 这里data的长度是整个屏幕参数表的长度，其中包括了归属于其他芯片或屏幕的和自己芯片的参数。
        /// 本函数将从中抽取归属于自己芯片的参数，存储到本对象中。成功返回true。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only a full parameter table is accepted. Both register groups are read at fixed
            // offsets, so a shorter table would run past its end.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            if ((data[147] & 1) == 1)
            {
                this._isAdvancedMode = true;
            }
            else
            {
                this._isAdvancedMode = false;
            }

            byte[] firstGroupData = null;
            firstGroupData = new byte[RegistorDataLen];
            // Eight bytes from offset 141 are decoded as little-endian pairs: red, green, blue,
            // then VRed.
            Array.Copy(data, FirstRegisterAddr, firstGroupData, 0, RegistorDataLen);
            FromFirstGroupBytes(firstGroupData);

            byte[] secondGroupData = null;
            secondGroupData = new byte[RegistorDataLen];
            // Eight bytes from offset 234 go into SecondRegValue for each colour.
            Array.Copy(data, SecondRegisterAddr, secondGroupData, 0, RegistorDataLen);
            FromSecondGroupBytes(secondGroupData);

            // On success the scan property ends up holding this instance itself.
            scanProperty.ChipPropey = this;
            return true;
        }
        #endregion

        #region IFirstGroupRegistor 成员

        /// <summary>
        /// 第一序列寄存器长度
        /// </summary>
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 第一序列寄存器对应的索引
        /// </summary>
        public int FirstStartIndex
        {
            get { return 0x02000000; }
        }

        public int FirstRegisterAddr
        {
            get { return 0x008D; }
        }

        /// <summary>
        /// 从第一组寄存器的数据还原对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
                return false;

            // Each pair is little-endian. For example, bytes 0xA0 and 0x7F give 0x7FA0, which is
            // 32672.
            this.RedExtendProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
            this.GreenExtendProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            this.BlueExtendProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            this.VRedExtendProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));

            return true;
        }

        /// <summary>
        /// 获取第一组寄存器数据的二进制数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Before packing, the 15..6 field of each colour's register 0 is copied into its
            // FirstRegValue, while the low 6 gain bits stay as they are. Calling this therefore
            // changes FirstRegValue as a side effect.
            int datetophase = UShortOperation.GetBitsValue(RedExtendProperty.RegisterArray[0], 15, 6);
            RedExtendProperty.FirstRegValue = UShortOperation.SetBitsValue(RedExtendProperty.FirstRegValue, 15, 6, (ushort)datetophase);
            int gpanasw = UShortOperation.GetBitsValue(GreenExtendProperty.RegisterArray[0], 15, 6);
            GreenExtendProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenExtendProperty.FirstRegValue, 15, 6, (ushort)gpanasw);
            int bpanasw = UShortOperation.GetBitsValue(BlueExtendProperty.RegisterArray[0], 15, 6);
            BlueExtendProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueExtendProperty.FirstRegValue, 15, 6, (ushort)bpanasw);
            int vpanasw = UShortOperation.GetBitsValue(VRedExtendProperty.RegisterArray[0], 15, 6);
            VRedExtendProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedExtendProperty.FirstRegValue, 15, 6, (ushort)vpanasw);

            byte[] returnValue = new byte[]
                {
                     (byte)this.RedExtendProperty.FirstRegValue,     (byte)(this.RedExtendProperty.FirstRegValue>>8),      
                          (byte)this.GreenExtendProperty.FirstRegValue,   (byte)(this.GreenExtendProperty.FirstRegValue>>8),      
                          (byte)this.BlueExtendProperty.FirstRegValue,    (byte)(this.BlueExtendProperty.FirstRegValue>>8),      
                          (byte)this.VRedExtendProperty.FirstRegValue,    (byte)(this.VRedExtendProperty.FirstRegValue>>8)      
                };
            // Byte 7 would otherwise be VRed's high byte. It is replaced by red's raw multiplier
            // code, 0 to 3, taken straight from register 0.
            returnValue[7] = (byte)UShortOperation.GetBitsValue(this.RedExtendProperty.RegisterArray[0], 14, 13);
            return returnValue;
        }
        #endregion

        #region ISecondGroupRegistor 成员

        /// <summary>
        /// 第二序列寄存器长度
        /// </summary>
        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 第二序列寄存器对应的索引
        /// </summary>
        public int SecondStartIndex
        {
            get { return 0x00000008; }
        }

        public int SecondRegisterAddr
        {
            get { return 0x00EA; }
        }

        /// <summary>
        /// 获取第二组寄存器数据的二进制数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes()
        {
            // Register 1 of each colour, little-endian, in the order red, green, blue, VRed: 8
            // bytes.
            byte[] returnValue = new byte[]
                {
                     (byte)this.RedExtendProperty.RegisterArray[1],     (byte)(this.RedExtendProperty.RegisterArray[1]>>8),      
                          (byte)this.GreenExtendProperty.RegisterArray[1],   (byte)(this.GreenExtendProperty.RegisterArray[1]>>8),      
                          (byte)this.BlueExtendProperty.RegisterArray[1],    (byte)(this.BlueExtendProperty.RegisterArray[1]>>8),      
                          (byte)this.VRedExtendProperty.RegisterArray[1],    (byte)(this.VRedExtendProperty.RegisterArray[1]>>8),  
                };

            return returnValue;
        }

        /// <summary>
        /// 从第二组寄存器的数据还原对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
                return false;

            this.RedExtendProperty.SecondRegValue = (ushort)(data[0] + (data[1] << 8));
            this.GreenExtendProperty.SecondRegValue = (ushort)(data[2] + (data[3] << 8));
            this.BlueExtendProperty.SecondRegValue = (ushort)(data[4] + (data[5] << 8));
            this.VRedExtendProperty.SecondRegValue = (ushort)(data[6] + (data[7] << 8));

            return true;
        }
        #endregion

        /// <summary>
        /// 描述：获取指定连续序列寄存器数据的二进制数组；
        /// </summary>
        /// <returns></returns>
        public byte[] GetOneGroupBytes(int regGroupIndex)
        {
            // Six bytes cover red, green and blue only. An index at or above REG_LENGTH gets six
            // zero bytes instead of an error.
            byte[] returnValue = new byte[6];

            if (regGroupIndex < ChipSM16380RGBVExtendProperty.REG_LENGTH)
            {
                returnValue = new byte[] 
                {
                      (byte)this.RedExtendProperty.RegisterArray[regGroupIndex],     (byte)(this.RedExtendProperty.RegisterArray[regGroupIndex]>>8),      
                      (byte)this.GreenExtendProperty.RegisterArray[regGroupIndex],   (byte)(this.GreenExtendProperty.RegisterArray[regGroupIndex]>>8),      
                      (byte)this.BlueExtendProperty.RegisterArray[regGroupIndex],    (byte)(this.BlueExtendProperty.RegisterArray[regGroupIndex]>>8)
                };
            }

            return returnValue;
        }

        /// <summary>
        /// 描述：从指定连续序列寄存器的数据还原到对象；
        /// </summary>
        /// <returns></returns>
        public bool FromOneGroupBytes(byte[] data, byte regGroupIndex)
        {
            if (data == null || data.Length < 6)
            {
                return false;
            }

            if (regGroupIndex >= ChipSM16380RGBVExtendProperty.REG_LENGTH)
            {
                return false;
            }

            this.RedExtendProperty.RegisterArray[regGroupIndex] = (ushort)(data[0] + (data[1] << 8));
            this.GreenExtendProperty.RegisterArray[regGroupIndex] = (ushort)(data[2] + (data[3] << 8));
            this.BlueExtendProperty.RegisterArray[regGroupIndex] = (ushort)(data[4] + (data[5] << 8));
            // Only six bytes arrive, so VRed takes a copy of red's value for this register.
            this.VRedExtendProperty.RegisterArray[regGroupIndex] = this.RedExtendProperty.RegisterArray[regGroupIndex];

            return true;
        }

        /// <summary>
        /// 描述：根据电流增益等级获取GAIN
        /// </summary>
        /// <param name="grade"></param>
        /// <returns></returns>
        public byte GetGainFromCurrentGainGrade(byte grade)
        {
            // This matches the CurrentGainGrade setter: grade 4 and any unknown grade both give
            // 0x00.
            if (grade == 1)
            {
                return 0x30;
            }
            else if (grade == 2)
            {
                return 0x20;
            }
            else if (grade == 3)
            {
                return 0x10;
            }
            else
            {
                return 0x00;
            }
        }

        /// <summary>
        /// 描述：获取第一组寄存器数据的二进制数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialOneGroupBytes()
        {
            // Register 0 of all four colours, little-endian, 8 bytes.
            byte[] sendData = new byte[8];
            sendData[0] = (byte)this.RedExtendProperty.RegisterArray[0];
            sendData[1] = (byte)(this.RedExtendProperty.RegisterArray[0] >> 8);
            sendData[2] = (byte)this.GreenExtendProperty.RegisterArray[0];
            sendData[3] = (byte)(this.GreenExtendProperty.RegisterArray[0] >> 8);
            sendData[4] = (byte)this.BlueExtendProperty.RegisterArray[0];
            sendData[5] = (byte)(this.BlueExtendProperty.RegisterArray[0] >> 8);
            sendData[6] = (byte)this.VRedExtendProperty.RegisterArray[0];
            sendData[7] = (byte)(this.VRedExtendProperty.RegisterArray[0] >> 8);

            return sendData;
        }

        /// <summary>
        /// 当点击属性配置窗口默认值按钮时，将该芯片的所有寄存器
        /// 值配置为默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // 8121 is 0x1FB9. Through the accessors above it reads as RedGain 57, which is the
            // default step in GetDefaultGain, ScanCount 64 and MutiRate 16.
            RedExtendProperty.RegisterArray[0] = 8121;
            // Bit 11 is clear here, so FailureEliminationEn reads false after a reset.
            RedExtendProperty.RegisterArray[1] = 0x0003;
            RedExtendProperty.RegisterArray[2] = 4195;
            RedExtendProperty.RegisterArray[3] = 0;
            RedExtendProperty.RegisterArray[4] = 0x0000;
            RedExtendProperty.RegisterArray[5] = 0x0004;
            RedExtendProperty.RegisterArray[6] = 0x0000;

            GreenExtendProperty.RegisterArray[0] = 8121;
            GreenExtendProperty.RegisterArray[1] = 0x0003;
            GreenExtendProperty.RegisterArray[2] = 4163;
            GreenExtendProperty.RegisterArray[3] = 16384;
            GreenExtendProperty.RegisterArray[4] = 0x0000;
            GreenExtendProperty.RegisterArray[5] = 0x0018;
            GreenExtendProperty.RegisterArray[6] = 0x0000;

            BlueExtendProperty.RegisterArray[0] = 8121;
            BlueExtendProperty.RegisterArray[1] = 0x0003;
            BlueExtendProperty.RegisterArray[2] = 3107;
            BlueExtendProperty.RegisterArray[3] = 24576;
            BlueExtendProperty.RegisterArray[4] = 0x0000;
            BlueExtendProperty.RegisterArray[5] = 0x0030;
            BlueExtendProperty.RegisterArray[6] = 0x0000;

            // 32672 is 0x7FA0. Its low field is 0x20, which is 32, so CurrentGainGrade reads 2
            // after a reset.
            RedExtendProperty.FirstRegValue = 32672;
            GreenExtendProperty.FirstRegValue = 32672;
            BlueExtendProperty.FirstRegValue = 32672;
            RedExtendProperty.SecondRegValue = 0x0003;
            GreenExtendProperty.SecondRegValue = 0x0003;
            // VRed is not touched by the reset and keeps its previous registers.
            BlueExtendProperty.SecondRegValue = 0x0003;
        }

        // 寄存器组数
        public static int REG_LENGTH = 7;

        public int SpecialDataLen
        {
            // 7 registers times 8 bytes gives 56 bytes.
            get { return REG_LENGTH * RegistorDataLen; }
        }

        public uint SpecialRegisterAddr
        {
            // The high half 0x1B00 and low half 0x0000 are used as the address in the send and
            // read commands.
            get { return 0x1B000000; }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // Register i occupies bytes i*8 to i*8+7: red, green, blue and VRed, each
            // little-endian. For example, register 2 starts at byte 16.
            byte[] returnValue = new byte[REG_LENGTH * RegistorDataLen];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                returnValue[i * 8 + 0] = (byte)this.RedExtendProperty.RegisterArray[i];
                returnValue[i * 8 + 1] = (byte)(this.RedExtendProperty.RegisterArray[i] >> 8);
                returnValue[i * 8 + 2] = (byte)this.GreenExtendProperty.RegisterArray[i];
                returnValue[i * 8 + 3] = (byte)(this.GreenExtendProperty.RegisterArray[i] >> 8);
                returnValue[i * 8 + 4] = (byte)this.BlueExtendProperty.RegisterArray[i];
                returnValue[i * 8 + 5] = (byte)(this.BlueExtendProperty.RegisterArray[i] >> 8);
                returnValue[i * 8 + 6] = (byte)this.VRedExtendProperty.RegisterArray[i];
                returnValue[i * 8 + 7] = (byte)(this.VRedExtendProperty.RegisterArray[i] >> 8);
            }
            return returnValue;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < REG_LENGTH * RegistorDataLen)
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedExtendProperty.RegisterArray[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                GreenExtendProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueExtendProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                // Bytes 6 and 7 of each group are ignored and VRed is zeroed, so VRedGain reads 0
                // after this call.
                VRedExtendProperty.RegisterArray[i] = 0;
            }

            return true;
        }

        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // The gain field holds 0 to 63, matching the 64 steps in the step table.
                return UShortOperation.GetBitsValue(RedExtendProperty.RegisterArray[0], 5, 0);
            }
            set
            {
                RedExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedExtendProperty.RegisterArray[0], 5, 0, (ushort)value);
            }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return UShortOperation.GetBitsValue(GreenExtendProperty.RegisterArray[0], 5, 0);
            }
            set
            {
                GreenExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenExtendProperty.RegisterArray[0], 5, 0, (ushort)value);
            }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return UShortOperation.GetBitsValue(BlueExtendProperty.RegisterArray[0], 5, 0);
            }
            set
            {
                BlueExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueExtendProperty.RegisterArray[0], 5, 0, (ushort)value);
            }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return UShortOperation.GetBitsValue(VRedExtendProperty.RegisterArray[0], 5, 0);
            }
            set
            {
                VRedExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedExtendProperty.RegisterArray[0], 5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 标识设置亮度时是否要先读取芯片的寄存器值，然后根据读取回来寄存器的值决定其他寄存器的配置
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // This is always true, so callers read the registers back before sending a gain.
                return true;
            }
        }

        /// <summary>
        /// 电流变化系数，用于计算两点校正系数
        /// </summary>
        private int _gainMappingScale = 0;
        [XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }
            set
            {
                this._gainMappingScale = value;
            }
        }

        private CurrentGainStepInfo _currentGainStepInfo = null;

        /// <summary>
        /// 设置亮度的芯片信息
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                return this._currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// There are 64 steps in four bands of 16. The starting gain doubles from band to band:
        /// 0.125, 0.25, 0.5 and 1.0. Each band rises in sixteen equal increments. Step 15 is
        /// 0.2421875, step 57 is 1.5625 and step 63 is 1.9375.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo sm16380StepInfo = new CurrentGainStepInfo();
            sm16380StepInfo.TotalStep = 64;

            for (int i = 0; i < sm16380StepInfo.TotalStep; i++)
            {
                RegistorGainMapping gain = new RegistorGainMapping();
                gain.RegistorValue = (byte)i;

                if (i >= 0 && i < 16)
                {
                    gain.CurrentGain = (12.5f + 12.5f * i / (16)) / 100;
                }
                else if (i >= 16 && i < 32)
                {
                    gain.CurrentGain = (25f + 25 * (float)(i - 16) / (16)) / 100;
                }
                else if (i >= 32 && i < 48)
                {
                    gain.CurrentGain = (50f + 50 * (float)(i - 32) / (16)) / 100;
                }
                else if (i >= 48 && i < 64)
                {
                    gain.CurrentGain = (100f + 100 * (float)(i - 48) / (16)) / 100;
                }
                sm16380StepInfo.GainStepMapping.Add(i, gain);
            }

            return sm16380StepInfo;
        }

        /// <summary>
        /// 根据增益得到输出电流
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <param name="currentGain">增益</param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;
            // This works out to 14400 times the gain divided by the resistance. With a resistance
            // of 1000 and a gain of 1, the result is 14.4. A resistance of 0 gives infinity,
            // because this is float division.
            current = 0.6f * currentGain * 24f * 1000 / resitanceValue;
            return current;
        }

        /// <summary>
        /// 根据电流、电阻值得到增益
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <param name="current">输入电流</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float gain = 0;
            // Inverse of GetCurrentFromGain: current times resistance divided by 14400.
            gain = current * resitanceValue / (0.6f * 24f * 1000);
            return gain;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;

            // Step 57 must exist in the current step table. With the built-in table it gives
            // register value 57 and gain 1.5625.
            defalutStep = 57;
            RegistorGainMapping regGain = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = regGain.RegistorValue;
            currentGain = regGain.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // TotalStep must be from 1 to 64. With 64 steps each register value is one step. With
            // 32 steps, register 45 maps to step 22. Above 64 the integer division gives 0, and
            // the next line throws DivideByZeroException.
            int everyStepValue = 64 / _currentGainStepInfo.TotalStep;
            step = registorValue / everyStepValue;
            // Register values above the table are clamped to the last step.
            if (step > this._currentGainStepInfo.TotalStep - 1)
            {
                step = this._currentGainStepInfo.TotalStep - 1;
            }
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Both results are 0 when no step table is set. With the built-in table they are 0.125
            // and 1.9375.
            maxGain = 0;
            minGain = 0;
            if (this._currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        #region 获取设置亮度的发送和回读数据

        /// <summary>
        /// 获取发送包的数据
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> registerCmds = new List<RegisterCmdInfo>
            {
                new RegisterCmdInfo
                { 
                     // The whole 56-byte special group goes in one command, at the address given
                     // by SpecialRegisterAddr.
                     Address = new SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress{ HightAddress = 0x1B00, LowAddress = 0x0000},
                     RegisterData = GetSpecialGroupBytes(),
                     RegisterType = RegisterGroupType.Correction
                }
            };

            return registerCmds;
        }

        /// <summary>
        /// 获取回读包的数据
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> readRegisterCmds = new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                { 
                   ReadParamDataLength = SpecialDataLen,
                   Address = new SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress{ HightAddress = 0x1B00, LowAddress = 0x0000}
                }
            };

            return null;
        }
        #endregion
    }

#if CHIPSM16380EXTENDPROPERTY_COPY
    // A shorter repeat of ChipSM16380ExtendProperty (ChipSM16380ExtendProperty.cs is the built copy).
    /// <summary>
    /// 芯片SM16380Extend配置
    /// </summary>
    public class ChipSM16380ExtendProperty : IChipExtendRegister
    {
        public ushort[] RegisterArray { get; set; }

        public ushort FirstRegValue { get; set; }

        public ushort SecondRegValue { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSM16380ExtendProperty()
        {
            // The array length comes from REG_LENGTH at construction time. FirstRegValue and
            // SecondRegValue start at 0 until they are set or read in.
            this.RegisterArray = new ushort[ChipSM16380RGBVExtendProperty.REG_LENGTH];
            this.RegisterArray[0] = 8913;
            this.RegisterArray[1] = 0x0003;
            this.RegisterArray[2] = 4195;
            this.RegisterArray[3] = 0;
            this.RegisterArray[4] = 0x0000;
            this.RegisterArray[5] = 0x0004;
            this.RegisterArray[6] = 0x0000;
        }

        /// <summary>
        /// 对象赋值
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            ChipSM16380ExtendProperty objDI = obj as ChipSM16380ExtendProperty;
            objDI.RegisterArray = this.RegisterArray;
            return true;
        }
    }
#endif
}
