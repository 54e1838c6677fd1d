/*
 * Holds the register image of one LED driver chip type as an array of 341 48-bit registers, and
 * exposes the chip's tuning fields as properties that read and write bit ranges inside those
 * registers. The array is the one shared state: the field properties, GetSpecialGroupBytes and
 * FromSpecialGroupBytes, the point-detect commands and CopyTo all go through it, so a property
 * write changes what the next byte export sends. ToArray and FromArray move a few scalar settings
 * between this object and a fixed-layout parameter table: config register count, advanced mode,
 * chip number and gamma maximum. The constructor does not call SetChipRegisterDefaultValue, so a
 * new instance starts with every register at zero.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{

    /// <summary>
    /// Exported to MEF under the base type ChipBaseExtendPropey, so a composition container
    /// importing that contract can find this chip's property set. It also implements the special
    /// register group and point detection interfaces.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipXM10480GRGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ISupportPointDetect
    {
        /// <summary>
        /// Number of registers in the special group. Each register is 48 bits wide and travels as 6
        /// bytes, so the group image is 341 * 6 = 2046 bytes.
        /// </summary>
        private static readonly int REG_GROUPNUM = 341;
        /// <summary>
        /// One ulong per register, and only bits 0 to 47 survive conversion to bytes. As a public
        /// field it is written by XmlSerializer, while most bit-field properties below carry
        /// [XmlIgnore] and are read back out of it. The fixed indexes and the 341-step loops expect
        /// an array of at least REG_GROUPNUM entries.
        /// </summary>
        public ulong[]  RegisterArray = new ulong[REG_GROUPNUM];
        private   PointDetectParameter _pointDetectParameter;
        /// <summary>
        /// Default count sent by ToArray: 16 encodes as byte 39 = 16 and byte 40 = 0.
        /// </summary>
        private int _configRegisterNum = 16;

        /// <summary>
        /// Sent as bit 0 of byte 147 of the parameter table.
        /// </summary>
        private bool _isAdvancedMode = true;

        /// <summary>
        /// Sets the chip type and point-detect defaults. The register array stays zero until
        /// SetChipRegisterDefaultValue or FromSpecialGroupBytes fills it.
        /// </summary>
        public ChipXM10480GRGBVExtendProperty()
            : base()
        {
            ChipType = ChipType.Chip_XM10480G;
            // ConfigGroupType names the special register group, the same RegisterGroupType carried
            // by the commands from GetPointDetectRegistorCmdInfo and
            // GetPointDetectRegistorReadCmds.
            _pointDetectParameter = new PointDetectParameter()
            {
                DetectType = DetectPointType.ConsiderFirstPoint,
                IsUseThreshold = false,
                Threshold = ThresholdType.FiveThousandth,
                ThresholdGradeCount = 8,
                ConfigGroupType = RegisterGroupType.SpecialGroupRegister,
                IsNeedConfigRegister = false
            };
            IsNeedConfigureReg = false;
        }

        /// <summary>
        /// Fixed at true for this chip, with no setter.
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        private bool IsNeedConfigureReg { get; set; }

        /// <summary>
        /// Returns the stored instance itself, so a caller that changes its fields changes this
        /// object's settings. CopyTo does not transfer it, so a clone keeps the constructor
        /// defaults.
        /// </summary>
        public PointDetectParameter PointDetectParameter
        {
            get { return _pointDetectParameter; }
            set { _pointDetectParameter = value; }
        }

        /// <summary>
        /// Builds a single write command whose payload is a snapshot of the whole register array,
        /// taken by GetSpecialGroupBytes at call time. Property changes made later need a new call.
        /// The pair 0x1B00/0x0000 is the location SpecialRegisterAddr gives as 0x1B000000.
        /// </summary>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            return new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
            {
                Address = new ChipCommonData.RegisterAddress() {HightAddress = 0x1B00,LowAddress = 0x0000},
                RegisterData = GetSpecialGroupBytes(),
                RegisterType = RegisterGroupType.SpecialGroupRegister
            }};
        }

        /// <summary>
        /// Read counterpart of the write command. It requests SpecialDataLen (2046) bytes from the
        /// same address, and FromSpecialGroupBytes can load them back into the register array. This
        /// command uses the Common.RegisterAddress type, while the write uses
        /// ChipCommonData.RegisterAddress.
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd(){ReadParamDataLength = SpecialDataLen, Address=new Common.RegisterAddress(){HightAddress = 0x1B00,LowAddress = 0x0000},RegisterType=RegisterGroupType.SpecialGroupRegister}
            };
        }
         
        /// <summary>
        /// Creates a fresh instance and fills it through CopyTo. Null comes back only if CopyTo
        /// rejects the target, and its type check accepts an instance of this class.
        /// </summary>
        public override object Clone()
        {
            ChipXM10480GRGBVExtendProperty chipProperty = new ChipXM10480GRGBVExtendProperty();
            if (CopyTo(chipProperty))
                return chipProperty;
            return null;
        }
         
       
        /// <summary>
        /// Copies this object's state into an existing instance of the same class. Null or any
        /// other type returns false and leaves obj unchanged.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;
            if (!(obj is ChipXM10480GRGBVExtendProperty))
                return false;
            ChipXM10480GRGBVExtendProperty propertyObj = (ChipXM10480GRGBVExtendProperty)obj;
            propertyObj.ConfigRegisterNum = ConfigRegisterNum;
            // The target gets its own array of the source's length, so later register writes on
            // either object do not reach the other.
            propertyObj.RegisterArray = new ulong[RegisterArray.Length];
            // These register-backed setters write into the new, all-zero array. The Array.Copy
            // below then overwrites the whole array, so the final registers equal the source's.
            propertyObj.SubField = SubField;
            propertyObj.SignalChipLoadCols = SignalChipLoadCols;
            propertyObj.SignalChipLoadRows = SignalChipLoadRows;
            // Plain fields rather than register bits, so they must be copied explicitly for the
            // clone to match.
            propertyObj.IsAdvancedMode = IsAdvancedMode;      
            propertyObj.GrayCount = GrayCount;
        
            // Copies every source register into the target, replacing what the setters above
            // wrote.
            Array.Copy(RegisterArray, propertyObj.RegisterArray, RegisterArray.Length);
            return true;
        }

        /// <summary>
        /// Writes this chip's settings into a caller-supplied parameter table in place. When data
        /// is null or 130 bytes or shorter it returns false and leaves data untouched. scanProperty
        /// needs StandardLedModuleProp set and a RedGammaTable with at least 512 entries, because
        /// indexes 510 and 511 are read.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data != null && data.Length > 130)
            {
                data[35] = 0x0f;
                // Three bytes per pixel across the module, and only the low 16 bits are stored.
                // For example, 64 * 32 * 3 = 6144 = 0x1800 gives byte 50 = 0x00 and byte 51 =
                // 0x18.
                int iReceiverCardWidth = scanProperty.StandardLedModuleProp.ModulePixelCols * scanProperty.StandardLedModuleProp.ModulePixelRows * 3;
                data[50] = (byte)iReceiverCardWidth;
                data[51] = (byte)(iReceiverCardWidth >> 8);
                data[60] = scanProperty.StandardLedModuleProp.ChipNumber;
                // ConfigRegisterNum is split into a low byte at 39 and the high part, shifted left
                // one bit, at 40. For example, 300 gives byte 39 = 44 and byte 40 = 1 << 1 = 2,
                // and FromArray rebuilds (2 >> 1 << 8) | 44 = 300. Values up to 32767 survive the
                // round trip.
                data[39] = (byte)ConfigRegisterNum;
                data[40] = (byte)(ConfigRegisterNum >> 8);
                data[40] <<= 1;
                //伽玛
                data[93] = scanProperty.RedGammaTable[510];
                data[94] = scanProperty.RedGammaTable[511];
                data[130] = 0;
                // Only bit 0 carries the mode, and FromArray looks at nothing else in byte 147.
                data[147] = IsAdvancedMode == true ? (byte)0x01 : (byte)0x00;//是否高级模式
                return true;
            }
            return false;
        }
        /// <summary>
        /// byte数组转化为chippropery识别参数值，
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // The table must be exactly MAX_PARAMETER_TABLE_LEN bytes long. Any other length
            // returns false before anything changes, and a null data throws on the Length access.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
                return false;

            // Inverse of the ToArray split. Byte 40 is shifted right one bit to undo its extra
            // shift, then becomes the high byte above byte 39.
            ConfigRegisterNum = (data[40] >> 1 << 8) | data[39];           
            IsAdvancedMode = (data[147] & 0x01) > 0 ? true : false;  
            // Writes back into the caller's scanProperty. Only the chip number and the gamma
            // maximum are restored, not the module size that ToArray used.
            scanProperty.StandardLedModuleProp.ChipNumber = data[60];
            // Little-endian from bytes 93 and 94; for example, 0xFF and 0x03 give 0x03FF = 1023.
            scanProperty.MaxGammaValue = (data[94] << 8) + data[93];
            return true;
           
        }

        /// <summary>
        /// Reads true only when bits 31 to 24 of register 30 hold exactly 0x13, and any other byte
        /// reads false. Setting false writes 0x00 there.
        /// </summary>
        [XmlIgnore]
        public bool FailureEliminationEn                     //数据出错消除使能        19H-failure_elimination_en				
        {
            get
            {
                if(UlongOperation.GetBitsValue(RegisterArray[30], 31, 24) != 0x13)
                    return false;
                return true;
            }
            set
            {                              
                RegisterArray[30]= UlongOperation.SetBitsValue(RegisterArray[30], 31, 24, (ulong)(value ? 0x13 : 0x00));
            }
        }
        /// <summary>
        /// Stored minus one: a field value n reads as n + 1, so a setting of 4 writes 3. A setting
        /// of 0 reaches SetBitsValue as (ushort)(-1) = 65535.
        /// </summary>
        [XmlIgnore]
        public byte SubField                                                                //场数                  15H-line_image_g
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[21], 39, 32) + 1); }
            set { RegisterArray[21] = UlongOperation.SetBitsValue(RegisterArray[21], 39, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Plain byte in bits 39 to 32 of register 22, with no offset.
        /// </summary>
        [XmlIgnore]
        public byte SignalChipLoadCols                                                      //单芯片载入列数        16H-line_column_scan_g
        {
            get { return (byte)UlongOperation.GetBitsValue(RegisterArray[22], 39, 32); }
            set { RegisterArray[22] = UlongOperation.SetBitsValue(RegisterArray[22], 39, 32, value); }
        }

        /// <summary>
        /// Same layout as SignalChipLoadCols but in register 23, whose default from
        /// SetChipRegisterDefaultValue leaves this byte at 0.
        /// </summary>
        [XmlIgnore]
        public byte SignalChipLoadRows                                                      //单芯片载入行数        17H-line_row_scan_g
        {
            get { return (byte)UlongOperation.GetBitsValue(RegisterArray[23], 39, 32); }
            set { RegisterArray[23] = UlongOperation.SetBitsValue(RegisterArray[23], 39, 32, value); }
        }

        /// <summary>
        /// Maps a 3-bit code to a gray level. Codes 0 to 4 mean 16, 8, 4, 2 and 1 (2 to the power 4
        /// - code), while codes 5 to 7 are returned as the level itself. It has no [XmlIgnore], so
        /// XmlSerializer writes it next to RegisterArray.
        /// </summary>
        public byte GrayCount                                                               //灰度等级              18H-gray_num_sel
        {
            get
            {
                byte iTempValue = (byte)UlongOperation.GetBitsValue(RegisterArray[26], 38, 36);
                if (iTempValue <=4)
                    return (byte)Math.Pow(2, (4 - iTempValue));
                else
                    return iTempValue;
            }
            set
            {
                ushort iTempValue = 0;
                // Reverses the getter for 16, 8, 4, 2 and 1, and stores any other value as its own
                // code. Only those five values and 5 to 7 read back unchanged; for example, 3 is
                // stored as code 3 and then reads as 2.
                if (value == 16)
                    iTempValue = 0;
                else if (value == 8)
                    iTempValue = 1;
                else if (value == 4)
                    iTempValue = 2;
                else if (value == 2)
                    iTempValue = 3;
                else if (value == 1)
                    iTempValue = 4;
                else
                    iTempValue = value;
                RegisterArray[26] = UlongOperation.SetBitsValue(RegisterArray[26], 38, 36, iTempValue);
            }
        }

        /// <summary>
        /// Plain stored value that reaches the table only through ToArray bytes 39 and 40.
        /// </summary>
        public int ConfigRegisterNum
        {
            get { return _configRegisterNum; }
            set { _configRegisterNum = value; }
        }

        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            set { _isAdvancedMode = value; }
        }

        /// <summary>
        /// Two-bit field in bits 39 and 38 of register 31. A stored 0 reads as 1 and a written 0 is
        /// stored as 1, so 0 and 1 look the same here. Register 31 also holds RCurrentAdjust2 in
        /// bits 37 to 32.
        /// </summary>
        [XmlIgnore]
        public byte RCurrentAdjust1                                                          //第一级R电流校正系数                        1FH-current_adjust_1_r
        {
            get { if ((byte)UlongOperation.GetBitsValue(RegisterArray[31], 39, 38) <= 0) return 1; else return ((byte)UlongOperation.GetBitsValue(RegisterArray[31], 39, 38)); }
            set { RegisterArray[31] = UlongOperation.SetBitsValue(RegisterArray[31], 39, 38, (ulong)((value > 0) ? value : 1)); }
        }
        /// <summary>
        /// Same rule as RCurrentAdjust1, applied to register 32, which it shares with
        /// GCurrentAdjust2.
        /// </summary>
        [XmlIgnore]
        public byte GCurrentAdjust1                                                          //第一级G电流校正系数                        20H-current_adjust_1_g
        {
            get { if ((byte)UlongOperation.GetBitsValue(RegisterArray[32], 39, 38) <= 0) return 1; else return ((byte)UlongOperation.GetBitsValue(RegisterArray[32], 39, 38)); }
            set { RegisterArray[32] = UlongOperation.SetBitsValue(RegisterArray[32], 39, 38, (ulong)((value > 0) ? value : 1)); }
        }
        /// <summary>
        /// Same rule as RCurrentAdjust1, applied to register 33, which it shares with
        /// BCurrentAdjust2.
        /// </summary>
        [XmlIgnore]
        public byte BCurrentAdjust1                                                          //第一级B电流校正系数                        21H-current_adjust_1_b
        {
            get { if ((byte)UlongOperation.GetBitsValue(RegisterArray[33], 39, 38) <= 0) return 1; else return ((byte)UlongOperation.GetBitsValue(RegisterArray[33], 39, 38)); }
            set { RegisterArray[33] = UlongOperation.SetBitsValue(RegisterArray[33], 39, 38, (ulong)((value > 0) ? value : 1)); }
        }

        /// <summary>
        /// Six-bit second stage stored without an offset below the first-stage bits.
        /// GetCurrentOutput combines the two stages with the gain.
        /// </summary>
        [XmlIgnore]
        public byte RCurrentAdjust2                                                          //第二级R电流校正系数                        1FH-current_adjust_2_r
        {
            get { return (byte)UlongOperation.GetBitsValue(RegisterArray[31], 37, 32); }
            set { RegisterArray[31] = UlongOperation.SetBitsValue(RegisterArray[31], 37, 32, value); }
        }

        [XmlIgnore]
        public byte GCurrentAdjust2                                                          //第二级G电流校正系数                       20H-current_adjust_2_g
        {
            get { return (byte)UlongOperation.GetBitsValue(RegisterArray[32], 37, 32); }
            set { RegisterArray[32] = UlongOperation.SetBitsValue(RegisterArray[32], 37, 32, value); }
        }

        [XmlIgnore]
        public byte BCurrentAdjust2                                                          //第二级B电流校正系数                       21H-current_adjust_2_b
        {
            get { return (byte)UlongOperation.GetBitsValue(RegisterArray[33], 37, 32); }
            set { RegisterArray[33] = UlongOperation.SetBitsValue(RegisterArray[33], 37, 32, value); }
        }
       
        /// <summary>
        /// Gain stored minus one in bits 36 to 32. A gain of 1 writes 0, and the largest stored
        /// value, 31, reads as 32.
        /// </summary>
        [XmlIgnore]
        public byte RCurrentGain                                                                //R电流增益系数         22H-current_ramp_gain_r
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[34], 36, 32) + 1); }
            set { RegisterArray[34] = UlongOperation.SetBitsValue(RegisterArray[34], 36, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte GCurrentGain                                                                //G电流增益系数         23H-current_ramp_gain_g					
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[35], 36, 32) + 1); }
            set { RegisterArray[35] = UlongOperation.SetBitsValue(RegisterArray[35], 36, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte BCurrentGain                                                                //B电流增益系数         24H-current_ramp_gain_2					
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[36], 36, 32) + 1); }
            set { RegisterArray[36] = UlongOperation.SetBitsValue(RegisterArray[36], 36, 32, (ushort)(value - 1)); }
        }
        /// <summary>
        /// Level stored minus one in bits 38 to 32 of register 37. The G and B variants follow in
        /// registers 38 and 39.
        /// </summary>
        [XmlIgnore]
        public byte RShadowEliminationLevel                                                        //R消影等级              28H-adjust_ramp_r
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[37], 38, 32) + 1); }
            set { RegisterArray[37] = UlongOperation.SetBitsValue(RegisterArray[37], 38, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte GShadowEliminationLevel                                                        //G消影等级              29H-adjust_ramp_g
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[38], 38, 32) + 1); }
            set { RegisterArray[38] = UlongOperation.SetBitsValue(RegisterArray[38], 38, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte BShadowEliminationLevel                                                        //B消影等级              2AH-adjust_ramp_b
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[39], 38, 32) + 1); }
            set { RegisterArray[39] = UlongOperation.SetBitsValue(RegisterArray[39], 38, 32, (ushort)(value - 1)); }
        }


        /// <summary>
        /// Same minus-one encoding as the shadow elimination levels, using registers 40 to 42 for
        /// R, G and B.
        /// </summary>
        [XmlIgnore]
        public byte RLowGrayClorCompsentionFineTuning                                               //R低灰色度补偿微调     2BH-gray_proportion_r
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[40], 38, 32) + 1); }
            set { RegisterArray[40] = UlongOperation.SetBitsValue(RegisterArray[40], 38, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte GLowGrayClorCompsentionFineTuning                                              //G低灰色度补偿微调     2CH-gray_proportion_g
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[41], 38, 32) + 1); }
            set { RegisterArray[41] = UlongOperation.SetBitsValue(RegisterArray[41], 38, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte BLowGrayClorCompsentionFineTuning                                               //B低灰色度补偿微调     2DH-gray_proportion_b
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[42], 38, 32) + 1); }
            set { RegisterArray[42] = UlongOperation.SetBitsValue(RegisterArray[42], 38, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// An 8-bit field stored minus one, so reads run from 1 to 256, which does not fit a byte;
        /// this is why the property is a ushort.
        /// </summary>
        [XmlIgnore]
        public ushort RLowGrayClorCompsentionCoarseTuning                                                  //R低灰色度补偿粗调     2EH-gray_correction_coarse_r
        {
            get { return (ushort)(UlongOperation.GetBitsValue(RegisterArray[43], 39, 32) + 1); }
            set { RegisterArray[43] = UlongOperation.SetBitsValue(RegisterArray[43], 39, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public ushort GLowGrayClorCompsentionCoarseTuning                                                //G低灰色度补偿粗调     2FH-gray_correction_coarse_g
        {
            get { return (ushort)(UlongOperation.GetBitsValue(RegisterArray[44], 39, 32) + 1); }
            set { RegisterArray[44] = UlongOperation.SetBitsValue(RegisterArray[44], 39, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public ushort BLowGrayClorCompsentionCoarseTuning                                                 //B低灰色度补偿粗调     30H-gray_correction_coarse_b
        {
            get { return (ushort)(UlongOperation.GetBitsValue(RegisterArray[45], 39, 32) + 1); }
            set { RegisterArray[45] = UlongOperation.SetBitsValue(RegisterArray[45], 39, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Three-bit gain stored minus one in bits 34 to 32 of register 46. The same register holds
        /// GLowGrayClorCompsentionCoarseTuning3 in bits 38 to 36, and
        /// RGradualTransitionOptimization spans bits 39 to 32, so writing any of these changes what
        /// the others read.
        /// </summary>
        [XmlIgnore]
        public byte RLowGrayClorCompsentionCoarseTuning3                                                 //R低灰度增益系数
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[46], 34, 32) + 1); }
            set { RegisterArray[46] = UlongOperation.SetBitsValue(RegisterArray[46], 34, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Bits 38 to 36 of register 46, shared as described for the red channel.
        /// </summary>
        [XmlIgnore]
        public byte GLowGrayClorCompsentionCoarseTuning3                                                 //G低灰度增益系数
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[46], 38, 36) + 1); }
            set { RegisterArray[46] = UlongOperation.SetBitsValue(RegisterArray[46], 38, 36, (ushort)(value - 1)); }
        }
        
        /// <summary>
        /// Register 47, bits 34 to 32. GGradualTransitionOptimization writes bits 39 to 32 of the
        /// same register.
        /// </summary>
        [XmlIgnore]
        public byte BLowGrayClorCompsentionCoarseTuning3                                                 //B低灰度增益系数
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[47], 34, 32) + 1); }
            set { RegisterArray[47] = UlongOperation.SetBitsValue(RegisterArray[47], 34, 32, (ushort)(value - 1)); }
        }



        /// <summary>
        /// Eight-bit value stored minus one across bits 39 to 32 of register 46, covering both
        /// three-bit gains kept there.
        /// </summary>
        [XmlIgnore]
        public ushort RGradualTransitionOptimization                                                   //R渐进优化             34H-code_loose_r
        {
            get { return (ushort)(UlongOperation.GetBitsValue(RegisterArray[46], 39, 32) + 1); }
            set { RegisterArray[46] = UlongOperation.SetBitsValue(RegisterArray[46], 39, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public ushort GGradualTransitionOptimization                                                    //G渐进优化             35H-code_loose_g
        {
            get { return (ushort)(UlongOperation.GetBitsValue(RegisterArray[47], 39, 32) + 1); }
            set { RegisterArray[47] = UlongOperation.SetBitsValue(RegisterArray[47], 39, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public ushort BGradualTransitionOptimization                                                    //B渐进优化             36H-code_loose_b
        {
             get { return (ushort)(UlongOperation.GetBitsValue(RegisterArray[48], 39, 32) + 1); }
             set { RegisterArray[48] = UlongOperation.SetBitsValue(RegisterArray[48], 39, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Uses the same bits 36 to 32 of register 51 as BLowAshUniformity with the same minus-one
        /// encoding, so both properties always read the same value.
        /// </summary>
        [XmlIgnore]
        public byte RGradualTransitionOptimization2                                                   //R渐进优化2             37H-code_k1_r
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[51], 36, 32) + 1); }
            set { RegisterArray[51] = UlongOperation.SetBitsValue(RegisterArray[51], 36, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Same bits of register 52 as RRemovePointDectLevel, so the two properties read and write
        /// one value.
        /// </summary>
        [XmlIgnore]
        public byte GGradualTransitionOptimization2                                                    //G渐进优化2             38H-code_k1_g
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[52], 36, 32) + 1); }
            set { RegisterArray[52] = UlongOperation.SetBitsValue(RegisterArray[52], 36, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Same bits of register 53 as GRemovePointDectLevel, so the two properties read and write
        /// one value.
        /// </summary>
        [XmlIgnore]
        public byte BGradualTransitionOptimization2                                                    //B渐进优化2             39H-code_k1_b
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[53], 36, 32) + 1); }
            set { RegisterArray[53] = UlongOperation.SetBitsValue(RegisterArray[53], 36, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Five-bit level stored minus one, in registers 49 to 51 for R, G and B.
        /// </summary>
        [XmlIgnore]
        public byte RLowAshUniformity                                                    //R低灰均匀度               32H-minus_r
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[49], 36, 32) + 1); }
            set { RegisterArray[49] = UlongOperation.SetBitsValue(RegisterArray[49], 36, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte GLowAshUniformity                                                    //G低灰均匀度               33H-minus_g
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[50], 36, 32) + 1); }
            set { RegisterArray[50] = UlongOperation.SetBitsValue(RegisterArray[50], 36, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte BLowAshUniformity                                                    //B低灰均匀度               34H-minus_b
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[51], 36, 32) + 1); }
            set { RegisterArray[51] = UlongOperation.SetBitsValue(RegisterArray[51], 36, 32, (ushort)(value - 1)); }
        }


        /// <summary>
        /// Unlike its G and B counterparts, it has no [XmlIgnore], so XmlSerializer writes it as
        /// well as the register array that holds it.
        /// </summary>
        public byte RRemovePointDectLevel                                                    //R消点检测等级        35H-pixel_elimination_r
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[52], 36, 32) + 1); }
            set { RegisterArray[52] = UlongOperation.SetBitsValue(RegisterArray[52], 36, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte GRemovePointDectLevel                                                    //G消点检测等级        36H-pixel_elimination_g
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[53], 36, 32) + 1); }
            set { RegisterArray[53] = UlongOperation.SetBitsValue(RegisterArray[53], 36, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte BRemovePointDectLevel                                                    //B消点检测等级        37H-pixel_elimination_b
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[54], 36, 32) + 1); }
            set { RegisterArray[54] = UlongOperation.SetBitsValue(RegisterArray[54], 36, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Reads true only for exactly 0xF7 in bits 39 to 32 of register 55. Setting false writes
        /// 0xF0, and any other byte, 0x00 included, also reads false.
        /// </summary>
        [XmlIgnore]
        public bool IsSavingEnergying                                                           //是否开启节能模式       38H-ultra_low_power_current_reduce
        {
            get
            {
                if (UlongOperation.GetBitsValue(RegisterArray[55], 39, 32) != 0xf7)
                    return false;
                return true;
            }
            set
            {
                RegisterArray[55] = UlongOperation.SetBitsValue(RegisterArray[55], 39, 32, (ushort)(value ? 0xF7 : 0xF0));
            }
        }

        /// <summary>
        /// Any nonzero value in bits 39 to 36 of register 56 reads as enabled, and writing stores 1
        /// or 0.
        /// </summary>
        [XmlIgnore]
        public bool LowGrayCorrectionEn                                                         //低灰补偿使能
        {
            get
            {
                if (UlongOperation.GetBitsValue(RegisterArray[56], 39, 36) <= 0)
                    return false;
                return true;
            }
            set
            {
                RegisterArray[56] = UlongOperation.SetBitsValue(RegisterArray[56], 39, 36, (ushort)(value ? 0x01 : 0x00));
            }
        }

        /// <summary>
        /// Nine-bit value split over two registers: bit 32 of register 57 is bit 8, and bits 39 to
        /// 32 of register 58 are the low byte. For example, that bit set with a low byte of 0x20
        /// reads as 256 + 32 = 288.
        /// </summary>
        [XmlIgnore]
        public int FirstLineBlackR                                                      //按line顺序载入黑电平   1DH-line_black_scan_r
        {
            get { return (int)((UlongOperation.GetBitsValue(RegisterArray[57], 32, 32) << 8) +UlongOperation.GetBitsValue(RegisterArray[58], 39, 32)); }
                   
            set
            {
                // The two writes touch different registers, so their order does not affect the
                // result.
                RegisterArray[57] = UlongOperation.SetBitsValue(RegisterArray[57], 32, 32, (ushort)(value >> 8));
                RegisterArray[58] = UlongOperation.SetBitsValue(RegisterArray[58], 39, 32, (ushort)value);
            }
        }

        /// <summary>
        /// Same split as FirstLineBlackR, over registers 59 and 60.
        /// </summary>
        [XmlIgnore]
        public int FirstLineBlackG                                                       //按line顺序载入黑电平  1EH-line-black_scan_g
        {
             get { return (int)((UlongOperation.GetBitsValue(RegisterArray[59], 32, 32) << 8) + UlongOperation.GetBitsValue(RegisterArray[60], 39, 32)); }
              set
              {
                  RegisterArray[59] = UlongOperation.SetBitsValue(RegisterArray[59], 32, 32, (ushort)(value >> 8));
                  RegisterArray[60] = UlongOperation.SetBitsValue(RegisterArray[60], 39, 32, (ushort)(value));
              }
        }

        /// <summary>
        /// Same split as FirstLineBlackR, over registers 61 and 62.
        /// </summary>
        [XmlIgnore]
        public int FirstLineBlackB                                                       //按line顺序载入黑电平  1FH-line_black_scan_b
        {
             get { return (int)((UlongOperation.GetBitsValue(RegisterArray[61], 32, 32) << 8) + UlongOperation.GetBitsValue(RegisterArray[62], 39, 32)); }
             set
             {
                 RegisterArray[61] = UlongOperation.SetBitsValue(RegisterArray[61], 32, 32, (ushort)(value >> 8));
                 RegisterArray[62] = UlongOperation.SetBitsValue(RegisterArray[62], 39, 32, (ushort)(value));
             }
        }

        /// <summary>
        /// Byte length of the group image, 341 * 6 = 2046, which is the amount the point-detect
        /// read command requests.
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                return REG_GROUPNUM * 6;
            }
        }

        /// <summary>
        /// Same location as the pair 0x1B00/0x0000 used by the point-detect commands, with the high
        /// part in the upper 16 bits.
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                return 0x1B000000;
            }
        }

        /// <summary>
        /// Serializes each register as 6 bytes, least significant first, so register i occupies
        /// bytes 6i to 6i + 5 and bits 48 to 63 are dropped. For example, 0x00A5F0800000 becomes 00
        /// 00 80 F0 A5 00.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] arryBytes = new byte[REG_GROUPNUM * 6];
            for (int i = 0; i < REG_GROUPNUM; i++)
            {
                arryBytes[i * 6 + 0] = (byte)UlongOperation.GetBitsValue(RegisterArray[i], 7, 0);
                arryBytes[i * 6 + 1] = (byte)UlongOperation.GetBitsValue(RegisterArray[i], 15, 8);
                arryBytes[i * 6 + 2] = (byte)UlongOperation.GetBitsValue(RegisterArray[i], 23, 16);
                arryBytes[i * 6 + 3] = (byte)UlongOperation.GetBitsValue(RegisterArray[i], 31, 24);
                arryBytes[i * 6 + 4] = (byte)UlongOperation.GetBitsValue(RegisterArray[i], 39, 32);
                arryBytes[i * 6 + 5] = (byte)UlongOperation.GetBitsValue(RegisterArray[i], 47, 40);
            }
            return arryBytes;
        }

        /// <summary>
        /// Inverse of GetSpecialGroupBytes: rebuilds every one of the 341 registers from 6
        /// little-endian bytes. Null or fewer than 2046 bytes returns false with the registers
        /// unchanged, and any bytes past 2046 are ignored.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null)
                return false;
            if (data.Length < REG_GROUPNUM * 6)
                return false;
            for (int i = 0; i < REG_GROUPNUM; i++)
            {
                // The first step assigns rather than adds, so whatever the register held before,
                // including bits above 47, is discarded.
                RegisterArray[i] = (((UInt64)data[i * 6 + 5]) << 40);
                RegisterArray[i] += (((UInt64)data[i * 6 + 4]) << 32);
                RegisterArray[i] += (((UInt64)data[i * 6 + 3]) << 24);
                RegisterArray[i] += (((UInt64)data[i * 6 + 2]) << 16);
                RegisterArray[i] += (((UInt64)data[i * 6 + 1]) << 8);
                RegisterArray[i] += (((UInt64)data[i * 6 + 0]) << 0);
            }
            return true;
        }
        /// <summary>
        /// Returns one command that writes the single byte 0x01 to address 0x100/0x90, with
        /// DelayTimeMilllSecond set to 50. The register image is not part of this list.
        /// </summary>
        public override List<ScanParamRegisterSendCmd> GetScanParamSendPackageList()
        {
            List<ScanParamRegisterSendCmd> lstCmd = new List<ScanParamRegisterSendCmd>();
            byte[] byteData = new byte[] { 0x01 };
            ScanParamRegisterSendCmd cmd = new ScanParamRegisterSendCmd()
            {
                Address = new Common.RegisterAddress() { HightAddress = 0x100, LowAddress = 0x90 },
                DelayTimeMilllSecond = 50,
                ScanParamDataBytes = byteData
            };
            lstCmd.Add(cmd);
            return lstCmd;
        }
         

        /// <summary>
        /// Loads defaults into registers 0 to 17 and 23 to 24 only. Every other register, including
        /// 18 to 22 and most of those behind the properties above, keeps its current value.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Six zero bytes give a register value of 0.
            RegisterArray[00] = BytesToULong(new byte[6]);
            RegisterArray[01] = BytesToULong(new byte[6]);
            RegisterArray[02] = BytesToULong(new byte[6]);
            RegisterArray[03] = BytesToULong(new byte[6]);
            RegisterArray[04] = BytesToULong(new byte[6]);


            // Byte arrays run least significant first, so this row becomes 0x00A5F0800000.
            RegisterArray[05] = BytesToULong(new byte[] { 0x00, 0x00, 0x80, 0xF0, 0XA5, 0X00 });
            RegisterArray[06] = BytesToULong(new byte[] { 0x00, 0x00, 0x80, 0xF0, 0XA5, 0X00 });
            RegisterArray[07] = BytesToULong(new byte[] { 0x00, 0x00, 0x81, 0xF0, 0X5A, 0X00 });
            RegisterArray[08] = BytesToULong(new byte[] { 0x00, 0x00, 0x00, 0xF1, 0X01, 0X00 });
            RegisterArray[09] = BytesToULong(new byte[] { 0x00, 0x00, 0x80, 0xF0, 0X00, 0X00 });
            RegisterArray[10] = BytesToULong(new byte[] { 0x00, 0x00, 0x81, 0xF0, 0X00, 0X00 });
            RegisterArray[11] = BytesToULong(new byte[] { 0x00, 0x00, 0x00, 0xF1, 0X00, 0X00 });

            RegisterArray[12] = BytesToULong(new byte[] { 0x00, 0x00, 0x00, 0xFF, 0X70, 0X00 });
            RegisterArray[13] = BytesToULong(new byte[] { 0x00, 0x80, 0x01, 0x00, 0X00, 0X66 });
            RegisterArray[14] = BytesToULong(new byte[] { 0x00, 0x00, 0x80, 0xff, 0x70, 0x00 });
            RegisterArray[15] = BytesToULong(new byte[] { 0x00, 0x00, 0x81, 0xff, 0x66, 0x00 });

            
            RegisterArray[16] = BytesToULong(new byte[] { 0x00, 0x00, 0xB1, 0xC0, 0X00, 0X00 });
            RegisterArray[17] = BytesToULong(new byte[] { 0x00, 0x00, 0xB1, 0xC0, 0X00, 0X00 });
         
            RegisterArray[23] = BytesToULong(new byte[] { 0x00, 0x00, 0xD3, 0xB2, 0X00, 0X00 });
            RegisterArray[24] = BytesToULong(new byte[] { 0x00, 0x00, 0xD4, 0xB2, 0X86, 0X00 });
        }

        /// <summary>
        /// data needs at least 6 entries. Index 5 is read first, so a shorter array throws
        /// IndexOutOfRangeException, and bytes past index 5 are ignored.
        /// </summary>
        public ulong BytesToULong(byte[] data)
        {
            return (((ulong)data[5]) << 40) + (((ulong)data[4]) << 32) + (((ulong)data[3]) << 24) + (((ulong)data[2]) << 16) + (((ulong)data[1]) << 8) + (((ulong)data[0]) << 0);
        }

        /// <summary>
        /// Inverse of BytesToULong, keeping only bits 0 to 47 in the same least-significant-first
        /// order.
        /// </summary>
        public byte[] ULongToBytes(ulong data)
        {
            return new byte[6]{
                (byte)UlongOperation.GetBitsValue(data, 7, 0),
                (byte)UlongOperation.GetBitsValue(data, 15, 8),
                (byte)UlongOperation.GetBitsValue(data, 23, 16),
                (byte)UlongOperation.GetBitsValue(data, 31, 24),
                (byte)UlongOperation.GetBitsValue(data, 39, 32),
                (byte)UlongOperation.GetBitsValue(data, 47, 40)
            };
        }

        /// <summary>
        /// Computes adjust1 * (0.16 + 0.0025 * adjust2) * gain. For example, 1, 40 and 2 give 1 *
        /// (0.16 + 0.1) * 2 = 0.52.
        /// </summary>
        public float GetCurrentOutput(int currentAdjust1, int currentAdjust2, int currentGain)
        {
            return currentAdjust1 * (0.16f + 0.0025f * currentAdjust2) * currentGain;
        }
    }
}
