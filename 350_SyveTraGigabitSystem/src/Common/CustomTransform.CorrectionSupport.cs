using System;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The members of CustomTransform that the correction UI (275) calls (written for the build: the tree does
    /// not hold them).
    /// </summary>
    public static partial class CustomTransform
    {
        /// <summary>
        /// TU 系列（Taurus）异步播放盒：NSCardType 中以 TU 开头的型号
        /// </summary>
        public static bool IsTUDevice(NSCardType cardType)
        {
            return cardType == NSCardType.TU15 || cardType == NSCardType.TU15Pro || cardType == NSCardType.TU20 ||
                   cardType == NSCardType.TU20Pro || cardType == NSCardType.TU30 || cardType == NSCardType.TU30Pro ||
                   cardType == NSCardType.TU40 || cardType == NSCardType.TU40Pro || cardType == NSCardType.TU4K ||
                   cardType == NSCardType.TU4KPro || cardType == NSCardType.TUL_381 || cardType == NSCardType.TUL_381R;
        }

        /// <summary>
        /// Mee 系列异步设备：NSCardType 中以 Mee 开头的型号
        /// </summary>
        public static bool IsMeeASync(NSCardType cardType)
        {
            return cardType == NSCardType.Mee200 || cardType == NSCardType.Mee210 || cardType == NSCardType.Mee310 ||
                   cardType == NSCardType.Mee350 || cardType == NSCardType.Mee400 || cardType == NSCardType.Mee400C ||
                   cardType == NSCardType.Mee400HPro;
        }

        /// <summary>
        /// 串口上所连设备（按其模组ID）的输出网口数；该串口没有设备时为 0。
        /// </summary>
        public static int GetPortNumberByModelID(ILCTServerBaseProxy serverProxy, string portName)
        {
            if (serverProxy == null || serverProxy.EquipmentTable == null || !serverProxy.EquipmentTable.ContainsKey(portName))
            {
                return 0;
            }
            return GetPortNumber(serverProxy.EquipmentTable[portName].ModuleID);
        }

        /// <summary>
        /// 接收卡属性存为 XML 文件（与读取时同一序列化器和芯片扩展类型）；失败为false。
        /// </summary>
        public static bool SaveScanProFile(string fileName, ScanBoardProperty scanBoardProperty)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ScanBoardProperty), ChipDataMaker.GetExtendPropertyTypeArr());
                using (StreamWriter writer = new StreamWriter(fileName, false))
                {
                    serializer.Serialize(writer, scanBoardProperty);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 低灰系数的硬件数据转回软件系数，低灰上传的反变换：每点 R、G、B、R（8 位各一字节，16 位各两字节低字节在前），
        /// 放到每点 9 个字的 0、4、8 位（矩阵对角线），其余为 0。False (and null) when the bytes are not whole points.
        /// </summary>
        public static bool ToLowlumSoftCoefs(byte[] hwCoefs, out ushort[] softCoefs)
        {
            softCoefs = null;
            int valueBytes = ConstValue.CorrectionCoefsBitLength == 16 ? 2 : 1;
            int pointBytes = 4 * valueBytes;
            if (hwCoefs == null || hwCoefs.Length % pointBytes != 0)
            {
                return false;
            }
            int points = hwCoefs.Length / pointBytes;
            softCoefs = new ushort[points * SOFT_COEFS_PER_PIXEL];
            for (int p = 0; p < points; p++)
            {
                for (int color = 0; color < 3; color++)
                {
                    int i = p * pointBytes + color * valueBytes;
                    softCoefs[p * SOFT_COEFS_PER_PIXEL + color * 4] = (ushort)(valueBytes == 2 ? hwCoefs[i] | (hwCoefs[i + 1] << 8) : hwCoefs[i]);
                }
            }
            return true;
        }

        /// <summary>
        /// 多层系数的硬件数据转回软件系数，多层上传的反变换：每个系数两字节，高字节在前。False (and null) for an odd length.
        /// </summary>
        public static bool ToMultiLayerSoftCoefs(byte[] hwCoefs, out ushort[] softCoefs)
        {
            softCoefs = null;
            if (hwCoefs == null || hwCoefs.Length % 2 != 0)
            {
                return false;
            }
            softCoefs = new ushort[hwCoefs.Length / 2];
            for (int i = 0; i < softCoefs.Length; i++)
            {
                softCoefs[i] = (ushort)((hwCoefs[2 * i] << 8) | hwCoefs[2 * i + 1]);
            }
            return true;
        }

        /// <summary>
        /// 读产品信息文件（XML，表 CopyRightInfo 第一行：产品名、版本……，同主程序读标题时）。灰度绑定程序与第二层文件名
        /// 取自同一行的 GrayBindingApp、Layer2FileName 列（the tree names no such columns: placeholders），没有为空串。
        /// 文件不存在或读不出为false。
        /// </summary>
        public static bool GetProductInfo(string fileName, out string lctVersion, out string lctSoftware, out string garyBindingApp, out string leyer2FileName)
        {
            lctVersion = lctSoftware = garyBindingApp = leyer2FileName = string.Empty;
            try
            {
                if (!File.Exists(fileName))
                {
                    return false;
                }
                DataSet productInfo = new DataSet();
                productInfo.ReadXml(fileName);
                DataTable table = productInfo.Tables["CopyRightInfo"];
                if (table == null || table.Rows.Count == 0 || table.Columns.Count < 2)
                {
                    return false;
                }
                DataRow row = table.Rows[0];
                lctSoftware = Convert.ToString(row[0]);
                lctVersion = Convert.ToString(row[1]);
                garyBindingApp = table.Columns.Contains("GrayBindingApp") ? Convert.ToString(row["GrayBindingApp"]) : string.Empty;
                leyer2FileName = table.Columns.Contains("Layer2FileName") ? Convert.ToString(row["Layer2FileName"]) : string.Empty;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
