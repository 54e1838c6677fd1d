/*
 * Backs a WinForms page for the MBI5155 extended registers. It edits per-channel feature settings
 * for red, green and blue, picks a gamma table, and writes the result to scan boards through a
 * server proxy. On Load it binds checkboxes and spin boxes to three Chip5155ExtendProperty
 * objects, matches the board's red gamma table against preset files, and fills the hex register
 * boxes. The boxes and the property objects are kept in step through the chip register config
 * classes: GetConfigData turns properties into bytes for display, and GetFormToBytes turns box
 * bytes back into properties. Sending runs either a three-step dead-pixel register chain, driven
 * by reply tags, or a batch of register, timing and gamma writes. ScanBdProp must be set before
 * the control loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.ChipCommon;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Windows.Forms;
using Nova.Control.Button;
using Nova.Xml.Serialization;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// MBI5155扩展寄存器参数配置页面
    /// </summary>
    public partial class UC_MBI5155Extend : UserControl
    {
        #region Member

        /// <summary>
        /// 语言资源字典
        /// </summary>
        private Hashtable _hsTable;

        /// <summary>
        /// 端口名称
        /// </summary>
        private string _selectedPortName;
        /// <summary>
        /// 寄存器掩码
        /// </summary>
        private byte[] mask;
        /// <summary>
        /// 判断UI加载时状态的启动的标记
        /// </summary>
        private bool _isInitalPar;
        /// <summary>
        /// Set by the mode button and cleared by EnabledControl after it parses the hex boxes back
        /// into the properties. Because of this, leaving advanced mode only reads the boxes after a
        /// user toggle, never during Load.
        /// </summary>
        private bool _isClick;
        /// <summary>
        /// gamma曲线参数256*2
        /// </summary>
        private byte[] _gammaTable = new byte[512];
        /// <summary>
        /// Red芯片扩展属性
        /// </summary>
        private Chip5155ExtendProperty _red5155ExtendProperty = new Chip5155ExtendProperty();
        /// <summary>
        /// Green芯片扩展属性
        /// </summary>
        private Chip5155ExtendProperty _green5155ExtendProperty = new Chip5155ExtendProperty();
        /// <summary>
        /// Blue芯片扩展属性
        /// </summary>
        private Chip5155ExtendProperty _blue5155ExtendProperty = new Chip5155ExtendProperty();
        /// <summary>
        /// vRed芯片扩展属性
        /// </summary>
        private Chip5155ExtendProperty _vRed5155ExtendProperty = new Chip5155ExtendProperty();
        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// 选择的gamma曲线对象
        /// </summary>
        private PopButton _popButton;
        /// <summary>
        /// Every request in this control goes through this proxy; when it is null, SendDataToHW
        /// stops and re-enables its button.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;
        #endregion

        /// <summary>
        /// Red芯片的扩展属性
        /// </summary>
        public Chip5155ExtendProperty Red5155ExtendProperty
        {
            get
            {
                return _red5155ExtendProperty;
            }
            set
            {
                // The checkbox and spin-box bindings made in InitialUI hold the object that was
                // present at Load. Replacing it afterwards leaves those controls bound to the old
                // instance.
                _red5155ExtendProperty = value;
            }
        }
        
        /// <summary>
        /// Green芯片的扩展属性
        /// </summary>
        public Chip5155ExtendProperty Green5155ExtendProperty
        {
            get
            {
                return _green5155ExtendProperty;
            }
            set
            {
                _green5155ExtendProperty = value;
            }
        }
        
        /// <summary>
        /// Blue芯片的扩展属性
        /// </summary>
        public Chip5155ExtendProperty Blue5155ExtendProperty
        {
            get
            {
                return _blue5155ExtendProperty;
            }
            set
            {
                _blue5155ExtendProperty = value;
            }
        }

        /// <summary>
        /// VRed芯片的扩展属性
        /// </summary>
        public Chip5155ExtendProperty VRed5155ExtendProperty
        {
            get
            {
                return _vRed5155ExtendProperty;
            }
            set
            {
                // No control is bound to this object. It is filled from the red text boxes in
                // GetDataFromUI and from the decoded chip config in GetFormToBytes.
                _vRed5155ExtendProperty = value;
            }
        }
        
        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get
            {
                return _scanBdProp;
            }
            set
            {
                // Must be set before the control loads, since Load, InitialUI and both send paths
                // dereference it without a check.
                _scanBdProp = value;
            }
        }
        /// <summary>
        /// 发送端口
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            // Used as-is by both send paths; the dead-pixel path checks it for null before use.
            set { _serverProxy = value; }
            get { return _serverProxy; }
        }
        /// <summary>
        /// 端口名称属性
        /// </summary>
        public string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            set
            {
                // Passed unchanged as the port name of every request built here, including the
                // separate dead-pixel removal call.
                _selectedPortName = value;
            }
        }

        #region 窗体初始化、载入时的方法

        /// <summary>
        /// 初始化界面
        /// </summary>
        public UC_MBI5155Extend()
        {
            // Only builds the controls; no data is shown until the Load event, which needs
            // ScanBdProp and the extend properties to be set.
            InitializeComponent();      
        }
        /// <summary>
        /// 颜色类型
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green,
            Blue,
            VRed
        }
        /// <summary>
        /// 初始化UI
        /// </summary>
        private void InitialUI()
        {            
            // Bindings go to the private field objects as they are at this moment, so later
            // replacement through the public setters is not picked up by these controls.
            Binding bind = null;            
            // Each binding uses DataSourceUpdateMode.OnPropertyChanged, so a click or spin writes
            // into the property object at once rather than on losing focus.
            bind = new Binding("Checked", _red5155ExtendProperty, "LowAshEnhanceUniformity", false, DataSourceUpdateMode.OnPropertyChanged);//低灰均匀性提升            
            this.checkBox_RLowAshEnhanceUniformity.DataBindings.Add(bind);
            bind = new Binding("Checked", _green5155ExtendProperty, "LowAshEnhanceUniformity", false, DataSourceUpdateMode.OnPropertyChanged);//低灰均匀性提升            
            this.checkBox_GLowAshEnhanceUniformity.DataBindings.Add(bind);
            bind = new Binding("Checked", _blue5155ExtendProperty, "LowAshEnhanceUniformity", false, DataSourceUpdateMode.OnPropertyChanged);//低灰均匀性提升            
            this.checkBox_BLowAshEnhanceUniformity.DataBindings.Add(bind);

            // In the designer the green and blue boxes for this feature are disabled, so only the
            // red one can be changed by the user; the other two still display their bound values.
            bind = new Binding("Checked", _red5155ExtendProperty, "GrayHorizontalStripesEliminate", false, DataSourceUpdateMode.OnPropertyChanged);//灰横条纹消除低
            this.checkBox_RGrayHorizontalStripesEliminateLow.DataBindings.Add(bind);
            bind = new Binding("Checked", _green5155ExtendProperty, "GrayHorizontalStripesEliminate", false, DataSourceUpdateMode.OnPropertyChanged);//灰横条纹消除低
            this.checkBox_GGrayHorizontalStripesEliminateLow.DataBindings.Add(bind);
            bind = new Binding("Checked", _blue5155ExtendProperty, "GrayHorizontalStripesEliminate", false, DataSourceUpdateMode.OnPropertyChanged);//灰横条纹消除低
            this.checkBox_BGrayHorizontalStripesEliminateLow.DataBindings.Add(bind);

            bind = new Binding("Checked", _red5155ExtendProperty, "EnhancedModeOne", false, DataSourceUpdateMode.OnPropertyChanged);//下鬼影消除增强模式1            
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.DataBindings.Add(bind);
            bind = new Binding("Checked", _green5155ExtendProperty, "EnhancedModeOne", false, DataSourceUpdateMode.OnPropertyChanged);//下鬼影消除增强模式1            
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.DataBindings.Add(bind);
            bind = new Binding("Checked", _blue5155ExtendProperty, "EnhancedModeOne", false, DataSourceUpdateMode.OnPropertyChanged);//下鬼影消除增强模式1            
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.DataBindings.Add(bind);

            bind = new Binding("Checked", _red5155ExtendProperty, "EnhancedModeTwo", false, DataSourceUpdateMode.OnPropertyChanged);//下鬼影消除增强模式2            
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.DataBindings.Add(bind);
            bind = new Binding("Checked", _green5155ExtendProperty, "EnhancedModeTwo", false, DataSourceUpdateMode.OnPropertyChanged);//下鬼影消除增强模式2            
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.DataBindings.Add(bind);
            bind = new Binding("Checked", _blue5155ExtendProperty, "EnhancedModeTwo", false, DataSourceUpdateMode.OnPropertyChanged);//下鬼影消除增强模式2            
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.DataBindings.Add(bind);

            // Designer ranges are 0 to 8 for the ghost level, 0 to 15 for first-sweep and color
            // compensation 1, and 0 to 3 for color compensation 2. A property value outside its
            // range cannot be shown by these spin boxes.
            bind = new Binding("Value", _red5155ExtendProperty, "EliminateAfterLow", false, DataSourceUpdateMode.OnPropertyChanged);//下鬼影消除等级
            this.numericUpDown_RUnderEliminateGhost.DataBindings.Add(bind);
            bind = new Binding("Value", _green5155ExtendProperty, "EliminateAfterLow", false, DataSourceUpdateMode.OnPropertyChanged);//下鬼影消除等级
            this.numericUpDown_GUnderEliminateGhost.DataBindings.Add(bind);
            bind = new Binding("Value", _blue5155ExtendProperty, "EliminateAfterLow", false, DataSourceUpdateMode.OnPropertyChanged);//下鬼影消除等级
            this.numericUpDown_BUnderEliminateGhost.DataBindings.Add(bind);

            bind = new Binding("Value", _red5155ExtendProperty, "FirstSweepEliminationMaster", false, DataSourceUpdateMode.OnPropertyChanged);//第一扫偏暗消除
            this.numericUpDown_RFirstSweepDimElimination.DataBindings.Add(bind);
            bind = new Binding("Value", _green5155ExtendProperty, "FirstSweepEliminationMaster", false, DataSourceUpdateMode.OnPropertyChanged);//第一扫偏暗消除
            this.numericUpDown_GFirstSweepDimElimination.DataBindings.Add(bind);
            bind = new Binding("Value", _blue5155ExtendProperty, "FirstSweepEliminationMaster", false, DataSourceUpdateMode.OnPropertyChanged);//第一扫偏暗消除
            this.numericUpDown_BFirstSweepDimElimination.DataBindings.Add(bind);

            bind = new Binding("Value", _red5155ExtendProperty, "LowAshColorCompensationOne", false, DataSourceUpdateMode.OnPropertyChanged);//低灰偏色补偿1
            this.numericUpDown_RLowAshColorCastCompensation1.DataBindings.Add(bind);
            bind = new Binding("Value", _green5155ExtendProperty, "LowAshColorCompensationOne", false, DataSourceUpdateMode.OnPropertyChanged);//低灰偏色补偿1
            this.numericUpDown_GLowAshColorCastCompensation1.DataBindings.Add(bind);
            bind = new Binding("Value", _blue5155ExtendProperty, "LowAshColorCompensationOne", false, DataSourceUpdateMode.OnPropertyChanged);//低灰偏色补偿1
            this.numericUpDown_BLowAshColorCastCompensation1.DataBindings.Add(bind);

            bind = new Binding("Value", _red5155ExtendProperty, "LowAshColorCompensationTwo", false, DataSourceUpdateMode.OnPropertyChanged);//低灰偏色补偿2
            this.numericUpDown_RLowAshColorCastCompensation2.DataBindings.Add(bind);
            bind = new Binding("Value", _green5155ExtendProperty, "LowAshColorCompensationTwo", false, DataSourceUpdateMode.OnPropertyChanged);//低灰偏色补偿2
            this.numericUpDown_GLowAshColorCastCompensation2.DataBindings.Add(bind);
            bind = new Binding("Value", _blue5155ExtendProperty, "LowAshColorCompensationTwo", false, DataSourceUpdateMode.OnPropertyChanged);//低灰偏色补偿2
            this.numericUpDown_BLowAshColorCastCompensation2.DataBindings.Add(bind);

            // Setting Checked raises CheckedChanged only when the value actually changes. The
            // explicit EnableLowAshControl call below covers the case where it was already equal.
            this.checkBox_IsOpenLowAshCompensation.Checked = ScanBdProp.IsOpenLowAshCompensation;
            this.EnableLowAshControl(ScanBdProp.IsOpenLowAshCompensation);
            // The two low-ash spin boxes have a minimum of 1 and a maximum of 255. NumericUpDown
            // throws ArgumentOutOfRangeException for a Value below Minimum, so a stored 0 is first
            // raised to 1 on the board property itself.
            if (this.ScanBdProp.LowAshCompensationOne == 0)
            {
                this.ScanBdProp.LowAshCompensationOne = 1;
            }
            if (this.ScanBdProp.LowAshCompensationTwo == 0)
            {
                this.ScanBdProp.LowAshCompensationTwo = 1;
            }
            this.numericUpDown_LowAshCompensationOne.Value = this.ScanBdProp.LowAshCompensationOne;
            this.numericUpDown_LowAshCompensationTwo.Value = this.ScanBdProp.LowAshCompensationTwo;
        }

        /// <summary>
        /// 初始化按钮
        /// </summary>
        private void InitialPopButton()
        {
            // Presets are tried in the order A, B, C, D, then the custom file. The first file
            // whose table equals the board's red gamma table selects its button and ends the
            // method; for example, if the table matched both the B and C files, B would win.
            if(_scanBdProp != null)
            {
                byte[] fileGammaTable = GetFileGammaTable(GammaTableInfo.AGAMMANAME);//获取A预设文件中的数据
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGammaTable))//如果读取A文件中数据与从扫描板中读到的Gamma值是一致的
                {
                    AllowSenderSingleRidge(popButton_AType);//将对应的popButton赋值给在_popButton
                    return;
                }

                fileGammaTable = GetFileGammaTable(GammaTableInfo.BGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(popButton_BType);
                    return;
                }

                fileGammaTable = GetFileGammaTable(GammaTableInfo.CGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(popButton_CType);
                    return;
                }

                fileGammaTable = GetFileGammaTable(GammaTableInfo.DGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGammaTable))
                {
                    AllowSenderSingleRidge(popButton_DType);
                    return;
                }

                // The custom file is read only if it exists; the four preset files are read
                // without that check.
                if (File.Exists(ConstValue.COMMONDATA_PATH + GammaTableInfo.CUSTOMGAMMANAME))
                {
                    fileGammaTable = GetFileGammaTable(GammaTableInfo.CUSTOMGAMMANAME);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileGammaTable))
                    {
                        AllowSenderSingleRidge(popButton_ManuallySet);
                        return;
                    }
                }
            }
            // Reached when no file matched or when there is no scan board property. In that case
            // the preset type stored on the red extend property decides which button is selected.
            SetGammaType();
        }
        /// <summary>
        /// 根据选择的Gamma类型设置预设按钮状态
        /// </summary>
        private void SetGammaType()
        {
            // Without a red extend property no button is selected and _popButton stays as it was.
            if(Red5155ExtendProperty == null)
            {
                return;
            }
            // The stored preset byte selects a button. Default and any value not listed both
            // select A, so an unknown byte never leaves the buttons unset.
            switch (Red5155ExtendProperty.GammaPresetType)
            {
                case (byte)GammaPresetType.Default://A预设
                    AllowSenderSingleRidge(popButton_AType);
                    break;
                case (byte)GammaPresetType.BType://B预设
                    AllowSenderSingleRidge(popButton_BType);
                    break;
                case (byte)GammaPresetType.CType://C预设
                    AllowSenderSingleRidge(popButton_CType);
                    break;
                case (byte)GammaPresetType.DType://D预设
                    AllowSenderSingleRidge(popButton_DType);
                    break;
                case (byte)GammaPresetType.Manually:
                    AllowSenderSingleRidge(popButton_ManuallySet);
                    break;
                default:
                    AllowSenderSingleRidge(popButton_AType);
                    break;
            }
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        private void UpdateLanguage()
        {
            string sRes = "";
            // _hsTable is taken from the shared language table of Form_LEDScreenConfig. Every
            // later GetLanguageString lookup in this control reads it, and a failed lookup falls
            // back to the built-in text next to it.
            _hsTable = Form_LEDScreenConfig.HsLangTable;           
            CustomTransform.GetLanguageString("ExternalProp_Fast", _hsTable, out sRes);
            CustomTransform.GetLanguageString("ExternalProp_Slow", _hsTable, out sRes);
            CustomTransform.GetLanguageString("ExternalProp_Close", _hsTable, out sRes);            
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void UC_MBI5155Extend_Load(object sender, EventArgs e)
        {
            // _isInitalPar stays true for the whole load. As a result, both the CheckedChanged
            // raised by setting checkBox_SetConfig and the GetConfigData call made by
            // EnabledControl leave the red mode flag as it was loaded.
            _isInitalPar = true;
            // These assignments change static fields of GammaTableInfo, so they affect every user
            // of that class. They must come before InitialPopButton, which reads them to find the
            // preset files.
            GammaTableInfo.AGAMMANAME = "AAAAA.gamdat";
            GammaTableInfo.BGAMMANAME = "BBBBB.gamdat";
            GammaTableInfo.CGAMMANAME = "CCCCC.gamdat";
            GammaTableInfo.DGAMMANAME = "DDDDD.gamdat";

            this.checkBox_SetConfig.Checked = ScanBdProp.IsStarSwipPoint;
            // Copies 512 bytes, so the board's red table must hold at least 512 or Array.Copy
            // throws ArgumentException.
            Array.Copy(_scanBdProp.RedGammaTable, 0, _gammaTable, 0, _gammaTable.Length);
            label_Prompt.Visible = this.checkBox_SetConfig.Checked;
            // Runs before EnabledControl so the language table is present when the mode button
            // text is looked up.
            UpdateLanguage();
            InitialUI();
            InitialPopButton();
            // Restores the mode saved on the red property: true shows and fills the register
            // panel, false hides it. _isClick is still false here, so no boxes are parsed on the
            // way.
            this.EnabledControl(Red5155ExtendProperty.IsAdvancedMode, true);
            _isInitalPar = false;
        }
        #endregion //窗体初始化、载入时的方法

        #region 界面显示相关方法

        /// <summary>
        /// 根据 enable 切换高级/普通模式
        /// </summary>
        /// <param name="enable">是否高级模式</param>
        /// <param name="isIntial">是否初始化</param>
        private void EnabledControl(bool enable, bool isIntial)
        {
            string strRes = string.Empty;
            // The button text names the mode the user would switch to, so in advanced mode it
            // reads as ordinary mode, and the reverse.
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out strRes))
                {
                    strRes = "普通模式";
                }
                this.crystalButton_expert.Text = strRes;
                panel_expert.Visible = true;
                // The register boxes are refilled from the current properties each time the panel
                // opens, so edits from the feature controls appear as bytes.
                GetConfigData();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out strRes))
                {
                    strRes = "高级模式";
                }
                panel_expert.Visible = false;
                this.crystalButton_expert.Text = strRes;
                // Only a user toggle parses the boxes back. Hex edits made in the panel are
                // decoded into the extend properties before the panel hides.
                if (_isClick)
                {
                    GetFormToBytes();
                    _isClick = false;
                } 
             }
            // All four channels share one mode flag; the red one is what the rest of the control
            // reads to decide behaviour.
            Red5155ExtendProperty.IsAdvancedMode = enable;
            Green5155ExtendProperty.IsAdvancedMode = enable;
            Blue5155ExtendProperty.IsAdvancedMode = enable;
            VRed5155ExtendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 显示配置数据
        /// </summary>
        private void GetConfigData()
        {
            // Outside Load, the red mode flag is forced to false so that Initialize takes its
            // first branch and shows bytes computed from the properties, not the stored register
            // words. The caller sets the flag back afterwards: EnabledControl at its end, or the
            // SetConfig checkbox handler directly.
            if (!_isInitalPar)
            {
                this.Red5155ExtendProperty.IsAdvancedMode = false;
            }
            // Works on a clone of the board property, and the four extend properties are copied
            // into the clone's chip property before the register config is built from it.
            ScanBoardProperty scanBordProperty = (ScanBoardProperty)_scanBdProp.Clone();
            Red5155ExtendProperty.CopyTo(((Chip5155RGBVExtendPropey)scanBordProperty.ChipPropey).RedProperty);
            Green5155ExtendProperty.CopyTo(((Chip5155RGBVExtendPropey)scanBordProperty.ChipPropey).GreenProperty);
            Blue5155ExtendProperty.CopyTo(((Chip5155RGBVExtendPropey)scanBordProperty.ChipPropey).BlueProperty);
            VRed5155ExtendProperty.CopyTo(((Chip5155RGBVExtendPropey)scanBordProperty.ChipPropey).VRedProperty);
            
            //将扩展属性显示为寄存器值 
            ChipRegistorConfigBase chipReg = ChipRegistorConfigFactory.GetChipRegistorConfig(scanBordProperty);
            // Gains come from ScanBdProp and are narrowed with a byte cast before the config
            // converts to bytes.
            chipReg.RedGain = (byte)ScanBdProp.RedGain;
            chipReg.GreenGain = (byte)ScanBdProp.GreenGain;
            chipReg.BlueGain = (byte)ScanBdProp.BlueGain;
            chipReg.VRedGain = (byte)ScanBdProp.VRedGain;

            byte[] firstMask = null;
            byte[] secondMask = null;
            byte[] thirdMask = null;

            byte[] dataBytes = chipReg.ToBytes();
            chipReg.GetMask(out firstMask);
            chipReg.GetMaskSecondReg(out secondMask);
            chipReg.GetMaskThirdReg(out thirdMask);

            // From index 3 on, each data byte is ORed into the first mask, so a bit set in either
            // appears in the first register group; indexes 0 to 2 keep the mask's own values. The
            // loop runs over dataBytes, so firstMask must be at least as long. For example, mask
            // 0x80 with data 0x05 gives 0x85.
            for (int k = 0; k < dataBytes.Length; k++ )
            {
                if(k > 2)
                {
                    firstMask[k] = (byte)(firstMask[k] | dataBytes[k]);
                }
            }
            // Initialize reads indexes 3 to 8 of each array, so all three must hold at least nine
            // bytes.
            this.Initialize(firstMask, secondMask, thirdMask);           
            if (!_isInitalPar)
            {
                this.Red5155ExtendProperty.IsAdvancedMode = false;
            }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="firstRegData">第一组寄存器</param>
        /// <param name="secondRegData">第二组寄存器</param>
        /// <param name="thirdRegData">第三组寄存器</param>
        private void Initialize(byte[] firstRegData, byte[] secondRegData, byte[] thirdRegData)
        {
            // With the red flag false, each box shows one byte of a mask array in lower-case hex.
            // Outside Load this flag is always false here, because GetConfigData clears it.
            // Indexes 3, 5 and 7 are the low bytes and 4, 6 and 8 the high bytes of red, green and
            // blue.
            if (!Red5155ExtendProperty.IsAdvancedMode)
            {
                //第一组寄存器的值
                this.textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                this.textBox_redLowReg.Text = firstRegData[3].ToString("x2");
                this.textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                this.textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
                this.textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
                this.textBox_blueLowReg.Text = firstRegData[7].ToString("x2");
                //第二组寄存器的值
                this.textBox_redHighRegs.Text = secondRegData[4].ToString("x2");
                this.textBox_redLowRegs.Text = secondRegData[3].ToString("x2");
                this.textBox_greenHighRegs.Text = secondRegData[6].ToString("x2");
                this.textBox_greenLowRegs.Text = secondRegData[5].ToString("x2");
                this.textBox_blueHighRegs.Text = secondRegData[8].ToString("x2");
                this.textBox_blueLowRegs.Text = secondRegData[7].ToString("x2");
                //第三组寄存器的值
                this.textBox_RthirdhightByte.Text = thirdRegData[4].ToString("x2");
                this.textBox_RthirdlowByte.Text = thirdRegData[3].ToString("x2");
                this.textBox_GthirdhightByte.Text = thirdRegData[6].ToString("x2");
                this.textBox_GthirdLowByte.Text = thirdRegData[5].ToString("x2");
                this.textBox_BthirdhightByte.Text = thirdRegData[8].ToString("x2");
                this.textBox_BthirdLowByte.Text = thirdRegData[7].ToString("x2");
                return;
            }
            //第一组寄存器的值
            this.textBox_redHighReg.Text = (Red5155ExtendProperty.RedRegValueConfigFirst >> 8).ToString("X2");
            this.textBox_redLowReg.Text = ((byte)Red5155ExtendProperty.RedRegValueConfigFirst).ToString("X2");
            this.textBox_greenHighReg.Text = (Green5155ExtendProperty.GreenRegValueConfigFirst >> 8).ToString("X2");
            this.textBox_greenLowReg.Text = ((byte)Green5155ExtendProperty.GreenRegValueConfigFirst).ToString("X2");
            this.textBox_blueHighReg.Text = (Blue5155ExtendProperty.BlueRegValueConfigFirst >> 8).ToString("X2");
            this.textBox_blueLowReg.Text = ((byte)Blue5155ExtendProperty.BlueRegValueConfigFirst).ToString("X2");
            //第二组寄存器的值
            this.textBox_redHighRegs.Text = (Red5155ExtendProperty.RedRegValueConfigSecond >> 8).ToString("X2");
            this.textBox_redLowRegs.Text = ((byte)Red5155ExtendProperty.RedRegValueConfigSecond).ToString("X2");
            this.textBox_greenHighRegs.Text = (Green5155ExtendProperty.GreenRegValueConfigSecond >> 8).ToString("X2");
            this.textBox_greenLowRegs.Text = ((byte)Green5155ExtendProperty.GreenRegValueConfigSecond).ToString("X2");
            this.textBox_blueHighRegs.Text = (Blue5155ExtendProperty.BlueRegValueConfigSecond >> 8).ToString("X2");
            this.textBox_blueLowRegs.Text = ((byte)Blue5155ExtendProperty.BlueRegValueConfigSecond).ToString("X2");
            //第三组寄存器的值
            this.textBox_RthirdhightByte.Text = (Red5155ExtendProperty.RedRegValueConfigThird >> 8).ToString("X2");
            this.textBox_RthirdlowByte.Text = ((byte)Red5155ExtendProperty.RedRegValueConfigThird).ToString("X2");
            this.textBox_GthirdhightByte.Text = (Green5155ExtendProperty.GreenRegValueConfigThird >> 8).ToString("X2");
            this.textBox_GthirdLowByte.Text = ((byte)Green5155ExtendProperty.GreenRegValueConfigThird).ToString("X2");
            this.textBox_BthirdhightByte.Text = (Blue5155ExtendProperty.BlueRegValueConfigThird >> 8).ToString("X2");
            this.textBox_BthirdLowByte.Text = ((byte)Blue5155ExtendProperty.BlueRegValueConfigThird).ToString("X2");
        }
        #endregion

        #region 获取界面数据

        /// <summary>
        /// 获取界面上的数据---寄存器的值
        /// </summary>
        /// <returns>true:成功 false:失败</returns>
        public bool GetDataFromUI()
        {
            //第一组寄存器的值   
            this.Red5155ExtendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(textBox_redLowReg.Text, 16));
            // Each word is the high byte shifted left by 8 plus the low byte, so boxes 12 and 34
            // give 0x1234. Convert.ToByte with base 16 throws on text that is not one hex byte,
            // and the Validating handler on every box is what keeps that text valid.
            this.Green5155ExtendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_greenHighReg.Text, 16) << 8) + Convert.ToByte(textBox_greenLowReg.Text, 16));
            this.Blue5155ExtendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_blueHighReg.Text, 16) << 8) + Convert.ToByte(textBox_blueLowReg.Text, 16));
            // The VRed channel has no boxes of its own; for each group it takes red's word.
            this.VRed5155ExtendProperty.VRedRegValueConfigFirst = Red5155ExtendProperty.RedRegValueConfigFirst;
            //第二组寄存器的值
            this.Red5155ExtendProperty.RedRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_redHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegs.Text, 16));
            this.Green5155ExtendProperty.GreenRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_greenHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_greenLowRegs.Text, 16));
            this.Blue5155ExtendProperty.BlueRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_blueHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_blueLowRegs.Text, 16));
            this.VRed5155ExtendProperty.VRedRegValueConfigSecond = Red5155ExtendProperty.RedRegValueConfigSecond;
            //第三组寄存器的值
            this.Red5155ExtendProperty.RedRegValueConfigThird = (ushort)((Convert.ToByte(textBox_RthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_RthirdlowByte.Text, 16));
            this.Green5155ExtendProperty.GreenRegValueConfigThird = (ushort)((Convert.ToByte(textBox_GthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_GthirdLowByte.Text, 16));
            this.Blue5155ExtendProperty.BlueRegValueConfigThird = (ushort)((Convert.ToByte(textBox_BthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_BthirdLowByte.Text, 16));
            this.VRed5155ExtendProperty.VRedRegValueConfigThird = Red5155ExtendProperty.RedRegValueConfigThird;

            // In advanced mode the same boxes are also decoded through the chip config into all
            // extend properties, so the bound feature settings follow the register bytes.
            if (this.Red5155ExtendProperty.IsAdvancedMode)
            {
                //寄存器赋值
                GetFormToBytes();
            }
            // Returns true whenever it returns at all; bad text shows up as an exception, not as
            // false.
            return true;
        }

        /// <summary>
        /// UI界面的值给扩展属性
        /// </summary>
        private void GetFormToBytes()
        {
            // Builds three 11-byte arrays in the layout Initialize reads. Byte 0 is the driver
            // chip type, bytes 1 and 2 stay 0, bytes 3 to 8 are the red, green and blue low/high
            // pairs, and bytes 9 and 10 repeat red's low and high bytes.
            byte[] firstMask = new byte[11];
            byte[] seconMask = new byte[11];
            byte[] thirdMask = new byte[11];

            firstMask[0] = (byte)(int)ScanBdProp.StandardLedModuleProp.DriverChipType;
            firstMask[3] = Convert.ToByte(textBox_redLowReg.Text, 16);
            firstMask[4] = Convert.ToByte(textBox_redHighReg.Text, 16);
            firstMask[5] =Convert.ToByte(textBox_greenLowReg.Text, 16);
            firstMask[6] = Convert.ToByte(textBox_greenHighReg.Text, 16);
            firstMask[7] = Convert.ToByte(textBox_blueLowReg.Text, 16);
            firstMask[8] = Convert.ToByte(textBox_blueHighReg.Text, 16);
            firstMask[9] = Convert.ToByte(textBox_redLowReg.Text, 16); 
            firstMask[10] = Convert.ToByte(textBox_redHighReg.Text, 16);
            
            seconMask[0] = (byte)(int)ScanBdProp.StandardLedModuleProp.DriverChipType;
            seconMask[3] = Convert.ToByte(textBox_redLowRegs.Text, 16);
            seconMask[4] = Convert.ToByte(textBox_redHighRegs.Text, 16);
            seconMask[5] = Convert.ToByte(textBox_greenLowRegs.Text, 16);
            seconMask[6] = Convert.ToByte(textBox_greenHighRegs.Text, 16);
            seconMask[7] = Convert.ToByte(textBox_blueLowRegs.Text, 16);
            seconMask[8] = Convert.ToByte(textBox_blueHighRegs.Text, 16);
            seconMask[9] = Convert.ToByte(textBox_redLowRegs.Text, 16);
            seconMask[10] = Convert.ToByte(textBox_redHighRegs.Text, 16);
            
            thirdMask[0] = (byte)(int)ScanBdProp.StandardLedModuleProp.DriverChipType;
            thirdMask[3] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
            thirdMask[4] = Convert.ToByte(textBox_RthirdhightByte.Text, 16);
            thirdMask[5] = Convert.ToByte(textBox_GthirdLowByte.Text, 16);
            thirdMask[6] = Convert.ToByte(textBox_GthirdhightByte.Text, 16);
            thirdMask[7] = Convert.ToByte(textBox_BthirdLowByte.Text, 16); 
            thirdMask[8] = Convert.ToByte(textBox_BthirdhightByte.Text, 16);
            thirdMask[9] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
            thirdMask[10] = Convert.ToByte(textBox_RthirdhightByte.Text, 16);
            
            // The config is built from a clone of the board property, and the three FromBytes
            // calls decode the arrays into its per-channel extend objects.
            ChipRegistorConfigBase chipReg = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone());
            chipReg.FromBytes(firstMask);
            chipReg.FromBytesSecondReg(seconMask);
            chipReg.FromBytesThirdReg(thirdMask);

            // The cast assumes the factory returned the MBI5155 config for this board; any other
            // type throws InvalidCastException.
            ChipMBI5155RegistorConfig chipRegMbi5155 = (SyveTra.GigabitSystem.Common.ChipMBI5155RegistorConfig)chipReg;
            // The decoded red, green and blue objects receive the current mode flags; then all
            // four, VRed included, are copied onto the control's extend properties.
            chipRegMbi5155.RedChip5155Extend.IsAdvancedMode = Red5155ExtendProperty.IsAdvancedMode;
            chipRegMbi5155.GreenChip5155Extend.IsAdvancedMode = Green5155ExtendProperty.IsAdvancedMode;
            chipRegMbi5155.BlueChip5155Extend.IsAdvancedMode = Blue5155ExtendProperty.IsAdvancedMode;
            chipRegMbi5155.RedChip5155Extend.CopyTo(Red5155ExtendProperty);
            chipRegMbi5155.GreenChip5155Extend.CopyTo(Green5155ExtendProperty);
            chipRegMbi5155.BlueChip5155Extend.CopyTo(Blue5155ExtendProperty);
            chipRegMbi5155.VRedChip5155Extend.CopyTo(VRed5155ExtendProperty);
        }
        #endregion

        #region 与下位机交互


        /// <summary>
        /// 去除和取消坏点
        /// </summary>
        private void SendDataToHW()
        {
            // This returns when there is no proxy, whether or not a port name is set, and
            // re-enables the button, since no reply will reach CompleteRequestDealing.
            if (_serverProxy == null)
            {
                this.crystalButton_SetConfig.Enabled = true;
                return;
            }

            // The flag is raised before the mask is built. The reply handler for tag
            // SetConfigRegisterData0 reads it to decide whether to continue the chain.
            _scanBdProp.IsStarSwipPoint = true;
            // The mask goes into the shared field and is passed on to SendData. In every step of
            // the chain, byte 1 is zeroed and byte 2 set to 137.
            ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp).GetMaskSecondReg(out mask);
            mask[1] = 0;
            mask[2] = 137;
            // ANDing with 0x77 clears bits 3 and 7 of bytes 4, 6, 8 and 10; for example, 0xFF
            // becomes 0x77.
            mask[4] = (byte)(mask[4] & 0x77);
            mask[6] = (byte)(mask[6] & 0x77);
            mask[8] = (byte)(mask[8] & 0x77);
            mask[10] = (byte)(mask[10] & 0x77);
            // Starts a three-step chain in which each successful reply in CompleteRequestDealing
            // sends the next tag: Data0, then Data1, then Data2.
            this.SendData(mask, "SetConfigRegisterData0");
        }
        private void SendData(byte[] mask,string tag)
        {
            // Each step is a broadcast to all senders, ports and scan boards on the selected port.
            // It uses the Write3 command, and the reply is routed to CompleteRequestDealing
            // carrying the given tag.
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName,
                                                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        tag,
                                                                        false,
                                                                        mask,
                                                                        null,
                                                                       this.CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);
        }
        /// <summary>
        /// 响应数据
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">响应信息</param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Replies can arrive on another thread. In that case the method calls itself through
            // Invoke on the UI thread, which blocks the calling thread until the handler finishes
            // there.
            if (!this.InvokeRequired)//当前为创建控件的线程
            {
                String strRes = String.Empty;

                // A step counts as successful only if the ack code is 0 and both the communication
                // and package results are ok. Any other reply shows the failure message and no
                // further step is sent.
                if (e.Request.AckCode == 0
                    && e.Request.CommResult == CommResults.Ok
                    && e.Request.PackResult == PackageResults.ok)
                {
                    // Last step: the register chain is done, so the separate dead-pixel removal
                    // request is sent and success is reported.
                    if (e.Request.Tag == "SetConfigRegisterData2")//去除坏点
                    {
                         
                        ChipCommon.DeadPixels.SendRemoveDeadPixels(SelectedPortName, _serverProxy);                      
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", _hsTable, out strRes))//发送信号成功
                        {
                            strRes = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strRes, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData1")
                    {
                        // Sleeps 50 ms on the UI thread, then builds a fresh mask from the board
                        // property with the flag cleared.
                        Thread.Sleep(50);
                        _scanBdProp.IsStarSwipPoint = false;
                        ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp).GetMaskSecondReg(out mask);
                        mask[1] = 0;
                        mask[2] = 137;
                        // The final write depends on the checkbox. Checked sets bit 3 in bytes 4,
                        // 6, 8 and 10; unchecked clears it. Bit 7 and all other bits keep the
                        // fresh mask's values, so 0x70 gives 0x78 when checked and stays 0x70 when
                        // not.
                        if (checkBox_SetConfig.Checked)
                        {
                            mask[4] = (byte)((mask[4] & 0xF7) | 0x08);
                            mask[6] = (byte)((mask[6] & 0xF7) | 0x08);
                            mask[8] = (byte)((mask[8] & 0xF7) | 0x08);
                            mask[10] = (byte)((mask[10] & 0xF7) | 0x08);
                        }
                        else
                        {
                            mask[4] = (byte)(mask[4] & 0xF7);
                            mask[6] = (byte)(mask[6] & 0xF7);
                            mask[8] = (byte)(mask[8] & 0xF7);
                            mask[10] = (byte)(mask[10] & 0xF7);
                        }
                        // The board property ends with the checkbox state, so masks built from it
                        // later follow the user's choice.
                        _scanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
                        SendData(mask, "SetConfigRegisterData2");
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData0")
                    {
                        // Continues only if the flag raised in SendDataToHW is still set;
                        // otherwise the chain stops here with the cancel message.
                        if (ScanBdProp.IsStarSwipPoint)
                        {
                            Thread.Sleep(50);
                            _scanBdProp.IsStarSwipPoint = false;
                            ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp).GetMaskSecondReg(out mask);
                            mask[1] = 0;
                            mask[2] = 137;
                            // Clears bits 3 and 7, then sets bits 0 and 3. For 0xFF: 0xFF & 0x77 =
                            // 0x77, then 0x77 | 0x09 = 0x7F.
                            mask[4] = (byte)((mask[4] & 0x77) | 0x09);
                            mask[6] = (byte)((mask[6] & 0x77) | 0x09);
                            mask[8] = (byte)((mask[8] & 0x77) | 0x09);
                            mask[10] = (byte)((mask[10] & 0x77) | 0x09);
                            SendData(mask, "SetConfigRegisterData1");
                        }
                        else 
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", _hsTable, out strRes))
                            {
                                strRes = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, strRes, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }                    
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SetDataFault", _hsTable, out strRes))//发送数据接收失败
                    {
                        strRes = "去除失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strRes, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                // Runs after every reply of the chain, success or failure, not only after the last
                // one.
                this.crystalButton_SetConfig.Enabled = true;
                return;
            }
            CompletePackageRequestEventHandler _completeprocessdelegate = new CompletePackageRequestEventHandler(this.CompleteRequestDealing);//创建委托
            this.Invoke(_completeprocessdelegate, new object[] { sender, e });//通知它所在的线程进行操作
        }
        
        /// <summary>
        /// A类型点击事件
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            // The file's integers are converted into the byte table. The preset type stored on the
            // red property lets SetGammaType restore this choice on a later load when no file
            // matches.
            int[] gammaTable1 = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.AGAMMANAME);//获取A文件中的数据
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTable1);
            Red5155ExtendProperty.GammaPresetType =(byte) GammaPresetType.Default;
            this.AllowSenderSingleRidge(popButton_AType);
            //需要赋值的
            _scanBdProp.GammaValue = 0xFF;
            // All three color tables receive the same table; green and blue are never given
            // separate tables in this control.
            _scanBdProp.RedGammaTable = _gammaTable;
            _scanBdProp.GreenGammaTable = _gammaTable;
            _scanBdProp.BlueGammaTable = _gammaTable;
            
            // Saves the table to the three temporary gamma files; a failed save only returns
            // false, and that result is not checked here.
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
        }

        /// <summary>
        /// B类型点击事件
        /// </summary>
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            // Same steps as preset A, using the B file name and the BType preset value.
            int[] gammaTable1 = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.BGAMMANAME);//获取B文件中的数据
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTable1);
            Red5155ExtendProperty.GammaPresetType = (byte)GammaPresetType.BType;
            this.AllowSenderSingleRidge(popButton_BType);            
            //需要赋值的
            _scanBdProp.GammaValue = 0xFF;
            _scanBdProp.RedGammaTable = _gammaTable;
            _scanBdProp.GreenGammaTable = _gammaTable;
            _scanBdProp.BlueGammaTable = _gammaTable;
            
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
        }

        /// <summary>
        /// C类型点击事件
        /// </summary>
        private void popButton_CType_Click(object sender, EventArgs e)
        {
            // Same steps as preset A, using the C file name and the CType preset value.
            int[] gammaTable1 = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.CGAMMANAME);//获取C文件中的数据
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTable1);
            Red5155ExtendProperty.GammaPresetType = (byte)GammaPresetType.CType;
            this.AllowSenderSingleRidge(popButton_CType);            
            //需要赋值的
            _scanBdProp.GammaValue = 0xFF;
            _scanBdProp.RedGammaTable = _gammaTable;
            _scanBdProp.GreenGammaTable = _gammaTable;
            _scanBdProp.BlueGammaTable = _gammaTable;
            
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
        }

        /// <summary>
        /// D类型点击事件
        /// </summary>
        private void popButton_DType_Click(object sender, EventArgs e)
        {
            // Same steps as preset A, using the D file name and the DType preset value.
            int[] gammaTable1 = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME);//获取D文件中的数据
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTable1);
            Red5155ExtendProperty.GammaPresetType = (byte)GammaPresetType.DType;
            this.AllowSenderSingleRidge(popButton_DType);            
            //需要赋值的
            _scanBdProp.GammaValue = 0xFF;
            _scanBdProp.RedGammaTable = _gammaTable;
            _scanBdProp.GreenGammaTable = _gammaTable;
            _scanBdProp.BlueGammaTable = _gammaTable;
            
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
        }

        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="popButton"></param>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // Gives all five preset buttons the Groove border, the argument included. It also
            // records the argument in _popButton, which the manual dialog uses to restore the
            // previous selection on cancel.
            popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.Groove;
            popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.Groove;
            popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.Groove;
            popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.Groove;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.Groove;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Groove;
            this._popButton = popButton;
        }

        /// <summary>
        /// 发送扩展参数
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Returns as soon as the requests are queued; results arrive later in
            // CompleteRequestSendExtendData.
            SendExtendData();    
        }

        /// <summary>
        /// 发送扩展参数
        /// </summary>
        private void SendExtendData()
        {
            // Copies the extend properties into ScanBdProp's chip property before the masks are
            // built from it; in advanced mode the hex boxes are read first.
            GetScanBordData();
            // Unlike GetConfigData, this config is built from ScanBdProp itself, not from a clone.
            ChipRegistorConfigBase chipReg = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            byte[] firstMask = null;
            byte[] secondMask = null;
            byte[] thirdMask = null;            
            chipReg.GetMask(out firstMask);
            chipReg.GetMaskSecondReg(out secondMask);
            chipReg.GetMaskThirdReg(out thirdMask);

            // All six requests are queued back to back on the same proxy with broadcast addresses.
            // None waits for the previous one; each has its own tag and its own reply.
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegister(SelectedPortName,
                                                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        "SetConfigRegister",
                                                                        false,
                                                                        firstMask,
                                                                        null,
                                                                       this.CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);

            // The second register group goes out through the Write3 command, the same one the
            // dead-pixel chain uses.
            request = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName,
                                                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        "SetConfigRegisterWrite3",
                                                                        false,
                                                                        secondMask,
                                                                        null,
                                                                       this.CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);

            // The third group is sent as the 8 bytes starting at index 3, so thirdMask must hold
            // at least 11 bytes; the chip type and bytes 1 and 2 are not sent.
            byte[] mask = new byte[8];
            Array.Copy(thirdMask, 3, mask, 0, mask.Length);
            request = TGProtocolParser.SetConfigRegisterWrite4(SelectedPortName,
                                                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        "SetConfigRegisterWrite4",
                                                                        false,
                                                                        mask,
                                                                        null,
                                                                       this.CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);

            // The DHT and row change point set in the time dialog are sent next, read from the
            // board property.
            request = TGProtocolParser.SetDHTValue(SelectedPortName,
                                                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        "SetDHTValue",
                                                                        false,
                                                                        _scanBdProp.MBI515xDhT,
                                                                        null,
                                                                       this.CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);
            request = TGProtocolParser.SetRowChangePoint(SelectedPortName,
                                                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        "SetRowChangePoint",
                                                                        false,
                                                                        _scanBdProp.RowChangePoint,
                                                                        null,
                                                                       this.CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);
            // The current table is written to the temp file first, because the gamma request is
            // given that file's path.
            this.SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
            PackageRequestWriteFile file = TGProtocolParser.SetRedGammaTable(SelectedPortName,
                                                                            SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                            SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                            "SetRedGammaTable",
                                                                            false,
                                                                            ConstValue.TEMP_GAMMA_FILE,
                                                                            0,
                                                                            null,
                                                                       this.CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteFile(file);
            
        }

        /// <summary>
        /// 下发回应
        /// </summary>
        /// <param name="sender">回应接收</param>
        /// <param name="e">回应接收</param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)//当前为创建控件的线程
            {
                String strRes = String.Empty;
                
                // Only the gamma file reply shows the success message, and successful replies to
                // the other five requests are silent. Any failed reply shows the failure message,
                // so one send can show several errors.
                if (e.Request.AckCode == 0
                    && e.Request.CommResult == CommResults.Ok
                    && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetRedGammaTable")//预设Gamma成功
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out strRes))//发送信号成功
                        {
                            strRes = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strRes, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }                                        
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out strRes))//发送数据接收失败
                    {
                        strRes = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strRes, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                // Re-enables the dead-pixel button on every reply of this batch as well.
                this.crystalButton_SetConfig.Enabled = true;
                return;
            }
            CompletePackageRequestEventHandler _completeprocessdelegate = new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData);//创建委托
            this.Invoke(_completeprocessdelegate, new object[] { sender, e });//通知它所在的线程进行操作
        }

        /// <summary>
        /// 保存gamma参数到文件
        /// </summary>
        /// <param name="gammaTable">Red通道gamma参数</param>
        /// <param name="fileName">文件名</param>
        /// <returns>TRUE:成功，FALSE:失败</returns>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // A null table writes nothing and reports failure.
            if (gammaTable == null)
            {
                return false;
            }

            FileStream file = null;
            try
            {
                // Creates the missing folder first; FileMode.Create overwrites an existing file of
                // the same name.
                if (!Directory.Exists(System.IO.Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileName));
                }
                file = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                file.Write(gammaTable, 0, gammaTable.Length);
                file.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception ends here: the stream is closed if it was opened, and the method
                // falls through to return false.
                ex.ToString();
                if (file != null)
                {
                    file.Close();
                }
            }
            return false;
        }
        
        /// <summary>
        /// 获取文件中Gamma预设文件中的数据
        /// </summary>
        /// <param name="name">文件名</param>
        /// <returns>返回Gamma预设文件中的数据</returns>
        private byte[] GetFileGammaTable(string name)
        {
            // Reads the named file from the common data folder and converts its integers into the
            // byte form used to compare against the board's table.
            int[] gammaTable1 = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name);//获取预设文件中的数据
            return GammaTableInfo.GetGammaTableValue(gammaTable1);
        }
        
        /// <summary>
        /// 获取ScanBordProperty数据
        /// </summary>
        private void GetScanBordData()
        {
            // Both branches copy the red, green and blue extend properties onto the chip property
            // and fill the VRed slot from the red property; advanced mode first reads the hex
            // boxes through GetDataFromUI.
            if (Red5155ExtendProperty.IsAdvancedMode)
            {
                GetDataFromUI();
                Red5155ExtendProperty.CopyTo(((Chip5155RGBVExtendPropey)_scanBdProp.ChipPropey).RedProperty);
                Green5155ExtendProperty.CopyTo(((Chip5155RGBVExtendPropey)_scanBdProp.ChipPropey).GreenProperty);
                Blue5155ExtendProperty.CopyTo(((Chip5155RGBVExtendPropey)_scanBdProp.ChipPropey).BlueProperty);
                Red5155ExtendProperty.CopyTo(((Chip5155RGBVExtendPropey)_scanBdProp.ChipPropey).VRedProperty);
                
            }
            else
            {
                Red5155ExtendProperty.CopyTo(((Chip5155RGBVExtendPropey)_scanBdProp.ChipPropey).RedProperty);
                Green5155ExtendProperty.CopyTo(((Chip5155RGBVExtendPropey)_scanBdProp.ChipPropey).GreenProperty);
                Blue5155ExtendProperty.CopyTo(((Chip5155RGBVExtendPropey)_scanBdProp.ChipPropey).BlueProperty);
                Red5155ExtendProperty.CopyTo(((Chip5155RGBVExtendPropey)_scanBdProp.ChipPropey).VRedProperty);
            }
            // IsClearGhost is false only when the ghost level is 0 on all three channels; levels
            // 0, 0 and 2, for example, turn it on.
            if (((Chip5155RGBVExtendPropey)_scanBdProp.ChipPropey).RedProperty.EliminateAfterLow == 0
                && ((Chip5155RGBVExtendPropey)_scanBdProp.ChipPropey).GreenProperty.EliminateAfterLow == 0
                && ((Chip5155RGBVExtendPropey)_scanBdProp.ChipPropey).BlueProperty.EliminateAfterLow == 0)
            {
                _scanBdProp.IsClearGhost = false;
            }
            else
            {
                _scanBdProp.IsClearGhost = true;
            }
        }
        /// <summary>
        /// 选择低灰补偿时使能按键
        /// </summary>
        /// <param name="enable"></param>
        private void EnableLowAshControl(bool enable)
        {
            // Also drives the OptimizationEnable flag of the three extend properties, so the
            // checkbox controls both the spin boxes and that flag.
            this.numericUpDown_LowAshCompensationTwo.Enabled = enable;
            this.numericUpDown_LowAshCompensationOne.Enabled = enable; 
            this.Red5155ExtendProperty.OptimizationEnable = enable;
            this.Green5155ExtendProperty.OptimizationEnable = enable;
            this.Blue5155ExtendProperty.OptimizationEnable = enable;
        }
        /// <summary>
        /// 获取low ash 数据
        /// </summary>
        /// <returns></returns>
        private byte[] GetLowAshValue()
        {
            // Returns three bytes: the two compensation values, then 0xA0 when compensation is on.
            // When it is off, all three are 0. For example, on with 5 and 7 gives 5, 7, 0xA0; the
            // spin-box range of 1 to 255 keeps the byte casts exact.
            byte[] data = new byte[3];
            data[0] = (byte)this.numericUpDown_LowAshCompensationOne.Value;
            data[1] = (byte)this.numericUpDown_LowAshCompensationTwo.Value;

            if (this.checkBox_IsOpenLowAshCompensation.Checked)
            {                
                data[2] = 0xA0;
            }
            else
            {
                data[0] = 0;
                data[1] = 0;
                data[2] = 0;
            }
            return data;
        }
        /// <summary>
        /// 获取localash数据
        /// </summary>
        public void GetLowAshExtendValue()
        {
            // Stores the low-ash checkbox state and both spin-box values on ScanBdProp, where
            // InitialUI reads them on the next load.
            this.ScanBdProp.IsOpenLowAshCompensation = checkBox_IsOpenLowAshCompensation.Checked;
            this.ScanBdProp.LowAshCompensationOne = (byte)this.numericUpDown_LowAshCompensationOne.Value;
            this.ScanBdProp.LowAshCompensationTwo = (byte)this.numericUpDown_LowAshCompensationTwo.Value;
        }

        #endregion //与下位机交互

        /// <summary>
        /// Opens the gamma table dialog. On cancel, the last selected button is reselected and
        /// nothing else changes. On OK, the dialog's table becomes the current table, following the
        /// same steps as the preset buttons.
        /// </summary>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            using (Frm_SetGammaTable frm = new Frm_SetGammaTable())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    // _popButton is null only if no button has been selected yet, which happens
                    // when SetGammaType returned early on load.
                    if (_popButton != null)
                    {
                        this.AllowSenderSingleRidge(this._popButton);
                    }
                    return;
                }

                // The dialog's table is taken as-is; SendExtendData later writes it to the temp
                // file and sends it.
                _gammaTable = frm.GammaTable;
                Red5155ExtendProperty.GammaPresetType = (byte)GammaPresetType.Manually;
                this.AllowSenderSingleRidge(popButton_ManuallySet);
                //需要赋值的
                _scanBdProp.GammaValue = 0xFF;
                _scanBdProp.RedGammaTable = _gammaTable;
                _scanBdProp.GreenGammaTable = _gammaTable;
                _scanBdProp.BlueGammaTable = _gammaTable;
                SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
                SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
                SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
            }
        }
        /// <summary>
        /// Edits the row change point and DHT of the board property in a dialog. CtrlEndPoint and
        /// GCLKRate are passed in for display but not written back.
        /// </summary>
        private void crystalButton_SetTime_Click(object sender, EventArgs e)
        {
            if (_scanBdProp == null)
            {
                return;
            }
            using (Frm_SetTime frm = new Frm_SetTime())
            {
                frm.LineOccation = _scanBdProp.RowChangePoint;
                frm.DHT = _scanBdProp.MBI515xDhT;
                frm.CtrlEndPoint = _scanBdProp.CtrlEndPoint;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.GCLKRate = _scanBdProp.GCLKRate;

                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                _scanBdProp.RowChangePoint = frm.LineOccation;
                // The DHT value is narrowed to byte on the way back.
                _scanBdProp.MBI515xDhT = (byte)frm.DHT;
            }
        }                

        /// <summary>
        /// 发送数据至下位机
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // The button stays disabled until a reply handler, or the null-proxy branch of
            // SendDataToHW, enables it again.
            this.crystalButton_SetConfig.Enabled = false;
            this.SendDataToHW();
        }


        /// <summary>
        /// 高级普通模式
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // _isClick tells EnabledControl that this is a user toggle, so switching to ordinary
            // mode parses the boxes back into the properties.
            _isClick = true;
            // The toggled red flag is the new mode, and EnabledControl copies it to all four
            // channels.
            this.Red5155ExtendProperty.IsAdvancedMode = !this.Red5155ExtendProperty.IsAdvancedMode;
            this.EnabledControl(this.Red5155ExtendProperty.IsAdvancedMode, false);
        }

        /// <summary>
        /// 坏点设置参数
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            // The warning label shows while removal is on, and the flag on the board property
            // follows the checkbox at once.
            label_Prompt.Visible = this.checkBox_SetConfig.Checked;
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            // In advanced mode the panel is refilled so the boxes reflect the board property with
            // the new flag. Because GetConfigData clears the red mode flag outside Load, it is set
            // back to true here.
            if (Red5155ExtendProperty.IsAdvancedMode)
            {
                this.GetConfigData();
                this.Red5155ExtendProperty.IsAdvancedMode = true;
            }
        }

        /// <summary>
        /// 启动低灰补偿
        /// </summary>
        private void checkBox_IsOpenLowAshCompensation_CheckedChanged(object sender, EventArgs e)
        {
            // The spin boxes and the three OptimizationEnable flags follow this checkbox.
            EnableLowAshControl(this.checkBox_IsOpenLowAshCompensation.Checked);
        }

        /// <summary>
        /// 界面数据格式化校验
        /// </summary>
        private void textBox_redHighReg_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shared by all 18 hex boxes. Text longer than two characters, or text that does not
            // parse as hex, is rejected with a message, and e.Cancel keeps the focus in the box. A
            // single character is accepted, so 'f' is read as 0x0F.
            if (sender is TextBox)
            {
                TextBox textbox = (TextBox)sender;
                string strRes = string.Empty;
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out strRes))
                {
                    strRes = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                if (textbox.Text.Length > 2)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strRes, "", MessageBoxButtons.OK, MessageBoxIconType.Error);                    
                    e.Cancel = true;
                    return;
                }
                try
                {
                    // The parsed value is discarded; only whether Convert.ToByte throws matters.
                    Convert.ToByte(textbox.Text, 16);
                }
                catch (System.Exception ex)
                {
                    ex.ToString();
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strRes, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    e.Cancel = true;
                }
            }
        }
    }
}
