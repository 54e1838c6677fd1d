/*
 * Holds LS9932-specific extended settings and moves PM configuration data between a hex text
 * template, the PmData byte array and the native library behind SDK. ReadParamaters initialises
 * the library, then either parses the template into PmData or reuses PmData, and loads that buffer
 * into the library before calling Initailize. The overload that takes a chip IP also selects the
 * IP version and, once loading is done, runs SetPMDMData, which splits the PM block and three DM
 * blocks out and rebuilds the gamma table.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipLS9932ExtendProperty : ChipLSExtendProperty
    {
        internal byte _chipMemberIndex = 0;
        /// <summary>
        /// Each file path is passed to GetDataFrom9935IC by SetPMDMData together with its block
        /// index, 0 to 3.
        /// </summary>
        private readonly string m_PmPath = Constants.PMDataFolder + @"pm9932.dat";
        private readonly string m_DmFirstPath = Constants.PMDataFolder + @"dm09932.txt";
        private readonly string m_DmSecondPath = Constants.PMDataFolder + @"dm19932.txt";
        private readonly string m_DmThirdPath = Constants.PMDataFolder + @"dm29932.txt";

        public ChipLS9932ExtendProperty()
        {
            ChipType = ChipType.LS9932;
        }

        /// <summary>
        /// Excluded from XML, like the gain aliases below, which read and write CurrentRed,
        /// CurrentGreen and CurrentBlue directly.
        /// </summary>
        [XmlIgnore]
        public override int GammaBufferLen { get { return 256; } }

        /// <summary>
        /// 亮度系数
        /// </summary>
        [XmlIgnore]
        public int RedGain { get { return CurrentRed; } set { CurrentRed = value; } }
        /// <summary>
        /// 亮度系数
        /// </summary>
        [XmlIgnore]
        public int GreenGain { get { return CurrentGreen; } set { CurrentGreen = value; } }
        /// <summary>
        /// 亮度系数
        /// </summary>
        [XmlIgnore]
        public int BlueGain { get { return CurrentBlue; } set { CurrentBlue = value; } }
        [XmlIgnore]
        public int VRedGain { get; set; }
        /// <summary>
        /// 读取芯片总数据长度。
        /// </summary>
        [XmlIgnore]
        public override int ReadPMDataLen { get { return 4096; } }

        /// <summary>
        /// Opens the template chosen by ChipLS9932Core.SelectTemplate as text; the caller owns the
        /// reader and must dispose it, as ReadParamaters does with using.
        /// </summary>
        public override StreamReader GetStreamReader(DecodeType decodeType)
        {
            return File.OpenText(ChipLS9932Core.SelectTemplate());
        }
        public override unsafe void SetPMDMData()
        {
            // The library receives 4 and a pinned pointer to dmNums, and writes the block lengths
            // into dmNums and the number of blocks into dmDeviceNum.
            int[] dmNums = new int[4];
            int dmDeviceNum = 0;
            int dmAllLength = 0;
            fixed (int* p = &dmNums[0])
            {
                SDK.GetGenParamBufLen6619(4, p, &dmDeviceNum);
            }

            for (int i = 0; i < dmDeviceNum; i++)
            {
                dmAllLength += dmNums[i];
            }
            // If the reported blocks total 0, the method returns early and PmData, the DM blocks
            // and the gamma table are left unchanged.
            if (dmAllLength == 0)
            {
                return;
            }
            // Each block starts at the running sum of the earlier lengths: with dmNums {100, 200,
            // 300, 400} the offsets are 0, 100, 300 and 600.
            PmData = GetDataFrom9935IC(dmNums, dmAllLength, 0, 0, m_PmPath);
            DmFirstData = GetDataFrom9935IC(dmNums, dmAllLength, 1, dmNums[0], m_DmFirstPath);
            DmSecondData = GetDataFrom9935IC(dmNums, dmAllLength, 2, dmNums[1] + dmNums[0], m_DmSecondPath);
            DmThridData = GetDataFrom9935IC(dmNums, dmAllLength, 3, dmNums[2] + dmNums[1] + dmNums[0], m_DmThirdPath);
            // The gamma top is scaled by MaxBrightness as a percentage and truncated:
            // GammaMaxValue 4000 at MaxBrightness 50 gives 2000.
            GetGamaTable(GammaValue, GammaStartValue, GammaShift, (int)(GammaMaxValue * MaxBrightness / 100f));
        }

        public override bool PmDataIsValid(byte[] pmData)
        {
            // Null, short or all-zero arrays are rejected; a single nonzero byte makes the data
            // valid, and invalid data makes ReadParamaters reload from the template.
            if (pmData == null || pmData.Length < Constants.DataLength * 2)
            {
                return false;
            }
            uint index = 0;
            for (int i = 0; i < pmData.Length; i++)
            {
                if (pmData[i] != 0)
                {
                    return true;
                }
                index++;
            }
            return index == pmData.Length ? false : true;
        }

        public override unsafe void ReadParamaters(bool isFirstLoad, DecodeType decodeType)
        {
            SDK.iniDLL6619(30/*9935IC个数*/);
            if (isFirstLoad || !PmDataIsValid(PmData))
            {
                string text;
                using (StreamReader sr = GetStreamReader(decodeType)) text = sr.ReadToEnd();
                // Line breaks are removed and the text is split on commas. Each of the first
                // Constants.DataLength entries is parsed as hex and stored low byte first, then
                // bits 8 to 15, so "1A2B" becomes 0x2B, 0x1A. Having fewer entries, or text that
                // is not hex, throws.
                string[] br = text.Trim().Replace("\r\n", "").Split(new char[] { ',' });

                byte[] buffer = new byte[Constants.DataLength * 2];
                int j = 0;
                for (int i = 0; i < Constants.DataLength; i++)
                {
                    buffer[j] = (byte)Convert.ToInt32(br[i], 16);
                    j++;
                    buffer[j] = (byte)(Convert.ToInt32(br[i], 16) >> 8);
                    j++;
                }
                // PmData keeps its own copy, so later calls take the else branch for as long as
                // the data stays valid.
                PmData = new byte[Constants.DataLength * 2];
                Array.Copy(buffer, PmData, buffer.Length);                

                fixed (byte* p = &buffer[0])
                {
                    SDK.loadConfigBuffer6619(p, Constants.DataLength * 2);
                }
            }
            else
            {
                fixed (byte* p = &PmData[0])
                {
                    SDK.loadConfigBuffer6619(p, Constants.DataLength * 2);
                }
            }
            Initailize(true);
        }
        /// <summary>
        /// 读取参数，带参数为集群芯片IP，每块网卡单独为1，不同网卡IP变化不影响PM值的读取
        /// </summary>
        /// <param name="isFirstLoad"></param>
        /// <param name="decodeType"></param>
        /// <param name="chipIP"></param>
        public override unsafe void ReadParamaters(bool isFirstLoad, DecodeType decodeType, int chipIP)
        {
            SDK.iniDLL6619(30/*9935IC个数*/);
            if (isFirstLoad || !PmDataIsValid(PmData))
            {
                string text;
                using (StreamReader sr = GetStreamReader(decodeType)) text = sr.ReadToEnd();
                int temp = 0;
                // The IP is handed to the library before the template is parsed and loaded.
                SDK.SetIPVersion(chipIP, &temp);//集群芯片需要传IP
                string[] br = text.Trim().Replace("\r\n", "").Split(new char[] { ',' });

                byte[] buffer = new byte[Constants.DataLength * 2];
                int j = 0;
                for (int i = 0; i < Constants.DataLength; i++)
                {
                    buffer[j] = (byte)Convert.ToInt32(br[i], 16);
                    j++;
                    buffer[j] = (byte)(Convert.ToInt32(br[i], 16) >> 8);
                    j++;
                }
                PmData = new byte[Constants.DataLength * 2];
                Array.Copy(buffer, PmData, buffer.Length);
                fixed (byte* p = &buffer[0])
                {
                    SDK.loadConfigBuffer6619(p, Constants.DataLength * 2);
                }
            }
            else
            {                
                fixed (byte* p = &PmData[0])
                {
                    SDK.loadConfigBuffer6619(p, Constants.DataLength * 2);
                }
            }

            // This overload also rebuilds the PM/DM blocks and the gamma table before Initailize.
            SetPMDMData();
            Initailize(true);
        }
        public override object Clone()
        {
            ChipLS9932ExtendProperty cloneProperty = new ChipLS9932ExtendProperty();
            // Returns null rather than a partial copy when CopyTo reports failure.
            if (CopyTo(cloneProperty))
            {
                return cloneProperty;
            }
            return null;
        }

        public unsafe int UpdatePassThrough(bool val)
        {
            // PassThroughMode records 1 or 0 before the library is switched. GammaMaxValue is
            // refreshed from GetGammaMax6619 whatever the switch returned, and the return code of
            // the switch is passed back.
            int mode = val ? 1 : 0;
            PassThroughMode = mode;            

            int ret = SDK.Set16to16Mode(mode);
            int tempValue;
            SDK.GetGammaMax6619(&tempValue);
            GammaMaxValue = tempValue;
            return ret;
        }

        /// <summary>
        /// 设置加载伽玛所用的芯片IP(读自扫描板位置position)：交给芯片库选择IP版本，再读回该版本的16to16版本信息
        /// </summary>
        public unsafe void SetScanBdLoadGammaIp(ScanBoardPosition position, int ip)
        {
            int isOld = 0;
            // The IP version is selected first, so both 16to16 version reads that follow run with
            // it in effect.
            SDK.SetIPVersion(ip, &isOld);
            Get16To16VersionListSelf();
            Get16To16VersionSelf();
        }
    }
}
