/*
 * Reads per-item value limits from the SDK and turns them into range labels and min/max pairs, and
 * also holds static chip-name lists, decode-type tables and template file paths. Each SDKRange
 * method allocates two arrays of `length` slots, pins them and passes them to SDK.GetRange as
 * pointers, then reads back one slot or all of them. The two array methods swap any inverted
 * min/max pair, while the single-index methods return the pair as read. SpecifiedLSChipData ties
 * chip codes and decode types to keys of its path map, and Extensions adds a list-chunking helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;

    public class SDKRange
    {
        /// <summary>
        /// Slot count for every array passed to SDK.GetRange; an index outside 0 to length-1 throws
        /// IndexOutOfRangeException in the single-index methods.
        /// </summary>
        static int length = 100;

        public static unsafe string GetRangeStr(int index) 
        {
            int[] ArrMin = new int[length];
            int[] ArrMax = new int[length];

            fixed (int* ptrADD1 = &ArrMin[0]) //Fixed方法来做固定调整-指针要指向托管对象的引用地址
            {
                fixed (int* pAddr = &ArrMax[0]) //Fixed方法来做固定调整-指针要指向托管对象的引用地址
                {
                    // The pointers are valid only inside the nested fixed blocks, so the call must
                    // stay here; the arrays are read as ordinary arrays after the pins are
                    // released.
                    SDK.GetRange(ptrADD1,pAddr);
                }
            }

            // A max of 0x1FFF is shown as open-ended, so min 100 with max 0x1FFF gives "(>=100)",
            // while min 100 with max 200 gives "(100~200)". No swap is done here, so an inverted
            // pair is printed as read.
            if (ArrMax[index] == 0x1FFF)
            {
                return string.Format("(>={0})", ArrMin[index]);
            }
            else
            { 
                return string.Format("({0}~{1})", ArrMin[index], ArrMax[index]);
            }
        }

        /// <summary>
        /// 获取所有项的范围显示字符串
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static unsafe string[] GetRangeStrArr(ChipType chipType)
        {
            int[] ArrMin = new int[length];
            int[] ArrMax = new int[length];
            string[] ArrRange = new string[length];

            fixed (int* ptrADD1 = &ArrMin[0]) //Fixed方法来做固定调整-指针要指向托管对象的引用地址
            {
                fixed (int* pAddr = &ArrMax[0]) //Fixed方法来做固定调整-指针要指向托管对象的引用地址
                {
                    SDK.GetRange(ptrADD1, pAddr);
                }
            }

            for (int i = 0; i < length; i++)
            {
                // 处理最大小值对调的情况
                if (ArrMax[i] < ArrMin[i])
                {
                    int temp = ArrMax[i];
                    ArrMax[i] = ArrMin[i];
                    ArrMin[i] = temp;
                }

                // Slot 28 has its own format for every chip type except LS9935, LS9935B and
                // LS9936, and it shows the max after the swap instead of the min, so max 50 gives
                // "(0 or >=50)". This branch wins even when that max is 0x1FFF.
                if (i == 28 && (
                chipType != ChipType.Chip_LS9935 && 
                chipType != ChipType.Chip_LS9935B && 
                chipType != ChipType.Chip_LS9936))
                {
                    ArrRange[i] = string.Format("(0 or >={0})", ArrMax[i]);
                }
                else if (ArrMax[i] == 0x1FFF)
                {
                    ArrRange[i] = string.Format("(>={0})", ArrMin[i]);
                }
                else
                {
                    ArrRange[i] = string.Format("({0}~{1})", ArrMin[i], ArrMax[i]);
                }
            }
            return ArrRange;
        }

        /// <summary>
        /// 计算范围控件最值作参考，此方法值不会被修改
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static unsafe ValueRange GetMinMaxValue(int index)
        {
            int[] minValue = new int[length];
            int[] maxValue = new int[length];

            fixed (int* ptrADD1 = &minValue[0]) //Fixed方法来做固定调整-指针要指向托管对象的引用地址
            {
                fixed (int* pAddr = &maxValue[0]) //Fixed方法来做固定调整-指针要指向托管对象的引用地址
                {
                    SDK.GetRange(ptrADD1, pAddr);
                }
            }
            // Unlike GetMinMaxValueArr, no swap happens here, so MinValue can be larger than
            // MaxValue when the pair read back is inverted.
            return new ValueRange() { MinValue = minValue[index], MaxValue = maxValue[index] };
        }

        /// <summary>
        /// 计算范围控件最值作参考
        /// </summary>
        /// <returns></returns>
        public static unsafe ValueRange[] GetMinMaxValueArr()
        {
            int[] minValue = new int[length];
            int[] maxValue = new int[length];
            ValueRange[] returnValueRange = new ValueRange[length];

            fixed (int* ptrADD1 = &minValue[0]) //Fixed方法来做固定调整-指针要指向托管对象的引用地址
            {
                fixed (int* pAddr = &maxValue[0]) //Fixed方法来做固定调整-指针要指向托管对象的引用地址
                {
                    SDK.GetRange(ptrADD1, pAddr);
                }
            }

            for (int i = 0; i < length; i++)
            {
                // 处理最大小值对调的情况
                if (maxValue[i] < minValue[i])
                {
                    int temp = maxValue[i];
                    maxValue[i] = minValue[i];
                    minValue[i] = temp;
                }

                // After the swap every element has MinValue <= MaxValue; for example, a slot read
                // as min 300 and max 20 becomes MinValue 20 and MaxValue 300.
                returnValueRange[i] = new ValueRange() { MinValue = minValue[i], MaxValue = maxValue[i] };
            }
            return returnValueRange;
        }
    }

    /// <summary>
    /// Plain mutable holder for one slot's limits; nothing in it enforces MinValue &lt;= MaxValue.
    /// </summary>
    public class ValueRange
    {
        public int MinValue { get; set; }

        public int MaxValue { get; set; }
    }

    /// <summary>
    /// Each field is one string of chip names separated by slashes, grouped under the setting or
    /// error case named by the field. Some strings end with a slash and some do not, and nothing
    /// here parses them.
    /// </summary>
    public class SDKRelation
    {
        /// <summary>
        /// Set时用于显示错误的芯片   适用芯片9935，9936，9931，9928
        /// </summary>
        public static readonly string SetErrorExpChips = "LS9935/LS9935B/LS9936/LS9931/LS9928/";

        /// <summary>
        /// Set时用于显示错误的芯片  适用芯片9929，9930，9926，9919，9920，9917，9961，9806，9812，9918，6618，6616，9929C，9933
        /// </summary>
        public static readonly string SetError1st = "LS9929/LS9930/LS9926/LS9919/LS9920/LS9917/LS9961/LS9806/LS9812/LS9918/LS6618/LS6616/LS9929C/LS9933/";

        /// <summary>
        /// Set时用于显示错误的芯片  适用芯片9935，9935B，9936,9001,9903,9904,9005,9001H,9001B,9025
        /// </summary>
        public static readonly string SetError2nd = "LS9935/LS9935B/LS9936/LS9001/LS9903/LS9904/LS9005/LS9001H/LS9001B/LS9025";

        /// <summary>
        /// Set时用于显示错误的芯片  适用芯片9928，9931
        /// </summary>
        public static readonly string SetError3rd = "LS9928/LS9931/";

        /// <summary>
        /// Set时用于显示错误的芯片  适用芯片9929，9930，9926,9961,9929C,9933
        /// </summary>
        public static readonly string SetError1rdLowGrayScale = "LS9929/LS9930/LS9926/LS9961/LS9929C/LS9933/";

        /// <summary>
        /// Set6619上行系统时钟error1 适用芯片LS9931，9928
        /// </summary>
        public static readonly string SetSystemClock6619MCup = "LS9931/LS9928/";

        /// <summary>
        /// Set底板status error2 适用芯片： LS9935B，9936，9931，9928
        /// </summary>
        public static readonly string SetMinPulseGamma = "LS9935/LS9935B/LS9936/LS9931/LS9928/";

        /// <summary>
        /// Set列消隐状态error 适用芯片LS9961，9812，9806，9929，9926，9930，9929C，9933
        /// </summary>
        public static readonly string SetColBlankingStatus6619 = "LS9961/LS9812/LS9806/LS9929/LS9926/LS9930/LS9929C/LS9933/";

        /// <summary>
        /// Set第一行左侧消隐 适用芯片LS9936，9935B，9935
        /// </summary>
        public static readonly string SetFirstLine9929 = "LS9935/LS9935B/LS9936/";

        /// <summary>
        /// Set VSYNC模式控制 适用芯片：LS9935B,9936
        /// </summary>
        public static readonly string SetOELoLevel = "LS9935B/LS9936/";

        /// <summary>
        /// Set VSYNC模式控制 适用芯片：LS9935B,9936
        /// </summary>
        public static readonly string SetFixValue = "LS9935B/LS9936/";

        /// <summary>
        /// Set开短接测控制 适用芯片 LS9935，9935B，9936，9931，9928,9937,9956,9937D
        /// </summary>
        public static readonly string SetOpenDetection = "LS9935/LS9935B/LS9936/LS9931/LS9928/LS9937/LS9956/LS9937D/";
        /// <summary>
        /// These fields use the same slash-separated form, and a chip can appear in several lists;
        /// for example, LS9931 is in this list and also in SetOpenDetection.
        /// </summary>
        public static readonly string SetOpenDetectionNoBtn = "LS9931/LS9928/";

        public static readonly string DataLengthDiff = "LS9931/LS9935/LS9935B/LS9936/";

        public static readonly string SetLineNose = "LS9931/LS9935/LS9935B/LS9936/";

        public static readonly string SetModePinControl = "LS9936/LS9935B/LS9935";

        //get: 9958 9953 9932 9952 2019/2/22 根据改进，加入6850
        public static readonly string GetOELevel = "LS9958/LS9932/LS9952/LS9953/LS9953B/LS6850";

        //2019/11/04   Set列消隐状态   LS9928,9931,LS6850
        public static readonly string SetColBlankingStatusNewChips = "LS9928/LS9931/LS6850/";

        //2019/11/04   Set亮度补偿设置  LS9001/LS9001B/LS9025/
        public static readonly string SetBrightBFNew = "LS9001/LS9001B/LS9025/";

        //LS9001/LS9001B/LS9025
        public static readonly string SetSendMode = "LS9001/LS9001B/LS9025/";
    }

    /// <summary>
    /// Static initializers run in textual order, so the decode lists must stay above
    /// _LSChipMatchTemplatePaths, which reads them; if they were moved below it, those tuples would
    /// capture null.
    /// </summary>
    public static class SpecifiedLSChipData
    {
        /// <summary>
        /// The LS9929C, LS9930 and LS9933 anode lists hold the same six decode types as separate
        /// list objects; the LS9929C list places cFile9731 before cFile973X.
        /// </summary>
        internal static readonly List<DecodeType> _LS9929C973XAnodeDecodes = new List<DecodeType>
        {
            DecodeType.cFile9730,
            DecodeType.cFile9736,
            DecodeType.cFile9731,
            DecodeType.cFile973X,
            DecodeType.cFile973X_1,
            DecodeType.cFile973X_1_30g
        };

        internal static readonly List<DecodeType> _LS9929C9737CathodeDecodes = new List<DecodeType>
        {
            DecodeType.cFile9738,
            DecodeType.cFile9732
        };

        internal static readonly List<DecodeType> _LS9929C9739CathodeDecodes = new List<DecodeType>
        {
            DecodeType.cFile9739
        };

        internal static readonly List<DecodeType> _LS99309736AnodeDecodes = new List<DecodeType>
        {
            DecodeType.cFile9730,
            DecodeType.cFile9736,
            DecodeType.cFile973X,
            DecodeType.cFile9731,
            DecodeType.cFile973X_1,
            DecodeType.cFile973X_1_30g
        };

        internal static readonly List<DecodeType> _LS99309737CathodeDecodes = new List<DecodeType>
        {
            DecodeType.cFile9738,
            DecodeType.cFile9732
        };

        internal static readonly List<DecodeType> _LS9933973XAnodeDecodes = new List<DecodeType>
        {
            DecodeType.cFile9730,
            DecodeType.cFile9736,
            DecodeType.cFile973X,
            DecodeType.cFile9731,
            DecodeType.cFile973X_1,
            DecodeType.cFile973X_1_30g
        };

        /// <summary>
        /// Each value is built by plain string concatenation onto Constants.PMDataFolder, so a full
        /// path forms only if that folder string ends with a separator. The indexer throws
        /// KeyNotFoundException for a key that is absent.
        /// </summary>
        internal static readonly Dictionary<string, string> _LSChipPathMap = new Dictionary<string, string>()
        {
            {"LS9930PmPath",Constants.PMDataFolder + @"pm9930.dat"},
            {"LS9930DmFirstPath",Constants.PMDataFolder + @"dm09930.txt"},
            {"LS9930DmSecondPath",Constants.PMDataFolder + @"dm19930.txt"},
            {"LS9930DmThirdPath",Constants.PMDataFolder + @"dm29930.txt"},
            {"LS9930FirstPmOutPath",Constants.PMDataFolder + @"pm_9930.dat"},
            {"LS9930Anode9736PmOutPath",Constants.PMDataFolder + @"pm_9930_973x.dat"},
            {"LS9930Cathode9737PmOutPath",Constants.PMDataFolder + @"pm_9930_9737yin.dat"},
            {"LS9929CPmPath",Constants.PMDataFolder + @"pm9929c.dat"},
            {"LS9929CDmFirstPath",Constants.PMDataFolder + @"dm09929c.txt"},
            {"LS9929CDmSecondPath",Constants.PMDataFolder + @"dm19929c.txt"},
            {"LS9929CDmThirdPath",Constants.PMDataFolder + @"dm29929c.txt"},
            {"LS9929CFirstPmOutPath",Constants.PMDataFolder + @"pm_9929c.dat"},
            {"LS9929CAnode973XPmOutPath",Constants.PMDataFolder + @"pm_9929c_973x.dat"},
            {"LS9929CCathode9737PmOutPath",Constants.PMDataFolder + @"pm_9929c_9737yin.dat"},
            {"LS9929CCathode9739PmOutPath",Constants.PMDataFolder + @"pm_9929c_yin.dat"},
            {"LS9933PmPath",Constants.PMDataFolder + @"pm9933.dat"},
            {"LS9933DmFirstPath",Constants.PMDataFolder + @"dm09933.txt"},
            {"LS9933DmSecondPath",Constants.PMDataFolder + @"dm19933.txt"},
            {"LS9933DmThirdPath",Constants.PMDataFolder + @"dm29933.txt"},
            {"LS9933FirstPmOutPath",Constants.PMDataFolder + @"pm_9933.dat"},
            {"LS9933Anode973XPmOutPath", Constants.PMDataFolder + @"pm_9933_973x.dat"}
        };

        /// <summary>
        /// Each tuple is (chip code, decode types or null, key into _LSChipPathMap), and all nine
        /// keys exist in the map. Entries are grouped by chip code, and each group ends with a
        /// null-decode entry that points at that chip's First...PmOutPath key.
        /// </summary>
        internal static readonly List<Tuple<int, IEnumerable<DecodeType>, string>> _LSChipMatchTemplatePaths = new List<Tuple<int, IEnumerable<DecodeType>, string>>()
        {
            new Tuple<int, IEnumerable<DecodeType>, string>(270, _LS9929C973XAnodeDecodes, "LS9929CAnode973XPmOutPath"),
            new Tuple<int, IEnumerable<DecodeType>, string>(270, _LS9929C9737CathodeDecodes, "LS9929CCathode9737PmOutPath"),
            new Tuple<int, IEnumerable<DecodeType>, string>(270, _LS9929C9739CathodeDecodes, "LS9929CCathode9739PmOutPath"),
            new Tuple<int, IEnumerable<DecodeType>, string>(270, null, "LS9929CFirstPmOutPath"),
            new Tuple<int, IEnumerable<DecodeType>, string>((int)ChipType.Chip_LS9930, _LS99309736AnodeDecodes, "LS9930Anode9736PmOutPath"),
            new Tuple<int, IEnumerable<DecodeType>, string>((int)ChipType.Chip_LS9930, _LS99309737CathodeDecodes, "LS9930Cathode9737PmOutPath"),
            new Tuple<int, IEnumerable<DecodeType>, string>((int)ChipType.Chip_LS9930, null, "LS9930FirstPmOutPath"),
            new Tuple<int, IEnumerable<DecodeType>, string>(271, _LS9933973XAnodeDecodes, "LS9933Anode973XPmOutPath"),
            new Tuple<int, IEnumerable<DecodeType>, string>(271, null, "LS9933FirstPmOutPath")
        };
    }

    public static class Extensions
    {
        /// <summary>
        /// Cuts source into consecutive lists of splitNum items, where the last list may be
        /// shorter; for example, five items with splitNum 2 give [a,b], [c,d], [e].
        /// </summary>
        public static List<List<T>> SplitEnumerable<T>(this IEnumerable<T> source,int splitNum)
        {

            List<List<T>> returnList = new List<List<T>>() { new List<T>() };
            // Enumerates source once; ToArray throws ArgumentNullException when source is null.
            T[] sourceArr = source.ToArray();
            int currentIngocreCount = 0;
            int currentIndex = 0;     
            for (int i = 0; i < sourceArr.Length; i++)
            {
				returnList[currentIndex].Add(sourceArr[i]);
                currentIngocreCount++;
                // The counter is at least 1 when compared, so a splitNum of zero or less never
                // matches and every item lands in one list.
                if (splitNum == currentIngocreCount)
                {
                    // A new list opens as soon as one fills, even after the final item, so four
                    // items with splitNum 2 leave an empty list at the end.
                    returnList.Add(new List<T>());
                    currentIngocreCount = 0;
                    currentIndex++;
                    
                }
            }
            // Removes that empty trailing list; for an empty source it removes the only list, so
            // the result is an empty outer list rather than one holding an empty list.
            if(returnList[returnList.Count-1].Count == 0)
            {
                returnList.RemoveAt(returnList.Count-1);
            }
           return returnList;
		}
    }
}
