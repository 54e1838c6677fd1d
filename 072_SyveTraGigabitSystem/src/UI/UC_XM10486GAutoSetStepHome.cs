/*
 * Specializes the auto-set home step for one chip type. The constructor builds the chip info,
 * copies its PWM flag and narrows the physical pixel ranges. The overrides then set panel
 * visibility, seed the logical pixel fields from the standard module and write them back into the
 * auto-set parameters. The driver-count label always shows the language-table entry or a fixed
 * fallback. A button copies a chosen csv file to a fixed path and reports the outcome in a message
 * box.
 */
using System;
using System.Windows.Forms;
using System.IO;
namespace SyveTra.GigabitSystem.UI
{
    using SyveTra.GigabitSystem.ChipDataClass;
    public partial class UC_XM10486GAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// Built once in the constructor; this class reads only its IsPWMChip flag.
        /// </summary>
        private ChipXM10486GInfo _chipInfo = null;
        #region 芯片类型接口实现
        /// <summary>
        /// 芯片类型接口实现
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ChipType SelectChipType
        {
            get
            {
                // A fixed value that does not depend on any control state.
                return (SyveTra.GigabitSystem.Common.ChipType)300;
            }
        }
        #endregion 芯片类型接口实现
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_XM10486GAutoSetStepHome()
        {
            // Must run first, because every later line touches controls that it creates.
            InitializeComponent();
            _chipInfo = new ChipDataClass.ChipXM10486GInfo();
            IsPWMChip = _chipInfo.IsPWMChip;

            label_driverNumPerColor.TextChanged += Label_UC_TextChanged;
            // Narrows the column limit to 16, which matches the designer default. If a current
            // value is above the new Maximum, NumericUpDown lowers it to the Maximum.
            numericUpDown_pixColsInMod.Maximum = new decimal(new int[] {
                                            16,
                                            0,
                                            0,
                                            0});

            numericUpDown_pixRowsInMod.Maximum = new decimal(new int[] {
                                            20,
                                            0,
                                            0,
                                            0});
        }

        #endregion 构造函数
        /// <summary>
        /// Replaces any text assigned to the label with the language entry, or the fixed fallback
        /// if the key is absent.
        /// </summary>
        private void Label_UC_TextChanged(object sender, EventArgs e)
        {
            string languageString = "";

            if (!Common.CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out languageString))
            {
                languageString = "单组数据驱动芯片数:";
            }
            label_driverNumPerColor.Text = languageString;
        }
        #region 多语言更新
        /// <summary>
        /// 多语言解析
        /// </summary>
        /// <param name="lanFileName"></param>
        /// <returns></returns>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            // The base update runs first, then this label is overwritten. The method returns true
            // whatever the base returned.
            base.UpdateLanguage(lanFileName, proxyLangFileName);
            string languageString = "";

            if (!Common.CustomTransform.GetLanguageString("driverNumPerColor", _hsLangTable, out languageString))
            {
                languageString = "单组数据驱动芯片数:";
            }
            label_driverNumPerColor.Text = languageString;
            return true;
        }
        #endregion 多语言更新

        #region 设置界面控件显示位置
        /// <summary>
        /// 设置界面控件显示位置
        /// </summary>
        public override void SetControlLocation()
        {            
            #region 每组数据驱动芯片数
            // The driver-count panel is shown for this chip in every case.
            panel_driverNumPerColor.Visible = true;
            #endregion 每组数据驱动芯片数
            #region 异型屏逻辑带载参数
            // The logical pixel panel appears only in abnormal-module mode. Otherwise it is
            // hidden, but SpecialDataSet still copies its values.
            if (radioButton_abnormalModule.Checked)
            {
                panel_logicalPixInfo.Visible = true;
            }
            else
            {
                panel_logicalPixInfo.Visible = false;
            }
            #endregion 异型屏逻辑带载参数
        }
        #endregion 设置界面控件显示位置

        #region 更新控件上的单位或者状态文字
        /// <summary>
        /// 更新控件上的单位或者状态文字
        /// </summary>
        public override void UpdatedUCText()
        {
        }
        #endregion 更新控件上的单位或者状态文字

        #region 自动设屏参数特殊数据设置
        /// <summary>
        /// 自动设屏参数特殊数据设置
        /// </summary>
        public override void SpecialDataSet()
        {
            // A decimal-to-byte cast throws OverflowException above 255, even without a checked
            // context.
            ModuleAutoSetParam.DriverNumPerColor = (byte)numericUpDown_driverNumPerColor.Value;
            // These unchecked casts keep only the low 8 bits. The controls allow up to 512, so 300
            // becomes 44 and 256 becomes 0.
            ModuleAutoSetParam.LogicalPixColsInMod = unchecked((byte)(int)numericUpDown_logicalPixColsInMod.Value);
            ModuleAutoSetParam.LogicalPixRowsInMod = unchecked((byte)(int)numericUpDown_logicalPixRowsInMod.Value);
            // The same logical columns and rows are also written here, so both parameter objects
            // hold equal values.
            _autoSetParam.LogicalPixColsInMod = unchecked((byte)(int)numericUpDown_logicalPixColsInMod.Value);
            _autoSetParam.LogicalPixRowsInMod = unchecked((byte)(int)numericUpDown_logicalPixRowsInMod.Value);
        }
        #endregion 自动设屏参数特殊数据设置

        #region 特殊大小界面信息显示
        /// <summary>
        /// 特殊大小界面信息显示
        /// </summary>
        public override void SpecialUIInit()
        {                 
            bool isSucess;
            // Seeds the logical size from the standard module's physical pixel columns and rows.
            ControlRestrict.SetControlValue(numericUpDown_logicalPixColsInMod, ScanBoardProp.StandardLedModuleProp.ModulePixelCols, out isSucess);
            ControlRestrict.SetControlValue(numericUpDown_logicalPixRowsInMod, ScanBoardProp.StandardLedModuleProp.ModulePixelRows, out isSucess);
        }
        #endregion 特殊大小界面信息显示

        /// <summary>
        /// 加载XM配置的csv文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_LoadXMConfig_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            string strLangString = string.Empty;
            try
            {
                // Cancelling the dialog returns without showing any message.
                if (fd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The extension check ignores case. Any other extension falls through to the
                // "load failed" box.
                if (string.Equals(Path.GetExtension(fd.FileName), ".csv", StringComparison.OrdinalIgnoreCase))
                {
                    string filePath = fd.FileName;
                    // The file is copied byte for byte without parsing. WriteAllBytes replaces any
                    // file already at this fixed path.
                    string newPath = SyveTra.GigabitSystem.Common.ConstValue.CHIP_XM10486G_FILENAME;
                    byte[] arr = File.ReadAllBytes(filePath);
                    File.WriteAllBytes(newPath, arr);
                    //"加载成功！"
                    strLangString = "加载成功！";
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strLangString, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Success);
                    return;
                }
            }
            catch(Exception)
            {
            }
            //"加载失败！"
            strLangString = "加载失败！";
            // Reached when the extension is not csv, or when reading or writing throws. Every such
            // exception is caught above and ends here.
            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strLangString, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
        }
    }
}
