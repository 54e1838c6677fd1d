using System.Windows.Forms;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The send options the common irregular screen asks before sending to the hardware: which
    /// data go out (cabinet positions, scan-board parameters, sender configuration) and whether to
    /// all cabinets or only the selected ones. OK starts the send, Cancel aborts it.
    /// </summary>
    public class SendToHardWare : Form
    {
        private readonly CheckBox checkBox_position = new CheckBox();
        private readonly CheckBox checkBox_scanerConfigData = new CheckBox();
        private readonly CheckBox checkBox_senderConfigData = new CheckBox();
        private readonly RadioButton radioButton_sendAll = new RadioButton();
        private readonly RadioButton radioButton_sendSelect = new RadioButton();
        private readonly Button button_OK = new Button();
        private readonly Button button_Cancel = new Button();

        public SendToHardWare()
        {
            Name = "SendToHardWare";
            Text = "Send to hardware";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(280, 200);
            AddControl(checkBox_position, "checkBox_position", "Position", 12, true);
            AddControl(checkBox_scanerConfigData, "checkBox_scanerConfigData", "Scan board parameters", 38, true);
            AddControl(checkBox_senderConfigData, "checkBox_senderConfigData", "Sender configuration", 64, true);
            AddControl(radioButton_sendAll, "radioButton_sendAll", "All cabinets", 98, true);
            AddControl(radioButton_sendSelect, "radioButton_sendSelect", "Selected cabinets", 124, false);
            button_OK.Name = "button_OK";
            button_OK.Text = "OK";
            button_OK.DialogResult = DialogResult.OK;
            button_OK.SetBounds(100, 162, 75, 25);
            button_Cancel.Name = "button_Cancel";
            button_Cancel.Text = "Cancel";
            button_Cancel.DialogResult = DialogResult.Cancel;
            button_Cancel.SetBounds(190, 162, 75, 25);
            Controls.Add(button_OK);
            Controls.Add(button_Cancel);
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
        }

        public bool checkBox_positionChecked { get { return checkBox_position.Checked; } }

        public bool checkBox_scanerConfigDataChecked { get { return checkBox_scanerConfigData.Checked; } }

        public bool checkBox_senderConfigDataChecked { get { return checkBox_senderConfigData.Checked; } }

        /// <summary>True when only the selected cabinets are to be sent.</summary>
        public bool radioButton_sendSelectChecked { get { return radioButton_sendSelect.Checked; } }

        /// <summary>Takes the texts of its controls from the language file (by control name).</summary>
        public void UpdateLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
        }

        private void AddControl(ButtonBase control, string name, string text, int top, bool isChecked)
        {
            control.Name = name;
            control.Text = text;
            control.AutoSize = true;
            control.Location = new System.Drawing.Point(16, top);
            CheckBox box = control as CheckBox;
            if (box != null)
            {
                box.Checked = isChecked;
            }
            RadioButton radio = control as RadioButton;
            if (radio != null)
            {
                radio.Checked = isChecked;
            }
            Controls.Add(control);
        }
    }
}
