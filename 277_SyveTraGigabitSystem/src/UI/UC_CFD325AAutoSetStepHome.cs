/*
 * Provides the CFD325 home page of the auto-set wizard as a Windows Forms user control built on
 * UC_AutoSetStepHomeBase. The constructor runs the designer layout, which seeds ModuleAutoSetParam
 * with one driver per color, a normal module, zero logical pixel sizes and smart setting disabled.
 * It then creates a ChipCFD325AInfo and copies that object's PWM flag into the base's IsPWMChip.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_CFD325AAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// 屏体基本信息
        /// </summary>
        private ChipCFD325AInfo _chipInfo;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Returns the same chip type as ChipCFD325AAutoSetProperty.ChipType.
        /// </summary>
        public override ChipType SelectChipType
        {
            get { return ChipType.CFD325;}
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_CFD325AAutoSetStepHome()
        {
            InitializeComponent();
           
            _chipInfo = new ChipCFD325AInfo();
            // Must follow InitializeComponent, so the PWM flag is set on a control whose designer
            // state is already built.
            IsPWMChip = _chipInfo.IsPWMChip;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit Dispose, not from a finalizer,
            // then lets the base release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region DSP 工具代码生成的代码

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ModuleAutoSetParam moduleAutoSetParam2 = new ModuleAutoSetParam();
            NeedIntelligentDiscern needDiscernItem2 = new NeedIntelligentDiscern();
            TempParameterData parameterData2 = new TempParameterData();
            this.SuspendLayout();
            // 
            // UC_CFD455AAutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            moduleAutoSetParam2.ChipInfo = null;
            moduleAutoSetParam2.DriverNumPerColor = 1;
            moduleAutoSetParam2.IsNornalModule = true;
            moduleAutoSetParam2.LogicalPixColsInMod = 0;
            moduleAutoSetParam2.LogicalPixRowsInMod = 0;
            moduleAutoSetParam2.NeedDiscernItem = needDiscernItem2;
            moduleAutoSetParam2.SmartSetRunType = SmartSetRunMode.SMART_DISABLE;
            moduleAutoSetParam2.TempParaData = parameterData2;
            this.ModuleAutoSetParam = moduleAutoSetParam2;
            this.Name = "UC_CFD455AAutoSetStepHome";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
