/*
 * Runs a four-step wizard for balance adjustment. The steps are RGB adjust, white adjust, chat
 * batch (titled as balance matching) and result view, each a user control stacked in panel_Main.
 * _currentBalanceViewType records the step, and the Next and Back handlers hide every control,
 * show the neighbouring one, reset the button texts and rebuild the title through RefreshFrmText.
 * A close started by Next on the last step sets _isButtonClose so FormClosing skips the
 * confirmation prompt; any other close asks first and can be cancelled. Once closing goes ahead,
 * every step control gets CloseViewFrm.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.IO.Port;

using ColorFormula.RGBtoLab;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.Common;
using Nova.Correct;
using Nova.Resource.Language;
using Nova.Drawing;
using Nova.Equipment.Protocol.TGProtocol;


namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_BalanceBatch : Form, ILCTFunctionForm
    {
        protected string _currentBatchName = null;
        /// <summary>
        /// The setter pushes the name into all four step controls, so it must only be set after
        /// InitializeComponent has created them, which the constructor does.
        /// </summary>
        public string CurrentBatchName
        {
            get { return _currentBatchName; }
            set
            {
                _currentBatchName = value;
                uC_BalanceAdjustRGB.CurrentBatchName = _currentBatchName;
                uC_BalanceAdjustW.CurrentBatchName = _currentBatchName;
                uC_BalanceChatBatch.CurrentBatchName = _currentBatchName;
                uC_BalanceAdjustResultView.CurrentBatchName = _currentBatchName;
            }
        }
        /// <summary>
        /// Starts at the RGB step, matching what the Load handler shows, and is moved only by the
        /// Next and Back handlers.
        /// </summary>
        private BalanceViewType _currentBalanceViewType = BalanceViewType.BalanceAdjustRGB;
        /// <summary>
        /// These are the Chinese defaults; UpdateLanguage replaces each one only when the loaded
        /// string table holds its key.
        /// </summary>
        private string _strPreButton = "上一步";
        private string _strNextButton = "下一步";
        private string _strOkButton = "完成";
        private string _strConfrmCloseFrm = "关闭将会撤销当前调节结果，确认要关闭均衡调节吗？";
        private string _strBalance = "均衡调节";
        private string _strBalanceRGB = "红绿蓝";
        private string _strBalanceW = "白";
        private string _strBalanceAuto = "均衡匹配";
        private string _strBalanceResult = "均衡效果查看";
        /// <summary>
        /// Set only just before the final Next closes the form, so FormClosing can tell that close
        /// apart from the title-bar close.
        /// </summary>
        private bool _isButtonClose = false;

        /// <summary>
        /// Filled by UpdateLanguage from the "Frm_BalanceBatch_String" section; its keys are the
        /// lower-cased field names, for example "_strokbutton".
        /// </summary>
        private Hashtable _infoTable = null;

        public Frm_BalanceBatch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning true makes the form appear without taking focus from the active window.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Resets the view to the RGB step. The Back button stays hidden, as the designer left it,
        /// because there is no earlier step.
        /// </summary>
        private void Frm_BalanceBatch_Load(object sender, EventArgs e)
        {
            uC_BalanceAdjustW.Visible = false;
            uC_BalanceChatBatch.Visible = false;
            uC_BalanceAdjustResultView.Visible = false;

            uC_BalanceAdjustRGB.Visible = true;
            this.Text = _strBalance + " - " + _strBalanceRGB;
        }

        /// <summary>
        /// Appends one suffix per visible step control in a fixed order. With only the white
        /// control visible, the title becomes "均衡调节 - 白"; with none visible, it is just the base
        /// text.
        /// </summary>
        private void RefreshFrmText()
        {
            string str = _strBalance;
            if (uC_BalanceAdjustRGB.Visible == true)
            {
                str = str + " - " + _strBalanceRGB;
            }
            if (uC_BalanceAdjustW.Visible == true)
            {
                str = str + " - " + _strBalanceW;
            }
            if (uC_BalanceChatBatch.Visible == true)
            {
                str = str + " - " + _strBalanceAuto;
            }
            if (uC_BalanceAdjustResultView.Visible == true)
            {
                str = str + " - " + _strBalanceResult;
            }
            this.Text = str;
        }

        /// <summary>
        /// First lets the current step's control act. Only the RGB step can block moving on: when
        /// its NextStep returns false, the view stays put. The W and auto-chat steps call nothing
        /// here.
        /// </summary>
        private void crystalButton_Next_Click(object sender, EventArgs e)
        {
            switch (_currentBalanceViewType)
            {
                case BalanceViewType.BalanceAdjustRGB:
                    if (uC_BalanceAdjustRGB.NextStep() == false)
                    {
                        return;
                    }
                    break;

                case BalanceViewType.BalanceAdjustW:
                    break;
                case BalanceViewType.BalanceAutoChat:
                    break;
                case BalanceViewType.BalanceAdjustResultView:
                    uC_BalanceAdjustResultView.NextStep();
                    break;
            }
            // 隐藏全部界面
            uC_BalanceAdjustRGB.Visible = false;
            uC_BalanceAdjustW.Visible = false;
            uC_BalanceChatBatch.Visible = false;
            uC_BalanceAdjustResultView.Visible = false;
            // Both button texts return to their defaults on every move; only the result step
            // switches Next to the OK text below.
            this.crystalButton_Back.Text = _strPreButton;
            this.crystalButton_Next.Text = _strNextButton;

            switch (_currentBalanceViewType)
            {
                case BalanceViewType.BalanceAdjustRGB:
                    uC_BalanceAdjustW.Visible = true;
                    // Back becomes visible on leaving the RGB step and is hidden again only when
                    // Back returns there.
                    this.crystalButton_Back.Visible = true;
                    _currentBalanceViewType = BalanceViewType.BalanceAdjustW;
                    break;
                case BalanceViewType.BalanceAdjustW:
                    uC_BalanceChatBatch.Visible = true;
                    _currentBalanceViewType = BalanceViewType.BalanceAutoChat;
                    break;
                case BalanceViewType.BalanceAutoChat:
                    uC_BalanceAdjustResultView.Visible = true;
                    _currentBalanceViewType = BalanceViewType.BalanceAdjustResultView;
                    this.crystalButton_Next.Text = _strOkButton;
                    break;
                // Next on the result step finishes the wizard. _isButtonClose has to be set before
                // Close(), because Close raises FormClosing at once and that handler reads the
                // flag to skip the prompt.
                case BalanceViewType.BalanceAdjustResultView:
                    uC_BalanceAdjustResultView.Visible = true;
                    this.crystalButton_Next.Text = _strOkButton;
                    _currentBalanceViewType = BalanceViewType.BalanceAdjustResultView;
                    _isButtonClose = true;
                    DialogResult = DialogResult.OK;
                    Close();                    
                    break;
            }

            // This still runs after the final Close() above, on a form that is already closing.
            RefreshFrmText();
        }

        /// <summary>
        /// Only the chat batch control is told to undo its step before the switch; the other
        /// controls are simply hidden and shown.
        /// </summary>
        private void crystalButton_Back_Click(object sender, EventArgs e)
        {   
            if (uC_BalanceChatBatch.Visible == true)
            {
                uC_BalanceChatBatch.PreviousStep();
            }
            
            // 隐藏全部界面
            uC_BalanceAdjustRGB.Visible = false;
            uC_BalanceAdjustW.Visible = false;
            uC_BalanceChatBatch.Visible = false;
            uC_BalanceAdjustResultView.Visible = false;
            this.crystalButton_Back.Text = _strPreButton;
            this.crystalButton_Next.Text = _strNextButton;

            // There is no RGB case, since Back is hidden on that step.
            switch (_currentBalanceViewType)
            {
                case BalanceViewType.BalanceAdjustW:
                    uC_BalanceAdjustRGB.Visible = true;
                    this.crystalButton_Back.Visible = false;
                    _currentBalanceViewType = BalanceViewType.BalanceAdjustRGB;
                    break;
                case BalanceViewType.BalanceAutoChat:
                    uC_BalanceAdjustW.Visible = true;
                    _currentBalanceViewType = BalanceViewType.BalanceAdjustW;
                    break;
                case BalanceViewType.BalanceAdjustResultView:
                    uC_BalanceChatBatch.Visible = true;
                    _currentBalanceViewType = BalanceViewType.BalanceAutoChat;
                    break;
            }
            RefreshFrmText();
        }

        /// <summary>
        /// A close that did not come from the final Next button asks for confirmation first. Cancel
        /// sets e.Cancel and returns before any cleanup, so the current step stays visible and
        /// intact. Otherwise all step controls are hidden and each one's CloseViewFrm is called.
        /// </summary>
        private void Frm_BalanceBatch_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_isButtonClose == true)
            {
                
            }
            else
            {
                // The message box is shown topmost with the parent form as owner, so it stays
                // above the other windows while it waits for the answer.
                if (CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, _strConfrmCloseFrm, "", MessageBoxButtons.OKCancel,
                    Nova.Windows.Forms.MessageBoxIconType.WARNING) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            uC_BalanceAdjustW.Visible = false;
            uC_BalanceChatBatch.Visible = false;
            uC_BalanceAdjustResultView.Visible = false;
            uC_BalanceAdjustRGB.Visible = false;

            uC_BalanceAdjustW.CloseViewFrm();
            uC_BalanceChatBatch.CloseViewFrm();
            uC_BalanceAdjustResultView.CloseViewFrm();
            uC_BalanceAdjustRGB.CloseViewFrm();

        }

        #region ILCTFunctionForm 成员

        /// <summary>
        /// Applies the font to this form and its child controls through FontAdjuster, and always
        /// reports success.
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            FontAdjuster.UpdateCtrlFont(this, windowFont);
            return true;
        }

        /// <summary>
        /// First translates the controls, then loads the string table. Each field is overwritten
        /// only when its lower-cased key is present, so missing keys keep the previous text. If the
        /// table comes back null, every string keeps its current value.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_BalanceBatch_String", out _infoTable);

            if (_infoTable != null && _infoTable.Contains("_strPreButton".ToLower()) == true)
            {
                _strPreButton = (string)_infoTable["_strPreButton".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("_strNextButton".ToLower()) == true)
            {
                _strNextButton = (string)_infoTable["_strNextButton".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("_strOkButton".ToLower()) == true)
            {
                _strOkButton = (string)_infoTable["_strOkButton".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("_strConfrmCloseFrm".ToLower()) == true)
            {
                _strConfrmCloseFrm = (string)_infoTable["_strConfrmCloseFrm".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("_strBalance".ToLower()) == true)
            {
                _strBalance = (string)_infoTable["_strBalance".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("_strBalanceRGB".ToLower()) == true)
            {
                _strBalanceRGB = (string)_infoTable["_strBalanceRGB".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("_strBalanceW".ToLower()) == true)
            {
                _strBalanceW = (string)_infoTable["_strBalanceW".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("_strBalanceAuto".ToLower()) == true)
            {
                _strBalanceAuto = (string)_infoTable["_strBalanceAuto".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("_strBalanceResult".ToLower()) == true)
            {
                _strBalanceResult = (string)_infoTable["_strBalanceResult".ToLower()];
            }

            // Each step control then reloads its own texts. The button captions are reapplied
            // afterwards, and on the result step Next keeps the OK text so a language change does
            // not turn it back into "next".
            uC_BalanceAdjustW.UpLoadLan();
            uC_BalanceChatBatch.UpLoadLan();
            uC_BalanceAdjustResultView.UpLoadLan();
            uC_BalanceAdjustRGB.UpLoadLan();
            this.crystalButton_Back.Text = _strPreButton;
            this.crystalButton_Next.Text = _strNextButton;
            if (_currentBalanceViewType == BalanceViewType.BalanceAdjustResultView)
            {
                this.crystalButton_Next.Text = _strOkButton;
            }
            return true;
        }

        #endregion

    }
}
