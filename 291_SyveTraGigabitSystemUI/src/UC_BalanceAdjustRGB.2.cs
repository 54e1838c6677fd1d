/*
 * Lets the user tune one batch's balance coefficient in either RGB or HSI form, while the display
 * shows that batch beside a chosen reference batch. Each edit raised by the two child adjusters is
 * stored in the shared dictionary BalanceRgbAdjustBatchCoef, keyed by the index
 * GetCurrentBatchNameIndex returns for the current batch, and is then sent on through
 * UpdateCoefficientDataByName. The Load handler fills the reference list. Each time the control
 * becomes visible it sets the adjuster ranges, loads the stored coefficient into the active
 * adjuster and redraws. Undo restores the entry from BalanceAdjustBatchCoef, and NextStep hands
 * the entry on to two later-stage dictionaries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.DataClass;
using Nova.Correct.Algorithm;
using Nova.Correct.Algorithm.Common;
using SyveTra.GigabitSystem.CommunicationMessageForm;
using Nova.Windows.Forms;
using Color = System.Drawing.Color;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 均衡调节用户控件
    /// </summary>
    public class UC_BalanceAdjustRGB : UC_BalanceMaster
    {
        /// <summary>
        /// RGB调节类型的分组框
        /// </summary>
        private GroupBox groupBox_BalanceAdjustRGBCoef;
        /// <summary>
        /// 调节方式
        /// </summary>
        private Label label_NormalAdjustType;
        /// <summary>
        /// HSI调节方式
        /// </summary>
        private RadioButton radioButton_NormalHSI;

        /// <summary>
        /// RGB调节方式
        /// </summary>
        private UC_RGBAdjust uC_RGBAdjust;

        /// <summary>
        /// 撤销调节按钮
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_CancelAdjust;

        /// <summary>
        /// RGB mode selector, checked by the designer so RGB is the starting mode; its Click is
        /// wired to the same handler as the HSI button.
        /// </summary>
        private RadioButton radioButton_NormalRGB;

        /// <summary>
        /// 当前所选的颜色
        /// </summary>
        protected Color _currentColor = Color.Red;

        private GroupBox groupBox_RGBReferenceBatch;
        private Label label1;
        /// <summary>
        /// The designer items are placeholders that LoadComboxItem clears; the selected Text
        /// becomes the second name in every display list.
        /// </summary>
        private ComboBox comboBox_ReferenceBatch;
        /// <summary>
        /// Hidden by the designer and made visible only after all three rows of the stored
        /// coefficient convert to HSI.
        /// </summary>
        private UC_HSIAdjust uC_HSIAdjust;

        /// <summary>
        /// 是否正在载入批次内容
        /// </summary>
        private bool _isLoadData = false;

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_BalanceAdjustRGB()
        {
            // Must run first, because the following lines dereference the adjusters it creates;
            // the designer sets HsAdjustType to NormalRGBW and these lines override it to Balance.
            InitializeComponent();
            this.uC_HSIAdjust.HsAdjustType = HSAdjustType.Balance;
            this.uC_RGBAdjust.HsAdjustType = HSAdjustType.Balance;
            // Value-change events write coefficients into the shared data, while color-change
            // events only redraw the display.
            this.uC_HSIAdjust.ValueChangeEvent += new UC_HSIAdjust.ValueChangeEventHandler(uC_HSIAdjust_ValueChangeEvent);
            this.uC_RGBAdjust.ValueChangeEvent += new UC_RGBAdjust.ValueChangeEventHandler(this.uC_RGBAdjust_ValueChangeEvent);
            this.uC_RGBAdjust.ColorChangeEvent += new UC_RGBAdjust.ColorChangeHandler(uC_RGBAdjust_ColorChangeEvent);
            this.uC_HSIAdjust.ColorChangeEvent += new UC_HSIAdjust.ColorChangeHandler(uC_HSIAdjust_ColorChangeEvent);
        }
        #endregion

        #region 公开方法

        #region 更改语言
        /// <summary>
        /// 更改语言
        /// </summary>
        public override void UpLoadLan()
        {
            base.UpLoadLan();
        }
        #endregion

        #region 进入下一步调节
        /// <summary>
        /// 进入下一步调节
        /// </summary>
        /// <returns></returns>
        public override bool NextStep()
        {
            // The key is the current batch's index; the RGB-stage entry at that key must exist, or
            // the indexer reads below throw KeyNotFoundException.
            int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            

            // Remove-then-Add replaces an existing entry, since Dictionary.Add throws
            // ArgumentException on a duplicate key.
            if (Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.ContainsKey(index))
            {
                Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.Remove(index);
            }
            // The chat-stage entry gets its own CloneCoefficient result built from the RGB-stage
            // entry.
            Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.Add( index,   CloneCoefficient(Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index]));



            if (Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.ContainsKey(index))
            {
                Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Remove(index);
                
            }
            // The W-stage entry is filled from the same RGB-stage entry, through a second
            // CloneCoefficient call.
            Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Add( index,   CloneCoefficient(Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index]));
                

            // Returns true for every call that reaches this line, so no condition here blocks
            // moving to the next step.
            return true;

        }
        #endregion

        #region HSI调节过程中颜色发生改变
        /// <summary>
        /// HSI调节过程中颜色发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="color"></param>
        void uC_HSIAdjust_ColorChangeEvent(object sender, Color color)
        {
            // Both adjusters route color changes to the same redraw, so the display follows
            // whichever color is chosen in the active mode.
            DisplayTabColor(color);
        }
        #endregion

        #region RGB调节过程中颜色发生改变
        /// <summary>
        /// RGB调节过程中颜色发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="color"></param>
        void uC_RGBAdjust_ColorChangeEvent(object sender, Color color)
        {
            DisplayTabColor(color);
        }
        #endregion

        #region tab页面显示
        /// <summary>
        /// tab页面显示
        /// </summary>
        /// <param name="color">显示颜色</param>
        private void DisplayTabColor(Color color)
        {
            // Stored first so that later refreshes that carry no color, such as value edits or
            // reference changes, redraw in this color.
            _currentColor = color;

            if (_batchViewNameList == null)
            {
                _batchViewNameList = new List<string>();
            }

            // The list is rebuilt on each call and holds exactly two names: the current batch
            // first and the selected reference batch second.
            _batchViewNameList.Clear();
            _batchViewNameList.Add(_currentBatchName);
            _batchViewNameList.Add(comboBox_ReferenceBatch.Text);

            // Draws the two listed batches in the given color, together with the inherited
            // brightness and the shared IsExtend flag.
            this.DisplayListByBatchNames(true, _batchViewNameList, color, _bright, false, Frm_MultiBatchControl.CommonData.IsExtend);
        }
        #endregion

        #region RGB调节后回传调节参数事件响应
        /// <summary>
        /// RGB调节后回传调节参数事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void uC_RGBAdjust_ValueChangeEvent(object sender, AdjustRGBValueEventArgs args)         
        {
            // The dictionary indexer adds the entry if the key is missing and overwrites it
            // otherwise, storing the result of CloneCoefficient rather than the event's object.
            int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index] = CloneCoefficient(args.AdjustCoefficient);
            // The redraw runs only when IsFormShow returns false.
            if (this.IsFormShow())
            {
            }
            else
            {
                DisplayTabColor(_currentColor);
            }

            // Looks up the current batch's area info by name and sends it, together with the
            // freshly stored coefficient, to UpdateCoefficientDataByName.
            this.UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName], Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index], _currentBatchName);
        }
        #endregion

        #region HSI调节后回传调节参数事件响应
        /// <summary>
        /// HSI调节后回传调节参数事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void uC_HSIAdjust_ValueChangeEvent(object sender, AdjustRGBValueEventArgs args)
        {
            // Follows the same path as the RGB handler; both modes store into the same dictionary,
            // so switching modes picks up the latest edit.
            int batchIndex = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[batchIndex] = CloneCoefficient(args.AdjustCoefficient);
            if (!this.IsFormShow())
            {
                DisplayTabColor(_currentColor);
            }

            Coefficient currentCoef = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[batchIndex];
            this.UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName], currentCoef, _currentBatchName);
        }
        #endregion

        #region 加载数据
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {            
            // Without a batch name list there is nothing to load, and the adjusters keep whatever
            // values they already show.
            if (Frm_MultiBatchControl.CommonData.BatchNameList == null)
            {
                return;
            }

            // Loading happens only when ResultBatchSettingCoef has an entry for this index, but
            // the values come from BalanceRgbAdjustBatchCoef.
            int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);

            if ((Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.ContainsKey(index)))
            {
                // RGB mode shows the RGB adjuster and copies the nine channel terms, three per
                // primary row, into its value object before assigning Coef.
                if (this.radioButton_NormalRGB.Checked)
                {
                    this.uC_RGBAdjust.Visible = true;
                    this.uC_HSIAdjust.Visible = false;
                    AdjustRGBValue adjustRGBValue = new AdjustRGBValue();
                    adjustRGBValue.RedR = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].RedR;
                    adjustRGBValue.RedG = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].RedG;
                    adjustRGBValue.RedB = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].RedB;

                    adjustRGBValue.GreenR = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].GreenR;
                    adjustRGBValue.GreenG = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].GreenG;
                    adjustRGBValue.GreenB = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].GreenB;

                    adjustRGBValue.BlueR = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].BlueR;
                    adjustRGBValue.BlueG = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].BlueG;
                    adjustRGBValue.BlueB = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].BlueB;

                    uC_RGBAdjust.AdjustRGBValue = adjustRGBValue;
                    uC_RGBAdjust.Coef = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index];

                }
                else if (this.radioButton_NormalHSI.Checked)
                {
                    // HSI mode converts the Red, Green and Blue rows one at a time, reusing
                    // rgbValue and hsiValue for each; the first failed conversion stops the load.
                    AdjustHSIValue adjustHSIValue = new AdjustHSIValue();
                    RGB rgbValue;
                    HSI hsiValue = new HSI();

                    rgbValue.R = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].RedR;
                    rgbValue.G = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].RedG;
                    rgbValue.B = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].RedB;          
                    

                    // IsRGBtoHSI is given the primary the row belongs to, and fills hsiValue by
                    // ref only when it returns true.
                    if (AdjustCoefficient.IsRGBtoHSI((Nova.Correct.Algorithm.Common.Color.Red), rgbValue, ref hsiValue))
                    {
                        adjustHSIValue.RedH = hsiValue.H;
                        adjustHSIValue.RedS = hsiValue.S;
                        adjustHSIValue.RedI = hsiValue.I;

                        // A successful conversion keeps the HSI button enabled and checked.
                        this.radioButton_NormalHSI.Enabled = true;
                        this.radioButton_NormalHSI.Checked = true;

                    }
                    else
                    {
                        // On failure HSI is disabled, RGB is checked, and the recursive LoadData
                        // call then takes the RGB branch, so the recursion ends after one level.
                        this.radioButton_NormalHSI.Enabled = false;
                        this.radioButton_NormalHSI.Checked = false;
                        this.radioButton_NormalRGB.Checked = true;
                        LoadData();
                        return;
                    }


                    rgbValue.R = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].GreenR;
                    rgbValue.G = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].GreenG;
                    rgbValue.B = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].GreenB;


                    
                    // Same conversion for the Green row, with the same fallback to RGB if it
                    // fails.
                    if (AdjustCoefficient.IsRGBtoHSI((Nova.Correct.Algorithm.Common.Color.Green), rgbValue, ref hsiValue))
                    {
                        adjustHSIValue.GreenH = hsiValue.H;
                        adjustHSIValue.GreenS = hsiValue.S;
                        adjustHSIValue.GreenI = hsiValue.I;

                        this.radioButton_NormalHSI.Enabled = true;
                        this.radioButton_NormalHSI.Checked = true;

                    }
                    else
                    {
                        this.radioButton_NormalHSI.Enabled = false;
                        this.radioButton_NormalHSI.Checked = false;
                        this.radioButton_NormalRGB.Checked = true;
                        LoadData();
                        return;
                    }


                    rgbValue.R = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].BlueR;
                    rgbValue.G = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].BlueG;
                    rgbValue.B = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].BlueB;
                    // Same conversion for the Blue row; only when all three rows succeed are the
                    // values handed to the HSI adjuster.
                    if (AdjustCoefficient.IsRGBtoHSI((Nova.Correct.Algorithm.Common.Color.Blue), rgbValue, ref hsiValue))
                    {
                        adjustHSIValue.BlueH = hsiValue.H;
                        adjustHSIValue.BlueS = hsiValue.S;
                        adjustHSIValue.BlueI = hsiValue.I;

                        this.radioButton_NormalHSI.Enabled = true;
                        this.radioButton_NormalHSI.Checked = true;

                    }
                    else
                    {
                        this.radioButton_NormalHSI.Enabled = false;
                        this.radioButton_NormalHSI.Checked = false;
                        this.radioButton_NormalRGB.Checked = true;
                        LoadData();
                        return;
                    }
        
                    // The HSI values are set before Coef, the same order used in the RGB branch.
                    this.uC_HSIAdjust.AdjustRGBValue = adjustHSIValue;
            
                    this.uC_HSIAdjust.Coef = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index];

                }
            }
        }
        #endregion

        #region 加载父批次列表
        /// <summary>
        /// 加载父批次列表
        /// </summary>
        private void LoadComboxItem()
        {
            // Fills the reference list with every batch except the current one; nIndex counts
            // positions in the combo box rather than in BatchNameList.
            comboBox_ReferenceBatch.Items.Clear();


            int nIndex = 0;
            for (int nRow = 0; nRow < Frm_MultiBatchControl.CommonData.BatchNameList.Count; nRow++)
            {
                // Skipped names do not advance nIndex. Example: with BatchNameList A, B, C,
                // current batch B and target C, A lands at 0 and C at 1, so _currentSelectIndex
                // becomes 1.
                if (Frm_MultiBatchControl.CommonData.BatchNameList[nRow].Equals(_currentBatchName))
                {
                    continue;
                }
                comboBox_ReferenceBatch.Items.Add(Frm_MultiBatchControl.CommonData.BatchNameList[nRow]);
                // If there is no target batch, _currentSelectIndex keeps whatever value it held
                // before.
                if (Frm_MultiBatchControl.CommonData.IsHasTarget)
                {
                    if (Frm_MultiBatchControl.CommonData.BatchNameList[nRow].Equals(Frm_MultiBatchControl.CommonData.StrTargetBatchName))
                    {
                        _currentSelectIndex = nIndex;
                    }
                }
                nIndex++;

            }
            // Setting SelectedIndex can raise SelectedIndexChanged; the Load handler's _isLoadData
            // flag keeps that from redrawing.
            if (comboBox_ReferenceBatch.Items.Count > 0)
            {
                comboBox_ReferenceBatch.SelectedIndex = _currentSelectIndex;

                // Publishes the chosen reference name on the form so other code can read it.
                Frm_MultiBatchControl.CurrentReferenceBatchName = comboBox_ReferenceBatch.Text;
            }
        }
        #endregion
         
        #region 克隆上一步的系数数据
        /// <summary>
        /// 克隆上一步的系数数据
        /// </summary>
        private void ClonePreStepCoefData(bool isConstraint)
        {
            // With true, only the current batch's entry is replaced from BalanceAdjustBatchCoef;
            // Remove returns false without error if the key is absent.
            if (isConstraint)
            {
                int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Remove(index);
                Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Add(index, CloneCoefficient(Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef[index]));
            }
            else
            {
                // With false, the whole dictionary is rebuilt with one CloneCoefficient entry for
                // each key in BalanceAdjustBatchCoef.
                Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Clear();
                foreach (Int32 index in Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef.Keys)
                {
                    Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Add(index, CloneCoefficient(Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef[index]));
                }
            }
        }
        #endregion

        #region 设置调节参数最大最小值
        /// <summary>
        /// 设置调节参数最大最小值
        /// </summary>
        private void SetValueMaxMin()
        {
            // AdjustCoefficient fills both range structs by ref; their 18 limits each, a max and a
            // min for nine channel terms, are copied field by field into the adjusters' range
            // types.
            RGBRange rgbRange = new RGBRange();
            AdjustCoefficient.CalculateBalanceRGBRodRange(ref rgbRange);

            HSIRange hsiRange = new HSIRange();
            AdjustCoefficient.CalculateBalanceHSIRodRange(ref hsiRange);

            AdjustRGBRange adjustRGBRange = new AdjustRGBRange();
            adjustRGBRange.RedRMax = rgbRange.RedRMax;
            adjustRGBRange.RedRMin = rgbRange.RedRMin;
            adjustRGBRange.RedGMax = rgbRange.RedGMax;
            adjustRGBRange.RedGMin = rgbRange.RedGMin;
            adjustRGBRange.RedBMax = rgbRange.RedBMax;
            adjustRGBRange.RedBMin = rgbRange.RedBMin;

            adjustRGBRange.GreenRMax = rgbRange.GreenRMax;
            adjustRGBRange.GreenRMin = rgbRange.GreenRMin;
            adjustRGBRange.GreenGMax = rgbRange.GreenGMax;
            adjustRGBRange.GreenGMin = rgbRange.GreenGMin;
            adjustRGBRange.GreenBMax = rgbRange.GreenBMax;
            adjustRGBRange.GreenBMin = rgbRange.GreenBMin;

            adjustRGBRange.BlueRMax = rgbRange.BlueRMax;
            adjustRGBRange.BlueRMin = rgbRange.BlueRMin;
            adjustRGBRange.BlueGMax = rgbRange.BlueGMax;
            adjustRGBRange.BlueGMin = rgbRange.BlueGMin;
            adjustRGBRange.BlueBMax = rgbRange.BlueBMax;
            adjustRGBRange.BlueBMin = rgbRange.BlueBMin;

            // The RGB limits go to the RGB adjuster and the HSI limits to the HSI adjuster.
            this.uC_RGBAdjust.AdjustRGBRange = adjustRGBRange;

            AdjustHSIRange adjustHSIRange = new AdjustHSIRange();
            adjustHSIRange.RedHMax = hsiRange.RedHMax;
            adjustHSIRange.RedHMin = hsiRange.RedHMin;
            adjustHSIRange.RedSMax = hsiRange.RedSMax;
            adjustHSIRange.RedSMin = hsiRange.RedSMin;
            adjustHSIRange.RedIMax = hsiRange.RedIMax;
            adjustHSIRange.RedIMin = hsiRange.RedIMin;

            adjustHSIRange.GreenHMax = hsiRange.GreenHMax;
            adjustHSIRange.GreenHMin = hsiRange.GreenHMin;
            adjustHSIRange.GreenSMax = hsiRange.GreenSMax;
            adjustHSIRange.GreenSMin = hsiRange.GreenSMin;
            adjustHSIRange.GreenIMax = hsiRange.GreenIMax;
            adjustHSIRange.GreenIMin = hsiRange.GreenIMin;

            adjustHSIRange.BlueHMax = hsiRange.BlueHMax;
            adjustHSIRange.BlueHMin = hsiRange.BlueHMin;
            adjustHSIRange.BlueSMax = hsiRange.BlueSMax;
            adjustHSIRange.BlueSMin = hsiRange.BlueSMin;
            adjustHSIRange.BlueIMax = hsiRange.BlueIMax;
            adjustHSIRange.BlueIMin = hsiRange.BlueIMin;

            this.uC_HSIAdjust.AdjustHSIRange = adjustHSIRange;
        }
        #endregion

        /// <summary>
        /// 参考批次选择改变时响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ReferenceBatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index and the shared reference name are recorded before the load guard, so they
            // stay in step even while the list is being filled.
            _currentSelectIndex = comboBox_ReferenceBatch.SelectedIndex;

            Frm_MultiBatchControl.CurrentReferenceBatchName = comboBox_ReferenceBatch.Text;

            // While the list is being loaded, the redraw is skipped.
            if (_isLoadData)
            {
                return;
            }
            // Redraws the current batch beside the newly chosen reference, in the color last
            // shown.
            DisplayTabColor(_currentColor);

        }


        /// <summary>
        /// tab改变时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_BalanceAdjustRGB_VisibleChanged(object sender, EventArgs e)
        {
            // On show, work runs only when CommonData, its ServerProxy and its
            // AllCommPortLedDisplayDic are all non-null; on hide, every display is closed.
            if (this.Visible)
            {
                if (Frm_MultiBatchControl.CommonData != null && Frm_MultiBatchControl.CommonData.ServerProxy != null && Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic != null)
                {
                    this.ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
                    this.AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;
                    // Ranges are set before LoadData hands stored values to the adjusters.
                    this.SetValueMaxMin();
                    LoadData();

                    if (_batchViewNameList == null)
                    {
                        _batchViewNameList = new List<string>();
                    }

                    // Rebuilds the two-name list of current and reference batch; DisplayTabColor
                    // rebuilds it the same way.
                    _batchViewNameList.Clear();
                    _batchViewNameList.Add(_currentBatchName);
                    _batchViewNameList.Add(comboBox_ReferenceBatch.Text);

                    DisplayTabColor(_currentColor);

                    DisplayTabColor(_currentColor);


                    int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                    // The push runs only when the area info for this batch name and the
                    // coefficient for its index both exist.
                    if (Frm_MultiBatchControl.CommonData != null && Frm_MultiBatchControl.CommonData.ListSelectAreaInfo != null && Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.ContainsKey(_currentBatchName)
                        && Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.ContainsKey(index))
                    {
                        this.UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName], Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index], _currentBatchName);
                    }
                }
            }
            else
            {
                // Hiding the control closes all display output.
                this.CloseAllDisplay();
            }
           
        }
        #endregion

        #region 点击调整类型
        /// <summary>
        /// 点击调整类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_NormalHSI_Click(object sender, EventArgs e)
        {
            // Shared by both radio buttons; a radio button checks itself before raising Click, so
            // this branch follows the newly selected mode.
            if (radioButton_NormalRGB.Checked)
            {
                // Switching to RGB carries the HSI adjuster's color across, so the display keeps
                // the same primary.
                uC_RGBAdjust.CurrentDisColor = uC_HSIAdjust.CurrentDisColor;
                uC_RGBAdjust.Visible = true;
                uC_HSIAdjust.Visible = false;
                DisplayTabColor(uC_RGBAdjust.CurrentDisColor);
                


            }
            else if (radioButton_NormalHSI.Checked)
            {
                // Converts all three rows and records any failure without stopping, unlike
                // LoadData, which stops at the first failure.
                bool isCanToHS = true;

                AdjustHSIValue adjustHSIValue = new AdjustHSIValue();

                int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);

                RGB rgbValue;
                rgbValue.R = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].RedR;
                rgbValue.G = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].RedG;
                rgbValue.B = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].RedB;     
                HSI hsiValue = new HSI();

                if (AdjustCoefficient.IsRGBtoHSI((Nova.Correct.Algorithm.Common.Color.Red), rgbValue, ref hsiValue))
                {
                    adjustHSIValue.RedH = hsiValue.H;
                    adjustHSIValue.RedS = hsiValue.S;
                    adjustHSIValue.RedI = hsiValue.I; 

                }
                else
                {
                    isCanToHS = false;
                }




                rgbValue.R = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].GreenR;
                rgbValue.G = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].GreenG;
                rgbValue.B = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].GreenB;
                if (AdjustCoefficient.IsRGBtoHSI((Nova.Correct.Algorithm.Common.Color.Green), rgbValue, ref hsiValue))
                {
                    adjustHSIValue.GreenH = hsiValue.H;
                    adjustHSIValue.GreenS = hsiValue.S;
                    adjustHSIValue.GreenI = hsiValue.I;

                }
                else
                {
                    isCanToHS = false;
                }


                rgbValue.R = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].BlueR;
                rgbValue.G = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].BlueG;
                rgbValue.B = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index].BlueB;
                if (AdjustCoefficient.IsRGBtoHSI((Nova.Correct.Algorithm.Common.Color.Blue), rgbValue, ref hsiValue))
                {
                    adjustHSIValue.BlueH = hsiValue.H;
                    adjustHSIValue.BlueS = hsiValue.S;
                    adjustHSIValue.BlueI = hsiValue.I;

                }
                else
                {
                    isCanToHS = false;
                }


                // If any row fails, the control returns to RGB, reloads and shows a prompt; the
                // owner passed is this.Parent.Parent cast with as, which gives null if that parent
                // is not a Form.
                if (!isCanToHS)
                {

                    this.radioButton_NormalRGB.Checked = true;
                    uC_RGBAdjust.Visible = true;
                    uC_HSIAdjust.Visible = false;
                    DisplayTabColor(uC_RGBAdjust.CurrentDisColor);

                    _currentColor = uC_RGBAdjust.CurrentDisColor;
                    LoadData();

                    this.ShowCustomMessageBox(this.Parent.Parent as Form, strCurrentColorError, "", MessageBoxButtons.OK, MessageBoxIconType.Prompt);
                    return;
                }
             
                     
                // On success the HSI adjuster receives the converted values, the stored
                // coefficient and the current color before the two adjusters swap visibility.
                this.uC_HSIAdjust.AdjustRGBValue = adjustHSIValue;
                this.uC_HSIAdjust.Coef = Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index];
                uC_HSIAdjust.CurrentDisColor = uC_RGBAdjust.CurrentDisColor;
                uC_RGBAdjust.Visible = false;
                uC_HSIAdjust.Visible = true;
                DisplayTabColor(uC_HSIAdjust.CurrentDisColor);

            }
            // Runs for both branches and reloads the active adjuster from the stored coefficient.
            LoadData();
        }
        #endregion

        #region 撤销调节按钮单击事件
        /// <summary>
        /// 撤销调节按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_CancelAdjust_Click(object sender, EventArgs e)
        {
            // If the user answers No, nothing is changed.
            if (Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, i, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question) == DialogResult.No)
            {
                return;
            }
      
            // Restores only the current batch's entry from BalanceAdjustBatchCoef, then reloads
            // the adjuster so it shows the restored values.
            ClonePreStepCoefData(true);

            LoadData();

            if (this.IsFormShow())
            {
            }
            else
            {

                // As in the value handlers, the redraw runs only when IsFormShow returns false.
                DisplayTabColor(_currentColor);

            }

            int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);

            // Sends the restored coefficient with the batch's area info, the same way an edit is
            // sent.
            this.UpdateCoefficientDataByName(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName], Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index], _currentBatchName);
        }
        #endregion

        #region UC_BalanceAdjustRGB_Load
        /// <summary>
        /// UC_BalanceAdjustRGB_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_BalanceAdjustRGB_Load(object sender, EventArgs e)
        {
            // The flag brackets the list fill so that SelectedIndexChanged updates the selection
            // state without redrawing.
            _isLoadData = true;
            LoadComboxItem();

            _isLoadData = false;
        }
        #endregion

        /// <summary>
        /// 释放所有类使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false</param>
        protected override void Dispose(bool disposing)
        {
            // Designer container cleanup runs only for managed disposal; the base class disposes
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法，不要使用代码编辑器修改此方法的内容。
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
            this.crystalButton_CancelAdjust.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
