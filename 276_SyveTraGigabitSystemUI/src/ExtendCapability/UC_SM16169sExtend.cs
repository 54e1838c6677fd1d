/*
 * Edits and sends extended chip settings for a scan board: per-colour register options, current
 * gain, a gamma curve and a failure-LED elimination mode. The constructor works on a clone of the
 * board's chip property, and both tabs read and write that one object: the ordinary tab through
 * typed controls, the senior tab through raw hexadecimal register bytes. The Send button collects
 * the visible tab, builds register masks with ChipSM16169sRegistorConfig, and issues several
 * broadcast writes plus a gamma file write through the server proxy. The SetConfig button starts a
 * chain of writes in which each completion callback picks the next request from the tag of the one
 * that finished. Callbacks that arrive off the UI thread are marshalled back with Invoke before
 * they touch any control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using System.Threading;
using Nova.Windows.Forms;
using System.IO;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Equipment.Protocol;
using SyveTra.GigabitSystem.ChipCommon;
using SyveTra.GigabitSystem.DataClass;
using Nova.Control.Button;
using Lx.CSharp.Common;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// The caller supplies the board property, the proxy and the port name. GetExtendProperty is
    /// how the edited settings come back out.
    /// </summary>
    public class UC_SM16169sExtend : UserControl
    {  
        #region 字段

        /// <summary>
        /// Proxy used for every write. SendErrorPoint returns early when this is null while a port
        /// name is set.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// Port name passed to each TGProtocolParser request and to the bad-point helper.
        /// </summary>
        private string _selectedPortName;
        private Chip16169sRGBExtendProperty _extendProperty;
     
        /// <summary>
        /// Supplies scan type, sub-fields, grey depth and the gamma tables. It also holds the
        /// IsStarSwipPoint flag that the bad-point chain reads and writes.
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        /// <summary>
        /// Always 512 bytes here. Load copies the board's red table into it, the gamma buttons
        /// replace it, and SendExtendData writes it to a temporary file before sending.
        /// </summary>
        private byte[] _gammaTable = new byte[512];
        /// <summary>
        /// Gamma button currently drawn grooved. It stays null until some button is highlighted,
        /// and a cancelled custom-gamma dialog restores its highlight.
        /// </summary>
        private PopButton _popButton;     
      
        /// <summary>
        /// Gets the board, proxy and port in the constructor, and is then driven by the failure-LED
        /// checkbox.
        /// </summary>
        private BadPointEnToHW _badPointEnToHW = new BadPointEnToHW();

        #endregion

        #region 属性
        /// <summary>
        /// Preset last chosen, A to D. The custom dialog receives it, and InitialPopButton
        /// overwrites it only when a preset file matches.
        /// </summary>
        private DefaultGammaType _gammaType = DefaultGammaType.Default;
        /// <summary>
        /// The setter only stores the value. It changes neither the button highlight nor the gamma
        /// table.
        /// </summary>
        public DefaultGammaType GammaType
        {
            get { return _gammaType; }
            set { _gammaType = value; }
        }
        #endregion

        #region 构造
        /// <summary>
        /// Order matters here. The gain-level combo must be filled before InitialOrdinaryUI selects
        /// an index in it, and the scan settings must be copied into all three colours before
        /// either tab is filled. The cast throws InvalidCastException if the board's chip property
        /// is not a Chip16169sRGBExtendProperty.
        /// </summary>
        public UC_SM16169sExtend(ScanBoardProperty scanBdProp, ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            InitializeComponent();
            InitialComboBoxGainLevel();

            _scanBdProp = scanBdProp;

            // Edits go to the object returned by Clone(), not to _scanBdProp.ChipPropey itself.
            _extendProperty = (Chip16169sRGBExtendProperty)_scanBdProp.ChipPropey.Clone();

            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;

            _badPointEnToHW.ScanBdProp = _scanBdProp;
            _badPointEnToHW.ServerProxy = _serverProxy;
            _badPointEnToHW.SelectedPortName = _selectedPortName;

            // Red takes the board's scan settings, and green and blue copy red so all three stay
            // equal. SubFields is narrowed to a byte, which keeps its low 8 bits.
            _extendProperty.RedProperty.ScanType = scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.RedProperty.SubFields = (byte)scanBdProp.SubFields;
            _extendProperty.RedProperty.GrayDepth = scanBdProp.GrayDepth;

            _extendProperty.GreenProperty.ScanType =_extendProperty.RedProperty.ScanType;
            _extendProperty.GreenProperty.SubFields = _extendProperty.RedProperty.SubFields;
            _extendProperty.GreenProperty.GrayDepth = _extendProperty.RedProperty.GrayDepth;

            _extendProperty.BlueProperty.ScanType = _extendProperty.RedProperty.ScanType;
            _extendProperty.BlueProperty.SubFields = _extendProperty.RedProperty.SubFields;
            _extendProperty.BlueProperty.GrayDepth = _extendProperty.RedProperty.GrayDepth;
            //扩展功能UI赋初值
            InitialOrdinaryUI(_extendProperty);
            // The senior tab is filled as well, so both tabs start from the same values.
            InitialSeniorUI(_extendProperty);
        }
        /// <summary>
        /// Stored values are multiples of 16: index i holds i*16, so "50%" holds 32.
        /// InitialOrdinaryUI reverses this by dividing by 16. Index 2 stays selected when no stored
        /// level matches.
        /// </summary>
        private void InitialComboBoxGainLevel()
        {
            List<ComboBoxDataSet> gainLevelDataSet = new List<ComboBoxDataSet>() 
            { 
                                          new ComboBoxDataSet("12.5%",0*16), 
                                          new ComboBoxDataSet("25%",1*16), 
                                          new ComboBoxDataSet("50%",2*16), 
                                          new ComboBoxDataSet("100%",3*16) 
            };
            comboBox_FailureLEDEliminationGainLevel.DisplayMember = "Name";
            comboBox_FailureLEDEliminationGainLevel.ValueMember = "Data";
            comboBox_FailureLEDEliminationGainLevel.DataSource = gainLevelDataSet;
            comboBox_FailureLEDEliminationGainLevel.SelectedIndex =2;
        }
        /// <summary>
        /// Only the visible tab is read, so the hidden tab's controls are not consulted. The scan
        /// settings are then copied again from _scanBdProp, replacing whatever the tab wrote.
        /// </summary>
        public Chip16169sRGBExtendProperty GetExtendProperty()
        {
           
            if (tabControl.SelectedIndex == 0)
            {
                GetOrdinaryUI(_extendProperty);
            }
            else
            {
                GetSeniorUI(_extendProperty);
            }
            //负责同步扫描信息
            _extendProperty.RedProperty.ScanType = _scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.GreenProperty.ScanType = _extendProperty.RedProperty.ScanType;
            _extendProperty.BlueProperty.ScanType = _extendProperty.RedProperty.ScanType;
            _extendProperty.RedProperty.SubFields = (byte)_scanBdProp.SubFields;
            _extendProperty.GreenProperty.SubFields = _extendProperty.RedProperty.SubFields;
            _extendProperty.BlueProperty.SubFields = _extendProperty.RedProperty.SubFields;
            _extendProperty.RedProperty.GrayDepth = _scanBdProp.GrayDepth;
            _extendProperty.GreenProperty.GrayDepth = _extendProperty.RedProperty.GrayDepth;
            _extendProperty.BlueProperty.GrayDepth = _extendProperty.RedProperty.GrayDepth;
           
            return _extendProperty;
        }
        #endregion 

        #region 私有方法
        /// <summary>
        /// Values outside the bar's range are ignored, and the bar keeps its current position (57
        /// from the designer). The gain bars span 0..63, so gain bytes 64..255 move no bar.
        /// </summary>
        private void SethScrollBarValue(HScrollBar hScrollBar ,byte value)
        {
            if (value >= hScrollBar.Minimum && value <=hScrollBar.Maximum)
            {
                hScrollBar.Value =value;
            }
        }
        /// <summary>
        /// Skips out-of-range values rather than letting NumericUpDown.Value throw
        /// ArgumentOutOfRangeException. The control keeps its previous value.
        /// </summary>
        private void SetNumericUpDownValue(NumericUpDown numericUpDown,byte value)
        {
            if (value >= numericUpDown.Minimum && value <= numericUpDown.Maximum)
            {
                numericUpDown.Value = value;
            }

        }
        /// <summary>
        /// Fills the ordinary tab from the property. Gain text is computed from the property bytes,
        /// not from the bars, so a gain outside the bar range still shows a percentage while its
        /// bar stays where it was.
        /// </summary>
        private void InitialOrdinaryUI(Chip16169sRGBExtendProperty extendProperty)
        {
            SetNumericUpDownValue(numericUpDown_redShadowVoltage, extendProperty.RedProperty.ShadowVoltage);
            SetNumericUpDownValue(numericUpDown_greenShadowVoltage, extendProperty.GreenProperty.ShadowVoltage);
            SetNumericUpDownValue(numericUpDown_blueShadowVoltage, extendProperty.BlueProperty.ShadowVoltage);
            SetNumericUpDownValue(numericUpDown_redLowGayCompensation, extendProperty.RedProperty.LowGayCompensation);
            SetNumericUpDownValue(numericUpDown_greenLowGayCompensation, extendProperty.GreenProperty.LowGayCompensation);
            SetNumericUpDownValue(numericUpDown_blueLowGayCompensation, extendProperty.BlueProperty.LowGayCompensation);
            checkBox_RedLowGayCompensationEnhance.Checked = extendProperty.RedProperty.LowGayCompensationEnhance;
            checkBox_GreenLowGayCompensationEnhance.Checked = extendProperty.GreenProperty.LowGayCompensationEnhance;
            checkBox_BlueLowGayCompensationEnhance.Checked = extendProperty.BlueProperty.LowGayCompensationEnhance;
            checkBox_RedGrayHorizontalStripesEliminateLow.Checked = extendProperty.RedProperty.GrayHorizontalStripesEliminateLow;
            checkBox_GreenGrayHorizontalStripesEliminateLow.Checked = extendProperty.GreenProperty.GrayHorizontalStripesEliminateLow;
            checkBox_BlueGrayHorizontalStripesEliminateLow.Checked = extendProperty.BlueProperty.GrayHorizontalStripesEliminateLow;
            SethScrollBarValue(hScrollBar_RGain, extendProperty.RedProperty.Gain);
            SethScrollBarValue(hScrollBar_GGain, extendProperty.GreenProperty.Gain);
            SethScrollBarValue(hScrollBar_BGain, extendProperty.BlueProperty.Gain);
            floatNumberTextbox_RedGain.Text = GetGainProportion(extendProperty.RedProperty.Gain);
            floatNumberTextbox_GreenGain.Text = GetGainProportion(extendProperty.GreenProperty.Gain);
            floatNumberTextbox_BlueGain.Text = GetGainProportion(extendProperty.BlueProperty.Gain);
            //开路检测等级
            numericUpDown_ROpenTestGrade.Value = extendProperty.RedProperty.OpenTestGrade;
            // These three grades are assigned directly rather than through SetNumericUpDownValue.
            // A grade outside the designer range 1..8 therefore throws
            // ArgumentOutOfRangeException.
            numericUpDown_GOpenTestGrade.Value = extendProperty.GreenProperty.OpenTestGrade;
            numericUpDown_BOpenTestGrade.Value = extendProperty.BlueProperty.OpenTestGrade;
            //坏点控制
            checkBox_FailureLEDElimination.Checked = extendProperty.RedProperty.FailureLEDElimination;

            // The checkbox and the combo show only the red channel's values. Integer division maps
            // the stored level back to a combo index: 48/16 = 3 (100%) and 40/16 = 2. A result
            // above 3, such as 80/16 = 5, leaves the selection unchanged.
            int currentRatingTypeValue = extendProperty.RedProperty.FailureLEDEliminationGainLevel / 16;
            if (currentRatingTypeValue >= 0 && currentRatingTypeValue <= 3)
            {
                comboBox_FailureLEDEliminationGainLevel.SelectedIndex = currentRatingTypeValue;
            }
        }
        /// <summary>
        /// Reverse of InitialOrdinaryUI: reads every ordinary-tab control into the property.
        /// Decimal values are cast to byte, and the designer ranges (0..7 and 1..8) keep them in
        /// bounds.
        /// </summary>
        private void GetOrdinaryUI(Chip16169sRGBExtendProperty extendProperty)
        {
            extendProperty.RedProperty.ShadowVoltage = (byte)numericUpDown_redShadowVoltage.Value;
            extendProperty.GreenProperty.ShadowVoltage = (byte)numericUpDown_greenShadowVoltage.Value;
            extendProperty.BlueProperty.ShadowVoltage = (byte)numericUpDown_blueShadowVoltage.Value;
            extendProperty.RedProperty.LowGayCompensation = (byte)numericUpDown_redLowGayCompensation.Value;
            extendProperty.GreenProperty.LowGayCompensation = (byte)numericUpDown_greenLowGayCompensation.Value;
            extendProperty.BlueProperty.LowGayCompensation = (byte)numericUpDown_blueLowGayCompensation.Value;
            extendProperty.RedProperty.LowGayCompensationEnhance = checkBox_RedLowGayCompensationEnhance.Checked;
            extendProperty.GreenProperty.LowGayCompensationEnhance = checkBox_GreenLowGayCompensationEnhance.Checked;
            extendProperty.BlueProperty.LowGayCompensationEnhance = checkBox_BlueLowGayCompensationEnhance.Checked;
            extendProperty.RedProperty.GrayHorizontalStripesEliminateLow = checkBox_RedGrayHorizontalStripesEliminateLow.Checked;
            extendProperty.GreenProperty.GrayHorizontalStripesEliminateLow = checkBox_GreenGrayHorizontalStripesEliminateLow.Checked;
            extendProperty.BlueProperty.GrayHorizontalStripesEliminateLow = checkBox_BlueGrayHorizontalStripesEliminateLow.Checked;
            // Bar values 0..63 fit in a byte and are stored as raw gain codes. GetGainProportion
            // shows what a code means.
            extendProperty.RedProperty.Gain =(byte)(hScrollBar_RGain.Value);
            extendProperty.GreenProperty.Gain = (byte)(hScrollBar_GGain.Value);
            extendProperty.BlueProperty.Gain = (byte)(hScrollBar_BGain.Value);
            //开路检测等级
            extendProperty.RedProperty.OpenTestGrade = (byte)numericUpDown_ROpenTestGrade.Value;
            extendProperty.GreenProperty.OpenTestGrade = (byte)numericUpDown_GOpenTestGrade.Value;
            extendProperty.BlueProperty.OpenTestGrade = (byte)numericUpDown_BOpenTestGrade.Value;

            //坏点控制
            extendProperty.RedProperty.FailureLEDElimination = checkBox_FailureLEDElimination.Checked;
            // One checkbox and one combo control all colours, so green and blue copy red.
            extendProperty.GreenProperty.FailureLEDElimination = extendProperty.RedProperty.FailureLEDElimination;
            extendProperty.BlueProperty.FailureLEDElimination = extendProperty.RedProperty.FailureLEDElimination;

            // SelectedValue is the Data member (0, 16, 32 or 48), turned to text and parsed back
            // into a byte.
            extendProperty.RedProperty.FailureLEDEliminationGainLevel = byte.Parse(comboBox_FailureLEDEliminationGainLevel.SelectedValue.ToString());
            extendProperty.GreenProperty.FailureLEDEliminationGainLevel = extendProperty.RedProperty.FailureLEDEliminationGainLevel;
            extendProperty.BlueProperty.FailureLEDEliminationGainLevel = extendProperty.RedProperty.FailureLEDEliminationGainLevel;

        }
        /// <summary>
        /// GetRGBvRegValueConfigFirst and GetRGBvRegValueConfigSecond return pairs in low, high
        /// order per colour: [0]/[1] red, [2]/[3] green, [4]/[5] blue. Each byte is shown as two
        /// lowercase hex digits, so 0xEF becomes "ef".
        /// </summary>
        private void InitialSeniorUI(Chip16169sRGBExtendProperty extendProperty)
        {
            byte[] firstRegData = extendProperty.GetRGBvRegValueConfigFirst();
            textBox_redHighReg.Text = firstRegData[1].ToString("x2");
            textBox_redLowReg.Text = firstRegData[0].ToString("x2");
         
            textBox_greenHighReg.Text = firstRegData[3].ToString("x2");
            textBox_greenLowReg.Text = firstRegData[2].ToString("x2");

            textBox_blueHighReg.Text = firstRegData[5].ToString("x2");
            textBox_blueLowReg.Text = firstRegData[4].ToString("x2");

            byte[] secondRegData = extendProperty.GetRGBvRegValueConfigSecond();
            textBox_redHighReg2.Text = secondRegData[1].ToString("x2");
            textBox_redLowReg2.Text = secondRegData[0].ToString("x2");

            textBox_greenHighReg2.Text = secondRegData[3].ToString("x2");
            textBox_greenLowReg2.Text = secondRegData[2].ToString("x2");

            textBox_blueHighReg2.Text = secondRegData[5].ToString("x2");
            textBox_blueLowReg2.Text = secondRegData[4].ToString("x2");
        
        
        }
        /// <summary>
        /// Rebuilds the two 8-byte register arrays from the senior tab's hex boxes, in the low/high
        /// order InitialSeniorUI uses. Convert.ToByte with base 16 throws on text that is not a
        /// one-byte hex value. This method therefore relies on textBox_Validating having accepted
        /// each box.
        /// </summary>
        private void GetSeniorUI(Chip16169sRGBExtendProperty extendProperty)
        {
            byte[] firstRegData = new byte[8];
            byte[] secondRegData = new byte[8];

            firstRegData[0] = Convert.ToByte(textBox_redLowReg.Text, 16);
            firstRegData[1] = Convert.ToByte(textBox_redHighReg.Text, 16);

            firstRegData[2] = Convert.ToByte(textBox_greenLowReg.Text, 16);
            firstRegData[3] = Convert.ToByte(textBox_greenHighReg.Text, 16);

            firstRegData[4] = Convert.ToByte(textBox_blueLowReg.Text, 16);
            firstRegData[5] = Convert.ToByte(textBox_blueHighReg.Text, 16);

            // Bytes 6 and 7 have no text box. They take the red low/high pair from the first
            // group.
            firstRegData[6] = firstRegData[0];
            firstRegData[7] = firstRegData[1];

            secondRegData[0] = Convert.ToByte(textBox_redLowReg2.Text, 16);
            secondRegData[1] = Convert.ToByte(textBox_redHighReg2.Text, 16);

            secondRegData[2] = Convert.ToByte(textBox_greenLowReg2.Text, 16);
            secondRegData[3] = Convert.ToByte(textBox_greenHighReg2.Text, 16);

            secondRegData[4] = Convert.ToByte(textBox_blueLowReg2.Text, 16);
            secondRegData[5] = Convert.ToByte(textBox_blueHighReg2.Text, 16);

            // The second array's last pair is also taken from the first group's red bytes.
            secondRegData[6] = firstRegData[0];
            secondRegData[7] = firstRegData[1];

            extendProperty.SetRGBvRegValueConfigFirst(firstRegData);
            extendProperty.SetRGBvRegValueConfigSecond(secondRegData);
     
              
        
        }
        /// <summary>
        /// Makes the five gamma buttons act as one choice. All are raised, the chosen one is
        /// grooved, and that button is stored in _popButton.
        /// </summary>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Groove;
            _popButton = popButton;
        }
        /// <summary>
        /// Expects _extendProperty to be already refreshed from the visible tab. The two masks from
        /// ChipSM16169sRegistorConfig feed three sends: SendRegDataTo1B00 takes part of both,
        /// SetConfigRegister takes the first, and SetConfigRegisterWrite3 takes the second. The
        /// current _gammaTable is then written to a temporary file and sent by SetRedGammaTable at
        /// offset 0. All three protocol requests report to CompleteRequestSendExtendData.
        /// </summary>
        private void SendExtendData()
        {
            ChipSM16169sRegistorConfig chip16169sReg = new ChipSM16169sRegistorConfig(_scanBdProp.StandardLedModuleProp.ScanType, _scanBdProp.SubFields, _scanBdProp.GrayDepth, _extendProperty);

            byte[] mask;
            byte[] maskSecond;
            chip16169sReg.GetMask(out mask);
            chip16169sReg.GetMaskSecondReg(out maskSecond);

            // Both masks must be at least 11 bytes long, since 8 bytes are copied from offset 3 of
            // each.
            SendRegDataTo1B00(mask, maskSecond);

            //发送配置寄存器数据
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegister(_selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", false, mask, null,
                                                                   this.CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);

            request = TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                   SystemAddress.SCANBOARD_BROADCAST_ADDRESS,CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3",
                                                                   false, maskSecond, null,this.CompleteRequestSendExtendData);
             _serverProxy.SendRequestWriteData(request);

            //发送伽玛表            
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);

            // The request names the temporary file rather than carrying the bytes. That is why the
            // table is saved to disk just before this request is built.
            PackageRequestWriteFile request3 = TGProtocolParser.SetRedGammaTable(_selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRedGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0,null,
                                                                 this.CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteFile(request3);
            return;
        }
        /// <summary>
        /// Runs once for each of the three requests from SendExtendData. A success box appears only
        /// for the SetRedGammaTable tag, but every failed request shows its own error box. Off the
        /// UI thread, the handler calls itself again through Invoke, so the message boxes open on
        /// the parent form's thread.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired == false)
            {
                // A request counts as successful only when the ack code is 0 and both the
                // communication and package results are ok.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.RESULT_OK && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetRedGammaTable")
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _str_SendExtendDataSuccessd, "", MessageBoxButtons.OK, MessageBoxIconType.SUCCESSFUL);
                    }
 
                }
                else
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _str_SendExtendDataFault, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                }               
            }
            else
            {
                CompletePackageRequestEventHandler cprh = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(cprh, new object[] { sender, e });
            }
        }
        /// <summary>
        /// Returns false when the table is null or when creating the folder or writing throws.
        /// FileMode.Create replaces an existing file. If the stream was opened before a failure,
        /// the catch closes it.
        /// </summary>
        private bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            if (gammaTable == null)
            {
                return false;
            }

            FileStream file = null;
            try
            {
                // The folder part of the path is created first, so FileStream can open a file
                // whose folder does not exist yet.
                if (Directory.Exists(Path.GetDirectoryName(fileName)) == false)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                file = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                file.Write(gammaTable, 0, gammaTable.Length);
                file.Close();
                return true;
            }
            catch (Exception)
            {
                if (file != null)
                {
                    file.Close();
                }
            }

            return false;
        }
        /// <summary>
        /// Highlights the gamma button whose table matches the board's current red table. Presets
        /// are checked in A, B, C, D order, and the first match wins and sets _gammaType. The
        /// custom table is tried only if its file exists; a match there changes the highlight but
        /// not _gammaType. With no match, no button is grooved and _popButton keeps its value.
        /// </summary>
        private void InitialPopButton()
        {
            if(_scanBdProp != null)
            {
                byte[] compareTableA = GetFileGammaTable(GammaTableInfo.DefaultGAMMANAME);
                compareTableA = GetFileGammaTable(GammaTableInfo.AGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, compareTableA))
                {
                    _gammaType = DefaultGammaType.GammaA;
                    AllowSenderSingleRidge(popButton_AType);
                }
                else
                {
                    compareTableA = GetFileGammaTable(GammaTableInfo.BGAMMANAME);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, compareTableA))
                    {
                        _gammaType = DefaultGammaType.GammaB;
                        AllowSenderSingleRidge(popButton_BType);
                    }
                    else
                    {
                        compareTableA = GetFileGammaTable(GammaTableInfo.CGAMMANAME);
                        if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, compareTableA))
                        {
                            _gammaType = DefaultGammaType.GammaC;
                            AllowSenderSingleRidge(popButton_CType);
                        }
                        else
                        {
                            compareTableA = GetFileGammaTable(GammaTableInfo.DGAMMANAME);
                            if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, compareTableA))
                            {
                                _gammaType = DefaultGammaType.GammaD;
                                AllowSenderSingleRidge(popButton_DType);
                            }
                            else
                            {
                                // The preset files are loaded without an existence check. The
                                // custom table is skipped when its file is absent.
                                if (File.Exists(ConstValue.COMMONDATA_PATH + GammaTableInfo.CUSTOMGAMMANAME))
                                {
                                    compareTableA = GetFileGammaTable(GammaTableInfo.CUSTOMGAMMANAME);
                                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, compareTableA))
                                    {
                                        AllowSenderSingleRidge(popButton_ManuallySet);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Loads an int table from COMMONDATA_PATH plus the name and converts it to the byte form
        /// used for comparisons and sends.
        /// </summary>
        private byte[] GetFileGammaTable(string name)
        {
            return GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name));
        }
        /// <summary>
        /// Decodes a 6-bit gain code into a percentage. Bits 5 and 4 multiply by 4 and 2 when set,
        /// and by 1/4 and 1/2 when clear. Bits 3..0 add 1/2, 1/4, 1/8 and 1/16 to a base of 1. Code
        /// 57 (bits 5, 4, 3, 0) gives 100·1·1·1.5625 = "156.25", code 0 gives 100·0.25·0.5·1 =
        /// "12.50", and code 63 gives "193.75". Bits 6 and 7 are ignored.
        /// </summary>
        private string GetGainProportion(byte gain)
        {
            double gainValue = 0;
            double GTC0 = gain &0x01;
            double GTC1 = (gain & 0x02) >> 1;
            double GTC2 = (gain & 0x04) >> 2;
            double GTS2 = (gain & 0x08) >> 3;
            double GTS1 = (gain & 0x10) >> 4;
            double GTS0 = (gain & 0x20) >> 5;
            gainValue = 100.0 * Math.Pow(4, GTS0 - 1) * Math.Pow(2, GTS1 - 1) * (1.0 + GTS2 / 2.0 + GTC2 / 4.0 + GTC1 / 8.0 + GTC0 / 16.0);
            return gainValue.ToString("F2");
        }
        /// <summary>
        /// Shared Validating handler for all twelve register boxes. Text longer than two characters
        /// is rejected at once. Otherwise the text is parsed as hex and rewritten as two uppercase
        /// digits, so "a" becomes "0A". Setting e.Cancel keeps focus in the box until the value is
        /// corrected.
        /// </summary>
        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (textBox.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _str_InputDataFormat, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // Trim applies only to parsing. The length check above counts surrounding
                    // spaces, so " 1F" is already rejected there.
                    byte validateValue = Convert.ToByte(textBox.Text.Trim(), 16);
                    textBox.Text = validateValue.ToString("X2");
                }
                catch (Exception exx)
                {
                    exx.ToString();
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _str_InputDataFormat, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region 消息响应 

        /// <summary>
        /// Saves the visible tab into _extendProperty, then refills the other tab from it, so edits
        /// carry across the switch. The button text then names the mode a further click would
        /// switch to.
        /// </summary>
        private void crystalButton_AdvanceMode_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex == 0)
            {
                //更新_extendProperty
                GetOrdinaryUI(_extendProperty);
                //赋值高级界面UI
                InitialSeniorUI(_extendProperty);
                //切换界面
                tabControl.SelectedIndex = 1;
                crystalButton_AdvanceMode.Text = _str_OrdinaryMode;
                
            }
            else
            {
                //更新_extendProperty
                GetSeniorUI(_extendProperty);
                //赋值普通界面UI
                InitialOrdinaryUI(_extendProperty);
                //切换界面
                tabControl.SelectedIndex = 0;
                crystalButton_AdvanceMode.Text = _str_SeniorMode;            
            }
           
        }
        /// <summary>
        /// Scroll fires only for user moves; setting Value in code does not raise it. Syncing the
        /// other two bars therefore does not re-enter their handlers. With sync on, all three bars
        /// and texts take the same code.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            byte gainValue = (byte)hScrollBar_RGain.Value;
            //电流增益同步
            if (checkBox_GainSynchronous.Checked == true)
            {

                hScrollBar_GGain.Value = gainValue;
                hScrollBar_BGain.Value = gainValue;
                floatNumberTextbox_GreenGain.Text = GetGainProportion(gainValue);
                floatNumberTextbox_BlueGain.Text = GetGainProportion(gainValue);
            }
            floatNumberTextbox_RedGain.Text = GetGainProportion(gainValue);
        }
        /// <summary>
        /// Same as the red handler, with green as the source.
        /// </summary>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            byte gainValue = (byte)hScrollBar_GGain.Value;
            if (checkBox_GainSynchronous.Checked == true)
            {
             
                hScrollBar_RGain.Value = gainValue;
                hScrollBar_BGain.Value = gainValue;
                floatNumberTextbox_RedGain.Text = GetGainProportion(gainValue);
                floatNumberTextbox_BlueGain.Text = GetGainProportion(gainValue);
            }
            floatNumberTextbox_GreenGain.Text = GetGainProportion(gainValue);
        }
        /// <summary>
        /// Same as the red handler, with blue as the source.
        /// </summary>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            byte gainValue = (byte)hScrollBar_BGain.Value;
            if (checkBox_GainSynchronous.Checked == true)
            {
                hScrollBar_RGain.Value = gainValue;
                hScrollBar_GGain.Value = gainValue;
                floatNumberTextbox_RedGain.Text = GetGainProportion(gainValue);
                floatNumberTextbox_GreenGain.Text = GetGainProportion(gainValue);
        
            }
            floatNumberTextbox_BlueGain.Text = GetGainProportion(gainValue);
        }
        /// <summary>
        /// Loads preset A, stores it as _gammaTable and as the board's red table, highlights the
        /// button and records GammaA. Only the red table is set here; the green and blue tables
        /// change only through the custom dialog. Nothing reaches the hardware until Send is
        /// clicked.
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {           
            int[] Atable = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.AGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(Atable);
            _scanBdProp.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(popButton_AType);
            if (_scanBdProp != null)
            {
                _scanBdProp.GammaValue = 0xFF;
            }
            _gammaType = DefaultGammaType.GammaA;
        }
        /// <summary>
        /// Same steps as the A handler, with preset B.
        /// </summary>
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            int[] Btable = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.BGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(Btable);
            _scanBdProp.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(popButton_BType);
            if (_scanBdProp != null)
            {
                _scanBdProp.GammaValue = 0xFF;
            }
            _gammaType = DefaultGammaType.GammaB;
        }
        /// <summary>
        /// Same steps as the A handler, with preset C.
        /// </summary>
        private void popButton_CType_Click(object sender, EventArgs e)
        {

            int[] table = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.CGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(table);
            _scanBdProp.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(popButton_CType);
            if (_scanBdProp != null)
            {
                _scanBdProp.GammaValue = 0xFF;
            }
            _gammaType = DefaultGammaType.GammaC;
        }
        /// <summary>
        /// Same steps as the A handler, with preset D.
        /// </summary>
        private void popButton_DType_Click(object sender, EventArgs e)
        {
            int[] table = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(table);
            _scanBdProp.RedGammaTable = _gammaTable;
            AllowSenderSingleRidge(popButton_DType);
            if (_scanBdProp != null)
            {
                _scanBdProp.GammaValue = 0xFF;
            }
            _gammaType = DefaultGammaType.GammaD;
        }
        /// <summary>
        /// Opens the custom gamma dialog, seeded with the current table and preset. The preset is
        /// cast between the two DefaultGammaType enums by underlying value, so their members must
        /// keep matching numbers. On OK the returned table replaces _gammaTable and is copied into
        /// all three board tables. On cancel, the previously highlighted button is grooved again.
        /// </summary>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            using (NewChip.Frm_SetCustomGammaTable frmSetGamma = new NewChip.Frm_SetCustomGammaTable { GammaTable = _gammaTable })
            {
                frmSetGamma.StartPosition = FormStartPosition.CenterScreen;
                frmSetGamma.GammaType =(NewChip.DefaultGammaType)_gammaType;
                if (frmSetGamma.ShowDialog() == DialogResult.OK)
                {
                    _gammaTable = frmSetGamma.GammaTable;
                    _scanBdProp.RedGammaTable = _gammaTable;
                    AllowSenderSingleRidge(popButton_ManuallySet);
                    if (_scanBdProp != null)
                    {
                        // Each board table must hold at least as many bytes as the returned table,
                        // or Array.Copy throws.
                        Array.Copy(_gammaTable, _scanBdProp.RedGammaTable, _gammaTable.Length);
                        Array.Copy(_gammaTable, _scanBdProp.GreenGammaTable, _gammaTable.Length);
                        Array.Copy(_gammaTable, _scanBdProp.BlueGammaTable, _gammaTable.Length);
                        _scanBdProp.GammaValue = 0xFF;
                    }
                }
                else
                {
                    if (_popButton != null)
                    {
                        AllowSenderSingleRidge(_popButton);
                    }
                }

            }

        }
        /// <summary>
        /// Collects the visible tab into _extendProperty before SendExtendData builds masks from
        /// it.
        /// </summary>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            //更新_extendProperty
            if (tabControl.SelectedIndex == 0)  //普通模式
            {
                GetOrdinaryUI(_extendProperty);
            }
            else  //高级模式
            {
                GetSeniorUI(_extendProperty);
            }
            SendExtendData();    
        }
        /// <summary>
        /// Packs 8 bytes from offset 3 of each mask into one 16-byte block: reg1[3..10] go to
        /// data[0..7] and reg2[3..10] to data[8..15]. The block is written to address 0x1B000000
        /// with an empty tag.
        /// </summary>
        private void SendRegDataTo1B00(byte[] reg1,byte[] reg2)
        {
            byte[] data = new byte[16];
            Array.Copy(reg1, 3, data, 0, 8);
            Array.Copy(reg2,3, data, 8, 8);
            SendRegDataToScanBoard(0x1B000000, "", data);
        }
        /// <summary>
        /// Runs SendData through the framework's async command template, showing a wait form over
        /// the parent form. Arguments travel as a positional object array. The lambda turns the
        /// ResultData into a one-element array holding whether the reply was Success. SendData
        /// reads only indexes 2..4 and takes the proxy and port from fields.
        /// </summary>
        private void SendRegDataToScanBoard(int Addr, string Tag, byte[] Data)
        {
            List<Func<object[], Nova.Lct.Framework.Common.ResultData>> funcs = new List<Func<object[], Nova.Lct.Framework.Common.ResultData>>() { SendData };
            List<string> FuncDescription = new List<string>() { string.Empty };

            Nova.Lct.Framework.Global.Global.AsyncCommandTemplateMethod(new object[] { 
                funcs,//主体方法
                FuncDescription,//主体方法描述
                (Func<Nova.Lct.Framework.Common.ResultData, object[]>)((res) =>{return new object[] { res.ReplyPackageResult == Nova.Lct.Framework.Common.ReplyPackageResult.Success }; }),
                new object[] { _serverProxy, _selectedPortName, Addr, Tag, Data },
                ParentForm,
                false
            }, Nova.Lct.Framework.Common.AsyncCommandType.WithWaitForm);
        }
        /// <summary>
        /// The args layout is fixed by SendRegDataToScanBoard: [2] is the address, [3] the tag, [4]
        /// the data. Any send failure is reported as TimeOut.
        /// </summary>
        private Nova.Lct.Framework.Common.ResultData SendData(object[] args)
        {
            int addr = (int)args[2];
            string tag = (string)args[3];
            byte[] data = (byte[])args[4];
            // Uses the same broadcast sender, port and scan-board indexes as the protocol requests
            // elsewhere in this control.
            if (false == CommonMarsTransportOperate.CommonSendCommand(_serverProxy, _selectedPortName, DeviceTypes.SCANBOARD, new ScanBoardPosition()
            {
                SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            }, addr, tag, data))
            {
                return new Nova.Lct.Framework.Common.ResultData()
                {
                    ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.TimeOut,
                    ResultMsg = tag + Nova.Lct.Framework.Common.ReplyPackageResult.TimeOut.ToString()
                };
            }
            return new Nova.Lct.Framework.Common.ResultData()
            {
                ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.Success,
                ResultMsg = "SendData  " + tag + " success: " + Nova.Lct.Framework.Common.ReplyPackageResult.Success.ToString()
            };
        }
        /// <summary>
        /// Runs after the constructor. Language strings load first so the mode button text can come
        /// from them. _gammaTable is filled from the board's red table, so a send made without
        /// choosing a preset resends the current curve. Array.Copy takes 512 bytes, so that table
        /// must be at least that long.
        /// </summary>
        private void UC_SM16169sExtend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Array.Copy(_scanBdProp.RedGammaTable, 0, _gammaTable, 0, _gammaTable.Length);
            InitialPopButton();
            crystalButton_AdvanceMode.Text = _str_SeniorMode;
           
        }
        /// <summary>
        /// Replaces each prompt with its translation from Form_LEDScreenConfig.HsLangTable. A key
        /// that is not found leaves the built-in default from the fields below.
        /// </summary>
        private void UpdateLanguage()
        {
            string langStr = "";
            System.Collections.Hashtable langTable = Form_LEDScreenConfig.HsLangTable;
            if ( CustomTransform.GetLanguageString("SendExtendDataSuccessd", langTable, out langStr) )
            {
                _str_SendExtendDataSuccessd = langStr;
            }
            if ( CustomTransform.GetLanguageString("SendExtendDataFault", langTable, out langStr) )
            {
                _str_SendExtendDataFault = langStr;
            }
            if ( CustomTransform.GetLanguageString("InputDataFormat", langTable, out langStr) )
            {
                _str_InputDataFormat = langStr;
            }
            if ( CustomTransform.GetLanguageString("OrdinaryMode", langTable, out langStr) )
            {
                _str_OrdinaryMode = langStr;
            }
            if ( CustomTransform.GetLanguageString("SeniorSMode", langTable, out langStr) )
            {
                _str_SeniorMode = langStr;
            }
            if (CustomTransform.GetLanguageString("SetFunSuccessed", langTable, out langStr))
            {
                _str_SetFunSuccessed = langStr;
            }
            if (CustomTransform.GetLanguageString("SetDataSuccessd", langTable, out langStr))
            {
                _str_SetDataSuccessd = langStr;
            }
            if (CustomTransform.GetLanguageString("SetDataFault", langTable, out langStr))
            {
                _str_SetDataFault = langStr;
            }
        }
       
        /// <summary>
        /// Default prompt texts, used when UpdateLanguage finds no translation. They cover send
        /// results, input validation, the mode button and the bad-point results.
        /// </summary>
        string _str_SendExtendDataSuccessd = "发送成功！";
        string _str_SendExtendDataFault = "发送失败！";
        string _str_InputDataFormat = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
        string _str_OrdinaryMode = "普通模式";
        string _str_SeniorMode = "高级模式";
        string _str_SetFunSuccessed = "取消去除坏点功能成功！";
        string _str_SetDataSuccessd = "去除成功！";
        string _str_SetDataFault = "去除失败！";
        /// <summary>
        /// Starts the failure-LED chain. The button is disabled here, and CompleteRequestDealing
        /// enables it again each time it handles a completion on the UI thread. IsStarSwipPoint is
        /// set from the checkbox, and the visible tab is saved into _extendProperty so later masks
        /// use current values.
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // label_Prompt is visible only while the elimination checkbox is checked.
            label_Prompt.Visible = checkBox_FailureLEDElimination.Checked;
            _scanBdProp.IsStarSwipPoint = checkBox_FailureLEDElimination.Checked;
            crystalButton_SetConfig.Enabled = false;
            //更新_extendProperty
            if (tabControl.SelectedIndex == 0)  //普通模式
            {
                GetOrdinaryUI(_extendProperty);
            }
            else  //高级模式
            {
                GetSeniorUI(_extendProperty);
            }

            SendErrorPoint();
        }

        /// <summary>
        /// When checked, this first writes an initial register configuration built from the default
        /// register values, and starts the sweep writes only if that write succeeds. When
        /// unchecked, it goes straight to the first sweep write with 0x00. CompleteRequestDealing
        /// runs every step after that.
        /// </summary>
        private void SendErrorPoint()
        {
            if ((_serverProxy==null) && (_selectedPortName!=null))
            {
                return;
            }
            if (checkBox_FailureLEDElimination.Checked == true)
            {
                byte[] intialRegConfigReg = _extendProperty.GetRGBvRegValueConfigDefault();

                // Reorders the default register bytes into a 7-byte payload: bytes 2..5 first,
                // then a zero byte, then bytes 0 and 1. GetRGBvRegValueConfigDefault must return
                // at least 6 bytes.
                byte[] intialRegConfigData = new byte[7] 
                { 
                    intialRegConfigReg[2],
                    intialRegConfigReg[3],
                    intialRegConfigReg[4], 
                    intialRegConfigReg[5], 
                    0x00,
                    intialRegConfigReg[0],
                    intialRegConfigReg[1]
                };
                PackageRequestWriteData intialRegConfigData_Request = TGProtocolParser.SetIntialRegConfigData(_selectedPortName, 
                    SystemAddress.SENDER_BROADCAST_ADDRESS, 
                    SystemAddress.PORT_BROADCAST_ADDRESS, 
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                    "SetIntialRegConfig", 
                    false, 
                    intialRegConfigData,
                    null,
                    delegate(object sndr, CompletePackageRequestEventArgs e) 
                    {
                        // This anonymous callback is not marshalled to the UI thread. A failure
                        // goes to CompleteRequestDealing, which marshals, reports it and
                        // re-enables the button.
                        if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.RESULT_OK && e.Request.PackResult == PackageResults.ok)
                        {
                            byte[] data = new byte[1];
                            data[0] = 0x00;
                            SendSweepErrorPointData(data, "SetConfigSwipErrorPointWrite0");
                        }
                        else
                        {
                            CompleteRequestDealing(sndr, e);
                        }
                    }
                    );
                // The request is sent only when a proxy exists.
                if (_serverProxy != null)
                {
                    _serverProxy.SendRequestWriteData(intialRegConfigData_Request);
                    return;
                }
            }
            else
            {
                byte[] data = new byte[1];
                data[0] = 0x00;
                SendSweepErrorPointData(data, "SetConfigSwipErrorPointWrite0");
            }

        }

        /// <summary>
        /// 发送指定扫查盲点数据
        /// </summary>
        /// <param name="data">扫查盲点数据</param>
        /// <param name="tag">请求标签</param>
        private void SendSweepErrorPointData(byte[] data, string tag)
        {
            // Every sweep write completes in CompleteRequestDealing, which chooses the next step
            // from the tag passed here.
            PackageRequestWriteData sendSweepErorPointDataWrite0 = TGProtocolParser.SetEnSwipErrorPoint(_selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                       SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, data, null,
                                      this.CompleteRequestDealing

                       );
            _serverProxy.SendRequestWriteData(sendSweepErorPointDataWrite0);

        }
        /// <summary>
        /// Writes a second-register mask under the given tag. CompleteRequestDealing uses that tag
        /// to pick the step that follows.
        /// </summary>
        private void SendData(byte[] mask, string tag)
        {
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                   SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, mask, null,
                                                                   this.CompleteRequestDealing
                                                                   );

            _serverProxy.SendRequestWriteData(request);

        }
        /// <summary>
        /// Runs the failure-LED chain by tag: Write0, then Write1, then SetConfigRegisterData0,
        /// then Data1 and Data2 when IsStarSwipPoint is set. After Write0 succeeds, Write1 carries
        /// 0x05 if the checkbox is checked and 0x00 if not, and IsStarSwipPoint is set to match.
        /// Data0 ends the chain when the flag is false, sending remove-dead-pixels with the
        /// SetFunSuccessed prompt. Otherwise Data1 and Data2 follow, and Data2 ends with the
        /// SetDataSuccessd prompt. A failure at any step shows the error prompt and stops the
        /// chain.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired == false)
            {
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.RESULT_OK && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetConfigSwipErrorPointWrite0")
                    {
                        // The 50 ms pause runs on the UI thread and spaces out the two sweep
                        // writes.
                        Thread.Sleep(50);
                        byte[] data = new byte[1];
                        if(checkBox_FailureLEDElimination.Checked == true)
                        {
                            data[0] = 0x05;
                            _scanBdProp.IsStarSwipPoint = true;
                        }
                        else
                        {
                            data[0] = 0x00;
                            _scanBdProp.IsStarSwipPoint = false;
                        }
                        
                        SendSweepErrorPointData(data, "SetConfigSwipErrorPointWrite1");
                    }

                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite1")
                    {
                        // Each mask step rebuilds the second-register mask from current settings.
                        // Bytes 1 and 2 are overwritten with 0x00 and 0x89. The same per-colour
                        // edit is applied to bytes 4, 6, 8 and 10, so the mask must be at least 11
                        // bytes long.
                        ChipSM16169sRegistorConfig chip16169sReg = new ChipSM16169sRegistorConfig(_scanBdProp.StandardLedModuleProp.ScanType, _scanBdProp.SubFields, _scanBdProp.GrayDepth, _extendProperty);

                        byte[] maskSecond;
                        chip16169sReg.GetMaskSecondReg(out maskSecond);
                        maskSecond[1] = 0x00;  
                        maskSecond[2] = 0x89;
                        //盲点消除与增强
                        maskSecond[4] = (byte)((maskSecond[4] & 0x77) | 0x00);
                        maskSecond[6] = (byte)((maskSecond[6] & 0x77) | 0x00);
                        maskSecond[8] = (byte)((maskSecond[8] & 0x77) | 0x00);
                        maskSecond[10] = (byte)((maskSecond[10] & 0x77) | 0x00);

                        SendData(maskSecond, "SetConfigRegisterData0");
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData0")
                    {
                        // True only if the checkbox was checked when Write0 completed. The flag is
                        // cleared at once, and the Data1 step sets it again from the checkbox.
                        if (_scanBdProp.IsStarSwipPoint == true)
                        {
                            Thread.Sleep(50);
                            //将状态恢复原始状态
                            _scanBdProp.IsStarSwipPoint = false;
                            ChipSM16169sRegistorConfig chip16169sReg = new ChipSM16169sRegistorConfig(_scanBdProp.StandardLedModuleProp.ScanType, _scanBdProp.SubFields, _scanBdProp.GrayDepth, _extendProperty);

                            byte[] maskSecond;
                            chip16169sReg.GetMaskSecondReg(out maskSecond);
                            maskSecond[1] = 0x00;
                            maskSecond[2] = 0x89;
                            // Clears bits 7 and 3, then sets bits 3 and 0: 0xFF becomes 0x7F and
                            // 0x00 becomes 0x09.
                            maskSecond[4] = (byte)((maskSecond[4] & 0x77) | 0x09);
                            maskSecond[6] = (byte)((maskSecond[6] & 0x77) | 0x09);
                            maskSecond[8] = (byte)((maskSecond[8] & 0x77) | 0x09);
                            maskSecond[10] = (byte)((maskSecond[10] & 0x77) | 0x09);

                            // The Data1 step that follows changes only bit 3 of a freshly built
                            // mask.
                            SendData(maskSecond, "SetConfigRegisterData1");
                        }
                        else
                        {
                            //批量去除坏点
                            DeadPixels.SendRemoveDeadPixels(_selectedPortName, _serverProxy);
                            // On this path the chain ends after Data0, so Data1 and Data2 are not
                            // sent.
                            CustomMessageBox.ShowCustomMessageBox(
                                this.ParentForm,
                                _str_SetFunSuccessed,
                                "",
                                MessageBoxButtons.OK,
                                MessageBoxIconType.SUCCESSFUL);
                        }

                    }
                    else if (e.Request.Tag == "SetConfigRegisterData1")
                    {
                        Thread.Sleep(50);
                        //将状态恢复原始状态
                        _scanBdProp.IsStarSwipPoint = false;
                        ChipSM16169sRegistorConfig chip16169sReg = new ChipSM16169sRegistorConfig(_scanBdProp.StandardLedModuleProp.ScanType, _scanBdProp.SubFields, _scanBdProp.GrayDepth, _extendProperty);

                        byte[] maskSecond;
                        chip16169sReg.GetMaskSecondReg(out maskSecond);
                        maskSecond[1] = 0x00;  //魔术字LL 
                        maskSecond[2] = 0x89;  //魔术字LL 
                        //  SR_OE_RC  盲点消除与增强
                         if (checkBox_FailureLEDElimination.Checked == true)
                         {
                             // Only bit 3 changes; every other bit keeps its value from the new
                             // mask. When checked, 0xF0 becomes 0xF8; when unchecked, 0xFF becomes
                             // 0xF7.
                             maskSecond[4] = (byte)((maskSecond[4] & 0xF7) | 0x08);
                             maskSecond[6] = (byte)((maskSecond[6] & 0xF7) | 0x08);
                             maskSecond[8] = (byte)((maskSecond[8] & 0xF7) | 0x08);
                             maskSecond[10] = (byte)((maskSecond[10] & 0xF7) | 0x08);
                         }
                         else
                         {
                             maskSecond[4] = (byte)((maskSecond[4] & 0xF7) | 0x00);
                             maskSecond[6] = (byte)((maskSecond[6] & 0xF7) | 0x00);
                             maskSecond[8] = (byte)((maskSecond[8] & 0xF7) | 0x00);
                             maskSecond[10] = (byte)((maskSecond[10] & 0xF7) | 0x00);
                         }

                         // Leaves the flag matching the checkbox once the chain is done.
                         _scanBdProp.IsStarSwipPoint = checkBox_FailureLEDElimination.Checked;

                         SendData(maskSecond, "SetConfigRegisterData2");
                    }
                    else if(e.Request.Tag == "SetConfigRegisterData2")
                    {
                        //批量去除坏点
                        DeadPixels.SendRemoveDeadPixels(_selectedPortName, _serverProxy);
                        CustomMessageBox.ShowCustomMessageBox(
                            this.ParentForm,
                            _str_SetDataSuccessd,
                            "",
                            MessageBoxButtons.OK,
                            MessageBoxIconType.SUCCESSFUL);
                    }
                }
                else
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _str_SetDataFault, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                }
                // Reached for every completion handled on the UI thread, including intermediate
                // steps. The button is therefore enabled again after the first step that reaches
                // this handler, not only at the end of the chain.
                crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                // Re-enters this handler on the UI thread through Invoke, which blocks the calling
                // thread until the handler returns.
                CompletePackageRequestEventHandler cprh = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(cprh, new object[] { sender, e });
            }
        }
        /// <summary>
        /// Each hover handler sets the tooltip to the button's own text, so a caption cut short by
        /// AutoEllipsis can still be read.
        /// </summary>
        private void PopButton_AType_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.popButton_AType, popButton_AType.Text);
        }
        private void PopButton_BType_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.popButton_BType, popButton_BType.Text);
        }
        private void PopButton_CType_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.popButton_CType, popButton_CType.Text);
        }
        private void PopButton_DType_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.popButton_DType, popButton_DType.Text);
        }
        private void PopButton_ManuallySet_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.popButton_ManuallySet, popButton_ManuallySet.Text);
        }
       
        /// <summary>
        /// Passes every change of the checkbox to the bad-point helper at once. This includes a
        /// change made by InitialOrdinaryUI in the constructor when the stored value is checked,
        /// since the helper is configured before that call.
        /// </summary>
        private void checkBox_FailureLEDElimination_CheckedChanged(object sender, EventArgs e)
        {
            _badPointEnToHW.SetBadPointEnToHW(checkBox_FailureLEDElimination.Checked);
        }

        #endregion 

        #region 组件设计器生成的代码

        /// <summary>
        /// Container for designer components such as toolTip1. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_ordinary;
        private System.Windows.Forms.TabPage tabPage_senior;
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.TextBox textBox_greenHighReg;
        private System.Windows.Forms.TextBox textBox_blueLowReg;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowReg;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighReg;
        private System.Windows.Forms.Label label_blueFirst;
        private System.Windows.Forms.TextBox textBox_redLowReg;
        private System.Windows.Forms.Label label_greenFirst;
        private System.Windows.Forms.Label label_redFirst;
        private System.Windows.Forms.TextBox textBox_blueHighReg;
        private System.Windows.Forms.GroupBox groupBox_Second;
        private System.Windows.Forms.TextBox textBox_greenHighReg2;
        private System.Windows.Forms.TextBox textBox_blueLowReg2;
        private System.Windows.Forms.Label label_lowBytes;
        private System.Windows.Forms.TextBox textBox_greenLowReg2;
        private System.Windows.Forms.Label label_hightBytes;
        private System.Windows.Forms.TextBox textBox_redHighReg2;
        private System.Windows.Forms.Label label_blueSecond;
        private System.Windows.Forms.TextBox textBox_redLowReg2;
        private System.Windows.Forms.Label label_greenSecond;
        private System.Windows.Forms.Label label_redSecond;
        private System.Windows.Forms.TextBox textBox_blueHighReg2;
        private System.Windows.Forms.Panel panel_AdjustGamma;
        private Nova.Control.Button.PopButton popButton_BType;
        private Nova.Control.Button.PopButton popButton_AType;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private Nova.Control.Button.PopButton popButton_DType;
        private System.Windows.Forms.Label label_GammaAdjust;
        private Nova.Control.Button.PopButton popButton_CType;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        /// <summary>
        /// The designer gives each gain bar the range 0..63 with LargeChange 1, so every 6-bit code
        /// can be reached by scrolling.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.Label label_ShadowVoltage;
        private System.Windows.Forms.Label lbLowGrayscaleCompensation;
        private System.Windows.Forms.Label label_LowGayCompensationEnhance;
        private System.Windows.Forms.Label label_GrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.NumericUpDown numericUpDown_redLowGayCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueShadowVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenLowGayCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenShadowVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueLowGayCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_redShadowVoltage;
        /// <summary>
        /// Drives both the failure-LED chain and _badPointEnToHW. Its value is written to all three
        /// colours.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_FailureLEDElimination;
        /// <summary>
        /// A Label despite its name; it holds the caption shown beside
        /// checkBox_FailureLEDElimination.
        /// </summary>
        private System.Windows.Forms.Label checkBox_SetConfig;
        private System.Windows.Forms.NumericUpDown numericUpDown_ROpenTestGrade;
        private System.Windows.Forms.Label label_OpenTestGrade;
        private System.Windows.Forms.CheckBox checkBox_RedLowGayCompensationEnhance;
        private System.Windows.Forms.CheckBox checkBox_GreenLowGayCompensationEnhance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox checkBox_BlueLowGayCompensationEnhance;
        private System.Windows.Forms.CheckBox checkBox_RedGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_GreenGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_BlueGrayHorizontalStripesEliminateLow;
        private Nova.Control.CrystalButton crystalButton_AdvanceMode;
        private System.Windows.Forms.Panel panel_Mask;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.Label label_Prompt;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_CurrentRating;
        private System.Windows.Forms.NumericUpDown numericUpDown_GOpenTestGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_BOpenTestGrade;
        /// <summary>
        /// DropDownList style, so only the four levels from InitialComboBoxGainLevel can be chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_FailureLEDEliminationGainLevel;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Releases the designer container first, then the base control's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The tab control sits at (-6, -23) inside panel_Mask, which puts
        /// its tab headers outside the panel's visible area, so pages change only through
        /// crystalButton_AdvanceMode. The constructor and Load overwrite most of the values set
        /// here, such as the gain bar positions and the register box texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SM16169sExtend));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_ordinary = new System.Windows.Forms.TabPage();
            this.comboBox_FailureLEDEliminationGainLevel = new System.Windows.Forms.ComboBox();
            this.label_CurrentRating = new System.Windows.Forms.Label();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox_GreenLowGayCompensationEnhance = new System.Windows.Forms.CheckBox();
            this.label_red = new System.Windows.Forms.Label();
            this.checkBox_RedLowGayCompensationEnhance = new System.Windows.Forms.CheckBox();
            this.label_green = new System.Windows.Forms.Label();
            this.numericUpDown_ROpenTestGrade = new System.Windows.Forms.NumericUpDown();
            this.label_blue = new System.Windows.Forms.Label();
            this.label_OpenTestGrade = new System.Windows.Forms.Label();
            this.label_GrayHorizontalStripesEliminateLow = new System.Windows.Forms.Label();
            this.numericUpDown_redShadowVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenShadowVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueShadowVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redLowGayCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_LowGayCompensationEnhance = new System.Windows.Forms.Label();
            this.lbLowGrayscaleCompensation = new System.Windows.Forms.Label();
            this.label_ShadowVoltage = new System.Windows.Forms.Label();
            this.numericUpDown_greenLowGayCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueLowGayCompensation = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BlueLowGayCompensationEnhance = new System.Windows.Forms.CheckBox();
            this.checkBox_RedGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.checkBox_GreenGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.checkBox_BlueGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GOpenTestGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BOpenTestGrade = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.Label();
            this.checkBox_FailureLEDElimination = new System.Windows.Forms.CheckBox();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.label_BGainUnit = new System.Windows.Forms.Label();
            this.label_GGainUnit = new System.Windows.Forms.Label();
            this.label_RGainUnit = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.tabPage_senior = new System.Windows.Forms.TabPage();
            this.groupBox_Second = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighReg2 = new System.Windows.Forms.TextBox();
            this.textBox_blueLowReg2 = new System.Windows.Forms.TextBox();
            this.label_lowBytes = new System.Windows.Forms.Label();
            this.textBox_greenLowReg2 = new System.Windows.Forms.TextBox();
            this.label_hightBytes = new System.Windows.Forms.Label();
            this.textBox_redHighReg2 = new System.Windows.Forms.TextBox();
            this.label_blueSecond = new System.Windows.Forms.Label();
            this.textBox_redLowReg2 = new System.Windows.Forms.TextBox();
            this.label_greenSecond = new System.Windows.Forms.Label();
            this.label_redSecond = new System.Windows.Forms.Label();
            this.textBox_blueHighReg2 = new System.Windows.Forms.TextBox();
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
            this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighReg = new System.Windows.Forms.TextBox();
            this.label_blueFirst = new System.Windows.Forms.Label();
            this.textBox_redLowReg = new System.Windows.Forms.TextBox();
            this.label_greenFirst = new System.Windows.Forms.Label();
            this.label_redFirst = new System.Windows.Forms.Label();
            this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
            this.panel_AdjustGamma = new System.Windows.Forms.Panel();
            this.popButton_BType = new Nova.Control.Button.PopButton();
            this.popButton_AType = new Nova.Control.Button.PopButton();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.popButton_DType = new Nova.Control.Button.PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.popButton_CType = new Nova.Control.Button.PopButton();
            this.crystalButton_AdvanceMode = new Nova.Control.CrystalButton();
            this.panel_Mask = new System.Windows.Forms.Panel();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl.SuspendLayout();
            this.tabPage_ordinary.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROpenTestGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redShadowVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenShadowVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueShadowVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLowGayCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLowGayCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLowGayCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOpenTestGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOpenTestGrade)).BeginInit();
            this.groupBox_Gain.SuspendLayout();
            this.tabPage_senior.SuspendLayout();
            this.groupBox_Second.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            this.panel_AdjustGamma.SuspendLayout();
            this.panel_Mask.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_ordinary);
            this.tabControl.Controls.Add(this.tabPage_senior);
            this.tabControl.Location = new System.Drawing.Point(-6, -23);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(726, 422);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage_ordinary
            // 
            this.tabPage_ordinary.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_ordinary.Controls.Add(this.comboBox_FailureLEDEliminationGainLevel);
            this.tabPage_ordinary.Controls.Add(this.label_CurrentRating);
            this.tabPage_ordinary.Controls.Add(this.label_Prompt);
            this.tabPage_ordinary.Controls.Add(this.tableLayoutPanel1);
            this.tabPage_ordinary.Controls.Add(this.crystalButton_SetConfig);
            this.tabPage_ordinary.Controls.Add(this.checkBox_SetConfig);
            this.tabPage_ordinary.Controls.Add(this.checkBox_FailureLEDElimination);
            this.tabPage_ordinary.Controls.Add(this.groupBox_Gain);
            this.tabPage_ordinary.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ordinary.Name = "tabPage_ordinary";
            this.tabPage_ordinary.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ordinary.Size = new System.Drawing.Size(718, 396);
            this.tabPage_ordinary.TabIndex = 0;
            this.tabPage_ordinary.Text = "普通界面";
            // 
            // comboBox_FailureLEDEliminationGainLevel
            // 
            this.comboBox_FailureLEDEliminationGainLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FailureLEDEliminationGainLevel.FormattingEnabled = true;
            this.comboBox_FailureLEDEliminationGainLevel.Location = new System.Drawing.Point(203, 365);
            this.comboBox_FailureLEDEliminationGainLevel.Name = "comboBox_FailureLEDEliminationGainLevel";
            this.comboBox_FailureLEDEliminationGainLevel.Size = new System.Drawing.Size(64, 20);
            this.comboBox_FailureLEDEliminationGainLevel.TabIndex = 207;
            // 
            // label_CurrentRating
            // 
            this.label_CurrentRating.Location = new System.Drawing.Point(70, 368);
            this.label_CurrentRating.Name = "label_CurrentRating";
            this.label_CurrentRating.Size = new System.Drawing.Size(119, 20);
            this.label_CurrentRating.TabIndex = 206;
            this.label_CurrentRating.Text = "去除坏点电流等级：";
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(379, 347);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(147, 20);
            this.label_Prompt.TabIndex = 184;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Controls.Add(this.checkBox_GreenLowGayCompensationEnhance, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_red, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_RedLowGayCompensationEnhance, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_green, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_ROpenTestGrade, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label_blue, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_OpenTestGrade, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label_GrayHorizontalStripesEliminateLow, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_redShadowVoltage, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_greenShadowVoltage, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_blueShadowVoltage, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_redLowGayCompensation, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_LowGayCompensationEnhance, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbLowGrayscaleCompensation, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_ShadowVoltage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_greenLowGayCompensation, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_blueLowGayCompensation, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_BlueLowGayCompensationEnhance, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_RedGrayHorizontalStripesEliminateLow, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_GreenGrayHorizontalStripesEliminateLow, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_BlueGrayHorizontalStripesEliminateLow, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_GOpenTestGrade, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_BOpenTestGrade, 3, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(72, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(486, 180);
            this.tableLayoutPanel1.TabIndex = 205;
            // 
            // checkBox_GreenLowGayCompensationEnhance
            // 
            this.checkBox_GreenLowGayCompensationEnhance.AutoEllipsis = true;
            this.checkBox_GreenLowGayCompensationEnhance.Location = new System.Drawing.Point(289, 93);
            this.checkBox_GreenLowGayCompensationEnhance.Name = "checkBox_GreenLowGayCompensationEnhance";
            this.checkBox_GreenLowGayCompensationEnhance.Size = new System.Drawing.Size(20, 20);
            this.checkBox_GreenLowGayCompensationEnhance.TabIndex = 204;
            this.checkBox_GreenLowGayCompensationEnhance.UseVisualStyleBackColor = true;
            // 
            // label_red
            // 
            this.label_red.AutoSize = true;
            this.label_red.Location = new System.Drawing.Point(189, 0);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(53, 12);
            this.label_red.TabIndex = 184;
            this.label_red.Text = "红芯片：";
            // 
            // checkBox_RedLowGayCompensationEnhance
            // 
            this.checkBox_RedLowGayCompensationEnhance.AutoEllipsis = true;
            this.checkBox_RedLowGayCompensationEnhance.Location = new System.Drawing.Point(189, 93);
            this.checkBox_RedLowGayCompensationEnhance.Name = "checkBox_RedLowGayCompensationEnhance";
            this.checkBox_RedLowGayCompensationEnhance.Size = new System.Drawing.Size(20, 20);
            this.checkBox_RedLowGayCompensationEnhance.TabIndex = 203;
            this.checkBox_RedLowGayCompensationEnhance.UseVisualStyleBackColor = true;
            // 
            // label_green
            // 
            this.label_green.AutoSize = true;
            this.label_green.Location = new System.Drawing.Point(289, 0);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(53, 12);
            this.label_green.TabIndex = 186;
            this.label_green.Text = "绿芯片：";
            // 
            // numericUpDown_ROpenTestGrade
            // 
            this.numericUpDown_ROpenTestGrade.Location = new System.Drawing.Point(189, 153);
            this.numericUpDown_ROpenTestGrade.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_ROpenTestGrade.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ROpenTestGrade.Name = "numericUpDown_ROpenTestGrade";
            this.numericUpDown_ROpenTestGrade.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_ROpenTestGrade.TabIndex = 201;
            this.numericUpDown_ROpenTestGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_blue
            // 
            this.label_blue.AutoSize = true;
            this.label_blue.Location = new System.Drawing.Point(389, 0);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(53, 12);
            this.label_blue.TabIndex = 185;
            this.label_blue.Text = "蓝芯片：";
            // 
            // label_OpenTestGrade
            // 
            this.label_OpenTestGrade.Location = new System.Drawing.Point(3, 150);
            this.label_OpenTestGrade.Name = "label_OpenTestGrade";
            this.label_OpenTestGrade.Size = new System.Drawing.Size(116, 20);
            this.label_OpenTestGrade.TabIndex = 200;
            this.label_OpenTestGrade.Text = "开路检测等级：";
            // 
            // label_GrayHorizontalStripesEliminateLow
            // 
            this.label_GrayHorizontalStripesEliminateLow.AllowDrop = true;
            this.label_GrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(3, 120);
            this.label_GrayHorizontalStripesEliminateLow.Name = "label_GrayHorizontalStripesEliminateLow";
            this.label_GrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(121, 23);
            this.label_GrayHorizontalStripesEliminateLow.TabIndex = 183;
            this.label_GrayHorizontalStripesEliminateLow.Text = "消除横条纹：";
            // 
            // numericUpDown_redShadowVoltage
            // 
            this.numericUpDown_redShadowVoltage.Location = new System.Drawing.Point(189, 33);
            this.numericUpDown_redShadowVoltage.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_redShadowVoltage.Name = "numericUpDown_redShadowVoltage";
            this.numericUpDown_redShadowVoltage.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redShadowVoltage.TabIndex = 189;
            this.numericUpDown_redShadowVoltage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_greenShadowVoltage
            // 
            this.numericUpDown_greenShadowVoltage.Location = new System.Drawing.Point(289, 33);
            this.numericUpDown_greenShadowVoltage.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_greenShadowVoltage.Name = "numericUpDown_greenShadowVoltage";
            this.numericUpDown_greenShadowVoltage.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenShadowVoltage.TabIndex = 188;
            this.numericUpDown_greenShadowVoltage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_blueShadowVoltage
            // 
            this.numericUpDown_blueShadowVoltage.Location = new System.Drawing.Point(389, 33);
            this.numericUpDown_blueShadowVoltage.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_blueShadowVoltage.Name = "numericUpDown_blueShadowVoltage";
            this.numericUpDown_blueShadowVoltage.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueShadowVoltage.TabIndex = 187;
            this.numericUpDown_blueShadowVoltage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_redLowGayCompensation
            // 
            this.numericUpDown_redLowGayCompensation.Location = new System.Drawing.Point(189, 63);
            this.numericUpDown_redLowGayCompensation.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_redLowGayCompensation.Name = "numericUpDown_redLowGayCompensation";
            this.numericUpDown_redLowGayCompensation.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redLowGayCompensation.TabIndex = 192;
            // 
            // label_LowGayCompensationEnhance
            // 
            this.label_LowGayCompensationEnhance.AutoEllipsis = true;
            this.label_LowGayCompensationEnhance.Location = new System.Drawing.Point(3, 90);
            this.label_LowGayCompensationEnhance.Name = "label_LowGayCompensationEnhance";
            this.label_LowGayCompensationEnhance.Size = new System.Drawing.Size(121, 23);
            this.label_LowGayCompensationEnhance.TabIndex = 182;
            this.label_LowGayCompensationEnhance.Text = "低灰补偿增强：";
            // 
            // lbLowGrayscaleCompensation
            // 
            this.lbLowGrayscaleCompensation.AllowDrop = true;
            this.lbLowGrayscaleCompensation.Location = new System.Drawing.Point(3, 60);
            this.lbLowGrayscaleCompensation.Name = "lbLowGrayscaleCompensation";
            this.lbLowGrayscaleCompensation.Size = new System.Drawing.Size(116, 24);
            this.lbLowGrayscaleCompensation.TabIndex = 181;
            this.lbLowGrayscaleCompensation.Text = "低灰补偿：";
            // 
            // label_ShadowVoltage
            // 
            this.label_ShadowVoltage.AutoEllipsis = true;
            this.label_ShadowVoltage.Location = new System.Drawing.Point(3, 30);
            this.label_ShadowVoltage.Name = "label_ShadowVoltage";
            this.label_ShadowVoltage.Size = new System.Drawing.Size(121, 24);
            this.label_ShadowVoltage.TabIndex = 180;
            this.label_ShadowVoltage.Text = "消影电压：";
            // 
            // numericUpDown_greenLowGayCompensation
            // 
            this.numericUpDown_greenLowGayCompensation.Location = new System.Drawing.Point(289, 63);
            this.numericUpDown_greenLowGayCompensation.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_greenLowGayCompensation.Name = "numericUpDown_greenLowGayCompensation";
            this.numericUpDown_greenLowGayCompensation.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenLowGayCompensation.TabIndex = 191;
            // 
            // numericUpDown_blueLowGayCompensation
            // 
            this.numericUpDown_blueLowGayCompensation.Location = new System.Drawing.Point(389, 63);
            this.numericUpDown_blueLowGayCompensation.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_blueLowGayCompensation.Name = "numericUpDown_blueLowGayCompensation";
            this.numericUpDown_blueLowGayCompensation.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueLowGayCompensation.TabIndex = 190;
            // 
            // checkBox_BlueLowGayCompensationEnhance
            // 
            this.checkBox_BlueLowGayCompensationEnhance.AutoEllipsis = true;
            this.checkBox_BlueLowGayCompensationEnhance.Location = new System.Drawing.Point(389, 93);
            this.checkBox_BlueLowGayCompensationEnhance.Name = "checkBox_BlueLowGayCompensationEnhance";
            this.checkBox_BlueLowGayCompensationEnhance.Size = new System.Drawing.Size(20, 20);
            this.checkBox_BlueLowGayCompensationEnhance.TabIndex = 205;
            this.checkBox_BlueLowGayCompensationEnhance.UseVisualStyleBackColor = true;
            // 
            // checkBox_RedGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_RedGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_RedGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(189, 123);
            this.checkBox_RedGrayHorizontalStripesEliminateLow.Name = "checkBox_RedGrayHorizontalStripesEliminateLow";
            this.checkBox_RedGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(20, 20);
            this.checkBox_RedGrayHorizontalStripesEliminateLow.TabIndex = 206;
            this.checkBox_RedGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // checkBox_GreenGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_GreenGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_GreenGrayHorizontalStripesEliminateLow.Checked = true;
            this.checkBox_GreenGrayHorizontalStripesEliminateLow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GreenGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(289, 123);
            this.checkBox_GreenGrayHorizontalStripesEliminateLow.Name = "checkBox_GreenGrayHorizontalStripesEliminateLow";
            this.checkBox_GreenGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(20, 20);
            this.checkBox_GreenGrayHorizontalStripesEliminateLow.TabIndex = 207;
            this.checkBox_GreenGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // checkBox_BlueGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_BlueGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_BlueGrayHorizontalStripesEliminateLow.Checked = true;
            this.checkBox_BlueGrayHorizontalStripesEliminateLow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BlueGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(389, 123);
            this.checkBox_BlueGrayHorizontalStripesEliminateLow.Name = "checkBox_BlueGrayHorizontalStripesEliminateLow";
            this.checkBox_BlueGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(20, 20);
            this.checkBox_BlueGrayHorizontalStripesEliminateLow.TabIndex = 208;
            this.checkBox_BlueGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_GOpenTestGrade
            // 
            this.numericUpDown_GOpenTestGrade.Location = new System.Drawing.Point(289, 153);
            this.numericUpDown_GOpenTestGrade.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_GOpenTestGrade.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GOpenTestGrade.Name = "numericUpDown_GOpenTestGrade";
            this.numericUpDown_GOpenTestGrade.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_GOpenTestGrade.TabIndex = 209;
            this.numericUpDown_GOpenTestGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BOpenTestGrade
            // 
            this.numericUpDown_BOpenTestGrade.Location = new System.Drawing.Point(389, 153);
            this.numericUpDown_BOpenTestGrade.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_BOpenTestGrade.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BOpenTestGrade.Name = "numericUpDown_BOpenTestGrade";
            this.numericUpDown_BOpenTestGrade.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_BOpenTestGrade.TabIndex = 210;
            this.numericUpDown_BOpenTestGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 5;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(303, 340);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(65, 27);
            this.crystalButton_SetConfig.TabIndex = 183;
            this.crystalButton_SetConfig.Text = "开启";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.Location = new System.Drawing.Point(70, 342);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(105, 20);
            this.checkBox_SetConfig.TabIndex = 202;
            this.checkBox_SetConfig.Text = "启用去除坏点：";
            // 
            // checkBox_FailureLEDElimination
            // 
            this.checkBox_FailureLEDElimination.AutoEllipsis = true;
            this.checkBox_FailureLEDElimination.Location = new System.Drawing.Point(204, 340);
            this.checkBox_FailureLEDElimination.Name = "checkBox_FailureLEDElimination";
            this.checkBox_FailureLEDElimination.Size = new System.Drawing.Size(20, 20);
            this.checkBox_FailureLEDElimination.TabIndex = 157;
            this.checkBox_FailureLEDElimination.UseVisualStyleBackColor = true;
            this.checkBox_FailureLEDElimination.CheckedChanged += new System.EventHandler(this.checkBox_FailureLEDElimination_CheckedChanged);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.label_BGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_GGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_RGainUnit);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.label_BGain);
            this.groupBox_Gain.Controls.Add(this.label_GGain);
            this.groupBox_Gain.Controls.Add(this.label_RGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(31, 192);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(592, 141);
            this.groupBox_Gain.TabIndex = 199;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(17, 109);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 36;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(572, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(572, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(572, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(522, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.ReadOnly = true;
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(521, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.ReadOnly = true;
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(522, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.ReadOnly = true;
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_BGain
            // 
            this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain.Location = new System.Drawing.Point(8, 75);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(29, 25);
            this.label_BGain.TabIndex = 11;
            this.label_BGain.Tag = "";
            this.label_BGain.Text = "B";
            this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            // 
            this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GGain.Location = new System.Drawing.Point(8, 47);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new System.Drawing.Size(29, 25);
            this.label_GGain.TabIndex = 10;
            this.label_GGain.Tag = "";
            this.label_GGain.Text = "G";
            this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RGain
            // 
            this.label_RGain.BackColor = System.Drawing.Color.Red;
            this.label_RGain.Location = new System.Drawing.Point(8, 17);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(29, 25);
            this.label_RGain.TabIndex = 9;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BGain.Maximum = 63;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(478, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Value = 57;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 63;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(478, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Value = 57;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RGain.Maximum = 63;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(479, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Value = 57;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // tabPage_senior
            // 
            this.tabPage_senior.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_senior.Controls.Add(this.groupBox_Second);
            this.tabPage_senior.Controls.Add(this.groupBox_first);
            this.tabPage_senior.Location = new System.Drawing.Point(4, 22);
            this.tabPage_senior.Name = "tabPage_senior";
            this.tabPage_senior.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_senior.Size = new System.Drawing.Size(718, 396);
            this.tabPage_senior.TabIndex = 1;
            this.tabPage_senior.Text = "高级界面";
            // 
            // groupBox_Second
            // 
            this.groupBox_Second.Controls.Add(this.textBox_greenHighReg2);
            this.groupBox_Second.Controls.Add(this.textBox_blueLowReg2);
            this.groupBox_Second.Controls.Add(this.label_lowBytes);
            this.groupBox_Second.Controls.Add(this.textBox_greenLowReg2);
            this.groupBox_Second.Controls.Add(this.label_hightBytes);
            this.groupBox_Second.Controls.Add(this.textBox_redHighReg2);
            this.groupBox_Second.Controls.Add(this.label_blueSecond);
            this.groupBox_Second.Controls.Add(this.textBox_redLowReg2);
            this.groupBox_Second.Controls.Add(this.label_greenSecond);
            this.groupBox_Second.Controls.Add(this.label_redSecond);
            this.groupBox_Second.Controls.Add(this.textBox_blueHighReg2);
            this.groupBox_Second.Location = new System.Drawing.Point(317, 60);
            this.groupBox_Second.Name = "groupBox_Second";
            this.groupBox_Second.Size = new System.Drawing.Size(230, 220);
            this.groupBox_Second.TabIndex = 10;
            this.groupBox_Second.TabStop = false;
            this.groupBox_Second.Text = "第二组寄存器";
            // 
            // textBox_greenHighReg2
            // 
            this.textBox_greenHighReg2.Location = new System.Drawing.Point(63, 127);
            this.textBox_greenHighReg2.Name = "textBox_greenHighReg2";
            this.textBox_greenHighReg2.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighReg2.TabIndex = 3;
            this.textBox_greenHighReg2.Text = "C0";
            this.textBox_greenHighReg2.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_blueLowReg2
            // 
            this.textBox_blueLowReg2.Location = new System.Drawing.Point(153, 175);
            this.textBox_blueLowReg2.Name = "textBox_blueLowReg2";
            this.textBox_blueLowReg2.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowReg2.TabIndex = 6;
            this.textBox_blueLowReg2.Text = "03";
            this.textBox_blueLowReg2.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_lowBytes
            // 
            this.label_lowBytes.AutoEllipsis = true;
            this.label_lowBytes.Location = new System.Drawing.Point(147, 43);
            this.label_lowBytes.Name = "label_lowBytes";
            this.label_lowBytes.Size = new System.Drawing.Size(77, 20);
            this.label_lowBytes.TabIndex = 5;
            this.label_lowBytes.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg2
            // 
            this.textBox_greenLowReg2.Location = new System.Drawing.Point(153, 127);
            this.textBox_greenLowReg2.Name = "textBox_greenLowReg2";
            this.textBox_greenLowReg2.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowReg2.TabIndex = 4;
            this.textBox_greenLowReg2.Text = "05";
            this.textBox_greenLowReg2.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_hightBytes
            // 
            this.label_hightBytes.AutoEllipsis = true;
            this.label_hightBytes.Location = new System.Drawing.Point(58, 43);
            this.label_hightBytes.Name = "label_hightBytes";
            this.label_hightBytes.Size = new System.Drawing.Size(77, 20);
            this.label_hightBytes.TabIndex = 4;
            this.label_hightBytes.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg2
            // 
            this.textBox_redHighReg2.Location = new System.Drawing.Point(63, 81);
            this.textBox_redHighReg2.Name = "textBox_redHighReg2";
            this.textBox_redHighReg2.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighReg2.TabIndex = 1;
            this.textBox_redHighReg2.Text = "00";
            this.textBox_redHighReg2.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_blueSecond
            // 
            this.label_blueSecond.AutoEllipsis = true;
            this.label_blueSecond.Location = new System.Drawing.Point(9, 175);
            this.label_blueSecond.Name = "label_blueSecond";
            this.label_blueSecond.Size = new System.Drawing.Size(53, 20);
            this.label_blueSecond.TabIndex = 3;
            this.label_blueSecond.Text = "蓝芯片：";
            // 
            // textBox_redLowReg2
            // 
            this.textBox_redLowReg2.Location = new System.Drawing.Point(153, 81);
            this.textBox_redLowReg2.Name = "textBox_redLowReg2";
            this.textBox_redLowReg2.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowReg2.TabIndex = 2;
            this.textBox_redLowReg2.Text = "04";
            this.textBox_redLowReg2.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_greenSecond
            // 
            this.label_greenSecond.AutoEllipsis = true;
            this.label_greenSecond.Location = new System.Drawing.Point(9, 127);
            this.label_greenSecond.Name = "label_greenSecond";
            this.label_greenSecond.Size = new System.Drawing.Size(53, 20);
            this.label_greenSecond.TabIndex = 2;
            this.label_greenSecond.Text = "绿芯片：";
            // 
            // label_redSecond
            // 
            this.label_redSecond.AutoEllipsis = true;
            this.label_redSecond.Location = new System.Drawing.Point(9, 81);
            this.label_redSecond.Name = "label_redSecond";
            this.label_redSecond.Size = new System.Drawing.Size(53, 20);
            this.label_redSecond.TabIndex = 1;
            this.label_redSecond.Text = "红芯片：";
            // 
            // textBox_blueHighReg2
            // 
            this.textBox_blueHighReg2.Location = new System.Drawing.Point(63, 175);
            this.textBox_blueHighReg2.Name = "textBox_blueHighReg2";
            this.textBox_blueHighReg2.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighReg2.TabIndex = 5;
            this.textBox_blueHighReg2.Text = "C0";
            this.textBox_blueHighReg2.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // groupBox_first
            // 
            this.groupBox_first.Controls.Add(this.textBox_greenHighReg);
            this.groupBox_first.Controls.Add(this.textBox_blueLowReg);
            this.groupBox_first.Controls.Add(this.label_lowByte);
            this.groupBox_first.Controls.Add(this.textBox_greenLowReg);
            this.groupBox_first.Controls.Add(this.label_hightByte);
            this.groupBox_first.Controls.Add(this.textBox_redHighReg);
            this.groupBox_first.Controls.Add(this.label_blueFirst);
            this.groupBox_first.Controls.Add(this.textBox_redLowReg);
            this.groupBox_first.Controls.Add(this.label_greenFirst);
            this.groupBox_first.Controls.Add(this.label_redFirst);
            this.groupBox_first.Controls.Add(this.textBox_blueHighReg);
            this.groupBox_first.Location = new System.Drawing.Point(57, 60);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(230, 220);
            this.groupBox_first.TabIndex = 9;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(64, 127);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Text = "EF";
            this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(154, 175);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Text = "39";
            this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(141, 43);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(77, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(154, 127);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Text = "39";
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(52, 43);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(77, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(64, 81);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Text = "EF";
            this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_blueFirst
            // 
            this.label_blueFirst.AutoEllipsis = true;
            this.label_blueFirst.Location = new System.Drawing.Point(4, 175);
            this.label_blueFirst.Name = "label_blueFirst";
            this.label_blueFirst.Size = new System.Drawing.Size(53, 20);
            this.label_blueFirst.TabIndex = 3;
            this.label_blueFirst.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(154, 81);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Text = "39";
            this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_greenFirst
            // 
            this.label_greenFirst.AutoEllipsis = true;
            this.label_greenFirst.Location = new System.Drawing.Point(4, 127);
            this.label_greenFirst.Name = "label_greenFirst";
            this.label_greenFirst.Size = new System.Drawing.Size(53, 20);
            this.label_greenFirst.TabIndex = 2;
            this.label_greenFirst.Text = "绿芯片：";
            // 
            // label_redFirst
            // 
            this.label_redFirst.AutoEllipsis = true;
            this.label_redFirst.Location = new System.Drawing.Point(4, 81);
            this.label_redFirst.Name = "label_redFirst";
            this.label_redFirst.Size = new System.Drawing.Size(53, 20);
            this.label_redFirst.TabIndex = 1;
            this.label_redFirst.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(64, 175);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Text = "EF";
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // panel_AdjustGamma
            // 
            this.panel_AdjustGamma.Controls.Add(this.popButton_BType);
            this.panel_AdjustGamma.Controls.Add(this.popButton_AType);
            this.panel_AdjustGamma.Controls.Add(this.popButton_ManuallySet);
            this.panel_AdjustGamma.Controls.Add(this.popButton_DType);
            this.panel_AdjustGamma.Controls.Add(this.label_GammaAdjust);
            this.panel_AdjustGamma.Controls.Add(this.popButton_CType);
            this.panel_AdjustGamma.Location = new System.Drawing.Point(6, 407);
            this.panel_AdjustGamma.Name = "panel_AdjustGamma";
            this.panel_AdjustGamma.Size = new System.Drawing.Size(637, 44);
            this.panel_AdjustGamma.TabIndex = 1;
            // 
            // popButton_BType
            // 
            this.popButton_BType.AutoEllipsis = true;
            this.popButton_BType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_BType.BackgroundImage")));
            this.popButton_BType.BorderLineWidth = 4;
            this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_BType.FlatAppearance.BorderSize = 0;
            this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.Location = new System.Drawing.Point(230, 5);
            this.popButton_BType.Name = "popButton_BType";
            this.popButton_BType.Size = new System.Drawing.Size(85, 29);
            this.popButton_BType.TabIndex = 158;
            this.popButton_BType.TabStop = false;
            this.popButton_BType.Text = "B模式";
            this.popButton_BType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_BType.UseVisualStyleBackColor = true;
            this.popButton_BType.Click += new System.EventHandler(this.popButton_BType_Click);
            this.popButton_BType.MouseHover += new System.EventHandler(this.PopButton_BType_MouseHover);
            // 
            // popButton_AType
            // 
            this.popButton_AType.AutoEllipsis = true;
            this.popButton_AType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_AType.BackgroundImage")));
            this.popButton_AType.BorderLineWidth = 4;
            this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_AType.FlatAppearance.BorderSize = 0;
            this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.Location = new System.Drawing.Point(136, 5);
            this.popButton_AType.Name = "popButton_AType";
            this.popButton_AType.Size = new System.Drawing.Size(85, 29);
            this.popButton_AType.TabIndex = 156;
            this.popButton_AType.TabStop = false;
            this.popButton_AType.Text = "A模式";
            this.popButton_AType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_AType.UseVisualStyleBackColor = true;
            this.popButton_AType.Click += new System.EventHandler(this.popButton_AType_Click);
            this.popButton_AType.MouseHover += new System.EventHandler(this.PopButton_AType_MouseHover);
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.AutoEllipsis = true;
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(527, 5);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(85, 29);
            this.popButton_ManuallySet.TabIndex = 161;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            this.popButton_ManuallySet.MouseHover += new System.EventHandler(this.PopButton_ManuallySet_MouseHover);
            // 
            // popButton_DType
            // 
            this.popButton_DType.AutoEllipsis = true;
            this.popButton_DType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DType.BackgroundImage")));
            this.popButton_DType.BorderLineWidth = 4;
            this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DType.FlatAppearance.BorderSize = 0;
            this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.Location = new System.Drawing.Point(426, 5);
            this.popButton_DType.Name = "popButton_DType";
            this.popButton_DType.Size = new System.Drawing.Size(85, 29);
            this.popButton_DType.TabIndex = 160;
            this.popButton_DType.TabStop = false;
            this.popButton_DType.Text = "D模式";
            this.popButton_DType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DType.UseVisualStyleBackColor = true;
            this.popButton_DType.Click += new System.EventHandler(this.popButton_DType_Click);
            this.popButton_DType.MouseHover += new System.EventHandler(this.PopButton_DType_MouseHover);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(9, 11);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(97, 23);
            this.label_GammaAdjust.TabIndex = 157;
            this.label_GammaAdjust.Text = "伽马曲线修正：";
            // 
            // popButton_CType
            // 
            this.popButton_CType.AutoEllipsis = true;
            this.popButton_CType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_CType.BackgroundImage")));
            this.popButton_CType.BorderLineWidth = 4;
            this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_CType.FlatAppearance.BorderSize = 0;
            this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.Location = new System.Drawing.Point(328, 5);
            this.popButton_CType.Name = "popButton_CType";
            this.popButton_CType.Size = new System.Drawing.Size(85, 29);
            this.popButton_CType.TabIndex = 159;
            this.popButton_CType.TabStop = false;
            this.popButton_CType.Text = "C模式";
            this.popButton_CType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_CType.UseVisualStyleBackColor = true;
            this.popButton_CType.Click += new System.EventHandler(this.popButton_CType_Click);
            this.popButton_CType.MouseHover += new System.EventHandler(this.PopButton_CType_MouseHover);
            // 
            // crystalButton_AdvanceMode
            // 
            this.crystalButton_AdvanceMode.AutoEllipsis = true;
            this.crystalButton_AdvanceMode.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AdvanceMode.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AdvanceMode.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AdvanceMode.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AdvanceMode.ButtonCornorRadius = 5;
            this.crystalButton_AdvanceMode.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AdvanceMode.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AdvanceMode.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AdvanceMode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AdvanceMode.IsButtonFoucs = false;
            this.crystalButton_AdvanceMode.Location = new System.Drawing.Point(52, 475);
            this.crystalButton_AdvanceMode.Name = "crystalButton_AdvanceMode";
            this.crystalButton_AdvanceMode.Size = new System.Drawing.Size(103, 32);
            this.crystalButton_AdvanceMode.TabIndex = 64;
            this.crystalButton_AdvanceMode.Text = "高级模式";
            this.crystalButton_AdvanceMode.Transparency = 50;
            this.crystalButton_AdvanceMode.UseVisualStyleBackColor = false;
            this.crystalButton_AdvanceMode.Click += new System.EventHandler(this.crystalButton_AdvanceMode_Click);
            // 
            // panel_Mask
            // 
            this.panel_Mask.Controls.Add(this.tabControl);
            this.panel_Mask.Location = new System.Drawing.Point(6, 7);
            this.panel_Mask.Name = "panel_Mask";
            this.panel_Mask.Size = new System.Drawing.Size(827, 394);
            this.panel_Mask.TabIndex = 11;
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(499, 477);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 182;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // UC_SM16169sExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Mask);
            this.Controls.Add(this.crystalButton_AdvanceMode);
            this.Controls.Add(this.panel_AdjustGamma);
            this.Name = "UC_SM16169sExtend";
            this.Size = new System.Drawing.Size(664, 522);
            this.Load += new System.EventHandler(this.UC_SM16169sExtend_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage_ordinary.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROpenTestGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redShadowVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenShadowVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueShadowVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLowGayCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLowGayCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLowGayCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOpenTestGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOpenTestGrade)).EndInit();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.tabPage_senior.ResumeLayout(false);
            this.groupBox_Second.ResumeLayout(false);
            this.groupBox_Second.PerformLayout();
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            this.panel_AdjustGamma.ResumeLayout(false);
            this.panel_Mask.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
