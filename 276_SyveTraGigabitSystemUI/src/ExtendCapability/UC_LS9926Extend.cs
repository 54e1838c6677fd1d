/*
 * Windows Forms user control that edits the LS9926 parameter set of a scan board. Setting
 * ScanBdProp passes the board's LS9926Data into the calculator's ls9926Data through CopyTo.
 * ApplyData then reads the twelve RGB jump text boxes into that calculator, refreshes its
 * compensation and initialisation, and passes its data back into the board through CopyTo in the
 * reverse direction. ScanBdProp therefore has to be assigned before ApplyData, because ApplyData
 * writes into the stored board property. ShowProcessForm and CloseProcessForm manage one reusable
 * progress dialog, and a call from a worker thread is forwarded to the control's own thread
 * through Invoke.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LS9926Caculater;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_LS9926Extend : UC_ChipExtendBase
    {

        #region 私有变量

        /// <summary>
        /// Board whose LS9926Data the ScanBdProp setter loads into the calculator and ApplyData
        /// later overwrites with the calculator's data.
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        private ILCTServerBaseProxy _serverProxy;

        private string _selectedPortName;

        private bool _textValueIsChanged;
        private bool _isChangeValue; // 表示对话框中的值是否已经改变
        private bool _isIntial;//此参数用于初始化9926的结构体

        /// <summary> 语言字符串表 </summary>
        private Hashtable _hsTable;

        public ScanBoardProperty ScanBdProp
        {
            get
            {
                return _scanBdProp;
            }
            set
            {
                _scanBdProp = value;
                // Passes the new board's LS9926Data into the calculator's ls9926Data, so the
                // calculator starts from the values of the board just assigned. Assigning another
                // board replaces them again. This works only because _ls9926Secial is created by
                // its field initializer, before any property can be set.
                _scanBdProp.LS9926Data.CopyTo(_ls9926Secial.ls9926Data);
            }
        }

        /// <summary>
        /// ServerProxy and SelectedPortName store and return exactly what they are given, with no
        /// validation and no change notification.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            set
            {
                _serverProxy = value;
            }
        }

        public string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            set
            {
                _selectedPortName = value;
            }
        }

        #endregion

        private int BANKLIMIT = 5;

        /// <summary>
        /// Created by the field initializer, so it exists before the constructor body runs and
        /// before any ScanBdProp assignment. It is public, so outside code reaches the same
        /// calculator instance that ApplyData updates and copies back.
        /// </summary>
        public LS9926SpecialParamterCaculate _ls9926Secial = new LS9926SpecialParamterCaculate();

        /// <summary>
        /// Single progress dialog shared by ShowProcessForm and CloseProcessForm; repeated shows
        /// reuse this window until it is disposed.
        /// </summary>
        Form_ProcessingEx _processForm;
        /// <summary>
        /// Shows the progress dialog modally. On the UI thread ShowDialog blocks until the dialog
        /// is closed, for example by CloseProcessForm. From another thread the call goes through
        /// Invoke, which is synchronous, so the worker thread waits as well until the dialog
        /// closes.
        /// </summary>
        private void ShowProcessForm(string msg, bool isShowCancel)
        {
            if (!InvokeRequired)
            {
                // A form shown with ShowDialog is hidden rather than disposed when it closes, so
                // the same instance can be shown again. A new one is built only when none exists
                // yet or the old one was disposed.
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }
                // Both settings must come before ShowDialog, because ShowDialog does not return
                // until the dialog has closed.
                _processForm.IsShowCancelButton = isShowCancel;
                _processForm.ProcessText = msg;
                _processForm.ShowDialog();
            }
            else
            {
                // The delegate wraps this same method. Invoke re-enters it on the UI thread, where
                // InvokeRequired is false and the first branch runs.
                ShowProcessFormDele a = new ShowProcessFormDele(ShowProcessForm);
                this.Invoke(a, new object[] { msg, isShowCancel });
            }
        }
        /// <summary>
        /// Closes the dialog only if one exists and is not disposed; with no dialog open the call
        /// does nothing. When it is marshalled from a worker thread, the modal loop of the open
        /// dialog processes the close, and the pending ShowProcessForm call then returns.
        /// </summary>
        private void CloseProcessForm()
        {
            if (!InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                }
            }
            else
            {
                CloseProcessFormDele a = new CloseProcessFormDele(CloseProcessForm);
                this.Invoke(a);
            }
        }
        public UC_LS9926Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更新控件显示
        /// </summary>
        public void ApplyData()
        {
            try
            {
                // All twelve jump boxes are parsed before any FixedJump call. One bad box
                // therefore leaves every channel's jump values unchanged, rather than updating
                // only some colours.
                SetRGBJump();
            }
            catch (FormatException)
            {
                // Jump text that is empty or not a number keeps the previous jump values.
            }
            // Compensation is refreshed from the calculator's own stored CompensateValue, not from
            // textBox_Conpensate. Text typed in that box does not enter this step.
            _ls9926Secial.UpdateConpensate(_ls9926Secial.ls9926Data.CompensateValue);
            // Runs on every ApplyData, including when the jump parsing above failed.
            _ls9926Secial.Initailize(true);
            // Last step: the calculator's data, after the jump, compensation and initialisation
            // steps, is passed back into the board through CopyTo. _scanBdProp must already be set
            // through ScanBdProp.
            _ls9926Secial.ls9926Data.CopyTo(_scanBdProp.LS9926Data);
        }
        /// <summary>
        /// Nine display strings, and their order fixes each entry's index from 0 to 8. Inserting or
        /// reordering entries shifts every later index.
        /// </summary>
        private string[] _eliminateModle = new string[] {"增强", "关闭", "默认", "减弱", "最弱", "模式2", "模式4", "模式5", "模式6" };

        /// <summary>
        /// Seven display strings. Index 0 is the "other" entry, indices 1 to 5 are presets 0 to 4,
        /// and index 6 is the custom entry. Preset n therefore sits at index n + 1, e.g. preset 3
        /// at index 4.
        /// </summary>
        private string[] _bankPreset = new string[] {"其他","预设0", "预设1", "预设2", "预设3", "预设4", "自定义" };

        /// <summary>
        /// Stores a reference to the shared Hashtable, not a copy. Later changes made inside that
        /// same table show through _hsTable, but if HsLangTable is replaced by another table,
        /// _hsTable keeps the old one until this runs again.
        /// </summary>
        private void UpdateLanguage()
        {
            Hashtable hsTable = Form_LEDScreenConfig.HsLangTable;
            _hsTable = hsTable;
        }

        /// <summary>
        ///  设置跳变数字
        /// </summary>
        private void SetRGBJump()
        {
            double _firSelectRedO = Convert.ToDouble(textBox_redJumpOne.Text);
            double _firSelectRedT = Convert.ToDouble(textBox_redJumpTwo.Text);
            double _firSelectRedTh = Convert.ToDouble(textBox_redJumpThree.Text);
            double _firSelectRedF = Convert.ToDouble(textBox_redJumpFour.Text);

            double _firSelectGreenO = Convert.ToDouble(textBox_greenJumpOne.Text);
            double _firSelectGreenT = Convert.ToDouble(textBox_greenJumpTwo.Text);
            double _firSelectGreenTh = Convert.ToDouble(textBox_greenJumpThree.Text);
            double _firSelectGreenF = Convert.ToDouble(textBox_greenJumpFour.Text);

            double _firSelectBlueO = Convert.ToDouble(textBox_blueJumpOne.Text);
            double _firSelectBlueT = Convert.ToDouble(textBox_blueJumpTwo.Text);
            double _firSelectBlueTh = Convert.ToDouble(textBox_blueJumpThree.Text);
            double _firSelectBlueF = Convert.ToDouble(textBox_blueJumpFour.Text);

            // Indices 0, 1 and 2 go with the red, green and blue box groups. Each call passes the
            // second, third and fourth jump values first and the first value last. For example,
            // red boxes holding 1, 2, 3 and 4 give FixedJump(0, 2, 3, 4, 1).
            _ls9926Secial.FixedJump(0, _firSelectRedT, _firSelectRedTh, _firSelectRedF, _firSelectRedO);
            _ls9926Secial.FixedJump(1, _firSelectGreenT, _firSelectGreenTh, _firSelectGreenF, _firSelectGreenO);
            _ls9926Secial.FixedJump(2, _firSelectBlueT, _firSelectBlueTh, _firSelectBlueF, _firSelectBlueO);
        }

        /// <summary>
        /// Container and control fields of the designer layout. Of these, the shown logic reads
        /// only the twelve jump text boxes.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.TabPage tabPage_Extend;
        private System.Windows.Forms.GroupBox groupBox_AnotherShadow;
        private System.Windows.Forms.Label label_ColUpDriveLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveOne;
        private System.Windows.Forms.Label label_ColUpDrive;
        private System.Windows.Forms.Label label_ShadowThreeArange;
        private System.Windows.Forms.NumericUpDown numericUpDown_shadow;
        private System.Windows.Forms.Label label_shadowArange;
        private System.Windows.Forms.Label label_shadow;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label_ShadowThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlTwo;
        private System.Windows.Forms.Label label_ColEliminateUpPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlOne;
        private System.Windows.Forms.Label label_ModePinControl;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColEliminateUpPointOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColEliminateUpPointTwo;
        private System.Windows.Forms.Label label_CourrentThresholdVoltageLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColEliminateUpPointThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageThree;
        private System.Windows.Forms.Label label_ColEliminateUpPointLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageTwo;
        private System.Windows.Forms.Label label_CourrentThresholdVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageOne;
        private System.Windows.Forms.GroupBox groupBox_AnotherConfig;
        private System.Windows.Forms.Label label_Frequence;
        private System.Windows.Forms.TextBox textBox_Frame;
        private System.Windows.Forms.Label label_Frame;
        private System.Windows.Forms.Label label_3dRange;
        private System.Windows.Forms.CheckBox checkBox_IsNewPcbVersion;
        private System.Windows.Forms.Label label_PrePullParameterArange;
        private System.Windows.Forms.NumericUpDown numericUpDown_3DParam;
        private System.Windows.Forms.Label label_3DParam;
        private Nova.Control.CrystalButton crystalButton_Conpensate;
        private System.Windows.Forms.Label label_ErrorBegin;
        private System.Windows.Forms.Label label_PrePullParameter;
        private Nova.Control.CrystalButton crystalButton_LoadTestData;
        private System.Windows.Forms.CheckBox checkBox_32Port9929;
        private System.Windows.Forms.TextBox textBox_Conpensate;
        private System.Windows.Forms.CheckBox checkBox_PassThrough;
        private System.Windows.Forms.Label label_ErrorStartValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_GreenDataPhase;
        private System.Windows.Forms.CheckBox checkBox_RowJiangPing;
        private System.Windows.Forms.NumericUpDown numericUpDownVal2;
        private System.Windows.Forms.Label label_ConpenSation;
        private System.Windows.Forms.NumericUpDown numericUpDown_ErrorBegin;
        private System.Windows.Forms.Label label_RedDataPhaseLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RedDataPhase;
        private System.Windows.Forms.Label label_GreenDataPhase;
        private System.Windows.Forms.NumericUpDown numericUpDown_FixValue;
        private System.Windows.Forms.Label label_FixValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_ROScale;
        private System.Windows.Forms.Label label_ROScale;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_DutyCycle;
        private System.Windows.Forms.NumericUpDown numericUpDownVal1;
        private System.Windows.Forms.Label label_DutyCycle;
        private System.Windows.Forms.Label label_Duty;
        private System.Windows.Forms.NumericUpDown numericUpDownVal0;
        private System.Windows.Forms.GroupBox groupBox_RowConfig;
        private Nova.Control.CrystalButton crystalButton_LineClockPhaseDefual;
        private System.Windows.Forms.NumericUpDown numericUpDown_TotalNumber;
        private System.Windows.Forms.Label label_TotalNumber;
        private System.Windows.Forms.Label label_LineOutPutDalayLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineOutPutDalay;
        private System.Windows.Forms.Label label_LineOutPutDalay;
        private System.Windows.Forms.Label label_LineDutyCycleLimit;
        private System.Windows.Forms.Label label_LineDutyCycle;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_LineDutyCycle;
        private System.Windows.Forms.Label label_LineClockPhaseLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineClockPhase;
        private System.Windows.Forms.Label label_LineClockPhase;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label_RowMergeModeLimit;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowMergeMode;
        private System.Windows.Forms.Label label_9929R1;
        private System.Windows.Forms.Label label_RowMergeMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScanFour;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartColorFour;
        private System.Windows.Forms.Label label_StartScanLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScanThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScanTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScanOne;
        private System.Windows.Forms.Label label_StartScan;
        private System.Windows.Forms.Label label_StartColorLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartColorThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartColorTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartColorOne;
        private System.Windows.Forms.Label label_StartColor;
        private System.Windows.Forms.Label label__RowDownClampLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownClampThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownClampTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownClampOne;
        private System.Windows.Forms.Label label_RowDownClamp;
        private System.Windows.Forms.Label label__RowDownVoltagePointLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownVoltagePointThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownVoltagePointTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownVoltagePointOne;
        private System.Windows.Forms.Label label_RowDownVoltagePoint;
        private System.Windows.Forms.TabPage tabPage_Common;
        private System.Windows.Forms.GroupBox groupBox_GrayScale;
        private Nova.Control.CrystalButton crystalButton_DefaultGamma;
        private System.Windows.Forms.Label label_HighGrayCompsention;
        private System.Windows.Forms.Label label_contrast;
        private System.Windows.Forms.Label label_LowGrayCompsention;
        private System.Windows.Forms.TextBox textBox_contrast;
        private System.Windows.Forms.Label label_LowGrayOffsetCompsention;
        /// <summary>
        /// Despite its textBox prefix, this field is a NumericUpDown, so its setting lives in a
        /// numeric Value rather than in Text.
        /// </summary>
        private System.Windows.Forms.NumericUpDown textBox_GammaStep;
        private System.Windows.Forms.Label label_minPulse;
        private System.Windows.Forms.Label label_GammaStep;
        private System.Windows.Forms.Label label_MaxGama;
        private System.Windows.Forms.TextBox textBox_minPulse;
        private System.Windows.Forms.TextBox textBox_MaxGama;
        private System.Windows.Forms.Label label_minPulseL;
        private System.Windows.Forms.Label label_minGama;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineBlue;
        private System.Windows.Forms.TextBox textBox_minGama;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineGreen;
        private System.Windows.Forms.Label label_FirstLineRedL;
        private System.Windows.Forms.ComboBox comboBox_GraySelect;
        private System.Windows.Forms.Label label_GrayIndex;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineRed;
        /// <summary>
        /// textBox_redJumpOne through textBox_blueJumpFour are declared in mixed order here and are
        /// the twelve inputs SetRGBJump parses. All twelve must hold numbers for any jump value to
        /// be applied.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_redJumpOne;
        private System.Windows.Forms.Label label_FirstLine;
        private System.Windows.Forms.TextBox textBox_redJumpTwo;
        private System.Windows.Forms.TextBox textBox_greenJumpFour;
        private System.Windows.Forms.TextBox textBox_greenJumpOne;
        private System.Windows.Forms.TextBox textBox_blueJumpTwo;
        private System.Windows.Forms.TextBox textBox_redJumpThree;
        private System.Windows.Forms.TextBox textBox_greenJumpThree;
        private System.Windows.Forms.TextBox textBox_blueJumpFour;
        private System.Windows.Forms.TextBox textBox_blueJumpOne;
        private System.Windows.Forms.TextBox textBox_redJumpFour;
        private System.Windows.Forms.TextBox textBox_greenJumpTwo;
        private System.Windows.Forms.TextBox textBox_blueJumpThree;
        private System.Windows.Forms.GroupBox groupBox_Set;
        private System.Windows.Forms.ComboBox comboBox_LeakageTotal;
        private System.Windows.Forms.Label label_LeakageTotal;
        private System.Windows.Forms.Label label_RowEliminateModeThreeLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowEliminateModeThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowEliminateModeTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowEliminateModeOne;
        private System.Windows.Forms.Label label_RowEliminateMode;
        private System.Windows.Forms.Label label_RowEliminateVoltageLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowEliminateVoltageB;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowEliminateVoltageG;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowEliminateVoltageR;
        private System.Windows.Forms.Label label_RowEliminateVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_EliminateModle;
        private System.Windows.Forms.Label label_EliminateModle;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_BankPreset;
        private System.Windows.Forms.Label label_BankPreset;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineShadow;
        private System.Windows.Forms.Label label_LineShadowLimit;
        private System.Windows.Forms.Label label_ColUpVoltate;
        private System.Windows.Forms.Label label_LineShadowTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineCharge;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpVoltateOne;
        private System.Windows.Forms.Label label_LineCharge9929;
        private System.Windows.Forms.Label label_LineChargeval;
        private System.Windows.Forms.Label label__ColUpVoltateLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpVoltateThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpVoltateTwo;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        /// <summary>
        /// Each colour's gain uses a FloatNumberTextbox plus a separate HScrollBar declared below,
        /// along with a caption label and a unit label.
        /// </summary>
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.TabControl tabControl_Extend;
        private System.Windows.Forms.ComboBox comboBox_RGBSort;
        private System.Windows.Forms.Label label_RGBSort;
        /// <summary>
        /// The range and limit labels are separate Label fields from the captions they accompany,
        /// so range text can be set independently of the caption text.
        /// </summary>
        private System.Windows.Forms.Label label_HighGrayRange;
        private System.Windows.Forms.Label label_LowGrayRange;
        private System.Windows.Forms.Label label_lowGrayOffsetCompsentionRange;
    }
}
