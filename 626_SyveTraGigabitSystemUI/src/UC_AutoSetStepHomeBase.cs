using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 智能设置向导首页的基类：每个芯片插件的 UC_XXXAutoSetStepHome 由它派生，
    /// 向导按 SelectChipType 找到所选芯片的那一页。页面的模组信息放在 groupBox_ModuleInfo 中。
    /// </summary>
    public partial class UC_AutoSetStepHomeBase : UserControl
    {
        /// <summary>
        /// 模组信息
        /// </summary>
        protected GroupBox groupBox_ModuleInfo;

        public UC_AutoSetStepHomeBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 本页对应的芯片，由派生页给出
        /// </summary>
        public virtual ChipType SelectChipType
        {
            get { return ChipType.Unknown; }
        }

        /// <summary>
        /// 本页对应的器件库版本，由派生页给出
        /// </summary>
        public virtual byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 所选芯片是否是PWM芯片
        /// </summary>
        public virtual bool IsPWMChip { get; set; }

        /// <summary>
        /// 芯片特有的数据设置，由派生页实现
        /// </summary>
        public virtual void SpecialDataSet()
        {
        }

        /// <summary>
        /// 按屏体的芯片扩展属性初始化本页的扩展控件，由派生页实现
        /// </summary>
        public virtual void ExtendUIInit(ScanBoardProperty scanBoard)
        {
        }

        /// <summary>
        /// 把本页扩展控件的值写回屏体的芯片扩展属性，由派生页实现
        /// </summary>
        public virtual void ExtendParam(ScanBoardProperty scanBoard)
        {
        }

        /// <summary>
        /// 按所选芯片重设最小OE，由派生页实现：false 表示本页不改 minOE
        /// </summary>
        public virtual bool ResetMinOE(ref int minOE)
        {
            return false;
        }

        /// <summary>
        /// 按本页内容更新扫描板信息，由派生页实现
        /// </summary>
        public virtual bool UpdateScanBoardProperty()
        {
            return true;
        }

        /// <summary>
        /// 检查本页参数是否有效，由派生页实现
        /// </summary>
        public virtual bool CheckParamtersValid()
        {
            return true;
        }

        /// <summary>
        /// 把数值设到NumericUpDown上，超出范围的值取其边界
        /// </summary>
        protected void SetNumericUpDownControlValue(NumericUpDown numerctrl, int realValue)
        {
            if (realValue < numerctrl.Minimum)
            {
                numerctrl.Value = numerctrl.Minimum;
            }
            else if (realValue > numerctrl.Maximum)
            {
                numerctrl.Value = numerctrl.Maximum;
            }
            else
            {
                numerctrl.Value = realValue;
            }
        }

        private void InitializeComponent()
        {
            this.groupBox_ModuleInfo = new GroupBox();
            this.SuspendLayout();
            this.groupBox_ModuleInfo.Name = "groupBox_ModuleInfo";
            this.groupBox_ModuleInfo.Dock = DockStyle.Top;
            this.groupBox_ModuleInfo.Height = 120;
            this.Controls.Add(this.groupBox_ModuleInfo);
            InitializeModuleControls();
            InitializeRemoveChannelButton();
            this.Name = "UC_AutoSetStepHomeBase";
            this.ResumeLayout(false);
        }
    }
}
