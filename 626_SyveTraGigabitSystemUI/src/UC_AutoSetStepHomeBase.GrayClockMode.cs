namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// 0x16寄存器计算灰度时钟的方式（写入AutoSetParam.Reg0xSixteenToCalGrayClock）；
        /// 本页没有该设置时为0
        /// </summary>
        public virtual byte Reg0xSixteenToCalGrayClockMode()
        {
            return 0x00;
        }
    }
}
