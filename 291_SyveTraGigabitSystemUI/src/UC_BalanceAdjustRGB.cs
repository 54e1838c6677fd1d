/*
 * Runs the RGB/HSI balance-adjustment step for multiple batches. For the current batch it shows
 * one set of nine coefficients (RedR through BlueB), either as raw RGB values or as hue,
 * saturation and intensity per primary, and lets the user tune them against a chosen reference
 * batch. All coefficients live in dictionaries on Frm_MultiBatchControl.CommonData, keyed by the
 * index from GetCurrentBatchNameIndex. This step edits BalanceRgbAdjustBatchCoef, restores it from
 * BalanceAdjustBatchCoef on undo, and copies it into BalanceChatAdjustBatchCoef and
 * BalanceWAdjustBatchCoef in NextStep. Becoming visible loads ranges, values and the display, and
 * hiding closes all displays.
 */
using Nova.Correct.Algorithm;
using Nova.Correct.Algorithm.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Hosts two overlapping editor panels at the same location, of which only one is visible at a
    /// time, and switches between them with the RGB/HSI radio buttons. Every edit is cloned into
    /// the shared per-batch dictionary before it is sent out, so the panels never hold the stored
    /// instance as their working copy.
    /// </summary>
    public class UC_BalanceAdjustRGB : UC_BalanceMaster
    {
        /// <summary>
        /// True only while the Load handler fills the reference combo box, so the
        /// SelectedIndexChanged it triggers does not redraw the display.
        /// </summary>
        private bool _isLoadData;

        /// <summary>
        /// The colour last chosen in either panel. It is reused to redraw after value edits,
        /// reference changes and undo, so the display keeps showing the same primary.
        /// </summary>
        protected System.Drawing.Color _currentColor = System.Drawing.Color.Red;

        /// <summary>
        /// Designer container, disposed in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox_BalanceAdjustRGBCoef;

        private System.Windows.Forms.Label label_NormalAdjustType;

        private System.Windows.Forms.RadioButton radioButton_NormalHSI;

        private SyveTra.GigabitSystem.UI.UC_RGBAdjust uC_RGBAdjust;

        private Nova.Control.CrystalButton crystalButton_CancelAdjust;

        private System.Windows.Forms.RadioButton radioButton_NormalRGB;

        private System.Windows.Forms.GroupBox groupBox_RGBReferenceBatch;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.ComboBox comboBox_ReferenceBatch;

        private SyveTra.GigabitSystem.UI.UC_HSIAdjust uC_HSIAdjust;

        /// <summary>
        /// InitializeComponent must run first because it creates the child panels. It sets
        /// HsAdjustType to NormalRGBW, which is then overridden here with Balance. Both panels
        /// raise the same two events, and their handlers are mirrored, so an edit behaves the same
        /// whichever panel is active.
        /// </summary>
        public UC_BalanceAdjustRGB()
        {
            this.InitializeComponent();
            this.uC_HSIAdjust.HsAdjustType = HSAdjustType.Balance;
            this.uC_RGBAdjust.HsAdjustType = HSAdjustType.Balance;
            this.uC_HSIAdjust.ValueChangeEvent += new SyveTra.GigabitSystem.UI.UC_HSIAdjust.ValueChangeEventHandler(this.uC_HSIAdjust_ValueChangeEvent);
            this.uC_RGBAdjust.ValueChangeEvent += new SyveTra.GigabitSystem.UI.UC_RGBAdjust.ValueChangeEventHandler(this.uC_RGBAdjust_ValueChangeEvent);
            this.uC_RGBAdjust.ColorChangeEvent += new SyveTra.GigabitSystem.UI.UC_RGBAdjust.ColorChangeHandler(this.uC_RGBAdjust_ColorChangeEvent);
            this.uC_HSIAdjust.ColorChangeEvent += new SyveTra.GigabitSystem.UI.UC_HSIAdjust.ColorChangeHandler(this.uC_HSIAdjust_ColorChangeEvent);
        }

        #region 多语言

        /// <summary>
        /// Adds nothing to the base language refresh. The designer texts stay as set in
        /// InitializeComponent unless the base class replaces them.
        /// </summary>
        public override void UpLoadLan()
        {
            base.UpLoadLan();

        }

        #endregion

        /// <summary>
        /// Seeds the next steps with this step's result. For the current batch index, any existing
        /// entry in BalanceChatAdjustBatchCoef and BalanceWAdjustBatchCoef is removed and then
        /// replaced by its own clone of BalanceRgbAdjustBatchCoef. The remove-then-add order avoids
        /// the duplicate-key exception that Dictionary.Add throws. Separate clones keep the two
        /// later steps from sharing one instance. This method always returns true, so it never
        /// blocks moving on.
        /// </summary>
        public override bool NextStep()
        {
            int currIndex = this.GetCurrentBatchNameIndex(this._currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            if (Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.ContainsKey(currIndex))
            {
                Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.Remove(currIndex);
            }
            // The indexer throws KeyNotFoundException if this step holds no coefficient for the
            // current batch index.
            Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.Add(currIndex, this.CloneCoefficient(Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex]));

            if (Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.ContainsKey(currIndex))
            {
                Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Remove(currIndex);
            }
            Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Add(currIndex, this.CloneCoefficient(Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex]));
            return true;
        }

        private void uC_HSIAdjust_ColorChangeEvent(object sender, System.Drawing.Color color)
        {
            this.DisplayTabColor(color);
        }

        private void uC_RGBAdjust_ColorChangeEvent(object sender, System.Drawing.Color color)
        {
            this.DisplayTabColor(color);
        }

        /// <summary>
        /// Records the colour and rebuilds the view list as exactly two names: the current batch
        /// first, the reference batch from the combo box second. It then asks the base class to
        /// show that colour on both, using the shared brightness and extend flag.
        /// </summary>
        private void DisplayTabColor(System.Drawing.Color color)
        {
            this._currentColor = color;
            if (this._batchViewNameList == null)
            {
                this._batchViewNameList = new List<string>();
            }
            this._batchViewNameList.Clear();
            this._batchViewNameList.Add(this._currentBatchName);

            // If the combo box has no selection, its Text is empty, and that empty name goes into
            // the list as given.
            this._batchViewNameList.Add(this.comboBox_ReferenceBatch.Text);
            this.DisplayListByBatchNames(true, this._batchViewNameList, color, this._bright, false, Frm_MultiBatchControl.CommonData.IsExtend);
        }

        /// <summary>
        /// Stores a clone of the edited coefficient under the current batch index, replacing any
        /// earlier value. The display is redrawn only when IsFormShow returns false. The
        /// coefficient is then sent for the current batch's selected area; that lookup throws if
        /// ListSelectAreaInfo has no entry for the batch name.
        /// </summary>
        private void uC_RGBAdjust_ValueChangeEvent(object sender, AdjustRGBValueEventArgs args)
        {
            int currIndex = this.GetCurrentBatchNameIndex(this._currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex] = this.CloneCoefficient(args.AdjustCoefficient);

            if (this.IsFormShow() == false)
            {
                this.DisplayTabColor(this._currentColor);
            }

            this.UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[this._currentBatchName],
                Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex], this._currentBatchName);
        }

        /// <summary>
        /// Same flow as the RGB handler: the HSI panel also reports its result as an RGB
        /// coefficient, so the stored data has one form whichever panel the user edits.
        /// </summary>
        private void uC_HSIAdjust_ValueChangeEvent(object sender, AdjustRGBValueEventArgs args)
        {
            int currIndex = this.GetCurrentBatchNameIndex(this._currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex] = this.CloneCoefficient(args.AdjustCoefficient);

            if (this.IsFormShow() == false)
            {
                this.DisplayTabColor(this._currentColor);
            }

            this.UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[this._currentBatchName],
                Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex], this._currentBatchName);
        }

        /// <summary>
        /// Pushes the stored coefficient for the current batch into whichever panel its radio
        /// button selects. Nothing happens when the batch list is null or ResultBatchSettingCoef
        /// has no entry for the current index. The RGB branch copies the nine values directly. The
        /// HSI branch converts each primary's row in turn, and on the first failed conversion it
        /// disables the HSI option, checks RGB, shows the RGB panel and calls itself again. That
        /// second call takes the RGB branch, which does not recurse.
        /// </summary>
        private void LoadData()
        {
            if (Frm_MultiBatchControl.CommonData.BatchNameList == null)
            {
                return;
            }
            int currIndex = this.GetCurrentBatchNameIndex(this._currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            if (Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.ContainsKey(currIndex))
            {
                if (this.radioButton_NormalRGB.Checked)
                {
                    AdjustRGBValue value = default(AdjustRGBValue);
                    value.RedR = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].RedR;
                    value.RedG = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].RedG;
                    value.RedB = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].RedB;
                    value.GreenR = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].GreenR;
                    value.GreenG = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].GreenG;
                    value.GreenB = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].GreenB;
                    value.BlueR = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].BlueR;
                    value.BlueG = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].BlueG;
                    value.BlueB = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].BlueB;
                    this.uC_RGBAdjust.AdjustRGBValue = value;
                    this.uC_RGBAdjust.Coef = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex];
                }
                else if (this.radioButton_NormalHSI.Checked)
                {
                    AdjustHSIValue tmp = default(AdjustHSIValue);
                    RGB rgb;
                    HSI hsi = default(HSI);
                    rgb.R = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].RedR;
                    rgb.G = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].RedG;
                    rgb.B = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].RedB;
                    if (AdjustCoefficient.IsRGBtoHSI(Nova.Correct.Algorithm.Common.Color.Red, rgb, ref hsi))
                    {
                        tmp.RedH = hsi.H;
                        tmp.RedS = hsi.S;
                        tmp.RedI = hsi.I;
                        this.radioButton_NormalHSI.Enabled = true;
                        this.radioButton_NormalHSI.Checked = true;
                    }
                    else
                    {
                        this.radioButton_NormalHSI.Enabled = false;
                        this.radioButton_NormalHSI.Checked = false;
                        this.radioButton_NormalRGB.Checked = true;
                        this.uC_RGBAdjust.Visible = true;
                        this.uC_HSIAdjust.Visible = false;
                        this.LoadData();
                        return;
                    }

                    // The same rgb and hsi variables are reused for each primary, so each
                    // conversion overwrites the previous one's output only after its values have
                    // been copied into tmp.
                    rgb.R = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].GreenR;
                    rgb.G = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].GreenG;
                    rgb.B = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].GreenB;
                    if (AdjustCoefficient.IsRGBtoHSI(Nova.Correct.Algorithm.Common.Color.Green, rgb, ref hsi))
                    {
                        tmp.GreenH = hsi.H;
                        tmp.GreenS = hsi.S;
                        tmp.GreenI = hsi.I;
                        this.radioButton_NormalHSI.Enabled = true;
                        this.radioButton_NormalHSI.Checked = true;
                    }
                    else
                    {
                        this.radioButton_NormalHSI.Enabled = false;
                        this.uC_RGBAdjust.Visible = true;
                        this.uC_HSIAdjust.Visible = false;
                        this.radioButton_NormalHSI.Checked = false;
                        this.radioButton_NormalRGB.Checked = true;
                        this.LoadData();
                        return;
                    }

                    rgb.R = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].BlueR;
                    rgb.G = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].BlueG;
                    rgb.B = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].BlueB;
                    if (AdjustCoefficient.IsRGBtoHSI(Nova.Correct.Algorithm.Common.Color.Blue, rgb, ref hsi))
                    {
                        tmp.BlueH = hsi.H;
                        tmp.BlueS = hsi.S;
                        tmp.BlueI = hsi.I;
                        this.radioButton_NormalHSI.Enabled = true;
                        this.radioButton_NormalHSI.Checked = true;
                    }
                    else
                    {
                        this.radioButton_NormalHSI.Enabled = false;
                        this.uC_RGBAdjust.Visible = true;
                        this.uC_HSIAdjust.Visible = false;
                        this.radioButton_NormalHSI.Checked = false;
                        this.radioButton_NormalRGB.Checked = true;
                        this.LoadData();
                        return;
                    }

                    this.uC_HSIAdjust.AdjustRGBValue = tmp;
                    this.uC_HSIAdjust.Coef = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex];
                }
            }
        }

        /// <summary>
        /// Lists every batch name except the current one. The counter i advances only for added
        /// names, so it equals the item's position in the combo box. For example, with batches [A,
        /// B, C], current B and target C, the items are [A, C] and C gets position 1, not 2. The
        /// saved index is applied only when the list is not empty. Setting it raises
        /// SelectedIndexChanged, and the static reference batch name is then set here as well.
        /// </summary>
        private void LoadComboxItem()
        {
            this.comboBox_ReferenceBatch.Items.Clear();

            int i = 0;
            for (int index = 0; index < Frm_MultiBatchControl.CommonData.BatchNameList.Count; index++)
            {
                if (!Frm_MultiBatchControl.CommonData.BatchNameList[index].Equals(this._currentBatchName))
                {
                    this.comboBox_ReferenceBatch.Items.Add(Frm_MultiBatchControl.CommonData.BatchNameList[index]);

                    if (Frm_MultiBatchControl.CommonData.IsHasTarget)
                    {
                        if (Frm_MultiBatchControl.CommonData.BatchNameList[index].Equals(Frm_MultiBatchControl.CommonData.StrTargetBatchName))
                        {
                            // Without a target batch, or when no item matches it,
                            // _currentSelectIndex keeps whatever value it already held.
                            _currentSelectIndex = i;
                        }
                    }

                    i++;
                }
            }

            if (this.comboBox_ReferenceBatch.Items.Count > 0)
            {
                this.comboBox_ReferenceBatch.SelectedIndex = this._currentSelectIndex;
                Frm_MultiBatchControl.CurrentReferenceBatchName = comboBox_ReferenceBatch.Text;
            }
        }

        /// <summary>
        /// Copies coefficients from the previous step's dictionary, BalanceAdjustBatchCoef, into
        /// this step's dictionary. With isConstraint true, only the current batch's entry is
        /// replaced; Remove on a missing key just returns false. With false, all entries are
        /// rebuilt, so batches absent from the previous step lose their entry here. Each value is
        /// cloned, so later edits here do not change the previous step's data.
        /// </summary>
        private void ClonePreStepCoefData(bool isConstraint)
        {
            if (isConstraint)
            {
                int currIndex = this.GetCurrentBatchNameIndex(this._currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Remove(currIndex);
                Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Add(currIndex, this.CloneCoefficient(Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef[currIndex]));
            }
            else
            {
                Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Clear();
                foreach (int index in Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef.Keys)
                {
                    Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Add(index, this.CloneCoefficient(Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef[index]));
                }
            }
        }

        /// <summary>
        /// Asks AdjustCoefficient for the balance limits of every RGB and HSI coefficient and
        /// copies them field by field into each panel's own range type. The library types and the
        /// panel types are distinct structs, which is why the copy is field by field.
        /// </summary>
        private void SetValueMaxMin()
        {
            RGBRange rgbRange = default(RGBRange);
            AdjustCoefficient.CalculateBalanceRGBRodRange(ref rgbRange);
            HSIRange hsiRange = default(HSIRange);
            AdjustCoefficient.CalculateBalanceHSIRodRange(ref hsiRange);

            AdjustRGBRange range = default(AdjustRGBRange);
            range.RedRMax = rgbRange.RedRMax;
            range.RedRMin = rgbRange.RedRMin;
            range.RedGMax = rgbRange.RedGMax;
            range.RedGMin = rgbRange.RedGMin;
            range.RedBMax = rgbRange.RedBMax;
            range.RedBMin = rgbRange.RedBMin;
            range.GreenRMax = rgbRange.GreenRMax;
            range.GreenRMin = rgbRange.GreenRMin;
            range.GreenGMax = rgbRange.GreenGMax;
            range.GreenGMin = rgbRange.GreenGMin;
            range.GreenBMax = rgbRange.GreenBMax;
            range.GreenBMin = rgbRange.GreenBMin;
            range.BlueRMax = rgbRange.BlueRMax;
            range.BlueRMin = rgbRange.BlueRMin;
            range.BlueGMax = rgbRange.BlueGMax;
            range.BlueGMin = rgbRange.BlueGMin;
            range.BlueBMax = rgbRange.BlueBMax;
            range.BlueBMin = rgbRange.BlueBMin;
            this.uC_RGBAdjust.AdjustRGBRange = range;

            AdjustHSIRange hsiRangeTmp = default(AdjustHSIRange);
            hsiRangeTmp.RedHMax = hsiRange.RedHMax;
            hsiRangeTmp.RedHMin = hsiRange.RedHMin;
            hsiRangeTmp.RedSMax = hsiRange.RedSMax;
            hsiRangeTmp.RedSMin = hsiRange.RedSMin;
            hsiRangeTmp.RedIMax = hsiRange.RedIMax;
            hsiRangeTmp.RedIMin = hsiRange.RedIMin;
            hsiRangeTmp.GreenHMax = hsiRange.GreenHMax;
            hsiRangeTmp.GreenHMin = hsiRange.GreenHMin;
            hsiRangeTmp.GreenSMax = hsiRange.GreenSMax;
            hsiRangeTmp.GreenSMin = hsiRange.GreenSMin;
            hsiRangeTmp.GreenIMax = hsiRange.GreenIMax;
            hsiRangeTmp.GreenIMin = hsiRange.GreenIMin;
            hsiRangeTmp.BlueHMax = hsiRange.BlueHMax;
            hsiRangeTmp.BlueHMin = hsiRange.BlueHMin;
            hsiRangeTmp.BlueSMax = hsiRange.BlueSMax;
            hsiRangeTmp.BlueSMin = hsiRange.BlueSMin;
            hsiRangeTmp.BlueIMax = hsiRange.BlueIMax;
            hsiRangeTmp.BlueIMin = hsiRange.BlueIMin;
            this.uC_HSIAdjust.AdjustHSIRange = hsiRangeTmp;
        }

        /// <summary>
        /// Always records the new selection and the shared reference batch name, even during load.
        /// Only the redraw is skipped while _isLoadData is set.
        /// </summary>
        private void comboBox_ReferenceBatch_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this._currentSelectIndex = this.comboBox_ReferenceBatch.SelectedIndex;
            Frm_MultiBatchControl.CurrentReferenceBatchName = this.comboBox_ReferenceBatch.Text;
            if (this._isLoadData)
            {
                return;
            }
            this.DisplayTabColor(this._currentColor);
        }

        /// <summary>
        /// On becoming visible, and only when the shared data, server proxy and display dictionary
        /// all exist, it hands the proxy and dictionary to the base class. It then sets the ranges
        /// before loading values, so the panels have their limits when values arrive, and draws the
        /// current and reference batches. Finally it sends the stored coefficient, but only if the
        /// selected-area and coefficient entries both exist. On becoming hidden it closes all
        /// displays.
        /// </summary>
        private void UC_BalanceAdjustRGB_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible)
            {
                if (Frm_MultiBatchControl.CommonData != null)
                {
                    if (Frm_MultiBatchControl.CommonData.ServerProxy != null && Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic != null)
                    {
                        this.ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
                        this.AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;

                        this.SetValueMaxMin();
                        this.LoadData();

                        if (this._batchViewNameList == null)
                        {
                            this._batchViewNameList = new List<string>();
                        }
                        this._batchViewNameList.Clear();
                        this._batchViewNameList.Add(this._currentBatchName);
                        this._batchViewNameList.Add(this.comboBox_ReferenceBatch.Text);
                        this.DisplayTabColor(this._currentColor);

                        this.DisplayTabColor(this._currentColor);

                        // The explicit key checks here, unlike the value-change handlers, keep the
                        // first show from throwing when no area or coefficient has been stored yet
                        // for this batch.
                        int currIndex = this.GetCurrentBatchNameIndex(this._currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                        if (Frm_MultiBatchControl.CommonData != null &&
                            Frm_MultiBatchControl.CommonData.ListSelectAreaInfo != null &&
                            Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.ContainsKey(this._currentBatchName) &&
                            Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.ContainsKey(currIndex))
                        {
                            this.UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[this._currentBatchName],
                               Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex], this._currentBatchName);
                        }
                    }
                }
            }
            else
            {
                this.CloseAllDisplay();
            }
        }

        /// <summary>
        /// Handles clicks on both radio buttons, reading which one is now checked. Switching to RGB
        /// carries the displayed colour over from the HSI panel and swaps visibility. Switching to
        /// HSI converts all three rows first, so a failure in any row is detected even if an
        /// earlier row succeeded. If any row fails, it returns to RGB, reloads and warns the user.
        /// If all succeed, the HSI panel takes the values, coefficient and colour before it becomes
        /// visible. Both successful paths finish with LoadData.
        /// </summary>
        private void radioButton_NormalHSI_Click(object sender, System.EventArgs e)
        {
            if (this.radioButton_NormalRGB.Checked)
            {
                this.uC_RGBAdjust.CurrentDisColor = this.uC_HSIAdjust.CurrentDisColor;
                this.uC_RGBAdjust.Visible = true;
                this.uC_HSIAdjust.Visible = false;
                this.DisplayTabColor(this.uC_RGBAdjust.CurrentDisColor);
            }
            else if (this.radioButton_NormalHSI.Checked)
            {
                bool isRgbtoHSI = true;
                AdjustHSIValue tmp = default(AdjustHSIValue);
                RGB rgb;
                HSI hsi = default(HSI);
                int currIndex = this.GetCurrentBatchNameIndex(this._currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                rgb.R = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].RedR;
                rgb.G = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].RedG;
                rgb.B = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].RedB;
                // Unlike LoadData, a failed row only sets the flag here, so the remaining rows are
                // still tried before the fallback.
                if (AdjustCoefficient.IsRGBtoHSI(Nova.Correct.Algorithm.Common.Color.Red, rgb, ref hsi) == false)
                {
                    isRgbtoHSI = false;
                }
                else
                {
                    tmp.RedH = hsi.H;
                    tmp.RedS = hsi.S;
                    tmp.RedI = hsi.I;
                }

                rgb.R = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].GreenR;
                rgb.G = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].GreenG;
                rgb.B = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].GreenB;
                if (AdjustCoefficient.IsRGBtoHSI(Nova.Correct.Algorithm.Common.Color.Green, rgb, ref hsi) == false)
                {
                    isRgbtoHSI = false;
                }
                else
                {
                    tmp.GreenH = hsi.H;
                    tmp.GreenS = hsi.S;
                    tmp.GreenI = hsi.I;
                }

                rgb.R = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].BlueR;
                rgb.G = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].BlueG;
                rgb.B = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex].BlueB;
                if (AdjustCoefficient.IsRGBtoHSI(Nova.Correct.Algorithm.Common.Color.Blue, rgb, ref hsi) == false)
                {
                    isRgbtoHSI = false;
                }
                else
                {
                    tmp.BlueH = hsi.H;
                    tmp.BlueS = hsi.S;
                    tmp.BlueI = hsi.I;
                }

                // On fallback _currentColor is taken from the RGB panel, so later redraws use the
                // colour that is actually shown. The warning's owner is the form two levels up,
                // and it is shown after the panels are restored.
                if (isRgbtoHSI == false)
                {
                    this.radioButton_NormalRGB.Checked = true;
                    this.uC_RGBAdjust.Visible = true;
                    this.uC_HSIAdjust.Visible = false;
                    this.DisplayTabColor(this.uC_RGBAdjust.CurrentDisColor);
                    _currentColor = this.uC_RGBAdjust.CurrentDisColor;
                    this.LoadData();
                    ShowCustomMessageBox(this.Parent.Parent as Form, strCurrentColorError,
                                         strWarningText, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warming);
                    return;
                }
                this.uC_HSIAdjust.AdjustRGBValue = tmp;
                this.uC_HSIAdjust.Coef = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex];
                this.uC_HSIAdjust.CurrentDisColor = this.uC_RGBAdjust.CurrentDisColor;
                this.uC_RGBAdjust.Visible = false;
                this.uC_HSIAdjust.Visible = true;
                this.DisplayTabColor(this.uC_HSIAdjust.CurrentDisColor);
            }

            this.LoadData();
        }

        /// <summary>
        /// Undoes this step for the current batch only, and only after the user confirms. It
        /// restores the previous step's coefficient, reloads it into the visible panel, redraws
        /// when IsFormShow is false, and sends the restored coefficient for the batch's selected
        /// area. Other batches keep their edits.
        /// </summary>
        private void crystalButton_CancelAdjust_Click(object sender, EventArgs e)
        {
            if (Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strConfirmText, strMessageText,
               MessageBoxButtons.YesNo, Nova.Windows.Forms.MessageBoxIconType.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            this.ClonePreStepCoefData(true);
            this.LoadData();

            if (this.IsFormShow() == false)
            {
                this.DisplayTabColor(_currentColor);
            }

            int currIndex = this.GetCurrentBatchNameIndex(this._currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            this.UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[this._currentBatchName],
                Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[currIndex], this._currentBatchName);
        }

        /// <summary>
        /// Wraps the combo box fill in _isLoadData, so the selection change it causes updates the
        /// reference name without drawing anything before the control is visible.
        /// </summary>
        private void UC_BalanceAdjustRGB_Load(object sender, EventArgs e)
        {
            this._isLoadData = true;
            this.LoadComboxItem();
            this._isLoadData = false;
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Standard designer disposal: the components container is released only on an explicit
        /// dispose, then the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. RGB is checked and its panel is visible by default, while the HSI
        /// panel starts hidden at the same position. Both radio buttons share one Click handler.
        /// The four preset combo items are replaced by LoadComboxItem when the control loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_BalanceAdjustRGBCoef = new System.Windows.Forms.GroupBox();
            this.crystalButton_CancelAdjust = new Nova.Control.CrystalButton();
            this.uC_HSIAdjust = new SyveTra.GigabitSystem.UI.UC_HSIAdjust();
            this.label_NormalAdjustType = new System.Windows.Forms.Label();
            this.radioButton_NormalHSI = new System.Windows.Forms.RadioButton();
            this.radioButton_NormalRGB = new System.Windows.Forms.RadioButton();
            this.uC_RGBAdjust = new SyveTra.GigabitSystem.UI.UC_RGBAdjust();
            this.groupBox_RGBReferenceBatch = new System.Windows.Forms.GroupBox();
            this.comboBox_ReferenceBatch = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_BalanceAdjustRGBCoef.SuspendLayout();
            this.groupBox_RGBReferenceBatch.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_BalanceAdjustRGBCoef
            // 
            this.groupBox_BalanceAdjustRGBCoef.Controls.Add(this.crystalButton_CancelAdjust);
            this.groupBox_BalanceAdjustRGBCoef.Controls.Add(this.uC_HSIAdjust);
            this.groupBox_BalanceAdjustRGBCoef.Controls.Add(this.label_NormalAdjustType);
            this.groupBox_BalanceAdjustRGBCoef.Controls.Add(this.radioButton_NormalHSI);
            this.groupBox_BalanceAdjustRGBCoef.Controls.Add(this.radioButton_NormalRGB);
            this.groupBox_BalanceAdjustRGBCoef.Controls.Add(this.uC_RGBAdjust);
            this.groupBox_BalanceAdjustRGBCoef.Location = new System.Drawing.Point(45, 81);
            this.groupBox_BalanceAdjustRGBCoef.Name = "groupBox_BalanceAdjustRGBCoef";
            this.groupBox_BalanceAdjustRGBCoef.Size = new System.Drawing.Size(516, 222);
            this.groupBox_BalanceAdjustRGBCoef.TabIndex = 11;
            this.groupBox_BalanceAdjustRGBCoef.TabStop = false;
            this.groupBox_BalanceAdjustRGBCoef.Text = "均衡调节（红绿蓝）";
            // 
            // crystalButton_CancelAdjust
            // 
            this.crystalButton_CancelAdjust.AutoEllipsis = true;
            this.crystalButton_CancelAdjust.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CancelAdjust.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CancelAdjust.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CancelAdjust.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_CancelAdjust.ButtonCornorRadius = 5;
            this.crystalButton_CancelAdjust.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CancelAdjust.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CancelAdjust.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.crystalButton_CancelAdjust.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_CancelAdjust.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_CancelAdjust.IsButtonFoucs = false;
            this.crystalButton_CancelAdjust.Location = new System.Drawing.Point(400, 189);
            this.crystalButton_CancelAdjust.Name = "crystalButton_CancelAdjust";
            this.crystalButton_CancelAdjust.Size = new System.Drawing.Size(100, 29);
            this.crystalButton_CancelAdjust.TabIndex = 9;
            this.crystalButton_CancelAdjust.Text = "撤销调节";
            this.crystalButton_CancelAdjust.Transparency = 50;
            this.crystalButton_CancelAdjust.UseVisualStyleBackColor = false;
            this.crystalButton_CancelAdjust.Click += new System.EventHandler(this.crystalButton_CancelAdjust_Click);
            // 
            // uC_HSIAdjust
            // 
            this.uC_HSIAdjust.AllCommPortLedDisplayDic = null;
            this.uC_HSIAdjust.BackColor = System.Drawing.Color.Transparent;
            this.uC_HSIAdjust.CommonDataEx = null;
            this.uC_HSIAdjust.CurrentDisColor = System.Drawing.Color.Red;
            this.uC_HSIAdjust.HsAdjustType = SyveTra.GigabitSystem.UI.HSAdjustType.NormalRGBW;
            this.uC_HSIAdjust.Location = new System.Drawing.Point(10, 49);
            this.uC_HSIAdjust.Name = "uC_HSIAdjust";
            this.uC_HSIAdjust.SelectedPortName = "";
            this.uC_HSIAdjust.ServerProxy = null;
            this.uC_HSIAdjust.Size = new System.Drawing.Size(500, 135);
            this.uC_HSIAdjust.TabIndex = 14;
            this.uC_HSIAdjust.Visible = false;
            // 
            // label_NormalAdjustType
            // 
            this.label_NormalAdjustType.AutoSize = true;
            this.label_NormalAdjustType.Location = new System.Drawing.Point(26, 25);
            this.label_NormalAdjustType.Name = "label_NormalAdjustType";
            this.label_NormalAdjustType.Size = new System.Drawing.Size(65, 12);
            this.label_NormalAdjustType.TabIndex = 13;
            this.label_NormalAdjustType.Text = "调节方式：";
            // 
            // radioButton_NormalHSI
            // 
            this.radioButton_NormalHSI.AutoSize = true;
            this.radioButton_NormalHSI.Location = new System.Drawing.Point(340, 25);
            this.radioButton_NormalHSI.Name = "radioButton_NormalHSI";
            this.radioButton_NormalHSI.Size = new System.Drawing.Size(41, 16);
            this.radioButton_NormalHSI.TabIndex = 12;
            this.radioButton_NormalHSI.Text = "HSI";
            this.radioButton_NormalHSI.UseVisualStyleBackColor = true;
            this.radioButton_NormalHSI.Click += new System.EventHandler(this.radioButton_NormalHSI_Click);
            // 
            // radioButton_NormalRGB
            // 
            this.radioButton_NormalRGB.AutoSize = true;
            this.radioButton_NormalRGB.Checked = true;
            this.radioButton_NormalRGB.Location = new System.Drawing.Point(167, 25);
            this.radioButton_NormalRGB.Name = "radioButton_NormalRGB";
            this.radioButton_NormalRGB.Size = new System.Drawing.Size(41, 16);
            this.radioButton_NormalRGB.TabIndex = 11;
            this.radioButton_NormalRGB.TabStop = true;
            this.radioButton_NormalRGB.Text = "RGB";
            this.radioButton_NormalRGB.UseVisualStyleBackColor = true;
            this.radioButton_NormalRGB.Click += new System.EventHandler(this.radioButton_NormalHSI_Click);
            // 
            // uC_RGBAdjust
            // 
            this.uC_RGBAdjust.AdjustType = SyveTra.GigabitSystem.UI.AdjustType.RGB;
            this.uC_RGBAdjust.AllCommPortLedDisplayDic = null;
            this.uC_RGBAdjust.BackColor = System.Drawing.Color.Transparent;
            this.uC_RGBAdjust.CommonDataEx = null;
            this.uC_RGBAdjust.CurrentDisColor = System.Drawing.Color.Red;
            this.uC_RGBAdjust.HsAdjustType = SyveTra.GigabitSystem.UI.HSAdjustType.NormalRGBW;
            this.uC_RGBAdjust.Location = new System.Drawing.Point(10, 49);
            this.uC_RGBAdjust.Name = "uC_RGBAdjust";
            this.uC_RGBAdjust.SelectedPortName = "";
            this.uC_RGBAdjust.ServerProxy = null;
            this.uC_RGBAdjust.Size = new System.Drawing.Size(500, 135);
            this.uC_RGBAdjust.TabIndex = 5;
            // 
            // groupBox_RGBReferenceBatch
            // 
            this.groupBox_RGBReferenceBatch.Controls.Add(this.comboBox_ReferenceBatch);
            this.groupBox_RGBReferenceBatch.Controls.Add(this.label1);
            this.groupBox_RGBReferenceBatch.Location = new System.Drawing.Point(45, 19);
            this.groupBox_RGBReferenceBatch.Name = "groupBox_RGBReferenceBatch";
            this.groupBox_RGBReferenceBatch.Size = new System.Drawing.Size(516, 56);
            this.groupBox_RGBReferenceBatch.TabIndex = 12;
            this.groupBox_RGBReferenceBatch.TabStop = false;
            this.groupBox_RGBReferenceBatch.Text = "参考批次选择";
            // 
            // comboBox_ReferenceBatch
            // 
            this.comboBox_ReferenceBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ReferenceBatch.FormattingEnabled = true;
            this.comboBox_ReferenceBatch.Items.AddRange(new object[] {
            "批次1",
            "批次2",
            "批次3",
            "批次4"});
            this.comboBox_ReferenceBatch.Location = new System.Drawing.Point(167, 22);
            this.comboBox_ReferenceBatch.Name = "comboBox_ReferenceBatch";
            this.comboBox_ReferenceBatch.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ReferenceBatch.TabIndex = 15;
            this.comboBox_ReferenceBatch.SelectedIndexChanged += new System.EventHandler(this.comboBox_ReferenceBatch_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "参考批次：";
            // 
            // UC_BalanceAdjustRGB
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_RGBReferenceBatch);
            this.Controls.Add(this.groupBox_BalanceAdjustRGBCoef);
            this.Name = "UC_BalanceAdjustRGB";
            this.Size = new System.Drawing.Size(600, 310);
            this.Load += new System.EventHandler(this.UC_BalanceAdjustRGB_Load);
            this.VisibleChanged += new System.EventHandler(this.UC_BalanceAdjustRGB_VisibleChanged);
            this.groupBox_BalanceAdjustRGBCoef.ResumeLayout(false);
            this.groupBox_BalanceAdjustRGBCoef.PerformLayout();
            this.groupBox_RGBReferenceBatch.ResumeLayout(false);
            this.groupBox_RGBReferenceBatch.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
