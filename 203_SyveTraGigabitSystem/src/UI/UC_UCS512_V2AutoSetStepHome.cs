/*
 * An auto-set start page for the UCS512_V2 chip, exported through MEF as a UC_AutoSetStepHomeBase.
 * It reports the chip type, takes IsPWMChip from the chip data, and in InitializeComponent moves
 * inherited panels, adds an empty top-docked panel2 and sets default ModuleAutoSetParam values.
 */
#region 引用
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
#endregion

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// UCS512_V2芯片控制页面
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_UCS512_V2AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        #region 数据成员
        /// <summary>
        /// 芯片数据对象
        /// </summary>
        private ChipUCS512_V2Info _chipInfo;
        #endregion

        #region 属性
        /// <summary>
        /// Returns a new ChipType on each call, with the same code the capability control uses.
        /// </summary>
        public override  ChipType SelectChipType
        {
	        get 
	        {
		       return new ChipType(393, false);
	        }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 芯片参数配置控件构造函数
        /// </summary>
        public UC_UCS512_V2AutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipUCS512_V2Info();
            // The base page's PWM flag is copied from the chip data object rather than set here.
            this.IsPWMChip = _chipInfo.IsPWMChip;
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel_PixelInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
			this.panel_driverNumPerColor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
			this.groupBox_ModuleInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// numericUpDown_pixColsInMod
			// 
			this.numericUpDown_pixColsInMod.Value = new decimal(new int[] {
			16,
			0,
			0,
			0});
			// 
			// panel_driverNumPerColor
			// 
			this.panel_driverNumPerColor.Location = new System.Drawing.Point(3, 55);
			// 
			// radioButton_abnormalModule
			// 
			this.radioButton_abnormalModule.TabStop = false;
			// 
			// groupBox_ModuleInfo
			// 
			this.groupBox_ModuleInfo.Controls.Add(this.panel2);
			this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_driverNumPerColor, 0);
			this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_PixelInfo, 0);
			this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_RemoveChannel, 0);
			this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel2, 0);
			// 
			// panel_RemoveChannel
			// 
			this.panel_RemoveChannel.Location = new System.Drawing.Point(3, 131);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(3, 131);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(491, 34);
			this.panel2.TabIndex = 400;
			// 
			// UC_UCS512_V2AutoSetStepHome
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.ModuleAutoSetParam = new SyveTra.GigabitSystem.UI.NewChip.ModuleAutoSetParam() { ChipInfo = null, DriverNumPerColor = 1, IsNornalModule = true, LogicalPixColsInMod = 0, LogicalPixRowsInMod = 0, NeedDiscernItem = new SyveTra.GigabitSystem.UI.NewChip.NeedIntelligentDiscern() { NeedDiscernGray = false, NeedDiscernRBG = false }, SmartSetRunType = SyveTra.GigabitSystem.Common.SmartSetRunMode.Whole, TempParaData = new SyveTra.GigabitSystem.UI.NewChip.TempParameterData() { } };
			this.Name = "UC_UCS512_V2AutoSetStepHome";
			this.panel_PixelInfo.ResumeLayout(false);
			this.panel_PixelInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
			this.panel_driverNumPerColor.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
			this.groupBox_ModuleInfo.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        #endregion

        
       
    }
}
