/*
 * Runs the final fine-tuning step, in which the user repeatedly judges the colour shown on the
 * screen and each answer drives another round of a micro-adjustment calculation. InitializeVisible
 * sets which shared wizard controls are visible, collects the selected areas of the current and
 * target batches, and runs the first calculation. It then uploads the resulting coefficients and
 * lights the areas in the test colour. Each tick of the OK or NG box blanks the areas, records the
 * answer in _coefObject, recalculates and uploads again, until coefFlag reports completion and
 * Next is enabled. NextStep copies the final results from _coefObject into BoxData before moving
 * to the completion step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Nova.Correct.ColorGamutInfo;
using SyveTra.GigabitSystem.DataClass;
using Nova.Correct;
using CoefficientAdjustment;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ColorDeviationDisplayState : UC_BoxState
    {
        //记录多个选中的区域信息
        List<ScanBoardSelectedAreaInfo> _selectedAreaInfo;
        //微调算法相关数据
        CoefficientAdjustment.CommonData.CoefficientObject _coefObject;

        /// <summary>
        /// InitializeVisible passes _coefObject by ref to CalculateMicroAdjustCoefficient, so
        /// whatever is assigned here is the state the first calculation starts from.
        /// </summary>
        public CoefficientAdjustment.CommonData.CoefficientObject CoefObject
        {
            get { return _coefObject; }
            set { _coefObject = value; }
        }

        public UC_ColorDeviationDisplayState() : base()
        {
            InitializeComponent();
            // The batch list is disabled and its add/delete and selection parts hidden, so the
            // batch cannot change while a calculation is in progress.
            uC_BatchUserControl_Example.Enabled = false;

            uC_BatchUserControl_Example.IsEnableGroupBox_BatchAddDel(false);
            uC_BatchUserControl_Example.IsSelectedVisible(false);
        }

        public override void InitializeVisible()
        {
            this.Name = "UC_ColorDeviationDisplayState";
            this.Dock = DockStyle.Fill;
            // The listed keys are hidden and every other shared control is shown; Next stays
            // disabled until the calculation sets coefFlag.
            foreach (var item in BoxData.ListControls)
            {
                if ((item.Key == "uc_BatchState") || (item.Key == "crystalButton_AllBatchComplete") || (item.Key == "uc_UpdateScreenEffectState") || (item.Key == "uc_SelectedGunState") || (item.Key == "uc_SelectTargetBatchState")
                    || (item.Key == "uc_ColorFinetuningState") || (item.Key == "UC_ColorFinetuningWhiteState") || (item.Key == "UC_BatchFineTuningCompleteState"))
                {
                    item.Value.Visible = false;
                }
                else
                {
                    item.Value.Visible = true;
                }
                if (item.Key == "crystalButton_Next")
                {
                    item.Value.Enabled = false;
                }
            }
            #region 屏体列表进度
            ListViewInitialize();
            // List items are keyed by the batch number as text, so the current batch's item is
            // looked up by CurrentBatch.ToString().
            uC_BatchUserControl_Example.ListView_Batchs.Items[BoxData.CurrentBatch.ToString()].Selected = true;
            #endregion

            // Both batches' areas are combined so that each DisplayScreen call lights the current
            // and the target areas together.
            _selectedAreaInfo = new List<ScanBoardSelectedAreaInfo>();
            _selectedAreaInfo.AddRange(BoxData.ListSelectAreaInfo[BoxData.CurrentBatch]);
            _selectedAreaInfo.AddRange(BoxData.ListSelectAreaInfo[BoxData.BatchTargetValue]);

            StateControlAdd("UC_ColorDeviationDisplayState");
            // If CATypeErrorProcess returns false for the result, the step stops here, without
            // uploading coefficients or showing a colour.
            CoefficientAdjustment.CommonData.CAType cAType = AdjustCoefficient.CalculateMicroAdjustCoefficient(ref _coefObject);
            if (!CATypeErrorProcess(cAType))
            {
                return;
            }

            // The upload values are derived from the batch's original coefficients and the
            // forecast coefficients, and are sent to the current batch's areas over that batch's
            // serial port.
            UpdateCoefficientData(BoxData.ListSelectAreaInfo[BoxData.CurrentBatch], AdjustCoefficient.GetUpLoadCoefficient(BoxData.OriginalCoef[BoxData.CurrentBatch],_coefObject.forecastCoef), BoxData.BatchSData[BoxData.CurrentBatch].SerialPort);

            LableTextChange();
            // Shows the first test colour, so the user can answer the prompt straight away.
            this.crystalButton_DisplayEffect_Click(null, null);


        }

        public override void NextStep()
        {
            HideScreen();
            BoxData.IsCurrentCoef = true;
            BoxData.CurrentCoef = _coefObject.coefficient;
            // The white-priority result is stored per batch, while CurrentCoef and CoefObject keep
            // only the latest batch's data.
            BoxData.WhiteCoefResult[BoxData.CurrentBatch] = _coefObject.whitePriorityCoef;
            BoxData.CoefObject = _coefObject;//记录全部调节数据

            ClearNoUserControl("UC_BatchFineTuningCompleteState");
            // The completion dictionary is created on first use so the completion step always
            // receives a non-null map.
            if (BoxData.DicBatchComplete == null)
            {
                BoxData.DicBatchComplete = new Dictionary<int, string>();
            }
            UC_BatchFineTuningCompleteState uc_BatchFineTuningCompleteState = new UC_BatchFineTuningCompleteState();
            this.InitializeVisibleProcess(uc_BatchFineTuningCompleteState);
        }


        public override void PreviousStep()
        {
            HideScreen();
            // If the white fine-tuning step was never registered, going back only hides the
            // screen.
            if (BoxData.ListControls.ContainsKey("UC_ColorFinetuningWhiteState"))
            {
                StateManager.SetState(BoxData.ListControls["UC_ColorFinetuningWhiteState"] as UC_ColorFinetuningWhiteState);
                (BoxData.ListControls["UC_ColorFinetuningWhiteState"] as UC_ColorFinetuningWhiteState).InitializeVisibleFinish();
            }
        }

        public override void ControlState()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #region IMessageResources协议实现

        protected override void UpdateLanguageOverride()
        {
            this.Label_TitleText = GetCustomMessage("ColorDeviationDisplayTitle", "效果自动优化匹配(3/3)");
                this.Label_Remark = "";

                // An enabled Next button means the optimisation has already finished, so after a
                // language change the finish text is kept instead of the counter.
                if (BoxData.ListControls["crystalButton_Next"].Enabled)
                {
                    this.label_UserOperationCount.Text = string.Format(GetCustomMessage("ColorDeviationDisplayFinishTitle", "优化完成，请继续"), _coefObject.nCurrentTestNumber, _coefObject.nTotalTest);
                }
                else
                {
                    LableTextChange();
                }
            
        }
        #endregion

        #region 控件事件
        private void crystalButton_DisplayEffect_Click(object sender, EventArgs e)
        {
            // The test colour is taken from the name that _coefObject.color produces through
            // ToString.
            DisplayScreen(true, Color.FromName(_coefObject.color.ToString()), _selectedAreaInfo, BoxData.BatchSData[BoxData.CurrentBatch].AllScreenStartPoint, BoxData.BatchSData[BoxData.CurrentBatch].AllScreenSize);

        }
        #endregion

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking, including the reset at the end of a round, returns here, so clearing the
            // boxes does not start another calculation.
            if (!(sender as CheckBox).Checked || (!(sender as CheckBox).Enabled))
            {
                return;
            }
            // The areas are blacked out while the next coefficients are calculated.
            DisplayScreen(true, Color.Black, _selectedAreaInfo, BoxData.BatchSData[BoxData.CurrentBatch].AllScreenStartPoint, BoxData.BatchSData[BoxData.CurrentBatch].AllScreenSize);//打屏显示霸屏

            // Ticking OK clears checkFlag and ticking NG sets it, which is how the user's answer
            // reaches the calculation.
            if ((sender as CheckBox).Name == "checkBox_OK")
            {
                _coefObject.checkFlag = false;
            }
            else
            {
                _coefObject.checkFlag = true;
            }
            // The group is disabled against a second answer during the calculation; DoEvents
            // repaints first, then the thread pauses 500 ms.
            groupBox_Selected.Enabled = false;
            Application.DoEvents();
            System.Threading.Thread.Sleep(500);
            CoefficientAdjustment.CommonData.CAType cAType = AdjustCoefficient.CalculateMicroAdjustCoefficient(ref _coefObject);
            if (!CATypeErrorProcess(cAType))
            {
                return;
            }

            UpdateCoefficientData(BoxData.ListSelectAreaInfo[BoxData.CurrentBatch], AdjustCoefficient.GetUpLoadCoefficient(BoxData.OriginalCoef[BoxData.CurrentBatch], _coefObject.forecastCoef), BoxData.BatchSData[BoxData.CurrentBatch].SerialPort);

            // Once coefFlag is set, both boxes stay disabled and only Next is left to continue.
            if (_coefObject.coefFlag)
            {
                this.checkBox_OK.Enabled = false;
                this.checkBox_NG.Enabled = false;
                this.label_UserOperationCount.Text = string.Format(GetCustomMessage("ColorDeviationDisplayFinishTitle", "优化完成，请继续"), _coefObject.nCurrentTestNumber);
                BoxData.ListControls["crystalButton_Next"].Enabled = true;
            }
            else
            {
                LableTextChange();
                Application.DoEvents();
                // The new colour is shown, then after a 2 s pause both boxes are cleared for the
                // next answer.
                this.crystalButton_DisplayEffect_Click(null, null);

                Application.DoEvents();
                System.Threading.Thread.Sleep(2000);
                this.checkBox_OK.Checked = false;
                this.checkBox_NG.Checked = false;
            }
            groupBox_Selected.Enabled = true;
        }

        private void LableTextChange()
        {
            // Shows progress as current test number over total tests, e.g. 3 of 10 gives "(3/10)".
            this.label_UserOperationCount.Text = string.Format(GetCustomMessage("ColorDeviationDisplayUserOperationCount", "当前打屏效果是否满意？({0}/{1})")
                ,this._coefObject.nCurrentTestNumber, _coefObject.nTotalTest);
        }

        private void ListViewInitialize()
        {
            // Fills the batch list from the batch names, the completion map, the target batch and
            // the current batch.
            UC_BatchUserControl_Example.ItemsInitialize(BoxData.DicBatchName, BoxData.DicBatchComplete, BoxData.BatchTargetValue, BoxData.CurrentBatch, true);
        }
    }


}
