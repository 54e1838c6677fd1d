/*
 * Converts a receiver card's 512-byte software-space block to and from an NcPSoftSpaceMode, and
 * copies values between that mode and the card's cabinet construction data. UpdateCardSoft fills
 * card.NcpSpace from the card's configuration, and ConvertSpacetoData serializes it to bytes.
 * ConvertDataToNcpSpace parses bytes back into a mode, and UpdateSoftWareInfoToCard writes
 * card.NcpSpace back into the cabinet data. Both directions share fixed scale factors: weight,
 * power and VsFreMax ×100, width and height ×10, spacing ×1000. Shift-built 16-bit fields are
 * stored low byte first.
 */
using System;
using System.Linq;
using System.Text;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.CabinetConstruction;
using Nova.DMLayer.Object.ScanBoard;
using Nova.DMLayer.Object.ScanBoard.Mode;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Converter;
using static Nova.SampleFrameWork.Utilities.NcfPackageUtils;
using Nova.SILayer.CommunicationProtocol;
using Newtonsoft.Json;
using System.Windows;
using Common.ImageQuality.CommonData;

namespace ScanBoardAccessor.Opration
{
    /// <summary>
    /// Holds only static methods and no fields, so it keeps no state between calls.
    /// </summary>
    public class CovertOperate
    {
        /// <summary>
        /// 将数据转换为空间
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static byte[] ConvertSpacetoData(NcPSoftSpaceMode mode)
        {
            // Bytes this method does not write stay zero, for example 8–159, 250–271 and 326–330.
            var value = new byte[512];
            // ConvertDataToNcpSpace treats 0x5a in this byte as valid and 0 as a space never
            // written.
            value[0] = mode.NCPValidTag; // cabinet valid tag,that cabinet and control is empty
            value[1] = mode.NCPSoftSpaceVerision;
            value[2] = mode.NcpMajorVerSion;
            value[3] = mode.NcpMinorVerSion;
            value[4] = mode.NcpReviseVerSion;
            value[5] = mode.NcpModifiedVerSion;
            value[6] = mode.NCPStatus;
            value[7] = mode.NcpLastVersion;
            // The manufacturer name is encoded as ASCII into bytes 160–191, cut to 32 bytes. A
            // null or empty name leaves the zeros in place.
            SetData(value, mode.ManufactureName, 160, 32, false);
            // The cabinet name goes into bytes 192–223 as UTF-8. The 32-byte cut counts bytes, not
            // characters.
            SetData(value, mode.CabinetName, 192, 32, true);
            // 16-bit values are split low byte first. Example: weight 1250 = 0x04E2 gives byte 224
            // = 0xE2 and byte 225 = 0x04.
            value[224] = (byte)mode.CabinetWeight;
            value[225] = (byte)(mode.CabinetWeight >> 8);
            value[226] = (byte)mode.CabinetSpacing;
            value[227] = (byte)(mode.CabinetSpacing >> 8);
            value[228] = (byte)mode.CabinetWidth;
            value[229] = (byte)(mode.CabinetWidth >> 8);
            value[230] = (byte)mode.CabinetHigh;
            value[231] = (byte)(mode.CabinetHigh >> 8);
            value[232] = (byte)mode.CabinetPower;
            value[233] = (byte)(mode.CabinetPower >> 8);
            // The card and IC names use the ASCII path, 16 bytes each, at 234, 288 and 304.
            SetData(value, mode.ReceiveCardName, 234, 16);
            SetData(value, mode.DriverICName, 288, 16);
            SetData(value, mode.DecodeICName, 304, 16);
            value[320] = mode.DisplayLatency;
            value[321] = (byte)mode.VsFreMax;
            value[322] = (byte)(mode.VsFreMax >> 8);
            value[323] = mode.PowerApplyNum;
            value[324] = mode.CabinetFan;
            value[325] = mode.DotDetectMode;
            value[331] = mode.CabinetLCDSupport;
            value[332] = mode.SmartLedTemperatureSupport;
            value[333] = mode.SmartLedtVoltageSupport;
            value[334] = mode.TempCalibrationSupport;
            value[335] = mode.DetectPointSupport;
            value[337] = mode.VirtualMode;
            value[338] = mode.VirtualType;
            value[339] = mode.IsSupportVolDetection;
            value[340] = mode.ScanCount;
            // UpdateCardSoft sets this to 6500 = 0x1964, so byte 448 = 0x64 and byte 449 = 0x19.
            value[448] = (byte)mode.ColorTemperature;
            value[449] = (byte)(mode.ColorTemperature >> 8);
            // This byte is written as the constant 2 whatever the mode holds. UTFData returns it
            // alone.
            value[458] = 2;//存储空间时间戳
            // The last byte holds ModeID, which is the selected chip index + 1. CommonData reads
            // it back.
            value[511] = mode.ModeID;
            // BitConverter uses the machine's byte order, and only the first two bytes are stored.
            // On little-endian hosts this matches the low-byte-first order that
            // ConvertDataToNcpSpace reads.
            var max = BitConverter.GetBytes(mode.PeakBrightness);
            value[460] = max[0];
            value[461] = max[1];
            // MaxBrightness takes bytes 462–463, after PeakBrightness at 460–461.
            // GetBrightnessInfo and ConvertDataToNcpSpace read the two in this order.
            var min = BitConverter.GetBytes(mode.MaxBrightness);
            value[462] = min[0];
            value[463] = min[1];
            // Byte 467 holds the gamma ratio as encoded by UpdateCardSoft: the ratio ×10 with bit
            // 0x80 set.
            value[467] = mode.GammaLumRatio;
            // A null GUID leaves bytes 272 onward zero. A 16-byte GUID fills 272–287, which ends
            // just before DriverICName at 288.
            if (mode.CabinetGUID != null)
                Buffer.BlockCopy(mode.CabinetGUID, 0, value, 272, mode.CabinetGUID.Length);
            return value;
        }

