using System;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    public partial class UC_ChipExtendBase
    {
        /// <summary>
        /// 去坏点使能下发：接收卡参数的BadPointEn使能为5、关闭为4，写到0x020001A9
        /// (the code and address the SM16318 page (312) sends under the same tag).
        /// </summary>
        /// <param name="enable">是否使能去坏点</param>
        public bool SetBadPointEnToHW(bool enable)
        {
            ScanBoardProperty scanBdProp = ScanBdProp;
            if (scanBdProp == null)
            {
                return false;
            }
            scanBdProp.BadPointEn = (byte)(enable ? 5 : 4);
            return SendRegDataToHW(0x020001A9u, new byte[] { scanBdProp.BadPointEn }, "SetBadPointEnToHW");
        }

        /// <summary>
        /// 保存伽玛表到文件中，目录不存在时先创建；表为空或写失败返回false
        /// </summary>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            if (gammaTable == null)
            {
                return false;
            }
            FileStream fs = null;
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fs.Write(gammaTable, 0, gammaTable.Length);
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                if (fs != null)
                {
                    fs.Close();
                }
                return false;
            }
        }
    }
}
