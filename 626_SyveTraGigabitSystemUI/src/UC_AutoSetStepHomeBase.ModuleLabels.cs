using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// 模组像素信息标题 (in panel_PixelInfo; the XM1048x pages (072, 151) place and hide it)
        /// </summary>
        protected Label label_PixelInfo = new Label { Name = "label_PixelInfo", Text = "模组像素:", AutoSize = true };

        /// <summary>
        /// 每种颜色的驱动芯片个数标题 (in panel_driverNumPerColor; the chip pages set its language text)
        /// </summary>
        protected Label label_driverNumPerColor = new Label { Name = "label_driverNumPerColor", Text = "单组数据驱动芯片数:", AutoSize = true };

        /// <summary>
        /// 自动设屏参数: the logical module size that the XM1048x pages (072, 151) give besides ModuleAutoSetParam
        /// </summary>
        protected AutoSetParam _autoSetParam = new AutoSetParam();
    }
}
