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

        private ChipType _selectChipType = ChipType.Unknown;

        /// <summary>
        /// 本页对应的芯片，由派生页给出（重写或在构造时设置）
        /// </summary>
        public virtual ChipType SelectChipType
        {
            get { return _selectChipType; }
            set { _selectChipType = value; }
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
        /// 按所选芯片更新去除通道一栏，页面装入时调用；不支持抽通道的芯片页把它隐藏
        /// </summary>
        protected virtual void UpdateRemoveChannelUC()
        {
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            UpdateRemoveChannelUC();
            SetControlLocation();
        }

        /// <summary>
        /// 智能设置所用的OE极性：默认取模组的OE极性，芯片页可给出本芯片的固定极性
        /// </summary>
        protected virtual OEPolarityType GetOEpolarity()
        {
            return ScanBoardProp == null ? OEPolarityType.LowEnable : ScanBoardProp.StandardLedModuleProp.OEPolarity;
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
            // The pages' own designers give about 510 x 354 (the LS pages exactly); a page whose designer gives none keeps this.
            this.Size = new System.Drawing.Size(510, 354);
            this.ResumeLayout(false);
        }
    }
}
