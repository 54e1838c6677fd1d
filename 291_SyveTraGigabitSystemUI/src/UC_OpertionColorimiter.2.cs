/*
 * Provides a wizard step where the user picks either manual adjustment, with a colorimeter model
 * and a chroma precision, or applying a loaded .lxy adjustment file, and stores the choice in the
 * shared Frm_MultiBatchControl.CommonData. Load fills the model list, and VisibleChanged
 * re-selects the entry that matches the stored OpreType; the selection handler then sets the
 * precision row's default value and visibility. Loading a file fills _colorGamutInfo, copies its
 * coefficients, batch names and gamuts into local fields, and then rebuilds the shared batch lists
 * and coefficient collections. NextStep turns the control state into an OpreType and refuses to
 * advance in file mode without a usable file; when the type changed, it rebuilds every entry's
 * GunMPrecision list through ChangeValue.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Nova.Correct.ColorGamutInfo;
    using CoefficientAdjustment.CommonData;
    using Nova.Xml.Serialization;
    using Nova.Correct.Algorithm;
    using SyveTra.GigabitSystem.Log;
    using Nova.Resource.Language;
    using Nova.Drawing;

    public partial class UC_OpertionColorimiter : UC_Master
    {
        #region 成员变量
        /// <summary>
        /// Filled by reference in crystalButton_ImputToFile_Click, and read back after that call as
        /// the source of coefficients, batch names and gamuts; it keeps whatever the last load put
        /// there.
        /// </summary>
        private ColorGamutInfo _colorGamutInfo = new ColorGamutInfo();
        #region 变量
        #region 数据变量
        /// <summary>
        /// 拓展调节系数
        /// </summary>
        private Dictionary<int, Correct.Algorithm.Common.Coefficient> _extendCoefResult = null;

        /// <summary>
        /// 批次名称
        /// </summary>
        private Nova.Xml.Serialization.SerializableDictionary<int, string> _dicBatchName = null;

        /// <summary>
        /// 目标色域
        /// </summary>
        private ColorGamut _targetColorGamut = null;

        /// <summary>
        /// 批次色域
        /// </summary>
        private Dictionary<string, ColorGamut> _batchColorGamut = null;
        #endregion

        #region 逻辑变量
        /// <summary>
        /// 是否加载文件成功
        /// </summary>
        private bool _isLoadFile = true;

        /// <summary>
        /// 是否加载过文件
        /// </summary>
        private bool _isLoadFiled = false;
        #endregion

        #region 语言变量
        /// <summary>
        /// 文件载入失败
        /// </summary>
        private string _strFileLoadFail = "文件载入失败！";

        /// <summary>
        /// 无色度计
        /// </summary>
        private string _strNonColorGun = "无色度计";

        /// <summary>
        /// 其它色度计
        /// </summary>
        private string _strOtherColorGum = "其它色度计";

        /// <summary>
        /// 请先进行选择配置文件
        /// </summary>
        private string _strSelectFilePath = "请先进行选择配置文件";

        /// <summary>
        /// 无法获取到有效的区域
        /// </summary>
        private string strNotFoundHardInfo = "配置无法获取到有效的区域，需重新配置!";

        /// <summary>
        /// 区域数据无效
        /// </summary>
        private string strRegionInvalid = "区域数据无效,需重新设置!";
        /// <summary>
        /// 选择的文件有误
        /// </summary>
        private string strFileError = "选择的文件有误，请重新选择";
        #endregion
        #endregion
        #endregion
        public UC_OpertionColorimiter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 界面语言更新
        /// </summary>
        public override void UpLoadLan()
        {
            base.UpLoadLan();
            System.Collections.Hashtable ht;
            // Reads this control's string table from the shared language file into ht; if ht comes
            // back null, every message keeps its built-in Chinese default.
            MultiLanguageUtils.ReadLanguageResource(Frm_MultiBatchControl.CommonData.LangFile, "UC_OpertionColorimiter_String", out ht);
            if (null != ht)
            {
                // Keys are looked up in lower case, and each string is replaced only when its key
                // is present, so a partial table overrides only the entries it contains.
                if (ht.Contains("_strFileLoadFail".ToLower()))
                {
                    _strFileLoadFail = (string)ht["_strFileLoadFail".ToLower()];
                }
                if (ht.Contains("_strNonColorGun".ToLower()))
                {
                    _strNonColorGun = (string)ht["_strNonColorGun".ToLower()];
                }
                if (ht.Contains("_strOtherColorGum".ToLower()))
                {
                    _strOtherColorGum = (string)ht["_strOtherColorGum".ToLower()];
                }
                if (ht.Contains("_strSelectFilePath".ToLower()))
                {
                    _strSelectFilePath = (string)ht["_strSelectFilePath".ToLower()];
                }
                if (ht.Contains("strNotFoundHardInfo".ToLower()))
                {
                    strNotFoundHardInfo = (string)ht["strNotFoundHardInfo".ToLower()];
                }
                if (ht.Contains("strFileError".ToLower()))
                {
                    strFileError = (string)ht["strFileError".ToLower()];
                }
                if (ht.Contains("strRegionInvalid".ToLower()))
                {
                    strRegionInvalid = (string)ht["strRegionInvalid".ToLower()];
                }
            }
            // A null CurrentFont skips this resize; UpdateFont below also returns early for null,
            // so the fonts stay as the designer set them.
            if (null != Frm_MultiBatchControl.CommonData.CurrentFont)
            {
                FontAdjuster.UpdateCtrlFont(this, Frm_MultiBatchControl.CommonData.CurrentFont);
            }
            // Rebuilding the items clears the selection, so the index is saved and restored.
            // Restoring it fires comboBox_Gun_SelectedIndexChanged, which sets the precision to
            // that model's default value, so the entered precision is saved and put back afterwards.
            int index = this.comboBox_Gun.SelectedIndex;
            decimal precision = this.numericUpDown_ChromaAccuracy.Value;
            // The first and last items are the localized "no colorimeter" and "other" strings, so
            // they must be re-added after the strings above change; the model names stay fixed.
            this.comboBox_Gun.Items.Clear();
            this.comboBox_Gun.Items.Add(_strNonColorGun);
            this.comboBox_Gun.Items.Add("CS2000");
            this.comboBox_Gun.Items.Add("CS100A");
            this.comboBox_Gun.Items.Add(_strOtherColorGum);
            this.comboBox_Gun.SelectedIndex = index;
            this.numericUpDown_ChromaAccuracy.Value = precision;

            UpdateFont(Frm_MultiBatchControl.CommonData.CurrentFont);
        }

        /// <summary>
        /// 更新字体
        /// </summary>
        /// <param name="windowFont">系统字体</param>
        public bool UpdateFont(System.Drawing.Font windowFont)
        {
            // A null font is rejected with false, and no control is touched.
            if (windowFont == null)
                return false;

            FontAdjuster.UpdateCtrlFont(this, windowFont);

            // Both group boxes are given the font directly after FontAdjuster has run, so their
            // captions always use windowFont as it was passed in.
            this.groupBox_OperType.Font = windowFont;
            this.groupBox_ColorGun.Font = windowFont;

            return true;
        }

        /// <summary>
        /// Converts the radio and combo state into CommonData.OpreType and returns false to keep
        /// the wizard on this step; tmp holds the previous type so that per-entry precision data is
        /// rebuilt only on a real change.
        /// </summary>
        public override bool NextStep()
        {
            OpreType tmp = Frm_MultiBatchControl.CommonData.OpreType;

            // Manual mode with a metered entry (index 1 to 3) maps the index to a model; for
            // example, index 2 sets CS100A, and the chosen precision is then stored as a double.
            if (radioButton_Mul.Checked && comboBox_Gun.SelectedIndex != 0)
            {
                if (comboBox_Gun.SelectedIndex == 1)
                {
                    Frm_MultiBatchControl.CommonData.OpreType = OpreType.CS2000;
                }
                if (comboBox_Gun.SelectedIndex == 2)
                {
                    Frm_MultiBatchControl.CommonData.OpreType = OpreType.CS100A;
                }
                else if (comboBox_Gun.SelectedIndex == 3)
                {
                    Frm_MultiBatchControl.CommonData.OpreType = OpreType.OtherColormiter;
                }
                Frm_MultiBatchControl.CommonData.ColorMiterPrecision = (double)this.numericUpDown_ChromaAccuracy.Value;
            }
            else if (radioButton_Mul.Checked && comboBox_Gun.SelectedIndex == 0)
            {
                Frm_MultiBatchControl.CommonData.OpreType = OpreType.NoColormiter;
            }
            else if (radioButton_ImpoutForFile.Checked)
            {
                // The display choice is written before the checks below, so it is stored even when
                // the step is refused.
                Frm_MultiBatchControl.CommonData.IsExtend = radioButton_ExtendDisplay.Checked;
                // Trim makes a path of only spaces count as empty.
                if (string.IsNullOrEmpty(textBox_Path.Text.Trim()))
                {
                    ShowCustomMessageBox(this.Parent.Parent as Form, _strSelectFilePath, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                    return false;
                }
                // _isLoadFile is false only after a load attempt threw; a later successful load
                // sets it back to true.
                if (!_isLoadFile)
                {
                    ShowCustomMessageBox(this.Parent.Parent as Form, strFileError, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                    return false;
                }
                Frm_MultiBatchControl.CommonData.OpreType = OpreType.File;
            }
            // For example, going from CS2000 to NoColormiter rebuilds every entry's GunMPrecision
            // list, while confirming the same type again leaves the existing lists alone.
            if (tmp != Frm_MultiBatchControl.CommonData.OpreType)
            {
                ChangeValue();
            }
            return true;
        }

        public override bool PreviousStep()
        {
            return true;
        }

        private void checkBox_ImpoutForFile_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 手动调节/文件调节选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_Mul_Click(object sender, EventArgs e)
        {
            // Shared by both mode radio buttons; it reads which one is now checked. An existing
            // but empty BatchSData first resets the shared data and sets the counter back to 1.
            if (Frm_MultiBatchControl.CommonData.BatchSData != null && Frm_MultiBatchControl.CommonData.BatchSData.Count == 0)
            {
                Frm_MultiBatchControl.CommonData.Dispose();
                Frm_MultiBatchControl.CurrentCount = 1;
            }

            // The two group boxes sit at nearly the same position, so toggling Visible swaps one
            // panel in place of the other.
            if (radioButton_Mul.Checked)
            {
                // 手动调节类
                this.groupBox_ColorGun.Visible = true;
                this.groupBox_MutiFile.Visible = false;
                // Returning to manual mode after a file was loaded discards the shared data that
                // the file filled and clears the shown path, so a stale file cannot be applied.
                if (_isLoadFiled)
                {
                    Frm_MultiBatchControl.CommonData.Dispose();
                    Frm_MultiBatchControl.CurrentCount = 1;
                    _isLoadFiled = false;
                }
                this.textBox_Path.Text = "";
            }
            else if (radioButton_ImpoutForFile.Checked)
            {
                // 适用文件调节类
                this.groupBox_ColorGun.Visible = false;
                this.groupBox_MutiFile.Visible = true;
            }
        }

        /// <summary>
        /// 选择调节文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_ImputToFile_Click(object sender, EventArgs e)
        {
            // 目前调节文件为lxy
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "File Type|*.lxy";
                dlg.DefaultExt = "lxy";

                // A cancelled dialog returns before anything changes, so the previous path and
                // data stay as they were.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                this.textBox_Path.Text = dlg.FileName;
            }
            try
            {
                ColorGamutInfoOpertion colorGamutInfoOpertion = new ColorGamutInfoOpertion();
                // GetExtendCoefResult refills _colorGamutInfo by reference; on false the path is
                // cleared and the method returns without touching _isLoadFile or the shared
                // collections.
                if (!colorGamutInfoOpertion.GetExtendCoefResult(textBox_Path.Text, false, ref _colorGamutInfo))
                {
                    ShowCustomMessageBox(this.Parent.Parent as Form, _strFileLoadFail, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                    this.textBox_Path.Text = "";
                    return;
                }

                // 表示成功读取配置文件
                _isLoadFiled = true;

                _extendCoefResult = new Dictionary<int, Correct.Algorithm.Common.Coefficient>();
                _dicBatchName = new SerializableDictionary<int, string>();
                _batchColorGamut = new Dictionary<string, ColorGamut>();

                // Each coefficient from the file's lowercase fields (redRCoef and so on) is copied
                // into the algorithm's Coefficient property of the same colour pair, under the
                // same key.
                foreach (int key in _colorGamutInfo.ExtendCoefResult.Keys)
                {
                    CoefficientAdjustment.CommonData.Coefficient tmpCoef = _colorGamutInfo.ExtendCoefResult[key];

                    Correct.Algorithm.Common.Coefficient coef = new Correct.Algorithm.Common.Coefficient();
                    coef.RedR = tmpCoef.redRCoef;
                    coef.RedG = tmpCoef.redGCoef;
                    coef.RedB = tmpCoef.redBCoef;
                    coef.GreenR = tmpCoef.greenRCoef;
                    coef.GreenG = tmpCoef.greenGCoef;
                    coef.GreenB = tmpCoef.greenBCoef;
                    coef.BlueR = tmpCoef.blueRCoef;
                    coef.BlueG = tmpCoef.blueGCoef;
                    coef.BlueB = tmpCoef.blueBCoef;
                    _extendCoefResult.Add(key, coef);
                }


                _dicBatchName = _colorGamutInfo.DicBatchName;

                _targetColorGamut = _colorGamutInfo.ExtendCG;
                foreach (string key in _colorGamutInfo.BatchColorGamut.Keys)
                {
                    // Each batch gamut is cloned, so changes made through _batchColorGamut do not
                    // reach _colorGamutInfo.
                    _batchColorGamut.Add(key, (ColorGamut)_colorGamutInfo.BatchColorGamut[key].Clone());
                }
            }
            catch (Exception ex)
            {
                // Any exception during the copy shows the file-error message and marks the load
                // failed; the shared collections below are then left unchanged.
                ShowCustomMessageBox(this.Parent.Parent as Form, strFileError, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                System.Diagnostics.Debug.WriteLine("DV--" + strFileError + ex.Message);
                _isLoadFile = false;
                return;
            }

            // The name list follows the key order of DicBatchName, and CurrentBatchNum maps each
            // batch name back to its numeric key.
            Frm_MultiBatchControl.CommonData.CurrentBatchNum.Clear();
            Frm_MultiBatchControl.CommonData.BatchNameList.Clear();
            foreach (int key in _colorGamutInfo.DicBatchName.Keys)
            {
                Frm_MultiBatchControl.CommonData.BatchNameList.Add(_colorGamutInfo.DicBatchName[key]);
                Frm_MultiBatchControl.CommonData.CurrentBatchNum.Add(_colorGamutInfo.DicBatchName[key], key);
            }

            // UsingBatchCoefObj is emptied here but not refilled; the other three collections are
            // refilled from the file below.
            Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Clear();
            Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Clear();
            Frm_MultiBatchControl.CommonData.UsingBatchCoefObj.Clear();
            Frm_MultiBatchControl.CommonData.ResultBatchCoef.Clear();

            // One coefficient is built per key and the same coef is added to all three result
            // collections; for example, a file with keys 1 and 2 gives entries 1 and 2 in each of
            // them.
            foreach (int key in _colorGamutInfo.ExtendCoefResult.Keys)
            {
                Correct.Algorithm.Common.Coefficient coef = new Correct.Algorithm.Common.Coefficient();
                coef.RedR = _colorGamutInfo.ExtendCoefResult[key].redRCoef;
                coef.RedG = _colorGamutInfo.ExtendCoefResult[key].redGCoef;
                coef.RedB = _colorGamutInfo.ExtendCoefResult[key].redBCoef;
                coef.GreenR = _colorGamutInfo.ExtendCoefResult[key].greenRCoef;
                coef.GreenG = _colorGamutInfo.ExtendCoefResult[key].greenGCoef;
                coef.GreenB = _colorGamutInfo.ExtendCoefResult[key].greenBCoef;
                coef.BlueR = _colorGamutInfo.ExtendCoefResult[key].blueRCoef;
                coef.BlueG = _colorGamutInfo.ExtendCoefResult[key].blueGCoef;
                coef.BlueB = _colorGamutInfo.ExtendCoefResult[key].blueBCoef;

                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Add(key, coef);
                Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Add(key, coef);
                Frm_MultiBatchControl.CommonData.ResultBatchCoef.Add(key, coef);
            }

            // Reached only when every copy step above succeeded.
            _isLoadFile = true;
        }

        /// <summary>
        /// 选择色度计改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Gun_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The precision row is shown first, so moving from the no-colorimeter entry to a model
            // brings it back; an index with no matching case, such as -1, leaves it visible with
            // its value unchanged.
            label_ChromaAccuracy.Visible = true;
            numericUpDown_ChromaAccuracy.Visible = true;
            // The index is cast straight to OpreType, so the list order (no colorimeter, CS2000,
            // CS100A, other) must match these enum values; VisibleChanged maps them back in the
            // same order.
            switch ((OpreType)comboBox_Gun.SelectedIndex)
            {
                // With no colorimeter the precision is fixed at 0.004, disabled and hidden;
                // selecting CS2000 instead enables it and sets 0.0015.
                case OpreType.NoColormiter:
                    this.numericUpDown_ChromaAccuracy.Enabled = false;
                    this.numericUpDown_ChromaAccuracy.Value = (decimal)0.004;
                    label_ChromaAccuracy.Visible = false;
                    numericUpDown_ChromaAccuracy.Visible = false;
                    break;
                case OpreType.CS2000:
                    this.numericUpDown_ChromaAccuracy.Enabled = true;
                    this.numericUpDown_ChromaAccuracy.Value = (decimal)0.0015;
                    break;
                case OpreType.CS100A:
                    this.numericUpDown_ChromaAccuracy.Enabled = true;
                    this.numericUpDown_ChromaAccuracy.Value = (decimal)0.004;
                    break;
                case OpreType.OtherColormiter:
                    this.numericUpDown_ChromaAccuracy.Enabled = true;
                    this.numericUpDown_ChromaAccuracy.Value = (decimal)0.004;
                    break;

            }
        }

        /// <summary>
        /// 根据操作类型改变变化值
        /// </summary>
        private void ChangeValue()
        {
            // Called from NextStep only after the operation type changed; it replaces the
            // GunMPrecision list of every item in every batch with a fresh three-entry Red, Green,
            // Blue list.
            if (Frm_MultiBatchControl.CommonData.OpreType == OpreType.NoColormiter)
            {
                foreach (var keyValuePair in Frm_MultiBatchControl.CommonData.BatchSData)
                {
                    for (int i = 0; i < Frm_MultiBatchControl.CommonData.BatchSData[keyValuePair.Key].Count; i++)
                    {
                        Frm_MultiBatchControl.CommonData.BatchSData[keyValuePair.Key][i].GunMPrecision = new List<GunMeasurementPrecision>();
                        // The no-colorimeter case fills each colour with fixed numeric arguments,
                        // while the metered case below passes only the colour name.
                        Frm_MultiBatchControl.CommonData.BatchSData[keyValuePair.Key][i].GunMPrecision.Add(new GunMeasurementPrecision("Red", 900, (float)0.69, (float)0.3));
                        Frm_MultiBatchControl.CommonData.BatchSData[keyValuePair.Key][i].GunMPrecision.Add(new GunMeasurementPrecision("Green", 1800, (float)0.17, (float)0.74));
                        Frm_MultiBatchControl.CommonData.BatchSData[keyValuePair.Key][i].GunMPrecision.Add(new GunMeasurementPrecision("Blue", 300, (float)0.13, (float)0.08));
                    }
                }
            }
            else
            {
                foreach (var keyValuePair in Frm_MultiBatchControl.CommonData.BatchSData)
                {
                    for (int i = 0; i < Frm_MultiBatchControl.CommonData.BatchSData[keyValuePair.Key].Count; i++)
                    {
                        Frm_MultiBatchControl.CommonData.BatchSData[keyValuePair.Key][i].GunMPrecision = new List<GunMeasurementPrecision>();
                        Frm_MultiBatchControl.CommonData.BatchSData[keyValuePair.Key][i].GunMPrecision.Add(new GunMeasurementPrecision("Red"));
                        Frm_MultiBatchControl.CommonData.BatchSData[keyValuePair.Key][i].GunMPrecision.Add(new GunMeasurementPrecision("Green"));
                        Frm_MultiBatchControl.CommonData.BatchSData[keyValuePair.Key][i].GunMPrecision.Add(new GunMeasurementPrecision("Blue"));
                    }
                }
            }
        }

        /// <summary>
        /// 界面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_OpertionColorimiter_Load(object sender, EventArgs e)
        {
            // Selecting index 0 at the end fires the selection handler, which hides and disables
            // the precision row for the no-colorimeter entry.
            this.comboBox_Gun.Items.Clear();
            this.comboBox_Gun.Items.Add(_strNonColorGun);
            this.comboBox_Gun.Items.Add("CS2000");
            this.comboBox_Gun.Items.Add("CS100A");
            this.comboBox_Gun.Items.Add(_strOtherColorGum);
            this.comboBox_Gun.SelectedIndex = 0;
        }

        /// <summary>
        /// 与操作类型HostForm相适应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_OpertionColorimiter_VisibleChanged(object sender, EventArgs e)
        {
            // On becoming visible, the entry matching the stored type is selected; File and other
            // types leave the current selection as it is.
            if (this.Visible == true)
            {
                switch (Frm_MultiBatchControl.CommonData.OpreType)
                {
                    case OpreType.NoColormiter:
                        // Setting SelectedIndex fires the handler only when the index actually
                        // changes, so a precision typed in earlier is kept when the same model is
                        // already selected and is reset to the default otherwise.
                        this.comboBox_Gun.SelectedIndex = 0;
                        break;
                    case OpreType.CS2000:
                        this.comboBox_Gun.SelectedIndex = 1;
                        break;
                    case OpreType.CS100A:
                        this.comboBox_Gun.SelectedIndex = 2;
                        break;
                    case OpreType.OtherColormiter:
                        this.comboBox_Gun.SelectedIndex = 3;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Shared by the primary and extended display radio buttons; IsExtend is true only when the
        /// extended display is checked, and the choice is logged as 是 or 否.
        /// </summary>
        private void radioButton_ExtendDisplay_Click(object sender, EventArgs e)
        {
            Frm_MultiBatchControl.CommonData.IsExtend = radioButton_ExtendDisplay.Checked;

            SystemLogCtrl.Error(string.Format("#devlog >> UC_OpertionColorimiter >> radioButton_ExtendDisplay_Click >>选择的打屏位置是否为扩展屏：{0}", (Frm_MultiBatchControl.CommonData.IsExtend ? "是" : "否")));
        }
    }
}
