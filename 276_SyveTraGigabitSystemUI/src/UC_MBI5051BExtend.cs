/*
 * Provides a WinForms control for editing extended register settings of an LED driver chip, held
 * as red, green and blue values in three 16-bit register groups, and for sending them to scan
 * boards through a server proxy. It has two views that share the same position. A manual panel has
 * combo boxes and check boxes bound to the per-colour sub-objects of RGB5051BExtendProperty. An
 * expert panel has hex text boxes for the high and low byte of each register. Switching views
 * moves data between them: GetConfigData and Initialize fill the text boxes, and GetFormToBytes
 * parses them back into the property object. Sending copies that object into ScanBdProp, builds
 * register masks through ChipRegistorConfigFactory and issues tagged writes, whose replies drive
 * the next step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.ChipCommon;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Load, the send paths and GetConfigData all read ScanBdProp. ScanBdProp, SelectedPortName and
    /// ServerProxy are therefore expected to be set before the control loads.
    /// </summary>
    public class UC_MBI5051BExtend : UserControl
    {
        #region 变量
        /// <summary>
        /// 用于语言转化
        /// </summary>
        private System.Collections.Hashtable _hsTable;

        /// <summary>
        /// 判断是点了高级按钮还是刷新界面
        /// </summary>
        private bool _isClick = false;

        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed,
        }

        /// <summary>
        /// Holds the second-register mask during the failure-LED chain. SendDataToHW and each step
        /// of CompleteRequestDealing overwrite it through GetMaskSecondReg and hand it to SendData.
        /// GetConfigData and SendExtendData declare locals with the same name, so they never touch
        /// this field.
        /// </summary>
        private byte[] mask;

        /// <summary>
        /// These six binding sources hold the item lists for the six manual-mode combo boxes.
        /// InitialUI adds items to them and is called only from Load, so each list is filled once.
        /// </summary>
        private readonly BindingSource _reliminateAfterLow = new BindingSource();
        private readonly BindingSource _geliminateAfterLow = new BindingSource();
        private readonly BindingSource _beliminateAfterLow = new BindingSource();
        private readonly BindingSource _rFirstSweepElimination = new BindingSource();
        private readonly BindingSource _gFirstSweepElimination = new BindingSource();
        private readonly BindingSource _bFirstSweepElimination = new BindingSource();

        /// <summary>
        /// Receives the board property, port name and proxy through the three property setters
        /// below. checkBox_SetConfig_CheckedChanged asks it to apply the failure-LED enable.
        /// </summary>
        private BadPointEnToHW _badPointEnToHW = new BadPointEnToHW();
        
        /// <summary>
        /// Is true only while UC_MBI5051BExtend_Load runs. GetConfigData checks it to decide
        /// whether to flip IsAdvancedMode around the text-box refresh.
        /// </summary>
        private bool _isInitalPar = false;
        
        /// <summary>
        /// This is the editing model shared by both views. The bindings and PropertyChanged
        /// handlers created in InitialUI hold the sub-objects of whatever instance is here at Load.
        /// Assigning a new instance afterwards does not move those bindings to it.
        /// </summary>
        Chip5051BRGBVExtendPropey _rGB5051BExtendProperty = new Chip5051BRGBVExtendPropey();
        public Chip5051BRGBVExtendPropey RGB5051BExtendProperty
        {
            get { return _rGB5051BExtendProperty; }
            set { _rGB5051BExtendProperty = value; }
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        ScanBoardProperty _scanBdProp;
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            // The setter also forwards the value to _badPointEnToHW, so the failure-LED helper
            // always targets the same board object as this control.
            set
            {
                _scanBdProp = value;
                _badPointEnToHW.ScanBdProp = _scanBdProp;
            }
        }

        /// <summary>
        /// 选定的网口
        /// </summary>
        private string _selectedPortName;
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            // Forwarded to _badPointEnToHW as well. SendExtendData and DeadPixels read it, while
            // SendData reads the backing field directly.
            set
            {
                _selectedPortName = value;
                _badPointEnToHW.SelectedPortName = _selectedPortName;
            }
        }
        /// <summary>
        /// 指令服务代理
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            // Forwarded to _badPointEnToHW. SendDataToHW checks this field for null before the
            // failure-LED chain starts.
            set
            {
                _serverProxy = value;
                _badPointEnToHW.ServerProxy = _serverProxy;
            }
        }
        #endregion

        public UC_MBI5051BExtend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the combo box item lists, binds every manual control to the per-colour properties
        /// of the editing model, and subscribes to their PropertyChanged events. Calling it twice
        /// would add duplicate items and duplicate handlers.
        /// </summary>
        private void InitialUI()
        {
            const int rIndex = 7;
            const int gIndex = 7;
            const int bIndex = 7;

            Binding bindingComboBox;
            ComboBoxDataSet mConItem;

            #region 下鬼影消除

            // The loop runs i = 7..15, giving nine items labelled "1".."9". The value is 0 for i =
            // 7 and i itself otherwise. So "1" stores 0, "2" stores 8, and "9" stores 15. A stored
            // 0 is the value GetScanBordData treats as switched off.
            for (int i = rIndex; i < 16; i++)
            {
                byte mValue;
                if (i < 8)
                {
                    mValue = 0;
                }
                else
                {
                    mValue = (byte)(i);
                }
                mConItem = new ComboBoxDataSet((i - 6).ToString(), mValue);
                _reliminateAfterLow.Add(mConItem);
            }
            comboBox_RIsClearGhost.DisplayMember = "Name";
            comboBox_RIsClearGhost.ValueMember = "Data";
            // DataSource is assigned before the SelectedValue binding is added, so the bound byte
            // can be matched against the Data member of the list items.
            comboBox_RIsClearGhost.DataSource = _reliminateAfterLow;
            // OnPropertyChanged writes the selected Data byte into RedProperty.EliminateAfterLow
            // as soon as the selection changes, without waiting for validation.
            bindingComboBox = new Binding("SelectedValue", _rGB5051BExtendProperty.RedProperty, "EliminateAfterLow", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RIsClearGhost.DataBindings.Add(bindingComboBox);

            for (int i = gIndex; i < 16; i++)
            {
                byte mValue;
                if (i < 8)
                {
                    mValue = 0;
                }
                else
                {
                    mValue = (byte)(i);
                }
                mConItem = new ComboBoxDataSet((i - 6).ToString(), mValue);
                _geliminateAfterLow.Add(mConItem);
            }
            comboBox_GIsClearGhost.DisplayMember = "Name";
            comboBox_GIsClearGhost.ValueMember = "Data";
            comboBox_GIsClearGhost.DataSource = _geliminateAfterLow;
            bindingComboBox = new Binding("SelectedValue", _rGB5051BExtendProperty.GreenProperty, "EliminateAfterLow", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GIsClearGhost.DataBindings.Add(bindingComboBox);

            for (int i = bIndex; i < 16; i++)
            {
                byte mValue;
                if (i < 8)
                {
                    mValue = 0;
                }
                else
                {
                    mValue = (byte)(i);
                }
                mConItem = new ComboBoxDataSet((i - 6).ToString(), mValue);
                _beliminateAfterLow.Add(mConItem);
            }
            comboBox_BIsClearGhost.DisplayMember = "Name";
            comboBox_BIsClearGhost.ValueMember = "Data";
            comboBox_BIsClearGhost.DataSource = _beliminateAfterLow;
            bindingComboBox = new Binding("SelectedValue", _rGB5051BExtendProperty.BlueProperty, "EliminateAfterLow", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BIsClearGhost.DataBindings.Add(bindingComboBox);
            #endregion
            #region 第一扫偏暗

            // Eight items map a display of i*5 ns to the value i. For example, "35ns" stores 7
            // into FirstSweepElimination, and "0ns" stores 0.
            for (int i = 0; i < 8; i++)
            {
                var mValue = (Byte)i;
                mConItem = new ComboBoxDataSet((i * 5).ToString() + "ns", mValue);
                _rFirstSweepElimination.Add(mConItem);
            }
            comboBox_RedFirstSweepDim.DisplayMember = "Name";
            comboBox_RedFirstSweepDim.ValueMember = "Data";
            comboBox_RedFirstSweepDim.DataSource = _rFirstSweepElimination;
            bindingComboBox = new Binding("SelectedValue", _rGB5051BExtendProperty.RedProperty, "FirstSweepElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RedFirstSweepDim.DataBindings.Add(bindingComboBox);

            for (int i = 0; i < 8; i++)
            {
                var mValue = (Byte)i;
                mConItem = new ComboBoxDataSet((i * 5).ToString() + "ns", mValue);
                _gFirstSweepElimination.Add(mConItem);
            }
            comboBox_GreenFirstSweepDim.DisplayMember = "Name";
            comboBox_GreenFirstSweepDim.ValueMember = "Data";
            comboBox_GreenFirstSweepDim.DataSource = _gFirstSweepElimination;
            bindingComboBox = new Binding("SelectedValue", _rGB5051BExtendProperty.GreenProperty, "FirstSweepElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GreenFirstSweepDim.DataBindings.Add(bindingComboBox);

            for (int i = 0; i < 8; i++)
            {
                var mValue = (Byte)i;
                mConItem = new ComboBoxDataSet((i * 5).ToString() + "ns", mValue);
                _bFirstSweepElimination.Add(mConItem);
            }
            comboBox_BlueFirstSweepDim.DisplayMember = "Name";
            comboBox_BlueFirstSweepDim.ValueMember = "Data";
            comboBox_BlueFirstSweepDim.DataSource = _bFirstSweepElimination;
            bindingComboBox = new Binding("SelectedValue", _rGB5051BExtendProperty.BlueProperty, "FirstSweepElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BlueFirstSweepDim.DataBindings.Add(bindingComboBox);

            #endregion

            //坏点去除
            Binding binding = new Binding("Checked", _rGB5051BExtendProperty, "FailureLEDElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            // This binding makes the check box show FailureLEDElimination from the editing model
            // once it is attached. Load has already copied the board's value into the check box
            // before this runs.
            checkBox_SetConfig.DataBindings.Add(binding);
            //灰阶均匀性
            binding = new Binding("Checked", _rGB5051BExtendProperty.RedProperty, "GrayscaleUniformitySettingEn", false, DataSourceUpdateMode.OnPropertyChanged);
            // Each of the three colour check boxes is bound to its own
            // GrayscaleUniformitySettingEn. A change then raises PropertyChanged, which the
            // handlers below use to update the third register value.
            checkBox_GrayscaleuniformitysettingR.DataBindings.Add(binding);

            binding = new Binding("Checked", _rGB5051BExtendProperty.GreenProperty, "GrayscaleUniformitySettingEn", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_GrayscaleuniformitysettingG.DataBindings.Add(binding);

            binding = new Binding("Checked", _rGB5051BExtendProperty.BlueProperty, "GrayscaleUniformitySettingEn", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_GrayscaleuniformitysettingB.DataBindings.Add(binding);

            // Each handler tags its colour as "R", "G" or "B" so one method can update the
            // matching third-register value.
            _rGB5051BExtendProperty.RedProperty.PropertyChanged += (s, e) =>
            {
                ExtendProperty_PropertyChanged(e.PropertyName, "R");
            };
            _rGB5051BExtendProperty.GreenProperty.PropertyChanged += (s, e) =>
            {
                ExtendProperty_PropertyChanged(e.PropertyName, "G");
            };
            _rGB5051BExtendProperty.BlueProperty.PropertyChanged += (s, e) =>
            {
                ExtendProperty_PropertyChanged(e.PropertyName, "B");
            };
        }
        /// <summary>
        /// RGB属性发生改变；打开或者关闭红芯片，三组寄存器的灰阶均匀性EN变量一起变化
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="rgbType"></param>
        private void ExtendProperty_PropertyChanged(string propertyName, string rgbType)
        {
            // Only GrayscaleUniformitySettingEn changes are handled; every other property name is
            // ignored. The flag is stored inverted in the 10..10 bit range of the colour's third
            // register value: enabled writes 0 and disabled writes 1. GetDataFromUI reads it back
            // with GetBitsValue(...) == 0, so the two stay consistent.
            if (propertyName == "GrayscaleUniformitySettingEn")
            {
                switch (rgbType)
                {
                    case "R":
                        _rGB5051BExtendProperty.RedRegValueConfigThird = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(_rGB5051BExtendProperty.RedRegValueConfigThird, 10, 10, (ushort)(_rGB5051BExtendProperty.RedProperty.GrayscaleUniformitySettingEn ? 0 : 1));
                        break;
                    case "G":
                        _rGB5051BExtendProperty.GreenRegValueConfigThird = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(_rGB5051BExtendProperty.GreenRegValueConfigThird, 10, 10, (ushort)(_rGB5051BExtendProperty.GreenProperty.GrayscaleUniformitySettingEn ? 0 : 1));
                        break;
                    case "B":
                        _rGB5051BExtendProperty.BlueRegValueConfigThird = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(_rGB5051BExtendProperty.BlueRegValueConfigThird, 10, 10, (ushort)(_rGB5051BExtendProperty.BlueProperty.GrayscaleUniformitySettingEn ? 0 : 1));
                        break;
                }
            }
        }
        #region 事件
        /// <summary>
        /// 启用专家模式或者普通模式
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="isInital">是否是在初始化时调用</param>
        private void EnabledControl(bool enable, bool isInital)
        {
            // Passing true shows the expert panel and labels the button with the ordinary-mode
            // text, then refreshes the hex boxes from the model. Passing false shows the manual
            // panel. Hex edits are parsed back into the model only when the switch came from a
            // button click.
            string mLanguageString = string.Empty;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out mLanguageString))
                {
                    mLanguageString = "普通模式";
                }
                panel_expert.Visible = true;
                panel_manual.Visible = false;
                // The button always shows the mode it will switch to, not the current mode.
                crystalButton_expert.Text = mLanguageString;
                //获取数据
                GetConfigData(isInital);

            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out mLanguageString))
                {
                    mLanguageString = "高级模式";
                }
                panel_expert.Visible = false;
                panel_manual.Visible = true;
                crystalButton_expert.Text = mLanguageString;
                //把形参以及其他寄存器的值赋值给变量_rGB5051BExtendProperty
                if (_isClick)
                {
                    GetFormToBytes();
                    _isClick = false;
                }
            }
        }

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // _isClick must be set before EnabledControl runs, because it decides whether leaving
            // expert mode parses the text boxes.
            _isClick = true;
            RGB5051BExtendProperty.IsAdvancedMode = !RGB5051BExtendProperty.IsAdvancedMode;
            EnabledControl(RGB5051BExtendProperty.IsAdvancedMode, false);
        }

        /// <summary>
        /// 根据面板参数RGB5051BExtendProperty.IsAdvancedMode的值来初始化界面数据
        /// </summary>
        private void GetConfigData(bool isIntial)
        {
            // Outside Load, IsAdvancedMode is temporarily forced to false, so Initialize shows
            // masks freshly computed from the model. It is set back to true afterwards. During
            // Load the flag is left alone, so an advanced-mode model displays its stored register
            // values directly.
            if (!_isInitalPar)
            {
                RGB5051BExtendProperty.IsAdvancedMode = false;
            }
            // The work is done on a clone of ScanBdProp with the editing model copied into its
            // chip property. The board object itself is not handed to the factory here.
            ScanBoardProperty mScanBdProperty = (ScanBoardProperty)ScanBdProp.Clone();
            RGB5051BExtendProperty.CopyTo(mScanBdProperty.ChipPropey as Chip5051BRGBVExtendPropey);
            ChipRegistorConfigBase mChipRegConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(mScanBdProperty);

            // The colour gains come from the cloned board and are cast to ushort before the
            // register bytes are produced.
            mChipRegConfig.RedGain = (ushort)mScanBdProperty.RedGain;
            mChipRegConfig.GreenGain = (ushort)mScanBdProperty.GreenGain;
            mChipRegConfig.BlueGain = (ushort)mScanBdProperty.BlueGain;
            mChipRegConfig.VRedGain = (ushort)mScanBdProperty.VRedGain;

            var mBytes = mChipRegConfig.ToBytes();
            byte[] mask;
            byte[] mask1;
            byte[] mask2;

            mChipRegConfig.GetMask(out mask);
            mChipRegConfig.GetMaskSecondReg(out mask1);
            mChipRegConfig.GetMaskThirdReg(out mask2);

            // Only indexes 3 and above are merged. These hold the colour low/high byte pairs, and
            // each is ORed with the configuration bytes, while indexes 0..2 keep the mask's own
            // values. mask1 and mask2 are passed on unmerged.
            for (int i = 0; i < mBytes.Length; i++)
            {
                if (i > 2)
                {
                    mask[i] = (byte)(mask[i] | mBytes[i]);
                }
            }
            //赋值
            Initialize(isIntial, mask, mask1, mask2);

            if (!_isInitalPar)
            {
                RGB5051BExtendProperty.IsAdvancedMode = true;
            }
        }

        /// <summary>
        /// The byte layout is 3/4 red low/high, 5/6 green low/high and 7/8 blue low/high. In the
        /// non-advanced branch these come from the three byte arrays. In the advanced branch they
        /// come from the stored 16-bit register values.
        /// </summary>
        private void Initialize(bool isIntial, byte[] firstRegData, byte[] secondRegData, byte[] thirdRegData)
        {
            //根据面板参数RGB5051BExtendProperty.IsAdvancedMode的值来确定最终是用
            //传递过来的还是特别强大的屏
            if (!RGB5051BExtendProperty.IsAdvancedMode)
            {
                // Lowercase "x2" here and uppercase "X2" below both parse back the same way
                // through Convert.ToByte with base 16.
                textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                textBox_redLowReg.Text = firstRegData[3].ToString("x2");

                textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                textBox_greenLowReg.Text = firstRegData[5].ToString("x2");

                textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
                textBox_blueLowReg.Text = firstRegData[7].ToString("x2");


                textBox_redHighRegs.Text = secondRegData[4].ToString("x2");
                textBox_redLowRegs.Text = secondRegData[3].ToString("x2");

                textBox_greenHighRegs.Text = secondRegData[6].ToString("x2");
                textBox_greenLowRegs.Text = secondRegData[5].ToString("x2");

                textBox_blueHighRegs.Text = secondRegData[8].ToString("x2");
                textBox_blueLowRegs.Text = secondRegData[7].ToString("x2");

                textBox_RthirdhightByte.Text = thirdRegData[4].ToString("x2");
                textBox_RthirdlowByte.Text = thirdRegData[3].ToString("x2");

                textBox_GthirdhightByte.Text = thirdRegData[6].ToString("x2");
                textBox_GthirdLowByte.Text = thirdRegData[5].ToString("x2");

                textBox_BthirdhightByte.Text = thirdRegData[8].ToString("x2");
                textBox_BthirdLowByte.Text = thirdRegData[7].ToString("x2");
            }
            else
            {
                // The value is split into a high byte (value >> 8) and a low byte (cast to byte).
                // For example, 0x1A2B is shown as "1A" and "2B".
                textBox_redHighReg.Text = (RGB5051BExtendProperty.RedRegValueConfigFirst >> 8).ToString("X2");
                textBox_redLowReg.Text = ((byte)(RGB5051BExtendProperty.RedRegValueConfigFirst)).ToString("X2");

                textBox_greenHighReg.Text = (RGB5051BExtendProperty.GreenRegValueConfigFirst >> 8).ToString("X2");
                textBox_greenLowReg.Text = ((byte)(RGB5051BExtendProperty.GreenRegValueConfigFirst)).ToString("X2");

                textBox_blueHighReg.Text = (RGB5051BExtendProperty.BlueRegValueConfigFirst >> 8).ToString("X2");
                textBox_blueLowReg.Text = ((byte)(RGB5051BExtendProperty.BlueRegValueConfigFirst)).ToString("X2");


                textBox_redHighRegs.Text = (RGB5051BExtendProperty.RedRegValueConfigSecond >> 8).ToString("X2");
                textBox_redLowRegs.Text = ((byte)(RGB5051BExtendProperty.RedRegValueConfigSecond)).ToString("X2");

                textBox_greenHighRegs.Text = (RGB5051BExtendProperty.GreenRegValueConfigSecond >> 8).ToString("X2");
                textBox_greenLowRegs.Text = ((byte)(RGB5051BExtendProperty.GreenRegValueConfigSecond)).ToString("X2");

                textBox_blueHighRegs.Text = (RGB5051BExtendProperty.BlueRegValueConfigSecond >> 8).ToString("X2");
                textBox_blueLowRegs.Text = ((byte)(RGB5051BExtendProperty.BlueRegValueConfigSecond)).ToString("X2");

                textBox_RthirdhightByte.Text = (RGB5051BExtendProperty.RedRegValueConfigThird >> 8).ToString("X2");
                textBox_RthirdlowByte.Text = ((byte)(RGB5051BExtendProperty.RedRegValueConfigThird)).ToString("X2");

                textBox_GthirdhightByte.Text = (RGB5051BExtendProperty.GreenRegValueConfigThird >> 8).ToString("X2");
                textBox_GthirdLowByte.Text = ((byte)(RGB5051BExtendProperty.GreenRegValueConfigThird)).ToString("X2");

                textBox_BthirdhightByte.Text = (RGB5051BExtendProperty.BlueRegValueConfigThird >> 8).ToString("X2");
                textBox_BthirdLowByte.Text = ((byte)(RGB5051BExtendProperty.BlueRegValueConfigThird)).ToString("X2");
            }
        }

        /// <summary>
        /// 获取文本框中的数据，写入参数
        /// </summary>
        /// <returns>true为成功false 失败</returns>
        public bool GetDataFromUI()
        {
            // The method returns false only when one of the three first-group low boxes is empty.
            // The other fifteen boxes are parsed without this check.
            if (string.IsNullOrEmpty(textBox_redLowReg.Text) ||
                string.IsNullOrEmpty(textBox_greenLowReg.Text) ||
                string.IsNullOrEmpty(textBox_blueLowReg.Text))
            {
                return false;
            }
            // The high byte is shifted left by 8 and added to the low byte. For example, "1A" and
            // "2B" give 0x1A00 + 0x2B = 0x1A2B.
            RGB5051BExtendProperty.RedRegValueConfigFirst = (UInt16)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(textBox_redLowReg.Text, 16));
            RGB5051BExtendProperty.GreenRegValueConfigFirst = (UInt16)((Convert.ToByte(textBox_greenHighReg.Text, 16) << 8) + Convert.ToByte(textBox_greenLowReg.Text, 16));
            RGB5051BExtendProperty.BlueRegValueConfigFirst = (UInt16)((Convert.ToByte(textBox_blueHighReg.Text, 16) << 8) + Convert.ToByte(textBox_blueLowReg.Text, 16));
            // The VRed register always mirrors red. The same rule applies to the second and third
            // groups, and GetFormToBytes follows it too by repeating the red bytes at indexes 9
            // and 10.
            RGB5051BExtendProperty.VRedRegValueConfigFirst = RGB5051BExtendProperty.RedRegValueConfigFirst;

            RGB5051BExtendProperty.RedRegValueConfigSecond = (UInt16)((Convert.ToByte(textBox_redHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegs.Text, 16));
            RGB5051BExtendProperty.GreenRegValueConfigSecond = (UInt16)((Convert.ToByte(textBox_greenHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_greenLowRegs.Text, 16));
            RGB5051BExtendProperty.BlueRegValueConfigSecond = (UInt16)((Convert.ToByte(textBox_blueHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_blueLowRegs.Text, 16));
            RGB5051BExtendProperty.VRedRegValueConfigSecond = RGB5051BExtendProperty.RedRegValueConfigSecond;

            RGB5051BExtendProperty.RedRegValueConfigThird = (UInt16)((Convert.ToByte(textBox_RthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_RthirdlowByte.Text, 16));
            RGB5051BExtendProperty.GreenRegValueConfigThird = (UInt16)((Convert.ToByte(textBox_GthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_GthirdLowByte.Text, 16));
            RGB5051BExtendProperty.BlueRegValueConfigThird = (UInt16)((Convert.ToByte(textBox_BthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_BthirdLowByte.Text, 16));

            RGB5051BExtendProperty.VRedRegValueConfigThird = RGB5051BExtendProperty.RedRegValueConfigThird;

            // In advanced mode the model is rebuilt again from the same text boxes through the
            // chip configuration. This overwrites the register values assigned just above.
            if (RGB5051BExtendProperty.IsAdvancedMode)
            {
                GetFormToBytes();
            }

            // The three enable flags are derived last, from the 10..10 bit range of each third
            // register value, where 0 means enabled. This way the manual check boxes agree with
            // whatever the hex boxes hold.
            RGB5051BExtendProperty.RedProperty.GrayscaleUniformitySettingEn = (SyveTra.GigabitSystem.ChipDataClass.UShortOperation.GetBitsValue(RGB5051BExtendProperty.RedRegValueConfigThird, 10, 10) == 0);
            RGB5051BExtendProperty.GreenProperty.GrayscaleUniformitySettingEn = (SyveTra.GigabitSystem.ChipDataClass.UShortOperation.GetBitsValue(RGB5051BExtendProperty.GreenRegValueConfigThird, 10, 10) == 0);
            RGB5051BExtendProperty.BlueProperty.GrayscaleUniformitySettingEn = (SyveTra.GigabitSystem.ChipDataClass.UShortOperation.GetBitsValue(RGB5051BExtendProperty.BlueRegValueConfigThird, 10, 10) == 0);
            return true;
        }

        /// <summary>
        /// 从界面上获得参数，写入属性RGB5051BExtendProperty
        /// </summary>
        private void GetFormToBytes()
        {
            // Each register group is packed into 11 bytes. Byte 0 holds the driver chip type and
            // bytes 1 and 2 stay zero. Bytes 3..8 hold the red, green and blue low/high pairs, and
            // bytes 9..10 repeat red.
            var mBytesFirstReg = new byte[11];
            var mBytesSecondReg = new byte[11];
            var mBytesThirdReg = new byte[11];

            mBytesFirstReg[0] = (byte) (ScanBdProp.StandardLedModuleProp.DriverChipType);

            mBytesFirstReg[3] = Convert.ToByte(textBox_redLowReg.Text, 16);
            mBytesFirstReg[4] = Convert.ToByte(textBox_redHighReg.Text, 16);

            mBytesFirstReg[5] = Convert.ToByte(textBox_greenLowReg.Text, 16);
            mBytesFirstReg[6] = Convert.ToByte(textBox_greenHighReg.Text, 16);

            mBytesFirstReg[7] = Convert.ToByte(textBox_blueLowReg.Text, 16);
            mBytesFirstReg[8] = Convert.ToByte(textBox_blueHighReg.Text, 16);

            mBytesFirstReg[9] = Convert.ToByte(textBox_redLowReg.Text, 16);
            mBytesFirstReg[10] = Convert.ToByte(textBox_redHighReg.Text, 16);

            mBytesSecondReg[0] = (byte)(ScanBdProp.StandardLedModuleProp.DriverChipType);
            
            mBytesSecondReg[3] = Convert.ToByte(textBox_redLowRegs.Text, 16);
            mBytesSecondReg[4] = Convert.ToByte(textBox_redHighRegs.Text, 16);

            mBytesSecondReg[5] = Convert.ToByte(textBox_greenLowRegs.Text, 16);
            mBytesSecondReg[6] = Convert.ToByte(textBox_greenHighRegs.Text, 16);

            mBytesSecondReg[7] = Convert.ToByte(textBox_blueLowRegs.Text, 16);
            mBytesSecondReg[8] = Convert.ToByte(textBox_blueHighRegs.Text, 16);

            mBytesSecondReg[9] = Convert.ToByte(textBox_redLowRegs.Text, 16);
            mBytesSecondReg[10] = Convert.ToByte(textBox_redHighRegs.Text, 16);

            mBytesThirdReg[0] = (byte)(ScanBdProp.StandardLedModuleProp.DriverChipType);

            mBytesThirdReg[3] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
            mBytesThirdReg[4] = Convert.ToByte(textBox_RthirdhightByte.Text, 16);

            mBytesThirdReg[5] = Convert.ToByte(textBox_GthirdLowByte.Text, 16);
            mBytesThirdReg[6] = Convert.ToByte(textBox_GthirdhightByte.Text, 16);

            mBytesThirdReg[7] = Convert.ToByte(textBox_BthirdLowByte.Text, 16);
            mBytesThirdReg[8] = Convert.ToByte(textBox_BthirdhightByte.Text, 16);

            mBytesThirdReg[9] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
            mBytesThirdReg[10] = Convert.ToByte(textBox_RthirdhightByte.Text, 16);


            // The chip configuration parses all three groups from the text-box bytes. If the
            // factory returns a ChipMBI5051BRegistorConifg, its ChipExtend is copied into the
            // editing model with the current mode flag. Any other type leaves the model unchanged.
            ChipRegistorConfigBase mChipConfig = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone());
            mChipConfig.FromBytes(mBytesFirstReg);
            mChipConfig.FromBytesSecondReg(mBytesSecondReg);
            mChipConfig.FromBytesThirdReg(mBytesThirdReg);
            if (mChipConfig is ChipMBI5051BRegistorConifg)
            {
                var mChipConfigRP = mChipConfig as ChipMBI5051BRegistorConifg;
                mChipConfigRP.ChipExtend.IsAdvancedMode = RGB5051BExtendProperty.IsAdvancedMode;
                mChipConfigRP.ChipExtend.CopyTo(RGB5051BExtendProperty);
            }
        }

        /// <summary>
        /// 获取扫描板数据
        /// </summary>
        private void GetScanBordData()
        {
            // In advanced mode the hex boxes are parsed into the model first, and the bool
            // returned by GetDataFromUI is not checked. Both branches then copy the model into the
            // board's chip property, which SendExtendData reads next.
            if (RGB5051BExtendProperty.IsAdvancedMode)
            {
                GetDataFromUI();
                RGB5051BExtendProperty.CopyTo(_scanBdProp.ChipPropey as Chip5051BRGBVExtendPropey);
            }
            else
            {
                RGB5051BExtendProperty.CopyTo(_scanBdProp.ChipPropey as Chip5051BRGBVExtendPropey);
            }

            // IsClearGhost is false only when all three EliminateAfterLow values are 0, meaning
            // each ghost combo box shows "1". For example, R=0, G=8, B=0 gives true.
            if ((ScanBdProp.ChipPropey as Chip5051BRGBVExtendPropey).RedProperty.EliminateAfterLow == 0
                && (ScanBdProp.ChipPropey as Chip5051BRGBVExtendPropey).GreenProperty.EliminateAfterLow == 0
                && (ScanBdProp.ChipPropey as Chip5051BRGBVExtendPropey).BlueProperty.EliminateAfterLow == 0)
            {
                //下鬼影消除为0，全关了
                _scanBdProp.IsClearGhost = false;
            }
            else
            {
                _scanBdProp.IsClearGhost = true;
            }
        }
        #endregion
        /// <summary>
        /// The order of steps matters here. The flag stops GetConfigData from flipping the mode,
        /// and UpdateLanguage loads the text table before any lookup. Setting Checked raises
        /// CheckedChanged when the value changes, which calls SetBadPointEnToHW. InitialUI binds
        /// the controls before EnabledControl picks the panel to show.
        /// </summary>
        private void UC_MBI5051BExtend_Load(object sender, EventArgs e)
        {
            _isInitalPar = true;
            UpdateLanguage();
            checkBox_SetConfig.Checked = (ScanBdProp.ChipPropey as Chip5051BRGBVExtendPropey).FailureLEDElimination;
            InitialUI();
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            EnabledControl(RGB5051BExtendProperty.IsAdvancedMode,true);
            _isInitalPar = false;
        }

        /// <summary>
        /// 检测textBox高八位、低八位的数据，保证数据必须在0x00~0xFF之间，并且为两位的十六进制数.
        /// </summary>
        private void textBox_redHighReg_Validating(object sender, CancelEventArgs e)
        {
            // This handler is shared by all eighteen hex boxes. It rejects text longer than two
            // characters and any text Convert.ToByte cannot read as base 16. Setting e.Cancel
            // keeps the focus in the box until the value is corrected.
            var mTextBox = (TextBox) sender;
            string mLanguagestring = string.Empty;
            if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out mLanguagestring))
            {
                mLanguagestring = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }
            if (mTextBox.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, mLanguagestring, "",
                                   MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
                return;
            }
            try
            {
                Convert.ToByte(mTextBox.Text, 16);
            }
            catch (Exception exception)
            {
                exception.ToString();
                CustomMessageBox.ShowCustomMessageBox(ParentForm, mLanguagestring, "",
                                   MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
            }
        }
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }

        /// <summary>
        /// GetScanBordData copies the current settings into ScanBdProp. Masks are then built from
        /// ScanBdProp itself, not a clone, and three broadcast writes are sent one after another
        /// without waiting for replies. All three replies go to CompleteRequestSendExtendData.
        /// </summary>
        private void SendExtendData()
        {
            GetScanBordData();
            ChipRegistorConfigBase mChipConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            byte[] mask;
            byte[] mask1;
            byte[] mask2;

            mChipConfig.GetMask(out mask);
            mChipConfig.GetMaskSecondReg(out mask1);
            mChipConfig.GetMaskThirdReg(out mask2);

            var mData = TGProtocolParser.SetConfigRegister(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                            SystemAddress.PORT_BROADCAST_ADDRESS,
                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                            "SetConfigRegister",
                                                            false, mask, null,
                                                            CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(mData);

            mData = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                            SystemAddress.PORT_BROADCAST_ADDRESS,
                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                            "SetConfigRegisterWrite3",
                                                            false, mask1,
                                                            null,
                                                            CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(mData);

            byte[] bytes = new byte[8];
            // Only bytes 3..10 of the third-group mask are sent, which are the colour low/high
            // pairs. This requires mask2 to hold at least 11 bytes.
            Array.Copy(mask2, 3, bytes, 0, bytes.Length);
            mData = TGProtocolParser.SetConfigRegisterWrite4(SelectedPortName
                                               , SystemAddress.SENDER_BROADCAST_ADDRESS
                                               , SystemAddress.PORT_BROADCAST_ADDRESS
                                               , SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                                               , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                                               , "SetConfigRegisterWrite4"
                                               , false, bytes, null
                                               , CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(mData);
        }

        /// <summary>
        /// 硬件回复发送寄存器
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // A reply can arrive off the UI thread; in that case Invoke re-enters this method on
            // the UI thread and waits for it. Success needs AckCode 0, CommResult Success and
            // PackResult ok. Only the Write4 reply shows the success message, while any failed
            // reply shows the failure message.
            if (!InvokeRequired)
            {
                string mLanguageString = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success
                    && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetConfigRegisterWrite4")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out mLanguageString))
                        {
                            mLanguageString = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, mLanguageString, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }

                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out mLanguageString))
                    {
                        mLanguageString = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, mLanguageString, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                // This re-enables the failure-LED button, not the send button, on every reply that
                // reaches the UI thread.
                crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                var mDelegate = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                Invoke(mDelegate, new object[] { sender, e });
            }
        }

        /// <summary>
        /// This takes the shared language table from Form_LEDScreenConfig. Every later
        /// GetLanguageString call reads that table and falls back to the built-in Chinese text when
        /// a key is missing.
        /// </summary>
        private void UpdateLanguage()
        {
            string mLanguageString = "";
            _hsTable = Form_LEDScreenConfig.HsLangTable;
            CustomTransform.GetLanguageString("ExternalProp_Fast", _hsTable, out mLanguageString);
            CustomTransform.GetLanguageString("ExternalProp_Slow", _hsTable, out mLanguageString);
            CustomTransform.GetLanguageString("ExternalProp_Close", _hsTable, out mLanguageString);
        }

        /// <summary>
        /// 去除坏点
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // The button stays disabled until CompleteRequestDealing handles a reply or
            // SendDataToHW returns early.
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            crystalButton_SetConfig.Enabled = false;
            SendDataToHW();
        }

        /// <summary>
        /// SetDecodeBit
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            _badPointEnToHW.SetBadPointEnToHW(checkBox_SetConfig.Checked);
        }
        /// <summary>
        /// 在坏点去除设置中点击发送时去掉的CIE校正系数的那个提示：
        /// 去除坏点需要校正系数
        /// </summary>
        private void SendDataToHW()
        {
            // This returns early when there is no proxy, whether or not a port is set, and
            // re-enables the button, since no reply will reach CompleteRequestDealing.
            if (_serverProxy == null)
            {
                crystalButton_SetConfig.Enabled = true;
                return;
            }
            (ScanBdProp.ChipPropey as Chip5051BRGBVExtendPropey).FailureLEDElimination = checkBox_SetConfig.Checked;
            // The check box state is stored in the board's chip property, which the Data0 reply
            // step reads. The second-register mask is then built from a clone into the shared mask
            // field.
            ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone()).GetMaskSecondReg(out mask);

            // Bytes 1 and 2 are set to fixed values before sending. The same pair is written again
            // at each later step of the chain.
            mask[1] = 0;
            mask[2] = 137;
            // ANDing with 0x77 clears bits 3 and 7 of bytes 4, 6, 8 and 10, the high bytes of red,
            // green, blue and the repeated red. For example, 0xFF becomes 0x77. This first write
            // carries tag Data0.
            mask[4] = (byte)((mask[4] & 0x77) | (0x00));   //设置第二屏消除坏点
            mask[6] = (byte)((mask[6] & 0x77) | (0x00));   //设置第四屏消除坏点
            mask[8] = (byte)((mask[8] & 0x77) | (0x00));   //设置第六屏消除坏点
            mask[10] = (byte)((mask[10] & 0x77) | (0x00)); //设置第八屏消除坏点

            SendData(mask, "SetConfigRegisterData0");
        }

        /// <summary>
        /// 下发消除坏点设置
        /// </summary>
        private void SendData(byte[] mask, string tag)
        {
            var mPackageRequest = TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                            SystemAddress.PORT_BROADCAST_ADDRESS,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            tag,
                            false, mask,
                            null, CompleteRequestDealing);

            _serverProxy.SendRequestWriteData(mPackageRequest);
        }

        /// <summary>
        /// 硬件回复消除坏点设置
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // The chain runs Data0, then Data1, then Data2. After Data0, if FailureLEDElimination
            // is set, Data1 is sent; otherwise dead-pixel removal is sent and the cancel message
            // shown. After Data1, Data2 is sent; after Data2, dead-pixel removal is sent and
            // success shown. Any failed reply shows the failure message and ends the chain.
            if (!InvokeRequired)
            {
                string mLanguageString = string.Empty;
                if (e.Request.AckCode == 0 &&
                    e.Request.CommResult == CommResults.Success &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetConfigRegisterData2")
                    {
                        DeadPixels.SendRemoveDeadPixels(SelectedPortName, _serverProxy);
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", _hsTable, out mLanguageString))
                        {
                            mLanguageString = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, mLanguageString, "",
                            MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData1")
                    {
                        // The pause runs on the UI thread, because this branch is reached only
                        // after the InvokeRequired check. The mask is rebuilt from a clone with
                        // FailureLEDElimination false, so the board property keeps its flag.
                        System.Threading.Thread.Sleep(50);
                        ScanBoardProperty mScanBoardProperty = (ScanBoardProperty) ScanBdProp.Clone();
                        (mScanBoardProperty.ChipPropey as Chip5051BRGBVExtendPropey).FailureLEDElimination = false;
                        ChipRegistorConfigFactory.GetChipRegistorConfig(mScanBoardProperty).GetMaskSecondReg(out mask);

                        mask[1] = 0;
                        mask[2] = 137;

                        if (checkBox_SetConfig.Checked)
                        {
                            // ANDing with 0xF7 and ORing with 0x08 sets bit 3 and keeps the other
                            // bits. For example, 0x71 becomes 0x79. The else branch clears only
                            // bit 3.
                            mask[4] = (byte) ((mask[4] & 0XF7) | (0x08)); //设置第二屏消除坏点
                            mask[6] = (byte) ((mask[6] & 0XF7) | (0x08)); //设置第四屏消除坏点
                            mask[8] = (byte) ((mask[8] & 0XF7) | (0x08)); //设置第六屏消除坏点
                            mask[10] = (byte) ((mask[10] & 0XF7) | (0x08)); //设置第八屏消除坏点
                        }
                        else
                        {
                            mask[4] = (byte) ((mask[4] & 0XF7)); //设置第二屏消除坏点
                            mask[6] = (byte) ((mask[6] & 0XF7)); //设置第四屏消除坏点
                            mask[8] = (byte) ((mask[8] & 0XF7)); //设置第六屏消除坏点
                            mask[10] = (byte) ((mask[10] & 0XF7)); //设置第八屏消除坏点
                        }

                        SendData(mask, "SetConfigRegisterData2");
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData0")
                    {
                        if ((ScanBdProp.ChipPropey as Chip5051BRGBVExtendPropey).FailureLEDElimination)
                        {
                            System.Threading.Thread.Sleep(50);
                            ScanBoardProperty mScanBoardProperty = (ScanBoardProperty)ScanBdProp.Clone();
                            (mScanBoardProperty.ChipPropey as Chip5051BRGBVExtendPropey).FailureLEDElimination = false;
                            ChipRegistorConfigFactory.GetChipRegistorConfig(mScanBoardProperty).GetMaskSecondReg(out mask);

                            mask[1] = 0;
                            mask[2] = 137;

                            // ANDing with 0x77 and ORing with 0x09 clears bit 7 and sets bits 0
                            // and 3. For example, 0xF0 becomes 0x79.
                            mask[4] = (byte)((mask[4] & 0X77) | (0x09)); //设置第二屏消除坏点
                            mask[6] = (byte)((mask[6] & 0X77) | (0x09)); //设置第四屏消除坏点
                            mask[8] = (byte)((mask[8] & 0X77) | (0x09)); //设置第六屏消除坏点
                            mask[10] = (byte)((mask[10] & 0X77) | (0x09)); //设置第八屏消除坏点

                            SendData(mask, "SetConfigRegisterData1");

                        }
                        else
                        {
                            DeadPixels.SendRemoveDeadPixels(SelectedPortName, _serverProxy);
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", _hsTable, out mLanguageString))
                            {
                                mLanguageString = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, mLanguageString, "",
                                MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }

                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SetDataFault", _hsTable, out mLanguageString))
                    {
                        mLanguageString = "去除失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, mLanguageString, "",
                                   MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                // This runs after every reply, including the Data0 and Data1 replies, while later
                // writes in the chain may still be pending.
                crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                var mDelegate = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                Invoke(mDelegate, sender, e);
            }
        }
        #region 组件设计器生成的代码

        /// <summary>
        /// Holds designer components and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components only when disposing is true, then lets the base class
        /// release the controls.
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
        /// This is designer layout code. panel_expert and panel_manual share the same location and
        /// size, so EnabledControl shows one of them by toggling Visible. All eighteen hex text
        /// boxes are wired to textBox_redHighReg_Validating.
        /// </summary>
        private void InitializeComponent()
        {
            panel_expert = new System.Windows.Forms.Panel();
            groupBox_first = new System.Windows.Forms.GroupBox();
            textBox_greenHighReg = new System.Windows.Forms.TextBox();
            textBox_blueLowReg = new System.Windows.Forms.TextBox();
            label_lowByte = new System.Windows.Forms.Label();
            textBox_greenLowReg = new System.Windows.Forms.TextBox();
            label_hightByte = new System.Windows.Forms.Label();
            textBox_redHighReg = new System.Windows.Forms.TextBox();
            label_blue = new System.Windows.Forms.Label();
            textBox_redLowReg = new System.Windows.Forms.TextBox();
            label_green = new System.Windows.Forms.Label();
            label_red = new System.Windows.Forms.Label();
            textBox_blueHighReg = new System.Windows.Forms.TextBox();
            groupBox_third = new System.Windows.Forms.GroupBox();
            textBox_GthirdhightByte = new System.Windows.Forms.TextBox();
            textBox_BthirdLowByte = new System.Windows.Forms.TextBox();
            label_thirdlowByte = new System.Windows.Forms.Label();
            textBox_GthirdLowByte = new System.Windows.Forms.TextBox();
            label_thirdhightByte = new System.Windows.Forms.Label();
            textBox_RthirdhightByte = new System.Windows.Forms.TextBox();
            label_thirdBlue = new System.Windows.Forms.Label();
            textBox_RthirdlowByte = new System.Windows.Forms.TextBox();
            label_thirdGreen = new System.Windows.Forms.Label();
            label_thirdRed = new System.Windows.Forms.Label();
            textBox_BthirdhightByte = new System.Windows.Forms.TextBox();
            groupBox_Second = new System.Windows.Forms.GroupBox();
            textBox_greenHighRegs = new System.Windows.Forms.TextBox();
            textBox_blueLowRegs = new System.Windows.Forms.TextBox();
            label_lowBytes = new System.Windows.Forms.Label();
            textBox_greenLowRegs = new System.Windows.Forms.TextBox();
            label_hightBytes = new System.Windows.Forms.Label();
            textBox_redHighRegs = new System.Windows.Forms.TextBox();
            label_blues = new System.Windows.Forms.Label();
            textBox_redLowRegs = new System.Windows.Forms.TextBox();
            label_greens = new System.Windows.Forms.Label();
            label_reds = new System.Windows.Forms.Label();
            textBox_blueHighRegs = new System.Windows.Forms.TextBox();
            panel_manual = new System.Windows.Forms.Panel();
            checkBox_GrayscaleuniformitysettingB = new System.Windows.Forms.CheckBox();
            checkBox_GrayscaleuniformitysettingG = new System.Windows.Forms.CheckBox();
            checkBox_GrayscaleuniformitysettingR = new System.Windows.Forms.CheckBox();
            label_Grayscaleuniformitysetting = new System.Windows.Forms.Label();
            comboBox_RedFirstSweepDim = new System.Windows.Forms.ComboBox();
            comboBox_BIsClearGhost = new System.Windows.Forms.ComboBox();
            comboBox_GIsClearGhost = new System.Windows.Forms.ComboBox();
            comboBox_RIsClearGhost = new System.Windows.Forms.ComboBox();
            groupBox_SerCong = new System.Windows.Forms.GroupBox();
            crystalButton_SetConfig = new CrystalButton();
            label_Prompt = new System.Windows.Forms.Label();
            checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            label_FirstSweepDimElimination = new System.Windows.Forms.Label();
            label_UnderEliminateGhosting = new System.Windows.Forms.Label();
            label_blueChip = new System.Windows.Forms.Label();
            label_redChip = new System.Windows.Forms.Label();
            label_greenChip = new System.Windows.Forms.Label();
            comboBox_GreenFirstSweepDim = new System.Windows.Forms.ComboBox();
            comboBox_BlueFirstSweepDim = new System.Windows.Forms.ComboBox();
            crystalButton_expert = new CrystalButton();
            crystalButton_SewndData = new CrystalButton();
            panel_expert.SuspendLayout();
            groupBox_first.SuspendLayout();
            groupBox_third.SuspendLayout();
            groupBox_Second.SuspendLayout();
            panel_manual.SuspendLayout();
            groupBox_SerCong.SuspendLayout();
            SuspendLayout();
            // 
            // panel_expert
            // 
            panel_expert.Controls.Add(groupBox_first);
            panel_expert.Controls.Add(groupBox_third);
            panel_expert.Controls.Add(groupBox_Second);
            panel_expert.Location = new System.Drawing.Point(3, 3);
            panel_expert.Name = "panel_expert";
            panel_expert.Size = new System.Drawing.Size(725, 203);
            panel_expert.TabIndex = 62;
            // 
            // groupBox_first
            // 
            groupBox_first.Controls.Add(textBox_greenHighReg);
            groupBox_first.Controls.Add(textBox_blueLowReg);
            groupBox_first.Controls.Add(label_lowByte);
            groupBox_first.Controls.Add(textBox_greenLowReg);
            groupBox_first.Controls.Add(label_hightByte);
            groupBox_first.Controls.Add(textBox_redHighReg);
            groupBox_first.Controls.Add(label_blue);
            groupBox_first.Controls.Add(textBox_redLowReg);
            groupBox_first.Controls.Add(label_green);
            groupBox_first.Controls.Add(label_red);
            groupBox_first.Controls.Add(textBox_blueHighReg);
            groupBox_first.Location = new System.Drawing.Point(1, 5);
            groupBox_first.Name = "groupBox_first";
            groupBox_first.Size = new System.Drawing.Size(236, 189);
            groupBox_first.TabIndex = 7;
            groupBox_first.TabStop = false;
            groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            textBox_greenHighReg.Location = new System.Drawing.Point(64, 115);
            textBox_greenHighReg.Name = "textBox_greenHighReg";
            textBox_greenHighReg.Size = new System.Drawing.Size(66, 21);
            textBox_greenHighReg.TabIndex = 3;
            textBox_greenHighReg.Validating += textBox_redHighReg_Validating;
            // 
            // textBox_blueLowReg
            // 
            textBox_blueLowReg.Location = new System.Drawing.Point(154, 151);
            textBox_blueLowReg.Name = "textBox_blueLowReg";
            textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            textBox_blueLowReg.TabIndex = 6;
            textBox_blueLowReg.Validating += textBox_redHighReg_Validating;
            // 
            // label_lowByte
            // 
            label_lowByte.AutoEllipsis = true;
            label_lowByte.Location = new System.Drawing.Point(148, 43);
            label_lowByte.Name = "label_lowByte";
            label_lowByte.Size = new System.Drawing.Size(77, 20);
            label_lowByte.TabIndex = 5;
            label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg
            // 
            textBox_greenLowReg.Location = new System.Drawing.Point(154, 115);
            textBox_greenLowReg.Name = "textBox_greenLowReg";
            textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            textBox_greenLowReg.TabIndex = 4;
            textBox_greenLowReg.Validating += textBox_redHighReg_Validating;
            // 
            // label_hightByte
            // 
            label_hightByte.AutoEllipsis = true;
            label_hightByte.Location = new System.Drawing.Point(61, 43);
            label_hightByte.Name = "label_hightByte";
            label_hightByte.Size = new System.Drawing.Size(77, 20);
            label_hightByte.TabIndex = 4;
            label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            textBox_redHighReg.Location = new System.Drawing.Point(64, 81);
            textBox_redHighReg.Name = "textBox_redHighReg";
            textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            textBox_redHighReg.TabIndex = 1;
            textBox_redHighReg.Validating += textBox_redHighReg_Validating;
            // 
            // label_blue
            // 
            label_blue.AutoEllipsis = true;
            label_blue.Location = new System.Drawing.Point(4, 151);
            label_blue.Name = "label_blue";
            label_blue.Size = new System.Drawing.Size(53, 20);
            label_blue.TabIndex = 3;
            label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            textBox_redLowReg.Location = new System.Drawing.Point(154, 81);
            textBox_redLowReg.Name = "textBox_redLowReg";
            textBox_redLowReg.Size = new System.Drawing.Size(66, 21);
            textBox_redLowReg.TabIndex = 2;
            textBox_redLowReg.Validating += textBox_redHighReg_Validating;
            // 
            // label_green
            // 
            label_green.AutoEllipsis = true;
            label_green.Location = new System.Drawing.Point(4, 115);
            label_green.Name = "label_green";
            label_green.Size = new System.Drawing.Size(53, 20);
            label_green.TabIndex = 2;
            label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            label_red.AutoEllipsis = true;
            label_red.Location = new System.Drawing.Point(4, 81);
            label_red.Name = "label_red";
            label_red.Size = new System.Drawing.Size(53, 20);
            label_red.TabIndex = 1;
            label_red.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            textBox_blueHighReg.Location = new System.Drawing.Point(64, 151);
            textBox_blueHighReg.Name = "textBox_blueHighReg";
            textBox_blueHighReg.Size = new System.Drawing.Size(65, 21);
            textBox_blueHighReg.TabIndex = 5;
            textBox_blueHighReg.Validating += textBox_redHighReg_Validating;
            // 
            // groupBox_third
            // 
            groupBox_third.Controls.Add(textBox_GthirdhightByte);
            groupBox_third.Controls.Add(textBox_BthirdLowByte);
            groupBox_third.Controls.Add(label_thirdlowByte);
            groupBox_third.Controls.Add(textBox_GthirdLowByte);
            groupBox_third.Controls.Add(label_thirdhightByte);
            groupBox_third.Controls.Add(textBox_RthirdhightByte);
            groupBox_third.Controls.Add(label_thirdBlue);
            groupBox_third.Controls.Add(textBox_RthirdlowByte);
            groupBox_third.Controls.Add(label_thirdGreen);
            groupBox_third.Controls.Add(label_thirdRed);
            groupBox_third.Controls.Add(textBox_BthirdhightByte);
            groupBox_third.Location = new System.Drawing.Point(485, 5);
            groupBox_third.Name = "groupBox_third";
            groupBox_third.Size = new System.Drawing.Size(231, 189);
            groupBox_third.TabIndex = 9;
            groupBox_third.TabStop = false;
            groupBox_third.Text = "第三组寄存器";
            // 
            // textBox_GthirdhightByte
            // 
            textBox_GthirdhightByte.Location = new System.Drawing.Point(63, 119);
            textBox_GthirdhightByte.Name = "textBox_GthirdhightByte";
            textBox_GthirdhightByte.Size = new System.Drawing.Size(66, 21);
            textBox_GthirdhightByte.TabIndex = 3;
            textBox_GthirdhightByte.Validating += textBox_redHighReg_Validating;
            // 
            // textBox_BthirdLowByte
            // 
            textBox_BthirdLowByte.Location = new System.Drawing.Point(153, 155);
            textBox_BthirdLowByte.Name = "textBox_BthirdLowByte";
            textBox_BthirdLowByte.Size = new System.Drawing.Size(65, 21);
            textBox_BthirdLowByte.TabIndex = 6;
            textBox_BthirdLowByte.Validating += textBox_redHighReg_Validating;
            // 
            // label_thirdlowByte
            // 
            label_thirdlowByte.AutoEllipsis = true;
            label_thirdlowByte.Location = new System.Drawing.Point(147, 43);
            label_thirdlowByte.Name = "label_thirdlowByte";
            label_thirdlowByte.Size = new System.Drawing.Size(77, 20);
            label_thirdlowByte.TabIndex = 5;
            label_thirdlowByte.Text = "低字节(Hex)";
            // 
            // textBox_GthirdLowByte
            // 
            textBox_GthirdLowByte.Location = new System.Drawing.Point(153, 119);
            textBox_GthirdLowByte.Name = "textBox_GthirdLowByte";
            textBox_GthirdLowByte.Size = new System.Drawing.Size(66, 21);
            textBox_GthirdLowByte.TabIndex = 4;
            textBox_GthirdLowByte.Validating += textBox_redHighReg_Validating;
            // 
            // label_thirdhightByte
            // 
            label_thirdhightByte.AutoEllipsis = true;
            label_thirdhightByte.Location = new System.Drawing.Point(58, 43);
            label_thirdhightByte.Name = "label_thirdhightByte";
            label_thirdhightByte.Size = new System.Drawing.Size(77, 20);
            label_thirdhightByte.TabIndex = 4;
            label_thirdhightByte.Text = "高字节(Hex)";
            // 
            // textBox_RthirdhightByte
            // 
            textBox_RthirdhightByte.Location = new System.Drawing.Point(63, 81);
            textBox_RthirdhightByte.Name = "textBox_RthirdhightByte";
            textBox_RthirdhightByte.Size = new System.Drawing.Size(66, 21);
            textBox_RthirdhightByte.TabIndex = 1;
            textBox_RthirdhightByte.Validating += textBox_redHighReg_Validating;
            // 
            // label_thirdBlue
            // 
            label_thirdBlue.AutoEllipsis = true;
            label_thirdBlue.Location = new System.Drawing.Point(9, 155);
            label_thirdBlue.Name = "label_thirdBlue";
            label_thirdBlue.Size = new System.Drawing.Size(53, 20);
            label_thirdBlue.TabIndex = 3;
            label_thirdBlue.Text = "蓝芯片：";
            // 
            // textBox_RthirdlowByte
            // 
            textBox_RthirdlowByte.Location = new System.Drawing.Point(153, 81);
            textBox_RthirdlowByte.Name = "textBox_RthirdlowByte";
            textBox_RthirdlowByte.Size = new System.Drawing.Size(66, 21);
            textBox_RthirdlowByte.TabIndex = 2;
            textBox_RthirdlowByte.Validating += textBox_redHighReg_Validating;
            // 
            // label_thirdGreen
            // 
            label_thirdGreen.AutoEllipsis = true;
            label_thirdGreen.Location = new System.Drawing.Point(9, 119);
            label_thirdGreen.Name = "label_thirdGreen";
            label_thirdGreen.Size = new System.Drawing.Size(53, 20);
            label_thirdGreen.TabIndex = 2;
            label_thirdGreen.Text = "绿芯片：";
            // 
            // label_thirdRed
            // 
            label_thirdRed.AutoEllipsis = true;
            label_thirdRed.Location = new System.Drawing.Point(9, 81);
            label_thirdRed.Name = "label_thirdRed";
            label_thirdRed.Size = new System.Drawing.Size(53, 20);
            label_thirdRed.TabIndex = 1;
            label_thirdRed.Text = "红芯片：";
            // 
            // textBox_BthirdhightByte
            // 
            textBox_BthirdhightByte.Location = new System.Drawing.Point(63, 155);
            textBox_BthirdhightByte.Name = "textBox_BthirdhightByte";
            textBox_BthirdhightByte.Size = new System.Drawing.Size(65, 21);
            textBox_BthirdhightByte.TabIndex = 5;
            textBox_BthirdhightByte.Validating += textBox_redHighReg_Validating;
            // 
            // groupBox_Second
            // 
            groupBox_Second.Controls.Add(textBox_greenHighRegs);
            groupBox_Second.Controls.Add(textBox_blueLowRegs);
            groupBox_Second.Controls.Add(label_lowBytes);
            groupBox_Second.Controls.Add(textBox_greenLowRegs);
            groupBox_Second.Controls.Add(label_hightBytes);
            groupBox_Second.Controls.Add(textBox_redHighRegs);
            groupBox_Second.Controls.Add(label_blues);
            groupBox_Second.Controls.Add(textBox_redLowRegs);
            groupBox_Second.Controls.Add(label_greens);
            groupBox_Second.Controls.Add(label_reds);
            groupBox_Second.Controls.Add(textBox_blueHighRegs);
            groupBox_Second.Location = new System.Drawing.Point(246, 6);
            groupBox_Second.Name = "groupBox_Second";
            groupBox_Second.Size = new System.Drawing.Size(231, 188);
            groupBox_Second.TabIndex = 8;
            groupBox_Second.TabStop = false;
            groupBox_Second.Text = "第二组寄存器";
            // 
            // textBox_greenHighRegs
            // 
            textBox_greenHighRegs.Location = new System.Drawing.Point(63, 117);
            textBox_greenHighRegs.Name = "textBox_greenHighRegs";
            textBox_greenHighRegs.Size = new System.Drawing.Size(66, 21);
            textBox_greenHighRegs.TabIndex = 3;
            textBox_greenHighRegs.Validating += textBox_redHighReg_Validating;
            // 
            // textBox_blueLowRegs
            // 
            textBox_blueLowRegs.Location = new System.Drawing.Point(153, 153);
            textBox_blueLowRegs.Name = "textBox_blueLowRegs";
            textBox_blueLowRegs.Size = new System.Drawing.Size(65, 21);
            textBox_blueLowRegs.TabIndex = 6;
            textBox_blueLowRegs.Validating += textBox_redHighReg_Validating;
            // 
            // label_lowBytes
            // 
            label_lowBytes.AutoEllipsis = true;
            label_lowBytes.Location = new System.Drawing.Point(147, 43);
            label_lowBytes.Name = "label_lowBytes";
            label_lowBytes.Size = new System.Drawing.Size(77, 20);
            label_lowBytes.TabIndex = 5;
            label_lowBytes.Text = "低字节(Hex)";
            // 
            // textBox_greenLowRegs
            // 
            textBox_greenLowRegs.Location = new System.Drawing.Point(153, 117);
            textBox_greenLowRegs.Name = "textBox_greenLowRegs";
            textBox_greenLowRegs.Size = new System.Drawing.Size(66, 21);
            textBox_greenLowRegs.TabIndex = 4;
            textBox_greenLowRegs.Validating += textBox_redHighReg_Validating;
            // 
            // label_hightBytes
            // 
            label_hightBytes.AutoEllipsis = true;
            label_hightBytes.Location = new System.Drawing.Point(58, 43);
            label_hightBytes.Name = "label_hightBytes";
            label_hightBytes.Size = new System.Drawing.Size(77, 20);
            label_hightBytes.TabIndex = 4;
            label_hightBytes.Text = "高字节(Hex)";
            // 
            // textBox_redHighRegs
            // 
            textBox_redHighRegs.Location = new System.Drawing.Point(63, 81);
            textBox_redHighRegs.Name = "textBox_redHighRegs";
            textBox_redHighRegs.Size = new System.Drawing.Size(66, 21);
            textBox_redHighRegs.TabIndex = 1;
            textBox_redHighRegs.Validating += textBox_redHighReg_Validating;
            // 
            // label_blues
            // 
            label_blues.AutoEllipsis = true;
            label_blues.Location = new System.Drawing.Point(9, 153);
            label_blues.Name = "label_blues";
            label_blues.Size = new System.Drawing.Size(53, 20);
            label_blues.TabIndex = 3;
            label_blues.Text = "蓝芯片：";
            // 
            // textBox_redLowRegs
            // 
            textBox_redLowRegs.Location = new System.Drawing.Point(153, 81);
            textBox_redLowRegs.Name = "textBox_redLowRegs";
            textBox_redLowRegs.Size = new System.Drawing.Size(66, 21);
            textBox_redLowRegs.TabIndex = 2;
            textBox_redLowRegs.Validating += textBox_redHighReg_Validating;
            // 
            // label_greens
            // 
            label_greens.AutoEllipsis = true;
            label_greens.Location = new System.Drawing.Point(9, 117);
            label_greens.Name = "label_greens";
            label_greens.Size = new System.Drawing.Size(53, 20);
            label_greens.TabIndex = 2;
            label_greens.Text = "绿芯片：";
            // 
            // label_reds
            // 
            label_reds.AutoEllipsis = true;
            label_reds.Location = new System.Drawing.Point(9, 81);
            label_reds.Name = "label_reds";
            label_reds.Size = new System.Drawing.Size(53, 20);
            label_reds.TabIndex = 1;
            label_reds.Text = "红芯片：";
            // 
            // textBox_blueHighRegs
            // 
            textBox_blueHighRegs.Location = new System.Drawing.Point(63, 153);
            textBox_blueHighRegs.Name = "textBox_blueHighRegs";
            textBox_blueHighRegs.Size = new System.Drawing.Size(65, 21);
            textBox_blueHighRegs.TabIndex = 5;
            textBox_blueHighRegs.Validating += textBox_redHighReg_Validating;
            // 
            // panel_manual
            // 
            panel_manual.Controls.Add(checkBox_GrayscaleuniformitysettingB);
            panel_manual.Controls.Add(checkBox_GrayscaleuniformitysettingG);
            panel_manual.Controls.Add(checkBox_GrayscaleuniformitysettingR);
            panel_manual.Controls.Add(label_Grayscaleuniformitysetting);
            panel_manual.Controls.Add(comboBox_RedFirstSweepDim);
            panel_manual.Controls.Add(comboBox_BIsClearGhost);
            panel_manual.Controls.Add(comboBox_GIsClearGhost);
            panel_manual.Controls.Add(comboBox_RIsClearGhost);
            panel_manual.Controls.Add(groupBox_SerCong);
            panel_manual.Controls.Add(label_FirstSweepDimElimination);
            panel_manual.Controls.Add(label_UnderEliminateGhosting);
            panel_manual.Controls.Add(label_blueChip);
            panel_manual.Controls.Add(label_redChip);
            panel_manual.Controls.Add(label_greenChip);
            panel_manual.Controls.Add(comboBox_GreenFirstSweepDim);
            panel_manual.Controls.Add(comboBox_BlueFirstSweepDim);
            panel_manual.Location = new System.Drawing.Point(3, 3);
            panel_manual.Name = "panel_manual";
            panel_manual.Size = new System.Drawing.Size(725, 203);
            panel_manual.TabIndex = 63;
            // 
            // checkBox_GrayscaleuniformitysettingB
            // 
            checkBox_GrayscaleuniformitysettingB.AutoSize = true;
            checkBox_GrayscaleuniformitysettingB.Location = new System.Drawing.Point(485, 104);
            checkBox_GrayscaleuniformitysettingB.Name = "checkBox_GrayscaleuniformitysettingB";
            checkBox_GrayscaleuniformitysettingB.Size = new System.Drawing.Size(15, 14);
            checkBox_GrayscaleuniformitysettingB.TabIndex = 115;
            checkBox_GrayscaleuniformitysettingB.UseVisualStyleBackColor = true;
            // 
            // checkBox_GrayscaleuniformitysettingG
            // 
            checkBox_GrayscaleuniformitysettingG.AutoSize = true;
            checkBox_GrayscaleuniformitysettingG.Location = new System.Drawing.Point(351, 104);
            checkBox_GrayscaleuniformitysettingG.Name = "checkBox_GrayscaleuniformitysettingG";
            checkBox_GrayscaleuniformitysettingG.Size = new System.Drawing.Size(15, 14);
            checkBox_GrayscaleuniformitysettingG.TabIndex = 114;
            checkBox_GrayscaleuniformitysettingG.UseVisualStyleBackColor = true;
            // 
            // checkBox_GrayscaleuniformitysettingR
            // 
            checkBox_GrayscaleuniformitysettingR.AutoSize = true;
            checkBox_GrayscaleuniformitysettingR.Location = new System.Drawing.Point(220, 104);
            checkBox_GrayscaleuniformitysettingR.Name = "checkBox_GrayscaleuniformitysettingR";
            checkBox_GrayscaleuniformitysettingR.Size = new System.Drawing.Size(15, 14);
            checkBox_GrayscaleuniformitysettingR.TabIndex = 113;
            checkBox_GrayscaleuniformitysettingR.UseVisualStyleBackColor = true;
            // 
            // label_Grayscaleuniformitysetting
            // 
            label_Grayscaleuniformitysetting.AutoEllipsis = true;
            label_Grayscaleuniformitysetting.Location = new System.Drawing.Point(14, 104);
            label_Grayscaleuniformitysetting.Name = "label_Grayscaleuniformitysetting";
            label_Grayscaleuniformitysetting.Size = new System.Drawing.Size(129, 23);
            label_Grayscaleuniformitysetting.TabIndex = 102;
            label_Grayscaleuniformitysetting.Text = "灰阶均匀性设置:";
            // 
            // comboBox_RedFirstSweepDim
            // 
            comboBox_RedFirstSweepDim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_RedFirstSweepDim.FormattingEnabled = true;
            comboBox_RedFirstSweepDim.Location = new System.Drawing.Point(220, 69);
            comboBox_RedFirstSweepDim.Name = "comboBox_RedFirstSweepDim";
            comboBox_RedFirstSweepDim.Size = new System.Drawing.Size(87, 20);
            comboBox_RedFirstSweepDim.TabIndex = 110;
            // 
            // comboBox_BIsClearGhost
            // 
            comboBox_BIsClearGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_BIsClearGhost.FormattingEnabled = true;
            comboBox_BIsClearGhost.Location = new System.Drawing.Point(485, 40);
            comboBox_BIsClearGhost.Name = "comboBox_BIsClearGhost";
            comboBox_BIsClearGhost.Size = new System.Drawing.Size(87, 20);
            comboBox_BIsClearGhost.TabIndex = 109;
            // 
            // comboBox_GIsClearGhost
            // 
            comboBox_GIsClearGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_GIsClearGhost.FormattingEnabled = true;
            comboBox_GIsClearGhost.Location = new System.Drawing.Point(351, 40);
            comboBox_GIsClearGhost.Name = "comboBox_GIsClearGhost";
            comboBox_GIsClearGhost.Size = new System.Drawing.Size(87, 20);
            comboBox_GIsClearGhost.TabIndex = 108;
            // 
            // comboBox_RIsClearGhost
            // 
            comboBox_RIsClearGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_RIsClearGhost.FormattingEnabled = true;
            comboBox_RIsClearGhost.Location = new System.Drawing.Point(220, 40);
            comboBox_RIsClearGhost.Name = "comboBox_RIsClearGhost";
            comboBox_RIsClearGhost.Size = new System.Drawing.Size(87, 20);
            comboBox_RIsClearGhost.TabIndex = 107;
            // 
            // groupBox_SerCong
            // 
            groupBox_SerCong.Controls.Add(crystalButton_SetConfig);
            groupBox_SerCong.Controls.Add(label_Prompt);
            groupBox_SerCong.Controls.Add(checkBox_SetConfig);
            groupBox_SerCong.Location = new System.Drawing.Point(12, 143);
            groupBox_SerCong.Name = "groupBox_SerCong";
            groupBox_SerCong.Size = new System.Drawing.Size(644, 57);
            groupBox_SerCong.TabIndex = 106;
            groupBox_SerCong.TabStop = false;
            groupBox_SerCong.Text = "十字架消除设置";
            // 
            // crystalButton_SetConfig
            // 
            crystalButton_SetConfig.AutoEllipsis = true;
            crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_SetConfig.ButtonCornorRadius = 5;
            crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_SetConfig.IsButtonFoucs = false;
            crystalButton_SetConfig.Location = new System.Drawing.Point(210, 20);
            crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            crystalButton_SetConfig.TabIndex = 61;
            crystalButton_SetConfig.Text = "去除坏点";
            crystalButton_SetConfig.Transparency = 50;
            crystalButton_SetConfig.UseVisualStyleBackColor = false;
            crystalButton_SetConfig.Click += crystalButton_SetConfig_Click;
            // 
            // label_Prompt
            // 
            label_Prompt.AutoEllipsis = true;
            label_Prompt.Location = new System.Drawing.Point(373, 25);
            label_Prompt.Name = "label_Prompt";
            label_Prompt.Size = new System.Drawing.Size(261, 20);
            label_Prompt.TabIndex = 1;
            label_Prompt.Text = "去除坏点时,屏会闪烁!";
            label_Prompt.Visible = false;
            // 
            // checkBox_SetConfig
            // 
            checkBox_SetConfig.AutoEllipsis = true;
            checkBox_SetConfig.Location = new System.Drawing.Point(2, 25);
            checkBox_SetConfig.Name = "checkBox_SetConfig";
            checkBox_SetConfig.Size = new System.Drawing.Size(190, 20);
            checkBox_SetConfig.TabIndex = 0;
            checkBox_SetConfig.Text = "启用去除坏点";
            checkBox_SetConfig.UseVisualStyleBackColor = true;
            checkBox_SetConfig.CheckedChanged += checkBox_SetConfig_CheckedChanged;
            // 
            // label_FirstSweepDimElimination
            // 
            label_FirstSweepDimElimination.AutoEllipsis = true;
            label_FirstSweepDimElimination.Location = new System.Drawing.Point(14, 72);
            label_FirstSweepDimElimination.Name = "label_FirstSweepDimElimination";
            label_FirstSweepDimElimination.Size = new System.Drawing.Size(173, 23);
            label_FirstSweepDimElimination.TabIndex = 101;
            label_FirstSweepDimElimination.Text = "第一扫偏暗:";
            // 
            // label_UnderEliminateGhosting
            // 
            label_UnderEliminateGhosting.AutoEllipsis = true;
            label_UnderEliminateGhosting.Location = new System.Drawing.Point(14, 43);
            label_UnderEliminateGhosting.Name = "label_UnderEliminateGhosting";
            label_UnderEliminateGhosting.Size = new System.Drawing.Size(177, 23);
            label_UnderEliminateGhosting.TabIndex = 54;
            label_UnderEliminateGhosting.Text = "下鬼影消除等级：";
            // 
            // label_blueChip
            // 
            label_blueChip.AutoEllipsis = true;
            label_blueChip.Location = new System.Drawing.Point(476, 3);
            label_blueChip.Name = "label_blueChip";
            label_blueChip.Size = new System.Drawing.Size(93, 20);
            label_blueChip.TabIndex = 2;
            label_blueChip.Text = "蓝芯片";
            label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            label_redChip.AutoEllipsis = true;
            label_redChip.Location = new System.Drawing.Point(220, 3);
            label_redChip.Name = "label_redChip";
            label_redChip.Size = new System.Drawing.Size(93, 20);
            label_redChip.TabIndex = 0;
            label_redChip.Text = "红芯片";
            label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            label_greenChip.AutoEllipsis = true;
            label_greenChip.Location = new System.Drawing.Point(355, 3);
            label_greenChip.Name = "label_greenChip";
            label_greenChip.Size = new System.Drawing.Size(93, 20);
            label_greenChip.TabIndex = 1;
            label_greenChip.Text = "绿芯片";
            label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_GreenFirstSweepDim
            // 
            comboBox_GreenFirstSweepDim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_GreenFirstSweepDim.FormattingEnabled = true;
            comboBox_GreenFirstSweepDim.Location = new System.Drawing.Point(351, 69);
            comboBox_GreenFirstSweepDim.Name = "comboBox_GreenFirstSweepDim";
            comboBox_GreenFirstSweepDim.Size = new System.Drawing.Size(87, 20);
            comboBox_GreenFirstSweepDim.TabIndex = 111;
            // 
            // comboBox_BlueFirstSweepDim
            // 
            comboBox_BlueFirstSweepDim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_BlueFirstSweepDim.FormattingEnabled = true;
            comboBox_BlueFirstSweepDim.Location = new System.Drawing.Point(485, 69);
            comboBox_BlueFirstSweepDim.Name = "comboBox_BlueFirstSweepDim";
            comboBox_BlueFirstSweepDim.Size = new System.Drawing.Size(87, 20);
            comboBox_BlueFirstSweepDim.TabIndex = 112;
            // 
            // crystalButton_expert
            // 
            crystalButton_expert.AutoEllipsis = true;
            crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_expert.ButtonCornorRadius = 5;
            crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_expert.IsButtonFoucs = false;
            crystalButton_expert.Location = new System.Drawing.Point(12, 214);
            crystalButton_expert.Name = "crystalButton_expert";
            crystalButton_expert.Size = new System.Drawing.Size(108, 27);
            crystalButton_expert.TabIndex = 64;
            crystalButton_expert.Text = "高级模式";
            crystalButton_expert.Transparency = 50;
            crystalButton_expert.UseVisualStyleBackColor = false;
            crystalButton_expert.Click += crystalButton_expert_Click;
            // 
            // crystalButton_SewndData
            // 
            crystalButton_SewndData.AutoEllipsis = true;
            crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_SewndData.ButtonCornorRadius = 5;
            crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_SewndData.IsButtonFoucs = false;
            crystalButton_SewndData.Location = new System.Drawing.Point(634, 213);
            crystalButton_SewndData.Name = "crystalButton_SewndData";
            crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            crystalButton_SewndData.TabIndex = 85;
            crystalButton_SewndData.Text = "发送";
            crystalButton_SewndData.Transparency = 50;
            crystalButton_SewndData.UseVisualStyleBackColor = false;
            crystalButton_SewndData.Click += crystalButton_SewndData_Click;
            // 
            // UC_MBI5051BExtend
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(crystalButton_SewndData);
            Controls.Add(crystalButton_expert);
            Controls.Add(panel_manual);
            Controls.Add(panel_expert);
            Name = "UC_MBI5051BExtend";
            Size = new System.Drawing.Size(744, 248);
            Load += UC_MBI5051BExtend_Load;
            panel_expert.ResumeLayout(false);
            groupBox_first.ResumeLayout(false);
            groupBox_first.PerformLayout();
            groupBox_third.ResumeLayout(false);
            groupBox_third.PerformLayout();
            groupBox_Second.ResumeLayout(false);
            groupBox_Second.PerformLayout();
            panel_manual.ResumeLayout(false);
            panel_manual.PerformLayout();
            groupBox_SerCong.ResumeLayout(false);
            ResumeLayout(false);
        }
        /// <summary>
        /// These are the designer-created controls. In the expert view, names ending in "Reg"
        /// belong to the first group, "Regs" to the second group, and "third" to the third group;
        /// each has a high and a low box per colour.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_third;
        private System.Windows.Forms.GroupBox groupBox_Second;
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.TextBox textBox_greenHighReg;
        private System.Windows.Forms.TextBox textBox_blueLowReg;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowReg;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighReg;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.TextBox textBox_redLowReg;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.TextBox textBox_blueHighReg;
        private System.Windows.Forms.TextBox textBox_greenHighRegs;
        private System.Windows.Forms.TextBox textBox_blueLowRegs;
        private System.Windows.Forms.Label label_lowBytes;
        private System.Windows.Forms.TextBox textBox_greenLowRegs;
        private System.Windows.Forms.Label label_hightBytes;
        private System.Windows.Forms.TextBox textBox_redHighRegs;
        private System.Windows.Forms.Label label_blues;
        private System.Windows.Forms.TextBox textBox_redLowRegs;
        private System.Windows.Forms.Label label_greens;
        private System.Windows.Forms.Label label_reds;
        private System.Windows.Forms.TextBox textBox_blueHighRegs;
        private System.Windows.Forms.TextBox textBox_GthirdhightByte;
        private System.Windows.Forms.TextBox textBox_BthirdLowByte;
        private System.Windows.Forms.Label label_thirdlowByte;
        private System.Windows.Forms.TextBox textBox_GthirdLowByte;
        private System.Windows.Forms.Label label_thirdhightByte;
        private System.Windows.Forms.TextBox textBox_RthirdhightByte;
        private System.Windows.Forms.Label label_thirdBlue;
        private System.Windows.Forms.TextBox textBox_RthirdlowByte;
        private System.Windows.Forms.Label label_thirdGreen;
        private System.Windows.Forms.Label label_thirdRed;
        private System.Windows.Forms.TextBox textBox_BthirdhightByte;
        /// <summary>
        /// The two panels overlap exactly, and only the one EnabledControl makes visible is seen.
        /// </summary>
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.Panel panel_manual;
        private System.Windows.Forms.Label label_UnderEliminateGhosting;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private CrystalButton crystalButton_expert;
        private System.Windows.Forms.Label label_FirstSweepDimElimination;
        private CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        /// <summary>
        /// This button starts the failure-LED write chain. It is disabled on click and re-enabled
        /// by the reply handlers or by the early return when no proxy is set.
        /// </summary>
        private CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        /// <summary>
        /// The failure-LED check box is bound to FailureLEDElimination and also forwards changes to
        /// _badPointEnToHW. Its state decides which bit-3 value the Data1 step writes.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.ComboBox comboBox_BIsClearGhost;
        private System.Windows.Forms.ComboBox comboBox_GIsClearGhost;
        private System.Windows.Forms.ComboBox comboBox_RIsClearGhost;
        private System.Windows.Forms.ComboBox comboBox_BlueFirstSweepDim;
        private System.Windows.Forms.ComboBox comboBox_GreenFirstSweepDim;
        private System.Windows.Forms.ComboBox comboBox_RedFirstSweepDim;
        private System.Windows.Forms.Label label_Grayscaleuniformitysetting;
        private System.Windows.Forms.CheckBox checkBox_GrayscaleuniformitysettingB;
        private System.Windows.Forms.CheckBox checkBox_GrayscaleuniformitysettingG;
        /// <summary>
        /// The three grayscale check boxes are bound to each colour's GrayscaleUniformitySettingEn.
        /// Their changes reach the third register values through ExtendProperty_PropertyChanged.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GrayscaleuniformitysettingR;
        #endregion

    }
}
