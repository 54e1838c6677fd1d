/*
 * Handles the look of the manual adjustment control and a check run before settings are sent. A
 * tab helper resets five tab buttons and highlights one. A picture box toggles an advanced
 * settings group box, and a radio button's Checked state is the expanded or collapsed flag that
 * the click, hover and positioning handlers all read. CheckScreenInfo chains a server check and a
 * screen info validity check.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MannualAdjust : UserControl
    {
        #region 界面变换
        void button_SwitchFontColorAndSwitchICON(Button btn)
        {
            button_GammaAdjust.ForeColor = SystemColors.ControlText;
            button_ColorTemp.ForeColor = SystemColors.ControlText;
            button_ColorGamut.ForeColor = SystemColors.ControlText;
            button_BAM.ForeColor = SystemColors.ControlText;
            button_FactorySetting.ForeColor = SystemColors.ControlText;

            button_GammaAdjust.BackgroundImage = null;
            button_ColorTemp.BackgroundImage = null;
            button_ColorGamut.BackgroundImage = null;
            button_BAM.BackgroundImage = null;
            button_FactorySetting.BackgroundImage = null;
            if (btn != null)
            {
                btn.ForeColor = Color.Blue;
                btn.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.tab1;
            }

        }
        #endregion

        #region 界面变化事件
       

        #region GroupBox SwitchButton 控件事件
        private void pictureBox_AdvanceUI_Click(object sender, EventArgs e)
        {
            // The radio button is the expanded or collapsed flag, so it is flipped here before the
            // group box and label visibility follow it.
            if (radioButton_AdvanceUI.Checked)
            {
                radioButton_AdvanceUI.Checked = false;
                groupBox_AdvanceSetting.Visible = false;
                label_Advance.Visible = true;
            }
            else
            {
                radioButton_AdvanceUI.Checked = true;
                groupBox_AdvanceSetting.Visible = true;
                label_Advance.Visible = false;
                this.pictureBox_AdvanceUI.Location = new Point(this.pictureBox_AdvanceUI.Location.X, this.groupBox_AdvanceSetting.Location.Y + this.groupBox_AdvanceSetting.Size.Height + 5);
            }
            // Runs after the flag flips so the picture box position matches the new state.
            SetAdvanceUIControlLocation(radioButton_AdvanceUI.Checked);
        }


        private void SetAdvanceUIControlLocation(bool isAdvance)
        {
            // When expanded, the picture box sits 5 pixels below the group box's bottom edge: a
            // box at Y 100 with height 200 puts it at Y 305.
            if (isAdvance)
            {
                this.pictureBox_AdvanceUI.Location = new System.Drawing.Point(this.pictureBox_AdvanceUI.Location.X, this.groupBox_AdvanceSetting.Location.Y + this.groupBox_AdvanceSetting.Size.Height + 5);
            }
            else
            {
                // When collapsed, it returns to the location held in radioButtonAdvanceUILocation.
                this.pictureBox_AdvanceUI.Location = radioButtonAdvanceUILocation;
            }

        }

        private void pictureBox_AdvanceUI_MouseLeave(object sender, EventArgs e)
        {
            // When expanded the icon shows "back", and when collapsed it shows "more", in the
            // normal variant once the mouse leaves.
            if (radioButton_AdvanceUI.Checked)
            {
                this.pictureBox_AdvanceUI.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.brightness_icon_back_normal1;
            }
            else
            {
                this.pictureBox_AdvanceUI.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.brightness_icon_more_normal1;
            }
        }

        private void pictureBox_AdvanceUI_MouseEnter(object sender, EventArgs e)
        {
            // Same choice as on leave, but with the hover variants of the images.
            if (radioButton_AdvanceUI.Checked)
            {
                this.pictureBox_AdvanceUI.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.brightness_icon_back_hover1;
            }
            else
            {
                this.pictureBox_AdvanceUI.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.brightness_icon_more_hover1;
            }
        }
        #endregion

        #endregion

        #region 功能逻辑
        #region Set
        /// <summary>
        /// 设置的时候进行检测
        /// </summary>
        /// <returns></returns>
        bool CheckScreenInfo()
        {
            // The server check comes first and stops the chain on failure, so screen info is only
            // validated once it passes.
            if (!DetectSeverWhenSetInfo())
            {
                return false;
            }

            if (!DetectScreenInfoIsValid(false))
            {
                return false;
            }
            // True only when both checks pass.
            return true;
        }
#endregion
#endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
