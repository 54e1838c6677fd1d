/*
 * Configures the LS9952 driver chip. It writes and reads channel count and shift length in a scan
 * board parameter table. It turns a comma-separated hex template into a 16-bit little-endian PM
 * buffer and passes that buffer to the native SDK. It also splits SDK-reported block lengths into
 * one PM and three DM blocks plus a gamma table. PmData is the state shared between calls: while
 * it holds any nonzero byte, ReadParamaters reloads it instead of parsing the template again. Both
 * ReadParamaters overloads call iniDLL6619, then loadConfigBuffer6619, then Initailize(true); the
 * chip-IP overload also calls SetIPVersion and SetPMDMData.
 */
using System;
using System.IO;
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9952芯片扩展属性
    /// </summary>
    [NeedReflect]
    public class ChipLS9952ExtendProperty : ChipLSExtendProperty
    {
        /// <summary>
        /// File paths for the PM block and the three DM blocks, passed to GetDataFrom9935IC with
        /// block indexes 0 to 3 in this order.
        /// </summary>
        private readonly string m_PmPath = Constants.PMDataFolder + "pm9952.dat";      //Pm路径
        private readonly string m_DmFirstPath = Constants.PMDataFolder + "dm09952.txt";      //Dm路径Bottom
        private readonly string m_DmSecondPath = Constants.PMDataFolder + "dm19952.txt";      //Dm路径
        private readonly string m_DmThirdPath = Constants.PMDataFolder + "dm29952.txt";    //Dm路径Top

        internal byte _chipMemberIndex;       //芯片类型中的第几颗

        public ChipLS9952ExtendProperty()
        {
            // Clone creates its copy through this constructor before CopyTo, so the copy starts
            // with this chip type too.
            ChipType = ChipType.StandardLS9952;
        }

        [XmlIgnore]
        public override int GammaBufferLen
        {
            get
            {
                // Fixed at 256 entries, independent of any instance state.
                return 16 * 16;
            }
        }

        [XmlIgnore]
        public override int ReadPMDataLen
        {
            get { return 4096; }
        }

        /// <summary>
        /// 获得Stream对象
        /// </summary>
        /// <param name="decodeType">解码类型</param>
        /// <returns>Stream对象</returns>
        public override StreamReader GetStreamReader(DecodeType decodeType)
        {
            // decodeType is ignored; the path always comes from ChipLS9952Core.SelectTemplate. The
            // caller owns the returned reader and must dispose it, as both ReadParamaters
            // overloads do with using.
            return File.OpenText(ChipLS9952Core.SelectTemplate());
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Only a 256-byte minimum is checked, since the highest index written is 237;
            // FromArray instead demands exactly MAX_PARAMETER_TABLE_LEN bytes.
            if (data == null || data.Length < 256)
            {
                return false;
            }

            //芯片对应显示通道数-1（1-2048）
            data[234] = (byte)(ChannelNum - 1);
            // Channel count minus one is stored little-endian, low byte at 234 and high byte at
            // 235. For example, 16 channels gives 15 and 0.
            data[235] = (byte)((ChannelNum - 1) >> 8); ;

            #region 移位长度取通道数整数倍
            int shiftLenthHigth = 0;
            // Rounds ShiftLenth up to the next multiple of ChannelNum. For example, 100 with 16
            // channels gives 100 % 16 = 4, so (6 + 1) × 16 = 112, while 96 stays 96. ChannelNum
            // must be nonzero or the modulo throws DivideByZeroException.
            if (ShiftLenth % ChannelNum == 0)
            {
                shiftLenthHigth = ShiftLenth / ChannelNum * ChannelNum;
            }
            else
            {
                shiftLenthHigth = ((ShiftLenth / ChannelNum) + 1) * ChannelNum;
            }

            // The rounded length goes little-endian into bytes 236 and 237; bits above 16 are
            // dropped.
            data[236] = (byte)(shiftLenthHigth);
            data[237] = (byte)(shiftLenthHigth >> 8); ;
            // The property takes the rounded value so later reads match the bytes just written.
            ShiftLenth = shiftLenthHigth;
            #endregion

            return true;
        }

        /// <summary>
        /// 客户扩展属性由数据转换
        /// </summary>
        /// <param name="data">来源数据</param>
        /// <returns>成功失败</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // A null array throws NullReferenceException here rather than returning false.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            // Shift binds tighter than |, so each pair reads as low | (high << 8). The +1 undoes
            // the minus one that ToArray stored, so bytes 15 and 0 give 16 channels.
            ChannelNum = (data[234] | data[235] << 8) + 1;
            ShiftLenth = (data[236] | data[237] << 8);
            // Byte 34 is copied into the scan property, although ToArray does not write it.
            scanProperty.LogicalDataGroupNum = data[34];

            return true;
        }

        /// <summary>  
        /// 设置Pm和Dm  
        /// </summary>  
        public override unsafe void SetPMDMData()
        {

            // GetGenParamBufLen6619 fills the block lengths and genParamLength through pointers;
            // the array is pinned only for that call.
            int[] paramInput = new int[4];
            int genParamLength;
            fixed (int* pParamInput = &paramInput[0])
            {
                SDK.GetGenParamBufLen6619(4, pParamInput, &genParamLength);
            }

            int sumLen = 0;
            for (int i = 0; i < genParamLength; i++)
            {
                sumLen += paramInput[i];
            }

            //实验的时候，参数没有传过来，复合没有回来，会异常
            if (sumLen == 0)
            {
                // When all reported lengths sum to zero, nothing changes: PM, DM and gamma data
                // keep their previous values.
                return;
            }
            // Block offsets are running sums of the lengths. With lengths {a, b, c, d}, PM starts
            // at 0 and the DM blocks start at a, a+b and a+b+c. Every call also gets the total
            // sumLen.
            PmData = GetDataFrom9935IC(paramInput, sumLen, 0, 0, m_PmPath);
            DmFirstData = GetDataFrom9935IC(paramInput, sumLen, 1, paramInput[0], m_DmFirstPath);
            DmSecondData = GetDataFrom9935IC(paramInput, sumLen, 2, paramInput[1] + paramInput[0], m_DmSecondPath);
            DmThridData = GetDataFrom9935IC(paramInput, sumLen, 3, paramInput[2] + paramInput[1] + paramInput[0], m_DmThirdPath);

            // Gamma top is GammaMaxValue scaled by MaxBrightness as a percent and truncated. For
            // example, 4095 at 50 gives 2047.5, which becomes 2047.
            GetGamaTable(GammaValue, GammaStartValue, GammaShift, (int)(((float)GammaMaxValue) * MaxBrightness / 100));
        }

        /// <summary>
        /// 判断数据是不是无效
        /// </summary>
        /// <param name="pmData">数据</param>
        /// <returns>数据是无效的返回false，有效时返回true</returns>
        public override bool PmDataIsValid(byte[] pmData)
        {
            // Null, or shorter than the Constants.DataLength × 2 bytes that ReadParamaters builds,
            // counts as invalid.
            if (pmData == null || pmData.Length < Constants.DataLength * 2)
            {
                return false;
            }

            //pmData为全零，单个芯片的理解为无效Pm数据，这种情况下，重新读取Pm数据库
            int zeroBitCount = 0;
            // Returns true at the first nonzero byte, so only an all-zero buffer is invalid; that
            // makes ReadParamaters parse the template again.
            for (int i = 0; i < pmData.Length; i++)
            {
                if (pmData[i] != 0)
                {
                    return true;
                }
                else
                {
                    zeroBitCount++;
                }
            }
            if (zeroBitCount == pmData.Length)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读标准配置文件(握手和Pm参数)
        /// </summary>
        /// <param name="isFirstLoad">是否第一次加载</param>
        /// <param name="decodeType"></param>
        public override unsafe void ReadParamaters(bool isFirstLoad, DecodeType decodeType)
        {
            // Both overloads pass this value to iniDLL6619 before any buffer is loaded.
            const int IcType = 31;
            SDK.iniDLL6619(IcType);

            // The template is parsed on first load or when PmData is null, short or all zero;
            // otherwise the kept PmData is handed to the SDK unchanged.
            if (isFirstLoad || !PmDataIsValid(PmData))
            {
                string[] tmp;
                using (StreamReader reader = GetStreamReader(decodeType))
                {
                    // CRLF pairs are removed before splitting on commas. The file must yield at
                    // least Constants.DataLength hex tokens or tmp[i] throws
                    // IndexOutOfRangeException.
                    tmp = reader.ReadToEnd().Trim().Replace("\r\n", "").Split(new char[] { ',' });
                }
                byte[] iniConfig = new byte[Constants.DataLength * 2];
                int tmpindex = 0;
                for (int i = 0; i < Constants.DataLength; i++)
                {
                    // Each hex token becomes two bytes, low byte first, so "1A2B" becomes 0x2B
                    // then 0x1A. Bits above 16 are dropped.
                    iniConfig[tmpindex] = (byte)(Convert.ToInt32(tmp[i], 16));
                    tmpindex++;
                    iniConfig[tmpindex] = (byte)(Convert.ToInt32(tmp[i], 16) >> 8);
                    tmpindex++;
                }
                PmData = new byte[Constants.DataLength * 2];
                // PmData gets its own copy, which later calls reload without parsing the template;
                // the SDK reads from the pinned iniConfig.
                Array.Copy(iniConfig, PmData, iniConfig.Length);
                fixed (byte* pIniConfig_single = &iniConfig[0])
                {
                    SDK.loadConfigBuffer6619(pIniConfig_single, Constants.DataLength * 2);
                }
            }
            else
            {
                fixed (byte* pIniConfig_single = &PmData[0])
                {
                    SDK.loadConfigBuffer6619(pIniConfig_single, Constants.DataLength * 2);
                }
            }

            // Runs after either load path.
            Initailize(true);
        }

         /// <summary>
        /// 读标准配置文件(握手和Pm参数)
        /// </summary>
        /// <param name="isFirstLoad">是否第一次加载</param>
        /// <param name="decodeType"></param>
        /// <param name="chipIP">芯片IP</param>
        public override unsafe void ReadParamaters(bool isFirstLoad, DecodeType decodeType,int chipIP)
        {
            const int IcType = 31;
            SDK.iniDLL6619(IcType);

            if (isFirstLoad || !PmDataIsValid(PmData))
            {
                string[] tmp;
                using (StreamReader stream = GetStreamReader(decodeType))
                {
                    int bufflen = 0;
                    // Unlike the other overload, this one passes the chip IP to SetIPVersion
                    // before the template is parsed.
                    SDK.SetIPVersion(chipIP, &bufflen);
                    tmp = stream.ReadToEnd().Trim().Replace("\r\n", "").Split(new char[] { ',' });
                }
                byte[] iniConfig = new byte[Constants.DataLength * 2];
                int tmpindex = 0;
                for (int i = 0; i < Constants.DataLength; i++)
                {
                    iniConfig[tmpindex] = (byte)(Convert.ToInt32(tmp[i], 16));
                    tmpindex++;
                    iniConfig[tmpindex] = (byte)(Convert.ToInt32(tmp[i], 16) >> 8);
                    tmpindex++;
                }

                PmData = new byte[Constants.DataLength * 2];
                Array.Copy(iniConfig, PmData, iniConfig.Length);
                fixed (byte* pIniConfig_single = &iniConfig[0])
                {
                    SDK.loadConfigBuffer6619(pIniConfig_single, Constants.DataLength * 2);
                }
            }
            else
            {
                fixed (byte* pIniConfig_single = &PmData[0])
                {
                    SDK.loadConfigBuffer6619(pIniConfig_single, Constants.DataLength * 2);
                }
            }
            // Also unlike the other overload, this one rebuilds PM/DM blocks and the gamma table
            // after loading and before Initailize.
            SetPMDMData();

            Initailize(true);
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ChipLS9952ExtendProperty chip = new ChipLS9952ExtendProperty();
            // Returns null rather than a partial copy when CopyTo reports failure.
            if (CopyTo(chip))
            {
                return chip;
            }
            return null;
        }

        /// <summary>
        /// 更新直通模式
        /// </summary>
        /// <param name="val">是否</param>
        /// <returns>芯片更新值</returns>
        public unsafe int UpdatePassThrough(bool val)
        {
            // true maps to mode 1 and false to 0. PassThroughMode is stored before the SDK call,
            // whatever that call returns.
            int mode = 0;

            if (val)
            {
                mode = 1;
            }

            PassThroughMode = mode;

            int res = SDK.Set16to16Mode(mode);

            int sRes;
            // GammaMaxValue is read back after the mode change, so later SetPMDMData calls scale
            // the gamma table against this value.
            SDK.GetGammaMax6619(&sRes);
            GammaMaxValue = sRes;

            return res;
        }


    }
}
