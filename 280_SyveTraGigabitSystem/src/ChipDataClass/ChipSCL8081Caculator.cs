/*
 * Computes SCL8081 timing and sizing figures from a ScanBoardProperty and plain numbers: gray
 * depth from the GCLK count per refresh, fixed GCLK counts per scan, shift units along the data
 * direction, and the IC count. The IC count rounds the point total up to groups of 20. The methods
 * keep no state and do not call one another.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// SCL8081芯片计算器
    /// </summary>
    public class ChipSCL8081Caculator : SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICommonCaculator
    {
        /// <summary>
        /// 获取灰度根据每场扫描点数
        /// </summary>
        /// <param name="scanPop">扫描板属性</param>
        /// <param name="gclkNumPerRef">每场GCLK个数</param>
        /// <returns>灰度信息</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The initial 13 is overwritten on every path. Values above 32768 give 16, because
            // both of the first two branches return 16. Then 16385–32768 gives 15, 8193–16384
            // gives 14, and so on down, with 1024 or less (including 0 and negatives) giving 10.
            // For example, 10000 gives 14.
            byte gray = 13;
            if (gclkNumPerRef > 65536)
            {
                gray = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                gray = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                gray = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                gray = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                gray = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                gray = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                gray = 11;
            }
            else
            {
                gray = 10;
            }

            return gray;
        }

        /// <summary>
        /// 根据实际数据周期信息到逻辑数据周期
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="gclkNumPerScan">输出每次扫描GCLK总个数</param>
        /// <param name="validGclkNumPerScan">输出每次扫描有效GCLK个数</param>
        /// <param name="brightGclkNumPerScan">输出每次扫描亮灯GCLK个数</param>
        /// <returns>是否成功</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // These values are fixed and do not depend on scanBdProp.
            gclkNumPerScan = 257;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;

            return true;
        }

        /// <summary>
        /// 计算偏移
        /// </summary>
        /// <param name="modWidth">模块宽度</param>
        /// <param name="modHeight">模块高度</param>
        /// <param name="modTotalPointInTable">模块总点数</param>
        /// <param name="directionType">方向类型</param>
        /// <param name="cabinetRealWidth">单元板真实宽度</param>
        /// <param name="cabinetRealHeight">单元板真实高度</param>
        /// <returns>偏移值</returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType,
            int cabinetRealWidth, int cabinetRealHeight)
        {
            int shiftUnitNum = 0;
            // Forward data counts modules across the width, and any other direction counts them
            // down the height. For example, 512/128 = 4 modules × 64 points = 256. Partial modules
            // are truncated, and a module size of 0 throws DivideByZeroException.
            if (directionType == DataDirectionType.eDataDirectForward)
            {
                shiftUnitNum = cabinetRealWidth / modWidth;
            }
            else
            {
                shiftUnitNum = cabinetRealHeight / modHeight;
            }
            return shiftUnitNum * modTotalPointInTable;
        }

        /// <summary>
        /// 获取IC的数量
        /// 每20个点计为一个IC
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <returns>IC数量</returns>
        public int GetICNumber(ScanBoardProperty scanBdProperty)
        {
            int ICNum;
            LEDModuleProperty ledModProperty = scanBdProperty.StandardLedModuleProp;
            // Regular boards multiply modules along the data direction by points per module. For
            // example, Width 256 / 128 = 2 modules × 64 points = 128. Irregular boards use
            // PointNumberPerDriver directly.
            if (scanBdProperty.IsIrRegular == false)//不是异型模组
            {
                int width = 0;
                int height = 0;
                if (ledModProperty.DataDirectType == DataDirectionType.eDataDirectForward)
                {
                    width = scanBdProperty.Width / ledModProperty.ModulePixelCols;
                    height = ledModProperty.TotalPointInTable;
                }
                else
                {
                    height = scanBdProperty.Height / ledModProperty.ModulePixelRows;
                    width = ledModProperty.TotalPointInTable;
                }
                ICNum = width * height; //总点数
            }
            else //异型模组
            {
                ICNum = scanBdProperty.PointNumberPerDriver;
            }

            // Ceiling division by 20. For example, 128 points gives 7 ICs (6 full groups plus 8
            // left over), and 120 points gives 6.
            return (ICNum % 20 == 0) ? (ICNum / 20) : (ICNum / 20 + 1);
        }
    }
}
