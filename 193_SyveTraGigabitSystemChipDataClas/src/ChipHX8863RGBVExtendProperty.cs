/*
 * Holds one chip's register state as four per-channel objects (Red, Green, Blue, VRed) and turns
 * it into the byte blocks and register commands used elsewhere, and back. Settings such as
 * ScanType, GrayDepth, SubField, M, N and P are read from bit fields of RedProperty's registers.
 * Their setters write the same bits into Red, Green and Blue, so those three agree only while
 * changes go through these setters. GetSpecialGroupBytes and FromSpecialGroupBytes pack eleven
 * 16-bit registers plus one extra register per channel into a 776-byte block, with the first-group
 * words at its end. ToArray and FromArray place and read the first-group words at offset 141 of a
 * parameter table. A 214-entry gain table built in the constructor backs the current-gain lookups,
 * and the point-detect methods return fixed lists of write and read commands.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Each channel keeps 16-bit words in RegisterArray indexes 0 to 10, RegisterAddOneArray slot 0
    /// and FirstRegValue, and these are the only register parts this class touches. VRedProperty is
    /// written by IsAdvancedMode, IsAdvancedsMode and OpenDetection, and by the loaders and CopyTo,
    /// but never by the RGB settings.
    /// </summary>
    [NeedReflectAttribute]
    public class ChipHX8863RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip,
        ISupportPointDetect, IFirstGroupRegistor
    {
        /// <summary>
        /// Bytes per register slot in the special block: one little-endian word each for Red,
        /// Green, Blue and VRed, so register i starts at byte i * 8.
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// Number of RegisterArray entries, indexes 0 to 10, that the special-block serializers
        /// loop over; SetChipRegisterDefaultValue fills the same eleven.
        /// </summary>
        public readonly int REG_LENGTH = 11;
        public ChipHX8863ExtendProperty RedProperty = new ChipHX8863ExtendProperty();
        public ChipHX8863ExtendProperty GreenProperty = new ChipHX8863ExtendProperty();
        public ChipHX8863ExtendProperty BlueProperty = new ChipHX8863ExtendProperty();
        public ChipHX8863ExtendProperty VRedProperty = new ChipHX8863ExtendProperty();
        /// <summary>
        /// The initial 64 matches what ScanType decodes from the default register 0 value 0x00ff:
        /// bits 5..0 are 63, plus one.
        /// </summary>
        private byte _scanType = 64;

        public ChipHX8863RGBVExtendProperty()
        {
            ChipType = new ChipType(284, false);
            // GetDefaultGain, GetStepCurrentGain and GetGainRange read this table directly, so it
            // has to be built here before any of them runs.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            PointDetectParameter = new PointDetectParameter()
            {
                DetectType = DetectPointType.SeparatedPoint,
                IsUseThreshold = false, Threshold = ThresholdType.Grade_High, ThresholdGradeCount = 0,
                ConfigGroupType = RegisterGroupType.SecondReg,
                IsNeedConfigRegister = true
            };
            IsNeedConfigureReg = true;
        }

        /// <summary>
        /// 是否需要配置寄存器
        /// </summary>
        public bool IsNeedConfigureReg { get; set; }

        #region Extended property

        /// <summary>
        /// ScanType runs 1 to 64 and is stored as ScanType - 1 in bits 5..0 of register 0.
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            // Reads the register bits of Red, so it follows registers loaded by
            // FromSpecialGroupBytes or SetChipRegisterDefaultValue.
            get { return (byte)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 5, 0) + 1); }
            set
            {
                _scanType = value;
                // The & 0x3f keeps six bits, so 64 is stored as 63 and reads back as 64. A value
                // of 0 wraps to 63 as well, and 65 becomes 0 and reads back as 1.
                byte registorValue = (byte)((_scanType - 1) & 0x3f);
                // Only Red, Green and Blue are updated; VRed's register 0 is left alone because
                // its low bits hold IsAdvancedMode and IsAdvancedsMode.
                RedProperty.RegisterArray[0] =
                    UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 5, 0, registorValue);
                GreenProperty.RegisterArray[0] =
                    UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 5, 0, registorValue);
                BlueProperty.RegisterArray[0] =
                    UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 5, 0, registorValue);
            }
        }

        /// <summary>
        /// Bit 0 of VRedProperty's register 0, a word that ScanType and GrayDepth never write.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return (UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 0, 0) > 0);
            }

            set
            {
                VRedProperty.RegisterArray[0] =
                    UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Bit 1 of the same VRed register 0 word, next to IsAdvancedMode's bit 0.
        /// </summary>
        public bool IsAdvancedsMode
        {
            get
            {
                return (UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 1, 1) > 0);
            }

            set
            {
                VRedProperty.RegisterArray[0] =
                    UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Bits 3..2 of register 4 hold a power-of-two exponent, so field values 0 to 3 read as 1,
        /// 2, 4 or 8. With the default register value 0x040e the field is 3, so SubField reads 8.
        /// </summary>
        public byte SubField
        {
            get
            {
                return (byte) (Math.Pow(2, (byte) UShortOperation.GetBitsValue(RedProperty.RegisterArray[4], 3, 2)));
            }

            set
            {
                byte registorValue;
                // Any value other than 1, 2 or 4 maps to field 3. So 8 round-trips, but 3 or 16
                // also store 3 and read back as 8.
                if (value == 1) registorValue = 0;
                else if
                    (value == 2) registorValue = 1;
                else if
                    (value == 4) registorValue = 2;
                else
                    registorValue = 3;
                    
                RedProperty.RegisterArray[4] =
                    UShortOperation.SetBitsValue(RedProperty.RegisterArray[4], 3, 2, registorValue);
                GreenProperty.RegisterArray[4] =
                    UShortOperation.SetBitsValue(GreenProperty.RegisterArray[4], 3, 2, registorValue);
                BlueProperty.RegisterArray[4] =
                    UShortOperation.SetBitsValue(BlueProperty.RegisterArray[4], 3, 2, registorValue);
                }
        }

        /// <summary>
        /// Bits 7..6 of register 0 hold 16 - GrayDepth, so field 0 to 3 reads as 16 down to 13. The
        /// default 0x00ff has field 3 there, which gives 13.
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                byte registorValue = (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 7, 6);
                return (byte)(16 - registorValue);


            }

            set
            {
                byte temp = value;
                // Clamping keeps the stored field in 0 to 3: 20 is stored as 16 and 10 as 13.
                if (temp < 13)
                    temp = 13;
                if (temp > 16)
                    temp = 16;

                // Because & binds after -, the field is (3 - (temp - 13)) & 3, which equals 16 -
                // temp. For example, 14 stores 2 and reads back as 14.
                RedProperty.RegisterArray[0] =
                    UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 7, 6, (byte)(3 - (temp - 13) & 0x3));
                GreenProperty.RegisterArray[0] =
                    UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 7, 6, (byte)(3 - (temp - 13) & 0x3));
                BlueProperty.RegisterArray[0] =
                    UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 7, 6, (byte)(3 - (temp - 13) & 0x3));
            }
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Size of the block that GetSpecialGroupBytes builds and FromSpecialGroupBytes requires.
        /// GetCurrentGainSendCmds sends it using the 0x1B00/0x0000 halves of SpecialRegisterAddr.
        /// </summary>
        public int SpecialDataLen { get { return 776;}}
      public uint SpecialRegisterAddr { get { return 0x1B000000;} }



        #region 判点相关
       /// <summary>
       /// The getter reads bit 1 of Red's extra register, but the setter also writes bit 2 of
       /// VRed's register 4, so the getter reflects only the RGB side. The default extra value
       /// 0x0C00 has bit 1 clear, so it reads false.
       /// </summary>
       public bool OpenDetection
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.RegisterAddOneArray[0], 1, 1) == 1;             
            }
            set
            {
                VRedProperty.RegisterArray[4] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[4], 2, 2, (UInt16)(value ? 1 : 0));
                RedProperty.RegisterAddOneArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterAddOneArray[0],1,1,(UInt16)(value?1:0));
                GreenProperty.RegisterAddOneArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterAddOneArray[0], 1, 1, (UInt16)(value ? 1 : 0));
                BlueProperty.RegisterAddOneArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterAddOneArray[0], 1, 1, (UInt16)(value ? 1 : 0));
            }
        }

       /// <summary>
       /// Bits 7..6 of register 8 as a power-of-two exponent, encoded like SubField. The default
       /// 0x0852 has 01 there, so M reads 2.
       /// </summary>
       public byte M
       {
           get
           {
               return (byte)(Math.Pow(2, (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[8], 7, 6)));

           }

           set
           {
               byte registorValue;
               // As with SubField, values other than 1, 2 or 4 store field 3 and read back as 8.
               if (value == 1) registorValue = 0;
               else if
                   (value == 2) registorValue = 1;
               else if
                   (value == 4) registorValue = 2;
               else
                   registorValue = 3;

               RedProperty.RegisterArray[8] =
                   UShortOperation.SetBitsValue(RedProperty.RegisterArray[8], 7, 6, registorValue);
               GreenProperty.RegisterArray[8] =
                   UShortOperation.SetBitsValue(GreenProperty.RegisterArray[8], 7, 6, registorValue);
               BlueProperty.RegisterArray[8] =
                   UShortOperation.SetBitsValue(BlueProperty.RegisterArray[8], 7, 6, registorValue);
           }
       }

       /// <summary>
       /// Bits 5..4 of register 8, with the same encoding as M. In 0x0852 they are 01, so N reads
       /// 2.
       /// </summary>
       public byte N
       {
           get
           {
               return (byte)(Math.Pow(2, (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[8], 5, 4)));

           }

           set
           {
               byte registorValue;
               if (value == 1) registorValue = 0;
               else if
                   (value == 2) registorValue = 1;
               else if
                   (value == 4) registorValue = 2;
               else
                   registorValue = 3;

               RedProperty.RegisterArray[8] =
                   UShortOperation.SetBitsValue(RedProperty.RegisterArray[8], 5, 4, registorValue);
               GreenProperty.RegisterArray[8] =
                   UShortOperation.SetBitsValue(GreenProperty.RegisterArray[8], 5, 4, registorValue);
               BlueProperty.RegisterArray[8] =
                   UShortOperation.SetBitsValue(BlueProperty.RegisterArray[8], 5, 4, registorValue);
           }
       }

       /// <summary>
       /// Bits 3..1 of register 8 hold P - 9, giving 9 to 16; 0x0852 has 001 there, so P reads 10.
       /// M, N and P share register 8 in the disjoint ranges 7..6, 5..4 and 3..1.
       /// </summary>
       public byte P
       {
           get
           {
               return (byte)(9 + (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[8], 3, 1));

           }

           set
           {
               RedProperty.RegisterArray[8] =
                   UShortOperation.SetBitsValue(RedProperty.RegisterArray[8], 3, 1, (ushort)(value - 9));
               GreenProperty.RegisterArray[8] =
                   UShortOperation.SetBitsValue(GreenProperty.RegisterArray[8], 3, 1, (ushort)(value - 9));
               BlueProperty.RegisterArray[8] =
                   UShortOperation.SetBitsValue(BlueProperty.RegisterArray[8], 3, 1, (ushort)(value - 9));
           }
       }
        #endregion

        #region 基类重写
        /// <summary>
        /// Copies the settings through the target's setters first, then copies the four channel
        /// objects. IsNeedConfigureReg, PointDetectParameter, GainMappingScale and the stored gain
        /// table are not assigned here.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null) return false;
            if (!(obj is ChipHX8863RGBVExtendProperty)) return false;

            ChipHX8863RGBVExtendProperty chipProperty = (ChipHX8863RGBVExtendProperty) obj;
            chipProperty.GrayDepth = GrayDepth;
            // ScanType goes through its setter, which also writes the target's _scanType.
            chipProperty.ScanType = ScanType;
            chipProperty.P = P;
            chipProperty.M = M;
            chipProperty.N = N;
            chipProperty.SubField = SubField;

            // The && chain stops at the first channel whose CopyTo fails, so later channels stay
            // uncopied and the method returns false.
            if (RedProperty.CopyTo(chipProperty.RedProperty) && GreenProperty.CopyTo(chipProperty.GreenProperty) &&
                BlueProperty.CopyTo(chipProperty.BlueProperty) && VRedProperty.CopyTo(chipProperty.VRedProperty))
                return true;
            else return false;
        }

        /// <summary>
        /// Starts from a constructor-default instance and returns null, not a partial copy, when
        /// CopyTo reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipHX8863RGBVExtendProperty chipProperty = new ChipHX8863RGBVExtendProperty();
            if (CopyTo(chipProperty)) return chipProperty;
            return null;
        }

        /// <summary>
        /// Writes fixed constants at set offsets of the parameter table, the subfield count from
        /// scanProperty at 59, and then the first-group words. A null array or one shorter than 120
        /// returns false before anything is written. No other channel registers are placed here.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 120) return false;
            //总屏数
            data[35] = 35;
            //扫描数
            data[59] = (byte)scanProperty.SubFields;

            //DATA0
            data[141] = 0xf0;
            data[142] = 0xf2;
            data[143] = 0xf0;
            data[144] = 0xf2;
            data[145] = 0xf0;
            data[146] = 0xf2;
            data[147] = 0x3c;
            data[148] = 0x00;

            //DATA1
            data[113] = 0xe0;
            data[114] = 0x00;
            data[115] = 0xe0;
            data[116] = 0x00;
            data[117] = 0xe0;
            data[118] = 0x00;

            //DATA2
            data[234] = 0x08;
            data[235] = 0xf3;
            data[236] = 0x08;
            data[237] = 0xf3;
            data[238] = 0x08;
            data[239] = 0xf3;

            //DATA4 - DATA6
            data[245] = 0x00;
            data[246] = 0xf3;
            data[247] = 0x00;
            data[248] = 0xf3;
            data[249] = 0x00;
            data[250] = 0xf3;

            //DATA16
            data[344] = 0x00;
            data[345] = 0xf2;
             data[346] = 0x00;
            data[347] = 0xf2;
            data[348] = 0x00;
            data[349] = 0xf2;

            //DATA43
            data[425] = 0x05;

            //关于第0组的参数设置
            byte[] firstArray = GetFirstGroupBytes();
            if (firstArray != null && firstArray.Length > 0)
            {
                // This copy runs after the DATA0 bytes, so offsets 141 to 148 end up holding the
                // eight first-group bytes (Red, Green, Blue and VRed FirstRegValue, low byte
                // first), not the constants above.
                Array.Copy(firstArray, 0, data, FirstRegisterAddr, firstArray.Length);
            }

            return true;
        }

        /// <summary>
        /// Reads back only the first-group words: the eight bytes at FirstRegisterAddr (141) go
        /// through FromFirstGroupBytes, which inverts what ToArray copied there. scanProperty is
        /// not changed.
        /// </summary>
        public override bool FromArray(byte[] data, ref SyveTra.GigabitSystem.Common.ScanBoardProperty scanProperty)
        {
            #region 验证
            // The table must be exactly MAX_PARAMETER_TABLE_LEN bytes long, not merely long
            // enough.
            if (!MaxValueInfo.MAX_PARAMETER_TABLE_LEN.Equals(data.Length))
            {
                return false;
            }
            #endregion

            #region HX8863 并没有将第0组参数放到第43帧内，而是独立出来了，故在此将其取出来，以便正确的解析屏体参数
            byte[] firstRegisterData = new byte[8];
            Array.Copy(data, FirstRegisterAddr, firstRegisterData, 0, firstRegisterData.Length);
          
          if(!this.FromFirstGroupBytes(firstRegisterData))
          {
              return false;
          }
            #endregion   
          
          return true;
        }

        /// <summary>
        /// 设置寄存器默认值
        /// 
        /// 在创建新屏体时，客户端需要设置默认参数，不能由readme里面的默认值初始化，因为readme里面的初值不对8863也就不对
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // The high byte of each default equals its register index, from 0x00 for register 0 up
            // to 0x0A for register 10. Decoded through the properties, these give ScanType 64,
            // GrayDepth 13, SubField 8, M 2, N 2 and P 10. VRedProperty is not set.
            RedProperty.RegisterArray[0] = 0x00ff;
            GreenProperty.RegisterArray[0] = 0x00ff;
            BlueProperty.RegisterArray[0] = 0x00ff;

            RedProperty.RegisterArray[1] = 0x0185;
            GreenProperty.RegisterArray[1] = 0x0185;
            BlueProperty.RegisterArray[1] = 0x0185;

            RedProperty.RegisterArray[2] = 0x02bf;
            GreenProperty.RegisterArray[2] = 0x02bf;
            BlueProperty.RegisterArray[2] = 0x02bf;

            RedProperty.RegisterArray[3] = 0x03a0;
            GreenProperty.RegisterArray[3] = 0x03a0;
            BlueProperty.RegisterArray[3] = 0x03a0;

            RedProperty.RegisterArray[4] = 0x040e;
            GreenProperty.RegisterArray[4] = 0x040e;
            BlueProperty.RegisterArray[4] = 0x040e;

            RedProperty.RegisterArray[5] = 0x05ae;
            GreenProperty.RegisterArray[5] = 0x05ae;
            BlueProperty.RegisterArray[5] = 0x05ae;

            RedProperty.RegisterArray[6] = 0x062d;
            GreenProperty.RegisterArray[6] = 0x062d;
            BlueProperty.RegisterArray[6] = 0x062d;

            RedProperty.RegisterArray[7] = 0x070C;
            GreenProperty.RegisterArray[7] = 0x070C;
            BlueProperty.RegisterArray[7] = 0x070C;

            RedProperty.RegisterArray[8] = 0x0852;
            GreenProperty.RegisterArray[8] = 0x0852;
            BlueProperty.RegisterArray[8] = 0x0852;

            RedProperty.RegisterArray[9] = 0x0901;
            GreenProperty.RegisterArray[9] = 0x0901;
            BlueProperty.RegisterArray[9] = 0x0901;

            RedProperty.RegisterArray[10] = 0x0A10;
            GreenProperty.RegisterArray[10] = 0x0A10;
            BlueProperty.RegisterArray[10] = 0x0A10;
           // 570 is 0x023A, which GetFirstGroupBytes emits as 0x3A then 0x02. That is the same
           // pair the first point-detect command writes at 0x1B00/0x300.
           RedProperty.FirstRegValue =570;
            GreenProperty.FirstRegValue =570;
            BlueProperty.FirstRegValue =570;

            //添加2004-2005寄存器
            RedProperty.RegisterAddOneArray[0] = 0x0C00;
            // The extra-register default 0x0C00 has bit 1 clear, so OpenDetection reads false
            // after defaults are applied.
            GreenProperty.RegisterAddOneArray[0] = 0x0C00;
            BlueProperty.RegisterAddOneArray[0] = 0x0C00;

        }
        #endregion
        #region ISpecialGroupRegistor
        /// <summary>
        /// The layout is as follows: bytes 0 to 87 hold registers 0 to 10 at eight bytes each, 88
        /// to 95 the extra register, 96 to 767 stay zero, and 768 to 775 hold the first-group
        /// bytes. For example, Red register 8 at 0x0852 lands at bytes 64 and 65 as 0x52, 0x08.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            //MIO静态数据及RGBV屏体参数，重命名后，修改内容暂认为ＯＫ
            byte[] bytesArray = new Byte[776];

            for (int i = 0; i <  REG_LENGTH; i++)
            {
                bytesArray[i * RegistorDataLen] = (byte)((RedProperty.RegisterArray[i]));
                bytesArray[i * RegistorDataLen + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);
                bytesArray[i * RegistorDataLen + 2] = (byte)((GreenProperty.RegisterArray[i]));
                bytesArray[i * RegistorDataLen + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
                bytesArray[i * RegistorDataLen + 4] = (byte)((BlueProperty.RegisterArray[i]));
                bytesArray[i * RegistorDataLen + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
                bytesArray[i * RegistorDataLen + 6] = (byte)((VRedProperty.RegisterArray[i]));
                bytesArray[i * RegistorDataLen + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }
            
            // 11 * 8 = 88 (0x58) is the slot right after register 10, and the low address the
            // third point-detect command writes.
            bytesArray[11 * 8] = (byte)RedProperty.RegisterAddOneArray[0];
            bytesArray[11 * 8 + 1] = (byte)(RedProperty.RegisterAddOneArray[0] >> 8);
            bytesArray[11 * 8 + 2] = (byte)GreenProperty.RegisterAddOneArray[0];
            bytesArray[11 * 8 + 3] = (byte)(GreenProperty.RegisterAddOneArray[0] >> 8);
            bytesArray[11 * 8 + 4] = (byte)BlueProperty.RegisterAddOneArray[0];
            bytesArray[11 * 8 + 5] = (byte)(BlueProperty.RegisterAddOneArray[0] >> 8);
            bytesArray[11 * 8 + 6] = (byte)VRedProperty.RegisterAddOneArray[0];
            bytesArray[11 * 8 + 7] = (byte)(VRedProperty.RegisterAddOneArray[0] >> 8);

            byte[] firstBytesArray = GetFirstGroupBytes();
            for (int i = 0; i < firstBytesArray.Length; i++)
            {
                // 768 is 0x300, the low address the first point-detect command writes.
                bytesArray[768 + i] = firstBytesArray[i];
           }

            return bytesArray;
        }

        /// <summary>
        /// Inverts GetSpecialGroupBytes for bytes 0 to 95 only. Bytes 768 to 775 are not read, so
        /// FirstRegValue has to be loaded through FromFirstGroupBytes. Arrays shorter than 776
        /// return false with nothing changed.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 776) return false;
            for (int i = 0; i <  REG_LENGTH; i++)
            {
                // << binds tighter than |, so each pair is read low byte first: 0x52, 0x08 gives
                // 0x0852.
                RedProperty.RegisterArray[i] = (UInt16)(data[i * 8] | data[i * 8 + 1] << 8);
                GreenProperty.RegisterArray[i] = (UInt16)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                BlueProperty.RegisterArray[i] = (UInt16)(data[i * 8 + 4] | data[i * 8 + 5] << 8);
                VRedProperty.RegisterArray[i] = (UInt16)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }
            RedProperty.RegisterAddOneArray[0] = (UInt16)(data[11 * 8] | data[11 * 8 + 1] << 8);
            GreenProperty.RegisterAddOneArray[0] = (UInt16)(data[11 * 8 + 2] | data[11* 8 + 3] << 8);
            BlueProperty.RegisterAddOneArray[0] = (UInt16)(data[11 * 8 + 4] | data[11 * 8 + 5] << 8);
            VRedProperty.RegisterAddOneArray[0] = (UInt16)(data[11 * 8 + 6] | data[11 * 8 + 7] << 8);
            return true;
        }
        #endregion

        #region ICurrentGainChip
        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.CurrentGain; }
            // The (byte) cast keeps only the low eight bits in the default unchecked context, so
            // 300 is stored as 44; the other gain setters behave the same way.
            set { RedProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set { VRedProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain { get { return true; }}

        int _gainMappingScale = 0;
        [XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }
            set
            {
                _gainMappingScale = value;
            }
        }
       
        CurrentGainStepInfo _currentGainStepInfo = null;

        /// <summary>
        /// The getter builds a fresh table on every call. The setter stores into
        /// _currentGainStepInfo, which is the table GetDefaultGain, GetStepCurrentGain and
        /// GetGainRange read.
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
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
        /// Maps step keys to register values and gain factors, with key and register value always
        /// equal. The loop runs i from 0 to 255 and adds only 214 entries.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();

            currentGainStepInfo.TotalStep = 256;

            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                // Keys 0 to 127 use a step of 0.0052, so key 127 gives 0.6604.
                if (i <= 127)
                {
                    gainMapping.RegistorValue = i;
                    gainMapping.CurrentGain = i*0.0052f;
                    currentGainStepInfo.GainStepMapping.Add(i, gainMapping);
                   
                }
                else if (i - 128 >= 42)
                {
                    // Values of i from 128 to 169 are skipped. From 170 on, key and register value
                    // are i - 42, so keys run 128 to 213, and the gain is (i - 127) * 0.0156. i =
                    // 170 gives 0.6708, just above key 127, and i = 255 gives 1.9968.
                    gainMapping.RegistorValue = i - 42;
                    gainMapping.CurrentGain = ((i - 128 + 1) * 0.0156f);
                    currentGainStepInfo.GainStepMapping.Add(i - 42, gainMapping);
                }
            }
            // 128 + 86 entries were added, so TotalStep drops from the loop bound 256 to the 214
            // contiguous keys 0 to 213 that GetGainRange indexes.
            currentGainStepInfo.TotalStep = 214;

            return currentGainStepInfo;
        }

        /// <summary>
        /// Computes current = 14400 * gain / resistance, so gain 0.5 with resistance 3600 gives 2.
        /// The arithmetic is float, so zero resistance yields infinity (NaN for zero gain) instead
        /// of throwing.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0.0f;

            current = 0.6f * currentGain * 24 * 1000 / (resitanceValue);
            return current;
        }

        /// <summary>
        /// Inverts GetCurrentFromGain: a current of 2 at resistance 3600 gives back 0.5.
        /// </summary>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0.0f;

            currentGain = (current * resitanceValue) / (0.6f * 24 * 1000);
            return currentGain;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 149 falls in the upper range (i = 191), so registorValue is 149 and currentGain
            // is 64 * 0.0156 = 0.9984. The method reads the stored table, so a table assigned
            // through CurrentGainStepInfo changes the result.
            defalutStep = 149;
            RegistorGainMapping registorMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = registorMapping.RegistorValue;
            currentGain = registorMapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // registorValue is first used as a key, so it must be one. The loop then looks for a
            // matching RegistorValue, which in the built table is that same entry; it finds a
            // different key only in a table assigned through CurrentGainStepInfo.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            foreach (KeyValuePair<int, RegistorGainMapping> item in _currentGainStepInfo.GainStepMapping)
            {
                if (item.Value.RegistorValue == registorValue)
                {
                    step = item.Key;
                    currentGain = item.Value.CurrentGain;
                    break;
                }
            }
        }

        /// <summary>
        /// Treats TotalStep - 1 as the last key, relying on keys running contiguously from 0. With
        /// the built table, minGain is 0 and maxGain is 1.9968; both stay 0 when no table is
        /// stored.
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                int count = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[count - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmdList = new List<RegisterCmdInfo>();
            // A single command sends the whole 776-byte special block, so every register and the
            // first-group words go out together with any gain change.
            RegisterCmdInfo cmdInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.SpecialReg,
                RegisterData = GetSpecialGroupBytes(),
                Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0000 }
            };
            cmdList.Add(cmdInfo);
            return cmdList;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Returns null rather than an empty list.
            return null;
        }
        #endregion

        #region IFirstGroupRegistor
        public int FirstDataLen {get { return 8; }}

        /// <summary>
        /// The high half, 0x0200, is the HightAddress of the FirstReg, ThirdReg and FiveReg
        /// point-detect commands.
        /// </summary>
        public int FirstStartIndex { get { return 0x02000000; }}

        /// <summary>
        /// Offset of the first-group bytes in the parameter table used by ToArray and FromArray.
        /// 141 is 0x8D, the low address of the FirstReg point-detect command.
        /// </summary>
        public int FirstRegisterAddr { get { return 141; } } 

        public bool FromFirstGroupBytes(byte[] data)
        {
            // Reads four little-endian words in Red, Green, Blue, VRed order. Bytes beyond 8 are
            // ignored, and shorter arrays return false without changing anything.
            if (data == null || data.Length < 8) return false;
            RedProperty.FirstRegValue = (UInt16)(data[0 ] | data[0 + 1] << 8);
            GreenProperty.FirstRegValue = (UInt16)(data[2 ] | data[2 + 1] << 8);
             BlueProperty.FirstRegValue = (UInt16)(data[4] | data[4 + 1] << 8);
            VRedProperty.FirstRegValue = (UInt16)(data[6] | data[6 + 1] << 8);

            return true;
        }

        public byte[] GetFirstGroupBytes()
        {
            // Mirrors FromFirstGroupBytes, so a FirstRegValue of 570 becomes 0x3A, 0x02 in each
            // channel's pair.
            byte[] bytesArray = new byte[]
            {
                (byte)(RedProperty.FirstRegValue),(byte)(RedProperty.FirstRegValue >> 8),
                (byte)(GreenProperty.FirstRegValue),(byte)(GreenProperty.FirstRegValue >> 8),
                (byte)(BlueProperty.FirstRegValue),(byte)(BlueProperty.FirstRegValue >> 8),
                (byte)(VRedProperty.FirstRegValue),(byte)(VRedProperty.FirstRegValue >> 8)
            };
            return bytesArray;
        }
        public byte[] GetAddNewGroupBytes()
        {
            // Uses the same eight-byte layout as bytes 88 to 95 of the special block.
            byte[] bytesArray = new byte[]
		{
                (byte)(RedProperty.RegisterAddOneArray[0]),(byte)(RedProperty.RegisterAddOneArray[0] >> 8),
                (byte )(GreenProperty.RegisterAddOneArray[0]),(byte)(GreenProperty.RegisterAddOneArray[0] >> 8),
                (byte )(BlueProperty.RegisterAddOneArray[0]),(byte)(BlueProperty.RegisterAddOneArray[0] >> 8),
                (byte)(VRedProperty.RegisterAddOneArray[0]),(byte)(VRedProperty.RegisterAddOneArray[0] >> 8)
		};
            return bytesArray;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // Throws on every call, so interface callers cannot get a first-group command from
            // this chip.
            throw new NotSupportedException();
        }
        #endregion

        #region ISupportPointDetect 成员

        //红色额定电流
        public int ErrRedGain
        {
            get { return RedProperty.ErrorCurrentGain; }
            // The (ushort) cast keeps the low 16 bits in the default unchecked context, so
            // negative inputs wrap; the green and blue setters do the same.
            set { RedProperty.ErrorCurrentGain = (ushort)value; }
        }
        //绿色额定电流
        public int ErrGreenGain
        {
            get { return GreenProperty.ErrorCurrentGain; }
            set { GreenProperty.ErrorCurrentGain = (ushort)value; }
        }
        //蓝色额定电流
        public int ErrBlueGain
        {
            get { return BlueProperty.ErrorCurrentGain; }
            set { BlueProperty.ErrorCurrentGain = (ushort)value; }
        }
        /// <summary>
        /// 保存选中的判点参数类型
        /// </summary>
        public PointDetectParameter PointDetectParameter { get; set; }

        /// <summary>
        /// Every command carries eight bytes: the same word for Red, Green and Blue, and zero for
        /// VRed. Low addresses 0x300 and 0x58 are special-block offsets 768 and 88, the first-group
        /// and extra-register slots. 0x8D, 0xEA and 0xF5 equal the parameter-table offsets 141, 234
        /// and 245 that ToArray also writes.
        /// </summary>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            // The third command ORs 4 into the low byte of Red's extra register. With the default
            // 0x0C00 this gives 0x04, so its word is 0x0C04, the same as the second command's.
            List<RegisterCmdInfo> list = new List<RegisterCmdInfo>()
                                             {
                                                 new RegisterCmdInfo()
                                                     {
                                                         Address =
                                                             new RegisterAddress()
                                                                 {HightAddress = 0x1B00, LowAddress = 0x300},
                                                         RegisterData = GetPointDetectRegData(0x02, 0x3A),
                                                         RegisterType = RegisterGroupType.SpecialReg
                                                     },
                                                 new RegisterCmdInfo()
                                                     {
                                                         Address =
                                                             new RegisterAddress()
                                                                 {HightAddress = 0x1B00, LowAddress = 0x308},
                                                         RegisterData = GetPointDetectRegData(0x0C, 0x04),
                                                         RegisterType = RegisterGroupType.SpecialReg
                                                     },
                                                 new RegisterCmdInfo()
                                                     {
                                                         Address =
                                                             new RegisterAddress()
                                                                 {HightAddress = 0x1B00, LowAddress = 0x58},
                                                         RegisterData =
                                                             GetPointDetectRegData(0x0C,
                                                                                   (byte)
                                                                                   (RedProperty.RegisterAddOneArray[0] |
                                                                                    4)),
                                                         RegisterType = RegisterGroupType.SpecialReg
                                                     },
                                                 new RegisterCmdInfo()
                                                     {
                                                         Address =
                                                             new RegisterAddress()
                                                                 {HightAddress = 0x200, LowAddress = 0x8D},
                                                         RegisterData = GetPointDetectRegData(0x00, 0xE0),
                                                         RegisterType = RegisterGroupType.FirstReg
                                                     },
                                                 new RegisterCmdInfo()
                                                     {
                                                         Address =
                                                             new RegisterAddress()
                                                                 {HightAddress = 0x200, LowAddress = 0xEA},
                                                         RegisterData = GetPointDetectRegData(0x00, 0xE1),
                                                         RegisterType = RegisterGroupType.ThirdReg
                                                     },
                                                 new RegisterCmdInfo()
                                                     {
                                                         Address =
                                                             new RegisterAddress()
                                                                 {HightAddress = 0x200, LowAddress = 0xF5},
                                                         RegisterData = GetPointDetectRegData(0x02, 0x0C),
                                                         RegisterType = RegisterGroupType.FiveReg
                                                     }
                                             };
            return list;
        }

        private byte[] GetPointDetectRegData(byte high, byte low)
        {
            // Fills bytes 0 to 5 as three low/high pairs, while bytes 6 and 7, the VRed word, stay
            // zero. For example, (0x02, 0x3A) yields 3A 02 3A 02 3A 02 00 00.
            byte[] data = new byte[8];
            for (int i = 0; i < 6; i += 2)
            {
                data[i] = low;
                data[i + 1] = high;
            }

            return data;
        }



        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            // Five eight-byte reads at the same addresses as the first five write commands. The
            // FiveReg address 0x200/0xF5 is written by GetPointDetectRegistorCmdInfo but not read
            // here.
            List<ScanParamRegisterReadCmd> list = new List<ScanParamRegisterReadCmd>()
                                                      {
                                                          new ScanParamRegisterReadCmd()
                                                              {
                                                                  ReadParamDataLength = 8,
                                                                  Address =
                                                                      new Common.RegisterAddress()
                                                                          {HightAddress = 0x1B00, LowAddress = 0x300},
                                                                  RegisterType = RegisterGroupType.SpecialReg
                                                              },
                                                          new ScanParamRegisterReadCmd()
                                                              {
                                                                  ReadParamDataLength = 8,
                                                                  Address =
                                                                      new Common.RegisterAddress()
                                                                          {HightAddress = 0x1B00, LowAddress = 0x308},
                                                                  RegisterType = RegisterGroupType.SpecialReg
                                                              },
                                                          new ScanParamRegisterReadCmd()
                                                              {
                                                                  ReadParamDataLength = 8,
                                                                  Address =
                                                                      new Common.RegisterAddress()
                                                                          {HightAddress = 0x1B00, LowAddress = 0x58},
                                                                  RegisterType = RegisterGroupType.SpecialReg
                                                              },
                                                          new ScanParamRegisterReadCmd()
                                                              {
                                                                  ReadParamDataLength = 8,
                                                                  Address =
                                                                      new Common.RegisterAddress()
                                                                          {HightAddress = 0x200, LowAddress = 0x8D},
                                                                  RegisterType = RegisterGroupType.FirstReg
                                                              },
                                                          new ScanParamRegisterReadCmd()
                                                              {
                                                                  ReadParamDataLength = 8,
                                                                  Address =
                                                                      new Common.RegisterAddress()
                                                                          {HightAddress = 0x200, LowAddress = 0xEA},
                                                                  RegisterType = RegisterGroupType.ThirdReg
                                                              }
                                                      };
            return list;
        }


        #endregion
    }
}
