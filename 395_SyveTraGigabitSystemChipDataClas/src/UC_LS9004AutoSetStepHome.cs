/*
 * LS9004 version of the LS automatic-setup home step, exported through MEF under
 * UC_AutoSetStepHomeBase. All behaviour comes from UC_LSAutoSetStepHome; this constructor only
 * selects the chip.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [System.ComponentModel.Composition.Export(typeof(SyveTra.GigabitSystem.UI.UC_AutoSetStepHomeBase))]
    public class UC_LS9004AutoSetStepHome : UC_LSAutoSetStepHome
    {
        private System.ComponentModel.IContainer components = null;

        public UC_LS9004AutoSetStepHome()
        {
            InitializeComponent();
            // Chip type and _chipInfo are set after InitializeComponent, so the inherited step
            // uses LS9004 data.
            this.SelectChipType = ChipType.en_GRAYSCALE9004;
            _chipInfo = new ChipLS9004Info();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UC_LS9004AutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_LS9004AutoSetStepHome";
            this.ResumeLayout(false);

        }
    }
}
