/*
 * Reacts to an Iref choice by storing it as the Iref gain, zeroing the red, green and blue gains,
 * and pushing the new step info and zeroed gains to the current-gain control; it also disposes the
 * designer components.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Control;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// ICND3069信号
    /// </summary>
    public partial class UC_ICND3069Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Iref改变后的事件
        /// </summary>
        private void comboBox_IrefR_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The list position becomes the gain code, so the item order must match the gain
            // values.
            this._extendProperty.IrefGain = (byte)this.comboBox_Iref.SelectedIndex;
            // All three gains restart at zero whenever Iref changes.
            this._extendProperty.RedGain = this._extendProperty.GreenGain = this._extendProperty.BlueGain = 0;

            // 更新当前增益控件
            this.uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when explicitly disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base cleanup runs in every case.
            base.Dispose(disposing);
        }
    }
}
