using SyveTra.CorrectionProtocol;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 显示屏低灰版本信息
    /// </summary>
   public class LowModelType
    {
        /// <summary>
        /// 低灰子模式0x5F内容
        /// </summary>
        public LowModel LowModel { get; set; }

        /// <summary>
        /// 低灰常规模式亮度类型
        /// </summary>
        public int BrightnessMode { get; set; }

    }
}
