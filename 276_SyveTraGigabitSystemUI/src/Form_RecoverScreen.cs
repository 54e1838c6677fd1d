using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 备份终端配置确认：OK backs the current receiving-card configuration up to the terminal.
    /// </summary>
    public class Form_RecoverScreen : Form
    {
        private readonly Label _labelTip = new Label();
        private readonly Button _buttonOK = new Button();
        private readonly Button _buttonCancel = new Button();

        public Form_RecoverScreen()
        {
            Name = "Form_RecoverScreen";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(380, 130);
            _labelTip.Name = "label_tip";
            _labelTip.Text = "确认将当前配置备份到终端？";
            _labelTip.SetBounds(12, 12, 356, 60);
            _buttonOK.Name = "button_ok";
            _buttonOK.Text = "确定";
            _buttonOK.DialogResult = DialogResult.OK;
            _buttonOK.SetBounds(200, 90, 80, 28);
            _buttonCancel.Name = "button_cancel";
            _buttonCancel.Text = "取消";
            _buttonCancel.DialogResult = DialogResult.Cancel;
            _buttonCancel.SetBounds(288, 90, 80, 28);
            Controls.AddRange(new System.Windows.Forms.Control[] { _labelTip, _buttonOK, _buttonCancel });
            AcceptButton = _buttonOK;
            CancelButton = _buttonCancel;
        }

        public void UpdateLanguage()
        {
            MultiLanguageUtils.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, this);
            string text;
            if (CustomTransform.GetLanguageString("SureRecoverScreen", Form_LEDScreenConfig.HsLangTable, out text))
            {
                _labelTip.Text = text;
            }
        }

        public void UpdateFont()
        {
            Form_LEDScreenConfig.FontAdjuster.Attach(this);
            Form_LEDScreenConfig.FontAdjuster.UpdateFont(Form_LEDScreenConfig.CurrentFont);
        }
    }
}
