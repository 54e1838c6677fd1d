/*
 * Supplies the first auto-set step control for the DP3246 chip type: it reports that chip type,
 * and passes a ChipDP3246CommonInfo built at construction to the base class's GetMinimumLaw when
 * channels are removed.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 用户自定义芯片(DP3246公用工程)第一步：芯片概况，在线检测
    /// </summary>
    public partial class UC_DP3246CommonAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// Set once in the constructor; RemoveChannel relies on it.
        /// </summary>
        private ChipDP3246CommonInfo _chipInfo;

        /// <summary>
        /// 输入芯片类型
        /// </summary>
        public override ChipType SelectChipType
        {
            get { return ChipType.DP3246_公用工程; }
        }

        public UC_DP3246CommonAutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipDP3246CommonInfo();
            // Must follow creating _chipInfo, which supplies the PWM flag.
            IsPWMChip = _chipInfo.IsPWMChip;
        }
        /// <summary>
        /// 删除多余点，一般配合GetMinimumLaw使用
        /// </summary>
        public override void RemoveChannel()
        {
            GetMinimumLaw(_chipInfo);
        }
    }
}
