/*
 * Provides a wizard page where the operator chooses between manual adjustment, with or without a
 * colorimeter, and applying an adjustment file (*.lxy). NextStep writes the choice into
 * Frm_MultiBatchControl.CommonData: the operation type, the measuring precision or the display
 * flag. When the operation type differs from the one before, ChangeValue rebuilds every batch
 * state's GunMPrecision list. The browse handler calls ImportFile, which reads the file into
 * _colorGamutInfo, fills the local coefficient and gamut fields, and then refills CommonData's
 * batch names, numbers, states and coefficient collections. The click, selection and visibility
 * handlers keep the two group boxes and the combo box in step with the shared state.
 */
using System;
using System.Windows.Forms;

using Nova.Windows.Forms;

using SyveTra.GigabitSystem.Log;

using Nova.Control;

using System.IO;

using Nova.Resource.Language;

using System.Collections;
using System.Collections.Generic;


using Nova.Xml.Serialization;
using Nova.Message.Common;
using Nova.Correct.ColorGamutInfo;
using Nova.Correct.Algorithm.Common;

using Nova.Drawing;
using System.Drawing;
using Nova.Control;


namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_OpertionColorimiter : UC_Master
    {
         /// <summary>
        /// 扩展色域校正的校正系数
        /// </summary>
        private Dictionary<int, Coefficient> _extendCoefResult = null;

        /// <summary>
        /// 批次名称字典组
        /// </summary>
        private SerializableDictionary<int, string> _dicBatchName;
        /// <summary>
        /// 扩展后目标色域
        /// </summary>
        private ColorGamut _targetColorGamut;
        /// <summary>
        /// 批次字典
        /// </summary>
        private Dictionary<string, ColorGamut> _batchColorGamut;

        /// <summary>
        /// Passed by ref to GetExtendCoefResult, which fills it from the file; it is read again
        /// after the try block to refill CommonData.
        /// </summary>
        private ColorGamutInfo _colorGamutInfo = new ColorGamutInfo();
        /// <summary>
        /// Result of the latest ImportFile call. The browse handler sets it to true before the
        /// call, ImportFile sets it to false on a refused read or an exception, and the handler
        /// shows _strFileLoadFail when it is false.
        /// </summary>
        private bool _isLoadFile = true;



        /// <summary>
        /// Set as soon as a file has been read. radioButton_Mul_Click uses it to dispose CommonData
        /// and reset CurrentCount to 1 once when the user switches back to manual adjustment.
        /// </summary>
        private bool _isLoadFiled = false;

        /// <summary>
        /// Default texts. UpLoadLan replaces each one for which the language resource has an entry.
        /// </summary>
        private string _strFileLoadFail = "文件载入失败！";
        private string _strNonColorGun = "无色度计";
        private string _strOtherColorGum = "其它色度计";
        private string _strSelectFilePath = "请先进行选择配置文件";
        private string strNotFoundHardInfo = "配置无法获取到有效的区域，需重新配置!";
        private string strRegionInvalid = "区域数据无效,需重新设置!";
        private string strFileError = "选择的文件有误，请重新选择";
       

        public UC_OpertionColorimiter()
        {
            InitializeComponent();
        }

        public override void UpLoadLan()
        {
            base.UpLoadLan();

            Hashtable htLan = null;
            // Keys are looked up in lower case, so "_strFileLoadFail" must be stored as
            // "_strfileloadfail". If htLan is null, every default text stays.
            MultiLanguageUtils.ReadLanguageResource(Frm_MultiBatchControl.CommonData.LangFile, "UC_OpertionColorimiter_String", out htLan);

            if (null != htLan && htLan.Contains("_strFileLoadFail".ToLower()))
            {
                _strFileLoadFail = (string)htLan["_strFileLoadFail".ToLower()];
            }
            if (null != htLan && htLan.Contains("_strNonColorGun".ToLower()))
            {
                _strNonColorGun = (string)htLan["_strNonColorGun".ToLower()];
            }
            if (null != htLan && htLan.Contains("_strOtherColorGum".ToLower()))
            {
                _strOtherColorGum = (string)htLan["_strOtherColorGum".ToLower()];
            }
            if (null != htLan && htLan.Contains("_strSelectFilePath".ToLower()))
            {
                _strSelectFilePath = (string)htLan["_strSelectFilePath".ToLower()];
            }
            if (null != htLan && htLan.Contains("strNotFoundHardInfo".ToLower()))
            {
                 strNotFoundHardInfo = (string)htLan["strNotFoundHardInfo".ToLower()];
            }
            if (null != htLan && htLan.Contains("strFileError".ToLower()))
            {
                 strFileError = (string)htLan["strFileError".ToLower()];
            }

            if (null != htLan && htLan.Contains("strRegionInvalid".ToLower()))
            {
                strRegionInvalid =  (string)htLan["strRegionInvalid".ToLower()];
            }
            if (null != Frm_MultiBatchControl.CommonData.CurrentFont)
            {
                FontAdjuster.UpdateCtrlFont(this, Frm_MultiBatchControl.CommonData.CurrentFont);
            }

            // Items.Clear resets the selection, so the index is saved first and restored after the
            // items are rebuilt with the translated texts. Restoring it raises
            // SelectedIndexChanged, which puts the precision back to that meter's default, so the
            // entered precision is saved and put back afterwards.
            int nIndex = comboBox_Gun.SelectedIndex;
            decimal precision = numericUpDown_ChromaAccuracy.Value;
            comboBox_Gun.Items.Clear();
            // The item order must stay as it is (0 none, 1 CS2000, 2 CS100A, 3 other), because
            // NextStep, VisibleChanged and the cast in comboBox_Gun_SelectedIndexChanged all tie
            // these indices to OpreType values.
            comboBox_Gun.Items.Add(_strNonColorGun);
            comboBox_Gun.Items.Add("CS2000");
            comboBox_Gun.Items.Add("CS100A");
            comboBox_Gun.Items.Add(_strOtherColorGum);
            comboBox_Gun.SelectedIndex = nIndex;
            numericUpDown_ChromaAccuracy.Value = precision;


            // Applies the same font a second time and also sets the two group boxes. It returns
            // false without doing anything when CurrentFont is null.
            UpdateFont(Frm_MultiBatchControl.CommonData.CurrentFont);
        }

        /// <summary>
        /// Returns false and changes nothing for a null font. Otherwise it applies the font to the
        /// whole control through FontAdjuster, then sets it directly on groupBox_OperType and
        /// groupBox_ColorGun, and returns true.
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            if (null == windowFont)
            {
                return false;
            }

            //调整自身字体
            FontAdjuster.UpdateCtrlFont(this, windowFont);

            //特殊需要单独调整的控件
            this.groupBox_OperType.Font = windowFont;
            this.groupBox_ColorGun.Font = windowFont;

            return true;
        }

        /// <summary>
        /// 下一步处理
        /// </summary>
        public override bool NextStep()
        {
            // The type from before this step, compared at the end to decide whether the precision
            // lists must be rebuilt.
            OpreType _opreType = Frm_MultiBatchControl.CommonData.OpreType;
          
            // Manual adjustment with a meter is handled first, then manual adjustment without a
            // meter, then file mode. Example: manual with CS100A (index 2) and the default 0.004
            // stores OpreType.CS100A and ColorMiterPrecision 0.004.
            if (true == radioButton_Mul.Checked && 0 != comboBox_Gun.SelectedIndex)  //有色度计
            {
                if (1 == comboBox_Gun.SelectedIndex)
                {
                    Frm_MultiBatchControl.CommonData.OpreType = OpreType.CS2000;
                }
                if (2 == comboBox_Gun.SelectedIndex)
                {
                    Frm_MultiBatchControl.CommonData.OpreType = OpreType.CS100A;
                }
                else if (3 == comboBox_Gun.SelectedIndex)
                {
                    Frm_MultiBatchControl.CommonData.OpreType = OpreType.OtherColormiter;
                }
                // The decimal field is stored as a double. Precision is written only when a meter
                // is chosen, so NoColormiter leaves the earlier value in place.
                Frm_MultiBatchControl.CommonData.ColorMiterPrecision = (double)numericUpDown_ChromaAccuracy.Value;
            }
            else if (radioButton_Mul.Checked && 0 == comboBox_Gun.SelectedIndex)//无色度计
            {
                Frm_MultiBatchControl.CommonData.OpreType = OpreType.NoColormiter;
            }
            else if (radioButton_ImpoutForFile.Checked)
            {
                // The display flag is stored before the path check, so it is kept even when the
                // step is refused.
                Frm_MultiBatchControl.CommonData.IsExtend = this.radioButton_ExtendDisplay.Checked;
                // The type is set only after the path check, so a refused step does not already
                // count as File and the later Next still rebuilds the precision lists.
                if (string.IsNullOrEmpty(textBox_Path.Text.Trim()))
                {
                    // The owner is the grandparent control when that is a Form; otherwise null is
                    // passed.
                    this.ShowCustomMessageBox                    (
                        this.Parent.Parent as Form,
                        this._strSelectFilePath,
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIconType.Warning);
                    // Returning false refuses the step and leaves CommonData.OpreType unchanged.
                    return false;
                }
                Frm_MultiBatchControl.CommonData.OpreType = OpreType.File;
            }
            // Example: going from CS2000 to CS100A resets the lists to name-only entries, while
            // choosing the same type again keeps the lists as they were.
            if (_opreType != Frm_MultiBatchControl.CommonData.OpreType) //作业模式改变了才重置GunMeasurement
            {
                ChangeValue();
            }
            return true;
        }

        /// <summary>
        /// 上一步处理
        /// </summary>
        public override bool PreviousStep()
        {
            // Going back is always allowed and leaves the shared state as it is.
            return true;
        }

        /// <summary>
        /// Both operation-type radio buttons use this handler, so it reads which one is checked
        /// rather than the sender.
        /// </summary>
        private void radioButton_Mul_Click(object sender, EventArgs e)
        {
            // Runs in either mode. If a batch state dictionary exists but is empty, all shared
            // data is disposed and the batch count starts again at 1.
            if (Frm_MultiBatchControl.CommonData.BatchSData != null && Frm_MultiBatchControl.CommonData.BatchSData.Count == 0)
            {
                Frm_MultiBatchControl.CommonData.Dispose();
                Frm_MultiBatchControl.CurrentCount = 1;
            }


            if (radioButton_Mul.Checked == true)
            {
               
                groupBox_ColorGun.Visible = true;
                groupBox_MutiFile.Visible = false;

                // Discards data loaded from a file once and clears the flag, so later clicks on
                // manual adjustment do not dispose CommonData again.
                if (_isLoadFiled)
                {
                    Frm_MultiBatchControl.CommonData.Dispose();
                    Frm_MultiBatchControl.CurrentCount = 1;

                    _isLoadFiled = false;
                }
                // Clearing the path means that returning to file mode requires choosing a file
                // again before NextStep accepts it.
                textBox_Path.Text = "";

            }
            else if (radioButton_ImpoutForFile.Checked == true)
            {
              
                groupBox_ColorGun.Visible = false;
                groupBox_MutiFile.Visible = true;
            }


        }


        /// <summary>
        /// 导入文件
        /// </summary>
        private void crystalButton_ImputToFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                // Only .lxy files are offered; "lxy" is also added when the user types a name
                // without an extension.
                openFileDlg.Filter = "File Type|*.lxy";
                openFileDlg.DefaultExt = "lxy";
                if (DialogResult.OK != openFileDlg.ShowDialog())
                {
                    return;
                }
                this.textBox_Path.Text = openFileDlg.FileName;
            }


            string strFilePath = this.textBox_Path.Text?.Trim();
            // Also catches a file that was deleted between the dialog and this check.
            if (string.IsNullOrEmpty(strFilePath) || !File.Exists(strFilePath))
            {
                this.ShowCustomMessageBox            (
            this.Parent.Parent as Form,
            this._strSelectFilePath,
            "",
            MessageBoxButtons.OK,
                MessageBoxIconType.Warning);
                this.textBox_Path.Text = "";
                return;
            }

            // Reset so that the result of an earlier failed load does not affect this one.
            _isLoadFile = true;

            ImportFile(strFilePath);

            if (_isLoadFile == false)
            {
                this.ShowCustomMessageBox
                               (
                this.Parent.Parent as Form,
                this._strFileLoadFail,
                "",
                MessageBoxButtons.OK,
                MessageBoxIconType.Warning);
                // The path is cleared so that NextStep in file mode refuses the step until a
                // readable file is chosen.
                textBox_Path.Text = "";
                return;
            }
        }

        /// <summary>
        /// 从文件中导入RGB系数
        /// </summary>
        private void ImportFile(string path)
        {
            try
            {
                ColorGamutInfoOpertion _colorGamutInfoOpertion = new ColorGamutInfoOpertion();
                // A refused read returns before any field or CommonData entry is replaced.
                if (!_colorGamutInfoOpertion.GetExtendCoefResult(path, false, ref _colorGamutInfo))
                {
                    _isLoadFile = false;
                    return;
                }
                // Set before the copies below, so it stays true even if one of them throws.
                _isLoadFiled = true;

                _extendCoefResult = new Dictionary<int, Coefficient>();
                _dicBatchName = new SerializableDictionary<int, string>();
                _batchColorGamut = new Dictionary<string, ColorGamut>();
                // Each device's nine coefficients are copied field by field from the file's
                // coefficient type into a Coefficient.
                foreach (int nDeviceID in _colorGamutInfo.ExtendCoefResult.Keys)
                {
                    CoefficientAdjustment.CommonData.Coefficient value = _colorGamutInfo.ExtendCoefResult[nDeviceID];
                    Coefficient coeff = new Coefficient();
                    coeff.RedR = value.redRCoef;
                    coeff.RedG = value.redGCoef;
                    coeff.RedB = value.redBCoef;
                    coeff.GreenR = value.greenRCoef;
                    coeff.GreenG = value.greenGCoef;
                    coeff.GreenB = value.greenBCoef;
                    coeff.BlueR = value.blueRCoef;
                    coeff.BlueG = value.blueGCoef;
                    coeff.BlueB = value.blueBCoef;
                    _extendCoefResult.Add(nDeviceID, coeff);
                }

                _dicBatchName = _colorGamutInfo.DicBatchName;
                _targetColorGamut = _colorGamutInfo.ExtendCG;
                foreach (string nDeviceID in _colorGamutInfo.BatchColorGamut.Keys)
                {
                    // Stores the result of Clone for each batch gamut, not the instance held in
                    // _colorGamutInfo.
                    ColorGamut cgForLixel = (ColorGamut)_colorGamutInfo.BatchColorGamut[nDeviceID].Clone();
                    _batchColorGamut.Add(nDeviceID, cgForLixel);
                }

            }
            catch (Exception ex)
            {
                // After an exception, some local fields may already hold new data, but CommonData
                // is untouched because the code after the catch does not run.
                SystemLogCtrl.Error("ImportFile: " + ex);
                _isLoadFile = false;
                return;
            }

            //批次名称默认与各数据加载
            Frm_MultiBatchControl.CommonData.CurrentBatchNum.Clear();
            // CommonData is changed only after the whole file has been read. BatchNameList follows
            // the enumeration order of DicBatchName, and CurrentBatchNum maps each name back to
            // its batch number.
            Frm_MultiBatchControl.CommonData.BatchNameList.Clear();
            foreach (int nBatchNum in _colorGamutInfo.DicBatchName.Keys)
            {
                Frm_MultiBatchControl.CommonData.BatchNameList.Add(_colorGamutInfo.DicBatchName[nBatchNum]);
                Frm_MultiBatchControl.CommonData.CurrentBatchNum.Add(_colorGamutInfo.DicBatchName[nBatchNum], nBatchNum);
            }
            // Each batch's area as the file holds it, under the batch's name, for the result page.
            foreach (int nBatchNum in _colorGamutInfo.BatchSData.Keys)
            {
                // BatchSData is not cleared first, so entries under names the file does not
                // contain remain, and entries under matching names are replaced.
                Frm_MultiBatchControl.CommonData.BatchSData[_colorGamutInfo.DicBatchName[nBatchNum]] = new List<BatchStateData> { _colorGamutInfo.BatchSData[nBatchNum] };
            }

            // All four collections are emptied, but only three are refilled; UsingBatchCoefObj
            // stays empty after the loop.
            Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Clear();
            Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Clear();
            Frm_MultiBatchControl.CommonData.UsingBatchCoefObj.Clear();
            Frm_MultiBatchControl.CommonData.ResultBatchCoef.Clear();
            foreach (int nBatchNum in _colorGamutInfo.ExtendCoefResult.Keys)
            {
                Coefficient coeff = new Coefficient();
                coeff.RedR = _colorGamutInfo.ExtendCoefResult[nBatchNum].redRCoef;
                coeff.RedG = _colorGamutInfo.ExtendCoefResult[nBatchNum].redGCoef;
                coeff.RedB = _colorGamutInfo.ExtendCoefResult[nBatchNum].redBCoef;
                coeff.GreenR = _colorGamutInfo.ExtendCoefResult[nBatchNum].greenRCoef;
                coeff.GreenG = _colorGamutInfo.ExtendCoefResult[nBatchNum].greenGCoef;
                coeff.GreenB = _colorGamutInfo.ExtendCoefResult[nBatchNum].greenBCoef;
                coeff.BlueR = _colorGamutInfo.ExtendCoefResult[nBatchNum].blueRCoef;
                coeff.BlueG = _colorGamutInfo.ExtendCoefResult[nBatchNum].blueGCoef;
                coeff.BlueB = _colorGamutInfo.ExtendCoefResult[nBatchNum].blueBCoef;
                // The same coeff is added under the batch number to each of the three result
                // collections.
                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Add(nBatchNum, coeff);
                Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Add(nBatchNum, coeff);
                Frm_MultiBatchControl.CommonData.ResultBatchCoef.Add(nBatchNum, coeff);
            }

            _isLoadFile = true;
        }


        private void comboBox_Gun_SelectedIndexChanged(object sender, EventArgs e)
        {
            label_ChromaAccuracy.Visible = true;
            numericUpDown_ChromaAccuracy.Visible = true;
            // The cast makes this switch depend on OpreType's NoColormiter, CS2000, CS100A and
            // OtherColormiter having the values 0 to 3 in combo order. Any other index reaches
            // default, which leaves the field visible with its old value.
            switch ((OpreType)comboBox_Gun.SelectedIndex)
            {
                case OpreType.NoColormiter:
                    {
                        this.numericUpDown_ChromaAccuracy.Enabled = false;
                        // The value is still set to 0.004 although the field is hidden. It lies
                        // within the field's range of 0 to 1 with four decimals.
                        this.numericUpDown_ChromaAccuracy.Value = (decimal)0.004;
                        label_ChromaAccuracy.Visible = false;
                        numericUpDown_ChromaAccuracy.Visible = false;
                        break;
                    }
                case OpreType.CS2000:
                    {
                        this.numericUpDown_ChromaAccuracy.Enabled = true;
                        // Choosing a meter always overwrites an entered precision with that
                        // meter's default, which UpLoadLan works around by saving and restoring
                        // it.
                        this.numericUpDown_ChromaAccuracy.Value = (decimal)0.0015;
                        break;
                    }
                case OpreType.CS100A:
                    {
                        this.numericUpDown_ChromaAccuracy.Enabled = true;
                        this.numericUpDown_ChromaAccuracy.Value = (decimal)0.004;
                        break;
                    }
                case OpreType.OtherColormiter:
                    {
                        this.numericUpDown_ChromaAccuracy.Enabled = true;
                        this.numericUpDown_ChromaAccuracy.Value = (decimal)0.004;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Gives each state in every batch a new Red, Green and Blue list. NoColormiter gets the
        /// fixed values given in the calls, while any other type, File included, gets entries with
        /// names only. Earlier entries are discarded either way.
        /// </summary>
        private void ChangeValue()
        {
            if (Frm_MultiBatchControl.CommonData.OpreType == OpreType.NoColormiter)
            {
                foreach (string dicBatch in Frm_MultiBatchControl.CommonData.BatchSData.Keys)
                {
                    for (int i = 0; i < Frm_MultiBatchControl.CommonData.BatchSData[dicBatch].Count; i++)
                    {
                        Frm_MultiBatchControl.CommonData.BatchSData[dicBatch][i].GunMPrecision = new List<GunMeasurementPrecision>();
                        Frm_MultiBatchControl.CommonData.BatchSData[dicBatch][i].GunMPrecision.Add(new GunMeasurementPrecision("Red", 900, 0.69f, 0.3f));
                        Frm_MultiBatchControl.CommonData.BatchSData[dicBatch][i].GunMPrecision.Add(new GunMeasurementPrecision("Green", 1800, 0.17f, 0.74f));
                        Frm_MultiBatchControl.CommonData.BatchSData[dicBatch][i].GunMPrecision.Add(new GunMeasurementPrecision("Blue", 300, 0.13f, 0.08f));
                    }
                }
            }else
            {
                foreach (string dicBatch in Frm_MultiBatchControl.CommonData.BatchSData.Keys)
                {
                    for (int i = 0; i < Frm_MultiBatchControl.CommonData.BatchSData[dicBatch].Count; i++)
                    {
                        Frm_MultiBatchControl.CommonData.BatchSData[dicBatch][i].GunMPrecision = new List<GunMeasurementPrecision>();
                        Frm_MultiBatchControl.CommonData.BatchSData[dicBatch][i].GunMPrecision.Add(new GunMeasurementPrecision("Red"));
                        Frm_MultiBatchControl.CommonData.BatchSData[dicBatch][i].GunMPrecision.Add(new GunMeasurementPrecision("Green"));
                        Frm_MultiBatchControl.CommonData.BatchSData[dicBatch][i].GunMPrecision.Add(new GunMeasurementPrecision("Blue"));
                    }
                }
            }
            
        }



        /// <summary>
        /// Fills the combo box with the current texts and selects "none". This raises
        /// SelectedIndexChanged, which hides the precision field until a meter is chosen.
        /// </summary>
        private void UC_OpertionColorimiter_Load(object sender, EventArgs e)
        {
            comboBox_Gun.Items.Clear();
            comboBox_Gun.Items.Add(_strNonColorGun);
            comboBox_Gun.Items.Add("CS2000");
            comboBox_Gun.Items.Add("CS100A");
            comboBox_Gun.Items.Add(_strOtherColorGum);
            comboBox_Gun.SelectedIndex = 0;
        }

        private void UC_OpertionColorimiter_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Shows the meter box only in manual mode. The file box is shown or hidden by
                // radioButton_Mul_Click.
                this.groupBox_ColorGun.Visible = this.radioButton_Mul.Checked; 
                // Restores the selection from the stored type when the page is shown again. Each
                // assignment raises SelectedIndexChanged, so the precision field shows that
                // meter's default. For File the combo box keeps its current selection.
                switch (Frm_MultiBatchControl.CommonData.OpreType)
                {
                    case OpreType.NoColormiter:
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
        /// 选择打屏的方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_ExtendDisplay_Click(object sender, EventArgs e)
        {
            // Both display radio buttons use this handler. NextStep also writes this flag again in
            // file mode.
            Frm_MultiBatchControl.CommonData.IsExtend = this.radioButton_ExtendDisplay.Checked;
            SystemLogCtrl.Error($"选择的打屏位置是否为扩展屏：{(Frm_MultiBatchControl.CommonData.IsExtend ? "是" : "否")}");
        }
    }
}
