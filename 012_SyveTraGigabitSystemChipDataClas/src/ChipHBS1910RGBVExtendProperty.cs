/*
 * Groups four ChipHBS1910ExtendProperty channels (red, green, blue and VRed) into the HBS1910
 * extended property, which is exported through MEF. Each channel's first register words are packed
 * little-endian into an 8-byte group at offset 0x8d of the parameter table, and its second words
 * into another 8-byte group at 0xea. ToArray writes these groups, FromArray reads them back, and
 * GetCurrentGainSendCmds sends the first group as the gain command. The gain helpers share one
 * 128-step table that the constructor builds. In it, register value i maps to the gain fraction
 * i/127.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;

using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof (ChipBaseExtendPropey))]
    public class ChipHBS1910RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor,ICurrentGainChip
    {       
        /// <summary>
        /// Four channels times two bytes. FromArray copies exactly this many bytes for each group.
        /// </summary>
        private const int RegistorDataLen = 8;
        private const int ScannerCMDRegistorStartIndex = 0x2000000;//扫描参数注册表段索引

        /// <summary>
        /// Public fields that CopyTo copies into the target's own instances, so both sides must
        /// still hold non-null objects.
        /// </summary>
        public ChipHBS1910ExtendProperty RedProperty = new ChipHBS1910ExtendProperty();
        public ChipHBS1910ExtendProperty GreenProperty = new ChipHBS1910ExtendProperty();
        public ChipHBS1910ExtendProperty BlueProperty = new ChipHBS1910ExtendProperty();
        public ChipHBS1910ExtendProperty VRedProperty = new ChipHBS1910ExtendProperty();

        public bool IsAdvancedMode
        {
            get
            {
                // True when bit 0 of VRed's first word is set. The setter writes 1 or 0 into that
                // bit only.
                return (UShortOperation.GetBitsValue(this.VRedProperty.RegFirst, 0, 0) > 0 ? true : false);
            }
            set
            {
                this.VRedProperty.RegFirst = UShortOperation.SetBitsValue(this.VRedProperty.RegFirst,
                                                                                                         0, 0, (ushort)(value ? 1 : 0));
            }
        }

        public ChipHBS1910RGBVExtendProperty()
        {
            this.ChipType = SyveTra.GigabitSystem.Common.ChipType.Chip_HBS1910;
            // Fills the table that GetDefaultGain, GetStepCurrentGain and GetGainRange read. Those
            // methods depend on this constructor step.
            this._currentGainStepInfo = this.CreateDefineCurrentGainStepInfo();
        }

        #region IChipExtend 成员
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

        public override bool CopyTo( object obj )
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipHBS1910RGBVExtendProperty))
            {
                return false;
            }

            ChipHBS1910RGBVExtendProperty target = (ChipHBS1910RGBVExtendProperty)obj;

            // The gain setters write into the target channels' words, but the channel CopyTo calls
            // below overwrite those whole words. VRedGain is the only value copied solely here.
            target.RedGain = this.RedGain;
            target.BlueGain = this.BlueGain;
            target.GreenGain = this.GreenGain;
            target.VRedGain = this.VRedGain;

            // The && short-circuits, so after one channel fails the later channels are skipped.
            // Channels already copied stay copied.
            if( this.RedProperty.CopyTo(target.RedProperty) && 
                this.GreenProperty.CopyTo(target.GreenProperty) &&
                this.BlueProperty.CopyTo(target.BlueProperty) &&
                this.VRedProperty.CopyTo(target.VRedProperty) )
            {
                return true;
            }else
            {
                return false;
            }
        }
        #endregion //IChipExtend  成员

        #region ICloneable Members

        public override object Clone()
        {
            ChipHBS1910RGBVExtendProperty target = new ChipHBS1910RGBVExtendProperty();

            if( this.CopyTo( target ) )
            {
                return target;
            }else
            {
                return null;
            }

        }

        #endregion
	
        /// <summary>
        /// Needs a buffer longer than 352 bytes, otherwise it returns false and writes nothing.
        /// Given that length, the first group lands in bytes 141 to 148 and the second in bytes 234
        /// to 241.
        /// </summary>
        public override bool ToArray( SyveTra.GigabitSystem.Common.ScanBoardProperty scanProperty, ref byte[] data )
        {
            if (data != null && data.Length > 352)
            {
                data[35] = 0x0f;

                byte[] firstData = GetFirstGroupBytes();
                if(firstData != null && firstData.Length > 0)
                {
                    Array.Copy(firstData, 0, data, this.FirstRegisterAddr, firstData.Length);
                }

                byte[] secondData = GetSecondGroupBytes();
                if(secondData != null && secondData.Length > 0)
                {
                    Array.Copy(secondData, 0, data, this.SecondRegisterAddr, secondData.Length);
                }

                return true;
            }else
            {
                return false;
            }
        }

        /// <summary>
        /// The table must be exactly MAX_PARAMETER_TABLE_LEN bytes long. A null array throws when
        /// Length is read.
        /// </summary>
        public override bool FromArray( byte[] data, ref SyveTra.GigabitSystem.Common.ScanBoardProperty scanProperty )
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            byte[] subBuffer = null;

            // One buffer serves both groups. This works because FromFirstGroupBytes copies the
            // values out before the second Array.Copy overwrites it.
            subBuffer = new byte[RegistorDataLen];

            Array.Copy(data, this.FirstRegisterAddr, subBuffer, 0, RegistorDataLen);
            FromFirstGroupBytes(subBuffer);

            Array.Copy(data, this.SecondRegisterAddr, subBuffer, 0, RegistorDataLen);
            FromSecondGroupBytes(subBuffer);

            // Stores this object itself, not a clone, so later changes here show through
            // scanProperty.
            scanProperty.ChipPropey = this;
            
            return true;
        }

        #region 第一组寄存器

        [XmlIgnore()]
        public int FirstDataLen
        {
            get { return 8; }
        }

        [XmlIgnore()]
        public int FirstStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        [XmlIgnore()]
        public int FirstRegisterAddr
        {
            get { return 0x8d; }
        }

        public byte[] GetFirstGroupBytes()
        {
            // Each word is split low byte first. For example, RegFirst 0x0107 becomes 0x07 then
            // 0x01.
            byte[] buffer = new byte[] { (byte)this.RedProperty.RegFirst, (byte)(this.RedProperty.RegFirst >> 8),
                                         (byte)this.GreenProperty.RegFirst, (byte)(this.GreenProperty.RegFirst >> 8), 
                                         (byte)this.BlueProperty.RegFirst, (byte)(this.BlueProperty.RegFirst >> 8),
                                         (byte)this.VRedProperty.RegFirst, (byte)(this.VRedProperty.RegFirst >>8) };
            return buffer;
        }
        
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Six bytes are enough for red, green and blue. VRed is read only when exactly 8 bytes
            // arrive, so a 7-byte or longer array leaves it unchanged.
            if (data == null || data.Length < 6)
            {
                return false;
            }

            this.RedProperty.RegFirst = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.RegFirst = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.RegFirst = (ushort)(data[4] + (data[5] << 8));
            if (data.Length == 8)
            {
                this.VRedProperty.RegFirst = (ushort)(data[6] + (data[7] << 8));
            }

            return true;
        }



        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // Always throws. GetCurrentGainSendCmds builds its command directly from
            // GetFirstGroupBytes instead.
            throw new System.NotSupportedException();
        }
        #endregion //第一组寄存器

        #region 第二组寄存器

        [XmlIgnore()]
        public int SecondDataLen
        {
            get { return 8; }
        }

        [XmlIgnore()]
        public int SecondStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        [XmlIgnore()]
        public int SecondRegisterAddr
        {
            get { return 0xea; }
        }

        public byte[] GetSecondGroupBytes()
        {
            byte[] buffer = new byte[] { (byte)this.RedProperty.RegSecond, (byte)(this.RedProperty.RegSecond >> 8), 
                                         (byte)this.GreenProperty.RegSecond, (byte)(this.GreenProperty.RegSecond >> 8),
                                         (byte)this.BlueProperty.RegSecond,(byte)(this.BlueProperty.RegSecond >>8),
                                         (byte)this.VRedProperty.RegSecond,(byte)(this.VRedProperty.RegSecond >> 8)};
            return buffer;
        }
        
        public bool FromSecondGroupBytes(byte[] data)
        {
            // Only null is rejected. Fewer than 6 bytes throws IndexOutOfRangeException, and bytes
            // 6 and 7 are never read.
            if (data == null) 
            {
                return false;
            }

            this.RedProperty.RegSecond = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.RegSecond = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.RegSecond = (ushort)(data[4] + (data[5] << 8));
            // VRed's second word is not taken from the data. It mirrors red's second word.
            this.VRedProperty.RegSecond = this.RedProperty.RegSecond;

            return true;
        }        

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            throw new System.NotSupportedException();
        }

        #endregion //第二组扫描参数寄存器


        /// <summary>
        /// 将芯片特有驱动寄存器的参数值设置为默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Only red, green and blue are reset. VRed keeps its words, including the
            // IsAdvancedMode bit. A first word of 0x07 matches default step 7 in GetDefaultGain.
            RedProperty.RegFirst = 0x07;
            RedProperty.RegSecond = 0xffff;

            GreenProperty.RegFirst = 0x07;
            GreenProperty.RegSecond = 0xff00;

            BlueProperty.RegFirst = 0x07;
            BlueProperty.RegSecond = 0;

        }



        #region ICurrentGainChip Member

        /// <summary>
        /// ICurrentGainChip 红色增益
        /// </summary>
        [XmlIgnore()]
        public int RedGain
        {
            get
            {
                return this.RedProperty.Gain;
            }

            set
            {
                // The cast keeps only the low 16 bits before the Gain setter stores the value in
                // RedProperty's first word.
                this.RedProperty.Gain = (ushort)value;
            }
        }

        /// <summary>
        /// ICurrentGainChip 绿色增益
        /// </summary>
        [XmlIgnore()]
        public int GreenGain
        {
            get
            {
                return this.GreenProperty.Gain;
            }

            set
            {
                this.GreenProperty.Gain = (ushort)value;
            }
        }

        /// <summary>
        /// ICurrentGainChip 蓝色增益
        /// </summary>
        [XmlIgnore()]
        public int BlueGain
        {
            get
            {
                return this.BlueProperty.Gain;
            }

            set
            {
                this.BlueProperty.Gain = (ushort)value;
            }
        }

        /// <summary>
        /// ICurrentGainChip V红色增益
        /// </summary>
        [XmlIgnore()]
        public int VRedGain { get; set; }


        [XmlIgnore()]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Stored and returned only. Nothing in this class reads it.
        /// </summary>
        private Int32 _gainMappingScale = 0;            //增益 电流  的比例  初始化值为0

        [XmlIgnore()]
        public Int32 GainMappingScale
        {
            get { return this._gainMappingScale; }
            set { this._gainMappingScale = value; }
        }

        CurrentGainStepInfo _currentGainStepInfo = null;

        [XmlIgnore()]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Builds a new table on every read. A value assigned through the setter changes
                // only the field that the gain helpers use, not what this getter returns.
                return CreateDefineCurrentGainStepInfo();
            }

            set
            {
                this._currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// 返回芯片定义的CurrentGainStepInfo
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();

            // Step 0 maps to 0.0 and step 127 to 1.0. Step 7 maps to 7/127, about 0.0551.
            currentGainStepInfo.TotalStep = 128;

            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = i;
                mapping.CurrentGain = ((float)i / 127);

                currentGainStepInfo.GainStepMapping.Add(i, mapping);
            }

            return currentGainStepInfo;
        }

        /// <summary>
        /// 根据增益获取电流
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <param name="currentGain">增益</param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // For example, gain 0.5 at resistance 7200 gives about 1.0.
            float Current = 0.0f;
            // This is the inverse of GetGainFromCurrent. A resistance of 0 gives infinity or NaN,
            // since float division does not throw.
            Current = (float)(currentGain * 14400.001f / resitanceValue);

            return Current;
        }


        /// <summary>
        /// 根据电流计算增益
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <param name="currentGain">电流</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float Gain = 0.0f;
            // For example, current 1.0 at resistance 7200 gives about 0.5.
            Gain = current * resitanceValue / 14400.001f;

            return Gain;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0.0f;
            defalutStep = 7;

            // With the constructor's table this yields register value 7 and gain about 0.0551. If
            // the setter has put null into the field, this line throws.
            RegistorGainMapping mapping = this._currentGainStepInfo.GainStepMapping[defalutStep];

            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Register value and step are the same number here. The lookup fails for values
            // outside the table's keys, which run from 0 to 127 by default.
            step = registorValue;
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }


        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;

            // Returns 0 and 0 when the field is null. With the default table the range is 0.0 to
            // 1.0, from keys 0 and TotalStep - 1 = 127.
            if (this._currentGainStepInfo != null)
            {
                int maxIndex = this._currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[maxIndex - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取修改增益的发送命令数据
        /// </summary>
        /// <returns>返回null表示该芯片增益无需发送命令</returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Always returns a list with one command. Its low address 0x8d matches
            // FirstRegisterAddr, and its data is the current first group bytes.
            List<RegisterCmdInfo> listCmdInfos = new List<RegisterCmdInfo>();

            RegisterCmdInfo cmdInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.ScannerCurrentRigister,
                RegisterData = this.GetFirstGroupBytes(),
                Address = new RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0x8d
                },
            };
            listCmdInfos.Add(cmdInfo);

            return listCmdInfos;
        }


        /// <summary>
        /// 读取增益相关寄存器数据命令  HBS1910无需读取寄存器
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Returns null, in line with IsNeedReadRegistorBeforeSendGain being false.
            return null;
        }
        #endregion
    }
}
