using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 固化成功提示：offers to back the system configuration up; OK means back it up now.
    /// </summary>
    public class Frm_CareTip : Form
    {
        private readonly Label _labelTip = new Label();
        private readonly Button _buttonOK = new Button();
        private readonly Button _buttonCancel = new Button();

        public Frm_CareTip()
        {
            Name = "Frm_CareTip";
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(380, 130);
            _labelTip.Name = "label_tip";
            _labelTip.Text = "固化成功！是否备份系统配置文件？";
            _labelTip.SetBounds(12, 12, 356, 60);
            _buttonOK.Name = "button_ok";
            _buttonOK.Text = "备份";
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

        public void UpdateLanguage(string langFileName, Font font)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            Hashtable table;
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_LEDScreenConfig_String", out table);
            string text;
            if (CustomTransform.GetLanguageString("PingBossNeedBackUp", table, out text))
            {
                _labelTip.Text = text;
            }
            if (font != null)
            {
                Font = font;
            }
        }
    }
}
