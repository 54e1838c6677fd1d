/*
 * Derives MBI5850 gray depth, GCLK counts, shift totals and IC counts from a ScanBoardProperty,
 * through the ICommonCaculator interface. It reads the board and module settings only and writes
 * nothing back.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片数据计算
    /// </summary>
    public class ChipMBI5850Caculator : ChipInterface.ICommonCaculator
    {
        /// <summary>
        /// 在一定GCLK数的情况下，判断灰度级，该这里对应GCLK数为1024时的情况
        /// </summary>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayzeale = 11;
            int refNumPerVs = scanPop.RefNumPerVs;
            // The level is chosen from RefNumPerVs thresholds. For example, 1000 gives 13, exactly
            // 3900 gives 15, and anything below 480, including 0, gives 11.
            if (refNumPerVs >= 3900)   //15灰度 1536
            {
                grayzeale = 15;
            }
            else if (refNumPerVs < 3900 && refNumPerVs >= 1920)   //14灰度 768
            {
                grayzeale = 14;
            }
            else if (refNumPerVs < 1920 && refNumPerVs >= 960)   //13灰度 384
            {
                grayzeale = 13;
            }
            else if (refNumPerVs < 960 && refNumPerVs >= 480)  //12灰度 192
            {
                grayzeale = 12;
            }
            else // 11灰度 96
            {
                grayzeale = 11;
            }
            return grayzeale;
        }

        /// <summary>
        /// 根据分区数得到gclk个数及有效gclk个数
        /// </summary>
        /// <param name="gclkNumPerScan">需要得到gclk个数</param>
        /// <param name="validGclkNumPerScan">有效gclk个数（亮+灭）</param>
        /// <param name="brightGclkNumPerScan">亮gclk个数</param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // The direct cast throws InvalidCastException if ChipPropey is another type, and
            // NullReferenceException if it is null.
            bool isDbRef = ((ChipMBI5850RGBVExtendProperty)scanBdProperty.ChipPropey).ChipMBI5850ExtendProperty.EnDoubleRefresh;
            brightGclkNumPerScan = 0;
            // Double refresh halves the GCLKs per scan to 512, while the valid count stays 1024.
            // The bright count is always 0.
            if (isDbRef)
            {
                gclkNumPerScan = 512;
                validGclkNumPerScan = 1024;
            }
            else
            {
                gclkNumPerScan = 1024;
                validGclkNumPerScan = 1024;
            }
            return true;
        }

        /// <summary>
        /// 计算每个子场的Shift总点数（用于一层二层校正时的bin文件）
        /// </summary>
        /// <returns></returns>
        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            LEDModuleProperty ledModule = scanBdProperty.StandardLedModuleProp;
            int shiftNum;
            // A regular cabinet derives the total from module counts. An irregular one uses
            // ShiftUnitNum as stored.
            if (!scanBdProperty.IsIrRegular)
            {
                int onePackPointByte = 0;
                //横竖列90、270度送给cpld （屏宽/模组宽  屏高/模组高）
                if (ledModule.DataDirectType == DataDirectionType.HorizontalDirection)
                {
                    // Example: Width 256 with 64-column modules gives 4 modules per packet. With a
                    // TotalPointInTable of 32, the total is 128.
                    onePackPointByte = scanBdProperty.Width / ledModule.ModulePixelCols;
                }
                else
                {
                    onePackPointByte = scanBdProperty.Height / ledModule.ModulePixelRows;
                }
                //总点数=扫描数 * 每个扫描数对应的点数
                shiftNum = onePackPointByte * ledModule.TotalPointInTable;
                // For DriveType32, the total is multiplied by the serial color count. For example,
                // 128 with 3 colors gives 384.
                if (ledModule.ScreenDriveType == ScreenDriveType.DriveType32)
                {
                    int colorNum = ledModule.SerialColorNum;      //输出序列的颜色数
                    shiftNum = colorNum * shiftNum;
                }
            }
            else
            {
                shiftNum = scanBdProperty.ShiftUnitNum;                
            }
            return shiftNum;
        }

        /// <summary>
        /// 计算IC的个数
        /// </summary>
        /// <returns></returns>
        public int GetICNumber(ScanBoardProperty scanBdProperty)
        {
            LEDModuleProperty ledModule = scanBdProperty.StandardLedModuleProp;
            int grayDataRawNum;
            if (!scanBdProperty.IsIrRegular)
            {
                int onePackPointByte = 0;
                //横竖列90、270度送给cpld （屏宽/模组宽  屏高/模组高）
                if (ledModule.DataDirectType == DataDirectionType.HorizontalDirection)
                {
                    // This uses the same module count × TotalPointInTable as
                    // GetShiftNumPerSubField, without the color multiplier.
                    onePackPointByte = scanBdProperty.Width / ledModule.ModulePixelCols;
                }
                else
                {
                    onePackPointByte = scanBdProperty.Height / ledModule.ModulePixelRows;
                }
                //总点数=扫描数 * 每个扫描数对应的点数
                grayDataRawNum = onePackPointByte * ledModule.TotalPointInTable;
            }
            else
            {
                // Irregular cabinets use PointNumberPerDriver instead.
                grayDataRawNum = scanBdProperty.PointNumberPerDriver;
            }
            // Four points make one IC, with integer division. For example, 128 gives 32 and 130
            // also gives 32.
            return grayDataRawNum / 4;
        }
    }
}
