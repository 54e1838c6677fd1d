/*
 * Builds smart-brightness lookup tables and writes them to disk. GammaService gets a curve mapping
 * inputs 0 to 255 onto outputs 0 to 65535. GammaServiceHelper packs such a curve into bytes and
 * saves the bytes to a file.
 */
using System.IO;
using Log4NetLibrary;
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using Monitor.HWAccesser.Common.SmartBright;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using static ServerProxy.ServiceProxyManager;
using DisplayAutoBrightMapping = SyveTra.GigabitSystem.Common.DisplayAutoBrightMapping;

namespace Monitor.BLL.BaseService.SmartBright
{
    /// <summary>
    /// 计算智能亮度查找表数据Service
    /// </summary>
    public class GammaService : IGammaService
    {
        public int[] GetGamma(double gamma)
        {
            // The whole-curve gamma is set from gamma / 10, so a value of 22 yields a curve of
            // 2.2.
            return GetGammaValue(0, 255, 0, 65535, gamma);
        }

        private int[] GetGammaValue(int startX, int endX, int startY, int endY, double gamma)
        {
            var gammaAdjustControl = new Nova.Control.GammaAdjust.GammaAdjustControl();
            gammaAdjustControl.X1 = startX;
            gammaAdjustControl.X2 = endX;
            gammaAdjustControl.Y1 = startY;
            gammaAdjustControl.Y2 = endY;

            // Only the combined curve is enabled; the per-channel curves are switched off, so Yall
            // carries the result.
            gammaAdjustControl.GammaAll = gamma / 10.0;
            gammaAdjustControl.GammaAllEnabled = true;

            gammaAdjustControl.GammaBlueEnabled = false;
            gammaAdjustControl.GammaGreenEnabled = false;
            gammaAdjustControl.GammaRedEnabled = false;
            return gammaAdjustControl.Yall;
        }
    }

    /// <summary>
    /// 智能亮度查找表Helper
    /// </summary>
    public static class GammaServiceHelper
    {
        /// <summary>
        /// 保存智能亮度查找表到文件
        /// </summary>
        /// <param name="gammaTable"></param>
        /// <returns></returns>
        public static bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // Returns false on a null table or on any exception during directory creation or
            // writing.
            if (gammaTable == null)
            {
                return false;
            }
            FileStream fs = null;
            try
            {
                //创建文件目录
                string directory = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // FileMode.Create overwrites an existing file of the same name.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fs.Write(gammaTable, 0, gammaTable.Length);
                fs.Close();

                return true;
            }
            catch
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// Packs each value little-endian into two bytes, so the output is twice the input length.
        /// For example 0x1234 becomes 0x34 then 0x12; bits above 16 are dropped by the byte casts.
        /// </summary>
        public static byte[] GetGammaTable(int[] gammaArray)
        {
            var gammaTable = new byte[gammaArray.Length * 2];
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                gammaTable[i] = (byte)(gammaArray[j]);

                // Advances i a second time per value, on top of the loop increment, so i stays at
                // 2*j.
                i++;
                gammaTable[i] = (byte)(gammaArray[j] >> 8);
            }

            return gammaTable;
        }
    }


}
