/*
 * Asks the user for an .xlsx path, then on a dedicated STA worker thread sends a frame-rate range
 * command to the selected equipment, reads back a self-describing table from the device and writes
 * it to Excel. The lowest and highest values in the frequency list are encoded as six ASCII digits
 * in the command block, and their span sets how many data rows to expect. The reply is read in
 * stages, each area placed right after the previous one: a 16-byte header with a checksum, a table
 * of typed field names, then one fixed-width row per rate step followed by an element table. Rows
 * are decoded by their per-field type codes into dictionaries, and element entries into string
 * triples; both go to the spreadsheet writer. The caller stays blocked until the worker finishes,
 * and the outcome comes back as a bool.
 */
using Common.Log;
using ChipCommon.Model;
using Nova.SampleFrameWork.Common;
using Nova.DMLayer.Object;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using LangStrResource;
using Nova.DMLayer.Common.Data;
using SystemColors = System.Windows.SystemColors;
using SystemParameters = System.Windows.SystemParameters;
using BRARARIO.ControllerMode.Equipment;
using Singleton;
using Nova.SILayer.HardwareWrapper.HWConfigAccessor;
using BRARARIO.ControllerNetworkLayer.XCenter;
using Nova.SampleFrameWork.Utilities;
using System.Windows.Forms;
using Nova.Base.SplashToWPF;
using static Nova.SampleFrameWork.Utilities.ExtensionUtils;

