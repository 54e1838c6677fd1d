/*
 * Converts the register settings of an ICND2163 LED driver chip to and from four byte frames: a
 * first group, a second group, a third group and a special group. Each frame holds the chip type
 * in byte 0, two header bytes, and then four little-endian 16-bit words for red, green, blue and
 * VRed. All settings live in one owned Chip2163ExtendPropety object, which the FromBytes methods
 * fill and the ToBytes and GetMask methods read. Bit 0 of each fourth word carries the
 * advanced-mode flag. In advanced mode, the raw words kept by the decoders are sent back mostly
 * unchanged.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 类说明：ICND2163芯片寄存器配置信息
    /// </summary>
    public class ChipICN2163RegistorConfig : ChipMBI5052RegistorConfig
    {
        #region Fields・字段

        /// <summary>
        /// 芯片扩展属性
        /// </summary>
        private Chip2163ExtendPropety _chipExtend = new Chip2163ExtendPropety();

        /// <summary>
        /// 灰度选择
        /// </summary>
        public byte _graySelect = 0; 

        /// <summary>
        /// 刷新份数
        /// </summary>
        private int _partNumPerRef = 8;

        /// <summary>
        /// 刷新率的对应值
        /// </summary>
        protected byte _mutiRate = 3;

        #endregion



        #region Constructors・构造函数

        /// <summary>
        /// ICND2163芯片寄存器配置信息类默认构造函数
        /// </summary>
        public ChipICN2163RegistorConfig()
        {
            // The default constructor keeps the field initial values: GraySelect 0, part count 8
            // and refresh code 3. It sets the three _isUse...Registor flags to true and gives the
            // special frame 11 bytes, enough for the chip byte, two header bytes and four words.
            _isUseSpecialRegistor = true;
            DATA_LEN_SPECIAL_REG = 11;
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
        }

        /// <summary>
        /// ICND2163芯片寄存器配置信息类构造函数
        /// </summary>
        /// <param name="scanType">扫描模式</param>
        /// <param name="graySelect">灰度选择</param>
        /// <param name="partNumPerRef">刷新率</param>
        /// <param name="isClearGhost">鬼影信息</param>
        /// <param name="rgbExtend">芯片附加属性</param>
        public ChipICN2163RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef, bool isClearGhost, Chip2163ExtendPropety rgbExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            // The base constructor has already received the scan type, part count and ghost flag.
            // This body repeats the register-group flags and the special frame length that the
            // default constructor sets.
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseSpecialRegistor = true;
            DATA_LEN_SPECIAL_REG = 11;
            GraySelect = graySelect;
            // The supplied object is not kept itself: the ChipExtend setter hands it to CopyTo
            // with the owned _chipExtend as the target.
            ChipExtend = rgbExtend;
            // Writing the field directly, rather than through PartNumPerRef, leaves _mutiRate at
            // its initial 3. The encoders never read _mutiRate, because GetDataFromExtend
            // recomputes the code from PartNumPerRef on each call.
            _partNumPerRef = partNumPerRef;
        }


        #endregion



        #region Properties・属性

        /// <summary>
        /// 获取或设置芯片扩展属性
        /// </summary>
        public Chip2163ExtendPropety ChipExtend
        {
            // Returns the owned instance itself, so changes made through the returned reference
            // reach every encoder directly.
            get { return _chipExtend; }
            // The field is never reassigned in this class. The incoming value goes to CopyTo with
            // _chipExtend as the target, so the caller's object and the owned one remain separate
            // instances.
            set { value.CopyTo(_chipExtend); }
        }

        /// <summary>
        /// 获取或设置灰度选择
        /// </summary>
        public byte GraySelect
        {
            get { return _graySelect; }
            set { _graySelect = value; }
        }

        /// <summary>
        /// 刷新份数
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set
            {
                _partNumPerRef = value;
                // The part count and the two-bit chip code are kept in step. For example, setting
                // 5 stores 5 and computes code 3, because PartNumToMutiRate rounds up to the 8
                // bucket.
                _mutiRate = PartNumToMutiRate(_partNumPerRef);
            }
        }

        /// <summary>
        /// 配置给芯片的刷新率的对应值
        /// </summary>
        protected byte MutiRate
        {
            get { return _mutiRate; }
            set
            {
                _mutiRate = value;
                // Setting the code rewrites the part count with its canonical value, so FromBytes
                // reading code 2 leaves PartNumPerRef at 4. Neither setter calls the other
                // property, so there is no recursion.
                _partNumPerRef = MutiRateToPartNum(_mutiRate);
            }
        }

        /// <summary>
        /// 刷新份数转化成配置给芯片的刷新率的对应值
        /// </summary>
        /// <param name="partNumPerRef">刷新份数</param>
        /// <returns>刷新率的对应值</returns>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            //默认参数
            byte mutiRate = 0;

            //根据刷新份数的不同给芯片的刷新率赋不同的值
            if (partNumPerRef <= 1)
            {
                // The thresholds map a count of 1 or less to 0, 2 to 1, 3-4 to 2 and 5-8 to 3. Any
                // count above 8, such as 16, falls through every branch and returns the default 0,
                // the same code as a single part.
                mutiRate = 0;
            }
            else if (partNumPerRef <= 2)
            {
                mutiRate = 1;
            }
            else if (partNumPerRef <= 4)
            {
                mutiRate = 2;
            }
            else if (partNumPerRef <= 8)
            {
                mutiRate = 3;
            }
            return mutiRate;
        }

        /// <summary>
        /// 刷新率的对应值转化成刷新份数
        /// </summary>
        /// <param name="mutiRate">刷新率的对应值</param>
        /// <returns>刷新份数</returns>
        private int MutiRateToPartNum(byte mutiRate)
        {
            //默认参数
            int partNumPerRef = 1;

            //根据刷新率的对应值的不同给刷新份数赋不同的值
            if (mutiRate <= 0)
            {
                // This is the inverse of PartNumToMutiRate for codes 0-3: 0 gives 1, 1 gives 2, 2
                // gives 4 and 3 gives 8. Any code above 3 matches no branch and returns the
                // default 1.
                partNumPerRef = 1;
            }
            else if (mutiRate <= 1)
            {
                partNumPerRef = 2;
            }
            else if (mutiRate <= 2)
            {
                partNumPerRef = 4;
            }
            else if (mutiRate <= 3)
            {
                partNumPerRef = 8;
            }
            return partNumPerRef;
        }
        #endregion


        #region Methods・方法

        /// <summary>
        /// 将ICND2163芯片寄存器配置信息类转化成通讯信息类
        /// </summary>
        /// <returns>返回转化为字节型数组后的信息</returns>
        public override byte[] ToBytes()
        {
            //声明一个长度为11的字节数组用于存储需要传给芯片的信息
            byte[] data = new byte[DATA_LEN];

            //声明一个字节对象用于存储芯片类型的枚举值
            data[0] = (byte)_configChipType;

            //将data数组的第二个元素和第三个元素都赋值为255
            data[1] = 0xff;
            // In this frame, bytes 1 and 2 are 0xff in both modes. Bytes 3 to 10 then carry the
            // red, green, blue and VRed words, each written low byte first.
            data[2] = 0xff;


            //判断是否需要读取芯片扩展信息
            if (_chipExtend.IsAdvancedMode == false)
            {
                //定义一个ushort型的局部变量用于临时存储信息
                ushort data16 = 0;

                //将合成的红光信息存储至data（数组）
                data16 = GetDataFromExtend(_chipExtend, ColorType.Red);
                // In normal mode each word is rebuilt from the extend flags, the scan type and the
                // part count by GetDataFromExtend. Raw words saved by an earlier FromBytes play no
                // part here.
                data[3] = (byte)(data16 & 0xff);
                data[4] = (byte)((data16 >> 8) & 0xff);

                //将合成的绿光信息存储至data（数组）
                data16 = GetDataFromExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(data16 & 0xff);
                data[6] = (byte)((data16 >> 8) & 0xff);
  
                //将合成的蓝光信息存储至data（数组）
                data16 = GetDataFromExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(data16 & 0xff);
                data[8] = (byte)((data16 >> 8) & 0xff);
  
                //将合成的虚拟红光信息存储至data（数组）
                data16 = GetDataFromExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(data16 & 0xff);
                data[10] = (byte)((data16 >> 8) & 0xff);
            }

            else
            {
                //定义一个ushort型的局部变量用于临时存储信息
                ushort data16 = 0;
                // Advanced mode starts from the raw first-group words saved by FromBytes and only
                // replaces bits 8-13 with the current scan code, ds minus 1. Bits 0-7 and 14-15
                // pass through. Example: stored 0x8F38 with ds converting to 5 gives (0x8F38 &
                // 0xC0FF) | 0x0400 = 0x8438.
                ushort scantype = (ushort)((ushort)ds - 1);

                data16 = (ushort)((_chipExtend.RedRegValueConfigFirst & 0xC0FF) | (scantype << 8));    //保证第一组信息高位时的第一位和第二位为0
                data[3] = (byte)(data16 & 0xff);
                data[4] = (byte)((data16 >> 8) & 0xff);

                data16 = (ushort)((_chipExtend.GreenRegValueConfigFirst & 0xC0FF) | (scantype << 8));    //保证第一组信息高位时的第一位和第二位为0
                data[5] = (byte)(data16 & 0xff);
                data[6] = (byte)((data16 >> 8) & 0xff);

                data16 = (ushort)((_chipExtend.BlueRegValueConfigFirst & 0xC0FF) | (scantype << 8));    //保证第一组信息高位时的第一位和第二位为0
                data[7] = (byte)(data16 & 0xff);
                data[8] = (byte)((data16 >> 8) & 0xff);

                // The fourth word is built from the VRed stored word. Its low byte is then partly
                // rewritten by the mode bits below.
                data16 = (ushort)((_chipExtend.VRedRegValueConfigFirst & 0xC0FF) | (scantype << 8));    //保证第一组信息高位时的第一位和第二位为0
                data[9] = (byte)(data16 & 0xff);
                data[10] = (byte)((data16 >> 8) & 0xff);
            }

            //判断是否使用了高级模式
            if (_chipExtend.IsAdvancedMode)
            {
                //将data数组中的第10个元素赋值为计算结果
                data[9] = (byte)((data[9] & 0xfe) | (byte)0x01);
            }
            else
            {
                // Bit 0 of the VRed low byte is the mode marker in every group. Clearing it here
                // is what makes the decoders read this frame back as normal mode.
                data[9] = (byte)(data[9] & 0xfe);
            }


            //判断是否使用了增强模式
            if (_chipExtend.EnhancedModeSwitch)
            {
                //将data数组中的第10个元素赋值为计算结果
                data[9] = (byte)((data[9] & 0xfd) | (byte)0x02);
            }
            else
            {
                // Bit 1 holds EnhancedModeSwitch, and the next step puts EnhancedMode into bits
                // 2-3. These writes run after the word is built, so they override those bits.
                // Example: advanced off, switch on, mode 2 gives a low nibble of 0x0A.
                data[9] = (byte)(data[9] & 0xfd);
            }

            //根据增强模式里面的增强模式类型枚举值与芯片里面增强模式值的对应关系，转换增强模式类型枚举值成芯片里面的增强模式的值
            data[9] = (byte)((data[9] & 0xf3) | ((byte)_chipExtend.EnhancedMode << 2));

            //返回字节型数组
            return data;
        }


        /// <summary>
        /// 从字节型实例转化到ICND2163芯片寄存器配置信息类
        /// </summary>
        /// <param name="data">配置信息</param>
        /// <returns>如果数组长度为11并且属性chip类型为ICN2163，返回真，否则返回假</returns>
        public override bool FromBytes(byte[] data)
        {
            //判断芯片配置字节数组是否为null或者是否等于11
            if (data == null || data.Length != DATA_LEN)
            {
                // No early return changes any state: the length, the chip type and the scan code
                // are all checked before the first write to the settings.
                return false;
            }

            //将芯片配置字节数组中的第一个字节元素转换为整型数据
            var type = (int)data[0];

            //判断芯片类型值是否没有在ChipType类型中有定义，如果是则返回假
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            //将输入的芯片类型值转换为枚举类ChipType中的芯片类型
            var chip_type = ChipTypeHelper.Parse(type.ToString());


            //判断芯片是否为ICND2163或者VOD5153，如果都不是返回假
            if (chip_type != ChipType.Chip_ICND2163 &&
                chip_type != ChipType.Chip_VOD5153)
            {
                // Both ICND2163 and VOD5153 frames are accepted. The chip type byte is only
                // checked; _configChipType keeps its value.
                return false;
            }

            //定义四个ushort型的变量用于存储芯片寄存器配置数据
            ushort data16_1 = 0;
            ushort data16_2 = 0;
            ushort data16_3 = 0;
            ushort data16_4 = 0;

            // Each word is assembled little-endian, byte 4 high and byte 3 low, matching the order
            // the encoders write. For example, bytes 0x38 and 0x85 give 0x8538.
            data16_1 = (ushort)((data[4] << 8) + data[3]);
            data16_2 = (ushort)((data[6] << 8) + data[5]);
            data16_3 = (ushort)((data[8] << 8) + data[7]);
            data16_4 = (ushort)((data[10] << 8) + data[9]);

            //通过移位计算出扫描率模式并判断是否符合扫描模式枚举值的范围，如果符合返回true
            int scan_temp = 0;
            // Scan code is bits 8-13. The frame is rejected if code+1 is not a ScanType, and
            // IsAdvancedMode is then left as it was.
            scan_temp = ((data16_1 >> 8) & 0x3f);

            if (!Enum.IsDefined(typeof(ScanType), (scan_temp + 1)))
            {
                return false;
            }
            //通过第四个芯片寄存器配置数据里面的第0位已确定是否是高级模式
            if ((byte)(data16_4 & 0x01) == 0x01)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }
            // ds gets the scan code plus 1, undoing the minus 1 applied by the encoders. A word of
            // 0x8538 has code 5 and restores the ScanType whose value is 6.
            ds = (ScanType)Enum.Parse(typeof(ScanType), (scan_temp + 1).ToString());
       
            //通过右移运算能提取出刷新率模式
            MutiRate = (byte)((data16_1 >> 4) & 0x03);

            //通过判断第一个芯片寄存器配置信息中的第3位是否等于0 来确定是否开启了红光衰减补偿
            if ((data16_1 & 0x0008) == 0)
            {
                // The MutiRate assignment above takes bits 4-5 through the setter, so 0x8538 gives
                // code 3 and PartNumPerRef 8. Bit 3 of each of the first three words becomes that
                // colour's aberration flag; bit 3 of the VRed word is not read.
                _chipExtend.RAberrationOptimize = false;
            }
            else
            {
                _chipExtend.RAberrationOptimize = true;
            }

            //通过判断第二个芯片寄存器配置信息中的第3位是否等于0 来确定是否开启了绿光衰减补偿
            if ((data16_2 & 0x0008) == 0)
            {
                _chipExtend.GAberrationOptimize = false;
            }
            else
            {
                _chipExtend.GAberrationOptimize = true;
            }

            //通过判断第三个芯片寄存器配置信息中的第3位是否等于0 来确定是否开启了蓝光衰减补偿
            if ((data16_3 & 0x0008) == 0)
            {
                _chipExtend.BAberrationOptimize = false;
            }
            else
            {
                _chipExtend.BAberrationOptimize = true;
            }

            //通过判断第一个芯片寄存器信息中第15位是否等于1是否消除坏点
            if ((data16_1 & 0x8000) == 0x8000)
            {
                // Bit 15 is read only from the red word. In 0x8538 it is set, so
                // FailureLEDElimination becomes true.
                _chipExtend.FailureLEDElimination = true;
            }
            else
            {
                _chipExtend.FailureLEDElimination = false;
            }

            //通过移位来确定低灰点改善的数值
            _chipExtend.RLowAshPitsImprove = (byte)((data16_1 >> 6) & 0x03);
            // All three low-grey values come from bits 6-7 of the red word, which fits
            // GetDataFromExtend writing the red value into every colour's word. A word of 0x8538
            // gives 0 for all three.
            _chipExtend.GLowAshPitsImprove = (byte)((data16_1 >> 6) & 0x03);
            _chipExtend.BLowAshPitsImprove = (byte)((data16_1 >> 6) & 0x03);

            //将第一个第二个第三个第四个芯片寄存器信息存储到芯片扩展信息属性里
            _chipExtend.RedRegValueConfigFirst = data16_1;
            // The raw words are kept so that advanced-mode encoding can send them back. ToBytes
            // and GetMask then refresh only the scan bits and the VRed mode bits.
            _chipExtend.GreenRegValueConfigFirst = data16_2;
            _chipExtend.BlueRegValueConfigFirst = data16_3;
            _chipExtend.VRedRegValueConfigFirst = data16_4;

            //将第四个芯片寄存器信息中提取出的增强模式开关值存储到芯片扩展信息属性的增强模式开关属性中
            _chipExtend.EnhancedModeSwitch = GetEnhancedModeSwitch(data16_4);

            //将第四个芯片寄存器信息中提取出的增强模式值存储到芯片扩展信息属性的增强模式属性中
            _chipExtend.EnhancedMode = (byte)((data16_4 & 0x0c) >> 2);

            //返回真
            return true;
        }


        /// <summary>
        /// 从芯片配置信息中提取增强模式开关值
        /// </summary>
        /// <param name="dataVRed">第4个芯片寄存器配置数据</param>
        /// <returns>增强模式开关</returns>
        private bool GetEnhancedModeSwitch(ushort dataVRed)
        {
            // Bit 1 (mask 2) of the VRed word is the switch that ToBytes writes from
            // EnhancedModeSwitch. The word's other bits do not affect the result.
            if ((dataVRed & 2) == 2)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 获取第一组寄存器掩码信息
        /// </summary>
        /// <param name="data">第一组寄存器配置信息</param>
        /// <returns>True</returns>
        public override bool GetMask(out byte[] data)
        {
            // Builds, step for step, the same bytes that ToBytes builds and hands them out through
            // the out parameter. The only return value is true, so it says nothing about the state
            // of the settings.
            data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            if (_chipExtend.IsAdvancedMode == false)
            {

                ushort data16 = 0;

                data16 = GetDataFromExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(data16 & 0xff);
                data[4] = (byte)((data16 >> 8) & 0xff);


                data16 = GetDataFromExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(data16 & 0xff);
                data[6] = (byte)((data16 >> 8) & 0xff);


                data16 = GetDataFromExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(data16 & 0xff);
                data[8] = (byte)((data16 >> 8) & 0xff);


                data16 = GetDataFromExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(data16 & 0xff);
                data[10] = (byte)((data16 >> 8) & 0xff);
            }
            else
            {
                ushort data16 = 0;
                // Same scan-bit replacement as in ToBytes: only bits 8-13 of each stored word
                // change.
                ushort scantype = (ushort)((ushort)ds - 1);

                data16 = (ushort)((_chipExtend.RedRegValueConfigFirst & 0xC0FF) | (scantype << 8));    //保证第一组信息高位时的第一位和第二位为0
                data[3] = (byte)(data16 & 0xff);
                data[4] = (byte)((data16 >> 8) & 0xff);

                data16 = (ushort)((_chipExtend.GreenRegValueConfigFirst & 0xC0FF) | (scantype << 8));    //保证第一组信息高位时的第一位和第二位为0
                data[5] = (byte)(data16 & 0xff);
                data[6] = (byte)((data16 >> 8) & 0xff);

                data16 = (ushort)((_chipExtend.BlueRegValueConfigFirst & 0xC0FF) | (scantype << 8));    //保证第一组信息高位时的第一位和第二位为0
                data[7] = (byte)(data16 & 0xff);
                data[8] = (byte)((data16 >> 8) & 0xff);

                data16 = (ushort)((_chipExtend.VRedRegValueConfigFirst & 0xC0FF) | (scantype << 8));    //保证第一组信息高位时的第一位和第二位为0
                data[9] = (byte)(data16 & 0xff);
                data[10] = (byte)((data16 >> 8) & 0xff);
            }


            //判断是否使用了高级模式
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | (byte)0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }


            //判断是否使用了增强模式
            if (_chipExtend.EnhancedModeSwitch)
            {
                data[9] = (byte)((data[9] & 0xfd) | (byte)0x02);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfd);
            }

            // Mask 0xf3 clears bits 2-3 before EnhancedMode is shifted in. For example, a mode of
            // 1 adds 0x04.
            data[9] = (byte)((data[9] & 0xf3) | ((byte)_chipExtend.EnhancedMode << 2));

            return true;
        }


        /// <summary>
        /// 将ICND2163第二组配置信息转换为数组
        /// </summary>
        /// <returns>转化为数组后的信息</returns>
        public override byte[] ToBytesSecondReg()
        {
            // The second-group frame takes its length from the inherited DATA_LEN_SECOND_REG.
            // Normal mode writes the header bytes 0xfe, 0x03. Advanced mode and GetMaskSecondReg
            // write 0xff, 0xff instead.
            byte[] data = new byte[DATA_LEN_SECOND_REG];

            data[0] = (byte)_configChipType;

            //判断是否使用高级模式
            if (_chipExtend.IsAdvancedMode == false)
            {
                data[1] = 0xfe;
                data[2] = 0x03;

                ushort data16 = 0;
                // The gains come from the inherited RedGain, GreenGain, BlueGain and VRedGain
                // properties, which FromBytesSecondReg fills. They do not come from the extend
                // object.
                ushort redGain = RedGain;
                ushort greenGain = GreenGain;
                ushort blueGain = BlueGain;
                ushort vRedGain = VRedGain;

                data16 = GetGainRegistorData(redGain);
                // The gain code takes bits 1-9 (mask 0x03fe), while bits 10-14 and bit 0 come from
                // GetSecondDataFormExtend. Example: RedGain 100, RVanishingStrength 3 and
                // RBlackingEnhance false give 0x0148 | 0x0C01 = 0x0D49, sent as 0x49, 0x0D.
                data16 = (ushort)((data16 & 0x03fe) | (GetSecondDataFormExtend(_chipExtend, ColorType.Red)));
                data[3] = (byte)(data16 & 0xff);
                data[4] = (byte)((data16 >> 8) & 0xff);

                data16 = GetGainRegistorData(greenGain);
                data16 = (ushort)((data16 & 0x03fe) | (GetSecondDataFormExtend(_chipExtend, ColorType.Green)));
                data[5] = (byte)(data16 & 0xff);
                data[6] = (byte)((data16 >> 8) & 0xff);

                data16 = GetGainRegistorData(blueGain);
                data16 = (ushort)((data16 & 0x03fe) | (GetSecondDataFormExtend(_chipExtend, ColorType.Blue)));
                data[7] = (byte)(data16 & 0xff);
                data[8] = (byte)((data16 >> 8) & 0xff);

                // The VRed word carries only the gain code. Its bit 0 is then set from the
                // advanced flag below, because in every group that bit serves as the mode marker.
                data16 = GetGainRegistorData(vRedGain);
                data[9] = (byte)(data16 & 0xff);
                data[10] = (byte)((data16 >> 8) & 0xff);
            }
            else
            {
                data[1] = 0xff;
                data[2] = 0xff;
                // Advanced mode copies the raw second-group words from the last
                // FromBytesSecondReg. The gain properties are not re-encoded here; only bit 0 of
                // the VRed low byte is then forced.
                data[3] = (byte)(_chipExtend.RedRegValueConfigSecond);
                data[4] = (byte)((_chipExtend.RedRegValueConfigSecond >> 8));
                data[5] = (byte)(_chipExtend.GreenRegValueConfigSecond);
                data[6] = (byte)((_chipExtend.GreenRegValueConfigSecond >> 8));
                data[7] = (byte)(_chipExtend.BlueRegValueConfigSecond);
                data[8] = (byte)((_chipExtend.BlueRegValueConfigSecond >> 8));
                data[9] = (byte)(_chipExtend.VRedRegValueConfigSecond);
                data[10] = (byte)((_chipExtend.VRedRegValueConfigSecond >> 8));
            }

            //判断是否使用了高级模式
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | (byte)0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            return data;
        }


        /// <summary>
        /// 获取第二组寄存器掩码信息
        /// </summary>
        /// <param name="data">第二组寄存器配置信息</param>
        /// <returns>True</returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            // The header here is 0xff, 0xff even in normal mode, unlike in ToBytesSecondReg.
            data = new byte[DATA_LEN_SECOND_REG];


            data[0] = (byte)_configChipType;
            data[2] = 0xff;
            data[1] = 0xff;

            if (_chipExtend.IsAdvancedMode == false)
            {

                ushort redGain = RedGain;
                ushort greenGain = GreenGain;
                ushort blueGain = BlueGain;
                ushort vRedGain = VRedGain;
                ushort data16 = 0;


                data16 = GetGainRegistorData(redGain);
                data16 = (ushort)((data16 & 0x03fe) | (GetSecondDataFormExtend(_chipExtend, ColorType.Red)));
                data[3] = (byte)(data16 & 0xff);
                data[4] = (byte)((data16 >> 8) & 0xff);

                data16 = GetGainRegistorData(greenGain);
                data16 = (ushort)((data16 & 0x03fe) | (GetSecondDataFormExtend(_chipExtend, ColorType.Green)));
                data[5] = (byte)(data16 & 0xff);
                data[6] = (byte)((data16 >> 8) & 0xff);

                data16 = GetGainRegistorData(blueGain);
                data16 = (ushort)((data16 & 0x03fe) | (GetSecondDataFormExtend(_chipExtend, ColorType.Blue)));
                data[7] = (byte)(data16 & 0xff);
                data[8] = (byte)((data16 >> 8) & 0xff);

                // GetSecondDataFormExtend has no VRed branch and returns its start value 0x0001.
                // This VRed word therefore holds no gain code, unlike the one built in
                // ToBytesSecondReg.
                data16 = GetSecondDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(data16 & 0xff);
                data[10] = (byte)((data16 >> 8) & 0xff);
            }
            else
            {
                data[3] = (byte)(_chipExtend.RedRegValueConfigSecond);
                data[4] = (byte)((_chipExtend.RedRegValueConfigSecond >> 8));
                data[5] = (byte)(_chipExtend.GreenRegValueConfigSecond);
                data[6] = (byte)((_chipExtend.GreenRegValueConfigSecond >> 8));
                data[7] = (byte)(_chipExtend.BlueRegValueConfigSecond);
                data[8] = (byte)((_chipExtend.BlueRegValueConfigSecond >> 8));
                data[9] = (byte)(_chipExtend.VRedRegValueConfigSecond);
                data[10] = (byte)((_chipExtend.VRedRegValueConfigSecond >> 8));
            }

            //判断是否使用了高级模式
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | (byte)0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            return true;
        }


        /// <summary>
        /// 从字节型实例转化到ICND2163芯片寄存器配置信息类第二组信息
        /// </summary>
        /// <param name="data">配置信息</param>
        /// <returns>如果数组长度为11并且属性chip类型为ICN2163，返回真，否则返回假</returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            //第二组芯片配置信息
            if (data == null || data.Length != DATA_LEN_SECOND_REG)
            {
                // The checks mirror FromBytes: a null array, a wrong length, an undefined chip
                // byte, or a chip other than ICND2163 or VOD5153 returns false before any state
                // changes.
                return false;
            }
            var type = (int)data[0];

            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            //根据输入的值打开枚举类ChipType中的匹配类型
            var chip_type = ChipTypeHelper.Parse(type.ToString());

            //判断芯片是否不是ICND2163和VOD5153，如果是返回假
            if (chip_type != ChipType.Chip_ICND2163 && 
                chip_type != ChipType.Chip_VOD5153)
            {
                return false;
            }

            ushort data16_1 = 0;
            ushort data16_2 = 0;
            ushort data16_3 = 0;
            ushort data16_4 = 0;

            data16_1 = (ushort)((data[4] << 8) + data[3]);
            data16_2 = (ushort)((data[6] << 8) + data[5]);
            data16_3 = (ushort)((data[8] << 8) + data[7]);
            data16_4 = (ushort)((data[10] << 8) + data[9]);

            //通过运算知道第4个芯片配置信息中的第0位已经确定了是否是高级模式
            if ((byte)(data16_4 & 0x01) == 0x01)
            {
                // Each of the first three group decoders sets IsAdvancedMode from bit 0 of its
                // VRed word, so whichever of them runs last decides the mode.
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }


            //通过右移和与操作分别确定红、绿、蓝消隐强度
            _chipExtend.RVanishingStrength = (byte)((data16_1 >> 10) & 0x1f);
            _chipExtend.GVanishingStrength = (byte)((data16_2 >> 10) & 0x1f);
            _chipExtend.BVanishingStrength = (byte)((data16_3 >> 10) & 0x1f);

            //分别保存红、绿、蓝消隐增强设定
            _chipExtend.RBlackingEnhance = GetBlackingEnhanceFormData((byte)(data16_1 & 0x01));
            // Blacking enhance is stored inverted: bit 0 equal to 0 means enabled. This pairs with
            // GetSecondDataFormExtend, which sets bit 0 only when the flag is off.
            _chipExtend.GBlackingEnhance = GetBlackingEnhanceFormData((byte)(data16_2 & 0x01));
            _chipExtend.BBlackingEnhance = GetBlackingEnhanceFormData((byte)(data16_3 & 0x01));

            //获取第二组芯片信息前9位与第9位的值
            ushort gain1 = (ushort)(data16_1 & 0x1ff);
            // Bits 0-8 hold the gain code and bit 9 selects the upper range. Bit 0 lies inside the
            // 9-bit field but is shifted away below.
            ushort gain2 = (ushort)(data16_2 & 0x1ff);
            ushort gain3 = (ushort)(data16_3 & 0x1ff);
            ushort gain4 = (ushort)(data16_4 & 0x1ff);

            //定义用于保存Brightness赋值时的亮度数值类型
            int temp = 0;

            if ((data16_1 & 0x200) != 0x200)
            {
                // This undoes the lower range of GetGainRegistorData. Code 0x148 gives (0x148 >>
                // 1) - 64 = 100. Codes under 128 would come out negative and are clamped to 0
                // below.
                temp = (gain1 >> 1) - 64;
            }
            else
            {
                // The upper range was encoded as gain - 192 + 64, so 192 is added back here. Code
                // 0x090 with bit 9 set gives 72 - 64 + 192 = 200.
                temp = (gain1 >> 1) - 64 + 192;
            }
            if (temp < 0)
            {
                temp = 0;
            }
            gain1 = (ushort)temp;

            if ((data16_2 & 0x200) != 0x200)
            {
                temp = (gain2 >> 1) - 64;
            }
            else
            {
                temp = (gain2 >> 1) - 64 + 192;
            }
            if (temp < 0)
            {
                temp = 0;
            }
            gain2 = (ushort)temp;

            if ((data16_3 & 0x200) != 0x200)
            {
                temp = (gain3 >> 1) - 64;
            }
            else
            {
                temp = (gain3 >> 1) - 64 + 192;
            }
            if (temp < 0)
            {
                temp = 0;
            }
            gain3 = (ushort)temp;

            if ((data16_4 & 0x200) != 0x200)
            {
                temp = (gain4 >> 1) - 64;
            }
            else
            {
                temp = (gain4 >> 1) - 64 + 192;
            }
            if (temp < 0)
            {
                temp = 0;
            }
            gain4 = (ushort)temp;

            //保存红、绿、蓝、虚拟红的亮度值
            RedGain = gain1;
            // The decoded gains go into the inherited properties that both second-group encoders
            // read in normal mode.
            GreenGain = gain2;
            BlueGain = gain3;
            VRedGain = gain4;

            //保存里面的数值存储到芯片扩展信息属性里
            _chipExtend.RedRegValueConfigSecond = data16_1;
            // The raw words are kept so that ToBytesSecondReg and GetMaskSecondReg can resend them
            // in advanced mode.
            _chipExtend.GreenRegValueConfigSecond = data16_2;
            _chipExtend.BlueRegValueConfigSecond = data16_3;
            _chipExtend.VRedRegValueConfigSecond = data16_4;

            return true;
        }


        /// <summary>
        /// 将ICND2163第三组配置信息转换为数组
        /// </summary>
        /// <returns>转化为数组后的信息</returns>
        public override byte[] ToBytesThirdReg()
        {
            // The third-group frame has a 0xff, 0xff header. Then comes one word per colour, from
            // GetThridDataFormExtend in normal mode or from the stored raw words in advanced mode.
            byte[] data = new byte[DATA_LEN_THIRD_REG];

            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            //判断是否使用了高级模式
            if (_chipExtend.IsAdvancedMode == false)
            {
                ushort data16 = 0;

                //将红光对应的值存储到data类型数组中的第3个和第4个字节里
                data16 = GetThridDataFormExtend(_chipExtend, ColorType.Red);
                // Example: RColorAdjust 5 with RdeGhost off gives 0x4007 | 0x50 = 0x4057, then bit
                // 2 is cleared to give 0x4053, sent as 0x53, 0x40.
                data[3] = (byte)(data16 & 0xff);
                data[4] = (byte)((data16 >> 8) & 0xff);

                //将绿光对应的值存储到data类型数组中的第5个和第6个字节里
                data16 = GetThridDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(data16 & 0xff);
                data[6] = (byte)((data16 >> 8) & 0xff);

                //将蓝光对应的值存储到data类型数组中的第7个和第8个字节里
                data16 = GetThridDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(data16 & 0xff);
                data[8] = (byte)((data16 >> 8) & 0xff);

                //将虚拟红光对应的值存储到data类型数组中的第9个和第10个字节里
                data16 = GetThridDataFormExtend(_chipExtend, ColorType.VRed);
                // GetThridDataFormExtend has no VRed branch, so this word stays 0x4007, and the
                // bit-0 step below turns it into 0x4006 in normal mode.
                data[9] = (byte)(data16 & 0xff);
                data[10] = (byte)((data16 >> 8) & 0xff);
            }
           //高级模式下，则不需要转换，直接打包配置信息
            else
            {
                data[3] = (byte)(_chipExtend.RedRegValueConfigThird);
                data[4] = (byte)((_chipExtend.RedRegValueConfigThird >> 8));
                data[5] = (byte)(_chipExtend.GreenRegValueConfigThird);
                data[6] = (byte)((_chipExtend.GreenRegValueConfigThird >> 8));
                data[7] = (byte)(_chipExtend.BlueRegValueConfigThird);
                data[8] = (byte)((_chipExtend.BlueRegValueConfigThird >> 8));
                data[9] = (byte)(_chipExtend.VRedRegValueConfigThird);
                data[10] = (byte)((_chipExtend.VRedRegValueConfigThird >> 8));
            }

            //判断是否使用了高级模式
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | (byte)0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            return data;
        }


        /// <summary>
        /// 获取第三组寄存器掩码信息
        /// </summary>
        /// <param name="data">第三组寄存器配置信息</param>
        /// <returns>True</returns>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            // Builds the same bytes as ToBytesThirdReg and returns true on its only path.
            data = new byte[DATA_LEN_THIRD_REG];


            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            //判断是否使用了高级模式
            if (_chipExtend.IsAdvancedMode == false)
            {
                ushort data16 = 0;

                //生成转换后的寄存器数据并将红光对应的寄存器数据存储在data数组中的第3个和第4个字节里
                data16 = GetThridDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(data16 & 0xff);
                data[4] = (byte)((data16 >> 8) & 0xff);

                //生成转换后的寄存器数据并将绿光对应的寄存器数据存储在data数组中的第5个和第6个字节里
                data16 = GetThridDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(data16 & 0xff);
                data[6] = (byte)((data16 >> 8) & 0xff);

                //生成转换后的寄存器数据并将蓝光对应的寄存器数据存储在data数组中的第7个和第8个字节里
                data16 = GetThridDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(data16 & 0xff);
                data[8] = (byte)((data16 >> 8) & 0xff);

                //生成转换后的寄存器数据并将虚拟红光对应的寄存器数据存储在data数组中的第9个和第10个字节里
                data16 = GetThridDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(data16 & 0xff);
                data[10] = (byte)((data16 >> 8) & 0xff);
            }
           else
            {
                data[3] = (byte)(_chipExtend.RedRegValueConfigThird);
                data[4] = (byte)((_chipExtend.RedRegValueConfigThird >> 8));
                data[5] = (byte)(_chipExtend.GreenRegValueConfigThird);
                data[6] = (byte)((_chipExtend.GreenRegValueConfigThird >> 8));
                data[7] = (byte)(_chipExtend.BlueRegValueConfigThird);
                data[8] = (byte)((_chipExtend.BlueRegValueConfigThird >> 8));
                data[9] = (byte)(_chipExtend.VRedRegValueConfigThird);
                data[10] = (byte)((_chipExtend.VRedRegValueConfigThird >> 8));
            }

            //判断是否使用了高级模式
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | (byte)0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            return true;
        }


        /// <summary>
        /// 从字节型实例转化到ICND2163芯片寄存器配置信息类第三组信息
        /// </summary>
        /// <param name="data">配置信息</param>
        /// <returns>如果数组长度为11并且属性chip类型为ICN2163，返回真，否则返回假</returns>
        public override bool FromBytesThirdReg(byte[] data)
        {
            //第三组芯片配置信息
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                // Same validation as the other decoders: nothing is written to the settings unless
                // the length and the chip type both pass.
                return false;
            }
            var type = (int)data[0];

            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            //根据输入的值打开枚举类ChipType中的匹配类型
            var chip_type = ChipTypeHelper.Parse(type.ToString());

            //判断芯片是否不是ICND2163和VOD5153，如果是返回假
            if (chip_type != ChipType.Chip_ICND2163 &&
                chip_type != ChipType.Chip_VOD5153)
            {
                return false;
            }

            ushort data16_1 = 0;
            ushort data16_2 = 0;
            ushort data16_3 = 0;
            ushort data16_4 = 0;

            data16_1 = (ushort)((data[4] << 8) + data[3]);
            data16_2 = (ushort)((data[6] << 8) + data[5]);
            data16_3 = (ushort)((data[8] << 8) + data[7]);
            data16_4 = (ushort)((data[10] << 8) + data[9]);

            //通过运算判断芯片配置信息中的第4个芯片配置信息的第0位是否是高级模式
            if ((byte)(data16_4 & 0x01) == 0x01)
            {
                _chipExtend.IsAdvancedMode = true;
            }
            else
            {
                _chipExtend.IsAdvancedMode = false;
            }

            //通过移位操作分别得到红、绿、蓝禁止内部暗场函数与禁止鬼影校正
            _chipExtend.RdeGhost = GetDeHost(data16_1);
            _chipExtend.GdeGhost = GetDeHost(data16_2);
            _chipExtend.BdeGhost = GetDeHost(data16_3);

            //通过移位操作分别得到红、绿、蓝能够得到的色差调节数值
            _chipExtend.RColorAdjust = (byte)((data16_1 >> 4) & 0xf);
            _chipExtend.GColorAdjust = (byte)((data16_2 >> 4) & 0xf);
            _chipExtend.BColorAdjust = (byte)((data16_3 >> 4) & 0xf);

            //保存第三组各个芯片的寄存器配置信息设置
            _chipExtend.RedRegValueConfigThird = data16_1;
            // The raw words are kept for advanced-mode resending. The VRed word is stored but not
            // decoded into any flag.
            _chipExtend.GreenRegValueConfigThird = data16_2;
            _chipExtend.BlueRegValueConfigThird = data16_3;
            _chipExtend.VRedRegValueConfigThird = data16_4;

            return true;
        }


        
        /// <summary>
        /// 配置特殊寄存器信息
        /// </summary>
        /// <returns>返回转化为字节数组后的配置信息</returns>
        public override byte[] ToBytesSpecialReg()
        {
            //创建一个长11个字节的字节数组
            byte[] data = new byte[DATA_LEN_SPECIAL_REG];

            //将data第一个字节赋值为芯片类型
            data[0] = (byte)_configChipType;
            // Both constructors set DATA_LEN_SPECIAL_REG to 11, which just covers the indexes 0-10
            // written in this frame.
            data[1] = 0xff;
            data[2] = 0xff;

            if (_chipExtend.IsAdvancedMode == false)
            {
                ushort data16 = 0;

                //写入红光的特殊配置数据
                data16 = GetSpecialDataFormExtend(_chipExtend, ColorType.Red);
                // Example: RColorAdjustEn on, RedDN on and RFirstLineSlantsDarkOptimization 3 give
                // 0x4000 | 0x0040 | 0x0020 = 0x4060, sent as 0x60, 0x40.
                data[3] = (byte)(data16 & 0xff);
                data[4] = (byte)((data16 >> 8) & 0xff);

                //写入绿光的特殊配置数据
                data16 = GetSpecialDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(data16 & 0xff);
                data[6] = (byte)((data16 >> 8) & 0xff);

                //写入蓝光的特殊配置数据
                data16 = GetSpecialDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(data16 & 0xff);
                data[8] = (byte)((data16 >> 8) & 0xff);

                //写入虚拟红光的特殊配置数据
                data16 = GetSpecialDataFormExtend(_chipExtend, ColorType.VRed);
                // VRed uses the red colour-adjust and blanking flags, but it gets no first-line
                // bits, because the switch in GetSpecialDataFormExtend has no VRed case.
                data[9] = (byte)(data16 & 0xff);
                data[10] = (byte)((data16 >> 8) & 0xff);
            }

            else 
            {
                // Advanced mode resends the special words saved by FromBytesSpecialReg.
                data[3] = (byte)(_chipExtend.RedRegValueConfigSpecial);
                data[4] = (byte)((_chipExtend.RedRegValueConfigSpecial >> 8));
                data[5] = (byte)(_chipExtend.GreenRegValueConfigSpecial);
                data[6] = (byte)((_chipExtend.GreenRegValueConfigSpecial >> 8));
                data[7] = (byte)(_chipExtend.BlueRegValueConfigSpecial);
                data[8] = (byte)((_chipExtend.BlueRegValueConfigSpecial >> 8));
                data[9] = (byte)(_chipExtend.VRedRegValueConfigSpecial);
                data[10] = (byte)((_chipExtend.VRedRegValueConfigSpecial >> 8));
            }
            //判断是否使用了高级模式
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | (byte)0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            return data;
        }


        /// <summary>
        /// 获取特殊模式下寄存器掩码信息
        /// </summary>
        /// <param name="data">编码后特殊模式寄存器设置信息</param>
        /// <returns>True</returns>
        public override bool GetMaskSpecialReg(out byte[] data)
        {
            // Builds the same bytes as ToBytesSpecialReg and returns true on its only path.
            data = new byte[DATA_LEN_SPECIAL_REG];

            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            if (_chipExtend.IsAdvancedMode == false)
            {
                ushort data16 = 0;

                data16 = GetSpecialDataFormExtend(_chipExtend, ColorType.Red);
                data[3] = (byte)(data16 & 0xff);
                data[4] = (byte)((data16 >> 8) & 0xff);

                data16 = GetSpecialDataFormExtend(_chipExtend, ColorType.Green);
                data[5] = (byte)(data16 & 0xff);
                data[6] = (byte)((data16 >> 8) & 0xff);

                data16 = GetSpecialDataFormExtend(_chipExtend, ColorType.Blue);
                data[7] = (byte)(data16 & 0xff);
                data[8] = (byte)((data16 >> 8) & 0xff);

                data16 = GetSpecialDataFormExtend(_chipExtend, ColorType.VRed);
                data[9] = (byte)(data16 & 0xff);
                data[10] = (byte)((data16 >> 8) & 0xff);
            }
            else 
            {
                data[3] = (byte)(_chipExtend.RedRegValueConfigSpecial);
                data[4] = (byte)((_chipExtend.RedRegValueConfigSpecial >> 8));
                data[5] = (byte)(_chipExtend.GreenRegValueConfigSpecial);
                data[6] = (byte)((_chipExtend.GreenRegValueConfigSpecial >> 8));
                data[7] = (byte)(_chipExtend.BlueRegValueConfigSpecial);
                data[8] = (byte)((_chipExtend.BlueRegValueConfigSpecial >> 8));
                data[9] = (byte)(_chipExtend.VRedRegValueConfigSpecial);
                data[10] = (byte)((_chipExtend.VRedRegValueConfigSpecial >> 8));
            }

            //判断是否使用了高级模式
            if (_chipExtend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9] & 0xfe) | (byte)0x01);
            }
            else
            {
                data[9] = (byte)(data[9] & 0xfe);
            }

            return true;
        }


        /// <summary>
        /// 将芯片特殊寄存器配置信息接收后转换为ICND2163芯片寄存器信息类
        /// </summary>
        /// <param name="data">配置信息</param>
        /// <returns>转换为芯片寄存器配置信息类</returns>
        public override bool FromBytesSpecialReg(byte[] data)
        {
            //第三组芯片配置信息（特殊模式）
            if (data == null || data.Length != DATA_LEN_SPECIAL_REG)
            {
                // Unlike the first three group decoders, this one never touches IsAdvancedMode.
                // The validation before any write is the same.
                return false;
            }
            var type = (int)data[0];


            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }

            //根据输入的值打开枚举类ChipType中的匹配类型
            var chip_type = ChipTypeHelper.Parse(type.ToString());

            //判断芯片是否不是ICND2163和VOD5153，如果是返回假
            if (chip_type != ChipType.Chip_ICND2163 && 
                chip_type != ChipType.Chip_VOD5153)
            {
                return false;
            }


            ushort data16_1 = 0;
            ushort data16_2 = 0;
            ushort data16_3 = 0;
            ushort data16_4 = 0;


            data16_1 = (ushort)((data[4] << 8) + data[3]);
            data16_2 = (ushort)((data[6] << 8) + data[5]);
            data16_3 = (ushort)((data[8] << 8) + data[7]);
            data16_4 = (ushort)((data[10] << 8) + data[9]);


            //通过右移位操作得到是否开启数字消隐，色彩调节数值,第一行暗线优化
            _chipExtend.RedDN = GetDN(data16_1);
            // Blanking is bit 6 and colour-adjust enable is bit 14 of each colour word, so 0x4060
            // decodes to both true.
            _chipExtend.GreenDN = GetDN(data16_2);
            _chipExtend.BlueDN = GetDN(data16_3);

            _chipExtend.RColorAdjustEn = GetClolorAjustEn(data16_1);
            _chipExtend.GColorAdjustEn = GetClolorAjustEn(data16_2);
            _chipExtend.BColorAdjustEn = GetClolorAjustEn(data16_3);

            // The head-dark-line value is read from bits 4-6 of each low byte, the same bits that
            // also hold the blanking bit and the first-line field. A low byte of 0x60 yields 3.
            _chipExtend.RHeadDarkLineOpt = GetHeadDarkLineOptFromByte(data[3]);
            _chipExtend.GHeadDarkLineOpt = GetHeadDarkLineOptFromByte(data[5]);
            _chipExtend.BHeadDarkLineOpt = GetHeadDarkLineOptFromByte(data[7]);

            // The first-line value is bits 4-5 plus 1, so 0x4060 gives 2 + 1 = 3. Any word yields
            // a value from 1 to 4.
            _chipExtend.RFirstLineSlantsDarkOptimization = GetFirstLineSlantsDarkOptimization(data16_1);
            _chipExtend.GFirstLineSlantsDarkOptimization = GetFirstLineSlantsDarkOptimization(data16_2);
            _chipExtend.BFirstLineSlantsDarkOptimization = GetFirstLineSlantsDarkOptimization(data16_3);

            //保存特殊模式下第三组芯片配置信息的设置
            _chipExtend.RedRegValueConfigSpecial = data16_1;
            // The raw words are kept for advanced-mode resending by ToBytesSpecialReg and
            // GetMaskSpecialReg.
            _chipExtend.GreenRegValueConfigSpecial = data16_2;
            _chipExtend.BlueRegValueConfigSpecial = data16_3;
            _chipExtend.VRedRegValueConfigSpecial = data16_4;

            return true;
        }


        /// <summary>
        /// 将扩展属性转换为第一组配置数据
        /// </summary>
        /// <param name="extend">扩展属性类型</param>
        /// <param name="colorType">红绿蓝</param>
        /// <returns>第一组配置数据</returns>
        private ushort GetDataFromExtend(Chip2163ExtendPropety extend, ColorType colorType)
        {
            // The start pattern 0x1f70 is then overwritten field by field: bit 3 aberration, bits
            // 8-13 scan code, bits 4-5 refresh code, bit 15 failure-LED and bits 6-7 low-grey.
            // Example: ds converting to 16, PartNumPerRef 8, all flags off and RLowAshPitsImprove
            // 1 give 0x0070 | 0x0F00 = 0x0F70. The refresh code 3 keeps 0x30, and the low-grey 1
            // keeps 0x40, so the result is 0x0F70.
            ushort data16 = 0x1f70;

            // The chip field holds ds minus 1, and FromBytes adds the 1 back.
            ushort scantype = (ushort)((ushort)ds - 1);
            // Bit 3 is taken from the aberration flag of the word's own colour; the VRed word
            // uses the red flag.
            bool aberration = colorType == ColorType.Green ? _chipExtend.GAberrationOptimize
                : colorType == ColorType.Blue ? _chipExtend.BAberrationOptimize
                : _chipExtend.RAberrationOptimize;
            if (aberration)
            {
                data16 |= 0x0008;
            }
            else
            {
                data16 &= 0xfff7;
            }

            data16 = (ushort)((data16 & 0xC0FF) | (scantype << 8));    //保证第一组信息高位时的第一位和第二位为0
            //刷新率只能从1/4，1/8，1/16，1/32中进行选择
            int mutiRate = PartNumToMutiRate(PartNumPerRef);

            // The refresh code is recomputed from PartNumPerRef on each call; it is not read from
            // _mutiRate.
            data16 = (ushort)((data16 & 0xFFCF) | ((mutiRate & 0x03) << 4));

            if (extend.FailureLEDElimination)
            {
                // Bit 15 follows FailureLEDElimination in every colour's word, but FromBytes reads
                // it back only from the red word.
                data16 |= 0x8000;
            }
            else
            {
                data16 &= 0x7fff;
            }
            // Every colour's word gets the red low-grey value, and FromBytes in turn reads that
            // value only from the red word.
            data16 = (ushort)((extend.RLowAshPitsImprove << 6) | (data16 & 0xff3f));
            return data16;
        }


        /// <summary>
        /// 将芯片扩展信息转换为特殊模式下第二组芯片寄存器配置数据
        /// </summary>
        /// <param name="extend">扩展属性值</param>
        /// <param name="colorType">红绿蓝</param>
        /// <returns>特殊模式下第二组芯片寄存器配置数据</returns>
        private ushort GetSecondDataFormExtend(Chip2163ExtendPropety extend, ColorType colorType)
        {
            // The start value 0x0001 is also the result for VRed, which has no branch. For a
            // colour, mask 0x83ff clears bits 10-14 before the strength is shifted in, and bit 0
            // is set when blacking enhance is off. Example: BVanishingStrength 31 with
            // BBlackingEnhance true gives 0x7C00.
            ushort data16 = 0x0001;
            if (colorType == ColorType.Red)
            {
                data16 = (ushort)((data16 & 0x83ff) | (extend.RVanishingStrength << 10));
                if (!extend.RBlackingEnhance)
                {
                    data16 |= 0x0001;
                }
                else
                {
                    data16 &= 0xfffe;
                }
            }
            else if (colorType == ColorType.Green)
            {
                data16 = (ushort)((data16 & 0x83ff) | (extend.GVanishingStrength << 10));
                if (!extend.GBlackingEnhance)
                {
                    data16 |= 0x0001;
                }
                else
                {
                    data16 &= 0xfffe;
                }
            }
            else if (colorType == ColorType.Blue)
            {
                data16 = (ushort)((data16 & 0x83ff) | (extend.BVanishingStrength << 10));
                if (!extend.BBlackingEnhance)
                {
                    data16 |= 0x0001;
                }
                else
                {
                    data16 &= 0xfffe;
                }
            }
            return data16;

        }


        /// <summary>
        /// 由寄存器中的消隐增强位获取消隐增强设定
        /// </summary>
        /// <param name="data">消隐增强位的值</param>
        /// <returns>消隐增强的布尔值</returns>
        private bool GetBlackingEnhanceFormData(byte data)
        {
            bool flag = false;
            // A bit value of 0 means enhance is on. This inversion pairs with
            // GetSecondDataFormExtend.
            if (data == 0)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            return flag;
        }


        /// <summary>
        /// 将芯片扩展信息转换成第三组芯片寄存器配置数据
        /// </summary>
        /// <param name="extend">芯片扩展属性值</param>
        /// <param name="colorType">红绿蓝</param>
        /// <returns>第三组芯片寄存器配置数据</returns>
        private ushort GetThridDataFormExtend(Chip2163ExtendPropety extend, ColorType colorType)
        {
            // The start value 0x4007 has bits 0-2 and 14 set. The colour adjust is ORed into bits
            // 4-7, which start clear, and bit 2 then follows the colour's ghost flag. VRed has no
            // branch and keeps 0x4007.
            ushort data16 = 0x4007;
            if (colorType == ColorType.Red)
            {
                data16 = (ushort)(data16 | (extend.RColorAdjust << 4));

                if (extend.RdeGhost)
                {
                    data16 |= 0x0004;
                }
                else
                {
                    data16 &= 0xfffb;
                }
            }
            else if (colorType == ColorType.Green)
            {
                data16 = (ushort)(data16 | (extend.GColorAdjust << 4));

                if (extend.GdeGhost)
                {
                    data16 |= 0x0004;
                }
                else
                {
                    data16 &= 0xfffb;
                }
            }
            else if (colorType == ColorType.Blue)
            {
                data16 = (ushort)(data16 | (extend.BColorAdjust << 4));

                if (extend.BdeGhost)
                {
                    data16 |= 0x0004;
                }
                else
                {
                    data16 &= 0xfffb;
                }
            }
            return data16;

        }


        /// <summary>
        /// 将芯片扩展配置信息转换为特殊模式下的第三组芯片寄存器数据
        /// </summary>
        /// <param name="extend">芯片扩展属性值</param>
        /// <param name="colorType">红绿蓝</param>
        /// <returns>特殊模式下的第三组芯片寄存器数据</returns>
        private ushort GetSpecialDataFormExtend(Chip2163ExtendPropety extend, ColorType colorType)
        {
            // The word starts at zero. The red branch assigns 0x4000 while the others OR it in,
            // which gives the same result from zero. The final else serves VRed using the red
            // flags.
            ushort data16 = 0x0000;

            if (colorType == ColorType.Red)
            {
                if (extend.RColorAdjustEn)
                {
                    data16 = 0x4000;    //色彩调节开
                }
                if (extend.RedDN)
                {
                    data16 |= 0x0040;    //数字消隐开
                }
            }
            else if (colorType == ColorType.Green)
            {
                if (extend.GColorAdjustEn)
                {
                    data16 |= 0x4000;   //色彩调节开
                }
                if (extend.GreenDN)
                {
                    data16 |= 0x0040;   //数字消隐开
                }
            }
            else if (colorType == ColorType.Blue)
            {
                if (extend.BColorAdjustEn)
                {
                    data16 |= 0x4000;   //色彩调节开
                }
                if (extend.BlueDN)
                {
                    data16 |= 0x0040;   //数字消隐开
                }
            }
            else
            {
                if (extend.RColorAdjustEn)
                {
                    data16 |= 0x4000;    //色彩调节开
                }
                if (extend.RedDN)
                {
                    data16 |= 0x0040;    //数字消隐开
                }
            }

            switch (colorType)
            {
                case ColorType.Red:
                    // A non-zero first-line value v is written as v - 1 into bits 4-5. For
                    // example, 4 becomes 0x30, and the decoder adds the 1 back.
                    if (extend.RFirstLineSlantsDarkOptimization != 0)
                    {
                        data16 = (ushort)(data16 | (((extend.RFirstLineSlantsDarkOptimization - 1) << 4) & 0x30));
                    }
                    else
                    {
                        data16 &= 0xff8f;
                    }
                    break;
                case ColorType.Green:
                    if (extend.GFirstLineSlantsDarkOptimization != 0)
                    {
                        data16 = (ushort)(data16 | (((extend.GFirstLineSlantsDarkOptimization - 1) << 4) & 0x30));
                    }
                    else
                    {
                        data16 &= 0xff8f;
                    }
                    break;
                case ColorType.Blue:
                    if (extend.BFirstLineSlantsDarkOptimization != 0)
                    {
                        data16 = (ushort)(data16 | (((extend.BFirstLineSlantsDarkOptimization - 1) << 4) & 0x30));
                    }
                    else
                    {
                        data16 &= 0xff8f;
                    }
                    break;
            }
            return data16;
        }


        /// <summary>
        /// 第一行暗线优化
        /// </summary>
        /// <param name="data">第一组寄存器信息数据</param>
        /// <returns>将初步的1，2，3，4增加一个，成为最终数据</returns>
        private byte GetFirstLineSlantsDarkOptimization(ushort data)
        {
            // The initial 1 is replaced straight away. The result is bits 4-5 plus 1, in the range
            // 1-4; for example, 0x0030 gives 4.
            byte value = 1;//默认是1
            value = (byte)((data >> 4) & 0x3);
            value++;
            return value;
        }


        /// <summary>
        /// 行头暗线优化
        /// </summary>
        /// <param name="data">寄存器数据</param>
        /// <returns>该寄存器数据有效地配置信息</returns>
        private byte GetHeadDarkLineOptFromByte(byte data)
        {
            byte value = 0;
            // Only bits 4-6 count. 0x00 maps to 0 and 0x40, 0x50, 0x60 and 0x70 map to 1-4. 0x10,
            // 0x20 and 0x30 match no case and also give 0.
            data &= 0x70;
            switch (data)
            {
                case 0x00:
                    value = 0;
                    break;
                case 0x40:
                    value = 1;
                    break;
                case 0x50:
                    value = 2;
                    break;
                case 0x60:
                    value = 3;
                    break;
                case 0x70:
                    value = 4;
                    break;
            }
            return value;
        }


        /// <summary>
        /// 开短路检测
        /// </summary>
        /// <param name="data">寄存器数据</param>
        /// <returns>bool数据</returns>
        private bool GetOpenDet(ushort data)
        {
            // Reports whether bit 15 (0x8000) is set in the word.
            if ((data & 0x8000) == 0x8000)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 获取禁止内部暗场函数与禁止鬼影校正
        /// </summary>
        /// <param name="data">寄存器数据</param>
        /// <returns>禁止内部暗场函数与禁止鬼影校正</returns>
        private bool GetDeHost(ushort data)
        {
            // Bit 2 is the ghost flag that GetThridDataFormExtend writes.
            if ((data & 0x0004) == 0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 获取是否开启数字消隐功能
        /// </summary>
        /// <param name="data">寄存器数据</param>
        /// <returns>是否开启数字消隐</returns>
        private bool GetDN(ushort data)
        {
            // Bit 6 (0x0040) is the blanking bit that GetSpecialDataFormExtend sets.
            if ((data & 0x0040) == 0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 获取是否开启自动色彩调节功能
        /// </summary>
        /// <param name="data">第一组寄存器数据</param>
        /// <returns>是否开启色彩调节</returns>
        private bool GetClolorAjustEn(ushort data)
        {
            // Bit 14 (0x4000) is the colour-adjust enable bit that GetSpecialDataFormExtend sets.
            if ((data & 0x4000) != 0)
            {
                return true;
            }
            return false;
        }  
      

        /// <summary>
        /// 获取亮度配置寄存器数据
        /// </summary>
        /// <param name="gainStep">亮度级(0-255)</param>
        /// <returns>寄存器数据</returns>
        private ushort GetGainRegistorData(int gainStep)
        {
            int value = 0;
            // There are two ranges. Below 192 the code is gainStep + 64 shifted left by one, with
            // bit 9 clear. From 192 up it is gainStep - 128 shifted left, with bit 9 set. So 0
            // gives 0x080, 191 gives 0x1FE, 192 gives 0x280 and 255 gives 0x2FE. Bit 0 is always
            // left clear.
            if (gainStep < 192)
            {
                value = gainStep + 64;
                value = (value << 1) & 0x0dfe;
            }
            else
            {
                value = gainStep - 192 + 64;
                value = (value << 1) | 0x0200;
            }
            return (ushort)value;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // This chip type is the byte each encoder writes at data[0]. The decoders also accept
            // VOD5153 frames but never change this value.
            _configChipType = ChipType.Chip_ICND2163;
        }
        #endregion

        #region Types・类型
        /// <summary>
        /// 寄存器配置颜色枚举
        /// </summary>
        protected enum ColorType : int
        {
            /// <summary>
            /// Selects which of the four 16-bit words a helper builds. VRed is the fourth word,
            /// whose bit 0 carries the advanced-mode flag.
            /// </summary>
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }
        #endregion
    }
}
