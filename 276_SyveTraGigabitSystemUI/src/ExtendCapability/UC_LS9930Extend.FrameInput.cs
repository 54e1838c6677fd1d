/*
 * Applies a frame rate typed into a text box to the LS9930 settings, and releases designer
 * components on dispose. Input is ignored while the settings are not loaded or while
 * _isChangeValue is set.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.LS9930Caculater;
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_LS9930Extend : SyveTra.GigabitSystem.UI.ExtendCapability.UC_ChipExtendBase
    {
        private void textBox_Frame_TextChanged(object sender, EventArgs e)
        {
            // Returns on empty text so that clearing the box while editing does nothing.
            if (textBox_Frame.Text == "")
                return;
           
            if (_scanBdProp == null || _ls9930Secial == null||_isChangeValue)
                return;
            int result = 0;
            if (!int.TryParse(textBox_Frame.Text, out result))
            {
                // Setting the text raises this handler again, which then parses 60 and applies it.
                textBox_Frame.Text = "60";
                return;
            }
            // Values below 30, such as 25, stay in the box but are not applied.
            if (Convert.ToInt32(textBox_Frame.Text) >= 30)
            {
                 _ls9930Secial.ls9930Data.FriedFreuquance = Convert.ToInt32(textBox_Frame.Text);
                _ls9930Secial.UpdateFieldFrequency(Convert.ToInt32(textBox_Frame.Text));

            }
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
    }
}
