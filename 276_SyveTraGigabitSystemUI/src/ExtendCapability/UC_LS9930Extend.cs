/*
 * A WinForms user control for editing LS9930 scan-board parameters, with all edits staged in a
 * separate calculator object. Setting ScanBdProp copies the board's LS9930Data into the
 * calculator's working copy. ApplyData pushes the twelve RGB jump text boxes into the calculator,
 * re-applies the low-power flag, runs the calculation, and copies the result back into the board's
 * data. ScanBdProp must therefore be set before ApplyData runs. A pair of helpers shows and closes
 * a reusable modal progress dialog, marshalling to the UI thread when they are called from another
 * thread.
 */
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    using Nova.Control;
    using SyveTra.CorrectionProtocol;
    using SyveTra.GigabitSystem;
    using SyveTra.GigabitSystem.Assistant;
    using SyveTra.GigabitSystem.CommonInfoAccessor;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.DataClass;
    using SyveTra.GigabitSystem.LEDConfigAccessor;
    using SyveTra.GigabitSystem.LS9930Caculater;
    using SyveTra.GigabitSystem.UI;
    using SyveTra.Message.Client;
    using Nova.Windows.Forms;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// LS9930扩展功能(LS9929)
    /// </summary>
    public partial class UC_LS9930Extend : UC_ChipExtendBase
    {
        #region 私有变量
        private int BANKLIMIT = 5;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        private string[] _eliminateModle = { "增强", "关闭", "默认", "减弱", "最弱", "模式2", "模式4", "模式5", "模式6" };
        /// <summary>
        /// LS9930 Bank Preset
        /// </summary>
        private string[] _bankPreset = { "其他", "预设0", "预设1", "预设2", "预设3", "预设4", "自定义" };


        /// <summary>
        /// 服务器代理
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// 各种计算
        /// </summary>
        public LS9930SpecialParamterCaculate _ls9930Secial = new LS9930SpecialParamterCaculate();

        /// <summary>
        /// 选择端口名
        /// </summary>
        private string _selectedPortName;

        /// <summary>
        /// 用于判断是否改变值并且结束后焦点不在设置控件上
        /// </summary>
        private bool _textValueIsChanged;
        /// <summary>
        /// 改变
        /// </summary>
        private bool _isChangeValue;
        /// <summary>
        /// 显示界面时有效
        /// </summary>
        private bool _isIntial;
        /// <summary>
        /// 语言类
        /// </summary>
        private Hashtable _hsTable;


        /// <summary>
        /// Progress dialog that is kept between calls: ShowProcessForm creates it lazily and
        /// recreates it only once it is disposed, and CloseProcessForm ends it.
        /// </summary>
        private Form_ProcessingEx _processForm;

        #endregion 私有变量


        #region 公有属性
        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            // The setter does more than store the value: the board's data also becomes the
            // calculator's starting state.
            set
            {
                // Only the reference is kept, so ApplyData later writes straight into the
                // LS9930Data of the object the caller passed in.
                _scanBdProp = value;
                // Copies from the board into the calculator, not the other way round, so edits
                // made through _ls9930Secial leave the board's data unchanged until ApplyData
                // copies back; a null value throws here on the member access.
                _scanBdProp.LS9930Data.CopyTo(_ls9930Secial.ls9930Data);
            }

            // Returns the same instance that was set, which is also the one ApplyData updates.
            get { return _scanBdProp; }
        }

        /// <summary>
        /// 服务器代理
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            set { _serverProxy = value; }
            get { return _serverProxy; }
        }

        /// <summary>
        /// 选择端口名
        /// </summary>
        public string SelectedPortName
        {
            set
            {
                _selectedPortName = value;
            }
            get
            {
                return _selectedPortName;
            }
        }

        #endregion 公有属性

        #region 组件设计器生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The jump text boxes come four per colour (One to Four for red, green and blue), and
        /// SetRGBJump reads every one of them as a number.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_blueJumpOne;
        private System.Windows.Forms.TextBox textBox_greenJumpOne;
        private System.Windows.Forms.TextBox textBox_redJumpOne;
        private System.Windows.Forms.Label label_ConpenSation;
        private System.Windows.Forms.TextBox textBox_Conpensate;
        private System.Windows.Forms.Label label_ConpensateLimit;
        private System.Windows.Forms.TextBox textBox_minPulse;
        private System.Windows.Forms.Label label_minPulse;
        private System.Windows.Forms.Label label_LineShadowLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineShadow;
        private System.Windows.Forms.Label label_LineShadowTime;
        private System.Windows.Forms.Label label_LineCharge9930;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineCharge;
        private System.Windows.Forms.Label label_LineChargeval;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowThree;
        private System.Windows.Forms.Label label_ShadowThree;
        private System.Windows.Forms.Label label_EliminateModle;
        private ComboBoxWithTooltip comboBoxWithTooltip_EliminateModle;
        private CheckBox checkBox_32Port9929;
        private NumericUpDown numericUpDown_FirstLineBlue;
        private Label label_FirstLineRedL;
        private NumericUpDown numericUpDown_FirstLineRed;
        private Label label_FirstLine;
        private NumericUpDown numericUpDown_FirstLineGreen;
        private Label label_minPulseL;
        private GroupBox groupBox_Gain;
        private Label label_BGainUnit;
        private Label label_GGainUnit;
        private Label label_RGainUnit;
        private FloatNumberTextbox floatNumberTextbox_BlueGain;
        private FloatNumberTextbox floatNumberTextbox_GreenGain;
        private FloatNumberTextbox floatNumberTextbox_RedGain;
        private Label label_BGain;
        private Label label_GGain;
        private Label label_RGain;
        private HScrollBar hScrollBar_BGain;
        private HScrollBar hScrollBar_GGain;
        private HScrollBar hScrollBar_RGain;
        private CrystalButton crystalButton_LoadTestData;
        private NumericUpDown numericUpDown_FixValue;
        private Label label_FixValue;
        private NumericUpDown numericUpDown_ROScale;
        private Label label_ROScale;
        private GroupBox groupBox_RowConfig;
        private NumericUpDown numericUpDown_RowEliminateModeThree;
        private NumericUpDown numericUpDown_RowEliminateModeTwo;
        private NumericUpDown numericUpDown_RowEliminateModeOne;
        private Label label_RowEliminateMode;
        private Label label_RowEliminateModeThreeLimit;
        private Label label__RowDownVoltagePointLimit;
        private NumericUpDown numericUpDown_RowDownVoltagePointThree;
        private NumericUpDown numericUpDown_RowDownVoltagePointTwo;
        private NumericUpDown numericUpDown_RowDownVoltagePointOne;
        private Label label_RowDownVoltagePoint;
        private Label label__RowDownClampLimit;
        private NumericUpDown numericUpDown_RowDownClampThree;
        private NumericUpDown numericUpDown_RowDownClampTwo;
        private NumericUpDown numericUpDown_RowDownClampOne;
        private Label label_RowDownClamp;
        private NumericUpDown numericUpDown_StartScanFour;
        private NumericUpDown numericUpDown_StartColorFour;
        private Label label_StartScanLimit;
        private NumericUpDown numericUpDown_StartScanThree;
        private NumericUpDown numericUpDown_StartScanTwo;
        private NumericUpDown numericUpDown_StartScanOne;
        private Label label_StartScan;
        private Label label_StartColorLimit;
        private NumericUpDown numericUpDown_StartColorThree;
        private NumericUpDown numericUpDown_StartColorTwo;
        private NumericUpDown numericUpDown_StartColorOne;
        private Label label_StartColor;
        private GroupBox groupBox_Set;
        private Label label15;
        private NumericUpDown numericUpDown_ModePinControlThree;
        private NumericUpDown numericUpDown_ModePinControlTwo;
        private NumericUpDown numericUpDown_ModePinControlOne;
        private Label label_ModePinControl;
        private Label label_ColUpDriveLimit;
        private NumericUpDown numericUpDown_ColUpDriveThree;
        private NumericUpDown numericUpDown_ColUpDriveTwo;
        private NumericUpDown numericUpDown_ColUpDriveOne;
        private Label label_ColUpDrive;
        private Label label_CourrentThresholdVoltageLimit;
        private NumericUpDown numericUpDown_CourrentThresholdVoltageThree;
        private NumericUpDown numericUpDown_CourrentThresholdVoltageTwo;
        private NumericUpDown numericUpDown_CourrentThresholdVoltageOne;
        private Label label_CourrentThresholdVoltage;
        private Label label__ColUpVoltateLimit;
        private NumericUpDown numericUpDown_ColUpVoltateThree;
        private NumericUpDown numericUpDown_ColUpVoltateTwo;
        private NumericUpDown numericUpDown_ColUpVoltateOne;
        private Label label_ColUpVoltate;
        private Label label_ColEliminateUpPointLimit;
        private NumericUpDown numericUpDown_ColEliminateUpPointThree;
        private NumericUpDown numericUpDown_ColEliminateUpPointTwo;
        private NumericUpDown numericUpDown_ColEliminateUpPointOne;
        private Label label_ColEliminateUpPoint;
        private CheckBox checkBox_PassThrough;
        private TextBox textBox_redJumpTwo;
        private TextBox textBox_redJumpFour;
        private TextBox textBox_greenJumpTwo;
        private TextBox textBox_greenJumpFour;
        private TextBox textBox_blueJumpTwo;
        private TextBox textBox_blueJumpFour;
        private ComboBoxWithTooltip comboBoxWithTooltip_DutyCycle;
        private Label label_Duty;
        private Label label_RowMergeModeLimit;
        private NumericUpDown numericUpDown_RowMergeMode;
        private Label label_RowMergeMode;
        private ComboBoxWithTooltip comboBoxWithTooltip_BankPreset;
        private Label label_BankPreset;
        private Label label_RowEliminateVoltageLimit;
        private NumericUpDown numericUpDown_RowEliminateVoltageB;
        private NumericUpDown numericUpDown_RowEliminateVoltageG;
        private NumericUpDown numericUpDown_RowEliminateVoltageR;
        private Label label_RowEliminateVoltage;
        private CheckBox checkBox_backMode;
        private Label label_LineClockPhaseLimit;
        private NumericUpDown numericUpDown_LineClockPhase;
        private Label label_LineClockPhase;
        private Label label_LineDutyCycle;
        private ComboBoxWithTooltip comboBoxWithTooltip_LineDutyCycle;
        private Label label_LineDutyCycleLimit;
        private Label label_LineOutPutDalayLimit;
        private NumericUpDown numericUpDown_LineOutPutDalay;
        private Label label_LineOutPutDalay;
        private NumericUpDown numericUpDown_TotalNumber;
        private Label label_TotalNumber;
        private Label label_RedDataPhaseLimit;
        private NumericUpDown numericUpDown_RedDataPhase;
        private Label label_GreenDataPhase;
        private NumericUpDown numericUpDown_GreenDataPhase;
        private CheckBox checkBox_RowJiangPing;
        private CrystalButton crystalButton_Conpensate;
        private CrystalButton crystalButton_LineClockPhaseDefual;
        private NumericUpDown numericUpDown_shadow;
        private Label label_shadow;
        private NumericUpDown numericUpDown_ErrorBegin;
        private NumericUpDown numericUpDownVal2;
        private NumericUpDown numericUpDownVal1;
        private NumericUpDown numericUpDownVal0;
        private CheckBox checkBox_LowPower;
        private TabControl tabControl__Extend;
        private TabPage tabPage_Common;
        private TabPage tabPage_Extend;
        private GroupBox groupBox_GrayScale;
        private GroupBox groupBox_AnotherConfig;
        private GroupBox groupBox_AnotherShadow;
        private CrystalButton crystalButton_DefaultGamma;
        private Label label_contrast;
        private TextBox textBox_contrast;
        /// <summary>
        /// Despite the text box prefix, this gamma step field is a NumericUpDown.
        /// </summary>
        private NumericUpDown textBox_GammaStep;
        private Label label_GammaStep;
        private Label label_MaxGama;
        private TextBox textBox_MaxGama;
        private Label label_minGama;
        private TextBox textBox_minGama;
        private TextBox textBox_Frame;
        private Label label_Frame;
        private Label label_LowGrayOffsetCompsention;
        private Label label_LowGrayCompsention;
        private Label label_HighGrayCompsention;
        private TextBox textBox_redJumpThree;
        private TextBox textBox_blueJumpThree;
        private TextBox textBox_greenJumpThree;
        private Label label_Frequence;
        private Label label_DutyCycle;
        private Label label_PrePullParameter;
        private Label label_ErrorStartValue;
        private Label label_ShadowThreeArange;
        private ComboBox comboBox_GraySelect;
        private Label label_GrayIndex;
        private ComboBox comboBox_LeakageTotal;
        private Label label_LeakageTotal;
        private CrystalButton crystalButton_SewndData;
        private Label label_shadowArange;
        private Label label_3dRange;
        private NumericUpDown numericUpDown_3DParam;
        private Label label_3DParam;
        private Label label_lowGrayOffsetCompsentionRange;
        private Label label_LowGrayRange;
        private Label label_HighGrayRange;
        private Label label_ErrorBegin;
        private Label label_PrePullParameterRange;
        /// <summary>
        /// show
        /// </summary>
        /// <param name="msg">文本</param>
        /// <param name="isShowCancel">显示取消按钮</param>
        private void ShowProcessForm(string msg, bool isShowCancel)
        {
            // On the UI thread the dialog is configured and shown directly; on any other thread
            // the call is re-dispatched through Invoke and re-enters this branch.
            if (!InvokeRequired)
            {
                // A dialog shown with ShowDialog is not disposed by Close, so the same instance is
                // normally reused; a new one is made only after an explicit dispose or on the
                // first call.
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }
                // Both properties are set again on every call, so a reused dialog never keeps the
                // previous message or cancel-button setting.
                _processForm.IsShowCancelButton = isShowCancel;
                _processForm.ProcessText = msg;
                // ShowDialog runs a nested message loop and returns only once the dialog closes,
                // so this method blocks until CloseProcessForm or the user ends it.
                _processForm.ShowDialog();
                return;
            }
            // Control.Invoke waits for the delegate to finish, so a worker thread that calls this
            // stays blocked for as long as the dialog is open, and closing has to be triggered
            // elsewhere.
            ShowProcessFormDele del = new ShowProcessFormDele(ShowProcessForm);
            Invoke(del, new object[] {msg, isShowCancel});
        }

        /// <summary>
        /// Mirrors ShowProcessForm: on the UI thread it closes the dialog, and from another thread
        /// it marshals itself over with Invoke.
        /// </summary>
        private void CloseProcessForm()
        {
            if (!InvokeRequired)
            {
                // If the dialog was never created or is already disposed, the call does nothing;
                // otherwise Close ends the ShowDialog loop and lets the pending ShowProcessForm
                // call return.
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                    return;
                }
            }
            else
            {
                // Invoke runs this same method on the UI thread, where InvokeRequired is false,
                // and waits for it to finish.
                CloseProcessFormDele del = new CloseProcessFormDele(CloseProcessForm);
                Invoke(del);
            }
        }


        #endregion 组件设计器生成的代码

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_LS9930Extend()
        {
            // Builds the designer controls declared above; no field such as textBox_redJumpOne can
            // be read before this has run.
            InitializeComponent();
        }
        #endregion


        #region 私有方法
        /// <summary>
        /// 应用数据
        /// </summary>
        public void ApplyData()
        {
            // The steps run in a fixed order: jumps are loaded first so that the calculation sees
            // them, and the result is copied to the board last so that the board only ever
            // receives computed data. If SetRGBJump throws on bad text, none of the later steps
            // run and the board keeps its earlier data.
            SetRGBJump();

            // Feeds the calculator's own current IsLowPower flag back into UpdateLowPower,
            // re-applying the present setting before the calculation rather than changing it.
            _ls9930Secial.UpdateLowPower( _ls9930Secial.ls9930Data.IsLowPower);
            //计算
            _ls9930Secial.Initailize(true);

            // Copy-back direction: calculator to board. It dereferences _scanBdProp, so the
            // ScanBdProp setter must already have run.
            _ls9930Secial.ls9930Data.CopyTo(_scanBdProp.LS9930Data);
        }

        /// <summary>
        /// Stores a reference to the shared language table from Form_LEDScreenConfig in _hsTable;
        /// none of the code here reads _hsTable afterwards.
        /// </summary>
        private void UpdateLanguage()
        {
            Hashtable hsTable = Form_LEDScreenConfig.HsLangTable;
            _hsTable = hsTable;
        }

        private void SetRGBJump()
        {
            double g0 = Convert.ToDouble(textBox_redJumpOne.Text);
            double g1 = Convert.ToDouble(textBox_redJumpTwo.Text);
            double g2 = Convert.ToDouble(textBox_redJumpThree.Text);
            double g3 = Convert.ToDouble(textBox_redJumpFour.Text);
            double g1_0 = Convert.ToDouble(textBox_greenJumpOne.Text);
            double g1_1 = Convert.ToDouble(textBox_greenJumpTwo.Text);
            double g1_2 = Convert.ToDouble(textBox_greenJumpThree.Text);
            double g1_3 = Convert.ToDouble(textBox_greenJumpFour.Text);
            double g2_0 = Convert.ToDouble(textBox_blueJumpOne.Text);
            double g2_1 = Convert.ToDouble(textBox_blueJumpTwo.Text);
            double g2_2 = Convert.ToDouble(textBox_blueJumpThree.Text);
            double g2_3 = Convert.ToDouble(textBox_blueJumpFour.Text);
            // Channel 0 gets the red boxes, 1 green and 2 blue, and the box named One goes in the
            // last argument position. For example, red boxes reading 1, 2, 3 and 4 produce
            // FixedJump(0, 2, 3, 4, 1).
            _ls9930Secial.FixedJump(0, g1, g2, g3, g0);
            _ls9930Secial.FixedJump(1, g1_1, g1_2, g1_3, g1_0);
            _ls9930Secial.FixedJump(2, g2_1, g2_2, g2_3, g2_0);
        }
        #endregion

    }
}