namespace Nova.PDLayer.Plugins.ChipCommon.Helper
{
    /// <summary>
    /// Has no fields; each call works only on its arguments and the singletons it reaches.
    /// </summary>
    public class ExportExcel
    {
        /// <summary>
        /// 导出excel
        /// </summary>
        /// <returns></returns>
        public static bool ExportToExcel(ObservableCollection<AddFrequencyModel> frequencyDefaults, string boxName)
        {
            // Captured by the worker closure and set to true only after the spreadsheet is written
            // and the finish message shown; every other path leaves it false.
            bool res = false;
            string saveFileName = string.Empty;
            SaveFileDialog sfd = new SaveFileDialog
            {
                DefaultExt = "xlsx",
                Filter = "excel files(*.xlsx)|*.xlsx",
                AddExtension = true,
                FileName = boxName,
            };
            // The dialog runs on the calling thread before any device traffic, so cancelling
            // returns false with nothing sent.
            DialogResult retTemp = sfd.ShowDialog();
            if (retTemp == DialogResult.OK)
            {
                saveFileName = sfd.FileName;
            }
            else
                return false;
            // The task creates and starts the worker thread and waits for it, so WaitAll returns
            // once the device exchange, decoding and file write have finished on that thread.
            System.Threading.Tasks.Task.WaitAll(new[]
            {
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    System.Threading.Thread thread = new System.Threading.Thread(() =>
                    {
                        // A null or empty list skips the whole export silently: no wait window, no
                        // message, and the method returns false.
                        if (frequencyDefaults != null && frequencyDefaults.Count > 0)
                        {
                            try
                            {
                                // From here on, every exit, including the catch, closes this wait
                                // window before returning.
                                Splasher.Show(typeof(WaitWindow), true, null);
                                Splasher.Status = ModeBase.GetLangStrEx("开始生成帧率报表请勿断开系统连接。", "exportexcel_no");
                                var frameRateRangeStr = string.Empty;
                                var fieldBlock = "field_check ";
                                var frameArrayLen = 0;
                                // The minimum is seeded from the first entry (its fixed value or
                                // its range minimum) so it is not pulled down to 0, while the
                                // maximum starts at 0 and so never ends below 0.
                                float frameMinVal = frequencyDefaults[0].FrequencyType == FrequencyTypeEnum.Fixed ? frequencyDefaults[0].FixedValue : frequencyDefaults[0].RangeValueMin;
                                double frameMaxVal = 0;
                                List<int> frameList = new List<int>();
                                foreach (var item in frequencyDefaults)
                                {
                                    if (item.FrequencyType == FrequencyTypeEnum.Fixed)
                                    {
                                        frameMinVal = (float)Math.Min(frameMinVal, item.FixedValue);
                                        frameMaxVal = (double)Math.Max(frameMaxVal, item.FixedValue);
                                        // Only fixed entries are listed here, truncated to whole
                                        // numbers (59.94 becomes 59); range entries add only their
                                        // bounds to the min and max.
                                        frameList.Add((int)item.FixedValue);
                                    }
                                    else
                                    {
                                        frameMinVal = (float)Math.Min(frameMinVal, item.RangeValueMin);
                                        frameMaxVal = (double)Math.Max(frameMaxVal, item.RangeValueMax);
                                    }
                                }
                                int framerate = 500;
                                // The rate span times 500 steps. For a fixed 60 and a range of 50
                                // to 120, min is 50 and max 120, so (120 - 50 + 1) * 500 = 35500;
                                // this length later yields 71 data rows and the scanner wait
                                // count.
                                frameArrayLen = (int)((frameMaxVal - frameMinVal + 1) * framerate);
                                // The min is rounded up and the max rounded down, each zero-padded
                                // to three digits: 50 and 120 give "050" + "120" = "050120", and a
                                // min of 59.5 would become "060". A value above 999 yields more
                                // than three digits.
                                frameRateRangeStr = ((int)Math.Ceiling(frameMinVal)).ToString().PadLeft(3, '0');
                                frameRateRangeStr += ((int)Math.Floor(frameMaxVal)).ToString().PadLeft(3, '0');
                                // The block is NUL-terminated ASCII, e.g. "field_check 050120"
                                // followed by a zero byte.
                                fieldBlock = fieldBlock + frameRateRangeStr + "\0";
                                var qq = new PackageRequest();
                                // Both payloads are built from the same bytes, but the send below
                                // passes only DataThree, as Base64; the request object is then
                                // reused for the later write and reads.
                                qq.DataFour = SendPackage.GetAppend16Data(Encoding.ASCII.GetBytes(fieldBlock));
                                qq.TagAddr = 167;
                                qq.Offset = 256;
                                qq.DataThree = SendPackage.GetBinArray(Encoding.ASCII.GetBytes(fieldBlock), 0x3F000100);
                                // Every selected device ID goes into the request, while the
                                // address comes from the first selected device; an empty selection
                                // makes the [0] index throw, which the catch reports.
                                var selectedCards = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList;
                                List<ulong> idList = new List<ulong>();
                                selectedCards.ForEach(c => idList.Add(c.Id));
                                bool res1 = Singleton.NormalSingleton<XCenterService>.Instance.MxPutBinAsyncXCenter(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList?[0].IpAddress,
                                    idList, Convert.ToBase64String(qq.DataThree));
                                // Failure messages here are queued to the UI dispatcher with
                                // BeginInvoke, so the worker returns at once without waiting for
                                // the dialog.
                                if (!res1)
                                {
                                    Splasher.Close();
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        Controls.MessageBox.NovaMessageBox.ShowError(ModeBase.GetLangStrEx("发送失败，请检查设备连接状态！", "Device_SendFialPleaseLink"));
                                    }));
                                    return;
                                }
                                // A second write of a single zero byte, with its own tag, offset
                                // and address, follows the command block and is sent only after
                                // the first write succeeds.
                                qq.DataFour = new byte[1];
                                qq.TagAddr = 168;
                                qq.Offset = 197;
                                qq.DataThree = SendPackage.GetBinArray(new byte[1], 0x010000C5);
                                bool res3 = Singleton.NormalSingleton<XCenterService>.Instance.MxPutBinAsyncXCenter(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList?[0].IpAddress,
                                    idList, Convert.ToBase64String(qq.DataThree));
                                if (!res3)
                                {
                                    Splasher.Close();
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        Controls.MessageBox.NovaMessageBox.ShowError(ModeBase.GetLangStrEx("发送失败，请检查设备连接状态！", "Device_SendFialPleaseLink"));
                                    }));
                                    return;
                                }
                                // The first argument scales with the span: 35500 / 1000 + 1 = 36.
                                // A false result is treated as an unsupported chip, and nothing is
                                // read from the device.
                                if (!Nova.SampleFrameWork.Common.NormalSingleton<PollingScannerAccessor>.Instance.CheckOneScannerState((frameArrayLen / 1000) + 1, 1000, 1000))
                                {
                                    Splasher.Close();
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        Controls.MessageBox.NovaMessageBox.ShowError(ModeBase.GetLangStrEx("该芯片暂不支持，请升级程序后在进行导出。", "exportexcel_noSupport"));
                                    }));
                                    return;
                                }
                                // The same request is reconfigured to read the 16-byte reply
                                // header; every later read sets tag, offset, address and length
                                // afresh before calling ReadData.
                                PackageRequest i = qq;
                                i.TagAddr = 167;
                                i.Offset = 512;
                                i.ScanboardAddr = 0x3F000200;
                                i.Length = 16;
                                // A null result from ReadData is taken as an unsupported chip.
                                byte[] data = Nova.SampleFrameWork.Common.NormalSingleton<DataAccessor>.Instance.ReadData(i);
                                if (data == null)
                                {
                                    Splasher.Close();
                                    // Unlike the send failures above, this error and the later
                                    // validation errors are shown directly from the worker thread
                                    // rather than through the dispatcher.
                                    Controls.MessageBox.NovaMessageBox.ShowError(ModeBase.GetLangStrEx("该芯片暂不支持，请升级程序后在进行导出。", "exportexcel_noSupport"));
                                    return;
                                }
                                // A zero first byte rejects the header before its fields are
                                // parsed.
                                if (data[0] == 0)
                                {
                                    Splasher.Close();
                                    Controls.MessageBox.NovaMessageBox.ShowError(ModeBase.GetLangStrEx("该芯片暂不支持，请升级程序后在进行导出。", "exportexcel_noSupport"));
                                    return;
                                }
                                // The header holds four 16-bit counts at bytes 0, 2, 4 and 6, read
                                // in host byte order by BitConverter: the number of field records,
                                // the row width, the element entry width and the element entry
                                // count. Bytes 8 to 14 feed only the checksum.
                                UInt16 totalBlocks = BitConverter.ToUInt16(data, 0);
                                UInt16 blockItemSize = BitConverter.ToUInt16(data, 2);
                                UInt16 elemBlockItemSize = BitConverter.ToUInt16(data, 4);
                                UInt16 elemItemBlocks = BitConverter.ToUInt16(data, 6);

                                // The sum of every byte except the last, plus 1, taken as a byte,
                                // must equal the last byte. For example, bytes 0-14 summing to 40
                                // need byte 15 to be 41, and a sum of 300 needs 45.
                                int Check = 0;
                                for (int j = 0; j < data.Length - 1; j++)
                                {
                                    Check += data[j];
                                }
                                if ((byte)(Check + 1) != data[15])
                                {
                                    Splasher.Close();
                                    Controls.MessageBox.NovaMessageBox.ShowError(ModeBase.GetLangStrEx("该芯片暂不支持，请升级程序后在进行导出。", "exportexcel_noSupport"));
                                    return;
                                }
                                // With no element entries, the export stops before the names or
                                // the data are read.
                                if (elemItemBlocks == 0)
                                {
                                    Splasher.Close();
                                    Controls.MessageBox.NovaMessageBox.ShowError(ModeBase.GetLangStrEx("该芯片暂不支持，请升级程序后在进行导出。", "exportexcel_noSupport"));
                                    return;
                                }
                                //读取字段名
                                int paramNameLength = totalBlocks * 16 / 512;
                                // The name table holds totalBlocks 16-byte records and is read in
                                // full 512-byte chunks plus one remainder read: 40 fields give 640
                                // bytes, that is, one 512-byte chunk with 128 left over.
                                int restParamBytes = totalBlocks * 16 % 512;
                                byte[] paramNameBytes = new byte[totalBlocks * 16];
                                for (int j = 0; j < paramNameLength; j++)
                                {
                                    i.TagAddr = 167;
                                    // Names begin right after the 16-byte header (512 + 16 = 528),
                                    // and the scanboard address rises by the same step as the
                                    // offset.
                                    i.Offset = 528 + (j * 512);
                                    i.ScanboardAddr = (uint)(0x3F000210 + (j * 512));
                                    i.Length = 512;
                                    var tempName = Nova.SampleFrameWork.Common.NormalSingleton<DataAccessor>.Instance.ReadData(i);
                                    // Each chunk is copied to its slot in the name buffer at j *
                                    // 512.
                                    Buffer.BlockCopy(tempName, 0, paramNameBytes, j * 512, 512);
                                }
                                // The remainder read always runs, with length 0 when the table is
                                // an exact multiple of 512 bytes.
                                i.TagAddr = 167;
                                i.Offset = 528 + (paramNameLength * 512);
                                i.ScanboardAddr = (uint)(0x3F000210 + (paramNameLength * 512));
                                i.Length = restParamBytes;
                                var tempNameRest = Nova.SampleFrameWork.Common.NormalSingleton<DataAccessor>.Instance.ReadData(i);
                                Buffer.BlockCopy(tempNameRest, 0, paramNameBytes, paramNameLength * 512, restParamBytes);
                                Dictionary<string, Dictionary<string, object>> RegsSets = new Dictionary<string, Dictionary<string, object>>();
                                List<Tuple<string, string, string>> ValueList = new List<Tuple<string, string, string>>();
                                int[] paramTypes = new int[totalBlocks];
                                string[] paramNames = new string[totalBlocks];
                                // Each record is one type-code byte followed by 15 name bytes;
                                // every NUL is stripped, so short names padded with zeros come out
                                // trimmed.
                                for (int j = 0; j < totalBlocks * 16; j += 16)
                                {
                                    paramTypes[j / 16] = paramNameBytes[j];
                                    byte[] name = new byte[15];
                                    Buffer.BlockCopy(paramNameBytes, j + 1, name, 0, 15);
                                    paramNames[j / 16] = Encoding.ASCII.GetString(name).Replace("\0", "");
                                }
                                // Rows times row width plus entries times entry width, rounded up
                                // to a multiple of 16 by the loop below. With 71 rows of 30 bytes
                                // and 10 entries of 24 bytes, 2130 + 240 = 2370, which rounds up
                                // to 2384.
                                int dataBlockSize = (frameArrayLen / framerate) * blockItemSize + elemItemBlocks * elemBlockItemSize;
                                while (dataBlockSize % 16 != 0)
                                {
                                    dataBlockSize += 1;
                                }
                                byte[] dataBlock = new byte[dataBlockSize];
                                // For example, 2384 bytes split into four 512-byte reads and a
                                // final read of 336.
                                int chunksize = dataBlockSize / 512;
                                int chunkrestBlock = dataBlockSize % 512;
                                for (int j = 0; j < chunksize; j++)
                                {
                                    i.TagAddr = 167;
                                    // The data area starts right after the name table, so its
                                    // offset and address both add totalBlocks * 16 to the name
                                    // table's start.
                                    i.Offset = 528 + (totalBlocks * 16) + (j * 512);
                                    i.ScanboardAddr = (uint)(0x3F000210 + (totalBlocks * 16) + (j * 512));
                                    i.Length = 512;
                                    var tempName = Nova.SampleFrameWork.Common.NormalSingleton<DataAccessor>.Instance.ReadData(i);
                                    Buffer.BlockCopy(tempName, 0, dataBlock, j * 512, 512);
                                }
                                i.TagAddr = 167;
                                i.Offset = 528 + (totalBlocks * 16) + (chunksize * 512);
                                i.ScanboardAddr = (uint)(0x3F000210 + (totalBlocks * 16) + (chunksize * 512));
                                i.Length = chunkrestBlock;
                                var tempNameRest2 = Nova.SampleFrameWork.Common.NormalSingleton<DataAccessor>.Instance.ReadData(i);
                                // The tail read fills the last partial chunk up to dataBlockSize,
                                // which includes the padding.
                                Buffer.BlockCopy(tempNameRest2, 0, dataBlock, chunksize * 512, chunkrestBlock);
                                // frameArrayLen / 500 gives back the span, one row per rate step:
                                // 35500 / 500 = 71 rows, each blockItemSize bytes wide and
                                // starting at j * blockItemSize.
                                for (int j = 0; j < frameArrayLen / framerate; j++)
                                {
                                    Dictionary<string, object> tempDic = new Dictionary<string, object>();
                                    // A fresh buffer per row holds exactly blockItemSize bytes, so
                                    // a field reaching past that width makes its BitConverter call
                                    // throw.
                                    byte[] buffer = new byte[blockItemSize];
                                    Buffer.BlockCopy(dataBlock, j * blockItemSize, buffer, 0, blockItemSize);
                                    int count = 0;
                                    int paramcount = 0;
                                    // The last three field records describe the element table, so
                                    // each row decodes only the first totalBlocks - 3 fields,
                                    // packed back to back: an Int16, a float and a byte sit at
                                    // offsets 0, 2 and 6.
                                    for (int s = 0; s < totalBlocks - 3; s++)
                                    {
                                        int size = -1;
                                        // paramcount advances with s, so the type code and the
                                        // name always come from the same record.
                                        switch (paramTypes[paramcount])
                                        {
                                            // Codes 0x00 to 0x09 decode as byte, Int16, Int32,
                                            // Int64, sbyte, UInt16, UInt32, UInt64, float and
                                            // double, stored as native values; 0x40 to 0x49 decode
                                            // the same way.
                                            case 0x0000:
                                                size = 1;
                                                // A repeated field name makes Add throw, which ends
                                                // the export through the catch.
                                                tempDic.Add(paramNames[s], buffer[count]);
                                                break;
                                            case 0x0001:
                                                size = 2;
                                                tempDic.Add(paramNames[s], BitConverter.ToInt16(buffer, count));
                                                break;
                                            case 0x0002:
                                                size = 4;
                                                tempDic.Add(paramNames[s], BitConverter.ToInt32(buffer, count));
                                                break;
                                            case 0x0003:
                                                size = 8;
                                                tempDic.Add(paramNames[s], BitConverter.ToInt64(buffer, count));
                                                break;
                                            case 0x0004:
                                                size = 1;
                                                // The byte is reinterpreted as signed, so 0xFF is
                                                // stored as -1.
                                                tempDic.Add(paramNames[s], (sbyte)buffer[count]);
                                                break;
                                            case 0x0005:
                                                size = 2;
                                                tempDic.Add(paramNames[s], BitConverter.ToUInt16(buffer, count));
                                                break;
                                            case 0x0006:
                                                size = 4;
                                                tempDic.Add(paramNames[s], BitConverter.ToUInt32(buffer, count));
                                                break;
                                            case 0x0007:
                                                size = 8;
                                                tempDic.Add(paramNames[s], BitConverter.ToUInt64(buffer, count));
                                                break;
                                            case 0x0008:
                                                size = 4;
                                                tempDic.Add(paramNames[s], BitConverter.ToSingle(buffer, count));
                                                break;
                                            case 0x0009:
                                                size = 8;
                                                tempDic.Add(paramNames[s], BitConverter.ToDouble(buffer, count));
                                                break;
                                            // Codes 0x10 to 0x17 and 0x50 to 0x57 store hex text
                                            // padded to the value width: a UInt16 of 26 becomes
                                            // "0x001A", and negative signed values print their
                                            // two's-complement digits, so an Int16 of -1 gives
                                            // "0xFFFF".
                                            case 0x0010:
                                                size = 1;
                                                // For a single byte, "X2" already gives two digits,
                                                // so 10 becomes "0x0A".
                                                tempDic.Add(paramNames[s], "0x" + buffer[count].ToString("X2").PadLeft(2, '0'));
                                                break;
                                            case 0x0011:
                                                size = 2;
                                                tempDic.Add(paramNames[s], "0x" + BitConverter.ToInt16(buffer, count).ToString("X2").PadLeft(4, '0'));
                                                break;
                                            case 0x0012:
                                                size = 4;
                                                tempDic.Add(paramNames[s], "0x" + BitConverter.ToInt32(buffer, count).ToString("X2").PadLeft(8, '0'));
                                                break;
                                            case 0x0013:
                                                size = 8;
                                                tempDic.Add(paramNames[s], "0x" + BitConverter.ToInt64(buffer, count).ToString("X2").PadLeft(16, '0'));
                                                break;
                                            case 0x0014:
                                                size = 1;
                                                tempDic.Add(paramNames[s], "0x" + ((sbyte)buffer[count]).ToString("X2").PadLeft(2, '0'));
                                                break;
                                            case 0x0015:
                                                size = 2;
                                                tempDic.Add(paramNames[s], "0x" + BitConverter.ToUInt16(buffer, count).ToString("X2").PadLeft(4, '0'));
                                                break;
                                            case 0x0016:
                                                size = 4;
                                                tempDic.Add(paramNames[s], "0x" + BitConverter.ToUInt32(buffer, count).ToString("X2").PadLeft(8, '0'));
                                                break;
                                            case 0x0017:
                                                size = 8;
                                                tempDic.Add(paramNames[s], "0x" + BitConverter.ToUInt64(buffer, count).ToString("X2").PadLeft(16, '0'));
                                                break;
                                            case 0x0040:
                                                size = 1;
                                                tempDic.Add(paramNames[s], buffer[count]);
                                                break;
                                            case 0x0041:
                                                size = 2;
                                                tempDic.Add(paramNames[s], BitConverter.ToInt16(buffer, count));
                                                break;
                                            case 0x0042:
                                                size = 4;
                                                tempDic.Add(paramNames[s], BitConverter.ToInt32(buffer, count));
                                                break;
                                            case 0x0043:
                                                size = 8;
                                                tempDic.Add(paramNames[s], BitConverter.ToInt64(buffer, count));
                                                break;
                                            case 0x0044:
                                                size = 1;
                                                tempDic.Add(paramNames[s], (sbyte)buffer[count]);
                                                break;
                                            case 0x0045:
                                                size = 2;
                                                tempDic.Add(paramNames[s], BitConverter.ToUInt16(buffer, count));
                                                break;
                                            case 0x0046:
                                                size = 4;
                                                tempDic.Add(paramNames[s], BitConverter.ToUInt32(buffer, count));
                                                break;
                                            case 0x0047:
                                                size = 8;
                                                tempDic.Add(paramNames[s], BitConverter.ToUInt64(buffer, count));
                                                break;
                                            case 0x0048:
                                                size = 4;
                                                tempDic.Add(paramNames[s], BitConverter.ToSingle(buffer, count));
                                                break;
                                            case 0x0049:
                                                size = 8;
                                                tempDic.Add(paramNames[s], BitConverter.ToDouble(buffer, count));
                                                break;
                                            case 0x0050:
                                                size = 1;
                                                tempDic.Add(paramNames[s], "0x" + buffer[count].ToString("X2").PadLeft(2, '0'));
                                                break;
                                            case 0x0051:
                                                size = 2;
                                                tempDic.Add(paramNames[s], "0x" + BitConverter.ToInt16(buffer, count).ToString("X2").PadLeft(4, '0'));
                                                break;
                                            case 0x0052:
                                                size = 4;
                                                tempDic.Add(paramNames[s], "0x" + BitConverter.ToInt32(buffer, count).ToString("X2").PadLeft(8, '0'));
                                                break;
                                            case 0x0053:
                                                size = 8;
                                                tempDic.Add(paramNames[s], "0x" + BitConverter.ToInt64(buffer, count).ToString("X2").PadLeft(16, '0'));
                                                break;
                                            case 0x0054:
                                                size = 1;
                                                tempDic.Add(paramNames[s], "0x" + ((sbyte)buffer[count]).ToString("X2").PadLeft(2, '0'));
                                                break;
                                            case 0x0055:
                                                size = 2;
                                                tempDic.Add(paramNames[s], "0x" + BitConverter.ToUInt16(buffer, count).ToString("X2").PadLeft(4, '0'));
                                                break;
                                            case 0x0056:
                                                size = 4;
                                                tempDic.Add(paramNames[s], "0x" + BitConverter.ToUInt32(buffer, count).ToString("X2").PadLeft(8, '0'));
                                                break;
                                            case 0x0057:
                                                size = 8;
                                                tempDic.Add(paramNames[s], "0x" + BitConverter.ToUInt64(buffer, count).ToString("X2").PadLeft(16, '0'));
                                                break;
                                            // An unknown code adds no column and leaves size at
                                            // -1, so the read position steps back one byte before
                                            // the next field.
                                            default:
                                                break;
                                        }
                                        count += size;
                                        paramcount++;
                                    }
                                    // Rows are keyed by their index as text, "0" for the first
                                    // rate step.
                                    RegsSets.Add(j.ToString(), tempDic);
                                }
                                // The element table sits right after the last row, ahead of any
                                // padding added by the rounding to 16.
                                byte[] elemBuffer = new byte[elemItemBlocks * elemBlockItemSize];
                                Buffer.BlockCopy(dataBlock, ((frameArrayLen / framerate) * blockItemSize), elemBuffer, 0, elemItemBlocks * elemBlockItemSize);
                                int tempnum = 0;
                                // Each entry becomes one triple; with 24-byte entries, entry 2
                                // starts at offset 48.
                                for (int j = 0; j < elemItemBlocks; j++)
                                {
                                    String item1 = string.Empty;
                                    String item2 = string.Empty;
                                    String item3 = string.Empty;
                                    // Entries are read at the header's entry-size stride from the start of
                                    // the element area. Within an entry, the three trailing fields
                                    // lie one after another.
                                    tempnum = elemBlockItemSize * j;
                                    int size = -1;
                                    for (int s = 0; s < 3; s++)
                                    {
                                        size = -1;
                                        // Codes 0x20-0x2F and 0x60-0x6F are ASCII strings whose
                                        // length is the low nibble (0-15), and they fill the first
                                        // column. 0x0001 (Int16) and 0x0048 (float) fill the
                                        // second. 0x0045 fills the third and is read as an unsigned
                                        // UInt16 here. A column with no matching code stays an
                                        // empty string, and a later match overwrites an earlier
                                        // one.
                                        switch (paramTypes[paramTypes.Length - 3 + s])
                                        {
                                            case 0x0001:
                                                size = 2;
                                                item2 = BitConverter.ToInt16(elemBuffer, tempnum).ToString();
                                                break;
                                            case 0x0045:
                                                size = 2;
                                                item3 = BitConverter.ToUInt16(elemBuffer, tempnum).ToString();
                                                break;
                                            case 0x0048:
                                                size = 4;
                                                item2 = BitConverter.ToSingle(elemBuffer, tempnum).ToString();
                                                break;
                                            case 0x0020:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 0);
                                                size = 0;
                                                break;
                                            case 0x0021:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 1);
                                                size = 1; break;
                                            case 0x0022:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 2);
                                                size = 2; break;
                                            case 0x0023:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 3);
                                                size = 3; break;
                                            case 0x0024:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 4);
                                                size = 4; break;
                                            case 0x0025:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 5);
                                                size = 5; break;
                                            case 0x0026:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 6);
                                                size = 6; break;
                                            case 0x0027:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 7);
                                                size = 7; break;
                                            case 0x0028:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 8);
                                                size = 8; break;
                                            case 0x0029:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 9);
                                                size = 9; break;
                                            case 0x002A:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 10);
                                                size = 10; break;
                                            case 0x002B:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 11);
                                                size = 11; break;
                                            case 0x002C:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 12);
                                                size = 12; break;
                                            case 0x002D:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 13);
                                                size = 13; break;
                                            case 0x002E:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 14);
                                                size = 14; break;
                                            case 0x002F:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 15);
                                                size = 15; break;
                                            case 0x0060:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 0);
                                                size = 0;
                                                break;
                                            case 0x0061:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 1);
                                                size = 1; break;
                                            case 0x0062:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 2);
                                                size = 2; break;
                                            case 0x0063:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 3);
                                                size = 3; break;
                                            case 0x0064:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 4);
                                                size = 4; break;
                                            case 0x0065:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 5);
                                                size = 5; break;
                                            case 0x0066:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 6);
                                                size = 6; break;
                                            case 0x0067:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 7);
                                                size = 7; break;
                                            case 0x0068:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 8);
                                                size = 8; break;
                                            case 0x0069:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 9);
                                                size = 9; break;
                                            case 0x006A:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 10);
                                                size = 10; break;
                                            case 0x006B:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 11);
                                                size = 11; break;
                                            case 0x006C:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 12);
                                                size = 12; break;
                                            case 0x006D:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 13);
                                                size = 13; break;
                                            case 0x006E:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 14);
                                                size = 14; break;
                                            case 0x006F:
                                                item1 = Encoding.ASCII.GetString(elemBuffer, tempnum, 15);
                                                size = 15; break;
                                            default:
                                                break;
                                        }
                                        // An unmatched code leaves size at -1 here too, so the
                                        // next field starts one byte earlier.
                                        tempnum += size;
                                    }
                                    // Tuple slots are fixed by type code, not by field position.
                                    ValueList.Add(new Tuple<string, string, string>(item1, item2, item3));
                                }
                                // The decoded rows, the box name and the truncated fixed rates go
                                // to the DataTable conversion.
                                DataTable dt = RegsSets.DicToDataTable(boxName, frameList);
                                // Headers follow the order of the last three field records, while
                                // the triple slots above are chosen by type code; the two orders
                                // line up only when those records are a string code, then 0x0001
                                // or 0x0048, then 0x0045.
                                List<string> elementHeaders = new List<string> { paramNames[totalBlocks - 3], paramNames[totalBlocks - 2], paramNames[totalBlocks - 1] };
                                // Writes the main table and the element triples with their headers
                                // to the path picked in the dialog.
                                NpoiHelper.ToExcel(dt, saveFileName, ValueList, elementHeaders.ToArray());
                                // Success is shown before res is set and before the wait window
                                // closes.
                                Controls.MessageBox.NovaMessageBox.Show(ModeBase.GetLangStrEx("导出完成。", "exportexcel_finish"), Controls.MessageBox.NovaMessageBoxImage.Information, false);
                                res = true;
                                ThreadNewUtils.Delay(1000, 20);
                                Splasher.Close();
                            }
                            catch (Exception e)
                            {
                                // Any exception thrown in the try, such as from a short read or a
                                // duplicate name, closes the wait window, shows its message and is
                                // logged; res stays false.
                                Splasher.Close();
                                Controls.MessageBox.NovaMessageBox.ShowError(ModeBase.GetLangStrEx("导出异常：", "exportexcel_error") + e.Message);
                                LogHelper.WriteLog("ExportExcel.ExportToExcel", e);
                            }
                        }
                    });
                    // The wait window and message boxes are created on this thread, and windows
                    // need a single-threaded apartment.
                    thread.SetApartmentState(System.Threading.ApartmentState.STA);
                    // As a background thread, it does not keep the process alive on exit.
                    thread.IsBackground = true;
                    thread.Start();
                    thread.Join();
                })
            });
            // The worker has been joined before this point, so its write to res is visible here;
            // the calling thread was blocked for the whole export.
            return res;
        }
    }
}
