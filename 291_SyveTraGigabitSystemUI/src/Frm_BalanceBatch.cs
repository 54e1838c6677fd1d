/*
 * A four-step balance adjustment wizard whose step controls are stacked in one panel, with one of
 * them visible at a time. The step order is RGB, white, auto match and result view.
 * _currentBalanceViewType records the current step, and the Next and Back handlers switch on it to
 * swap which control is shown. Next on the result view closes the form with OK and marks the close
 * as button-driven, which skips the confirmation prompt in FormClosing. The batch name and the
 * localized strings are passed down to every step control.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Nova.Correct.ColorGamutInfo;
using Nova.Control;
using Nova.Xml.Serialization;
using Nova.Drawing;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 均衡调节向导窗口
    /// </summary>
    public partial class Frm_BalanceBatch : Form, ILCTFunctionForm
    {
        protected string _currentBatchName;
        /// <summary>
        /// The setter copies the name into all four step controls, so every step works on the same
        /// batch whichever one is shown.
        /// </summary>
        public string CurrentBatchName
        {
            get
            {
                return _currentBatchName;
            }
            set
            {
                _currentBatchName = value;

                uC_BalanceAdjustRGB.CurrentBatchName = _currentBatchName;
                uC_BalanceAdjustW.CurrentBatchName = _currentBatchName;
                uC_BalanceChatBatch.CurrentBatchName = _currentBatchName;
                uC_BalanceAdjustResultView.CurrentBatchName = _currentBatchName;
            }
        }

        #region 语言包

        /// <summary>
        /// 上一步button 文本
        /// </summary>
        private string _strPreButton = "上一步";

        /// <summary>
        /// 下一步button 文本
        /// </summary>
        private string _strNextButton = "下一步";

        /// <summary>
        /// 完成button 文本
        /// </summary>
        private string _strOkButton = "完成";

        /// <summary>
        /// 确认关闭窗口 文本
        /// </summary>
        private string _strConfrmCloseFrm = "关闭将会撤销当前调节结果，确认要关闭均衡调节吗？";

        /// <summary>
        /// 均衡调节
        /// </summary>
        private string _strBalance = "均衡调节";

        /// <summary>
        /// 红绿蓝
        /// </summary>
        private string _strBalanceRGB = "红绿蓝";

        /// <summary>
        /// 白色
        /// </summary>
        private string _strBalanceW = "白";

        /// <summary>
        /// 均衡匹配
        /// </summary>
        private string _strBalanceAuto = "均衡匹配";

        /// <summary>
        /// 均衡效果查看
        /// </summary>
        private string _strBalanceResult = "均衡效果查看";
        #endregion

        /// <summary>
        /// Starts at the RGB step, matching Load, which shows only the RGB control.
        /// </summary>
        private BalanceViewType _currentBalanceViewType = BalanceViewType.BalanceAdjustRGB;
        /// <summary>
        /// Set to true only on the finishing path of Next, so that FormClosing skips the
        /// confirmation prompt for that close.
        /// </summary>
        private bool _isButtonClose = false;
        /// <summary>
        /// Filled by UpdateLanguage and may be null, which every lookup there checks before
        /// reading.
        /// </summary>
        private Hashtable _infoTable;
        public Frm_BalanceBatch()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns true so the form does not take focus from the active window when it is shown.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Forces the first-step layout whatever the designer left visible, and builds the title
        /// directly instead of calling RefreshFrmText.
        /// </summary>
        private void Frm_BalanceBatch_Load(object sender, EventArgs e)
        {
            this.uC_BalanceAdjustW.Visible = false;
            this.uC_BalanceChatBatch.Visible = false;
            this.uC_BalanceAdjustResultView.Visible = false;
            this.uC_BalanceAdjustRGB.Visible = true;
            this.Text = _strBalance + " - " + _strBalanceRGB;
        }

        /// <summary>
        /// Appends one suffix for each visible step control. Because Next and Back leave exactly
        /// one visible, on the white step the title becomes _strBalance + " - " + _strBalanceW.
        /// </summary>
        private void RefreshFrmText()
        {
            string text = _strBalance;
            if (this.uC_BalanceAdjustRGB.Visible)
            {
                text += " - " + _strBalanceRGB;
            }
            if (this.uC_BalanceAdjustW.Visible)
            {
                text += " - " + _strBalanceW;
            }
            if (this.uC_BalanceChatBatch.Visible)
            {
                text += " - " + _strBalanceAuto;
            }
            if (this.uC_BalanceAdjustResultView.Visible)
            {
                text += " - " + _strBalanceResult;
            }
            this.Text = text;
        }

        /// <summary>
        /// The first phase lets the current step validate or commit itself. If RGB NextStep returns
        /// false, the handler returns before anything is hidden, so the step stays as it was. The
        /// result of the result view's NextStep is not checked.
        /// </summary>
        private void crystalButton_Next_Click(object sender, EventArgs e)
        {
            switch (_currentBalanceViewType)
            {
                case BalanceViewType.BalanceAdjustRGB:
                    if (!this.uC_BalanceAdjustRGB.NextStep())
                    {
                        return;
                    }
                    break;
                case BalanceViewType.BalanceAdjustResultView:
                    this.uC_BalanceAdjustResultView.NextStep();
                    break;
            }
            // Hides every step control and resets both button labels before the second switch
            // shows the next step.
            this.uC_BalanceAdjustRGB.Visible = false;
            this.uC_BalanceAdjustW.Visible = false;
            this.uC_BalanceChatBatch.Visible = false;
            this.uC_BalanceAdjustResultView.Visible = false;
            this.crystalButton_Back.Text = this._strPreButton;
            this.crystalButton_Next.Text = this._strNextButton;
            // Each case shows the following control and advances the state. Reaching the result
            // view changes the Next label to the finish text, and pressing Next again on that view
            // closes the form.
            switch (_currentBalanceViewType)
            {
                case BalanceViewType.BalanceAdjustRGB:
                    this.uC_BalanceAdjustW.Visible = true;
                    this.crystalButton_Back.Visible = true;
                    _currentBalanceViewType = BalanceViewType.BalanceAdjustW;
                    break;
                case BalanceViewType.BalanceAdjustW:
                    this.uC_BalanceChatBatch.Visible = true;
                    _currentBalanceViewType = BalanceViewType.BalanceAutoChat;
                    break;
                case BalanceViewType.BalanceAutoChat:
                    this.uC_BalanceAdjustResultView.Visible = true;
                    _currentBalanceViewType = BalanceViewType.BalanceAdjustResultView;
                    this.crystalButton_Next.Text = this._strOkButton;
                    break;
                case BalanceViewType.BalanceAdjustResultView:
                    this.uC_BalanceAdjustResultView.Visible = true;
                    this.crystalButton_Next.Text = this._strOkButton;
                    _currentBalanceViewType = BalanceViewType.BalanceAdjustResultView;
                    // Must be set before Close, because Close raises FormClosing, which reads this
                    // flag to decide whether to prompt.
                    _isButtonClose = true;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    break;
            }
            this.RefreshFrmText();
        }

        /// <summary>
        /// Only the auto match control is told to step back before it is hidden. There is no case
        /// for the RGB step, since the Back button is hidden on that step.
        /// </summary>
        private void crystalButton_Back_Click(object sender, EventArgs e)
        {
            if (this.uC_BalanceChatBatch.Visible)
            {
                this.uC_BalanceChatBatch.PreviousStep();
            }
            this.uC_BalanceAdjustRGB.Visible = false;
            this.uC_BalanceAdjustW.Visible = false;
            this.uC_BalanceChatBatch.Visible = false;
            this.uC_BalanceAdjustResultView.Visible = false;
            this.crystalButton_Back.Text = this._strPreButton;
            this.crystalButton_Next.Text = this._strNextButton;
            switch (_currentBalanceViewType)
            {
                case BalanceViewType.BalanceAdjustW:
                    this.uC_BalanceAdjustRGB.Visible = true;
                    // Hides Back on returning to the first step, as there is no earlier step to go
                    // to.
                    this.crystalButton_Back.Visible = false;
                    _currentBalanceViewType = BalanceViewType.BalanceAdjustRGB;
                    break;
                case BalanceViewType.BalanceAutoChat:
                    this.uC_BalanceAdjustW.Visible = true;
                    _currentBalanceViewType = BalanceViewType.BalanceAdjustW;
                    break;
                case BalanceViewType.BalanceAdjustResultView:
                    this.uC_BalanceChatBatch.Visible = true;
                    _currentBalanceViewType = BalanceViewType.BalanceAutoChat;
                    break;
            }
            this.RefreshFrmText();
        }

        /// <summary>
        /// The prompt appears only when the close did not come from the finish button. Choosing
        /// Cancel keeps the form open. Otherwise every step control is hidden and CloseViewFrm is
        /// called on each.
        /// </summary>
        private void Frm_BalanceBatch_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_isButtonClose && CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, this._strConfrmCloseFrm, "",
                    MessageBoxButtons.OKCancel, MessageBoxIconType.Warning) == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            this.uC_BalanceAdjustW.Visible = false;
            this.uC_BalanceChatBatch.Visible = false;
            this.uC_BalanceAdjustResultView.Visible = false;
            this.uC_BalanceAdjustRGB.Visible = false;
            this.uC_BalanceAdjustW.CloseViewFrm();
            this.uC_BalanceChatBatch.CloseViewFrm();
            this.uC_BalanceAdjustResultView.CloseViewFrm();
            this.uC_BalanceAdjustRGB.CloseViewFrm();
        }

        #region 调节字体、语言包
        /// <summary>
        /// 调节字体
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {

            // Always reports success. The font is applied to this form's controls by FontAdjuster.
            FontAdjuster.UpdateCtrlFont(this, windowFont);

            return true;
        }

        /// <summary>
        /// 更新语言包
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // 加载语言包
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            // 加载字符定义
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_BalanceBatch_String", out this._infoTable);
            // Each string is replaced only when the table exists and holds the lowercased field
            // name as a key, for example "_strokbutton". Otherwise the built-in default text is
            // kept.
            if (this._infoTable != null && this._infoTable.Contains("_strPreButton".ToLower()))
            {
                this._strPreButton = (string)this._infoTable["_strPreButton".ToLower()];
            }
            if (this._infoTable != null && this._infoTable.Contains("_strNextButton".ToLower()))
            {
                this._strNextButton = (string)this._infoTable["_strNextButton".ToLower()];
            }
            if (this._infoTable != null && this._infoTable.Contains("_strOkButton".ToLower()))
            {
                this._strOkButton = (string)this._infoTable["_strOkButton".ToLower()];
            }
            if (this._infoTable != null && this._infoTable.Contains("_strConfrmCloseFrm".ToLower()))
            {
                this._strConfrmCloseFrm = (string)this._infoTable["_strConfrmCloseFrm".ToLower()];
            }
            if (this._infoTable != null && this._infoTable.Contains("_strBalance".ToLower()))
            {
                this._strBalance = (string)this._infoTable["_strBalance".ToLower()];
            }
            if (this._infoTable != null && this._infoTable.Contains("_strBalanceRGB".ToLower()))
            {
                this._strBalanceRGB = (string)this._infoTable["_strBalanceRGB".ToLower()];
            }
            if (this._infoTable != null && this._infoTable.Contains("_strBalanceW".ToLower()))
            {
                this._strBalanceW = (string)this._infoTable["_strBalanceW".ToLower()];
            }
            if (this._infoTable != null && this._infoTable.Contains("_strBalanceAuto".ToLower()))
            {
                this._strBalanceAuto = (string)this._infoTable["_strBalanceAuto".ToLower()];
            }
            if (this._infoTable != null && this._infoTable.Contains("_strBalanceResult".ToLower()))
            {
                this._strBalanceResult = (string)this._infoTable["_strBalanceResult".ToLower()];
            }

            // Each step control reloads its own language text after this form's strings are
            // updated.
            uC_BalanceAdjustW.UpLoadLan();
            uC_BalanceChatBatch.UpLoadLan();
            uC_BalanceAdjustResultView.UpLoadLan();
            uC_BalanceAdjustRGB.UpLoadLan();

            // 按钮文本
            this.crystalButton_Back.Text = this._strPreButton;
            this.crystalButton_Next.Text = this._strNextButton;
            // The labels were just reset to the back and next text, so the finish label is put
            // back if the wizard is already on its last step.
            if (this._currentBalanceViewType == BalanceViewType.BalanceAdjustResultView)
            {
                this.crystalButton_Next.Text = this._strOkButton;
            }
            return true;
        }
        #endregion 调节字体、语言包
    }
}
