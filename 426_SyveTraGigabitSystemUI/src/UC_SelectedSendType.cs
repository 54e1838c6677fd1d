/*
 * Shows four board-type checkboxes for choosing which cards to upgrade, and applies a language
 * file to them. Only the sending-card box is wired: each change raises SelectedLoadItemsEvent with
 * the new checked state.
 */
using Nova.Resource.Language;
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{

    /// <summary>
    ///选择要更新的卡类型控件
    /// </summary>
    public partial class UC_SelectedSendType : UserControl
    {

        public UC_SelectedSendType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The checked state is passed as the event's sender, boxed as a bool, with null arguments,
        /// so handlers must cast sender to bool rather than to a control.
        /// </summary>
        private void checkBox_SendingBoard_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_NovaProHD.Checked)
            {
                if (SelectedLoadItemsEvent != null)
                {
                    SelectedLoadItemsEvent(true, null);
                }
                
            }
            else
            {
                if (SelectedLoadItemsEvent != null)
                {
                    SelectedLoadItemsEvent(false, null);
                }
            }
        }
        
        public event EventHandler SelectedLoadItemsEvent;

        /// <summary>
        /// Always returns true; the language file is applied to this control and its child
        /// checkboxes.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }
    }
}
