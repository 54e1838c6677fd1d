/*
 * Lets the user edit extended driver-chip register options for the red, green and blue channels,
 * plus the three channel current gains, and write them to scan boards through the server proxy. On
 * Load, InitializeUI builds a list of numbered choices for each combo box and binds each selection
 * to a property of _chipExtend. It then seeds the gain scroll bars from ScanBdProp, so ScanBdProp
 * and ChipBuildInAttributeDict must be assigned before the control loads. Scroll bars, percent
 * text boxes, the default button and the sync box all go through CaculateShowAndSendGainInfo,
 * which turns a step into a shown gain and a register value kept in _sendGainInfo. The send button
 * copies the bound settings into ScanBdProp, encodes three register blocks and broadcasts each as
 * its own request; CompleteRequestSendExtendData reports the outcome.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Control;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.Message.Client;
using Nova.IO.Port;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MY9373Extend : UserControl
    {
        #region Protect Field
        protected   enum ColorType                                //  颜色类型枚举
        {
            Red,
            Green,
            Blue,
            VRed
        }
        #endregion

        #region Private Field
        
        /// <summary>
        /// Target of every combo box and check box binding made in InitializeUI. A Binding keeps
        /// the object it was given, so assigning ChipExtend after Load leaves the controls bound to
        /// the earlier instance.
        /// </summary>
        private Chip9373ExtendPropety _chipExtend = new Chip9373ExtendPropety();
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict;
        private ScanBoardProperty _scanBdProp;
        private ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// Passed as the port argument of every request built in SendExtendData.
        /// </summary>
        private string _selectedPortName;            //  当前连接的卡对应的端口名称，静态数据

        /// <summary>
        /// Holds the latest scroll bar position of each colour as a byte.
        /// CaculateShowAndSendGainInfo and GetDefaulCurrentGainStep write it; these are positions,
        /// not register values.
        /// </summary>
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();
        /// <summary>
        /// One flag shared by all three gain text boxes. Any box's TextChanged sets it, and
        /// whichever LostFocus handler runs first clears it and reparses only its own box.
        /// </summary>
        private bool _textValueIsChanged = false;
        /// <summary>
        /// Filled by FindDriverChipType with the chip type, its info and whether current gain is
        /// supported. Every gain lookup below reads its ChipType, DriverChipInfo and
        /// CurrentGainStepInfo.
        /// </summary>
        CurChipInfo _curDisplayChipInfo;
        /// <summary>
        /// Assigned in UpdateLanguage, which Load calls after InitializeUI. When a lookup in it
        /// returns false, the message boxes fall back to their built-in Chinese text.
        /// </summary>
        Hashtable _hsTable;                          //  语言键值对

        //绑定数据源
        BindingSource _redLowGrayValueBS = new BindingSource();
        /// <summary>
        /// Every combo box gets its own BindingSource even where the choices match. Controls bound
        /// to one BindingSource share its current position, so a shared source would make picking a
        /// value in one colour move the others.
        /// </summary>
        BindingSource _greenLowGrayValueBS = new BindingSource();
        BindingSource _blueLowGrayValueBS = new BindingSource();
    
        BindingSource _redFirstScanBS = new BindingSource();
        BindingSource _greenFirstScanBS = new BindingSource();
        BindingSource _blueFirstScanBS = new BindingSource();

        BindingSource _redClearGhostBS = new BindingSource();
        BindingSource _greenClearGhostBS = new BindingSource();
        BindingSource _blueClearGhostBS = new BindingSource();

        BindingSource _redCurrentCompensationF = new BindingSource();
        BindingSource _greenCurrentCompensationF = new BindingSource();
        BindingSource _blueCurrentCompensationF = new BindingSource();

        BindingSource _redCurrentCompensationS = new BindingSource();
        BindingSource _greenCurrentCompensationS = new BindingSource();
        BindingSource _blueCurrentCompensationS = new BindingSource();

        BindingSource _redCurrentCompensationT = new BindingSource();
        BindingSource _greenCurrentCompensationT = new BindingSource();
        BindingSource _blueCurrentCompensationT = new BindingSource();

        BindingSource _redCurrentCompensationFo = new BindingSource();
        BindingSource _greenCurrentCompensationFo = new BindingSource();
        BindingSource _blueCurrentCompensationFo = new BindingSource();

        BindingSource _rConpensationMode = new BindingSource();
        BindingSource _gConpensationMode = new BindingSource();
        BindingSource _bConpensationMode = new BindingSource();

        //绑定数据源
        BindingSource _GrayDepthBS = new BindingSource();

        /// <summary>
        /// Register values chosen for each colour by the last gain calculation. GatGainFormUI and
        /// SendExtendData read them, and CaculateShowAndSendGainInfo sets VRedGain equal to
        /// RedGain.
        /// </summary>
        GainInfo _sendGainInfo;
        /// <summary>
        /// True only while SendExtendData runs. The scroll handlers it triggers through
        /// GetGainFormByte then refresh the display without calling GatGainFormUI. An exception
        /// during sending leaves this flag true, and later scrolls keep skipping GatGainFormUI.
        /// </summary>
        bool _isSendData;
        #endregion
        
        #region Public Property
        
        /// <summary>
        /// 芯片属性字典集合
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            // Read when the control loads. If it is still null at that point, the chip lookup,
            // gain range and default gain are never set up, and the scroll bars keep the designer
            // range 0 to 255.
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        
        /// <summary>
        /// 当前扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            // Must be set before Load. InitialGain clones it and reads its gains and driver chip
            // type. SendExtendData, GetGainFormByte and the timing dialog change it in place.
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        /// <summary>
        /// 通讯服务器
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            // All three requests in SendExtendData are sent through this proxy, so it must be set
            // before the send button is used.
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        /// <summary>
        /// 发送数据的端口号
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        public Chip9373ExtendPropety ChipExtend
        {
            get { return _chipExtend; }
            set { _chipExtend = value; }
        }
        #endregion
        
        /// <summary>
        /// Builds only the layout. The lists, bindings and gain state are created in the Load
        /// handler, so the properties can be assigned between construction and first display.
        /// </summary>
        public UC_MY9373Extend()
        {
            InitializeComponent();
        }

        
        /// <summary>
        /// 初始化UI
        /// </summary>
        private void InitializeUI()
        {

            Binding bind = null;
            // Sixteen choices, 0 to 15, for both the first-scan and low-gray settings of every
            // colour. Each entry shows the number as text under Name and carries it as a byte
            // under Data.
            for (int i = 0; i < 16; i++)
            {
                //MY9373附近功能1
               
                string byteValue = Convert.ToString(i);
                ComboBoxDataSet redFirstScan = new ComboBoxDataSet(byteValue, (byte)i);
                _redFirstScanBS.Add(redFirstScan);

                ComboBoxDataSet greenFirstScan = new ComboBoxDataSet(byteValue, (byte)i);
                _greenFirstScanBS.Add(greenFirstScan);

                ComboBoxDataSet blueFirstScan = new ComboBoxDataSet(byteValue, (byte)i);
                _blueFirstScanBS.Add(blueFirstScan);

                //MY9373附近功能2
                ComboBoxDataSet redLowGrayValue = new ComboBoxDataSet(byteValue, (byte)i);
                _redLowGrayValueBS.Add(redLowGrayValue);

                ComboBoxDataSet greenLowGrayValue = new ComboBoxDataSet(byteValue, (byte)i);
                _greenLowGrayValueBS.Add(greenLowGrayValue);

                ComboBoxDataSet blueLowGrayValue = new ComboBoxDataSet(byteValue, (byte)i);
                _blueLowGrayValueBS.Add(blueLowGrayValue);
            }

            //红芯片相关设置
            comboBox_RFirstScan.DisplayMember = "Name";
            // DisplayMember and ValueMember name the ComboBoxDataSet members. The data source is
            // assigned next, and the SelectedValue binding is added last, so it matches against
            // the Data values of a list that is already filled.
            comboBox_RFirstScan.ValueMember = "Data";
            comboBox_RFirstScan.DataSource = _redFirstScanBS;
            // OnPropertyChanged writes the chosen byte into _chipExtend as soon as the selection
            // changes. Nothing has to read the combo boxes again before sending; _chipExtend
            // already holds every choice.
            bind = new Binding("SelectedValue", _chipExtend, "RFirstScancompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RFirstScan.DataBindings.Add(bind);

            comboBox_RLowGrayValue.DisplayMember = "Name";
            comboBox_RLowGrayValue.ValueMember = "Data";
            comboBox_RLowGrayValue.DataSource = _redLowGrayValueBS;
            bind = new Binding("SelectedValue", _chipExtend, "RLowGrayValue", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RLowGrayValue.DataBindings.Add(bind);

            /**************************************************************/
            //绿芯片相关设置
            comboBox_GFirstScan.DisplayMember = "Name";
            comboBox_GFirstScan.ValueMember = "Data";
            comboBox_GFirstScan.DataSource = _greenFirstScanBS;
            bind = new Binding("SelectedValue", _chipExtend, "GFirstScancompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GFirstScan.DataBindings.Add(bind);
            
            comboBox_GLowGrayValue.DisplayMember = "Name";
            comboBox_GLowGrayValue.ValueMember = "Data";
            comboBox_GLowGrayValue.DataSource = _greenLowGrayValueBS;
            bind = new Binding("SelectedValue", _chipExtend, "GLowGrayValue", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GLowGrayValue.DataBindings.Add(bind);

            /**************************************************************/
            //蓝芯片相关设置
            comboBox_BFirstScan.DisplayMember = "Name";
            comboBox_BFirstScan.ValueMember = "Data";
            comboBox_BFirstScan.DataSource = _blueFirstScanBS;
            bind = new Binding("SelectedValue", _chipExtend, "BFirstScancompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BFirstScan.DataBindings.Add(bind);

            comboBox_BLowGrayValue.DisplayMember = "Name";
            comboBox_BLowGrayValue.ValueMember = "Data";
            comboBox_BLowGrayValue.DataSource = _blueLowGrayValueBS;
            bind = new Binding("SelectedValue", _chipExtend, "BLowGrayValue", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BLowGrayValue.DataBindings.Add(bind);

            //MY9373附近功能3
            for (int i = 0; i < 4; i++)
            {
                // Four lower-ghost levels, 0 to 3, for each colour.
                string byteValue = Convert.ToString(i);
                ComboBoxDataSet redClearGhost = new ComboBoxDataSet(byteValue, (byte)i);
                _redClearGhostBS.Add(redClearGhost);

                ComboBoxDataSet greenClearGhost = new ComboBoxDataSet(byteValue, (byte)i);
                _greenClearGhostBS.Add(greenClearGhost);

                ComboBoxDataSet blueClearGhost = new ComboBoxDataSet(byteValue, (byte)i);
                _blueClearGhostBS.Add(blueClearGhost);
                
            }
            //红芯片
            comboBox_RIsClearGhost.DisplayMember = "Name";
            comboBox_RIsClearGhost.ValueMember = "Data";
            comboBox_RIsClearGhost.DataSource = _redClearGhostBS;
            bind = new Binding("SelectedValue", _chipExtend, "RedVanishingRating", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RIsClearGhost.DataBindings.Add(bind);

            //绿芯片
            comboBox_GIsClearGhost.DisplayMember = "Name";
            comboBox_GIsClearGhost.ValueMember = "Data";
            comboBox_GIsClearGhost.DataSource = _greenClearGhostBS;
            bind = new Binding("SelectedValue", _chipExtend, "GreenVanishingRating", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GIsClearGhost.DataBindings.Add(bind);

            //蓝芯片
            comboBox_BIsClearGhost.DisplayMember = "Name";
            comboBox_BIsClearGhost.ValueMember = "Data";
            comboBox_BIsClearGhost.DataSource = _blueClearGhostBS;
            bind = new Binding("SelectedValue", _chipExtend, "BlueVanishingRating", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BIsClearGhost.DataBindings.Add(bind);

            //MY9373附近功能4
            for (int i = 0; i < 8; i++)
            {
                // Setting 3 offers eight values, 0 to 7; settings 1, 2 and 4 below offer only 0
                // and 1.
                string byteValue = Convert.ToString(i);
                ComboBoxDataSet redCurrentCompensationT = new ComboBoxDataSet(byteValue, (byte)i);
                _redCurrentCompensationT.Add(redCurrentCompensationT);

                ComboBoxDataSet greenCurrentCompensationT = new ComboBoxDataSet(byteValue, (byte)i);
                _greenCurrentCompensationT.Add(greenCurrentCompensationT);

                ComboBoxDataSet blueCurrentCompensationT = new ComboBoxDataSet(byteValue, (byte)i);
                _blueCurrentCompensationT.Add(blueCurrentCompensationT);

            }
            //红芯片
            comboBox_RCurrentCompensationT.DisplayMember = "Name";
            comboBox_RCurrentCompensationT.ValueMember = "Data";
            comboBox_RCurrentCompensationT.DataSource = _redCurrentCompensationT;
            bind = new Binding("SelectedValue", _chipExtend, "RCurrentCompensationThird", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RCurrentCompensationT.DataBindings.Add(bind);

            //绿芯片
            comboBox_GCurrentCompensationT.DisplayMember = "Name";
            comboBox_GCurrentCompensationT.ValueMember = "Data";
            comboBox_GCurrentCompensationT.DataSource = _greenCurrentCompensationT;
            bind = new Binding("SelectedValue", _chipExtend, "GCurrentCompensationThird", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GCurrentCompensationT.DataBindings.Add(bind);

            //蓝芯片
            comboBox_BCurrentCompensationT.DisplayMember = "Name";
            comboBox_BCurrentCompensationT.ValueMember = "Data";
            comboBox_BCurrentCompensationT.DataSource = _blueCurrentCompensationT;
            bind = new Binding("SelectedValue", _chipExtend, "BCurrentCompensationThird", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BCurrentCompensationT.DataBindings.Add(bind);

            //MY9373附近功能5
            for (int i = 0; i < 2; i++)
            {
                string byteValue = Convert.ToString(i);
                ComboBoxDataSet redCurrentCompensationF = new ComboBoxDataSet(byteValue, (byte)i);
                _redCurrentCompensationF.Add(redCurrentCompensationF);

                ComboBoxDataSet greenCurrentCompensationF = new ComboBoxDataSet(byteValue, (byte)i);
                _greenCurrentCompensationF.Add(greenCurrentCompensationF);

                ComboBoxDataSet blueCurrentCompensationF = new ComboBoxDataSet(byteValue, (byte)i);
                _blueCurrentCompensationF.Add(blueCurrentCompensationF);

            }
            //红芯片
            comboBox_RCurrentCompensationF.DisplayMember = "Name";
            comboBox_RCurrentCompensationF.ValueMember = "Data";
            comboBox_RCurrentCompensationF.DataSource = _redCurrentCompensationF;
            bind = new Binding("SelectedValue", _chipExtend, "RCurrentCompensationFirst", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RCurrentCompensationF.DataBindings.Add(bind);

            //绿芯片
            comboBox_GCurrentCompensationF.DisplayMember = "Name";
            comboBox_GCurrentCompensationF.ValueMember = "Data";
            comboBox_GCurrentCompensationF.DataSource = _greenCurrentCompensationF;
            bind = new Binding("SelectedValue", _chipExtend, "GCurrentCompensationFirst", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GCurrentCompensationF.DataBindings.Add(bind);

            //蓝芯片
            comboBox_BCurrentCompensationF.DisplayMember = "Name";
            comboBox_BCurrentCompensationF.ValueMember = "Data";
            comboBox_BCurrentCompensationF.DataSource = _blueCurrentCompensationF;
            bind = new Binding("SelectedValue", _chipExtend, "BCurrentCompensationFirst", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BCurrentCompensationF.DataBindings.Add(bind);

            //MY9373附近功能6
            for (int i = 0; i < 2; i++)
            {
                string byteValue = Convert.ToString(i);
                ComboBoxDataSet redCurrentCompensationS = new ComboBoxDataSet(byteValue, (byte)i);
                _redCurrentCompensationS.Add(redCurrentCompensationS);

                ComboBoxDataSet greenCurrentCompensationS = new ComboBoxDataSet(byteValue, (byte)i);
                _greenCurrentCompensationS.Add(greenCurrentCompensationS);

                ComboBoxDataSet blueCurrentCompensationS = new ComboBoxDataSet(byteValue, (byte)i);
                _blueCurrentCompensationS.Add(blueCurrentCompensationS);

            }
            //红芯片
            comboBox_RCurrentCompensationS.DisplayMember = "Name";
            comboBox_RCurrentCompensationS.ValueMember = "Data";
            comboBox_RCurrentCompensationS.DataSource = _redCurrentCompensationS;
            bind = new Binding("SelectedValue", _chipExtend, "RCurrentCompensationSec", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RCurrentCompensationS.DataBindings.Add(bind);

            //绿芯片
            comboBox_GCurrentCompensationS.DisplayMember = "Name";
            comboBox_GCurrentCompensationS.ValueMember = "Data";
            comboBox_GCurrentCompensationS.DataSource = _greenCurrentCompensationS;
            bind = new Binding("SelectedValue", _chipExtend, "GCurrentCompensationSec", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GCurrentCompensationS.DataBindings.Add(bind);

            //蓝芯片
            comboBox_BCurrentCompensationS.DisplayMember = "Name";
            comboBox_BCurrentCompensationS.ValueMember = "Data";
            comboBox_BCurrentCompensationS.DataSource = _blueCurrentCompensationS;
            bind = new Binding("SelectedValue", _chipExtend, "BCurrentCompensationSec", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BCurrentCompensationS.DataBindings.Add(bind);

            //MY9373附近功能7
            for (int i = 0; i < 2; i++)
            {
                string byteValue = Convert.ToString(i);
                ComboBoxDataSet redCurrentCompensationFo = new ComboBoxDataSet(byteValue, (byte)i);
                _redCurrentCompensationFo.Add(redCurrentCompensationFo);

                ComboBoxDataSet greenCurrentCompensationFo = new ComboBoxDataSet(byteValue, (byte)i);
                _greenCurrentCompensationFo.Add(greenCurrentCompensationFo);

                ComboBoxDataSet blueCurrentCompensationFo = new ComboBoxDataSet(byteValue, (byte)i);
                _blueCurrentCompensationFo.Add(blueCurrentCompensationFo);
            }
            //红芯片
            comboBox_RCurrentCompensationFo.DisplayMember = "Name";
            comboBox_RCurrentCompensationFo.ValueMember = "Data";
            comboBox_RCurrentCompensationFo.DataSource = _redCurrentCompensationFo;
            bind = new Binding("SelectedValue", _chipExtend, "RCurrentCompensationFo", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RCurrentCompensationFo.DataBindings.Add(bind);

            //绿芯片
            comboBox_GCurrentCompensationFo.DisplayMember = "Name";
            comboBox_GCurrentCompensationFo.ValueMember = "Data";
            comboBox_GCurrentCompensationFo.DataSource = _greenCurrentCompensationFo;
            bind = new Binding("SelectedValue", _chipExtend, "GCurrentCompensationFo", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GCurrentCompensationFo.DataBindings.Add(bind);

            //蓝芯片
            comboBox_BCurrentCompensationFo.DisplayMember = "Name";
            comboBox_BCurrentCompensationFo.ValueMember = "Data";
            comboBox_BCurrentCompensationFo.DataSource = _blueCurrentCompensationFo;
            bind = new Binding("SelectedValue", _chipExtend, "BCurrentCompensationFo", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BCurrentCompensationFo.DataBindings.Add(bind);

            //MY9373附近功能8
            bind = new Binding("Checked", _chipExtend, "GclkMutiRate", false, DataSourceUpdateMode.OnPropertyChanged);
            // Both check boxes bind Checked, so toggling them sets the matching property of
            // _chipExtend directly, just like the combo boxes.
            checkBox_GclkMutirate.DataBindings.Add(bind);

            #region MY9373附近功能9
            bind = new Binding("Checked", _chipExtend, "CrossEn", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_SetConfig.DataBindings.Add(bind);
            #endregion
           
            // Four gray-depth choices, 0 to 3, using the same name/byte entry type as the colour
            // lists.
            for (int i = 0; i < 4; i++)
            {
                ComboBoxDataSet redFirstScan = new ComboBoxDataSet(Convert.ToString(i), (byte)i);
                _GrayDepthBS.Add(redFirstScan);
            }


            cmb_GrayDepth.DisplayMember = "Name";
            cmb_GrayDepth.ValueMember = "Data";
            cmb_GrayDepth.DataSource = _GrayDepthBS;
            bind = new Binding("SelectedValue", _chipExtend, "GrayDepth", false, DataSourceUpdateMode.OnPropertyChanged);
            cmb_GrayDepth.DataBindings.Add(bind);

            #region 初始化RGB增益
            // Gain setup runs after all bindings and needs ScanBdProp to be set; without it, the
            // clone in InitialGain throws.
            InitialGain();
            #endregion

        }
        /// <summary>
        /// Seeds the three gain scroll bars from ScanBdProp. When chip info is available, it then
        /// switches them to the chip's default, and for chips with gain support it finally moves
        /// them to the steps matching the stored gains.
        /// </summary>
        private void InitialGain()
        {
            // Works on a clone, so the encode and decode below cannot alter ScanBdProp. The
            // factory chooses the register layout from the board properties.
            ChipRegistorConfigBase chipBase = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)_scanBdProp.Clone());
            chipBase.RedGain = (byte)_scanBdProp.RedGain;

            chipBase.GreenGain = (byte)_scanBdProp.GreenGain;
            chipBase.BlueGain = (byte)_scanBdProp.BlueGain;
            // Encoding and then decoding once means the scroll bars get the gains the register
            // format actually holds, not the raw property values.
            byte[] iFirstConfigFirst3Bytes = chipBase.ToBytes();
            chipBase.FromBytes(iFirstConfigFirst3Bytes);

            // The bars still have the designer range 0 to 255 at this point. A decoded gain above
            // the current Maximum makes the Value setter throw ArgumentOutOfRangeException.
            hScrollBar_RGain.Value = chipBase.RedGain;	//	红光增益滚动条的当前设置
            hScrollBar_GGain.Value = chipBase.GreenGain;	//	绿光增益滚动条的当前设置
            hScrollBar_BGain.Value = chipBase.BlueGain;
            // Leaving a gain box applies a pending edit the same way Enter does, through the
            // LostFocus handlers below.
            floatNumberTextbox_RedGain.LostFocus += new EventHandler(floatNumberTextbox_RedGain_LostFocus);
            floatNumberTextbox_GreenGain.LostFocus += new EventHandler(floatNumberTextbox_GreenGain_LostFocus);
            floatNumberTextbox_BlueGain.LostFocus += new EventHandler(floatNumberTextbox_BlueGain_LostFocus);


            if (_chipBuildInAttributeDict != null)
            {
                // Sets the gain table and scroll bar range first, so the default step and the
                // later UpdateGain index into this chip's own table.
                FindDriverChipType(_scanBdProp.StandardLedModuleProp.DriverChipType);

                // The chip default is applied before the stored gains. When gain is supported,
                // UpdateGain then overwrites it, so the default remains only for chips without
                // gain support.
                GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    // Turns register gains back into step positions; with sync on, all three bars
                    // end on blue's step.
                    UpdateGain(chipBase.RedGain, chipBase.GreenGain, chipBase.BlueGain);
                }
            }
        }

        /// <summary>
        /// 窗口加载时需做的操作
        /// </summary>
        private void UC_MY9373Extend_Load(object sender, EventArgs e)
        {
            // Builds lists, bindings and gains first, then picks up the language table used by
            // later message boxes.
            InitializeUI();
            UpdateLanguage();
        }

        /// <summary>
        /// Uses the static table of the configuration form by reference, so language changes made
        /// there show up here without copying.
        /// </summary>
        private void UpdateLanguage()
        {
            Hashtable hsLangTable = Form_LEDScreenConfig.HsLangTable;
            _hsTable = hsLangTable;
        }

        
        /// <summary>
        /// 获取芯片类型，并配置相应的属性：Gain、GainG、GainB等
        /// </summary>
        private bool FindDriverChipType(ChipType getChipType)
        {
            // For a chip type missing from the dictionary, this returns false and leaves
            // _curDisplayChipInfo and the scroll bar ranges unchanged.
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = _chipBuildInAttributeDict[getChipType].IsSupportCurrentGain;
                _curDisplayChipInfo.DriverChipInfo = _chipBuildInAttributeDict[getChipType];
                _curDisplayChipInfo.ChipType = getChipType;
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    // A chip that reports gain support but has no step table is treated as
                    // unsupported, so InitialGain skips UpdateGain for it.
                    if (_chipBuildInAttributeDict[getChipType].CurrentGainStepInfo == null)
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    }
                    else
                    {
                        // Maximum is the last step index: a table of 64 entries gives positions 0
                        // to 63. With LargeChange set to 1 in the designer, the user can reach
                        // every position.
                        hScrollBar_BGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_GGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_RGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        // Recomputes the text boxes and _sendGainInfo for the current positions
                        // under the new range.
                        hScrollBar_RGain_Scroll(null, null);
                        hScrollBar_GGain_Scroll(null, null);
                        hScrollBar_BGain_Scroll(null, null);
                    }
                }

                return true;
            }

            return false;
        }


        /// <summary>
        /// Also called directly with null arguments after code moves a bar; sender and e are never
        /// read. It stops if the gain lookup fails, and while sending it only refreshes the
        /// display.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
        
            if (CaculateShowAndSendGainInfo(hScrollBar_RGain.Value) == false)
                return;

            if (this._isSendData == true)
                return;
            GatGainFormUI();
         
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Same flow as the red handler. In sync mode it is this bar's value that gets copied
            // to the other two.
            if (CaculateShowAndSendGainInfo(hScrollBar_GGain.Value) == false)
                return;

            if (this._isSendData == true)
                return;
            GatGainFormUI();
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (CaculateShowAndSendGainInfo(hScrollBar_BGain.Value) == false)
                return;
            if (this._isSendData == true)
                return;
            GatGainFormUI();
        }


        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // Only marks a pending edit; the value is applied when Enter is pressed or the box
            // loses focus.
            _textValueIsChanged = true;
        }

        /// <summary>
        /// Parses the percent text into the nearest step of the gain table, moves the red bar there
        /// and runs the red handler. An empty box shows a message and leaves the bar and
        /// _sendGainInfo unchanged.
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte targetStep;
            float resistanceValue = 0;
            if (GetGainStepBySetting(floatNumberTextbox_RedGain.Text, resistanceValue, out targetStep) == false)
                return;

          
            hScrollBar_RGain.Value = targetStep;
            // Setting Value in code does not raise Scroll, so the handler is called explicitly to
            // refresh the text boxes and _sendGainInfo.
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, targetStep));

        }


       
        /// <summary>
        /// Applies a pending edit when focus leaves. Because the flag is shared, clearing it here
        /// also drops an edit still pending in one of the other boxes.
        /// </summary>
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged == true)
            {
                _textValueIsChanged = false;
                // Reuses the Enter path; that handler reads neither argument, so passing null
                // makes no difference.
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }


        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte targetStep;
            float resistanceValue = 0;
            if (GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, resistanceValue, out targetStep) == false)
                return;


            hScrollBar_GGain.Value = targetStep;
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, targetStep));
        }

        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged == true)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }


        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte targetStep;
            float resistanceValue = 0;
            if (GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, resistanceValue, out targetStep) == false)
                return;

            hScrollBar_BGain.Value = targetStep;
            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, targetStep));
        }

        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged == true)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }


        /// <summary>
        /// 驱动芯片增益设置为默认值
        /// </summary>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            // Gives all three colours the chip's single default register value and places every
            // scroll bar at that number, then refreshes through the scroll handlers. For an
            // unlisted chip it returns false and changes nothing.
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                int registorValue = 0;
                int currentStepValue = 0;
                float currentGain = 0;
                _chipBuildInAttributeDict[getChipType].GetDefaultGain(out registorValue , out currentStepValue, out currentGain);

                _colorTempBrightInfo.RedGain = (byte)registorValue; ;
                _colorTempBrightInfo.GreenGain = (byte)registorValue;
                _colorTempBrightInfo.BlueGain = (byte)registorValue;

                // The register value itself becomes the scroll position. It must not exceed the
                // bar's current Maximum, or the Value setter throws.
                hScrollBar_RGain.Value = _colorTempBrightInfo.RedGain;
                hScrollBar_GGain.Value = _colorTempBrightInfo.GreenGain;
                hScrollBar_BGain.Value = _colorTempBrightInfo.BlueGain;

                hScrollBar_RGain_Scroll(null, null);
                hScrollBar_GGain_Scroll(null, null);
                hScrollBar_BGain_Scroll(null, null);
                return true;

            }

            return false;
        }

        /// <summary>
        /// Needs ScanBdProp and ChipBuildInAttributeDict to be set; ContainsKey on a null
        /// dictionary throws.
        /// </summary>
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
        }


        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            // Turning sync on copies the red position to green and blue through the red handler.
            // Turning it off leaves all three bars where they are.
            if (checkBox_GainSynchronous.Checked == true)
            {
                hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll , hScrollBar_RGain.Value));
            }
        }

        /// <summary>
        /// 计算增益相关信息
        /// </summary>
        /// <param name="operHcrollBar"></param>
        /// <returns></returns>
        private bool CaculateShowAndSendGainInfo(int operHcrollBarValue)
        {
            // In sync mode the triggering bar's value overwrites all three, so the colour the user
            // moved wins.
            if (checkBox_GainSynchronous.Checked == true)
            {
                hScrollBar_RGain.Value = operHcrollBarValue;
                hScrollBar_GGain.Value = operHcrollBarValue;
                hScrollBar_BGain.Value = operHcrollBarValue;
            }

            #region 红光增益计算
            float showValue = 0;
            string strshowValue = "";
            float redResistanceValue = 0;
            // The colours are looked up in turn. A failure returns false at once and leaves the
            // later colours' text and _sendGainInfo at their old values, so on a red failure
            // nothing changes at all.
            if (GetShowAndSendCurrentGain(hScrollBar_RGain.Value, redResistanceValue, out showValue, out  _sendGainInfo.RedGain) == false)
                return false;
          
          
            // The shown percent is the table gain times 100 with two decimals: a gain of 0.75
            // appears as 75.00.
            strshowValue = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_RedGain.Text = strshowValue;

            #endregion

            #region 绿光增益计算
            float greenhsbarValue = 0;
            if (GetShowAndSendCurrentGain(hScrollBar_GGain.Value, greenhsbarValue, out showValue, out  _sendGainInfo.GreenGain) == false)
                return false;

            strshowValue = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_GreenGain.Text = strshowValue;
            #endregion

            #region 蓝光增益计算
            float bluehsbarValue = 0;
            if (GetShowAndSendCurrentGain(hScrollBar_BGain.Value, bluehsbarValue, out showValue, out _sendGainInfo.BlueGain) == false)
                return false;

            strshowValue = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_BlueGain.Text = strshowValue;
            #endregion

            #region RGB增益转化为虚拟增益

            // Virtual red has no control of its own and always takes the red register value.
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;
            #endregion


            // Stores the positions, not the register values from the table.
            _colorTempBrightInfo.RedGain = (byte)hScrollBar_RGain.Value;
            _colorTempBrightInfo.GreenGain = (byte)hScrollBar_GGain.Value;
            _colorTempBrightInfo.BlueGain = (byte)hScrollBar_BGain.Value;


            return true;
        }

        //根据滚动条的值计算增益，并且得到下发的增益值
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            showValue = 0;
            sendValue = 0;
            // Needs a known chip type with a step table. The position is clamped to the table's
            // last step and then looked up by key, so a position with no matching key throws
            // KeyNotFoundException.
            if (_curDisplayChipInfo.ChipType == ChipType.Unknown)
            {
             
                return false;
            }

            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return false;
            }

            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                return false;
            }

            int stepVal = GetGainStepFromList(scrollValue);
            showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[stepVal].CurrentGain;
            // Narrows the register value to ushort for the callers whose out target has that type;
            // the overload below returns it as int.
            sendValue = (ushort)_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[stepVal].RegistorValue;

            return true;
        }

        //根据增益值计算最终下发的显示增益字符串
        private string GetCurrentDisplayStr(float fCurrentGain)
        {
           string strShowGain = fCurrentGain.ToString();
            fCurrentGain = fCurrentGain *100;
            
            // Formats with the current culture's decimal separator, which is what Convert.ToSingle
            // in GetGainStepBySetting expects when the text is read back. For example, 1.25
            // becomes 125.00.
            return fCurrentGain.ToString("f2");

        }

        //根据滚动条的值计算增益，并且得到下发的增益值
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue,out int sendValue)
        {
            showValue = 0;
            sendValue = 0; 
            // Same checks and lookup as the ushort version; only the type of the returned register
            // value differs.
            if (_curDisplayChipInfo.ChipType == ChipType.Unknown)
            {
                return false;
            }

            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return false;
            }

            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                return false;
            }

            int stepVal = GetGainStepFromList(scrollValue);
            showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[stepVal].CurrentGain;
            sendValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[stepVal].RegistorValue;

            return true;
        }


        /// <summary>
        /// Returns 0 when there is no chip info; otherwise it clamps only the top end. With
        /// TotalStep 64, position 100 becomes 63, while any position below TotalStep passes through
        /// unchanged.
        /// </summary>
        private int GetGainStepFromList(int scrollBarValue)
        {
            if (_curDisplayChipInfo.DriverChipInfo == null)
                return 0;

            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                InitCurrentGainList();
            }

            if (scrollBarValue >= _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep)
            {
                scrollBarValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }
            return scrollBarValue;
        }

        private void InitCurrentGainList()
        {
            if (_curDisplayChipInfo.DriverChipInfo == null)
                return;

            // Builds an identity table of 256 steps, where step i has gain i and register value i,
            // so TotalStep is 256.
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping = new Dictionary<int, RegistorGainMapping>();
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 255 + 1;
            RegistorGainMapping newGainMap = null;
            for (int i = 0; i <= 255; i++)
            {
                newGainMap = new RegistorGainMapping();
                newGainMap.CurrentGain = i;
                newGainMap.RegistorValue = (byte)i;
                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(i, newGainMap);
            }
        }

        /// <summary>
        /// Turns a percent string into the index of the nearest step in the chip's gain table. It
        /// assumes keys 0 to Count-1 with rising gains, needs DriverChipInfo and its step table,
        /// and lets Convert.ToSingle throw FormatException on text it cannot parse.
        /// </summary>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out byte currentStepIndex)
        {
            currentStepIndex = 0;

            // Only the empty string is rejected here, with a message taken from the language table
            // or the built-in fallback.
            if (setCurrent == "")
            {
                string language = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out language))
                {
                    language = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, language, "", MessageBoxButtons.OK,
                    MessageBoxIconType.Information);
                return false;
            }

            float iSetCurrentInt = Convert.ToSingle(setCurrent);
            float currentGain = 0;

            // Converts percent to gain: the text 104 becomes 1.04.
            currentGain = Convert.ToSingle(setCurrent) / (float)100.0;

            //获取增益表
            Dictionary<int, RegistorGainMapping> gainStepList = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;
            // Keys are visited as the dictionary enumerates them, and key+1 is treated as the next
            // step up.
            foreach (int item in gainStepList.Keys)
            {
                RegistorGainMapping gainStepThis = gainStepList[item];
                RegistorGainMapping gainStepNext = new RegistorGainMapping();
                if (item < gainStepList.Count - 1)
                {
                    gainStepNext = gainStepList[item + 1];
                }
                // An exact match or the last key ends the search. Input below step 0's gain maps
                // to 0, and input above the top gain walks to the last key and maps there.
                if ((currentGain == gainStepThis.CurrentGain) ||
                    item == gainStepList.Count - 1 ||
                    (item == 0 && currentGain < gainStepThis.CurrentGain))
                {
                    currentStepIndex = (byte)item;
                    return true;
                }
                if (currentGain > gainStepThis.CurrentGain && currentGain < gainStepNext.CurrentGain)
                {
                    // Between two steps the nearer one wins, and a tie goes to the higher one.
                    // With gains 1.0 and 1.1 at steps 0 and 1, input 104 gives step 0 and input
                    // 108 gives step 1.
                    int tStep = Math.Abs(gainStepThis.CurrentGain - currentGain) < Math.Abs(gainStepNext.CurrentGain - currentGain) ? item : item + 1;
                    currentStepIndex = (byte )tStep;
                    return true;
                }
            }
            // If the loop ends without a match, for example on an empty table, it still reports
            // success with step 0.
            return true;
        }

        /// <summary>
        /// Loads the current register values into a register config built from a clone of
        /// ScanBdProp and encodes it; ScanBdProp itself is never changed here.
        /// </summary>
        private void GatGainFormUI()             
        {
            ScanBoardProperty cloneScan = (ScanBoardProperty)_scanBdProp.Clone();
            ChipRegistorConfigBase chipReg = ChipRegistorConfigFactory.GetChipRegistorConfig(cloneScan);
           
            cloneScan.RedGain = _sendGainInfo.RedGain;
            cloneScan.GreenGain = _sendGainInfo.GreenGain;
            cloneScan.BlueGain = _sendGainInfo.BlueGain;
            cloneScan.VRedGain = _sendGainInfo.VRedGain;

            chipReg.RedGain = _sendGainInfo.RedGain;
            chipReg.GreenGain = _sendGainInfo.GreenGain;
            chipReg.BlueGain = _sendGainInfo.BlueGain;
            chipReg.VRedGain = _sendGainInfo.VRedGain;
            chipReg.ToBytes();
          
        }


        /// <summary>
        /// Decodes a gain register block with a config made from a clone of ScanBdProp, moves the
        /// scroll bars to the matching steps, then stores the decoded gains back into ScanBdProp.
        /// </summary>
        private void GetGainFormByte(byte[] firstRegData)
        {
            ScanBoardProperty disReadBak = (ScanBoardProperty)this._scanBdProp.Clone();
            ChipRegistorConfigBase chipReg = ChipRegistorConfigFactory.GetChipRegistorConfig(disReadBak);
            chipReg.FromBytes(firstRegData);

            UpdateGain(chipReg.RedGain, chipReg.GreenGain, chipReg.BlueGain);
          
            _scanBdProp.RedGain = chipReg.RedGain;
            _scanBdProp.GreenGain = chipReg.GreenGain;
            _scanBdProp.BlueGain = chipReg.BlueGain;
        }

        /// <summary>
        /// Maps each register gain to a step through the chip info and refreshes each colour in
        /// turn. Needs DriverChipInfo to be set. With sync on, each handler copies its bar to the
        /// others, so all three end on blue's step.
        /// </summary>
        private void UpdateGain(int redGain, int greenGain , int blueGain)
        {
            int step = 0;
            float current = 0;
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(redGain, out step, out current);
            hScrollBar_RGain.Value = step; //红光
            hScrollBar_RGain_Scroll(null, null);
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(greenGain, out step, out current);
            hScrollBar_GGain.Value = step; //绿光
            hScrollBar_GGain_Scroll(null, null);
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(blueGain,out step,out current);
            hScrollBar_BGain.Value = step;//蓝光
            hScrollBar_BGain_Scroll(null, null);
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Raised before sending so the display refresh inside SendExtendData skips
            // GatGainFormUI; SendExtendData lowers it at its end.
            this._isSendData = true;
            this.SendExtendData();
        }

        private void SendExtendData()
        {
            // The bound settings reach the board properties only here. The as cast yields null
            // when ChipPropey holds a different type.
            _chipExtend.CopyTo(_scanBdProp.ChipPropey as Chip9373ExtendPropety);

            // Unlike GatGainFormUI, this config is built on ScanBdProp itself, not on a clone.
            ChipRegistorConfigBase chipReg = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            chipReg.RedGain = _sendGainInfo.RedGain;
            chipReg.GreenGain = _sendGainInfo.GreenGain;
            chipReg.BlueGain = _sendGainInfo.BlueGain;
            chipReg.VRedGain = _sendGainInfo.VRedGain;

            byte[] endData = null;
            byte[] firstReg = null;
            byte[] secondReg = null;

            // One config yields three blocks: the encoded registers and two masks. They are sent
            // in this order: the GetMask block as SetConfigRegister, the encoded registers as
            // SetConfigRegisterWriteType2, then the GetMaskSecondReg block as
            // SetConfigRegisterWrite3.
            secondReg = chipReg.ToBytes();
            chipReg.GetMask(out endData); 
            chipReg.GetMaskSecondReg(out firstReg);

           
            //发送新增数据
            PackageRequestWriteData requestPackage = TGProtocolParser.SetConfigRegister(_selectedPortName,
                                                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        "SetConfigRegister", false,endData,
                                                                        null,
                                                                        new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));
          
            // Sender, port and scan board addresses are all broadcast values. The tag string given
            // to each request is what the completion handler checks.
            _serverProxy.SendRequestWriteData(requestPackage);


            requestPackage = TGProtocolParser.SetConfigRegister(_selectedPortName,
                                                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        "SetConfigRegisterWriteType2", false, secondReg,
                                                                        null,
                                                                        new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));
            _serverProxy.SendRequestWriteData(requestPackage);

            requestPackage = TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName,
                                                                      SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                      SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                      SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                      "SetConfigRegisterWrite3", false, firstReg,
                                                                      null,
                                                                      new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));
            // Only this last request's success is shown to the user.
            _serverProxy.SendRequestWriteData(requestPackage);

            // Refreshes the gain display and ScanBdProp from the encoded registers right after the
            // three sends, whatever their outcome. The scroll handlers skip GatGainFormUI because
            // _isSendData is still true.
            GetGainFormByte(secondReg);
            this._isSendData = false;
        }
        /// <summary>
        /// Can be called off the UI thread. In that case it re-enters itself on the UI thread
        /// through Invoke, which blocks the calling thread until the message box code has run.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired == false)
            {
                string msg = string.Empty;

                // Success needs a zero ack code plus both result fields ok. On success only the
                // request tagged SetConfigRegisterWrite3 shows a message; the first two stay
                // silent.
                if (e.Request.AckCode == 0 &&
                   e.Request.CommResult == CommResults.Success &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetConfigRegisterWrite3")
                    { 
                        //修正状态信息值（扫描板红绿蓝增益等）汇报成功"
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out msg))
                        {
                            msg = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return;
                    }
                }
                else
                {
              
                    // Each failed request shows its own error box, so one send can produce up to
                    // three.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out msg))
                    {
                        msg = "发送失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error); 
                    return;
                }
               
                
            }
            else
            {
                CompletePackageRequestEventHandler func = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(func, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Edits two timing fields of ScanBdProp in memory through a modal dialog; nothing is sent
        /// from this handler, and cancelling leaves the fields unchanged.
        /// </summary>
        private void crystalButton_SetTime_Click(object sender, EventArgs e)
        {
         
            if (_scanBdProp == null)
                return;
            using (Frm_SetTime frm = new Frm_SetTime())
            {
                frm.LineOccation = _scanBdProp.MBI515xDeltaT;
                // The dialog shows DhT minus GCLKDuty: with DhT 20 and a duty of 5, it shows 15.
                frm.DHT = _scanBdProp.MBI515xDhT - _scanBdProp.GCLKDuty;
                frm.CtrlEndPoint = _scanBdProp.CtrlEndPoint;
                frm.StartPosition = FormStartPosition.CenterScreen;
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                _scanBdProp.MBI515xDeltaT = (byte)frm.LineOccation;
                // The duty is added back before storing: entering 18 with a duty of 5 stores 23.
                // The byte casts wrap results above 255. CtrlEndPoint is passed to the dialog but
                // not read back.
                _scanBdProp.MBI515xDhT = (byte)(frm.DHT + _scanBdProp.GCLKDuty);
              
            }
        }
    }
}
