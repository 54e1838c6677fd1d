using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正客户端下发的低灰系数矩阵（数据操作组 2、命令 2）：逐像素的坐标和九个系数，字节格式同
    /// CoefsPackageData。
    /// </summary>
    public class LowGrayPackageData
    {
        public List<PixelCoefsMatrixInfo> LowGrayMatrixInfo { get; private set; } = new List<PixelCoefsMatrixInfo>();

        /// <summary>
        /// 解析数据；格式不对返回 false，LowGrayMatrixInfo 不变。
        /// </summary>
        public bool FromByte(byte[] data)
        {
            List<PixelCoefsMatrixInfo> pixels;
            if (!CoefsPackageData.ReadPixels(data, out pixels))
            {
                return false;
            }
            LowGrayMatrixInfo = pixels;
            return true;
        }
    }
}
