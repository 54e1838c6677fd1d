/*
 * Builds a chip's decode RAM tables from a JSON list of DecodeRam templates and stores them in the
 * receiver card's shared DecodeParamCBB. UpdateDecodeRamTable writes the timing values and picks
 * the template whose ID matches the first module's decode chip type. It then calls GetRamtable,
 * which turns each template tuple into (index, target, repeat count) by evaluating its formula
 * over the timing values divided by TimingTableScanSwitchMultiple, and expands both template
 * strings through ProcessArray. CopyArrayMerge packs digit strings two per byte into a 1024-byte
 * table, and DecodeScanboardData sets single bits in a byte array. The recursive expansion shares
 * the static processedTuples set across all calls and instances.
 */
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Interfaces;
using Common.Log;
using Newtonsoft.Json;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    public abstract class CodeChipAbstract : ChipViewModelBase, IDecodeChipCommon
    {
        /// <summary>
        /// Taken from the CommonConstValue singleton when the instance is created; every read and
        /// write of decode parameters in this class goes through this one object.
        /// </summary>
        private readonly ReceiverCard _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;

        /// <summary>
        /// Holds list indexes of tuples that TraverseArray is expanding; being static, it is shared
        /// by every instance and every ProcessArray call, with TraverseArray adding entries and
        /// CheckTupleList removing them.
        /// </summary>
        private static HashSet<int> processedTuples = new HashSet<int>();

        public virtual void InitParam(TransferState transferState) { }
        public virtual void AfterInitParam() { }

        public ChipPluginAttribute ChipPlugin { get; set; }

        /// <summary>
        /// Returns the argument unchanged, typed as object; a value-type argument is boxed.
        /// </summary>
        public static object GetPackage<TSource>(TSource packageRequest)
        {
            object package = packageRequest;
            return package;
        }

        //解码RamData生成对应的译码表
        public static string DecodeScanboardData(byte[] decodeRamDisplay, List<Tuple<int, int, int>> paramLists)
        {
            // Each tuple is (byte index, bit position, value): value 1 sets the bit and any other
            // value clears it, and the caller's array is changed in place before being turned into
            // text.
            foreach (Tuple<int, int, int> tuple in paramLists)
            {
                int i = tuple.Item1;
                int j = tuple.Item2;
                int r = tuple.Item3;
                ModifyBit(ref decodeRamDisplay[i], j, r == 1);
            }
            // Joins each byte's decimal text with no separator, so bytes {1, 23} become "123".
            var result = string.Join("", Array.ConvertAll(decodeRamDisplay, b => b.ToString()));
            return result;
        }

        /// <summary>
        /// Position 0 is the least significant bit: b = 0x0F with position 4 and true gives 0x1F,
        /// with position 0 and false gives 0x0E.
        /// </summary>
        private static void ModifyBit(ref byte b, int bitPosition, bool value)
        {
            if (value)
            {
                b |= (byte)(1 << bitPosition); // 将bit位置设为1
            }
            else
            {
                b &= (byte)~(1 << bitPosition); // 将bit位置设为0
            }
        }

        /// <summary>
        /// Expands a template by tuples of (Item1 start, Item2 target, Item3 repeat count); indices
        /// with no tuple are copied once. When Item2 &lt;= Item1 the character at Item1 is copied
        /// and TraverseArray appends the span Item2..Item1 Item3 more times before resuming at
        /// Item1 + 1; when Item2 &gt; Item1 the character is copied and indices up to Item2 are
        /// skipped. Example: "abcdef" with (3,1,2) gives "abcdbcdbcdef", 12 characters; with
        /// (1,4,0) it gives "abef".
        /// </summary>
        public static char[] ProcessArray(char[] inputArray, List<Tuple<int, int, int>> tupleList)
        {
            var resultList = new List<char>();
            int currentIndex = 0;

            while (currentIndex < inputArray.Length)
            {
                bool foundTupleForIndex = false;

                // Only the first tuple whose Item1 equals the index is used; others with the same
                // start are ignored at this level.
                Tuple<int, int, int> tuple = tupleList.FirstOrDefault(t => t.Item1 == currentIndex);
                if (tuple != null)
                {
                    foundTupleForIndex = true;
                    if (tuple.Item2 <= tuple.Item1)
                    {
                        resultList.Add(inputArray[currentIndex]);

                        TraverseArray(tuple, tupleList, resultList, inputArray);
                    }
                    else
                    {
                        // 如果不满足条件，则将 inputArray[item1] 赋值给下一个索引大小的空间
                        resultList.Add(inputArray[currentIndex]);
                        // The index is not incremented, so the character at Item2 is handled next,
                        // including any tuple starting there.
                        currentIndex = tuple.Item2; // 直接在这里更新索引值
                        continue; // 跳过循环的剩余部分，使用新值继续循环
                    }

                    currentIndex = tuple.Item1 + 1; // 更新索引值
                }

                if (!foundTupleForIndex)
                {
                    resultList.Add(inputArray[currentIndex]);
                    currentIndex++; // 更新索引值
                }
            }

            // 检查资源列表长度是否为偶数，如果不是，则添加空值
            if (resultList.Count % 2 != 0)
                resultList.Add('\0'); // 添加一个equal to 0的字符作为示例

            return resultList.ToArray();
        }

        /// <summary>
        /// Appends inputArray[Item2..Item1] Item3 times, so a count of zero or less appends
        /// nothing, and marks the tuple's index as processed. At each copied index it recurses into
        /// a tuple starting there unless that tuple is marked; the tuple itself is met again at j
        /// == Item1 but is already marked, which stops self-recursion.
        /// </summary>
        private static void TraverseArray(Tuple<int, int, int> tuple, List<Tuple<int, int, int>> tupleList,
            List<char> resultList, char[] inputArray)
        {
            for (int i = 0; i < tuple.Item3; i++)
            {
                for (int j = tuple.Item2; j <= tuple.Item1; j++)
                {
                    processedTuples.Add(tupleList.IndexOf(tuple));

                    resultList.Add(inputArray[j]);
                    // 查找以当前索引开头的元组
                    Tuple<int, int, int> nextTuple = tupleList.FirstOrDefault(t => t.Item1 == j);
                    if (nextTuple != null) 
                    {
                        CheckTupleList(tuple, nextTuple, tupleList.IndexOf(nextTuple));

                        if (!processedTuples.Contains(tupleList.IndexOf(nextTuple)))
                        {
                            TraverseArray(nextTuple, tupleList, resultList, inputArray);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unmarks a different nested tuple that starts at or after the current span's start, so it
        /// is expanded again on each repetition of the outer span; the same tuple keeps its mark.
        /// </summary>
        private static void CheckTupleList(Tuple<int, int, int> tupleCurrent, Tuple<int, int, int> tupleItem, int tupleIndex)
        {
            if (tupleCurrent == tupleItem)
                return;
            if (tupleCurrent.Item2 <= tupleItem.Item1)
            {
                processedTuples.Remove(tupleIndex);
            }
        }
        /// <summary>
        /// Writes the digit values of source into destination from index onward, advancing index
        /// once per value so successive calls append. A null array logs and resets index to 0;
        /// running out of room logs and stops with index at destination.Length.
        /// </summary>
        private static void CopyArray(char[] source, byte[] destination, ref int index)
        {
            if (source == null || destination == null)
            {
                LogHelper.WriteLog(new MsgInfo { Caption = "源数组或目标数组", Content = "源数组或目标数组不能为 null。", ErrLevel = ErrLevel.Ignore });
                index = 0;
                return;
            }

            byte[] sourceArray = ConvertCharArrayToByteArray(source);

            if (sourceArray == null)
            {
                LogHelper.WriteLog(new MsgInfo { Caption = "源数组或目标数组", Content = "源数组转换后不能为 null。", ErrLevel = ErrLevel.Ignore });
                index = 0;
                return;
            }

            for (int i = 0; i < sourceArray.Length; i++)
            {
                if (index >= destination.Length)
                {
                    LogHelper.WriteLog(new MsgInfo { Caption = "译码Ram空间超过0X400", Content = "目标数组空间不足，无法继续复制。", ErrLevel = ErrLevel.Ignore });
                    return;
                }
                destination[index] = sourceArray[i];
                index++;
            }
        }

        /// <summary>
        /// 扫描板材质存储译码Ram char数组转换为byte数组，表示一个16进制（0-15）
        /// </summary>
        /// <param name="charArray"></param>
        /// <returns></returns>
        private static byte[] ConvertCharArrayToByteArray(char[] charArray)
        {
            if (charArray == null)
            {
                return null;
            }
            byte[] sourceArray = new byte[charArray.Length];
            for (int i = 0; i < charArray.Length; i++)
            {
                // Only '0' to '9' map to 0-9; any other character, including letters and the '\0'
                // padding from ProcessArray, becomes 0.
                if (charArray[i] >= '0' && charArray[i] <= '9')
                {
                    sourceArray[i] = (byte)(charArray[i] - '0');
                }
                else
                {
                    sourceArray[i] = 0;
                }
            }
            return sourceArray;
        }


        /// <summary>
        /// Concatenates the digit values of up to three arrays (null ones skipped) and packs them
        /// two per byte into ramteble, which is allocated at 1024 bytes when null. Example: "1234"
        /// and "56" give values 1,2,3,4,5,6 and bytes 0x21, 0x43, 0x65 at the start of ramteble,
        /// while later bytes keep their earlier contents.
        /// </summary>
        public static void CopyArrayMerge(char[] array1, char[] array2, char[] array3, ref byte[] ramteble)
        {
            int totalLength = (array1?.Length ?? 0) + (array2?.Length ?? 0) + (array3?.Length ?? 0);
            // Sized to the exact combined length, so CopyArray never reaches its out-of-space
            // branch from here.
            byte[] resultArray = new byte[totalLength];

            if (ramteble == null)
                ramteble = new byte[1024];
            int index = 0;
            if (array1 != null)
                CopyArray(array1, resultArray, ref index);
            if (array2 != null)
                CopyArray(array2, resultArray, ref index);
            if (array3 != null)
                CopyArray(array3, resultArray, ref index);

            Array.Copy(MergeArray(resultArray), ramteble, MergeArray(resultArray).Length); // 1024为译码Ram空间
        }

        /// <summary>
        /// 合并2个大小写节16进制的数字为一个byte类型
        /// 例如：456为1个or16进制数字，789为1个or16进制数字，需要合并为 789（前四位）和456（后四位）组合为 1110001100101000，合并为一个byte表示为0xC8
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        private static byte[] MergeArray(byte[] array)
        {
            // 判断数组长度是否为偶数
            if (array.Length % 2 != 0)
            {
                LogHelper.WriteLog(new MsgInfo { Caption = "数组长度必须是偶数", Content = "数组长度必须是偶数。", ErrLevel = ErrLevel.Ignore });
            }
            List<byte> byteList = new List<byte>();
            for (int i = 0; i < array.Length; i += 2)
            {
                // The odd element becomes the high nibble and the even element the low nibble:
                // values 3 then 5 pack to 0x53.
                byte highByte = (byte)(array[i + 1] << 4);
                byte lowByte = array[i];
                byte mergedByte = (byte)(highByte | lowByte); // 合并高低字节

                byteList.Add(mergedByte);
            }
            // More than 1024 packed bytes yields a 1024-byte array of zeros instead of a truncated
            // table.
            if (byteList.Count > 1024)
            {
                LogHelper.WriteLog(new MsgInfo { Caption = "数组长度必须是偶数", Content = "数组长度必须是偶数。", ErrLevel = ErrLevel.Ignore });
                return new byte[1024];
            }
            return byteList.ToArray();
        }

        /// <summary>
        /// Acts only when blanktime &gt; rowctrlend &gt; changeponit; otherwise it returns with
        /// nothing changed. A missing DecodeRam file or no entry for the chip type ends the method
        /// after the three values are written but before the tables change.
        /// </summary>
        public void UpdateDecodeRamTable(int blanktime, int changeponit, int rowctrlend)
        {
            if (blanktime <= rowctrlend || rowctrlend <= changeponit)
                return;
            bool isRetry;
            do
            {
                _receiverCard.ConstData.DecodeParamCBB.BlankTime = blanktime;
                _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbb = changeponit;
                _receiverCard.ConstData.DecodeParamCBB.RowCtrlEnd = rowctrlend;

                // Reset to 1 on every pass, retries included, so the search for a fitting multiple
                // restarts with the rounded values.
                _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple = 1; //可以尝试2倍解码，先按1倍计算尝试寻找解码表

                char[] resultArrayTwo = new char[0];
                char[] resultArrayThree = new char[0];

                // Only the first module's chip type selects the template.
                int decodeType = (int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType;

                DecodeRam decodeRam = null;
                if (!File.Exists(ApplicationConstants.DecodeRam))
                {
                    break;
                }
                var json = File.ReadAllText(ApplicationConstants.DecodeRam);
                List<DecodeRam> DecodeRams = JsonConvert.DeserializeObject<List<DecodeRam>>(json);
                decodeRam = DecodeRams.Find(item => item.ID == decodeType);
                if (decodeRam == null)
                {
                    break;
                }
               
                GetRamtable(decodeRam, ref resultArrayTwo, ref resultArrayThree);

                // Dividing the timing values by a larger multiple lowers the formula results and
                // so the repeat counts, shrinking both tables; the loop ends once they fit within
                // 0x800 or the multiple reaches 5.
                while (_receiverCard.ConstData.DecodeParamCBB.ScanSwitchBaseAddr + resultArrayTwo.Length + resultArrayThree.Length > 0x400 * 2
                    && _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple <= 4)
                {
                    //如果超出2048则将解码表节点增加1倍，以便可以屏幕可以两次扫完自己的行数
                    _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple++;
                    GetRamtable(decodeRam, ref resultArrayTwo, ref resultArrayThree);
                }
                // At multiple 5 nothing fitted, so DecodeRamTableA and B keep their previous
                // contents; stored tables are clones, separate from later rebuilds.
                if (_receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple <= 4)
                {
                    _receiverCard.ConstData.DecodeParamCBB.DecodeRamTableA = (char[])resultArrayTwo.Clone();
                    _receiverCard.ConstData.DecodeParamCBB.DecodeRamTableB = (char[])resultArrayThree.Clone();
                }

                // Any value not divisible by the multiple is rounded up to it and the tables are
                // rebuilt, as in Chip_CapabilityBase.UpdateDecodeRamTable.
                isRetry = _receiverCard.ConstData.DecodeParamCBB.BlankTime % _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple != 0
                || _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbb % _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple != 0
                || _receiverCard.ConstData.DecodeParamCBB.RowCtrlEnd % _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple != 0  ;
                if (isRetry)
                {
                    int multiple = (int)_receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple;
                    // With multiple 3, rowctrlend 100 becomes (100 + 2) / 3 * 3 = 102 while 150
                    // stays 150, and the loop then runs again with these values.
                    blanktime = (blanktime + multiple - 1) / multiple * multiple;
                    changeponit = (changeponit + multiple - 1) / multiple * multiple;
                    rowctrlend = (rowctrlend + multiple - 1) / multiple * multiple;
                }
            } while (isRetry);
        }
        /// <summary>
        /// Evaluates each template tuple's formula with A, B, C and D set to BlankTime,
        /// RowChangPointEndLabCbb, RowCtrlEnd and BalnkStartTimecbb, each divided by the current
        /// multiple and cast to int, then expands RamTableA and RamTableB with the same tuple list.
        /// Example: RowCtrlEnd 100 and RowChangPointEndLabCbb 30 at multiple 2 give C = 50 and B =
        /// 15, so a formula "C-B" repeats its span 35 times.
        /// </summary>
        private void GetRamtable(DecodeRam decodeRam, ref char[] resultArrayTwo, ref char[] resultArrayThree)
        {
            List<Tuple<int, int, int>> paramLists = new List<Tuple<int, int, int>>();
            Dictionary<string, int> formulaVariables = new Dictionary<string, int>
                    {
                        { "A", (int)((_receiverCard.ConstData.DecodeParamCBB.BlankTime ) / _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple) },
                        { "B", (int)(_receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbb / _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple) },
                        { "C", (int)(_receiverCard.ConstData.DecodeParamCBB.RowCtrlEnd / (_receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple)) },
                        { "D", (int)(_receiverCard.ConstData.DecodeParamCBB.BalnkStartTimecbb / _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple) }
                };
            foreach (var tuple in decodeRam.Tuples)
            {
                paramLists.Add(Tuple.Create(tuple.A, tuple.B, CalculateDynamicFormula(tuple.C, formulaVariables)));
            }

            resultArrayTwo = ProcessArray(decodeRam.RamTableA.ToCharArray(), paramLists);
            resultArrayThree = ProcessArray(decodeRam.RamTableB.ToCharArray(), paramLists);
            paramLists.Clear();
        }
        /// <summary>
        /// Keeps the six values only when all are nonzero; if any is 0, all six are replaced. Each
        /// Send default is eight times its counterpart (150/1200, 100/800, 30/240), and the
        /// defaults pass UpdateDecodeRamTable's BlankTime &gt; RowCtrlEnd &gt;
        /// RowChangPointEndLabCbb check.
        /// </summary>
        public void InitDecodeParam()
        {
            if (_receiverCard.ConstData.DecodeParamCBB.BlankTime != 0 && _receiverCard.ConstData.DecodeParamCBB.RowCtrlEnd != 0 && _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbb != 0
                && _receiverCard.ConstData.DecodeParamCBB.BlankTimeSend != 0 && _receiverCard.ConstData.DecodeParamCBB.RowCtrlEndSend != 0 && _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbbSend != 0)
            {
                return;
            }
            _receiverCard.ConstData.DecodeParamCBB.BlankTime = 0x96;
            _receiverCard.ConstData.DecodeParamCBB.RowCtrlEnd = 0x64;
            _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbb = 0x1E;

            _receiverCard.ConstData.DecodeParamCBB.BlankTimeSend = 0x04B0;
            _receiverCard.ConstData.DecodeParamCBB.RowCtrlEndSend = 0x320;
            _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbbSend = 0xF0;

        }
        /// <summary>
        /// Same pattern as InitDecodeParam, also covering BalnkStartTimecbb and its Send value;
        /// each Send default is again eight times its counterpart (1/8, 140/1120), and 150 &gt; 140
        /// &gt; 100 passes the ordering check.
        /// </summary>
        public void InitDecode5958Param()
        {
            if (_receiverCard.ConstData.DecodeParamCBB.BlankTime != 0 && _receiverCard.ConstData.DecodeParamCBB.RowCtrlEnd != 0 && _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbb != 0
                && _receiverCard.ConstData.DecodeParamCBB.BlankTimeSend != 0 && _receiverCard.ConstData.DecodeParamCBB.RowCtrlEndSend != 0 && _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbbSend != 0
                 && _receiverCard.ConstData.DecodeParamCBB.BalnkStartTimecbbSend != 0 && _receiverCard.ConstData.DecodeParamCBB.BalnkStartTimecbb != 0)
            {
                return;
            }
            _receiverCard.ConstData.DecodeParamCBB.BlankTime = 0x96;
            _receiverCard.ConstData.DecodeParamCBB.BalnkStartTimecbb = 0x01;
            _receiverCard.ConstData.DecodeParamCBB.RowCtrlEnd = 0x8C;
            _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbb = 0x64;

            _receiverCard.ConstData.DecodeParamCBB.BlankTimeSend = 0x04B0;
            _receiverCard.ConstData.DecodeParamCBB.RowCtrlEndSend = 0x0460;
            _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbbSend = 0x0320;

            _receiverCard.ConstData.DecodeParamCBB.BalnkStartTimecbbSend = 0x08;
        }

        #region 动态公式计算

        /// <summary>
        /// Replaces every occurrence of each variable name in the formula text with its value,
        /// evaluates the arithmetic with DataTable.Compute and converts the result to int. Example:
        /// "C-B" with C = 50 and B = 15 becomes "50-15" and yields 35.
        /// </summary>
        static int CalculateDynamicFormula(string formula, Dictionary<string, int> variables)
        {
            foreach (var kvp in variables)
            {
                formula = formula.Replace(kvp.Key, kvp.Value.ToString());
            }

            var dt = new DataTable();
            var result = dt.Compute(formula, null);
            return Convert.ToInt32(result);
        }

        #endregion
    }
}
