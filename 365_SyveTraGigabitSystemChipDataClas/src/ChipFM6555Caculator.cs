/*
 * Derives FM6555 timing figures from a scan board's settings. It produces a gray-scale bit depth
 * from the refresh count and register 7 of the red channel, a set of GCLK counts chosen by the
 * number of subfields, and the number of data units shifted per subfield. The three methods share
 * no state and can be called in any order. ChipFM6555ScannerCapability calls the first two while
 * it recomputes its parameters.
 */
using System;
//为了使用比较公用的类或者函数，所以增加了PROTOCOl引用
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipFM6555Caculator : ICommonCaculator
    {
        /// <summary>
        /// 灰度级数由每帧Ref个数与寄存器7的值决定
        ///0~2048: 11bit
        ///2048~4096: 12bit
        ///4096~8192: 13bit
        ///8192~16384: 14bit
        ///16384~32768: 15bit
        ///32768~65536: 16bit
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Multiplier used when the board has no FM6555 RGBV extended property. Otherwise it
            // becomes four times the field read with bounds 7 and 0 from the red channel's
            // register 7.
            int r = 256;
            if (scanPop != null && scanPop.ChipPropey != null && scanPop.ChipPropey is ChipFM6555RGBVExtendProperty)
            {
                r = (((ChipFM6555RGBVExtendProperty)scanPop.ChipPropey).RedProperty.RegisterArray[7]).GetBitsValue(7, 0) * 4;
            }
            // The bit depth is chosen from RefNumPerVs times that multiplier. For example, 8
            // refreshes with a register field of 100 give 8 × 400 = 3200, which falls in 2048–4096
            // and yields 12.
            int deviceDataClock = (int)Convert.ToSingle(scanPop.RefNumPerVs * r);
            // Products above 65536 match no branch below and return this initial 12.
            byte graySale = 12;
            if (deviceDataClock < 2048) // 0~2048时
            {
                graySale = 11;
            }
            else if (deviceDataClock >= 2048 && deviceDataClock < 4096)//2048~4096时
            {
                graySale = 12;
            }
            else if (deviceDataClock >= 4096 && deviceDataClock < 8192)//4096~8192时
            {
                graySale = 13;
            }
            else if (deviceDataClock >= 8192 && deviceDataClock < 16384)//8192~16384时
            {
                graySale = 14;
            }
            else if (deviceDataClock >= 16384 && deviceDataClock < 32768)// 16384~32768
            {
                graySale = 15;
            }
            else if (deviceDataClock >= 32768 && deviceDataClock <= 65536)//32768~65536
            {
                graySale = 16;
            }
            return graySale;
        }

        /// <summary>
        /// 根据每帧Part来获取Gclk信息
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // SubFields picks one of four fixed sets. In each set the total per scan is the valid
            // count plus 10, and the bright count equals the valid count. For example, 3 subfields
            // take the "<= 4" branch and give 266, 256 and 256. Zero or negative values take the
            // first branch.
            int partNumPerRef = scanBdProperty.SubFields;
            //因为不同帧的有效GCK和亮度有效GCK不同，是踢了行数据的数据

            if (partNumPerRef <= 1)
            {
                gclkNumPerScan = 1034;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (partNumPerRef <= 2)
            {
                gclkNumPerScan = 522;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (partNumPerRef <= 4)
            {
                gclkNumPerScan = 266;
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;
            }
            else
            {
                gclkNumPerScan = 138;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }
            // Every branch assigns all three outputs, so the result is always true.
            return true;
        }

        /// <summary>
        /// 计算每个SubField需要打入的数据个数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns>ShiftNumPerSubField </returns>
        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            int shiftUnitNum;
            LEDModuleProperty standardModuleProperty = scanBdProperty.StandardLedModuleProp;

            // Irregular boards supply their own precomputed ShiftUnitNum. Regular boards derive
            // the count from the number of modules along the data direction.
            if (!scanBdProperty.IsIrRegular)
            {
                //因为不同模组数据打入的方向是不一样的。同向处理：模组宽度*列，反向处理：模组高度*行数
                int partCount = 0;
                if (standardModuleProperty.DataDirectType == DataDirectionType.DATAINCOL)
                {
                    // This is integer division. A 256-wide board with 64-column modules gives 4
                    // parts, and with 512 points in the table that is 2048 units. A serial-color
                    // module with 3 colors then makes it 6144.
                    partCount = scanBdProperty.Width / standardModuleProperty.ModulePixelCols;
                }
                else
                {
                    partCount = scanBdProperty.Height / standardModuleProperty.ModulePixelRows;
                }
                //总计需要打入的数据个数
                shiftUnitNum = partCount * standardModuleProperty.TotalPointInTable;

                if (standardModuleProperty.ScreenDriveType == ScreenDriveType.SerialColor)
                {
                    int serialColorNum = standardModuleProperty.SerialColorNum;
                    shiftUnitNum = serialColorNum * shiftUnitNum;
                }
            }
            else
            {
                shiftUnitNum = scanBdProperty.ShiftUnitNum;
            }

            return shiftUnitNum;
        }
    }
}
