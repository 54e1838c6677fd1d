/*
 * A user control for the HB200B chip's auto-set page, exported through MEF, adds a panel with two
 * numeric inputs, T1H (63–125) and T0H (1–62), to the base class's module info group box. Either
 * input changing refreshes both neighbouring labels, which show the value times 8 in nanoseconds.
 * When SpecialDataSet runs, both values are written as ushort into the scan board's chip property;
 * each write is skipped while ScanBoardProp is null.
 */
using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
	/// <summary>
	/// Exporting under the base type lets a MEF container find this control among the other
	/// auto-set pages.
	/// </summary>
	[Export(typeof(UC_AutoSetStepHomeBase))]
	public class UC_HB200BAutoSetStepHome : UC_AutoSetStepHomeBase
	{
		private System.Windows.Forms.Label label_auto0;
		private System.Windows.Forms.NumericUpDown numericUpDown_AutoT0H;
		private System.Windows.Forms.NumericUpDown numericUpDown_AutoT1H;
		private System.Windows.Forms.Label label_auto1;
		private System.Windows.Forms.Label label_AutoT0H;
		private System.Windows.Forms.Label label_AutoT1H;
		private System.Windows.Forms.Panel panel2;

		#region ChipAutoSetUCBase

		public override Common.ChipType SelectChipType
		{
			get { return Common.ChipType.Chip_HB200B; }
		}

		public override void RemoveChannel()
		{
			// Passes the chip info built in the constructor to the base class's GetMinimumLaw.
			base.GetMinimumLaw(this._chipInfo);
		}

		/// <summary>
		/// 保存需要自动设置的参数相关的特殊值
		/// </summary>
		public override void SpecialDataSet()
		{
		    SaveAutoT1H();
		    SaveAutoT0H();
		}

		#endregion

		private ChipHB200BInfo _chipInfo = null;

		private System.ComponentModel.IContainer components = null;

		#region Constructor

		public UC_HB200BAutoSetStepHome()
		{
			this.InitializeComponent();

			// The chip info must exist before the next line reads its PWM flag.
			this._chipInfo = new ChipHB200BInfo();
            this.IsPWMChip = this._chipInfo.IsPWMChip;           
		}

		#endregion

		#region Event

		private void numericUpDown1_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateCapability();
		}

		private void numericUpDown2_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateCapability();
		}

		#endregion

		#region 函数

		#region 私有函数

		private void UpdateCapability()
		{
		    // Both labels are rebuilt together, for example T1H 93 gives "* 8 = 744 ns" and T0H 32
		    // gives "* 8 = 256 ns", matching the designer defaults.
		    this.label_AutoT1H.Text = "* 8 = " + ((int)this.numericUpDown_AutoT1H.Value * 8).ToString() + " ns";           //T1H
		    this.label_AutoT0H.Text = "* 8 = " + ((int)this.numericUpDown_AutoT0H.Value * 8).ToString() + " ns";           //T0H
		}

        /// <summary>
        /// 保存一码周期T1H到芯片属性
        /// </summary>
        private void SaveAutoT1H()
        {
            if (this.ScanBoardProp == null)
            {
                return;
            }

            // The designer range of 63–125 keeps the value within ushort.
            int value = (int)this.numericUpDown_AutoT1H.Value;
            (this.ScanBoardProp.ChipPropey as ChipHB200BRGBVExtendProperty).HB200B_T1H = (ushort)value;
        }

        /// <summary>
        /// 保存零码周期T0H到芯片属性
        /// </summary>
        private void SaveAutoT0H()
        {
            if (this.ScanBoardProp == null)
            {
                return;
            }

            // The designer range of 1–62 keeps the value within ushort.
            int value = (int)this.numericUpDown_AutoT0H.Value;
            (this.ScanBoardProp.ChipPropey as ChipHB200BRGBVExtendProperty).HB200B_T0H = (ushort)value;
        }

		#endregion
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			SyveTra.GigabitSystem.UI.NewChip.ModuleAutoSetParam moduleAutoSetParam1 = new SyveTra.GigabitSystem.UI.NewChip.ModuleAutoSetParam();
			SyveTra.GigabitSystem.UI.NewChip.NeedIntelligentDiscern needIntelligentDiscern1 = new SyveTra.GigabitSystem.UI.NewChip.NeedIntelligentDiscern();
			SyveTra.GigabitSystem.UI.NewChip.TempParameterData tempParameterData1 = new SyveTra.GigabitSystem.UI.NewChip.TempParameterData();
			this.label_AutoT0H = new System.Windows.Forms.Label();
			this.label_AutoT1H = new System.Windows.Forms.Label();
			this.label_auto0 = new System.Windows.Forms.Label();
			this.numericUpDown_AutoT0H = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_AutoT1H = new System.Windows.Forms.NumericUpDown();
			this.label_auto1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox_ModuleInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT0H)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT1H)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_ModuleInfo
			// 
			this.groupBox_ModuleInfo.Controls.Add(this.panel2);
			this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel2, 0);
			// 
			// label_AutoT0H
			// 
			this.label_AutoT0H.AutoEllipsis = true;
			this.label_AutoT0H.Location = new System.Drawing.Point(385, 6);
			this.label_AutoT0H.Name = "label_AutoT0H";
			this.label_AutoT0H.Size = new System.Drawing.Size(85, 21);
			this.label_AutoT0H.TabIndex = 397;
			this.label_AutoT0H.Text = "* 8 = 256 ns";
			this.label_AutoT0H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_AutoT1H
			// 
			this.label_AutoT1H.AutoEllipsis = true;
			this.label_AutoT1H.Location = new System.Drawing.Point(144, 6);
			this.label_AutoT1H.Name = "label_AutoT1H";
			this.label_AutoT1H.Size = new System.Drawing.Size(81, 21);
			this.label_AutoT1H.TabIndex = 396;
			this.label_AutoT1H.Text = "* 8 = 744 ns";
			this.label_AutoT1H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_auto0
			// 
			this.label_auto0.AutoSize = true;
			this.label_auto0.Location = new System.Drawing.Point(237, 10);
			this.label_auto0.Name = "label_auto0";
			this.label_auto0.Size = new System.Drawing.Size(77, 12);
			this.label_auto0.TabIndex = 27;
			this.label_auto0.Text = "零码周期T0H:";
			// 
			// numericUpDown_AutoT0H
			// 
			this.numericUpDown_AutoT0H.Location = new System.Drawing.Point(320, 6);
			this.numericUpDown_AutoT0H.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
			this.numericUpDown_AutoT0H.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_AutoT0H.Name = "numericUpDown_AutoT0H";
			this.numericUpDown_AutoT0H.Size = new System.Drawing.Size(56, 21);
			this.numericUpDown_AutoT0H.TabIndex = 26;
			this.numericUpDown_AutoT0H.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
			this.numericUpDown_AutoT0H.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
			// 
			// numericUpDown_AutoT1H
			// 
			this.numericUpDown_AutoT1H.Location = new System.Drawing.Point(89, 6);
			this.numericUpDown_AutoT1H.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
			this.numericUpDown_AutoT1H.Minimum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_AutoT1H.Name = "numericUpDown_AutoT1H";
			this.numericUpDown_AutoT1H.Size = new System.Drawing.Size(53, 21);
			this.numericUpDown_AutoT1H.TabIndex = 25;
			this.numericUpDown_AutoT1H.Value = new decimal(new int[] {
            93,
            0,
            0,
            0});
			this.numericUpDown_AutoT1H.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// label_auto1
			// 
			this.label_auto1.AutoSize = true;
			this.label_auto1.Location = new System.Drawing.Point(4, 10);
			this.label_auto1.Name = "label_auto1";
			this.label_auto1.Size = new System.Drawing.Size(77, 12);
			this.label_auto1.TabIndex = 24;
			this.label_auto1.Text = "一码周期T1H:";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label_AutoT1H);
			this.panel2.Controls.Add(this.label_AutoT0H);
			this.panel2.Controls.Add(this.numericUpDown_AutoT1H);
			this.panel2.Controls.Add(this.numericUpDown_AutoT0H);
			this.panel2.Controls.Add(this.label_auto1);
			this.panel2.Controls.Add(this.label_auto0);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(3, 149);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(491, 34);
			this.panel2.TabIndex = 399;
			// 
			// UC_HB200BAutoSetStepHome
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.DoubleBuffered = true;
			this.Margin = new System.Windows.Forms.Padding(0);
			moduleAutoSetParam1.ChipInfo = null;
			moduleAutoSetParam1.DriverNumPerColor = 1;
			moduleAutoSetParam1.IsNornalModule = true;
			moduleAutoSetParam1.LogicalPixColsInMod = 0;
			moduleAutoSetParam1.LogicalPixRowsInMod = 0;
			moduleAutoSetParam1.NeedDiscernItem = needIntelligentDiscern1;
			moduleAutoSetParam1.SmartSetRunType = default(SyveTra.GigabitSystem.Common.SmartSetRunMode);
			moduleAutoSetParam1.TempParaData = tempParameterData1;
			this.ModuleAutoSetParam = moduleAutoSetParam1;
			this.Name = "UC_HB200BAutoSetStepHome";
			this.groupBox_ModuleInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT0H)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT1H)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
    }
}
