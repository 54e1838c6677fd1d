using System.Collections;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The module-information controls that the chip pages (UC_XXXAutoSetStepHome) place and size
    /// in their own InitializeComponent: the pixel rows and columns of a module, the driver chips
    /// per colour, the abnormal-module choice, the remove-channel row and the scan board work mode
    /// group, plus the language table the pages read their tips from.
    /// </summary>
    public partial class UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// 多语言表(键为小写的控件名或提示名)
        /// </summary>
        protected Hashtable _hsLangTable = new Hashtable();

        /// <summary>
        /// 模组像素信息(行数、列数)
        /// </summary>
        protected Panel panel_PixelInfo;

        /// <summary>
        /// 模组像素行数
        /// </summary>
        protected NumericUpDown numericUpDown_pixRowsInMod;

        /// <summary>
        /// 模组像素列数
        /// </summary>
        protected NumericUpDown numericUpDown_pixColsInMod;

        /// <summary>
        /// 每种颜色的驱动芯片个数
        /// </summary>
        protected Panel panel_driverNumPerColor;

        /// <summary>
        /// 每种颜色的驱动芯片个数
        /// </summary>
        protected NumericUpDown numericUpDown_driverNumPerColor;

        /// <summary>
        /// 异形模组
        /// </summary>
        protected RadioButton radioButton_abnormalModule;

        /// <summary>
        /// 去除通道
        /// </summary>
        protected Panel panel_RemoveChannel;

        /// <summary>
        /// 扫描板工作模式
        /// </summary>
        protected GroupBox groupBox_scanBdWorkMode;

        private void InitializeModuleControls()
        {
            this.panel_PixelInfo = new Panel();
            this.numericUpDown_pixRowsInMod = new NumericUpDown();
            this.numericUpDown_pixColsInMod = new NumericUpDown();
            this.panel_driverNumPerColor = new Panel();
            this.numericUpDown_driverNumPerColor = new NumericUpDown();
            this.radioButton_abnormalModule = new RadioButton();
            this.panel_RemoveChannel = new Panel();
            this.groupBox_scanBdWorkMode = new GroupBox();

            this.numericUpDown_pixRowsInMod.Name = "numericUpDown_pixRowsInMod";
            this.numericUpDown_pixRowsInMod.Maximum = 1024;
            this.numericUpDown_pixRowsInMod.Minimum = 1;
            this.numericUpDown_pixRowsInMod.Value = 8;
            this.numericUpDown_pixRowsInMod.Location = new System.Drawing.Point(120, 8);
            this.numericUpDown_pixColsInMod.Name = "numericUpDown_pixColsInMod";
            this.numericUpDown_pixColsInMod.Maximum = 1024;
            this.numericUpDown_pixColsInMod.Minimum = 1;
            this.numericUpDown_pixColsInMod.Value = 16;
            this.numericUpDown_pixColsInMod.Location = new System.Drawing.Point(320, 8);
            this.panel_PixelInfo.Name = "panel_PixelInfo";
            this.panel_PixelInfo.Location = new System.Drawing.Point(3, 17);
            this.panel_PixelInfo.Size = new System.Drawing.Size(484, 38);
            this.panel_PixelInfo.Controls.Add(this.numericUpDown_pixRowsInMod);
            this.panel_PixelInfo.Controls.Add(this.numericUpDown_pixColsInMod);

            this.numericUpDown_driverNumPerColor.Name = "numericUpDown_driverNumPerColor";
            this.numericUpDown_driverNumPerColor.Maximum = 255;
            this.numericUpDown_driverNumPerColor.Minimum = 1;
            this.numericUpDown_driverNumPerColor.Value = 1;
            this.numericUpDown_driverNumPerColor.Location = new System.Drawing.Point(120, 8);
            this.panel_driverNumPerColor.Name = "panel_driverNumPerColor";
            this.panel_driverNumPerColor.Location = new System.Drawing.Point(3, 55);
            this.panel_driverNumPerColor.Size = new System.Drawing.Size(484, 38);
            this.panel_driverNumPerColor.Controls.Add(this.numericUpDown_driverNumPerColor);
            this.panel_PixelInfo.Controls.Add(this.label_PixelInfo);
            this.panel_driverNumPerColor.Controls.Add(this.label_driverNumPerColor);

            this.radioButton_abnormalModule.Name = "radioButton_abnormalModule";
            this.radioButton_abnormalModule.Text = "异形模组";
            this.radioButton_abnormalModule.Location = new System.Drawing.Point(6, 96);

            this.panel_RemoveChannel.Name = "panel_RemoveChannel";
            this.panel_RemoveChannel.Location = new System.Drawing.Point(3, 131);
            this.panel_RemoveChannel.Size = new System.Drawing.Size(484, 38);

            this.groupBox_ModuleInfo.Controls.Add(this.panel_PixelInfo);
            this.groupBox_ModuleInfo.Controls.Add(this.panel_driverNumPerColor);
            this.groupBox_ModuleInfo.Controls.Add(this.radioButton_abnormalModule);
            this.groupBox_ModuleInfo.Controls.Add(this.panel_RemoveChannel);

            this.groupBox_scanBdWorkMode.Name = "groupBox_scanBdWorkMode";
            this.groupBox_scanBdWorkMode.Dock = DockStyle.Top;
            this.groupBox_scanBdWorkMode.Height = 60;
            this.Controls.Add(this.groupBox_scanBdWorkMode);
        }
    }
}
