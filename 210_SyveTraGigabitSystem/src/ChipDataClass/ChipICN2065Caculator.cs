/*
 * Implements ICommonCaculator for the chip. It maps the refresh count and a register-derived
 * factor to a gray-scale level code, gives GCLK counts per scan from the sub-field count, and
 * works out shift points per sub-field from the board geometry. Each method reads a
 * ScanBoardProperty and keeps no state of its own.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{   
    /// <summary>
    /// ICN2065计算
    /// </summary>
    public class ChipICN2065Caculator : ICommonCaculator
    {
        /// <summary>
        /// 获取灰度等级
        /// </summary>
        /// <param name="scanPop">扫描板属性</param>
        /// <param name="gclkNumPerRef">一行扫描的GCLK数</param>
        /// <returns>灰度等级</returns>
        public Byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The factor defaults to 256; with the chip extension it is the GetBitsValue result
            // for RedProperty.RegValue[7] with arguments 7 and 0, times 4.
            int factor = 256;
            if (scanPop != null && scanPop.ChipPropey != null && scanPop.ChipPropey is ChipICN2065RGBVExtendProperty)
            {
                factor = UShortOperation.GetBitsValue((scanPop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.RegValue[7], 7, 0) * 4;
            }

            // The level goes up one step at each doubling from 2048. Example: RefNumPerVs 2 × 256
            // = 512 gives 0x0B; 30 × 256 = 7680 gives 0x0D; 40000 lies in 32768..65536 and gives
            // 0x10.
            int scanRatio = (int)(Convert.ToSingle(scanPop.RefNumPerVs * factor));
            Byte ret = 0x0C;
            if (scanRatio < 2048)
            {
                ret = 0x0B;
            }
            else if (scanRatio >= 2048 && scanRatio < 4096)
            {
                ret = 0x0C;
            }
            else if (scanRatio >= 4096 && scanRatio < 8192)
            {
                ret = 0x0D;
            }
            else if (scanRatio >= 8192 && scanRatio < 16384)
            {
                ret = 0x0E;
            }
            else if (scanRatio >= 16384 && scanRatio < 32768)
            {
                ret = 0x0F;
            }
            else if (scanRatio >= 32768 && scanRatio <= 65536)
            {
                ret = 0x10;
            }
            return ret;
        }

        /// <summary>
        /// 根据灰度每段扫描个数获取GCLK信息
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="gclkNumPerScan">总灰度时钟个数.每场</param>
        /// <param name="validGclkNumPerScan">有效灰度时钟个数.每场</param>
        /// <param name="brightGclkNumPerScan">亮区灰度时钟个数.每场</param>
        /// <returns>true表示计算成功</returns>
        public Boolean GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty,
            out int gclkNumPerScan,
            out int validGclkNumPerScan,
            out int brightGclkNumPerScan)
        {
            // Each doubling of sub-fields halves the valid GCLKs, and the total adds 10; valid and
            // bright counts are always equal. SubFields 8 gives 128 and 138, 3 gives 256 and 266,
            // and 0 or less falls into the first branch.
            int subFields = scanBdProperty.SubFields;

            if (subFields <= 1)         // <= 1
            {
                gclkNumPerScan = 1024 + 10;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (subFields <= 2)    // > 1
            {
                gclkNumPerScan = 512 + 10;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (subFields <= 4)    // > 2
            {
                gclkNumPerScan = 256 + 10;
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;
            }
            else                        // > 4
            {
                gclkNumPerScan = 128 + 10;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }
            return true;
        }

        /// <summary>
        /// 获取每场的移位点数
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <returns>每场的移位点数</returns>
        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            int shiftNum = 0;
            LEDModuleProperty module = scanBdProperty.StandardLedModuleProp;

            // Regular screens multiply chained modules by points per table; irregular ones take
            // ShiftUnitNum as stored.
            if (scanBdProperty.IsIrRegular == false)
            {
                // 规则全彩屏
                int columns = 0;
                if (module.DataDirectType == DataDirectionType.Direction_H)
                {
                    columns = scanBdProperty.Width / module.ModulePixelCols;
                }
                else
                {
                    columns = scanBdProperty.Height / module.ModulePixelRows;
                }

                // Example: horizontal data with Width 256 and 64-pixel modules gives 4 columns;
                // times TotalPointInTable 64 that is 256, and a multifunctional screen with
                // SerialColorNum 3 gives 768.
                shiftNum = columns * module.TotalPointInTable;

                if (module.ScreenDriveType == ScreenDriveType.Multifunctional)
                {
                    int serialNum = module.SerialColorNum;
                    // 屏体是24点115x,扫描板就是8点115X
                    shiftNum = serialNum * shiftNum;
                }
            }
            else
            {
                // 不规则全彩屏
                shiftNum = scanBdProperty.ShiftUnitNum;
            }
            return shiftNum;
        }
    }
}
