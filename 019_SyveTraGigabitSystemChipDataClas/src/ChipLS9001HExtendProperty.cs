/*
 * Adds LS9001H specifics to the LS extended property. These are gain aliases over the base current
 * fields, PM/DM loading from SDK-reported lengths, a PM validity check, one register byte written
 * into the gamma buffer, cloning, and a pass-through toggle. SetPMDMData asks the SDK for four
 * section lengths. It then reads the PM section and three DM sections at cumulative offsets and
 * rebuilds the gamma table from the current gamma settings.
 */
using System.IO;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

// ReSharper disable once CheckNamespace

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Common.ChipCommon.Reflection.NeedReflect]
    public class ChipLS9001HExtendProperty : ChipLSExtendProperty
    {
        public ChipLS9001HExtendProperty()
        {
            ChipType = ChipType.LS9001H;
        }

        #region 可配置读、保存属性

        [XmlIgnore]
        public override int GammaBufferLen
        {
            get { return ChipLS9001HCore.GammaBufferLen; }
        }

        #region 亮度参数

        /// <summary>
        /// RedGain, GreenGain and BlueGain read and write the base CurrentRed/Green/Blue fields
        /// directly. XmlIgnore keeps these aliases out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get { return CurrentRed; }
            set { CurrentRed = value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return CurrentGreen; }
            set { CurrentGreen = value; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return CurrentBlue; }
            set { CurrentBlue = value; }
        }

        [XmlIgnore]
        public int VRedGain { get; set; }

        #endregion

        #endregion

        #region 内部参数

        [XmlIgnore]
        public override int ReadPMDataLen
        {
            get { return 4096; }
        }

        internal byte _chipMemberIndex = 0;

        #endregion

        #region 文件

        private readonly string m_PmPath = Constants.PMDataFolder + "pm9901.dat";
        private readonly string m_DmFirstPath = Constants.PMDataFolder + "dm09901.txt";
        private readonly string m_DmSecondPath = Constants.PMDataFolder + "dm19901.txt";
        private readonly string m_DmThirdPath = Constants.PMDataFolder + "dm29901.txt";

        #endregion

        /// <summary>
        /// The decode type is ignored, and the reader always opens the LS9001H PM template.
        /// </summary>
        public override StreamReader GetStreamReader(DecodeType decodeType)
        {
            return File.OpenText(ChipLS9001HCore.SelectTemplate());
        }

        public override void SetPMDMData()
        {
            int[] iLength = new int[4];
            int sum;
            unsafe
            {
                // The array is pinned so the SDK can write up to four lengths into it. The value
                // returned in sum is then used as the number of filled entries.
                fixed (int* index = &iLength[0])
                {
                    SDK.GetGenParamBufLen6619(4, index, &sum);
                }
            }
            int SumLength = 0;
            for (int i = 0; i < sum; i++)
            {
                SumLength += iLength[i];
            }
            // When every length is zero, the method returns early. The existing PM/DM data and
            // gamma table stay unchanged.
            if (SumLength == 0)
            {
                return;
            }
            // Each section starts where the previous ones end. Lengths 100, 200, 300 and 400 give
            // offsets 0, 100, 300 and 600.
            PmData = GetDataFrom9935IC(iLength, SumLength, 0, 0, m_PmPath);
            DmFirstData = GetDataFrom9935IC(iLength, SumLength, 1, iLength[0], m_DmFirstPath);
            DmSecondData = GetDataFrom9935IC(iLength, SumLength, 2, iLength[1] + iLength[0], m_DmSecondPath);
            DmThridData = GetDataFrom9935IC(iLength, SumLength, 3, iLength[2] + iLength[1] + iLength[0], m_DmThirdPath);
            // The gamma ceiling is scaled by MaxBrightness as a percentage. For example,
            // GammaMaxValue 4000 at 50 gives 2000.
            GetGamaTable(GammaValue, GammaStartValue, GammaShift, (int)(GammaMaxValue * MaxBrightness / 100f));
        }

        /// <summary>
        /// Null data, or data shorter than Constants.DataLength * 2 bytes, is rejected. After that,
        /// the method returns true at the first nonzero byte and false only when every byte is
        /// zero.
        /// </summary>
        public override bool PmDataIsValid(byte[] pmData)
        {
            if (null == pmData || pmData.Length < Constants.DataLength * 2)
            {
                return false;
            }
            int zero = 0;
            for (int i = 0; i < pmData.Length; i++)
            {
                if (pmData[i] != 0x00)
                {
                    return true;
                }
                zero++;
            }
            if (zero == pmData.Length)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The buffer must hold at least 256 bytes. Only byte 222 is changed.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (null == data || data.Length < ChipLS9001HCore.GammaBufferLen)
            {
                return false;
            }

            //是否耦合0，手册要求 0Bh:着色 09:不着色
            data[222] = (byte)((CouplingOptimization == 0) ? 0x0B : 0x09);

            return true;
        }

        /// <summary>
        /// 深度拷贝
        /// </summary>
        public override object Clone()
        {
            // Returns null instead of a partial copy when CopyTo reports failure.
            ChipLS9001HExtendProperty ep = new ChipLS9001HExtendProperty();
            if (CopyTo(ep))
                return ep;
            else
                return null;
        }

        /// <summary>
        /// Sets PassThroughMode to 1 or 0 and sends it to the SDK. It then rereads the gamma
        /// maximum so GammaMaxValue holds what the SDK reports after the switch. The returned code
        /// comes from Set16to16Mode, and GammaMaxValue is updated whatever that code is.
        /// </summary>
        public unsafe int UpdatePassThrough(bool val)
        {
            int modle = 0;
            if (val)
            {
                modle = 1;
            }
            PassThroughMode = modle;
            int returnval = SDK.Set16to16Mode(modle);
            int gammaMax;
            SDK.GetGammaMax6619(&gammaMax);
            GammaMaxValue = gammaMax;
            return returnval;
        }
    }
}
