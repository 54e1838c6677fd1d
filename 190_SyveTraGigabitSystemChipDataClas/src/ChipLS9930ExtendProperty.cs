/*
 * Holds the LS9930 chip's extension data and loads its parameter configuration into the native
 * SDK. ReadParamaters either parses a comma-separated hex template, opened by GetStreamReader
 * after the chip group strategy has run its ReadPm step, or reuses the cached PmData, and then
 * calls Initailize. SetPMDMData asks the SDK for up to four segment lengths and fills PmData and
 * the three DM arrays from the configured files, then rebuilds the gamma table. The chip group
 * manager can replace the source paths, the chip type and the template-path function through the
 * Inject methods, so those calls must come before reading.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipLS9930ExtendProperty : ChipLSExtendProperty, ILSChipGroupTemplateInitializer, IChipGroupMember
    {
        /// <summary>
        /// Exposed read-only through ChipMemberIndex; it stays 0 unless other code in the same
        /// assembly sets it.
        /// </summary>
        internal int _ChipMemberIndex = 0;    
        #region 配置文件路径
        /// <summary>
        /// These defaults are the sources SetPMDMData reads; InjectPmPath can replace them.
        /// </summary>
        private string m_PmPath = Constants.PMDataFolder + "pm9930.dat";
        private string m_DmFirstPath = Constants.PMDataFolder + "dm09930.txt";
        private string m_DmSecondPath = Constants.PMDataFolder + "dm19930.txt";
        private string m_DmThirdPath = Constants.PMDataFolder + "dm29930.txt";
        private string m_FirstPmOutPath = Constants.PMDataFolder + "pm_9930.dat";
        private string m_Cathode9736PmOutPath = Constants.PMDataFolder + "pm_9930_973x.dat";
        private string m_Cathode9737PmOutPath = Constants.PMDataFolder + "pm_9930_9737yin.dat";
        #endregion
        /// <summary>
        /// Recorded by both ReadParamaters overloads and exposed as CurrentDecode.
        /// </summary>
        private DecodeType m_CurrentDecodeType;
        public ChipLS9930ExtendProperty()
            : base()
        {
            // Runs on every construction, including the new instance that Clone creates.
            LSChipGroupInitializer.Init();
            ChipType = ChipType.Chip_LS9930;
        }
        #region IChipBaseExtendPropey
        public override System.IO.StreamReader GetStreamReader(DecodeType decodeType)
        {
            // The ReadPm behaviour of this chip type's group strategy runs with this instance
            // before the file is opened.
            ChipGroupManagerCore.Strategies
                .GetChipGroupStrategy((int)ChipType)
                .Order<ILSChipGroupTemplateInitializer, object>(this, EnumBehaviourType.ReadPm);

            // When no template-path function has been injected the path is null and File.OpenText
            // throws ArgumentNullException; the caller disposes the reader.
            return File.OpenText(_templatePathFunc?.Invoke());
        }
        public unsafe override void SetPMDMData()
        {
            int length = 0;
            int total = 0;
            // The SDK fills up to four segment lengths and reports in length how many it wrote;
            // only those entries are summed.
            int len = 4;
            int[] iniparalens = new int[4];
            fixed (int* pData = &iniparalens[0])
            {
                SDK.GetGenParamBufLen6619(len, pData, &length);
            }
            for (int i = 0; i < length; i++)
            {
                total += iniparalens[i];
            }
            // A zero total leaves the current PM and DM arrays and the gamma table untouched.
            if (total == 0)
            {
                return;
            }
            // Each segment starts at the running sum of the earlier lengths: lengths 100, 50, 50,
            // 50 give offsets 0, 100, 150 and 200.
            PmData = GetDataFrom9935IC(iniparalens, total, 0, 0, m_PmPath);
            DmFirstData = GetDataFrom9935IC(iniparalens, total, 1, iniparalens[0], m_DmFirstPath);
            DmSecondData = GetDataFrom9935IC(iniparalens, total, 2, (iniparalens[1] + iniparalens[0]), m_DmSecondPath);
            DmThridData = GetDataFrom9935IC(iniparalens, total, 3, (iniparalens[2] + iniparalens[1] + iniparalens[0]), m_DmThirdPath);
            // The gamma ceiling is scaled by MaxBrightness as a percentage and truncated, so 4095
            // at 50 gives 2047.
            GetGamaTable(GammaValue, GammaStartValue, GammaShift, (int)(GammaMaxValue * MaxBrightness / 100f));
        }

        public override bool PmDataIsValid(byte[] pmData)
        {
            // Data shorter than Constants.DataLength is rejected before any byte is checked.
            if (pmData == null || pmData.Length < Constants.DataLength)
            {
                return false;
            }
            int sum = 0;
            // Returns true at the first non-zero byte, so reaching the end of the loop means every
            // byte was zero and sum equals the length.
            for (int i = 0; i < pmData.Length; i++)
            {
                if (pmData[i] != 0)
                {
                    return true;
                }
                sum++;
            }
            if (sum == pmData.Length)
            {
                return false;
            }
            return true;
        }
        public unsafe override void ReadParamaters(bool isFirstLoad, DecodeType decodeType)
        {
            m_CurrentDecodeType = decodeType;
            SDK.iniDLL6619(6);
            // The template is parsed on first load or when the cached PmData is missing, too short
            // or all zero; otherwise the cached bytes go to the SDK.
            if (isFirstLoad || !PmDataIsValid(PmData))
            {
                string text;
                using (var sr = GetStreamReader(decodeType)) text = sr.ReadToEnd();
                // Line breaks are removed and the text is split on commas, so each entry is one
                // hex word; at least DataLength / 2 entries are needed or indexing throws.
                var arrConfig = text.Trim().Replace("\r\n", "").Split(',');

                var buffer = new byte[Constants.DataLength];
                int index = 0;
                //把文本文件中的每行16进制，装换成二进制，存在新数组buffer中，长度为文本文件中16进制 的一半；
                for (int i = 0; i < Constants.DataLength / 2; i++)
                {
                    // Each word is stored low byte first, then high byte, so "1A2B" becomes 0x2B
                    // then 0x1A.
                    buffer[index] = (byte)Convert.ToInt32(arrConfig[i], 16);
                    index++;
                    buffer[index] = (byte)((Convert.ToInt32(arrConfig[i], 16) >> 8));
                    index++;
                }
                fixed (byte* pData = &buffer[0])
                {
                    // The buffer stays pinned only while the SDK reads DataLength bytes from it.
                    SDK.loadConfigBuffer6619(pData, Constants.DataLength);
                }
            }
            else
            {
                fixed (byte* pData = &PmData[0])   //表示把地址赋给指针变量
                {
                    SDK.loadConfigBuffer6619(pData, Constants.DataLength);
                }
            }

            // Runs after the configuration is loaded, on both branches.
            Initailize(true);

        }
        /// <summary>
        /// Matches the two-argument overload, except that on the template branch chipIP is passed
        /// to SDK.SetIPVersion before the text is parsed; the PmData branch sets no IP.
        /// </summary>
        public unsafe override void ReadParamaters(bool isFirstLoad, DecodeType decodeType, int chipIP)
        {
            m_CurrentDecodeType = decodeType;
            SDK.iniDLL6619(6);
            if (isFirstLoad || !PmDataIsValid(PmData))
            {
                string text;
                using (var sr = GetStreamReader(decodeType)) text = sr.ReadToEnd();
                var ipVersion = 0;
                SDK.SetIPVersion(chipIP, &ipVersion);
                var arrConfig = text.Trim().Replace("\r\n", "").Split(',');

                var buffer = new byte[Constants.DataLength];
                int index = 0;
                //把文本文件中的每行16进制，装换成二进制，存在新数组buffer中，长度为文本文件中16进制 的一半；
                for (int i = 0; i < Constants.DataLength / 2; i++)
                {
                    buffer[index] = (byte)Convert.ToInt32(arrConfig[i], 16);
                    index++;
                    buffer[index] = (byte)((Convert.ToInt32(arrConfig[i], 16) >> 8));
                    index++;
                }
                fixed (byte* pData = &buffer[0])
                {
                    SDK.loadConfigBuffer6619(pData, Constants.DataLength);
                }
            }
            else
            {
                fixed (byte* pData = &PmData[0])   //表示把地址赋给指针变量
                {
                    SDK.loadConfigBuffer6619(pData, Constants.DataLength);
                }
            }

            Initailize(true);

        }
        /// <summary>
        /// The new instance runs the constructor and is filled by CopyTo; null is returned when
        /// CopyTo fails.
        /// </summary>
        public override object Clone()
        {
            ChipLS9930ExtendProperty property = new ChipLS9930ExtendProperty();
            if (CopyTo(property))
            {
                return property;
            }
            return null;
        }
        #endregion

        #region IChipGroupMember Members

        [XmlIgnore]
        public int ChipMemberIndex
        {
            get { return _ChipMemberIndex; }
        }

        [XmlIgnore]
        public DecodeType CurrentDecode => m_CurrentDecodeType;

        /// <summary>
        /// Only affects later SetPMDMData calls.
        /// </summary>
        public void InjectPmPath(string pmpath, string dmfirstPath, string dmsecondPath, string dmthirdPath)
        {
            this.m_PmPath = pmpath;
            this.m_DmFirstPath = dmfirstPath;
            this.m_DmSecondPath = dmsecondPath;
            this.m_DmThirdPath = dmthirdPath;
        }
        public void InjectChipType(ChipType chipType)
        {
            this.ChipType = chipType;
        }

        Func<string> _templatePathFunc;
        /// <summary>
        /// GetStreamReader opens whatever path this function returns, so it must be injected before
        /// a template is read.
        /// </summary>
        public void InjectTemplatePathFunction(Func<string> func)
        {
            _templatePathFunc = func;
        }

        /// <summary>
        /// Forwards to the inherited ChipType, which InjectChipType can change.
        /// </summary>
        ChipType IChipGroupMember.ChipType => ChipType;
        #endregion
    }
}
