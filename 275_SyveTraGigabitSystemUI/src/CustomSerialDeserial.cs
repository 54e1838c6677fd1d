using System.Drawing;
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 数据操作请求（OperateDataEventArgs.AddInfo）附加信息的解析：以逗号分隔的十进制字段，
    /// 同 ProtocolDatagramCodec。字段不足或不是数字返回 false。
    /// </summary>
    public static class CustomSerialDeserial
    {
        /// <summary>
        /// 低灰矩阵的附加信息："起始位置"（不小于 0）。
        /// </summary>
        public static bool DeserialLowGrayMatrix(string addInfo, out int beginPos)
        {
            beginPos = 0;
            string[] parts = Split(addInfo, 1);
            return parts != null && int.TryParse(parts[0], out beginPos) && beginPos >= 0;
        }

        /// <summary>
        /// 读系数的附加信息："屏号,x,y,宽,高"（宽高大于 0）。
        /// </summary>
        public static bool DeserialCoefsAddInfo(string addInfo, out int scrnIndex, out Rectangle scrnRlt)
        {
            scrnIndex = 0;
            scrnRlt = Rectangle.Empty;
            string[] parts = Split(addInfo, 5);
            int x, y, width, height;
            if (parts == null || !int.TryParse(parts[0], out scrnIndex) || !int.TryParse(parts[1], out x)
                || !int.TryParse(parts[2], out y) || !int.TryParse(parts[3], out width) || !int.TryParse(parts[4], out height)
                || width <= 0 || height <= 0)
            {
                return false;
            }
            scrnRlt = new Rectangle(x, y, width, height);
            return true;
        }

        private static string[] Split(string addInfo, int count)
        {
            if (string.IsNullOrEmpty(addInfo))
            {
                return null;
            }
            string[] parts = addInfo.Split(ProtocolDatagramCodec.PACKAGE_SEPARATOR);
            return parts.Length < count ? null : parts;
        }
    }
}
