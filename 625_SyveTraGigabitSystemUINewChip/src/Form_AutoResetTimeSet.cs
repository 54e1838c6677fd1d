using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using Nova.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_AutoResetTimeSet : Form
    {
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProp { get { return _scanBdProp; } set { _scanBdProp = value; } }

        /// <summary>
        /// 自动复位设置：the chip pages hand the interval and the reset time in here instead of the
        /// board and read them back after OK.
        /// </summary>
        public AutoResetSetInfo AutoResetInfo { get; set; }

        private string _languageFileName;
        #region 构造函数
        public Form_AutoResetTimeSet()
        {
            InitializeComponent();
        }
        #endregion 构造函数

        /// <summary>
        /// 设置多语言文件：the opener's language file, applied when the form loads (the screen-config
        /// window, which the form read it from before, stands in a part above this one).
        /// </summary>
        public void UpdateLanguage(string languageFileName)
        {
            _languageFileName = languageFileName;
        }

        #region Private Method.
        /// <summary>
        /// 根据多语言文件，更新界面控件的提示内容.
        /// </summary>
        private void UpdateLanguage()
        {
            MultiLanguageUtils.UpdateLanguage(_languageFileName, this);
        }
        /// <summary>
        /// 根据字体样式文件，更新界面控件的字体 (the form's own font: the screen-config window's is
        /// not reachable from this part).
        /// </summary>
        private void UpdateFont()
        {
            FontAdjuster.UpdateCtrlFont(this, Font);
        }
        #endregion Private Method.
        #region 事件
        private void Form_AutoResetTimeSet_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            UpdateFont();

            // ScanBdProp must be set before the form is shown. Values outside 0–99, 0–23 or 0–59
            // make NumericUpDown throw.
            if (AutoResetInfo != null)
            {
                numericUpDown_Days.Value = AutoResetInfo.IntervalDays;
                numericUpDown_Hours.Value = AutoResetInfo.ResetTime.Hour;
                numericUpDown_Minutes.Value = AutoResetInfo.ResetTime.Minute;
                return;
            }
            numericUpDown_Days.Value = _scanBdProp.IntervalDate5252;
            numericUpDown_Hours.Value = _scanBdProp.Auto5252ResetTime.Hour;
            numericUpDown_Minutes.Value = _scanBdProp.Auto5252ResetTime.Minute;
        }

        private void crystalButton_Setting_Click(object sender, EventArgs e)
        {
            if (AutoResetInfo != null)
            {
                AutoResetInfo.IntervalDays = (byte)numericUpDown_Days.Value;
                AutoResetInfo.ResetTime = new DateTime(2017, 1, 1, (int)numericUpDown_Hours.Value, (int)numericUpDown_Minutes.Value, 0);
                return;
            }
            // The day box stops at 99, so the byte cast cannot overflow.
            _scanBdProp.IntervalDate5252 = (byte)numericUpDown_Days.Value;
            // Only the hour and minute matter; the date is fixed. The designer limits of 23 and 59
            // keep this constructor in range.
            _scanBdProp.Auto5252ResetTime = new DateTime(2017, 1, 1, (int)numericUpDown_Hours.Value, (int)numericUpDown_Minutes.Value, 0);
        }
        #endregion 事件
    }
}
