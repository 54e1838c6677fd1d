using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using Newtonsoft.Json;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 校正协议数据报的编解码：请求和通知的数据字段是以逗号分隔的十进制文本，
    /// 或以 DATAGRAM_SEPARATOR 分隔的若干段，或JSON。
    /// 解码方法在字段数不足或格式不对时返回 false(出参取默认值)。
    /// </summary>
    public class ProtocolDatagramCodec
    {
        /// <summary>
        /// 字段分隔符
        /// </summary>
        public const char PACKAGE_SEPARATOR = ',';

        /// <summary>
        /// 段分隔符：段内还可以有以逗号分隔的字段
        /// </summary>
        public const string DATAGRAM_SEPARATOR = "|";

        #region 分割

        /// <summary>
        /// 按段分隔符分割；空数据得到空数组
        /// </summary>
        public string[] DataStringSplitByDataGramSeparator(string datagram)
        {
            if (string.IsNullOrEmpty(datagram))
            {
                return new string[0];
            }
            return datagram.Split(new string[] { DATAGRAM_SEPARATOR }, StringSplitOptions.None);
        }

        /// <summary>
        /// 按字段分隔符分割；空数据返回 false
        /// </summary>
        public bool DataStringSplit(string datagram, out string[] parts)
        {
            parts = null;
            if (string.IsNullOrEmpty(datagram))
            {
                return false;
            }
            parts = datagram.Split(PACKAGE_SEPARATOR);
            return true;
        }

        private static string Join(params object[] values)
        {
            return string.Join(PACKAGE_SEPARATOR.ToString(), values);
        }

        private static string[] Fields(string datagram, int count)
        {
            if (string.IsNullOrEmpty(datagram))
            {
                return null;
            }
            string[] parts = datagram.Split(PACKAGE_SEPARATOR);
            return parts.Length < count ? null : parts;
        }

        private static Rectangle ParseRect(string[] parts, int start)
        {
            return new Rectangle(int.Parse(parts[start]), int.Parse(parts[start + 1]),
                int.Parse(parts[start + 2]), int.Parse(parts[start + 3]));
        }

        #endregion

        #region JSON

        public string GetJsonSerialization<T>(T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// XML节点转JSON；omitRootObject 为 true 时省去根节点名
        /// </summary>
        public string GetJsonSerialization(XmlNode node, bool omitRootObject)
        {
            return JsonConvert.SerializeXmlNode(node, Newtonsoft.Json.Formatting.None, omitRootObject);
        }

        /// <summary>
        /// JSON转对象；空文本或JSON格式不对时返回 default(T)
        /// </summary>
        public T GetDeJsonSerialization<T>(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return default(T);
            }
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                return default(T);
            }
        }

        #endregion

        #region 字节

        /// <summary>
        /// 字节数组编码为Base64文本；null 得到空文本
        /// </summary>
        public string SerializeByte(byte[] data)
        {
            return data == null ? string.Empty : Convert.ToBase64String(data);
        }

        public bool DeserializeByte(string datagram, out byte[] data)
        {
            data = new byte[0];
            if (datagram == null)
            {
                return false;
            }
            try
            {
                data = Convert.FromBase64String(datagram);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        #endregion

        #region 通知

        /// <summary>
        /// 结果码以名称发送
        /// </summary>
        public string SerialNetFreamResults(NetFreamResults res)
        {
            return res.ToString();
        }

        /// <summary>
        /// "结果|系数1,系数2,..."
        /// </summary>
        public string SerialNotifyRectAverCoefs(NetFreamResults res, ushort[] data)
        {
            string coefs = data == null ? string.Empty : string.Join(PACKAGE_SEPARATOR.ToString(), data);
            return res.ToString() + DATAGRAM_SEPARATOR + coefs;
        }

        public string SerialSpeModuleFlashResNotify(ModuleFlashNotifyParams notifyParams)
        {
            return GetJsonSerialization(notifyParams);
        }

        public string SerialSpeModuleFlashResNotifyEx(ModuleFlashNotifyParamsEx notifyParams)
        {
            return GetJsonSerialization(notifyParams);
        }

        public string SerializeDisplayScreenInfo(DisplayScreenInfo info)
        {
            return GetJsonSerialization(info);
        }

        /// <summary>
        /// "是否有效,模式ID,GUID"
        /// </summary>
        public string SerialFirstScannerIDData(bool isValid, string userModeID, Guid scannerGUID)
        {
            return Join(isValid, userModeID, scannerGUID);
        }

        public bool DeserialFirstScannerIDData(string datagram, out bool isValid, out string userModeID, out Guid scannerGUID)
        {
            isValid = false;
            userModeID = string.Empty;
            scannerGUID = Guid.Empty;
            string[] parts = Fields(datagram, 3);
            if (parts == null)
            {
                return false;
            }
            if (!bool.TryParse(parts[0], out isValid) || !Guid.TryParse(parts[2], out scannerGUID))
            {
                return false;
            }
            userModeID = parts[1];
            return true;
        }

        #endregion

        #region 显示

        /// <summary>
        /// "模组像素列,模组像素行,模组列,模组行[,系数类型]"；缺系数类型时不改原值
        /// </summary>
        public bool DeserializeScreenInfo(string datagram, ref ScreenInfo info)
        {
            string[] parts = Fields(datagram, 4);
            if (parts == null)
            {
                return false;
            }
            info.PixCols = long.Parse(parts[0]);
            info.PixRows = long.Parse(parts[1]);
            info.ModCols = long.Parse(parts[2]);
            info.ModRows = long.Parse(parts[3]);
            if (parts.Length > 4)
            {
                info.CType = (SyveTra.GigabitSystem.Common.CoefType)int.Parse(parts[4]);
            }
            return true;
        }

        /// <summary>
        /// "起列,起行,止列,止行,带校正,亮度,颜色,图案[,只显示该区]"
        /// </summary>
        public bool DeserializeDisplaySection(string datagram, ref DisplaySection section)
        {
            string[] parts = Fields(datagram, 8);
            if (parts == null)
            {
                return false;
            }
            section.BegModCol = long.Parse(parts[0]);
            section.BegModRow = long.Parse(parts[1]);
            section.EndModCol = long.Parse(parts[2]);
            section.EndModRow = long.Parse(parts[3]);
            section.Correction = long.Parse(parts[4]);
            section.Intensity = long.Parse(parts[5]);
            section.color = long.Parse(parts[6]);
            section.Pattern = long.Parse(parts[7]);
            if (parts.Length > 8)
            {
                section.ShowAlong = bool.Parse(parts[8]);
            }
            return true;
        }

        /// <summary>
        /// "起列,起行,止列,止行,带校正,红,绿,蓝"
        /// </summary>
        public bool DeserializeDisplaySectionRGB(string datagram, ref DisplaySectionRGB section)
        {
            string[] parts = Fields(datagram, 8);
            if (parts == null)
            {
                return false;
            }
            section.BegModCol = long.Parse(parts[0]);
            section.BegModRow = long.Parse(parts[1]);
            section.EndModCol = long.Parse(parts[2]);
            section.EndModRow = long.Parse(parts[3]);
            section.Correction = long.Parse(parts[4]);
            section.Red = long.Parse(parts[5]);
            section.Green = long.Parse(parts[6]);
            section.Blue = long.Parse(parts[7]);
            return true;
        }

        /// <summary>
        /// "起列,起行,止列,止行,颜色ARGB,图案"
        /// </summary>
        public bool DeserializeDisplaySectionbyRGB(string datagram, ref DisplaySectionByRGB section)
        {
            string[] parts = Fields(datagram, 6);
            if (parts == null)
            {
                return false;
            }
            section.BegModCol = long.Parse(parts[0]);
            section.BegModRow = long.Parse(parts[1]);
            section.EndModCol = long.Parse(parts[2]);
            section.EndModRow = long.Parse(parts[3]);
            section.color = Color.FromArgb(int.Parse(parts[4]));
            section.Pattern = long.Parse(parts[5]);
            return true;
        }

        /// <summary>
        /// "模组列,模组行"
        /// </summary>
        public bool DeserializeModCoordinate(string datagram, ref ModCoordinate coordinate)
        {
            string[] parts = Fields(datagram, 2);
            if (parts == null)
            {
                return false;
            }
            coordinate.ModuelCol = long.Parse(parts[0]);
            coordinate.ModuleRow = long.Parse(parts[1]);
            return true;
        }

        /// <summary>
        /// 自定义图片的附加信息："x,y,宽,高,显示方式"
        /// </summary>
        public bool DeserialCustomBitmapAddInfo(string datagram, out Rectangle drawArea, out CustomBMShowMode showMode)
        {
            drawArea = Rectangle.Empty;
            showMode = CustomBMShowMode.Always;
            string[] parts = Fields(datagram, 5);
            if (parts == null)
            {
                return false;
            }
            try
            {
                drawArea = ParseRect(parts, 0);
                showMode = (CustomBMShowMode)Enum.Parse(typeof(CustomBMShowMode), parts[4]);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException)
            {
                return false;
            }
        }

        #endregion

        #region 区域

        /// <summary>
        /// "x,y,宽,高"
        /// </summary>
        public bool DeserialReloadCoefficients(string datagram, out Rectangle area)
        {
            return TryParseRect(datagram, out area);
        }

        public bool DeserialGetRectAverCoefs(string datagram, out Rectangle area)
        {
            return TryParseRect(datagram, out area);
        }

        public bool DeserializeScanBdPosInfo(string datagram, out Rectangle area)
        {
            return TryParseRect(datagram, out area);
        }

        private static bool TryParseRect(string datagram, out Rectangle area)
        {
            area = Rectangle.Empty;
            string[] parts = Fields(datagram, 4);
            if (parts == null)
            {
                return false;
            }
            int x, y, w, h;
            if (!int.TryParse(parts[0], out x) || !int.TryParse(parts[1], out y)
                || !int.TryParse(parts[2], out w) || !int.TryParse(parts[3], out h))
            {
                return false;
            }
            area = new Rectangle(x, y, w, h);
            return true;
        }

        /// <summary>
        /// "x,y,宽,高|数据1,数据2,..."
        /// </summary>
        public bool DeserializeQuicklyAdjustLinesInfo(string datagram, out Rectangle area, out ushort[] data)
        {
            area = Rectangle.Empty;
            data = null;
            string[] segments = DataStringSplitByDataGramSeparator(datagram);
            if (segments.Length != 2 || !TryParseRect(segments[0], out area))
            {
                return false;
            }
            string[] values = segments[1].Split(new char[] { PACKAGE_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
            ushort[] parsed = new ushort[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                if (!ushort.TryParse(values[i], out parsed[i]))
                {
                    return false;
                }
            }
            data = parsed;
            return true;
        }

        #endregion

        #region 校正模式

        /// <summary>
        /// "是否启用,校正模式,低灰色度校正"
        /// </summary>
        public bool DeserialCorrectMode(string datagram, out bool isEnableCorrect, out long correctMode, out bool isChromaLowGray)
        {
            isEnableCorrect = false;
            correctMode = 0;
            isChromaLowGray = false;
            string[] parts = Fields(datagram, 3);
            return parts != null && parts.Length == 3 && bool.TryParse(parts[0], out isEnableCorrect)
                && long.TryParse(parts[1], out correctMode) && bool.TryParse(parts[2], out isChromaLowGray);
        }

        /// <summary>
        /// "x,y,宽,高,是否启用,校正模式"(低亮接收卡区域)
        /// </summary>
        public bool DeserialCorrectMode(string datagram, out Rectangle area, out bool isEnableCorrect, out long correctMode)
        {
            area = Rectangle.Empty;
            isEnableCorrect = false;
            correctMode = 0;
            string[] parts = Fields(datagram, 6);
            if (parts == null || parts.Length != 6)
            {
                return false;
            }
            int x, y, w, h;
            if (!int.TryParse(parts[0], out x) || !int.TryParse(parts[1], out y)
                || !int.TryParse(parts[2], out w) || !int.TryParse(parts[3], out h)
                || !bool.TryParse(parts[4], out isEnableCorrect) || !long.TryParse(parts[5], out correctMode))
            {
                return false;
            }
            area = new Rectangle(x, y, w, h);
            return true;
        }

        /// <summary>
        /// "是否启用,校正模式"
        /// </summary>
        public bool DeserialCorrectMode(string datagram, out bool isEnableCorrect, out long correctMode)
        {
            isEnableCorrect = false;
            correctMode = 0;
            string[] parts = Fields(datagram, 2);
            return parts != null && parts.Length == 2 && bool.TryParse(parts[0], out isEnableCorrect)
                && long.TryParse(parts[1], out correctMode);
        }

        /// <summary>
        /// "是否打开,设备类型"
        /// </summary>
        public bool DeserializeCorrectionModeInfo(string datagram, out bool isOpen, out DeviceType deviceType)
        {
            isOpen = false;
            deviceType = DeviceType.Sender;
            string[] parts = Fields(datagram, 2);
            return parts != null && bool.TryParse(parts[0], out isOpen)
                && Enum.TryParse(parts[1], out deviceType);
        }

        /// <summary>
        /// "亮度模式,Gamma模式,x,y,宽,高,低灰模式"
        /// </summary>
        public bool DeserializeChipCorrectGammaInfo(string datagram, out int brightModel, out int setGammaModel, out Rectangle selectRegion, out int lowModel)
        {
            brightModel = 0;
            setGammaModel = 0;
            lowModel = 0;
            selectRegion = Rectangle.Empty;
            string[] parts = Fields(datagram, 7);
            if (parts == null)
            {
                return false;
            }
            try
            {
                brightModel = int.Parse(parts[0]);
                setGammaModel = int.Parse(parts[1]);
                selectRegion = ParseRect(parts, 2);
                lowModel = int.Parse(parts[6]);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                return false;
            }
        }

        /// <summary>
        /// "箱体名称,模式"
        /// </summary>
        public bool DeserializeCanbinetInfo(string datagram, out string cabinetName, out string cabinetMode)
        {
            cabinetName = string.Empty;
            cabinetMode = string.Empty;
            string[] parts = Fields(datagram, 2);
            if (parts == null || parts.Length != 2)
            {
                return false;
            }
            cabinetName = parts[0];
            cabinetMode = parts[1];
            return true;
        }

        /// <summary>
        /// "发送卡地址,网口地址,接收卡地址"
        /// </summary>
        public bool DeserializeSolidifyScanInfo(string datagram, ref SolidifyEventArgs args)
        {
            string[] parts = Fields(datagram, 3);
            if (parts == null)
            {
                return false;
            }
            args.SendAddr = byte.Parse(parts[0]);
            args.PortAddr = byte.Parse(parts[1]);
            args.ScanAddr = ushort.Parse(parts[2]);
            return true;
        }

        #endregion

        #region 模组Flash

        /// <summary>
        /// 操作名称或值
        /// </summary>
        public bool DeserialModelFlashOperation(string datagram, out ModuleFlashOperation operation)
        {
            operation = ModuleFlashOperation.Idle;
            return !string.IsNullOrEmpty(datagram) && Enum.TryParse(datagram, out operation)
                && Enum.IsDefined(typeof(ModuleFlashOperation), operation);
        }

        /// <summary>
        /// "x,y,宽,高,操作,校验和,系数类型"
        /// </summary>
        public bool DeserialModelFlashOperationRect(string datagram, out Rectangle area, out ModuleFlashOperation operation, out ushort checkSum, out SyveTra.GigabitSystem.Common.CoefType coefType)
        {
            area = Rectangle.Empty;
            operation = ModuleFlashOperation.Idle;
            checkSum = 0;
            coefType = SyveTra.GigabitSystem.Common.CoefType.common;
            string[] parts = Fields(datagram, 7);
            if (parts == null || !TryParseRect(string.Join(PACKAGE_SEPARATOR.ToString(), parts, 0, 4), out area))
            {
                return false;
            }
            return DeserialModelFlashOperation(parts[4], out operation) && ushort.TryParse(parts[5], out checkSum)
                && Enum.TryParse(parts[6], out coefType);
        }

        #endregion
    }
}
