/*
 * A WinForms user control edits the chip-specific parameters of one scan board. Setting ScanBdProp
 * copies the board's LS9929 data into the calculator object _ls9929Secial, and the load handler
 * then translates the text, runs the first refresh and attaches the change handlers. ApplyData
 * writes the jump and compensation values back through the calculator and copies its data onto the
 * board. ScanBdProp must be set before the control loads, because the load handler reads
 * _scanBdProp.LS9929Data without a null check.
 */
using System;
using System.Collections;

using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 针对9929的芯片参数拓展
    /// </summary>
    public partial class UC_LS9929Extend : UC_ChipExtendBase
    {
        #region 变量声明
        /// <summary>
        /// 单元板参数
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        /// <summary>
        /// LCT服务器代理
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// 选中端口名称
        /// </summary>
        private string _selectedPortName;

        /// <summary>
        /// 值是否改变
        /// </summary>
        private bool _textValueIsChanged;

        /// <summary>
        /// 值是否已改变
        /// </summary>
        private bool _isChangeValue;
        /// <summary>
        /// 是否是首次初始化
        /// </summary>
        private bool _isIntial;
        #endregion

        #region 属性
        /// <summary>
        /// 单元板参数
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get
            {
                return _scanBdProp;
            }
            set
            {
                _scanBdProp = value;
                // Edits go to the calculator's own data, and the board's LS9929Data stays
                // unchanged until ApplyData copies it back. A null value throws here, because
                // value is dereferenced.
                _scanBdProp.LS9929Data.CopyTo(_ls9929Secial.ls9929Data);
            }
        }

        /// <summary>
        /// LCT服务器代理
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
        /// <summary>
        /// 选中端口名称
        /// </summary>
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

        /// <summary>
        /// 多表组合对象
        /// </summary>
        public SyveTra.GigabitSystem.LS9929Caculater.LS9929SpecialParamterCaculate _ls9929Secial = new SyveTra.GigabitSystem.LS9929Caculater.LS9929SpecialParamterCaculate();
        #region 翻译文本
        /// <summary>
        /// These are the default labels, and Translate overwrites them in place. Each index is tied
        /// to one translation key in Translate, so reordering the entries breaks the match.
        /// </summary>
        string[] _eliminateModle = new string[] { "最强", "关闭", "增强", "减弱", "最弱", "默认", "模式4", "模式5", "模式6" };
        /// <summary>
        /// Translate overwrites these defaults the same way, and index 6 is the custom entry.
        /// </summary>
        string[] _bankPreset = new string[] { "其他", "预设0", "预设1", "预设2", "预设3", "预设4", "自定义" };
        /// <summary>
        /// Translate and UpdateLanguage both load this from the same static language table of the
        /// configuration form.
        /// </summary>
        private Hashtable _hsTable;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_LS9929Extend()
        {
            InitializeComponent();
        }
        #endregion

        #region 控件,页面加载
        /// <summary>
        /// 窗体加载时,确保组件在内存中正确刷新
        /// </summary>
        private void UC_LS9929Extend_Load(object sender, EventArgs e)
        {
            #region 初始化文本语言
            // Translate runs before the parameters are loaded, so any labels read from the two
            // arrays are already translated.
            Translate();
            #endregion

            #region 为避免在首次初始化参数时,触发文本框数值变化事件,对参数进行了重复载入操作
            UpdateLanguage();
            // The flag stays true across the refresh calls below and is set back to false at the
            // end of this handler.
            _isIntial = true;
            if (null != _scanBdProp)
            {
                UpdateTotalNumberShow(_scanBdProp.StandardLedModuleProp.DecType);
            }
            initilize();
            // Sets the pulse limit from the board's OE high and low levels.
            SetminPulseLimit(_scanBdProp.LS9929Data.OEHiLevel, _scanBdProp.LS9929Data.OELoLevel);
            // These handlers are attached only after initilize has run, so control changes made
            // during that first load do not reach them.
            floatNumberTextbox_RedGain.LostFocus += new EventHandler(floatNumberTextbox_RedGain_LostFocus);
            floatNumberTextbox_GreenGain.LostFocus += new EventHandler(floatNumberTextbox_GreenGain_LostFocus);
            floatNumberTextbox_BlueGain.LostFocus += new EventHandler(floatNumberTextbox_BlueGain_LostFocus);
            comboBox_LeakageTotal.SelectedIndexChanged += new EventHandler(comboBox_LeakageTotal_SelectedIndexChanged);
            comboBox_GraySelect.SelectedIndexChanged += new EventHandler(comboBox_GraySelect_SelectedIndexChanged);
            // The scroll and checkbox handlers are called directly with null sender and args, so
            // they must not dereference either argument.
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
            checkBox_GammaParameter_CheckedChanged(null, null);
            _isIntial = false;
            #endregion
        }

        /// <summary>
        /// 页面载入翻译
        /// </summary>
        private void Translate()
        {
            _hsTable = SyveTra.GigabitSystem.UI.Form_LEDScreenConfig.HsLangTable;
            _eliminateModle[0] = GetLangControlText(_hsTable, "MostEhanced", _eliminateModle[0]);
            _eliminateModle[1] = GetLangControlText(_hsTable, "Close", _eliminateModle[1]);
            _eliminateModle[2] = GetLangControlText(_hsTable, "Enhanced", _eliminateModle[2]);
            _eliminateModle[3] = GetLangControlText(_hsTable, "Decrease", _eliminateModle[3]);
            _eliminateModle[4] = GetLangControlText(_hsTable, "MostDecrease", _eliminateModle[4]);
            _eliminateModle[5] = GetLangControlText(_hsTable, "Default", _eliminateModle[5]);
            _eliminateModle[6] = GetLangControlText(_hsTable, "Module4", _eliminateModle[6]);
            _eliminateModle[7] = GetLangControlText(_hsTable, "Module5", _eliminateModle[7]);
            _eliminateModle[8] = GetLangControlText(_hsTable, "Module6", _eliminateModle[8]);

            _bankPreset[0] = GetLangControlText(_hsTable, "Others", _bankPreset[0]);
            _bankPreset[1] = GetLangControlText(_hsTable, "Preset0", _bankPreset[1]);
            _bankPreset[2] = GetLangControlText(_hsTable, "Preset1", _bankPreset[2]);
            _bankPreset[3] = GetLangControlText(_hsTable, "Preset2", _bankPreset[3]);
            _bankPreset[4] = GetLangControlText(_hsTable, "Preset3", _bankPreset[4]);
            _bankPreset[5] = GetLangControlText(_hsTable, "Preset4", _bankPreset[5]);
            _bankPreset[6] = GetLangControlText(_hsTable, "Custom", _bankPreset[6]);
        }

        /// <summary>
        /// 根据控件名获得文本
        /// </summary>
        /// <param name="hasTable"></param>
        /// <param name="controlName"></param>
        /// <param name="defaultText"></param>
        /// <returns></returns>
        private string GetLangControlText(Hashtable hasTable, string controlName, string defaultText)
        {
            // The key is lowercased before lookup, so the table must hold lowercase keys. For
            // example, "MostEhanced" is looked up as "mostehanced". A null table or a missing key
            // returns defaultText.
            if (null != hasTable && hasTable.Contains(controlName.ToLower()))
            {
                // The cast throws InvalidCastException if the stored value is not a string.
                return (string)hasTable[controlName.ToLower()];
            }
            else
            {
                return defaultText;
            }
        }
        #endregion

        /// <summary>
        /// 应用数据到单元板参数
        /// </summary>
        public void ApplyData()
        {
            // Apply order: jump values first, then compensation, then calculator initialisation,
            // and last the copy onto the board's data.
            try
            {
                // All twelve jump fields are parsed before any FixedJump call. A single bad field
                // therefore skips all three channels, not only the field's own channel.
                SetRGBJump();
            }
            catch (FormatException)
            {
                // Jump text that is empty or not a number keeps the previous jump values for this apply.
            }
            // Compensation is applied even when the jump parsing above failed.
            SetCompsentaValue();
            //应用数据前将数据先初始化，防止的值没初始化
            _ls9929Secial.Initailize(true);
            // The board receives the whole calculator data set, so anything changed in
            // _ls9929Secial since ScanBdProp was set is written here.
            _ls9929Secial.ls9929Data.CopyTo(_scanBdProp.LS9929Data);
        }

        private void SetCompsentaValue()
        {
            int CompensateD;
            // Text that is not an integer, such as "" or "6000.5", is reset to "6000". The method
            // then returns without touching the calculator, so the earlier CompensateValue stays
            // in effect for this apply.
            if (!int.TryParse(textBox_Conpensate.Text, out CompensateD))
            {
                textBox_Conpensate.Text = "6000";
                return;
            }
            // The text has already parsed as an int, so this conversion cannot fail. For example,
            // "5000" becomes 5000.0.
            double Val = Convert.ToDouble(textBox_Conpensate.Text);
            _ls9929Secial.ls9929Data.CompensateValue = Val;
            // The value is stored on the data object and also passed to the calculator's
            // UpdateConpensate.
            _ls9929Secial.UpdateConpensate(Val);
        }
        /// <summary>
        /// 翻译页面
        /// </summary>
        private void UpdateLanguage()
        {
            //文本提示框对象初始文本字典
            Hashtable hstable = SyveTra.GigabitSystem.UI.Form_LEDScreenConfig.HsLangTable;

            // This only re-reads the same table that Translate already loaded.
            _hsTable = hstable;
        }

        private void SetRGBJump()
        {
            double redJumpOne = Convert.ToDouble(textBox_redJumpOne.Text);
            double redJumpTwo = Convert.ToDouble(textBox_redJumpTwo.Text);
            double redjumpThree = Convert.ToDouble(textBox_redJumpThree.Text);
            double redJumpFour = Convert.ToDouble(textBox_redJumpFour.Text);

            double greenJumpOne = Convert.ToDouble(textBox_greenJumpOne.Text);
            double greenJumpTwo = Convert.ToDouble(textBox_greenJumpTwo.Text);
            double greenJumpThree = Convert.ToDouble(textBox_greenJumpThree.Text);
            double greenJumpFour = Convert.ToDouble(textBox_greenJumpFour.Text);

            double blueJumpOne = Convert.ToDouble(textBox_blueJumpOne.Text);
            double blueJumpTwo = Convert.ToDouble(textBox_blueJumpTwo.Text);
            double blueJumpThree = Convert.ToDouble(textBox_blueJumpThree.Text);
            double blueJumpFour = Convert.ToDouble(textBox_blueJumpFour.Text);

            // The first argument selects the channel: 0 for red, 1 for green, 2 for blue. The
            // "One" value is passed last, after Two, Three and Four.
            _ls9929Secial.FixedJump(0, redJumpTwo, redjumpThree, redJumpFour, redJumpOne);
            _ls9929Secial.FixedJump(1, greenJumpTwo, greenJumpThree, greenJumpFour, greenJumpOne);
            _ls9929Secial.FixedJump(2, blueJumpTwo, blueJumpThree, blueJumpFour, blueJumpOne);
        }
    }
}
