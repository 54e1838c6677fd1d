/*
 * Edits two 16-bit configuration registers per colour channel (red, green, blue) through two
 * views: twelve hex byte boxes in the advanced panel, and simpler sliders and combo boxes that
 * each own a bit field inside those bytes. AdvancedToComm decodes register bytes into the simple
 * controls, and CommToAdvanced splices the simple controls' values back into the hex boxes.
 * SetCommToAdvanced only lets that splice run once isOk has been set by a VisibleChanged event.
 * Load must run first: it fetches the language table, fills the combo lists, then decodes the
 * property's register words. Sends go through SrollSend (sliders, defaults) or the send button,
 * each writing a gain-cleared first group, the real first group, then the second group to
 * broadcast addresses, and CompleteRequestSendExtendData turns the results into messages.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.IO.Port;
using System.Collections;
using Nova.Equipment.Protocol.TGProtocol;
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial  class UC_FM6126Extend : UserControl
    {
        #region 变量
        /// <summary>
        /// Chooses which colour's hex boxes, combo boxes, sliders and gain text AdvancedToComm
        /// fills; the three branches run the same decode.
        /// </summary>
        private enum ERegisterType
        {
            redRegister,
            greenRegister,
            blueRegister

        }
        /// <summary>
        /// Holds the register words and mode flags this control edits. DataInit reads the six words
        /// from it, GetDataFromUI and the default button write them, and the mode handlers flip
        /// IsAdvancedMode and HandUpdata in place.
        /// </summary>
        ChipFM6126ExtendProperty _extendProperty = new ChipFM6126ExtendProperty();
        /// <summary>
        /// SrollSend and the send button return without sending anything while this is null.
        /// </summary>
        ILCTServerBaseProxy _serverProxy;//与服务器交互的管理对象
        /// <summary>
        /// Port name passed to every write request; a null value makes both send paths return
        /// early, the same as a null proxy.
        /// </summary>
        string _selectedPortName;
        /// <summary>
        /// Per-colour two-byte buffers for the first register, filled by DataInit as [0] = low byte
        /// and [1] = high byte, which is the layout AdvancedToComm expects.
        /// </summary>
        private byte[] _redFData = new byte[2];
        private byte[] _greenFData = new byte[2];
        private byte[] _blueFData = new byte[2];
        /// <summary>
        /// Same [low, high] layout for each colour's second register.
        /// </summary>
        private byte[] _redSData = new byte[2];
        private byte[] _greenSData = new byte[2];
        private byte[] _blueSData = new byte[2];

        /// <summary>
        /// Display keys for the three combo kinds; each is looked up in the language table and
        /// shown as-is when no translation is found. A key's position is the combo index that the
        /// matching *Info array turns into register bits.
        /// </summary>
        string[] _oEcompensateName = new string[] { @"Level0", @"Level1", @"Level2", @"Level3", @"Level4", @"Level5", @"Level6", @"Level7" };
        string[] _oERdelayeName = new string[] { @"0", @"1", @"2", @"3" };
        string[] _rinflexionName = new string[] { @"0", @"1", @"2", @"3", @"4", @"5", @"6", @"7" };

        /// <summary>
        /// Three-bit OE width code per compensation level: bit 0 goes to the first register's
        /// low-byte bit 0 and bits 1-2 to the second register's low-byte bits 0-1. Level0 is 4
        /// (binary 100), so Level0-3 map to 4-7 and Level4-7 to 0-3, matching the branch order in
        /// AdvancedToComm.
        /// </summary>
        private byte[] _oEcompensateInfo = new byte[] { 0x04, 0x05, 0x06, 0x07, 0x00, 0x01, 0x02, 0x03 };
        /// <summary>
        /// OE delay codes equal their index and land in the second register's high-byte bits 3-4.
        /// </summary>
        private byte[] _oERdelayeInfo = new byte[] { 0x00, 0x01, 0x02, 0x03 };
        /// <summary>
        /// Inflexion codes are the index with bit 1 flipped (0→2, 1→3, 2→0, 4→6 and so on) and land
        /// in the first register's low-byte bits 4-6; the decode tree in AdvancedToComm undoes the
        /// same flip.
        /// </summary>
        private byte[] _rinflexionInfo = new byte[] { 0x02, 0x03, 0x00, 0x01, 0x06, 0x07, 0x04, 0x05 };
        SyveTra.GigabitSystem.Common.ScanBoardProperty _scanBdProp;
        /// <summary>
        /// Language table set in Load from the screen-config form's shared table before any text
        /// lookup in this class runs.
        /// </summary>
        Hashtable _hsTable;
        /// <summary>
        /// False until the first VisibleChanged; while false, SetCommToAdvanced skips
        /// CommToAdvanced, so combo and slider changes do not rewrite the hex boxes.
        /// </summary>
        bool isOk = false;
        /// <summary>
        /// Cleared at the start of each send and set when a first-group write completes with an
        /// error. The second-group completion reads it to choose between the success and failure
        /// message, so it only reflects first-group results that completed before that one.
        /// </summary>
        private bool failTag;

        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        /// <summary>
        /// Replacing this object does not refresh the controls by itself; DataInit reads it only
        /// during Load and after the default button.
        /// </summary>
        public SyveTra.GigabitSystem.Common.ChipFM6126ExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }
        public SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }
        #endregion
        
        #region 初始化
        public UC_FM6126Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the control in a fixed order: language table, combo items, register values,
        /// mode view, then manual-adjust state.
        /// </summary>
        private void UC_FM6126Extend_Load(object sender, EventArgs e)
        {

            _hsTable = SyveTra.GigabitSystem.UI.Form_LEDScreenConfig.HsLangTable;

            // Combo items must exist before DataInit, because AdvancedToComm sets SelectedIndex
            // values up to 7 and an index past the item count would throw.
            LoadCombox();
            DataInit();
            // With IsAdvancedMode false this also runs AdvanceToComm, which re-decodes the hex
            // boxes DataInit has just filled.
            EnabledControl(ExtendProperty.IsAdvancedMode);
            // Setting Checked raises CheckedChanged only when the value changes, so the explicit
            // ShowUI below covers the case where HandUpdata is false and the box is already
            // unchecked.
            this.checkBox_HandUpdata.Checked = ExtendProperty.HandUpdata;
            SetBlankingMode();
            if (ExtendProperty.HandUpdata)
            {
                ShowUI(true);
            }
            else
            {
                ShowUI(false);
            }
        }
        #endregion

        #region 数据填充
        /// <summary>
        /// 从界面获取数据
        /// </summary>
        public bool GetDataFromUI()
        {
            // Packs each pair of hex boxes into a 16-bit word, high box in bits 8-15 and low box
            // in bits 0-7; high 0xFF and low 0xC2 give 0xFFC2. The boxes are capped at 255, so
            // each word fits in a ushort.
            ExtendProperty.RedRegValueConfigFirst = (ushort)((int)this.textBox_redHighRegFirst.Value << 8 | (int)this.textBox_redLowRegFirst.Value);
            ExtendProperty.GreenRegValueConfigFirst = (ushort)((int)this.textBox_greenHighRegFirst.Value << 8 | (int)this.textBox_greenLowRegFirst.Value);
            ExtendProperty.BlueRegValueConfigFirst = (ushort)((int)this.textBox_blueHighRegFirst.Value << 8 | (int)this.textBox_blueLowRegFirst.Value);
            ExtendProperty.RedRegValueConfigSecond = (ushort)((int)this.textBox_redHighRegSecond.Value << 8 | (int)this.textBox_redLowRegSecond.Value);
            ExtendProperty.GreenRegValueConfigSecond = (ushort)((int)this.textBox_greenHighRegSecond.Value << 8 | (int)this.textBox_greenLowRegSecond.Value);
            ExtendProperty.BlueRegValueConfigSecond = (ushort)((int)this.textBox_blueHighRegSecond.Value << 8 | (int)this.textBox_blueLowRegSecond.Value);

            // Always reports success; no value is checked here.
            return true;

        }
        /// <summary>
        /// Splits the property's six register words into the [low, high] buffers and hands each
        /// colour's pair to AdvancedToComm, which fills the hex boxes and all simple controls.
        /// Nothing happens when ExtendProperty is null.
        /// </summary>
        private void DataInit()
        {
            ChipFM6126ExtendProperty item = ExtendProperty;
            if (item != null)
            {
                // & 255 keeps bits 0-7 for index 0 and >> 8 takes bits 8-15 for index 1; 0x7862
                // becomes [0x62, 0x78].
                this._redFData[0] = (byte)(item.RedRegValueConfigFirst & 255);
                this._redFData[1] = (byte)(item.RedRegValueConfigFirst >> 8);
                this._greenFData[0] = (byte)(item.GreenRegValueConfigFirst & 255);
                this._greenFData[1] = (byte)(item.GreenRegValueConfigFirst >> 8);
                this._blueFData[0] = (byte)(item.BlueRegValueConfigFirst & 255);
                this._blueFData[1] = (byte)(item.BlueRegValueConfigFirst >> 8);
                this._redSData[0] = (byte)(item.RedRegValueConfigSecond & 255);
                this._redSData[1] = (byte)(item.RedRegValueConfigSecond >> 8);
                this._greenSData[0] = (byte)(item.GreenRegValueConfigSecond & 255);
                this._greenSData[1] = (byte)(item.GreenRegValueConfigSecond >> 8);
                this._blueSData[0] = (byte)(item.BlueRegValueConfigSecond & 255);
                this._blueSData[1] = (byte)(item.BlueRegValueConfigSecond >> 8);

                this.AdvancedToComm(ERegisterType.redRegister, this._redFData, this._redSData);

                this.AdvancedToComm(ERegisterType.greenRegister, this._greenFData, this._greenSData);

                this.AdvancedToComm(ERegisterType.blueRegister, this._blueFData, this._blueSData);
            }

        }
        /// <summary>
        /// Decodes one colour's first (F) and second (S) register bytes into its hex boxes, OE
        /// width, OE delay and inflexion combos, blanking-level slider and text, and gain slider
        /// and percentage. Only the passed arrays are decoded, not the boxes. When isOk is true, a
        /// SelectedIndex change made here raises comboBox_SelectedIndexChanged, which runs
        /// CommToAdvanced over all current control values.
        /// </summary>
        private void AdvancedToComm(ERegisterType registerType, byte[] registerFArray, byte[] registerSArray)
        {
            // Both arrays must hold exactly [low, high]; any other length leaves every control
            // unchanged.
            if (registerFArray.Length != 2 || registerSArray.Length != 2)
            {
                return;
            }
            // BitArray numbers bits from the low byte's bit 0, so indices 0-7 are the low byte and
            // 8-15 the high byte: S[0] and S[1] are second-register low-byte bits 0-1, S[11] and
            // S[12] its high-byte bits 3-4, and F[0]-F[6] are first-register low-byte bits.
            var FBitArray = new BitArray(registerFArray);
            var SBitArray = new BitArray(registerSArray);
            if (registerType == ERegisterType.redRegister)
            {
                this.textBox_redHighRegFirst.Value = registerFArray[1];
                this.textBox_redLowRegFirst.Value = registerFArray[0];
                this.textBox_redHighRegSecond.Value = registerSArray[1];
                this.textBox_redLowRegSecond.Value = registerSArray[0];
                // OE width index from the three-bit code S1 S0 F0, the inverse of
                // _oEcompensateInfo: code 100 gives index 0, 111 gives 3, 000 gives 4 and 011
                // gives 7.
                if (SBitArray[1])
                {
                    if (SBitArray[0])
                    {
                        if (FBitArray[0])
                        {
                            this.comboBox_ROEWidthSelect.SelectedIndex = 3;
                        }
                        else
                        {
                            this.comboBox_ROEWidthSelect.SelectedIndex = 2;
                        }
                    }
                    else if (FBitArray[0])
                    {
                        this.comboBox_ROEWidthSelect.SelectedIndex = 1;
                    }
                    else
                    {
                        this.comboBox_ROEWidthSelect.SelectedIndex = 0;
                    }
                }
                else if (SBitArray[0])
                {
                    if (FBitArray[0])
                    {
                        this.comboBox_ROEWidthSelect.SelectedIndex = 7;
                    }
                    else
                    {
                        this.comboBox_ROEWidthSelect.SelectedIndex = 6;
                    }
                }
                else if (FBitArray[0])
                {
                    this.comboBox_ROEWidthSelect.SelectedIndex = 5;
                }
                else
                {
                    this.comboBox_ROEWidthSelect.SelectedIndex = 4;
                }
                // OE delay index is S12 × 2 + S11, the same two bits CommToAdvanced writes with <<
                // 3 into the high byte.
                if (SBitArray[12])
                {
                    if (SBitArray[11])
                    {
                        this.comboBox_OERdelay.SelectedIndex = 3;
                    }
                    else
                    {
                        this.comboBox_OERdelay.SelectedIndex = 2;
                    }
                }
                else if (SBitArray[11])
                {
                    this.comboBox_OERdelay.SelectedIndex = 1;
                }
                else
                {
                    this.comboBox_OERdelay.SelectedIndex = 0;
                }
                // Inflexion index from F6 F5 F4 with bit 1 flipped back: code 010 gives 0, 000
                // gives 2, 111 gives 5 and 100 gives 6.
                if (FBitArray[6])
                {
                    if (FBitArray[5])
                    {
                        if (FBitArray[4])
                        {
                            this.comboBox_Rinflexion.SelectedIndex = 5;
                        }
                        else
                        {
                            this.comboBox_Rinflexion.SelectedIndex = 4;
                        }
                    }
                    else if (FBitArray[4])
                    {
                        this.comboBox_Rinflexion.SelectedIndex = 7;
                    }
                    else
                    {
                        this.comboBox_Rinflexion.SelectedIndex = 6;
                    }
                }
                else if (FBitArray[5])
                {
                    if (FBitArray[4])
                    {
                        this.comboBox_Rinflexion.SelectedIndex = 1;
                    }
                    else
                    {
                        this.comboBox_Rinflexion.SelectedIndex = 0;
                    }
                }
                else if (FBitArray[4])
                {
                    this.comboBox_Rinflexion.SelectedIndex = 3;
                }
                else
                {
                    this.comboBox_Rinflexion.SelectedIndex = 2;
                }

                //红灯珠消影等级

                this.hScrollBar_RWhiteBalance.Value = ((registerFArray[1] & 120) >> 3) + 16;
                // The slider above takes first-register high-byte bits 3-6 (mask 120 = 0x78) as
                // 0-15 and adds 16, which always lands inside the slider's 16-31 range; high byte
                // 0x20 gives 4 + 16 = 20.
                textBox_RedWhiteBalance.Text = hScrollBar_RWhiteBalance.Value.ToString();
                // Masking the word with 0x780 keeps low-byte bit 7 and high-byte bits 0-2;
                // shifting right by 5 moves bit 7 to value bit 2 and the high bits to value bits
                // 3-5, rebuilding the gain with its two lowest bits zero.
                UInt16 ByteCollection = (UInt16)(((registerFArray[1] << 8) + registerFArray[0]) & 0x780);
                ByteCollection >>= 5;
                int Current = 0;
                // Low-byte bits 3-2 hold 3 minus the gain's two lowest bits (see ReverseGain), so
                // 11 adds 0, 10 adds 1, 01 adds 2 and 00 adds 3. For gain 45, coarse 5 and bit 2
                // give ByteCollection 44, and bits 10 add 1 for 45.
                if (FBitArray[3])
                {
                    if (FBitArray[2])
                    {

                        Current = ByteCollection;

                    }
                    else
                    {
                        Current = ByteCollection + 1;

                    }
                }
                else
                {
                    if (FBitArray[2])
                    {
                        Current = ByteCollection + 2;

                    }
                    else
                    {
                        Current = ByteCollection + 3;
                    }
                }

                // Decoded values below 15 can occur (ByteCollection can be 0) and fall back to 15,
                // the slider minimum; the largest decodable value is 60 + 3 = 63, the slider
                // maximum.
                if (Current < 15 || Current > 63)
                {
                    this.hScrollBar_RGain.Value = 15;
                }
                else
                {
                    this.hScrollBar_RGain.Value = Current;

                }
                //红灯珠电流值
                floatNumberTextbox_RedGain.Text = SetRainText(hScrollBar_RGain.Value);
            }
            else if (registerType == ERegisterType.greenRegister)
            {
                // Green branch: same decode as red, writing the green boxes, the GOE width, OEG
                // delay and Ginflexion combos, and the green sliders.
                this.textBox_greenHighRegFirst.Value = registerFArray[1];
                this.textBox_greenLowRegFirst.Value = registerFArray[0];
                this.textBox_greenHighRegSecond.Value = registerSArray[1];
                this.textBox_greenLowRegSecond.Value = registerSArray[0];
                if (SBitArray[1])
                {
                    if (SBitArray[0])
                    {
                        if (FBitArray[0])
                        {
                            this.comboBox_GOEWidthSelect.SelectedIndex = 3;
                        }
                        else
                        {
                            this.comboBox_GOEWidthSelect.SelectedIndex = 2;
                        }
                    }
                    else if (FBitArray[0])
                    {
                        this.comboBox_GOEWidthSelect.SelectedIndex = 1;
                    }
                    else
                    {
                        this.comboBox_GOEWidthSelect.SelectedIndex = 0;
                    }
                }
                else if (SBitArray[0])
                {
                    if (FBitArray[0])
                    {
                        this.comboBox_GOEWidthSelect.SelectedIndex = 7;
                    }
                    else
                    {
                        this.comboBox_GOEWidthSelect.SelectedIndex = 6;
                    }
                }
                else if (FBitArray[0])
                {
                    this.comboBox_GOEWidthSelect.SelectedIndex = 5;
                }
                else
                {
                    this.comboBox_GOEWidthSelect.SelectedIndex = 4;
                }
                if (SBitArray[12])
                {
                    if (SBitArray[11])
                    {
                        this.comboBox_OEGdelay.SelectedIndex = 3;
                    }
                    else
                    {
                        this.comboBox_OEGdelay.SelectedIndex = 2;
                    }
                }
                else if (SBitArray[11])
                {
                    this.comboBox_OEGdelay.SelectedIndex = 1;
                }
                else
                {
                    this.comboBox_OEGdelay.SelectedIndex = 0;
                }
                if (FBitArray[6])
                {
                    if (FBitArray[5])
                    {
                        if (FBitArray[4])
                        {
                            this.comboBox_Ginflexion.SelectedIndex = 5;
                        }
                        else
                        {
                            this.comboBox_Ginflexion.SelectedIndex = 4;
                        }
                    }
                    else if (FBitArray[4])
                    {
                        this.comboBox_Ginflexion.SelectedIndex = 7;
                    }
                    else
                    {
                        this.comboBox_Ginflexion.SelectedIndex = 6;
                    }
                }
                else if (FBitArray[5])
                {
                    if (FBitArray[4])
                    {
                        this.comboBox_Ginflexion.SelectedIndex = 1;
                    }
                    else
                    {
                        this.comboBox_Ginflexion.SelectedIndex = 0;
                    }
                }
                else if (FBitArray[4])
                {
                    this.comboBox_Ginflexion.SelectedIndex = 3;
                }
                else
                {
                    this.comboBox_Ginflexion.SelectedIndex = 2;
                }

                //绿灯珠消影等级
                this.hScrollBar_GWhiteBalance.Value = ((registerFArray[1] & 120) >> 3) + 16;
                textBox_GreenWhiteBalance.Text = hScrollBar_GWhiteBalance.Value.ToString();

                UInt16 ByteCollection = (UInt16)(((registerFArray[1] << 8) + registerFArray[0]) & 0x780);
                ByteCollection >>= 5;
                int Current = 0;
                if (FBitArray[3])
                {
                    if (FBitArray[2])
                    {

                        Current = ByteCollection;

                    }
                    else
                    {
                        Current = ByteCollection + 1;

                    }
                }
                else
                {
                    if (FBitArray[2])
                    {
                        Current = ByteCollection + 2;

                    }
                    else
                    {
                        Current = ByteCollection + 3;
                    }
                }

                if (Current < 15 || Current > 63)
                {
                    this.hScrollBar_GGain.Value = 15;
                }
                else
                {
                    this.hScrollBar_GGain.Value = Current;

                }
                //绿灯珠电流值
                floatNumberTextbox_GreenGain.Text = SetRainText(hScrollBar_GGain.Value);
            }
            else if (registerType == ERegisterType.blueRegister)
            {
                // Blue branch: same decode again, with comboBox_SYVOTIXWidthSelect holding the
                // blue OE width.
                this.textBox_blueHighRegFirst.Value = registerFArray[1];
                this.textBox_blueLowRegFirst.Value = registerFArray[0];
                this.textBox_blueHighRegSecond.Value = registerSArray[1];
                this.textBox_blueLowRegSecond.Value = registerSArray[0];
                if (SBitArray[1])
                {
                    if (SBitArray[0])
                    {
                        if (FBitArray[0])
                        {
                            this.comboBox_SYVOTIXWidthSelect.SelectedIndex = 3;
                        }
                        else
                        {
                            this.comboBox_SYVOTIXWidthSelect.SelectedIndex = 2;
                        }
                    }
                    else if (FBitArray[0])
                    {
                        this.comboBox_SYVOTIXWidthSelect.SelectedIndex = 1;
                    }
                    else
                    {
                        this.comboBox_SYVOTIXWidthSelect.SelectedIndex = 0;
                    }
                }
                else if (SBitArray[0])
                {
                    if (FBitArray[0])
                    {
                        this.comboBox_SYVOTIXWidthSelect.SelectedIndex = 7;
                    }
                    else
                    {
                        this.comboBox_SYVOTIXWidthSelect.SelectedIndex = 6;
                    }
                }
                else if (FBitArray[0])
                {
                    this.comboBox_SYVOTIXWidthSelect.SelectedIndex = 5;
                }
                else
                {
                    this.comboBox_SYVOTIXWidthSelect.SelectedIndex = 4;
                }
                if (SBitArray[12])
                {
                    if (SBitArray[11])
                    {
                        this.comboBox_OEBdelay.SelectedIndex = 3;
                    }
                    else
                    {
                        this.comboBox_OEBdelay.SelectedIndex = 2;
                    }
                }
                else if (SBitArray[11])
                {
                    this.comboBox_OEBdelay.SelectedIndex = 1;
                }
                else
                {
                    this.comboBox_OEBdelay.SelectedIndex = 0;
                }
                if (FBitArray[6])
                {
                    if (FBitArray[5])
                    {
                        if (FBitArray[4])
                        {
                            this.comboBox_Binflexion.SelectedIndex = 5;
                        }
                        else
                        {
                            this.comboBox_Binflexion.SelectedIndex = 4;
                        }
                    }
                    else if (FBitArray[4])
                    {
                        this.comboBox_Binflexion.SelectedIndex = 7;
                    }
                    else
                    {
                        this.comboBox_Binflexion.SelectedIndex = 6;
                    }
                }
                else if (FBitArray[5])
                {
                    if (FBitArray[4])
                    {
                        this.comboBox_Binflexion.SelectedIndex = 1;
                    }
                    else
                    {
                        this.comboBox_Binflexion.SelectedIndex = 0;
                    }
                }
                else if (FBitArray[4])
                {
                    this.comboBox_Binflexion.SelectedIndex = 3;
                }
                else
                {
                    this.comboBox_Binflexion.SelectedIndex = 2;
                }
                //蓝灯珠消影等级
                this.hScrollBar_BWhiteBalance.Value = ((registerFArray[1] & 120) >> 3) + 16;
                textBox_BlueWhiteBalance.Text = hScrollBar_BWhiteBalance.Value.ToString();

                UInt16 ByteCollection = (UInt16)(((registerFArray[1] << 8) + registerFArray[0]) & 0x780);
                ByteCollection >>= 5;
                int Current = 0;
                if (FBitArray[3])
                {
                    if (FBitArray[2])
                    {

                        Current = ByteCollection;

                    }
                    else
                    {
                        Current = ByteCollection + 1;

                    }
                }
                else
                {
                    if (FBitArray[2])
                    {
                        Current = ByteCollection + 2;

                    }
                    else
                    {
                        Current = ByteCollection + 3;
                    }
                }

                if (Current < 15 || Current > 63)
                {
                    this.hScrollBar_BGain.Value = 15;
                }
                else
                {
                    this.hScrollBar_BGain.Value = Current;

                }
                //蓝灯珠电流值
                floatNumberTextbox_BlueGain.Text = SetRainText(hScrollBar_BGain.Value);
            }

        }
        /// <summary>
        /// Maps a gain slider value linearly to a percentage, from 25 at the minimum 15 up to 100
        /// at the maximum 63 in steps of 1/0.64 = 1.5625; value 31 gives 25 + 16 × 1.5625 = 50.00,
        /// shown with two decimals.
        /// </summary>
        private string SetRainText(int scrollValue)
        {
            double rainvalue = 25 + (scrollValue - 15) * (1.0 / 0.64);
            return rainvalue.ToString("f2");
        }

        /// <summary>
        /// Fills the nine combos, three per kind, and leaves each at index 0 so CommToAdvanced
        /// finds a valid index into the *Info tables from the start.
        /// </summary>
        private void LoadCombox()
        {

            //低灰补偿
            SetOEWidthItems(this.comboBox_ROEWidthSelect);
            SetOEWidthItems(this.comboBox_GOEWidthSelect);
            SetOEWidthItems(this.comboBox_SYVOTIXWidthSelect);
            //OE延时
            SetOERdelayeItems(this.comboBox_OERdelay);
            SetOERdelayeItems(this.comboBox_OEGdelay);
            SetOERdelayeItems(this.comboBox_OEBdelay);
            //拐点调节
            SetRinflexionItems(this.comboBox_Rinflexion);
            SetRinflexionItems(this.comboBox_Ginflexion);
            SetRinflexionItems(this.comboBox_Binflexion);
        }
        /// <summary>
        /// Adds one entry per _oEcompensateName key, translated when the language table has it,
        /// then selects the first.
        /// </summary>
        private void SetOEWidthItems(ComboBox combox)
        {

            int selIndex = 0;
            for (int i = 0; i < _oEcompensateName.Length; i++)
            {
                string content;
                if (CustomTransform.GetLanguageString(_oEcompensateName[i].ToString(), _hsTable, out content))
                    combox.Items.Add(content);
                else
                    combox.Items.Add(_oEcompensateName[i]);
            }
            combox.SelectedIndex = selIndex;
        }
        /// <summary>
        /// Clears the list, adds the four delay entries and selects the first.
        /// </summary>
        private void SetOERdelayeItems(ComboBox combox)
        {
            int selIndex = 0;
            combox.Items.Clear();
            for (int i = 0; i < _oERdelayeName.Length; i++)
            {
                string content;
                if (CustomTransform.GetLanguageString(_oERdelayeName[i].ToString(), _hsTable, out content))
                    combox.Items.Add(content);
                else
                    combox.Items.Add(_oERdelayeName[i]);
            }
            combox.SelectedIndex = selIndex;
        }
        /// <summary>
        /// Clears the list, adds the eight inflexion entries and selects the first.
        /// </summary>
        private void SetRinflexionItems(ComboBox combox)
        {
            int selIndex = 0;
            combox.Items.Clear();
            for (int i = 0; i < _rinflexionName.Length; i++)
            {
                string content;
                if (CustomTransform.GetLanguageString(_rinflexionName[i].ToString(), _hsTable, out content))
                    combox.Items.Add(content);
                else
                    combox.Items.Add(_rinflexionName[i]);
            }
            combox.SelectedIndex = selIndex;
        }



        #endregion 

        #region 高级设置
        /// <summary>
        /// Toggles between the advanced and normal view and stores the new mode in the property.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {

            ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
            EnabledControl(ExtendProperty.IsAdvancedMode);


        }
        /// <summary>
        /// The advanced view shows panel_expert and labels the button with the normal-mode text,
        /// since clicking it then leaves advanced mode; the normal view hides the panel and labels
        /// the button for advanced mode.
        /// </summary>
        private void EnabledControl(bool enable)
        {
            string content = string.Empty;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this._hsTable, out content))
                {
                    content = "普通模式";
                }
                crystalButton_expert.Text = content;
                this.panel_expert.Visible = true;
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", this._hsTable, out content))
                {
                    content = "高级模式";
                }
                crystalButton_expert.Text = content;
                this.panel_expert.Visible = false;
                // Leaving advanced mode re-decodes the hex boxes, so bytes typed there show up in
                // the sliders and combos.
                AdvanceToComm();
            }

        }

        /// <summary>
        /// Runs on every text change of the mode button. If the text becomes the advanced-mode
        /// label while IsAdvancedMode is true, it is replaced with the normal-mode label; that
        /// assignment raises this handler again, but the text then no longer matches, so it stops.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {

            string content = "";
            if (!CustomTransform.GetLanguageString("AdvancedMode", this._hsTable, out content))
            {
                content = "高级模式";
            }
            if (_extendProperty != null)
            {
                if (_extendProperty.IsAdvancedMode && content == crystalButton_expert.Text)
                {
                    if (!CustomTransform.GetLanguageString("OrdinaryMode", this._hsTable, out content))
                    {
                        content = "普通模式";
                    }
                    crystalButton_expert.Text = content;
                }
            }
        }
        #endregion 高级设置

        #region 设置消隐
        /// <summary>
        /// Adds the normal and advanced labels as items 0 and 1 and selects one by text:
        /// BlankingMode 0 selects the normal label, any other value the advanced one. Selection
        /// matches because the same lookup builds both the item and the selected text.
        /// </summary>
        private void SetBlankingMode()
        {
            string content;
            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    if (!CustomTransform.GetLanguageString("OrdinaryMode", this._hsTable, out content))
                    {
                        content = @"普通模式";
                    }
                }
                else
                if (!CustomTransform.GetLanguageString("AdvancedMode", this._hsTable, out content))
                {
                    content = @"高级模式";
                }
                this.comboBox_BlankingMode.Items.Add(content);
            }
            if (ExtendProperty.BlankingMode == 0)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this._hsTable, out content))
                {
                    content = @"普通模式";
                }
                this.comboBox_BlankingMode.SelectedItem = content;
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", this._hsTable, out content))
                {
                    content = @"高级模式";
                }
                this.comboBox_BlankingMode.SelectedItem = content;
            }
        }

        #endregion

        #region 手动调节
        /// <summary>
        /// Enables or disables every container that edits register values; the mode, default and
        /// send buttons sit outside them and stay enabled.
        /// </summary>
        private void ShowUI(bool isTrue)
        {
            this.panel_expert.Enabled = isTrue;
            this.groupBox_WhiteBalance.Enabled = isTrue;
            this.groupBox_Gain.Enabled = isTrue;
            this.panel_info.Enabled = isTrue;
        }
        /// <summary>
        /// Stores the manual-adjust flag in the property and enables the editing groups only while
        /// it is checked; the blanking combo is enabled in the opposite state.
        /// </summary>
        private void checkBox_HandUpdata_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_HandUpdata.Checked)
            {
                this._extendProperty.HandUpdata = true;
                ShowUI(true);
                this.comboBox_BlankingMode.Enabled = false;
            }
            else
            {
                _extendProperty.HandUpdata = false;
                ShowUI(false);
                this.comboBox_BlankingMode.Enabled = true;
            }
        }
        /// <summary>
        /// After OK in the confirmation box, writes fixed default words into the property,
        /// re-decodes them into every control and sends them; Cancel changes nothing.
        /// </summary>
        private void crystalButton_DefaultValue_Click(object sender, EventArgs e)
        {

            string content;
            if (!CustomTransform.GetLanguageString("MessageBoxTitle", this._hsTable, out content))
            {
                content = "确认";
            }
            string contentStr;
            if (!CustomTransform.GetLanguageString("MessageBoxContent", this._hsTable, out contentStr))
            {
                contentStr = "恢复默认值？";
            }
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm
                , contentStr
                , ""
                 , MessageBoxButtons.OKCancel, MessageBoxIconType.Information) == DialogResult.OK)
            {
                // Traced through AdvancedToComm, first word 0xFFC2 gives blanking level 31, gain
                // 63 (100.00), inflexion index 6 and, with these second words, OE width Level0;
                // the second words' high bytes 0x78, 0x70 and 0x68 give OE delay 3, 2 and 1 for
                // red, green and blue.
                this.ExtendProperty.RedRegValueConfigFirst = 0xFFC2;
                this.ExtendProperty.GreenRegValueConfigFirst = 0xFFC2;
                this.ExtendProperty.BlueRegValueConfigFirst = 0xFFC2;
                this.ExtendProperty.RedRegValueConfigSecond = 0x7862;
                this.ExtendProperty.GreenRegValueConfigSecond = 0x7062;
                this.ExtendProperty.BlueRegValueConfigSecond = 0x6862;
                // DataInit must refresh the boxes from the new words before SrollSend reads them.
                // SrollSend uses the slider tag, so only a failure produces a message.
                DataInit();
                SrollSend();
            }
        }
        /// <summary>
        /// Runs on every scroll event, including each step of a drag and the release, so each step
        /// re-encodes the hex boxes (when isOk) and sends all three colours.
        /// </summary>
        private void hScrollBar_RWhiteBalance_Scroll(object sender, ScrollEventArgs e)
        {
            textBox_RedWhiteBalance.Text = hScrollBar_RWhiteBalance.Value.ToString();
            SetCommToAdvanced();
            SrollSend();
        }

        private void hScrollBar_GWhiteBalance_Scroll(object sender, ScrollEventArgs e)
        {
            textBox_GreenWhiteBalance.Text = hScrollBar_GWhiteBalance.Value.ToString();
            SetCommToAdvanced();
            SrollSend();
        }

        private void hScrollBar_BWhiteBalance_Scroll(object sender, ScrollEventArgs e)
        {
            textBox_BlueWhiteBalance.Text = hScrollBar_BWhiteBalance.Value.ToString();
            SetCommToAdvanced();
            SrollSend();
        }

        /// <summary>
        /// Acts only on EndScroll, so a drag sends once on release; intermediate positions update
        /// nothing, not even the percentage text.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                //红灯珠电流值 
                floatNumberTextbox_RedGain.Text = SetRainText(hScrollBar_RGain.Value);
                SetCommToAdvanced();
                SrollSend();
            }
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                //绿灯珠电流值
                floatNumberTextbox_GreenGain.Text = SetRainText(hScrollBar_GGain.Value);
                SetCommToAdvanced();
                SrollSend();
            }
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {

            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                //蓝灯珠电流值
                floatNumberTextbox_BlueGain.Text = SetRainText(hScrollBar_BGain.Value);
                SetCommToAdvanced();
                SrollSend();
            }
        }

        /// <summary>
        /// Re-encodes the twelve hex boxes from the simple controls by clearing each field's bits
        /// in the current byte and OR-ing in the new value, so bits no field owns keep what the box
        /// held. First low byte: bit 0 OE width, bits 2-3 gain fine, bits 4-6 inflexion, bit 7 gain
        /// bit 2. First high byte: bits 0-2 gain coarse, bits 3-6 blanking level. Second low byte
        /// bits 0-1 OE width; second high byte bits 3-4 OE delay.
        /// </summary>
        private void CommToAdvanced()
        {
            //红灯参数
            byte redRegisterHightFirst = Convert.ToByte(this.textBox_redHighRegFirst.Text, 16);
            // Each box's Text is parsed as base 16 because the boxes are set to Hexadecimal.
            byte redRegisterLowFirst = Convert.ToByte(this.textBox_redLowRegFirst.Text, 16);
            byte redRegisterHightSecond = Convert.ToByte(this.textBox_redHighRegSecond.Text, 16);
            byte redRegisterLowSecond = Convert.ToByte(this.textBox_redLowRegSecond.Text, 16);
            byte greenRegisterHightFirst = Convert.ToByte(this.textBox_greenHighRegFirst.Text, 16);
            byte greenRegisterLowFirst = Convert.ToByte(this.textBox_greenLowRegFirst.Text, 16);
            byte greenRegisterHightSecond = Convert.ToByte(this.textBox_greenHighRegSecond.Text, 16);
            byte greenRegisterLowSecond = Convert.ToByte(this.textBox_greenLowRegSecond.Text, 16);
            byte blueRegisterHightFirst = Convert.ToByte(this.textBox_blueHighRegFirst.Text, 16);
            byte blueRegisterLowFirst = Convert.ToByte(this.textBox_blueLowRegFirst.Text, 16);
            byte blueRegisterHightSecond = Convert.ToByte(this.textBox_blueHighRegSecond.Text, 16);
            byte blueRegisterLowSecond = Convert.ToByte(this.textBox_blueLowRegSecond.Text, 16);

            //red
            //1.1、红灯消影等级调节(B3-B6) = hScrollBar_RWhiteBalance
            redRegisterHightFirst = (byte)((redRegisterHightFirst & 0x87) | (((byte)this.hScrollBar_RWhiteBalance.Value - 0x10) << 3));

            //1.2、green灯消影等级调节(B3-B6) = hScrollBar_GWhiteBalance
            greenRegisterHightFirst = (byte)((greenRegisterHightFirst & 0x87) | (((byte)this.hScrollBar_GWhiteBalance.Value - 0x10) << 3));

            //1.3、blue灯消影等级调节(B3-B6) = hScrollBar_BWhiteBalance
            blueRegisterHightFirst = (byte)((blueRegisterHightFirst & 0x87) | (((byte)this.hScrollBar_BWhiteBalance.Value - 0x10) << 3));

            //2.1、红灯拐点调节(B4,B5,B6)
            redRegisterLowFirst = (byte)((redRegisterLowFirst & 0x8F) | ((_rinflexionInfo[this.comboBox_Rinflexion.SelectedIndex] << 4)));

            //2.2、绿灯拐点调节(B4,B5,B6)
            greenRegisterLowFirst = (byte)((greenRegisterLowFirst & 0x8F) | ((_rinflexionInfo[this.comboBox_Ginflexion.SelectedIndex] << 4)));

            //3.1、蓝灯拐点调节(B4,B5,B6)
            blueRegisterLowFirst = (byte)((blueRegisterLowFirst & 0x8F) | ((_rinflexionInfo[this.comboBox_Binflexion.SelectedIndex] << 4)));

            //4.1、红灯电流增益调节
            int Current = hScrollBar_RGain.Value;
            // Gain bits 3-5 go to first high-byte bits 0-2; the value is at most 63 >> 3 = 7, so
            // adding it after & 0xF8 acts like OR. Gain 45 gives coarse 5.
            int Coarseness = Current >> 3;
            redRegisterHightFirst = (byte)((redRegisterHightFirst & 0xF8)
                + Coarseness);
            // Gain bit 2 moves to first low-byte bit 7: 45 & 4 = 4, shifted left by 5 is 0x80.
            int Shades = (Current & 0x04) << 5;
            redRegisterLowFirst = (byte)((redRegisterLowFirst & 0x7F) | (Shades));

            // The two lowest gain bits are stored inverted in low-byte bits 2-3: 45 & 3 = 1,
            // ReverseGain gives 2, shifted by 2 is 0x08. AdvancedToComm reverses this to rebuild
            // 45.
            int Granularity = (ReverseGain(Current & 0x03)) << 2;
            redRegisterLowFirst = (byte)((redRegisterLowFirst & 0xF3) | (Granularity));

            //green
            //4.2、green灯电流增益调节
            int greenCurrent = hScrollBar_GGain.Value;
            // Green and blue repeat the same three gain steps with their own sliders and bytes.
            int greenCoarseness = greenCurrent >> 3;
            greenRegisterHightFirst = (byte)((greenRegisterHightFirst & 0xF8)
                + greenCoarseness);
            int greenShades = (greenCurrent & 0x04) << 5;
            greenRegisterLowFirst = (byte)((greenRegisterLowFirst & 0x7F) | (greenShades));

            int greenGranularity = (ReverseGain(greenCurrent & 0x03)) << 2;
            greenRegisterLowFirst = (byte)((greenRegisterLowFirst & 0xF3) | (greenGranularity));

            //blue
            //4.3、blue灯电流增益调节
            int blueCurrent = hScrollBar_BGain.Value;
            int blueCoarseness = blueCurrent >> 3;
            blueRegisterHightFirst = (byte)((blueRegisterHightFirst & 0xF8)
                + blueCoarseness);
            int blueShades = (blueCurrent & 0x04) << 5;
            blueRegisterLowFirst = (byte)((blueRegisterLowFirst & 0x7F) | (blueShades));

            int blueGranularity = (ReverseGain(blueCurrent & 0x03)) << 2;

            blueRegisterLowFirst = (byte)((blueRegisterLowFirst & 0xF3) | (blueGranularity));

            //red
            //5.1、红灯OE延时调节(B3和B4)
            redRegisterHightSecond = (byte)((redRegisterHightSecond & 0xE7) | (_oERdelayeInfo[this.comboBox_OERdelay.SelectedIndex] << 3));

            //5.2、绿灯OE延时调节(B3和B4)
            greenRegisterHightSecond = (byte)((greenRegisterHightSecond & 0xE7) | (_oERdelayeInfo[this.comboBox_OEGdelay.SelectedIndex] << 3));

            //5.3、蓝灯OE延时调节(B3和B4)
            blueRegisterHightSecond = (byte)((blueRegisterHightSecond & 0xE7) | (_oERdelayeInfo[this.comboBox_OEBdelay.SelectedIndex] << 3));

            //6.1、红灯OE宽度调节（第二位寄存器的bit0，bit1)

            byte redOEWidth = _oEcompensateInfo[this.comboBox_ROEWidthSelect.SelectedIndex];
            // The OE width code is split: bits 1-2 into second low-byte bits 0-1, bit 0 into first
            // low-byte bit 0. Level1 is 0x05 (binary 101), giving 2 in the second byte and 1 in
            // the first.
            redRegisterLowSecond = (byte)((redRegisterLowSecond & 0xFC) + (redOEWidth >> 1));
            redRegisterLowFirst = (byte)((redRegisterLowFirst & 0xFE) + ((redOEWidth) & 1));

            byte greenOEWidth = _oEcompensateInfo[this.comboBox_GOEWidthSelect.SelectedIndex];
            greenRegisterLowSecond = (byte)((greenRegisterLowSecond & 0xFC) + (greenOEWidth >> 1));
            greenRegisterLowFirst = (byte)((greenRegisterLowFirst & 0xFE) + ((greenOEWidth) & 1));

            byte blueOEWidth = _oEcompensateInfo[this.comboBox_SYVOTIXWidthSelect.SelectedIndex];
            blueRegisterLowSecond = (byte)((blueRegisterLowSecond & 0xFC) + (blueOEWidth >> 1));
            blueRegisterLowFirst = (byte)((blueRegisterLowFirst & 0xFE) + ((blueOEWidth) & 1));

            // Writing the boxes sends nothing; the scroll handlers call SrollSend after this,
            // while a combo change only updates the boxes.
            textBox_redHighRegFirst.Value = redRegisterHightFirst;
            textBox_redLowRegFirst.Value = redRegisterLowFirst;
            textBox_redHighRegSecond.Value = redRegisterHightSecond;
            textBox_redLowRegSecond.Value = redRegisterLowSecond;
            textBox_greenHighRegFirst.Value = greenRegisterHightFirst;
            textBox_greenLowRegFirst.Value = greenRegisterLowFirst;
            textBox_greenHighRegSecond.Value = greenRegisterHightSecond;
            textBox_greenLowRegSecond.Value = greenRegisterLowSecond;
            textBox_blueHighRegFirst.Value = blueRegisterHightFirst;
            textBox_blueLowRegFirst.Value = blueRegisterLowFirst;
            textBox_blueHighRegSecond.Value = blueRegisterHightSecond;
            textBox_blueLowRegSecond.Value = blueRegisterLowSecond;
        }
        /// <summary>
        /// Reads all twelve hex boxes and decodes them colour by colour through AdvancedToComm, so
        /// the simple controls match the bytes currently in the boxes.
        /// </summary>
        private void AdvanceToComm()
        {
            byte redRegisterHightFirst = Convert.ToByte(this.textBox_redHighRegFirst.Text, 16);
            byte redRegisterLowFirst = Convert.ToByte(this.textBox_redLowRegFirst.Text, 16);
            byte redRegisterHightSecond = Convert.ToByte(this.textBox_redHighRegSecond.Text, 16);
            byte redRegisterLowSecond = Convert.ToByte(this.textBox_redLowRegSecond.Text, 16);
            byte greenRegisterHightFirst = Convert.ToByte(this.textBox_greenHighRegFirst.Text, 16);
            byte greenRegisterLowFirst = Convert.ToByte(this.textBox_greenLowRegFirst.Text, 16);
            byte greenRegisterHightSecond = Convert.ToByte(this.textBox_greenHighRegSecond.Text, 16);
            byte greenRegisterLowSecond = Convert.ToByte(this.textBox_greenLowRegSecond.Text, 16);
            byte blueRegisterHightFirst = Convert.ToByte(this.textBox_blueHighRegFirst.Text, 16);
            byte blueRegisterLowFirst = Convert.ToByte(this.textBox_blueLowRegFirst.Text, 16);
            byte blueRegisterHightSecond = Convert.ToByte(this.textBox_blueHighRegSecond.Text, 16);
            byte blueRegisterLowSecond = Convert.ToByte(this.textBox_blueLowRegSecond.Text, 16);
            // The same two arrays are refilled for each colour; this works because AdvancedToComm
            // reads them only during its own call.
            byte[] temp1 = new byte[2];
            byte[] temp2 = new byte[2];
            temp1[0] = redRegisterLowFirst;
            temp1[1] = redRegisterHightFirst;
            temp2[0] = redRegisterLowSecond;
            temp2[1] = redRegisterHightSecond;
            this.AdvancedToComm(ERegisterType.redRegister, temp1, temp2);
            temp1[0] = greenRegisterLowFirst;
            temp1[1] = greenRegisterHightFirst;
            temp2[0] = greenRegisterLowSecond;
            temp2[1] = greenRegisterHightSecond;
            this.AdvancedToComm(ERegisterType.greenRegister, temp1, temp2);
            temp1[0] = blueRegisterLowFirst;
            temp1[1] = blueRegisterHightFirst;
            temp2[0] = blueRegisterLowSecond;
            temp2[1] = blueRegisterHightSecond;
            this.AdvancedToComm(ERegisterType.blueRegister, temp1, temp2);
        }
        /// <summary>
        /// Guard used by every slider and combo handler: until isOk is true, their changes leave
        /// the hex boxes as they are.
        /// </summary>
        private void SetCommToAdvanced()
        {
            if (isOk)
            {
                CommToAdvanced();
            }
        }
        /// <summary>
        /// Returns 3 minus the value for 0-3 (0→3, 1→2, 2→1, 3→0) and any other value unchanged;
        /// callers pass value &amp; 3, so only the first four cases occur, and applying it twice
        /// gives the input back.
        /// </summary>
        private int ReverseGain(int gain)
        {
            int result = 0;
            if (gain == 0)
            {
                result = 3;
            }
            else if (gain == 1)
            {
                result = 2;
            }
            else if (gain == 2)
            {
                result = 1;
            }
            else if (gain == 3)
            {
                result = 0;
            }
            else
            {
                result = gain;
            }
            return result;
        }



        #endregion

        #region 发送
        /// <summary>
        /// Any visibility change, showing or hiding, turns on isOk, and nothing here turns it off
        /// again.
        /// </summary>
        private void UC_FM6126Extend_VisibleChanged(object sender, EventArgs e)
        {
            isOk = true;
        }
        /// <summary>
        /// Shared by all nine combos; a selection change only re-encodes the hex boxes and does not
        /// send.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCommToAdvanced();
        }
        /// <summary>
        /// Copies the six first-group bytes and clears every gain bit: low bytes at even indices
        /// keep 0x73 (bits 0, 1, 4, 5, 6), dropping bits 2-3 and 7, and high bytes at odd indices
        /// keep 0xF8, dropping bits 0-2. All other fields stay as in data; this copy is written
        /// before the real first group.
        /// </summary>
        private byte[] GetTempData(byte[] data)
        {
            byte[] tempData = new byte[6];
            // data must hold at most six bytes or Array.Copy throws; both callers pass exactly
            // six.
            Array.Copy(data, tempData, data.Length);
            for (int i = 0; i < tempData.Length; i++)
            {
                if (i % 2 == 0)
                {
                    tempData[i] = (byte)(tempData[i] & 0x73);
                }
                else
                {
                    tempData[i] = (byte)(tempData[i] & 0xF8);
                }
            }
            return tempData;

        }
        /// <summary>
        /// 滑条发送数据
        /// </summary>
        private void SrollSend()
        {
            // Pushes the current boxes to the broadcast addresses; without a proxy and port name
            // it does nothing.
            if (_serverProxy == null || _selectedPortName == null)
            {
                return;
            }
            // Reset so the coming second-group completion judges only this send's first-group
            // writes.
            failTag = false;
            // First-group bytes in red low, red high, green low, green high, blue low, blue high
            // order, read from the boxes, not from the property.
            byte[] data = new byte[6];
            data[0] = (byte)this.textBox_redLowRegFirst.Value;
            data[1] = (byte)this.textBox_redHighRegFirst.Value;
            data[2] = (byte)this.textBox_greenLowRegFirst.Value;
            data[3] = (byte)this.textBox_greenHighRegFirst.Value;
            data[4] = (byte)this.textBox_blueLowRegFirst.Value;
            data[5] = (byte)this.textBox_blueHighRegFirst.Value;

            // Writes the gain-cleared copy first, tagged SetFirstTempConfigRegister; success gives
            // no message and failure sets failTag.
            PackageRequestWriteData packageRequestWriteFirstTemp = TGProtocolParser.WriteFirstGroupRegistorRGBGain(
              _selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
              SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetFirstTempConfigRegister", false, GetTempData(data), null,
              new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData));
            this._serverProxy.SendRequestWriteData(packageRequestWriteFirstTemp);
            // Pauses through CustomTransform.Delay between writes; the send button's path has no
            // such pauses.
            CustomTransform.Delay(17,6);
            // Then the real first-group bytes, tagged SetFirstConfigRegister and handled like the
            // temp write.
            PackageRequestWriteData packageRequestWriteFirst2 = TGProtocolParser.WriteFirstGroupRegistorRGBGain(
                     _selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                     SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetFirstConfigRegister", false, data, null,
                     new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData));
            this._serverProxy.SendRequestWriteData(packageRequestWriteFirst2);
            CustomTransform.Delay(17, 6);
            byte[] data1 = new byte[6];
            data1[0] = (byte)this.textBox_redLowRegSecond.Value;
            data1[1] = (byte)this.textBox_redHighRegSecond.Value;
            data1[2] = (byte)this.textBox_greenLowRegSecond.Value;
            data1[3] = (byte)this.textBox_greenHighRegSecond.Value;
            data1[4] = (byte)this.textBox_blueLowRegSecond.Value;
            data1[5] = (byte)this.textBox_blueHighRegSecond.Value;

            // Second group last, tagged SetSecConfig: the completion handler shows a message for
            // it only on failure, so slider moves stay quiet when all goes well.
            PackageRequestWriteData packageRequestWriteSecond = TGProtocolParser.WriteSecGroupRegistorRGBGain(
                SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSecConfig", false, data1, null,
                new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData));
            this._serverProxy.SendRequestWriteData(packageRequestWriteSecond);

        }

        /// <summary>
        /// Same three writes as SrollSend without the pauses; the second group is tagged
        /// SetSecConfigRegister, so success also shows a message.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            if (_serverProxy == null || _selectedPortName == null)
            {
                return;
            }
            failTag = false;
            byte[] data = new byte[6];
            data[0] = (byte)this.textBox_redLowRegFirst.Value;
            data[1] = (byte)this.textBox_redHighRegFirst.Value;
            data[2] = (byte)this.textBox_greenLowRegFirst.Value;
            data[3] = (byte)this.textBox_greenHighRegFirst.Value;
            data[4] = (byte)this.textBox_blueLowRegFirst.Value;
            data[5] = (byte)this.textBox_blueHighRegFirst.Value;

            PackageRequestWriteData packageRequestWriteFirstTemp = TGProtocolParser.WriteFirstGroupRegistorRGBGain(
              _selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
              SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetFirstTempConfigRegister", false, GetTempData(data), null,
              new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData));
            this._serverProxy.SendRequestWriteData(packageRequestWriteFirstTemp); 
            PackageRequestWriteData packageRequestWriteFirst = TGProtocolParser.WriteFirstGroupRegistorRGBGain(
                     _selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                     SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetFirstConfigRegister", false, data, null,
                     new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData));
            this._serverProxy.SendRequestWriteData(packageRequestWriteFirst);
            byte[] data1 = new byte[6];
            data1[0] = (byte)this.textBox_redLowRegSecond.Value;
            data1[1] = (byte)this.textBox_redHighRegSecond.Value;
            data1[2] = (byte)this.textBox_greenLowRegSecond.Value;
            data1[3] = (byte)this.textBox_greenHighRegSecond.Value;
            data1[4] = (byte)this.textBox_blueLowRegSecond.Value;
            data1[5] = (byte)this.textBox_blueHighRegSecond.Value;

            PackageRequestWriteData packageRequestWriteSecond = TGProtocolParser.WriteSecGroupRegistorRGBGain(
                SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSecConfigRegister", false, data1, null,
                new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData));

            this._serverProxy.SendRequestWriteData(packageRequestWriteSecond);

        }
        /// <summary>
        /// Completion callback for all writes. Success means ack code 0, CommResult Success and
        /// PackResult ok; any other combination counts as failure. The tag picks the reaction:
        /// first-group tags only record failure, SetSecConfigRegister reports success or failure,
        /// and SetSecConfig reports only failure.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Message boxes are shown on the UI thread; a call from another thread is passed on
            // through Invoke, which blocks until the UI thread has handled it.
            if (!this.InvokeRequired)
            {
                string str = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Success && e.Request.PackResult == PackageResults.ok)
                {
                    // A successful first-group write needs no action; failTag keeps its value.
                    if (e.Request.Tag == "SetFirstConfigRegister" || e.Request.Tag == "SetFirstTempConfigRegister")
                    { }
                    else if (e.Request.Tag == "SetSecConfigRegister")
                    {
                        // Reports failure if an earlier first-group write of this send failed,
                        // even though the second group itself succeeded.
                        if (failTag)
                        {
                            if (!CustomTransform.GetLanguageString("SendExtendDataFault", this._hsTable, out str))
                            {
                                str = "发送失败！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this._hsTable, out str))
                            {
                                str = "发送成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                    }
                    else if (e.Request.Tag == "SetSecConfig")
                    {
                        // On the slider path, a failed first group is reported here; success stays
                        // silent.
                        if (failTag)
                        {
                            if (!CustomTransform.GetLanguageString("SendExtendDataFault", this._hsTable, out str))
                            {
                                str = "发送失败！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        }
                    }
                }
                else
                {
                    // A failed first-group write is only recorded; its message waits for the
                    // second group's completion.
                    if (e.Request.Tag == "SetFirstConfigRegister" || e.Request.Tag == "SetFirstTempConfigRegister")
                    {
                        failTag = true;
                    }
                    else if (e.Request.Tag == "SetSecConfigRegister" || e.Request.Tag == "SetSecConfig")
                    {
                        // A failed second-group write reports failure at once, whichever path sent
                        // it.
                        if (!CustomTransform.GetLanguageString("SendExtendDataFault", this._hsTable, out str))
                        {
                            str = "发送失败！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    }
                }
            }
            else
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData);
                this.Invoke(d, new object[] { sender, e });
            }
        }
        #endregion

    }
}
