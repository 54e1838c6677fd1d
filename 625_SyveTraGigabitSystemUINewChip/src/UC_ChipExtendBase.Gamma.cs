using System;
using GammaCoreProcess;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    public partial class UC_ChipExtendBase
    {
        /// <summary>
        /// 生成扫描板的伽玛表并写入三个临时伽玛文件(红、绿、蓝)，供随后的伽玛表文件写入使用。
        /// 伽玛值为255、254(自定义多色伽玛)时不重新生成，按板上已有的表写出；生成用22位模式关闭的副本，
        /// 三色取同一张表（同LS扩展页的做法）。
        /// </summary>
        protected void GetGammaTable(ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
            {
                ScanBoardProperty copy = (ScanBoardProperty)scanBoardProp.Clone();
                copy.Enable22BitModel = false;
                int[] table;
                if (GammaDealCore.GenerateGammaTable(out table, copy))
                {
                    byte[] data = GammaTableInfo.GetGammaTableValue(table);
                    Array.Copy(data, scanBoardProp.RedGammaTable, data.Length);
                    Array.Copy(data, scanBoardProp.GreenGammaTable, data.Length);
                    Array.Copy(data, scanBoardProp.BlueGammaTable, data.Length);
                }
            }
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
        }
    }
}
