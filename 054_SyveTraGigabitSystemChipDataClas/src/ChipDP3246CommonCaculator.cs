/*
 * Computes how many shift units a DP3246 scan board's data chain holds. A regular board multiplies
 * its module count along the data direction by the points per table; an irregular board uses the
 * count already stored on the board.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 关于扫描模式，面板改变，参数应用扫描板与参数表的相关函数计算都在此类进行，目的都是为了DM3246RGB类，不要太过庞大。
    /// </summary>
    public class ChipDP3246CommonCaculator
    {
        /// <summary>
        /// 计算数据移位单元数量
        /// </summary>
        /// <returns>返回移位单元数量，该值与扫描板属性有关</returns>
        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            int ret;
            LEDModuleProperty moduleProp = scanBdProperty.StandardLedModuleProp;
            // Example: a regular board 128 pixels wide, filled dot-to-module with 32-column
            // modules, has 4 modules. With 64 points per table that gives 256, serial drive with 3
            // colors gives 768, and symmetrical output halves it to 384. Integer division drops
            // any partial module.
            if (scanBdProperty.IsIrRegular == false)
            {
                int tempInt = 0;
                if (moduleProp.DataDirectType == DataDirectionType.FILL_DOT_TO_MODULE)
                {
                    tempInt = scanBdProperty.Width / moduleProp.ModulePixelCols;
                }
                else
                {
                    tempInt = scanBdProperty.Height / moduleProp.ModulePixelRows;
                }
                ret = tempInt * moduleProp.TotalPointInTable;
                if (moduleProp.ScreenDriveType == ScreenDriveType.SCAN_SERIAL)
                {
                    ret = moduleProp.SerialColorNum * ret;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    ret = ret / 2;
                }
            }
            else
            {
                ret = scanBdProperty.ShiftUnitNum;
            }
            return ret;
        }
    }
}
