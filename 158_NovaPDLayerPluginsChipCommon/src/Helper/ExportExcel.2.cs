/*
 * Exports frequency results read from the device to an .xlsx file, and adds extensions that pack
 * RGB register values into bytes. ExportToExcel asks for a save path. Then, on an STA background
 * thread, it writes a min/max frequency string to the device, waits on a scanner-state check, and
 * reads back a 16-byte header, a table of 16-byte field descriptors, and a block of frame and
 * board records. Frames are decoded by descriptor type into dictionaries, and each board's last
 * three fields are decoded into a tuple. Both go to DicToDataTable and NpoiHelper.ToExcel. Each
 * failed check and any exception close the splash window, show an error and leave the result
 * false.
 */
using ChipCommon.Model;
using Controls.MessageBox;
using Nova.Base.Helper;
using Nova.Base.SplashToWPF;
using Nova.DMLayer.Common.Data;
using Nova.DMLayer.Object;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Nova.SILayer.HardwareWrapper.HWConfigAccessor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using static Controls.MessageBox.NovaMessageBox;
using static LangStrResource.ModeBase;

namespace Nova.PDLayer.Plugins.ChipCommon.Helper
{
    /// <summary>
    /// Holds only the static export method and keeps no instance state.
    /// </summary>
    public class ExportExcel
    {

