/*
 * Per-batch white balance adjustment page. Three scroll bars, each paired with a numeric spinner
 * and a label, set the red, green and blue white values of the current batch. When the page
 * becomes visible, it takes the server proxy and display dictionary from
 * Frm_MultiBatchControl.CommonData, sets the control ranges, loads the stored coefficient and
 * shows the current and reference batches in white. Moving a bar recomputes _coef through
 * AdjustCoefficient. When the scroll ends or a spinner changes, a clone of _coef goes into
 * BalanceWAdjustBatchCoef and is sent out with UpdateCoefficientDataByName. Cancel rebuilds the
 * batch's entry from BalanceRgbAdjustBatchCoef.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Color = System.Drawing.Color;
using System.Windows.Forms;
using Nova.Control;
using Nova.Correct.Algorithm;
using Nova.Correct.Algorithm.Common;
using Nova.Drawing;
using SyveTra.GigabitSystem.DataClass;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Note: 校正菜单下白平衡调节
    /// </summary>
    public class UC_BalanceAdjustW : UC_BalanceMaster
    {
        /// <summary>
        /// Working coefficient for the current batch. It is taken from the BalanceWAdjustBatchCoef
        /// entry in LoadData and passed by ref to BalanceRGBAdjustCoefficient on each bar change. A
        /// clone of it is stored back on upload.
        /// </summary>
        private Coefficient _coef;
        /// <summary>
        /// True while the bar handler writes the spinners, so numericUpDown_BWRR_ValueChanged
        /// returns instead of writing back to the bar and uploading again.
        /// </summary>
        private bool _isChangeHscrollBar;
        /// <summary>
        /// True while LoadData or SetValueMaxMin set control values, so spinner events raised by
        /// those assignments are ignored.
        /// </summary>
        private bool _isLoadData;
        /// <summary>
        /// Nine components copied from the stored coefficient. The value shown for each white
        /// channel is the sum of one column, e.g. red = RedR + GreenR + BlueR.
        /// </summary>
        private AdjustRGBValue _aRGBValue;

        private IContainer components;
        private GroupBox groupBox_BalanceAdjustWCoef;
        private CrystalButton crystalButton_CancelAdjust;
        private Label labelBWBB;
        private Label labelBWGG;
        private Label labelBWRR;
        private HScrollBar hScrollBar_BWBB;
        private HScrollBar hScrollBar_BWGG;
        private Label label_BWBB;
        private Label label_BWGG;
        private Label label_BWRR;
        private HScrollBar hScrollBar_BWRR;
        private GroupBox groupBox_WReferenceBatch;
        private ComboBox comboBox_ReferenceBatch;
        private Label label1;
        private NumericUpDown numericUpDown_BWBB;
        private NumericUpDown numericUpDown_BWGG;
        private NumericUpDown numericUpDown_BWRR;

        public UC_BalanceAdjustW()
        {
            InitializeComponent();
        }

        public override void UpLoadLan()
        {
            base.UpLoadLan();
        }

        private void comboBox_ReferenceBatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Records the choice in the inherited _currentSelectIndex field.
            _currentSelectIndex = comboBox_ReferenceBatch.SelectedIndex;
        }

        private void crystalButton_CancelAdjust_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; answering No leaves the coefficient and controls
            // untouched.
            if (CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, LanguageMessage.Message_ConisderUseDefaultSetting, "",
                   MessageBoxButtons.YesNo, MessageBoxIconType.Question) == DialogResult.No)
            {
                return;
            }

            // The batch's white coefficient is replaced by a clone of its RGB-adjust coefficient
            // before LoadData runs, because LoadData reads the controls' values from that
            // dictionary entry.
            ClonePreStepCoefData(true);
            LoadData();

            if (!IsFormShow())
            {
                DisplayView(Color.White);
            }

            // Sends the restored coefficient for the current batch out, as a normal upload does.
            int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName],
                Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index], _currentBatchName);
        }

        private void UC_BalanceAdjustW_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)//初始或界面转换
            {
                // All three must be non-null; otherwise nothing is loaded and the controls keep
                // their earlier values.
                if (null != Frm_MultiBatchControl.CommonData &&
                    null != Frm_MultiBatchControl.CommonData.ServerProxy &&
                    null != Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic)
                {
                    ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
                    AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;

                    // Ranges are set before LoadData because assigning HScrollBar.Value outside
                    // Minimum..Maximum throws ArgumentOutOfRangeException.
                    SetValueMaxMin();
                    LoadData();

                    DisplayView(Color.White);
                    DisplayView(Color.White);
                }
            }
            else
            {
                // Leaving the page closes every display opened for it.
                CloseAllDisplay();
            }
        }

        /// <summary>
        /// One handler serves all three bars, and the sender's Name picks the channel. The RGB
        /// passed on holds the bar's value in that channel's slot and the other two stored
        /// components of that channel's row.
        /// </summary>
        private void hScrollBar_BWBB_ValueChanged(object sender, EventArgs e)
        {
            // Set for the whole handler so the spinner assignments below do not re-enter through
            // numericUpDown_BWRR_ValueChanged.
            _isChangeHscrollBar = true;
            RGB rgbValue = new RGB();
            HScrollBar hScrollBar = sender as HScrollBar;
            if (hScrollBar.Name == "hScrollBar_BWRR")
            {
                rgbValue.R = hScrollBar_BWRR.Value;
                rgbValue.G = _aRGBValue.RedG;
                rgbValue.B = _aRGBValue.RedB;
            }
            if (hScrollBar.Name == "hScrollBar_BWGG")
            {
                rgbValue.R = _aRGBValue.GreenR;
                rgbValue.G = hScrollBar_BWGG.Value;
                rgbValue.B = _aRGBValue.GreenB;
            }
            if (hScrollBar.Name == "hScrollBar_BWBB")
            {
                rgbValue.R = _aRGBValue.BlueR;
                rgbValue.G = _aRGBValue.BlueG;
                rgbValue.B = hScrollBar_BWBB.Value;
            }

            // When BalanceRGBAdjustCoefficient rejects the value, the bar reverts to its column
            // sum (RedR 1000, GreenR 20, BlueR 30 gives 1050). That assignment raises ValueChanged
            // again, so this handler runs once more with the reverted value before returning.
            if (hScrollBar.Name == "hScrollBar_BWRR")
            {
                if (
                    !AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.WhiteR,
                        rgbValue, ref _coef))
                {
                    hScrollBar.Value = (_aRGBValue.RedR + _aRGBValue.GreenR + _aRGBValue.BlueR);
                    _isChangeHscrollBar = false;
                    return;
                }
                labelBWRR.Text = hScrollBar.Value.ToString();
                numericUpDown_BWRR.Value = hScrollBar.Value;
                // Only the diagonal component follows the bar; the other two stay as loaded.
                _aRGBValue.RedR = hScrollBar.Value;
            }
            if (hScrollBar.Name == "hScrollBar_BWGG")
            {
                if (
                    !AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.WhiteG,
                        rgbValue, ref _coef))
                {
                    hScrollBar.Value = (_aRGBValue.RedG + _aRGBValue.GreenG + _aRGBValue.BlueG);
                    _isChangeHscrollBar = false;
                    return;
                }
                labelBWGG.Text = hScrollBar.Value.ToString();
                numericUpDown_BWGG.Value = hScrollBar.Value;
                _aRGBValue.GreenG = hScrollBar.Value;
            }
            if (hScrollBar.Name == "hScrollBar_BWBB")
            {
                if (
                    !AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.WhiteB,
                        rgbValue, ref _coef))
                {
                    hScrollBar.Value = (_aRGBValue.RedB + _aRGBValue.GreenB + _aRGBValue.BlueB);
                    _isChangeHscrollBar = false;
                    return;
                }
                labelBWBB.Text = hScrollBar.Value.ToString();
                numericUpDown_BWBB.Value = hScrollBar.Value;
                _aRGBValue.BlueB = hScrollBar.Value;
            }

            _isChangeHscrollBar = false;
        }

        /// <summary>
        /// Only EndScroll uploads, so dragging the thumb changes _coef and the controls locally but
        /// sends nothing until the scroll finishes.
        /// </summary>
        private void hScrollBar_BWBB_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                ValueChangeUploadCoef();
            }
        }

        /// <summary>
        /// Shared upload step for bar and spinner changes. It redraws when IsFormShow is false,
        /// stores a clone of _coef under the current batch's index, then sends that stored entry
        /// out.
        /// </summary>
        private void ValueChangeUploadCoef()
        {
            if (!IsFormShow())
            {
                DisplayView(Color.White);
            }

            int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index] = CloneCoefficient(_coef);

            // 更新待输出调节系数
            UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName],
                Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index], _currentBatchName);
        }

        /// <summary>
        /// Note: 显示前后两批次的数据
        /// </summary>
        /// <param name="color"></param>
        private void DisplayView(Color color)
        {
            // The inherited list is created on first use and always rebuilt with two names: the
            // current batch first, then the reference batch text.
            if (null == _batchViewNameList)
            {
                _batchViewNameList = new List<string>();
            }

            _batchViewNameList.Clear();
            _batchViewNameList.Add(_currentBatchName);
            _batchViewNameList.Add(comboBox_ReferenceBatch.Text);

            // 显示
            DisplayListByBatchNames(true, _batchViewNameList, color, _bright, false, Frm_MultiBatchControl.CommonData.IsExtend);
        }

        /// <summary>
        /// Fills the reference combo with every batch except the current one, selects the reference
        /// batch, then copies the stored white coefficient into the controls and _coef.
        /// </summary>
        private void LoadData()
        {
            _isLoadData = true;
            comboBox_ReferenceBatch.Items.Clear();

            if (null == Frm_MultiBatchControl.CommonData.BatchNameList)
            {
                _isLoadData = false;
                return;
            }

            int selectIndex = 0;
            int count = 0;
            // count is the item's position in the combo, which skips the current batch. With
            // BatchNameList [A, B, C], current B and reference C, the combo holds [A, C] and
            // selectIndex becomes 1.
            for (int i = 0; i < Frm_MultiBatchControl.CommonData.BatchNameList.Count; i++)
            {
                if (Frm_MultiBatchControl.CommonData.BatchNameList[i].Equals(_currentBatchName))
                {
                    continue;
                }
                comboBox_ReferenceBatch.Items.Add(Frm_MultiBatchControl.CommonData.BatchNameList[i]);

                if (Frm_MultiBatchControl.CurrentReferenceBatchName.Equals(
                    Frm_MultiBatchControl.CommonData.BatchNameList[i]))
                {
                    selectIndex = count;
                }
                count++;
            }
            // With no other batch there is nothing to select, and the index stays unset.
            if (comboBox_ReferenceBatch.Items.Count > 0)
            {
                comboBox_ReferenceBatch.SelectedIndex = selectIndex;
                comboBox_ReferenceBatch.SelectedText = Frm_MultiBatchControl.CurrentReferenceBatchName;
            }

            // 界面赋值
            int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            // Without an entry for this index, the controls and _coef keep their previous values.
            if (Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.ContainsKey(index))
            {
                _aRGBValue.RedR = Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index].RedR;
                _aRGBValue.RedG = Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index].RedG;
                _aRGBValue.RedB = Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index].RedB;
                _aRGBValue.GreenR = Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index].GreenR;
                _aRGBValue.GreenG = Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index].GreenG;
                _aRGBValue.GreenB = Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index].GreenB;
                _aRGBValue.BlueR = Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index].BlueR;
                _aRGBValue.BlueG = Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index].BlueG;
                _aRGBValue.BlueB = Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index].BlueB;
                // Each bar shows its channel's column sum, the same sum a rejected change reverts
                // to.
                hScrollBar_BWRR.Value = _aRGBValue.RedR + _aRGBValue.GreenR + _aRGBValue.BlueR;
                hScrollBar_BWGG.Value = _aRGBValue.RedG + _aRGBValue.GreenG + _aRGBValue.BlueG;
                hScrollBar_BWBB.Value = _aRGBValue.RedB + _aRGBValue.GreenB + _aRGBValue.BlueB;

                labelBWRR.Text = hScrollBar_BWRR.Value.ToString();
                labelBWGG.Text = hScrollBar_BWGG.Value.ToString();
                labelBWBB.Text = hScrollBar_BWBB.Value.ToString();

                numericUpDown_BWRR.Value = hScrollBar_BWRR.Value;
                numericUpDown_BWGG.Value = hScrollBar_BWGG.Value;
                numericUpDown_BWBB.Value = hScrollBar_BWBB.Value;

                _coef = Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index];
            }

            _isLoadData = false;
        }

        /// <summary>
        /// With isConstraint true, only the current batch's entry is reset. Otherwise every white
        /// entry is rebuilt from the RGB-adjust entries.
        /// </summary>
        private void ClonePreStepCoefData(bool isConstraint)
        {
            if (isConstraint)
            {
                int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                // Removing first means Add never meets an existing key. The RGB-adjust dictionary
                // must hold this index.
                Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Remove(index);
                Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Add(index, CloneCoefficient(Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index]));
                return;
            }
            // The old entries are cleared so that the keys match BalanceRgbAdjustBatchCoef
            // exactly.
            Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Clear();
            foreach (int key in Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Keys)
            {
                Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Add(key, CloneCoefficient(Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[key]));
            }
        }

        /// <summary>
        /// Limits come from the batch's RGB-adjust coefficient, not the white one. _isLoadData is
        /// set because NumericUpDown clamps its Value when Minimum or Maximum change, which raises
        /// ValueChanged.
        /// </summary>
        private void SetValueMaxMin()
        {
            _isLoadData = true;
            RGBRange range = new RGBRange();

            int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            AdjustCoefficient.CalculateBalanceRGBRodRange(Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index], ref range);

            hScrollBar_BWRR.Maximum = range.WhiteRMax;
            hScrollBar_BWRR.Minimum = range.WhiteRMin;
            numericUpDown_BWRR.Maximum = range.WhiteRMax;
            numericUpDown_BWRR.Minimum = range.WhiteRMin;

            hScrollBar_BWGG.Maximum = range.WhiteGMax;
            hScrollBar_BWGG.Minimum = range.WhiteGMin;
            numericUpDown_BWGG.Maximum = range.WhiteGMax;
            numericUpDown_BWGG.Minimum = range.WhiteGMin;

            hScrollBar_BWBB.Maximum = range.WhiteBMax;
            hScrollBar_BWBB.Minimum = range.WhiteBMin;
            numericUpDown_BWBB.Maximum = range.WhiteBMax;
            numericUpDown_BWBB.Minimum = range.WhiteBMin;

            _isLoadData = false;
        }

        /// <summary>
        /// One handler for the three spinners. Writing the bar raises the bar's ValueChanged, which
        /// recomputes _coef and writes this spinner back; the flag guard above stops that write
        /// from looping. The upload then follows.
        /// </summary>
        private void numericUpDown_BWRR_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeHscrollBar || _isLoadData)
            {
                return;
            }
            NumericUpDown numericUpDown = sender as NumericUpDown;
            if ((sender as NumericUpDown).Name == "numericUpDown_BWRR")
            {
                hScrollBar_BWRR.Value = (int)numericUpDown_BWRR.Value;
            }
            if (numericUpDown.Name == "numericUpDown_BWGG")
            {
                hScrollBar_BWGG.Value = (int)numericUpDown_BWGG.Value;
            }
            if (numericUpDown.Name == "numericUpDown_BWBB")
            {
                hScrollBar_BWBB.Value = (int)numericUpDown_BWBB.Value;
            }

            ValueChangeUploadCoef();
        }

        /// <summary>
        /// Wired to Load by the designer; all loading happens in the VisibleChanged handler.
        /// </summary>
        private void UC_BalanceAdjustW_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container before the base control's own disposal.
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
        /// Designer layout. The spinner values (6500, max 15000), the label text and the four combo
        /// items are replaced by SetValueMaxMin and LoadData when the page becomes visible. The
        /// reference combo is disabled, so the selection comes only from CurrentReferenceBatchName.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_BalanceAdjustWCoef = new GroupBox();
            this.numericUpDown_BWBB = new NumericUpDown();
            this.numericUpDown_BWGG = new NumericUpDown();
            this.numericUpDown_BWRR = new NumericUpDown();
            this.labelBWBB = new Label();
            this.labelBWGG = new Label();
            this.labelBWRR = new Label();
            this.hScrollBar_BWBB = new HScrollBar();
            this.hScrollBar_BWGG = new HScrollBar();
            this.label_BWBB = new Label();
            this.label_BWGG = new Label();
            this.label_BWRR = new Label();
            this.hScrollBar_BWRR = new HScrollBar();
            this.crystalButton_CancelAdjust = new CrystalButton();
            this.groupBox_WReferenceBatch = new GroupBox();
            this.comboBox_ReferenceBatch = new ComboBox();
            this.label1 = new Label();
            this.groupBox_BalanceAdjustWCoef.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_BWBB)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BWGG)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BWRR)).BeginInit();
            this.groupBox_WReferenceBatch.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_BalanceAdjustWCoef
            // 
            this.groupBox_BalanceAdjustWCoef.Controls.Add(this.numericUpDown_BWBB);
            this.groupBox_BalanceAdjustWCoef.Controls.Add(this.numericUpDown_BWGG);
            this.groupBox_BalanceAdjustWCoef.Controls.Add(this.numericUpDown_BWRR);
            this.groupBox_BalanceAdjustWCoef.Controls.Add(this.labelBWBB);
            this.groupBox_BalanceAdjustWCoef.Controls.Add(this.labelBWGG);
            this.groupBox_BalanceAdjustWCoef.Controls.Add(this.labelBWRR);
            this.groupBox_BalanceAdjustWCoef.Controls.Add(this.hScrollBar_BWBB);
            this.groupBox_BalanceAdjustWCoef.Controls.Add(this.hScrollBar_BWGG);
            this.groupBox_BalanceAdjustWCoef.Controls.Add(this.label_BWBB);
            this.groupBox_BalanceAdjustWCoef.Controls.Add(this.label_BWGG);
            this.groupBox_BalanceAdjustWCoef.Controls.Add(this.label_BWRR);
            this.groupBox_BalanceAdjustWCoef.Controls.Add(this.hScrollBar_BWRR);
            this.groupBox_BalanceAdjustWCoef.Controls.Add(this.crystalButton_CancelAdjust);
            this.groupBox_BalanceAdjustWCoef.Location = new Point(49, 83);
            this.groupBox_BalanceAdjustWCoef.Name = "groupBox_BalanceAdjustWCoef";
            this.groupBox_BalanceAdjustWCoef.Size = new Size(516, 175);
            this.groupBox_BalanceAdjustWCoef.TabIndex = 12;
            this.groupBox_BalanceAdjustWCoef.TabStop = false;
            this.groupBox_BalanceAdjustWCoef.Text = "均衡调节（白色）";
            // 
            // numericUpDown_BWBB
            // 
            this.numericUpDown_BWBB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.numericUpDown_BWBB.Location = new Point(406, 100);
            this.numericUpDown_BWBB.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_BWBB.Name = "numericUpDown_BWBB";
            this.numericUpDown_BWBB.Size = new Size(52, 21);
            this.numericUpDown_BWBB.TabIndex = 50;
            this.numericUpDown_BWBB.Value = new decimal(new int[] { 6500, 0, 0, 0 });
            this.numericUpDown_BWBB.ValueChanged += new EventHandler(this.numericUpDown_BWRR_ValueChanged);
            // 
            // numericUpDown_BWGG
            // 
            this.numericUpDown_BWGG.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.numericUpDown_BWGG.Location = new Point(405, 68);
            this.numericUpDown_BWGG.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_BWGG.Name = "numericUpDown_BWGG";
            this.numericUpDown_BWGG.Size = new Size(52, 21);
            this.numericUpDown_BWGG.TabIndex = 49;
            this.numericUpDown_BWGG.Value = new decimal(new int[] { 6500, 0, 0, 0 });
            this.numericUpDown_BWGG.ValueChanged += new EventHandler(this.numericUpDown_BWRR_ValueChanged);
            // 
            // numericUpDown_BWRR
            // 
            this.numericUpDown_BWRR.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.numericUpDown_BWRR.Location = new Point(405, 37);
            this.numericUpDown_BWRR.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_BWRR.Name = "numericUpDown_BWRR";
            this.numericUpDown_BWRR.Size = new Size(52, 21);
            this.numericUpDown_BWRR.TabIndex = 48;
            this.numericUpDown_BWRR.Value = new decimal(new int[] { 6500, 0, 0, 0 });
            this.numericUpDown_BWRR.ValueChanged += new EventHandler(this.numericUpDown_BWRR_ValueChanged);
            // 
            // labelBWBB
            // 
            this.labelBWBB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelBWBB.AutoSize = true;
            this.labelBWBB.Location = new Point(411, 103);
            this.labelBWBB.Name = "labelBWBB";
            this.labelBWBB.Size = new Size(29, 12);
            this.labelBWBB.TabIndex = 47;
            this.labelBWBB.Text = "2048";
            // 
            // labelBWGG
            // 
            this.labelBWGG.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelBWGG.AutoSize = true;
            this.labelBWGG.Location = new Point(411, 71);
            this.labelBWGG.Name = "labelBWGG";
            this.labelBWGG.Size = new Size(29, 12);
            this.labelBWGG.TabIndex = 46;
            this.labelBWGG.Text = "2048";
            // 
            // labelBWRR
            // 
            this.labelBWRR.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelBWRR.AutoSize = true;
            this.labelBWRR.Location = new Point(411, 38);
            this.labelBWRR.Name = "labelBWRR";
            this.labelBWRR.Size = new Size(29, 12);
            this.labelBWRR.TabIndex = 45;
            this.labelBWRR.Text = "2048";
            // 
            // hScrollBar_BWBB
            // 
            this.hScrollBar_BWBB.LargeChange = 1;
            this.hScrollBar_BWBB.Location = new Point(126, 103);
            this.hScrollBar_BWBB.Name = "hScrollBar_BWBB";
            this.hScrollBar_BWBB.Size = new Size(271, 17);
            this.hScrollBar_BWBB.TabIndex = 44;
            this.hScrollBar_BWBB.Scroll += new ScrollEventHandler(this.hScrollBar_BWBB_Scroll);
            this.hScrollBar_BWBB.ValueChanged += new EventHandler(this.hScrollBar_BWBB_ValueChanged);
            // 
            // hScrollBar_BWGG
            // 
            this.hScrollBar_BWGG.LargeChange = 1;
            this.hScrollBar_BWGG.Location = new Point(126, 71);
            this.hScrollBar_BWGG.Name = "hScrollBar_BWGG";
            this.hScrollBar_BWGG.Size = new Size(271, 17);
            this.hScrollBar_BWGG.TabIndex = 43;
            this.hScrollBar_BWGG.Scroll += new ScrollEventHandler(this.hScrollBar_BWBB_Scroll);
            this.hScrollBar_BWGG.ValueChanged += new EventHandler(this.hScrollBar_BWBB_ValueChanged);
            // 
            // label_BWBB
            // 
            this.label_BWBB.AutoSize = true;
            this.label_BWBB.Location = new Point(26, 103);
            this.label_BWBB.Name = "label_BWBB";
            this.label_BWBB.Size = new Size(65, 12);
            this.label_BWBB.TabIndex = 42;
            this.label_BWBB.Text = "蓝色亮度：";
            // 
            // label_BWGG
            // 
            this.label_BWGG.AutoSize = true;
            this.label_BWGG.Location = new Point(26, 71);
            this.label_BWGG.Name = "label_BWGG";
            this.label_BWGG.Size = new Size(65, 12);
            this.label_BWGG.TabIndex = 41;
            this.label_BWGG.Text = "绿色亮度：";
            // 
            // label_BWRR
            // 
            this.label_BWRR.AutoSize = true;
            this.label_BWRR.Location = new Point(26, 38);
            this.label_BWRR.Name = "label_BWRR";
            this.label_BWRR.Size = new Size(65, 12);
            this.label_BWRR.TabIndex = 40;
            this.label_BWRR.Text = "红色亮度：";
            // 
            // hScrollBar_BWRR
            // 
            this.hScrollBar_BWRR.LargeChange = 1;
            this.hScrollBar_BWRR.Location = new Point(126, 38);
            this.hScrollBar_BWRR.Name = "hScrollBar_BWRR";
            this.hScrollBar_BWRR.Size = new Size(271, 17);
            this.hScrollBar_BWRR.TabIndex = 39;
            this.hScrollBar_BWRR.Scroll += new ScrollEventHandler(this.hScrollBar_BWBB_Scroll);
            this.hScrollBar_BWRR.ValueChanged += new EventHandler(this.hScrollBar_BWBB_ValueChanged);
            // 
            // crystalButton_CancelAdjust
            // 
            this.crystalButton_CancelAdjust.AutoEllipsis = true;
            this.crystalButton_CancelAdjust.BackColor = Color.DodgerBlue;
            this.crystalButton_CancelAdjust.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_CancelAdjust.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_CancelAdjust.ButtonClickColor = Color.Green;
            this.crystalButton_CancelAdjust.ButtonCornorRadius = 5;
            this.crystalButton_CancelAdjust.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_CancelAdjust.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_CancelAdjust.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.crystalButton_CancelAdjust.ForeColor = Color.Black;
            this.crystalButton_CancelAdjust.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_CancelAdjust.IsButtonFoucs = false;
            this.crystalButton_CancelAdjust.Location = new Point(400, 134);
            this.crystalButton_CancelAdjust.Name = "crystalButton_CancelAdjust";
            this.crystalButton_CancelAdjust.Size = new Size(100, 29);
            this.crystalButton_CancelAdjust.TabIndex = 9;
            this.crystalButton_CancelAdjust.Text = "撤销调节";
            this.crystalButton_CancelAdjust.Transparency = 50;
            this.crystalButton_CancelAdjust.UseVisualStyleBackColor = false;
            this.crystalButton_CancelAdjust.Click += new EventHandler(this.crystalButton_CancelAdjust_Click);
            // 
            // groupBox_WReferenceBatch
            // 
            this.groupBox_WReferenceBatch.Controls.Add(this.comboBox_ReferenceBatch);
            this.groupBox_WReferenceBatch.Controls.Add(this.label1);
            this.groupBox_WReferenceBatch.Location = new Point(49, 18);
            this.groupBox_WReferenceBatch.Name = "groupBox_WReferenceBatch";
            this.groupBox_WReferenceBatch.Size = new Size(516, 56);
            this.groupBox_WReferenceBatch.TabIndex = 13;
            this.groupBox_WReferenceBatch.TabStop = false;
            this.groupBox_WReferenceBatch.Text = "参考批次选择";
            // 
            // comboBox_ReferenceBatch
            // 
            this.comboBox_ReferenceBatch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ReferenceBatch.Enabled = false;
            this.comboBox_ReferenceBatch.FormattingEnabled = true;
            this.comboBox_ReferenceBatch.Items.AddRange(new object[] {
            "批次1",
            "批次2",
            "批次3",
            "批次4"});
            this.comboBox_ReferenceBatch.Location = new Point(167, 22);
            this.comboBox_ReferenceBatch.Name = "comboBox_ReferenceBatch";
            this.comboBox_ReferenceBatch.Size = new Size(121, 20);
            this.comboBox_ReferenceBatch.TabIndex = 15;
            this.comboBox_ReferenceBatch.SelectedIndexChanged += new EventHandler(this.comboBox_ReferenceBatch_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(26, 29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "参考批次：";
            // 
            // UC_BalanceAdjustW
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.groupBox_WReferenceBatch);
            this.Controls.Add(this.groupBox_BalanceAdjustWCoef);
            this.Name = "UC_BalanceAdjustW";
            this.Size = new Size(600, 310);
            this.Load += new EventHandler(this.UC_BalanceAdjustW_Load);
            this.VisibleChanged += new EventHandler(this.UC_BalanceAdjustW_VisibleChanged);
            this.groupBox_BalanceAdjustWCoef.ResumeLayout(false);
            this.groupBox_BalanceAdjustWCoef.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown_BWBB)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BWGG)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BWRR)).EndInit();
            this.groupBox_WReferenceBatch.ResumeLayout(false);
            this.groupBox_WReferenceBatch.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
