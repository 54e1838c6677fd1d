/*
 * Provides the auto-set home page for the XM10480G chip and is exported through MEF as a
 * UC_AutoSetStepHomeBase, reporting Chip_XM10480G as its chip type. The constructor builds the
 * inherited and added controls, then copies the PWM flag from a fresh chip-info object. The base
 * page drives the overrides: it lays out panels, seeds the logical-pixel spinners, and later calls
 * SpecialDataSet to copy spinner values into both parameter objects.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ProtocolEnum;
using System.ComponentModel.Composition;



namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof (UC_AutoSetStepHomeBase))]
    public partial class UC_XM10480GAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        private ChipXM10480GInfo _chipInfo;

        public override ChipType SelectChipType
        {
            get { return ChipType.Chip_XM10480G; }
        }

        public UC_XM10480GAutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipXM10480GInfo();
            IsPWMChip = _chipInfo.IsPWMChip;
            // Keeps the driver-count label on this chip's own wording, even when other code
            // rewrites its text.
            label_driverNumPerColor.TextChanged += Label_UC_TextChanged;
        }

        #region 界面初始化

        /// <summary>
        /// Setting the same text again does not raise TextChanged, so this handler settles after
        /// one reassignment.
        /// </summary>
        private void Label_UC_TextChanged(object sender, EventArgs e)
        {
            string getStr = "";
            if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out getStr))
            {
                getStr = "单组数据驱动芯片数:";
            }
            label_driverNumPerColor.Text = getStr;
        }

        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            // The base runs first so its label text is then replaced; the result is true whatever
            // the base returns.
            base.UpdateLanguage(lanFileName, proxyLangFileName);
            string getStr = "";
            if (!CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out getStr))
            {
                getStr = "单组数据驱动芯片数:";
            }
            label_driverNumPerColor.Text = getStr;

            return true;

        }

        /// <summary>
        /// 设置控件界面的位置
        /// </summary>
        public override void SetControlLocation()
        {
            panel_driverNumPerColor.Visible = true;
            if (radioButton_abnormalModule.Checked)
            {
                // The logical-pixel row is shown only for an abnormal module.
                panel_logicalPixInfo.Visible = true;
            }
            else
            {
                panel_logicalPixInfo.Visible = false;
            }
        }

        public override void UpdatedUCText()
        {
        }

        #endregion

        /// <summary>
        /// 不同芯片的个别数据设置。
        /// </summary>
        #region 数据设置
        public override void SpecialDataSet()
        {
            
            // The unchecked byte cast keeps the low eight bits, so a spinner value of 300 becomes
            // 44 and 512 becomes 0.
            ModuleAutoSetParam.DriverNumPerColor = unchecked((byte)(int)numericUpDown_driverNumPerColor.Value);
            ModuleAutoSetParam.LogicalPixColsInMod = unchecked((byte)(int)numericUpDown_logicalPixColsInMod.Value);
            ModuleAutoSetParam.LogicalPixRowsInMod = unchecked((byte)(int)numericUpDown_logicalPixRowsInMod.Value);

            _autoSetParam.LogicalPixColsInMod = unchecked((byte)(int)numericUpDown_logicalPixColsInMod.Value);
            _autoSetParam.LogicalPixRowsInMod = unchecked((byte)(int)numericUpDown_logicalPixRowsInMod.Value);
        }

        public override void SpecialUIInit()
        {
            bool _isValueChange = false;
            // The logical size starts from the standard module's pixel columns and rows. The
            // value-changed flag is ignored.
            ControlRestrict.SetControlValue(numericUpDown_logicalPixColsInMod, ScanBoardProp.StandardLedModuleProp.ModulePixelCols,out _isValueChange);
            ControlRestrict.SetControlValue(numericUpDown_logicalPixRowsInMod, ScanBoardProp.StandardLedModuleProp.ModulePixelRows, out _isValueChange); 
        }
        #endregion
    }
}