        /// <summary>
        /// 获取箱体信息数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] GetCabnietData(byte[] data)
        {
            // Copies bytes 0–449, which ends with ColorTemperature at 448–449. Input shorter than
            // 450 bytes makes Array.Copy throw.
            byte[] value = new byte[450];
            Array.Copy(data, 0, value, 0, value.Length);
            return value;
        }

        /// <summary>
        /// 通用部分
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] CommonData(byte[] data)
        {
            // Wraps the ModeID byte (511) in a one-element array, so data needs at least 512
            // bytes.
            byte[] value = new byte[1];
            value[0] = data[511];
            return value;
        }

        /// <summary>
        /// UTF8部分
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] UTFData(byte[] data)
        {
            // Returns byte 458, which ConvertSpacetoData always writes as 2.
            byte[] value = new byte[1];
            value[0] = data[458];
            return value;
        }

        /// <summary>
        /// 获取亮度信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] GetBrightnessInfo(byte[] data)
        {
            // Result layout: bytes 0–1 peak brightness, 2–3 max brightness, 7 gamma ratio. Bytes
            // 4–6 stay zero.
            byte[] value = new byte[8];
            value[0] = data[460];
            value[1] = data[461];
            value[2] = data[462];
            value[3] = data[463];
            value[7] = data[467];
            return value;
        }

        /// <summary>
        /// 更新空间信息
        /// </summary>
        /// <param name="card"></param>
        public static void UpdateCardSoft(ReceiverCard card)
        {
            // Only the card itself is null-checked. NcpSpace, ConstData.CabinetConstructionInfo,
            // Program, VarData and Modes are dereferenced directly and must be set.
            if (card == null) return;
            {
                card.NcpSpace.CabinetName = card.ConstData.CabinetConstructionInfo.FilePropertySet.Name;
                // Scaling truncates through the ushort cast. Example: weight 12.345 becomes 1234,
                // which UpdateSoftWareInfoToCard turns back into 12.34.
                card.NcpSpace.CabinetWeight = (ushort)(card.ConstData.CabinetConstructionInfo.PropertySet.Weight * 100);
                card.NcpSpace.CabinetHigh =
                    (ushort)(card.ConstData.CabinetConstructionInfo.PropertySet.HeightPhysicalSize * 10);
                card.NcpSpace.CabinetWidth =
                    (ushort)(card.ConstData.CabinetConstructionInfo.PropertySet.WidthPhysicalSize * 10);
                card.NcpSpace.CabinetSpacing =
                    (ushort)(card.ConstData.CabinetConstructionInfo.PropertySet.PointSpacing * 1000);
                card.NcpSpace.CabinetPower =
                    (ushort)(card.ConstData.CabinetConstructionInfo.PropertySet.RatedPower * 100);
                card.NcpSpace.VsFreMax = (ushort)(card.ConstData.CabinetConstructionInfo.VsFreMax * 100);
                card.NcpSpace.PowerApplyNum = 0;
                card.NcpSpace.CabinetFan = 0;
                card.NcpSpace.DotDetectMode = 0;
                string[] version = new string[4];
                version = (card.Program.Version.TrimStart('V', 'v')).Split('.');
                card.NcpSpace.NcpMajorVerSion = Convert.ToByte(version[0]);
                card.NcpSpace.NcpMinorVerSion = Convert.ToByte(version[1]);
                card.NcpSpace.NcpReviseVerSion = Convert.ToByte(version[2]);
                card.NcpSpace.NcpLastVersion = Convert.ToByte(version[3]);
                card.NcpSpace.NCPStatus = card.NcpSpace.NCPStatus;
                card.NcpSpace.NcpModifiedVerSion =
                    Convert.ToByte(card.ConstData.CabinetConstructionInfo.FilePropertySet.AmendmentNum);
                card.NcpSpace.ManufactureName = card.ConstData.CabinetConstructionInfo.FilePropertySet.Manufacturer;
                // 5 marks LCD support and 0 marks none. UpdateSoftWareInfoToCard tests for exactly
                // 5.
                card.NcpSpace.CabinetLCDSupport =
                    (byte)(card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.CabinetLCDSupport
                        ? 5
                        : 0);
                card.NcpSpace.SmartLedTemperatureSupport = 0;
                card.NcpSpace.SmartLedtVoltageSupport = 0;
                if (card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.ScanCountEnable)
                {
                    // Bit 0x80 marks the scan count as enabled, with the count in the low bits.
                    // Example: 16 gives 0x90.
                    card.NcpSpace.ScanCount =
                        (byte)((card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet
                                    .ScanCountInfo) | 0x80);
                }
                else
                {
                    card.NcpSpace.ScanCount = 0;//无效
                }

                // Example: a ratio of 2.5 gives 25 = 0x19, and ORing in 0x80 gives 0x99.
                card.NcpSpace.GammaLumRatio = (byte)((int)(card.VarData.DisplayParam.GammaLumRatio * 10) | 0x80);
                card.NcpSpace.IsSupportVolDetection =
                    (byte)(card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet
                        .IsSupportVolDetection
                        ? 1
                        : 0);
                card.NcpSpace.TempCalibrationSupport = 0;
                // && binds tighter than ||. Support is set when the older calibration is switched
                // on with data present, or when the newer calibration computed successfully.
                if (card.TempCalibrationInfo != null && card.TempCalibrationInfo.IsSwitchEnable &&
                    card.TempCalibrationInfo.Data != null && card.TempCalibrationInfo.Data.Length > 0
                    || card.TemperatureCalibrationInfoNew != null && card.TemperatureCalibrationInfoNew.CalcSuccess)
                {
                    card.NcpSpace.TempCalibrationSupport = 0x05;
                }

                card.NcpSpace.ColorTemperature = 6500;
                card.NcpSpace.CabinetGUID = card.CabinetConfigGuid;
                if (card.DetectPointConfig != null && card.DetectPointConfig.IsOpenDetectPoint)
                {
                    // The top bit marks detect points as open, and the low seven bits carry the
                    // type. UpdateSoftWareInfoToCard maps low values 0–3 back to Row, Column,
                    // RowHorizontal and ColumnHorizontal.
                    card.NcpSpace.DetectPointSupport = (byte)(0x80 | (byte)card.DetectPointConfig.DetectPointType);
                }
                else
                {
                    card.NcpSpace.DetectPointSupport = 0;
                }

                // Only the first module is checked. The null-conditionals yield null when any link
                // is missing, and then VirtualMode and VirtualType keep their earlier values.
                var virModule = card.ConstData?.CabinetConstructionInfo?.ModuleInfos?.ElementAtOrDefault(0);
                if (virModule != null && virModule.IsVirtualMode && virModule.VirtualModeRGB != null)
                {
                    card.NcpSpace.VirtualMode = (byte)virModule.VirtualMode;
                    card.NcpSpace.VirtualType = virModule.VirtualMode.ConvertRGBV(virModule.IndexVirtualColor,
                        virModule.VirtualModeRGB);
                }

                // Selected index 0 is stored as ModeID 1.
                card.NcpSpace.ModeID = (byte)(card.SelectChipModelIndex + 1);
                // Entries are matched by reading a ModeName property through reflection. A key
                // type without that property gives null and does not match. The query is deferred
                // and runs when it is enumerated below.
                var dict = ImageQuiltyHelper.GetConfigByJson(card);
                var targetData = dict.Where(x =>
                    x.Key.GetType().GetProperty("ModeName")?.GetValue(x.Key).ToString() ==
                    card.Modes[card.SelectChipModelIndex]);

                if (targetData != null)
                {
                    // Entries collected at 160 Hz are preferred. When none exists, the default
                    // KeyValuePair has a null Value, so the entry with the lowest CollectHz is
                    // used instead. An empty result leaves both brightness fields unchanged.
                    var keyValuePair = targetData.FirstOrDefault(x => x.Key.CollectHz == 160);
                    if (keyValuePair.Value == null)
                    {
                        keyValuePair = (targetData.OrderBy(x => x.Key.CollectHz)).FirstOrDefault();
                    }

                    ImageEngineCollectInfo imageModelCollectParent = keyValuePair.Value;
                    if (imageModelCollectParent != null)
                    {
                        if (imageModelCollectParent?.LEDBrightInfo != null)
                        {
                            card.NcpSpace.MaxBrightness = (ushort)imageModelCollectParent?.LEDBrightInfo?.MaxBrightness;
                            card.NcpSpace.PeakBrightness = (ushort)imageModelCollectParent?.LEDBrightInfo?.PeakBrightness;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新卡软件
        /// </summary>
        /// <param name="card"></param>
        public static void UpdateSoftWareInfoToCard(ReceiverCard card)
        {
            // DetectPointConfig and TempCalibrationInfo are updated below only when they are set.
            if (card == null || card.ConstData == null || card.ConstData.CabinetConstructionInfo == null ||
                card.NcpSpace == null)
                return;
            // This reverses UpdateCardSoft's scaling. Example: CabinetPower 12345 becomes a rated
            // power of 123.45, rounded to two decimals.
            card.ConstData.CabinetConstructionInfo.FilePropertySet.Name = card.NcpSpace.CabinetName;
            card.ConstData.CabinetConstructionInfo.PropertySet.Weight = card.NcpSpace.CabinetWeight / 100.0f;
            card.ConstData.CabinetConstructionInfo.PropertySet.HeightPhysicalSize =
                card.NcpSpace.CabinetHigh / 10.0f;
            card.ConstData.CabinetConstructionInfo.PropertySet.WidthPhysicalSize =
                card.NcpSpace.CabinetWidth / 10.0f;
            card.ConstData.CabinetConstructionInfo.PropertySet.PointSpacing =
                card.NcpSpace.CabinetSpacing / 1000.0f;
            card.ConstData.CabinetConstructionInfo.PropertySet.RatedPower =
                Math.Round(card.NcpSpace.CabinetPower / 100.0f, 2);
            card.ConstData.CabinetConstructionInfo.VsFreMax = card.NcpSpace.VsFreMax / 100.0f;
            card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.IsSupportVolDetection =
                card.NcpSpace.IsSupportVolDetection > 0;
            // Bit 0x80 decides whether detect points are open.
            if (card.DetectPointConfig != null)
                card.DetectPointConfig.IsOpenDetectPoint = (card.NcpSpace.DetectPointSupport & 0x80) == 0x80;
            // The low seven bits choose the type. Values above 3 leave the existing type
            // unchanged.
            if (card.DetectPointConfig != null && (card.NcpSpace.DetectPointSupport & 0x7f) == 0)
            {
                card.DetectPointConfig.DetectPointType = HWDetectPointType.Row;
            }

            if (card.DetectPointConfig != null && (card.NcpSpace.DetectPointSupport & 0x7f) == 1)
            {
                card.DetectPointConfig.DetectPointType = HWDetectPointType.Column;
            }

            if (card.DetectPointConfig != null && (card.NcpSpace.DetectPointSupport & 0x7f) == 2)
            {
                card.DetectPointConfig.DetectPointType = HWDetectPointType.RowHorizontal;
            }

            if (card.DetectPointConfig != null && (card.NcpSpace.DetectPointSupport & 0x7f) == 3)
            {
                card.DetectPointConfig.DetectPointType = HWDetectPointType.ColumnHorizontal;
            }

            card.ConstData.CabinetConstructionInfo.FilePropertySet.AmendmentNum = card.NcpSpace.NcpModifiedVerSion;
            card.ConstData.CabinetConstructionInfo.FilePropertySet.Manufacturer = card.NcpSpace.ManufactureName;
            card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.IsSupportVolDetection =
                card.NcpSpace.IsSupportVolDetection > 0;
            // Only the value 5, as written by UpdateCardSoft, switches temperature calibration on.
            if (card.TempCalibrationInfo != null)
                card.TempCalibrationInfo.IsSwitchEnable = card.NcpSpace.TempCalibrationSupport == 5;
            card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.CabinetLCDSupport =
                card.NcpSpace.CabinetLCDSupport == 5;
            // Marks the cabinet file as Saved after the space values have been applied.
            card.ConstData.CabinetConstructionInfo.FilePropertySet.NewState = CabinetFileStatusNew.Saved;
        }

        /// <summary>
        /// 数据转换为空间
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static NcPSoftSpaceMode ConvertDataToNcpSpace(byte[] data)
        {
            // A null array, or one shorter than the software-space size, gives null instead of a
            // mode.
            if (data == null || data.Length < ThirdGenerationAddressMappingScanBoard.SoftWareSpaceOccupancy)
            {
                return null;
            }

            var mode = new NcPSoftSpaceMode();
            mode.NCPValidTag = data[0];
            // At this point NcpValid is true only for tag 0x5a. The blank-space branch below
            // overrides it.
            mode.NcpValid = data[0] == 0x5a;
            {
                byte[] arr = new byte[32];
                // Colour temperature, ModeID and the two brightness values are read before the tag
                // check, so a blank space still returns them.
                mode.ColorTemperature = (ushort)((data[449] << 8) | (data[448]));
                mode.ModeID = data[0x1ff];

                mode.PeakBrightness = (ushort)((data[0x1cd] << 8) | data[0x1cc]);
                mode.MaxBrightness = (ushort)((data[0x1cf] << 8) | data[0x1ce]);
                // Tag 0 means the space was never written. The mode gets a current-timestamp name,
                // is marked valid with tag 0x5a and version 16, and its other fields keep their
                // defaults.
                if (mode.NCPValidTag == 0)
                {
                    mode.CabinetName = DateTime.Now.ToString("yyyyMMddHHmmss") + "_Read";
                    mode.NcpValid = true;
                    mode.NCPValidTag = 0x5a; // valid capinet
                    mode.NCPSoftSpaceVerision = 16;
                    mode.NcpModifiedVerSion = 0;
                    return mode;
                }

                Array.Copy(data, 160, arr, 0, 32);
                // Bytes written as ASCII are decoded as UTF-8 and cut at the first NUL.
                mode.ManufactureName = Encoding.UTF8.GetString(arr).Split('\0')[0];
                Array.Copy(data, 192, arr, 0, 32);
                // The "_Read" suffix stays in CabinetName. UpdateSoftWareInfoToCard copies it into
                // the cabinet file name.
                mode.CabinetName = Encoding.UTF8.GetString(arr).Split('\0')[0].Trim() + "_Read";
                mode.NCPSoftSpaceVerision = data[0x1]; // current struct verions 
                mode.NcpMajorVerSion = data[0x02];
                mode.NcpMinorVerSion = data[0x03];
                mode.NcpReviseVerSion = data[0x04];
                mode.NcpModifiedVerSion = data[0x05];
                mode.NCPStatus = data[0x6];
                mode.NcpLastVersion = data[7];
                // The value is rebuilt low byte first. Example: bytes 0xE2 and 0x04 give 1250.
                mode.CabinetWeight =
                    (ushort)(((data[0xE1]) << 8) | data[0xE0]); // one cabinet weight
                mode.CabinetSpacing = (ushort)((data[0xE3] << 8) | data[0xE2]);
                mode.CabinetWidth = (ushort)((data[0xE5] << 8) | data[0xE4]);
                mode.CabinetHigh = (ushort)((data[0xE7] << 8) | data[0xE6]);
                mode.CabinetPower = (ushort)((data[233] << 8) | data[232]);
                // A new 16-byte buffer serves all three IC names. These names are not cut at a
                // NUL, so unused bytes decode as '\0' characters.
                arr = new byte[16];
                Array.Copy(data, 234, arr, 0, 16);
                mode.ReceiveCardName = Encoding.UTF8.GetString(arr);
                Array.Copy(data, 288, arr, 0, 16);
                mode.DriverICName = Encoding.UTF8.GetString(arr);
                Array.Copy(data, 304, arr, 0, 16);
                mode.DecodeICName = Encoding.UTF8.GetString(arr);
                mode.DisplayLatency = data[320];

                mode.VsFreMax = (ushort)((data[322] << 8) | data[321]);
                mode.PowerApplyNum = data[323];
                mode.CabinetFan = data[324];
                mode.DotDetectMode = data[325];
                mode.CabinetLCDSupport = data[331];
                mode.SmartLedTemperatureSupport = data[332];
                mode.SmartLedtVoltageSupport = data[333];
                mode.TempCalibrationSupport = data[334];
                mode.DetectPointSupport = data[335];
                mode.VirtualMode = data[337];
                mode.VirtualType = data[338];
                mode.IsSupportVolDetection = data[339];
                // ScanCount (340), GammaLumRatio (467), byte 458 and the GUID (272) are not read
                // back into the mode.
                return mode;
            }
        }

        /// <summary>
        /// Reads byte pairs holding an integer part and hundredths at offsets 0 (weight), 2
        /// (power), 6 (width) and 8 (height). Spacing is fixed at 1000. Example: bytes 12 and 34
        /// give 12.34, stored as weight 1234.
        /// </summary>
        public static NcPSoftSpaceMode ConvertDataToNcpSpaceByBin(byte[] data)
        {
            var mode = new NcPSoftSpaceMode();
            mode.CabinetWeight = (ushort)(RestoreByteArray(data, 0) * 100);
            mode.CabinetPower = (ushort)(RestoreByteArray(data, 2) * 100);
            mode.CabinetWidth = (ushort)(RestoreByteArray(data, 6) * 10);
            mode.CabinetHigh = (ushort)(RestoreByteArray(data, 8) * 10);
            mode.CabinetSpacing = 1000;
            return mode;
        }

        /// <summary>
        /// 单组数据还原
        /// </summary>
        /// <param name="array"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        private static float RestoreByteArray(byte[] array, int offset)
        {
            // The first byte is the integer part. The second byte's decimal digits, padded to two,
            // supply the hundredths from their first two digits. Examples: 5 gives "05", i.e.
            // 0.05, and 123 gives "12", i.e. 0.12.
            float value = float.Parse(array[offset].ToString());
            int temp = array[offset + 1];
            value += Convert.ToSingle(temp.ToString().PadLeft(2, '0').Substring(0, 2)) / 100;
            return value;
        }

        /// <summary>
        /// 空间信息赋值
        /// </summary>
        /// <param name="str"></param>
        /// <param name="curLenth"></param>
        /// <param name="maxLenth"></param>
        private static void SetData(byte[] data, string str, int curLenth, int maxLenth, bool isUTF8 = false)
        {
            // Writes at most maxLenth bytes starting at offset curLenth. Bytes past the encoded
            // text keep their earlier values, which are zero in a fresh buffer.
            if (isUTF8)
            {
                byte[] arr = Encoding.UTF8.GetBytes(str);
                if (arr.Length > maxLenth)
                {
                    Array.Copy(arr, 0, data, curLenth, maxLenth);
                }
                else
                {
                    Array.Copy(arr, 0, data, curLenth, arr.Length);
                }

                var name = Encoding.UTF8.GetString(arr);
            }
            else
            {
                // In the ASCII path a null or empty string writes nothing. Encoding.ASCII turns
                // non-ASCII characters into '?'.
                if (string.IsNullOrEmpty(str)) return;
                byte[] arr = Encoding.ASCII.GetBytes(str);
                if (arr.Length > maxLenth)
                {
                    Array.Copy(arr, 0, data, curLenth, maxLenth);
                }
                else
                {
                    Array.Copy(arr, 0, data, curLenth, arr.Length);
                }

                var name = Encoding.ASCII.GetString(arr);
            }
        }
    }
}