        /// <summary>
        /// Returns true only when the file was written and the completion message shown. It returns
        /// false when the dialog is cancelled, when frequencyDefaults is null or empty (no error is
        /// shown then), or when a check or exception stops the export. The caller is blocked until
        /// the worker thread ends.
        /// </summary>
        public static bool ExportToExcel(ObservableCollection<AddFrequencyModel> frequencyDefaults,string boxName)
        {
            bool res = false;
            string saveFileName = string.Empty;//保存文件路径
            //2.2寻找保存文件
            SaveFileDialog openFileDialog = new SaveFileDialog();
            openFileDialog.DefaultExt = "xlsx";
            openFileDialog.Filter = "excel files(*.xlsx)|*.xlsx";
            openFileDialog.AddExtension = true;
            // The dialog proposes boxName as the file name; boxName is also passed to
            // DicToDataTable later.
            openFileDialog.FileName = boxName;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                saveFileName = openFileDialog.FileName;

            }
            else
            {
                // Cancelling returns before any device access or thread start.
                return false;
            }
            // The work runs on a separate STA thread inside a task, and the task waits for that
            // thread, so the work has finished when the method returns.
            var task = Task.Run(() =>
            {
                var thread = new System.Threading.Thread(() =>
                {
                    // With null or empty input nothing is sent or read and res stays false.
                    if (frequencyDefaults != null&& frequencyDefaults.Count > 0)
                    {
                        try
                        {
                            Splasher.Show(typeof(WaitWindow),false);
                            Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("开始生成帧率报表请勿断开系统连接。", "exportexcel_no");

                            string valueshow = string.Empty;
                            string fieldcheck = "field_check ";
                            int total = 0;
                            // min starts from the first item (its fixed value or range minimum) so
                            // Math.Min has a real value to compare against, while max starts at 0
                            // and grows through Math.Max.
                            float min = frequencyDefaults[0].FrequencyType == FrequencyTypeEnum.FixedFrequency ? frequencyDefaults[0].FixedValue : frequencyDefaults[0].RangeValueMin;
                            double max = 0;
                            // Only fixed frequencies are collected here, truncated to int; range
                            // items add nothing to this list.
                            List<int> FrequencyList = new List<int>();
                            foreach (var item in frequencyDefaults)
                            {
                                if (item.FrequencyType == FrequencyTypeEnum.FixedFrequency)
                                {
                                    min = Math.Min(min, item.FixedValue);
                                    max = Math.Max(max, item.FixedValue);
                                    FrequencyList.Add((int)item.FixedValue);
                                }
                                else
                                {
                                    min = Math.Min(min, item.RangeValueMin);
                                    max = Math.Max(max, item.RangeValueMax);
                                }
                            }
                            // The inclusive span is scaled by 100. For example, min 50 and max 60
                            // give (60-50+1)*100 = 1100, and total/100 = 11 is the number of frame
                            // records read and decoded later.
                            total = (int)((max - min + 1) * 100);

                            // Each bound uses its default ToString form, left-padded to at least
                            // three characters: min 50 and max 60 give "050060", so the string
                            // sent is "field_check 050060" followed by a NUL byte. Longer or
                            // fractional values are not padded and never cut.
                            valueshow = min.ToString().PadLeft(3, '0');
                            valueshow += max.ToString().PadLeft(3, '0');

                            fieldcheck += valueshow + "\0";

                            var request = new PackageRequest();
                            request.DataFour = SendPackage.GetAppend16Data(Encoding.ASCII.GetBytes(fieldcheck));
                            request.TagAddr = 167;
                            request.Offset = 256;
                            // DataThree and DataFour both come from the same ASCII bytes through
                            // SendPackage helpers. The request object is reused, and its fields
                            // are overwritten for each later write and read.
                            request.DataThree = SendPackage.GetBinArray(Encoding.ASCII.GetBytes(fieldcheck), 1056964864);
                            NormalSingleton<DataAccessor>.Instance.SendData(request);
                            request.DataFour = new byte[1];
                            request.TagAddr = 168;
                            request.Offset = 197;
                            request.DataThree = SendPackage.GetBinArray(new byte[1], 16777413);
                            NormalSingleton<DataAccessor>.Instance.SendData(request);

                            // The first argument grows with the span: total 1100 gives 1100/1000+1
                            // = 2. On failure the error is posted to the UI dispatcher and the
                            // thread ends with res still false.
                            if (!NormalSingleton<PollingScannerAccessor>.Instance.CheckOneScannerState(total / 1000 + 1, 1000, 1000, null)) 
                            {
                                Splasher.Close();
                                System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                                {
                                    ShowError(GetLangStrEx("该芯片暂不支持，请升级程序后在进行导出。", "exportexcel_noSupport"));
                                }));

                                return;
                            };

                            // The 16-byte header is read from offset 512. Descriptors follow right
                            // after it at 528 and frame data after the descriptors, so every later
                            // Offset and ScanboardAddr builds on these values.
                            request.TagAddr = 167;
                            request.Offset = 512;
                            request.ScanboardAddr = 1056965120;
                            request.Length = sizeof(byte) * (0x01 << 4);

                            // A null result is rejected below as an unsupported chip.
                            var receiveDatasW = NormalSingleton<DataAccessor>.Instance.ReadData(request);

                            if (receiveDatasW == null)
                            {
                                Splasher.Close();
                                Controls.MessageBox.NovaMessageBox.ShowError(GetLangStrEx("该芯片暂不支持，请升级程序后在进行导出。", "exportexcel_noSupport"));
                                return;
                            }
                            // Byte 0 is the low byte of m_SaveCount on a little-endian machine;
                            // zero there is rejected like no answer.
                            if (receiveDatasW[0] == 0)
                            {
                                Splasher.Close();
                                Controls.MessageBox.NovaMessageBox.ShowError(GetLangStrEx("该芯片暂不支持，请升级程序后在进行导出。", "exportexcel_noSupport"));
                                return;
                            }

                            // The header holds four UInt16 values at bytes 0, 2, 4 and 6: the
                            // count of 16-byte field descriptors, the size of one frame record,
                            // the size of one board record, and the number of boards.
                            UInt16 m_SaveCount = BitConverter.ToUInt16(receiveDatasW, 0);
                            UInt16 m_OneFrameTotal = BitConverter.ToUInt16(receiveDatasW, 2);//每一帧大小
                            UInt16 m_BoardTotalByte = BitConverter.ToUInt16(receiveDatasW, 4);
                            UInt16 m_BoardTotal = BitConverter.ToUInt16(receiveDatasW, 6);
                            //检验和
                            int S1B1 = 0;
                            // The checksum sums the first 15 bytes. The header is accepted only
                            // when that sum plus one, taken as a byte, equals byte 15.
                            for (int i = 0; i < receiveDatasW.Length - 1; i++)
                            {
                                S1B1 += receiveDatasW[i];
                            }
                            // Example: if the first 15 bytes sum to 0x1FE, (byte)0x1FF = 0xFF must
                            // equal byte 15.
                            if ((byte)(S1B1 + 1) != receiveDatasW[15])
                            {
                                Splasher.Close();
                                Controls.MessageBox.NovaMessageBox.ShowError(GetLangStrEx("该芯片暂不支持，请升级程序后在进行导出。", "exportexcel_noSupport"));
                                return;
                            }
                            // Zero boards is rejected with the same unsupported-chip message.
                            if (m_BoardTotal == 0)
                            {
                                Splasher.Close();
                                Controls.MessageBox.NovaMessageBox.ShowError(GetLangStrEx("该芯片暂不支持，请升级程序后在进行导出。", "exportexcel_noSupport"));
                                return;
                            }

                            // The descriptor table is m_SaveCount*16 bytes and is read as whole
                            // 512-byte blocks plus a remainder. For example, 40 fields give 640
                            // bytes: one full read and then 128 more.
                            int receiveTotalCount = m_SaveCount * 16 / 512;
                            int receiveCount1 = m_SaveCount * 16 % 512;

                            var structDatas = new byte[m_SaveCount * 16];

                            for (int i = 0; i < receiveTotalCount; i++)
                            {
                                request.TagAddr = 167;
                                request.Offset = 528 + i * 512;
                                // Offset and ScanboardAddr advance together by 512 for each block.
                                request.ScanboardAddr = (uint)(1056965136 + i * 512);
                                request.Length = sizeof(byte) * (0x01 << 9);

                                var rdatas = NormalSingleton<DataAccessor>.Instance.ReadData(request);

                                Buffer.BlockCopy(rdatas, 0, structDatas, i * 512, 512);
                            }

                            request.TagAddr = 167;
                            request.Offset = 528 + receiveTotalCount * 512;
                            request.ScanboardAddr = (uint)(1056965136 + receiveTotalCount * 512);
                            // The remainder read always runs, with length 0 when the table is an
                            // exact multiple of 512.
                            request.Length = receiveCount1;

                            var receiveDatas = NormalSingleton<DataAccessor>.Instance.ReadData(request);
                            Buffer.BlockCopy(receiveDatas, 0, structDatas, receiveTotalCount * 512, receiveCount1);

                            #region 结构体赋值

                            // Maps each frame's index as a string ("0", "1", ...) to that frame's
                            // field-name-to-value dictionary.
                            Dictionary<string, Dictionary<string, Object>> saveDicInfo = new Dictionary<string, Dictionary<string, Object>>();//存储的dictioinary

                            // Holds one (name, value, value1) tuple per board, in board order.
                            List<Tuple<string, string, string>> frames = new List<Tuple<string, string, string>>();

                            int[] fieldTypes = new int[m_SaveCount];
                            string[] fieldNames = new string[m_SaveCount];//字段名称
                            // Each descriptor is one type byte followed by a 15-byte ASCII name;
                            // NUL bytes are stripped from the name.
                            for (int i = 0; i < m_SaveCount * 16;)
                            {
                                fieldTypes[i / 16] = structDatas[i];
                                var subytesfiled = new byte[15];
                                Buffer.BlockCopy(structDatas, i + 1, subytesfiled, 0, 15);
                                fieldNames[i / 16] = Encoding.ASCII.GetString(subytesfiled).Replace("\0", "");
                                i += 16;
                            }


                            // Frame data is total/100 frame records followed by all board records,
                            // rounded up to a multiple of 16. For example, 11 frames of 30 bytes
                            // and 4 boards of 20 bytes give 410 bytes, padded to 416.
                            int length = (int)(total / 100 * m_OneFrameTotal + m_BoardTotal * m_BoardTotalByte);
                            while (length % 16 != 0)
                            {
                                length++;
                            }
                            byte[] oneframeDatas = new byte[length];

                            // Read in 512-byte blocks plus a remainder, the same way as the
                            // descriptor table, but starting right after it.
                            int frameTotalCount = length / 512;
                            int frameTotalCount1 = length % 512;


                            for (int i = 0; i < frameTotalCount; i++)
                            {
                                request.TagAddr = 167;
                                request.Offset = 528 + m_SaveCount * 16 + i * 512;

                                request.ScanboardAddr = 1056965136u + (uint)(m_SaveCount * 16 + i * 512);
                                request.Length = 512;

                                var rdatas = NormalSingleton<DataAccessor>.Instance.ReadData(request);
                                Buffer.BlockCopy(rdatas, 0, oneframeDatas, i * 512, 512);
                            }

                            request.TagAddr = 167;
                            request.Offset = 528 + m_SaveCount * 16 + frameTotalCount * 512;
                            request.ScanboardAddr = 1056965136u + (uint)(m_SaveCount * 16 + frameTotalCount * 512);
                            request.Length = frameTotalCount1;
                            var receiveDatas1 = NormalSingleton<DataAccessor>.Instance.ReadData(request);


                            Buffer.BlockCopy(receiveDatas1, 0, oneframeDatas, frameTotalCount * 512, frameTotalCount1);



                            // Frames are decoded with every descriptor except the last three,
                            // which describe the board records.
                            for (int i = 0; i < (int)(total / 100); i++)
                            {
                                Dictionary<string, Object> subdic = new Dictionary<string, Object>();

                                var oneframedatas = new byte[(int)m_OneFrameTotal];
                                // Frame i starts at i * m_OneFrameTotal; with 30-byte records,
                                // frame 2 starts at byte 60.
                                Buffer.BlockCopy(oneframeDatas, i * m_OneFrameTotal, oneframedatas, 0, m_OneFrameTotal);

                                // j is the byte position inside the frame record and advances by
                                // each field's width. If the fields run past m_OneFrameTotal
                                // bytes, BitConverter throws and the catch below handles it.
                                for (int j = 0, subindex = 0; subindex < (int)m_SaveCount - 3; subindex++)//保存的共用头结构。
                                {
                                    int add = -1;
                                    // Types 0-9 give byte, short, int, long, sbyte, ushort, uint,
                                    // ulong, float and double; 16-23 give the same widths as hex
                                    // strings. Types 64-73 and 80-87 decode the same as 0-9 and
                                    // 16-23. Dictionary.Add throws on a repeated field name, which
                                    // also lands in the catch.
                                    switch (fieldTypes[subindex])
                                    {
                                        case 0:
                                            add = 1;
                                            subdic.Add(fieldNames[subindex], oneframedatas[j]);
                                            break;
                                        case 1:
                                            add = 2;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToInt16(oneframedatas, j));
                                            break;
                                        case 2:
                                            add = 4;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToInt32(oneframedatas, j));
                                            break;
                                        case 3:
                                            add = 8;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToInt64(oneframedatas, j));
                                            break;
                                        case 4:
                                            add = 1;
                                            subdic.Add(fieldNames[subindex], (sbyte)(oneframedatas[j]));
                                            break;
                                        case 5:
                                            add = 2;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToUInt16(oneframedatas, j));
                                            break;
                                        case 6:
                                            add = 4;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToUInt32(oneframedatas, j));
                                            break;
                                        case 7:
                                            add = 8;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToUInt64(oneframedatas, j));
                                            break;
                                        case 8:
                                            add = 4;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToSingle(oneframedatas, j));
                                            break;
                                        case 9:
                                            add = 8;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToDouble(oneframedatas, j));
                                            break;
                                        case 16://16进制
                                            add = 1;
                                            subdic.Add(fieldNames[subindex], "0x" + oneframedatas[j].ToString("X2").PadLeft(2, '0'));
                                            break;
                                        case 17://16进制
                                            add = 2;
                                            // X2 gives at least two hex digits and PadLeft widens
                                            // the result to the field's width: a short 26 gives
                                            // "1A", then "001A", then "0x001A". Negative signed
                                            // values print in two's complement, so a short -1
                                            // gives "0xFFFF".
                                            subdic.Add(fieldNames[subindex], "0x" + BitConverter.ToInt16(oneframedatas, j).ToString("X2").PadLeft(4, '0'));
                                            break;
                                        case 18://16进制
                                            add = 4;
                                            subdic.Add(fieldNames[subindex], "0x" + BitConverter.ToInt32(oneframedatas, j).ToString("X2").PadLeft(8, '0'));
                                            break;
                                        case 19://16进制
                                            add = 8;
                                            subdic.Add(fieldNames[subindex], "0x" + BitConverter.ToInt64(oneframedatas, j).ToString("X2").PadLeft(16, '0'));
                                            break;
                                        case 20://16进制
                                            add = 1;
                                            subdic.Add(fieldNames[subindex], "0x" + ((sbyte)oneframedatas[j]).ToString("X2").PadLeft(2, '0'));
                                            break;
                                        case 21://16进制
                                            add = 2;
                                            subdic.Add(fieldNames[subindex], "0x" + BitConverter.ToUInt16(oneframedatas, j).ToString("X2").PadLeft(4, '0'));
                                            break;
                                        case 22://16进制
                                            add = 4;
                                            subdic.Add(fieldNames[subindex], "0x" + BitConverter.ToUInt32(oneframedatas, j).ToString("X2").PadLeft(8, '0'));
                                            break;
                                        case 23://16进制
                                            add = 8;
                                            subdic.Add(fieldNames[subindex], "0x" + BitConverter.ToUInt64(oneframedatas, j).ToString("X2").PadLeft(16, '0'));
                                            break;
                                        case 64:
                                            add = 1;
                                            subdic.Add(fieldNames[subindex], oneframedatas[j]);
                                            break;
                                        case 65:
                                            add = 2;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToInt16(oneframedatas, j));
                                            break;
                                        case 66:
                                            add = 4;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToInt32(oneframedatas, j));
                                            break;
                                        case 67:
                                            add = 8;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToInt64(oneframedatas, j));
                                            break;
                                        case 68:
                                            add = 1;
                                            subdic.Add(fieldNames[subindex], (sbyte)(oneframedatas[j]));
                                            break;
                                        case 69:
                                            add = 2;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToUInt16(oneframedatas, j));
                                            break;
                                        case 70:
                                            add = 4;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToUInt32(oneframedatas, j));
                                            break;
                                        case 71:
                                            add = 8;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToUInt64(oneframedatas, j));
                                            break;
                                        case 72:
                                            add = 4;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToSingle(oneframedatas, j));
                                            break;
                                        case 73:
                                            add = 8;
                                            subdic.Add(fieldNames[subindex], BitConverter.ToDouble(oneframedatas, j));
                                            break;
                                        case 80://16进制
                                            add = 1;
                                            subdic.Add(fieldNames[subindex], "0x" + oneframedatas[j].ToString("X2").PadLeft(2, '0'));
                                            break;
                                        case 81://16进制
                                            add = 2;
                                            subdic.Add(fieldNames[subindex], "0x" + BitConverter.ToInt16(oneframedatas, j).ToString("X2").PadLeft(4, '0'));
                                            break;
                                        case 82://16进制
                                            add = 4;
                                            subdic.Add(fieldNames[subindex], "0x" + BitConverter.ToInt32(oneframedatas, j).ToString("X2").PadLeft(8, '0'));
                                            break;
                                        case 83://16进制
                                            add = 8;
                                            subdic.Add(fieldNames[subindex], "0x" + BitConverter.ToInt64(oneframedatas, j).ToString("X2").PadLeft(16, '0'));
                                            break;
                                        case 84://16进制
                                            add = 1;
                                            subdic.Add(fieldNames[subindex], "0x" + ((sbyte)oneframedatas[j]).ToString("X2").PadLeft(2,'0'));
                                            break;
                                        case 85://16进制
                                            add = 2;
                                            subdic.Add(fieldNames[subindex], "0x" + BitConverter.ToUInt16(oneframedatas, j).ToString("X2").PadLeft(4, '0'));
                                            break;
                                        case 86://16进制
                                            add = 4;
                                            subdic.Add(fieldNames[subindex], "0x" + BitConverter.ToUInt32(oneframedatas, j).ToString("X2").PadLeft(8, '0'));
                                            break;
                                        case 87://16进制
                                            add = 8;
                                            subdic.Add(fieldNames[subindex], "0x" + BitConverter.ToUInt64(oneframedatas, j).ToString("X2").PadLeft(16, '0'));
                                            break;
                                    }
                                    j += add;
                                }

                                // Keys come from the loop index, so they never repeat.
                                saveDicInfo.Add(i.ToString(), subdic);
                            }

                            //每块板卡的结果数据
                            var boardDatas = new byte[m_BoardTotal * m_BoardTotalByte];
                            // Board records start right after the last frame record, at byte
                            // total/100 * m_OneFrameTotal.
                            Buffer.BlockCopy(oneframeDatas, total / 100 * m_OneFrameTotal, boardDatas, 0, m_BoardTotal * m_BoardTotalByte);
                            int boardIndex = 0;
                            for (int i = 0; i < m_BoardTotal; i++)
                            {
                                string boardName = string.Empty;
                                string boardValue = string.Empty;
                                string boardValue1 = string.Empty;
                                // Each board record is m_BoardTotalByte bytes long.
                                boardIndex = m_BoardTotalByte * i;
                                // Each board record is decoded with the last three descriptors in
                                // order, and each field moves boardIndex by its size.
                                for (int k = 0; k < 3; k++)
                                {
                                    int add = -1;
                                    // fieldTypes has m_SaveCount entries, so k = 0, 1, 2 picks the
                                    // last three descriptor types.
                                    int fieldType = fieldTypes[fieldTypes.Length - 3 + k];
                                    switch (fieldType)
                                    {
                                        // Types 1 (Int16) and 72 (float) both write boardValue, so
                                        // whichever comes later wins; type 69 (UInt16) writes
                                        // boardValue1.
                                        case 1:
                                            add = 2;
                                            boardValue = BitConverter.ToInt16(boardDatas, boardIndex).ToString();
                                            break;
                                        case 69:
                                            add = 2;
                                            boardValue1 = BitConverter.ToUInt16(boardDatas, boardIndex).ToString();
                                            break;
                                        case 72:
                                            add = 4;
                                            boardValue = BitConverter.ToSingle(boardDatas, boardIndex).ToString();
                                            break;
                                        default:
                                            //字符串：类型32~47或96~111，长度为类型值减去32（或96）
                                            int stringType = fieldType & ~0x40;
                                            // Clearing bit 0x40 maps 96-111 onto 32-47. Type 104
                                            // becomes 40 and reads an 8-character ASCII name,
                                            // while type 32 reads an empty name.
                                            if (stringType >= 32 && stringType <= 47)
                                            {
                                                add = stringType - 32;
                                                boardName = Encoding.ASCII.GetString(boardDatas, boardIndex, add);
                                            }
                                            break;
                                    }
                                    boardIndex += add;
                                }
                                // The tuple order is name, then the Int16 or float value, then the
                                // UInt16 value.
                                frames.Add(new Tuple<string, string, string>(boardName, boardValue, boardValue1));
                            }

                            var dataTable = saveDicInfo.DicToDataTable(boxName, FrequencyList);

                            // The last three field names are passed with the board tuples, in the
                            // same order as the descriptors that decoded them.
                            NpoiHelper.ToExcel(dataTable, saveFileName, frames,new[] { fieldNames[m_SaveCount - 3], fieldNames[m_SaveCount - 2], fieldNames[m_SaveCount - 1] });
                            
                            NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("导出完成。", "exportexcel_finish"), NovaMessageBoxImage.information);
                            // res is set only after the workbook is written and the completion
                            // message call has returned.
                            res = true;
                            ThreadNewUtils.Delay(1000, 20);
                            Splasher.Close();
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // Any exception, such as a null read reaching BlockCopy, a record
                            // shorter than its fields, or a duplicate field name, closes the
                            // splash. It then shows the unsupported-chip text followed by the
                            // exception message.
                            Splasher.Close();
                            Controls.MessageBox.NovaMessageBox.ShowError(GetLangStrEx("导出异常：", "exportexcel_error") + GetLangStrEx("该芯片暂不支持，请升级程序后在进行导出。", "exportexcel_noSupport") + ex.Message);
                        }
                    }
                });
                // A dedicated thread is needed because thread-pool threads cannot be switched to
                // STA.
                thread.SetApartmentState(ApartmentState.STA);
                // Marked as a background thread, so it does not keep the process alive on exit.
                thread.IsBackground = true;
                thread.Start();
                thread.Join();
            });
            Task.WaitAll(task);
            return res;
        }

    }

    /// <summary>
    /// Extensions that pack three 16-bit colour values into an 8-byte array, low byte first per
    /// channel, leaving bytes 6 and 7 zero.
    /// </summary>
    public static class RegValueGroupEX
    {
        /// <summary>
        /// Example: Red 0x1234 gives bytes 0x34 then 0x12; bits above 16 are dropped by the byte
        /// casts.
        /// </summary>
        public static byte[] RegValueToArray(this RegValue.RegValueGroup regValue)
        {
            byte[] byts = new byte[8];
            byts[0] = (byte)regValue.Red;
            byts[1] = (byte)(regValue.Red >> 8);
            byts[2] = (byte)regValue.Green;
            byts[3] = (byte)(regValue.Green >> 8);
            byts[4] = (byte)regValue.Blue;
            byts[5] = (byte)(regValue.Blue >> 8);
            return byts;
        }

        /// <summary>
        /// Same layout as the overload above, taken from the R, G and B members of Register.
        /// </summary>
        public static byte[] RegValueToArray(this Register regValue)
        {
            byte[] byts = new byte[8];
            byts[0] = (byte)regValue.R;
            byts[1] = (byte)(regValue.R >> 8);
            byts[2] = (byte)regValue.G;
            byts[3] = (byte)(regValue.G >> 8);
            byts[4] = (byte)regValue.B;
            byts[5] = (byte)(regValue.B >> 8);
            return byts;
        }
    }
}
