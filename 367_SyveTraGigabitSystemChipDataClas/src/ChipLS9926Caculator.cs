/*
 * Provides the LS9926 chip's answers to the ICommonCaculator timing calculations as fixed values.
 * Neither method reads its inputs. Gray-scale width by clock count is reported as 0, and the clock
 * counts per scan are reported as 1024 each, with success.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 9926芯片计算类
    /// </summary>
    public class ChipLS9926Caculator : ICommonCaculator
    {
        /// <summary>
        /// 根据PartNumPerRef，GclkNumPerRef获取灰阶位宽
        /// </summary>
        /// <param name="scanPop">扫描板扩展属性</param>
        /// <param name="gclkNumPerRef">参考时钟数</param>
        /// <returns>灰阶位宽</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Every scan board and clock count gives a gray-scale width of 0.
            return 0;
        }

        /// <summary>
        /// 根据PartNumPerRef获取GclkNumPerscan的值
        /// </summary>
        /// <param name="scanBdProp">箱体属性类</param>
        /// <param name="gclkNumPerScan">没有明灭线分的时钟数</param>
        /// <param name="validGclkNumPerScan">有明线分的时钟数默认1024</param>
        /// <param name="brightGclkNumPerScan">有明线分的时钟数</param>
        /// <returns>返回是否成功</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // All three out values are set to 1024 and the method reports success, whatever the
            // board property holds.
            gclkNumPerScan = 1024;
            validGclkNumPerScan = 1024;
            brightGclkNumPerScan = 1024;
            return true;
        }
    }
}
