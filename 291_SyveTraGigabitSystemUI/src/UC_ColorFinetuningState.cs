/*
 * Drives the single-colour fine-tuning step of a batch workflow: three weight-set controls, one on
 * each red, green and blue tab, edit the correction coefficients of the batch being processed.
 * Each edit is sent to that batch's boxes over its serial port and lit on screen together with the
 * target batch's areas. All state is shared through BoxData: CurrentBatch and BatchTargetValue
 * pick the batches, ReduceCoef holds undo defaults, ReduceCoefResult the working values, and
 * ReduceCoefWhite what is passed on to white fine-tuning. InitializeVisible must run first, since
 * it creates the three controls and the area list and subscribes their change events; list
 * selection and the two batch buttons then reload them. NextStep stays on this step while the
 * white RGB sum overflows, otherwise it unsubscribes and opens the white fine-tuning state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.DataClass;
using Nova.Xml.Serialization;
using MatrixLibrary;
using Nova.Correct;
using Nova.Correct.ColorGamutInfo;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 单色微调窗体类
    /// </summary>
    public partial class UC_ColorFinetuningState : UC_BoxState
    {
        #region Private Fields
        
        //红色微调列表
        private UC_FineTuningWeightSet _uc_FineTuningWeightSetRed;
        //绿色微调列表
        private UC_FineTuningWeightSet _uc_FineTuningWeightSetGreen;
        //蓝色微调列表
        private UC_FineTuningWeightSet _uc_FineTuningWeightSetBlue;

        /// <summary>
        /// Areas to light: the viewed batch's selected areas followed by the target batch's. It
        /// stays null until the first InitializeVisible, and the handlers clear and refill this one
        /// list instead of replacing it.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo>             _selectedAreaInfo           = null;
        private bool _isSaveCoef = true;
        #endregion 
        
        #region Public Method

        /// <summary>
        /// Constructor.
        /// </summary>
        public UC_ColorFinetuningState()
        {
            // Builds the panel, group box and three colour tabs, and hooks the tab-change handler
            // that refreshes the undo defaults.
            InitializeComponent();

            // Batches cannot be added or deleted in this step; only list selection and the two
            // batch buttons reach the handlers below.
            uC_BatchUserControl_Example.IsEnableGroupBox_BatchAddDel(false);
            uC_BatchUserControl_Example.BatchSelectedEvent += uC_BatchUserControl_Example_BatchSelectedEvent;
            uC_BatchUserControl_Example.ButtonSelectedEvent += uC_BatchUserControl_Example_ButtonSelectedEvent;
        }
        /// <summary>
        /// 切换批次
        /// </summary>
        /// <param name="isTarget">是否是目标批次，因为右上角的两个按钮</param>
        private void uC_BatchUserControl_Example_ButtonSelectedEvent(bool isTarget)
        {
            // True re-chooses the target batch; false switches the batch being processed.
            if (isTarget)
            {
                // The target dialog passes null where the batch dialog passes DicBatchComplete,
                // and its last argument is only the target number, while the batch dialog passes
                // "target,current", for example "1,3".
                using (Frm_SelectedBatch form = new Frm_SelectedBatch(GetCustomMessage("ColorFinetuningReSelectTarget", "重选目标批次"),
                GetCustomMessage("ColorFinetuningCurrentTarget", "当前目标批次"),
                BoxData.DicBatchName[BoxData.BatchTargetValue],
                 GetCustomMessage("ColorFinetuningNewTarget", "选择新目标批次"),
                GetCustomMessage("BatchScreenAreaButtonSave", "确定"),
                GetCustomMessage("BatchScreenAreaButtonCancel", "取消"),
                BoxData.DicBatchName, null, BoxData.BatchTargetValue.ToString()
                ))
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowInTaskbar = false;
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // Any confirmed target change wipes every white entry, so NextStep
                        // rebuilds them from ReduceCoefResult.
                        BoxData.ReduceCoefWhite.Clear();//目标发生变化，把白场数据还原
                        // Picking the batch now being processed as target swaps roles. With target
                        // 1 and current 3, choosing 3 stores ReduceCoefWhite[3] from
                        // ReduceCoefResult[3], sets CurrentBatch to 1 and BatchTargetValue to 3.
                        // Choosing 2 leaves CurrentBatch at 3 and sets the target to 2.
                        if (BoxData.CurrentBatch == form.CurrentSelected)
                        {
                            BoxData.ReduceCoefWhite[BoxData.CurrentBatch] = BoxData.ReduceCoefResult[BoxData.CurrentBatch];
                            BoxData.CurrentBatch = BoxData.BatchTargetValue;
                        }
                        BoxData.BatchTargetValue = form.CurrentSelected;
                    }
                }
            }
            else
            { 
                using (Frm_SelectedBatch form = new Frm_SelectedBatch(GetCustomMessage("ColorFinetuningReSelectBatch", "切换处理批次"),
                GetCustomMessage("ColorFinetuningCurrentBatch", "当前处理批次"),
                BoxData.DicBatchName[BoxData.CurrentBatch],
                GetCustomMessage("ColorFinetuningNewBatch", "选择新批次"),
                GetCustomMessage("BatchScreenAreaButtonSave", "确定"),
                GetCustomMessage("BatchScreenAreaButtonCancel", "取消"),
                BoxData.DicBatchName, BoxData.DicBatchComplete,BoxData.BatchTargetValue+ "," + BoxData.CurrentBatch)
                )
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowInTaskbar = false;
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // Only the processing batch moves; the target and white data stay as they
                        // were.
                        BoxData.CurrentBatch = form.CurrentSelected;
                    }
                }
            }
            
            // Runs after OK and after Cancel alike, so the list and lit areas always match BoxData
            // when the handler ends.
            ListViewInitialize();
            _selectedAreaInfo.Clear();
            _selectedAreaInfo.AddRange(BoxData.ListSelectAreaInfo[BoxData.CurrentBatch]);
            _selectedAreaInfo.AddRange(BoxData.ListSelectAreaInfo[BoxData.BatchTargetValue]);

            // Items are keyed by the batch number as a string, so batch 3 is item "3"; selecting
            // it shows the processing batch again.
            UC_BatchUserControl_Example.ListView_Batchs.Items[BoxData.CurrentBatch.ToString()].Selected = true;
            UC_BatchUserControl_Example.ListView_Batchs.Focus();
        }
        /// <summary>
        /// 批次选中时，显示相应的数据
        /// </summary>
        /// <param name="bacthName"></param>
        private void uC_BatchUserControl_Example_BatchSelectedEvent(int bacthName)
        {
            // Each control gets its colour, the viewed batch's working and default coefficients,
            // its number and its threshold for that colour; SetTrackBarInitializeValue is called
            // only after all five are assigned.
            _uc_FineTuningWeightSetRed.LEDColorValue = CoefficientAdjustment.CommonData.LEDColor.Red;
            _uc_FineTuningWeightSetRed.CoefficienttCurrent = BoxData.ReduceCoefResult[bacthName];
            _uc_FineTuningWeightSetRed.CoefficientDefault = BoxData.ReduceCoef[bacthName];
            _uc_FineTuningWeightSetRed.CurrentBatch = bacthName;
            _uc_FineTuningWeightSetRed.RGBThreshold = BoxData.RGBThresholds[CoefficientAdjustment.CommonData.LEDColor.Red][bacthName];
            _uc_FineTuningWeightSetRed.SetTrackBarInitializeValue();

            _uc_FineTuningWeightSetGreen.LEDColorValue = CoefficientAdjustment.CommonData.LEDColor.Green;
            _uc_FineTuningWeightSetGreen.CoefficienttCurrent = BoxData.ReduceCoefResult[bacthName];
            _uc_FineTuningWeightSetGreen.CoefficientDefault = BoxData.ReduceCoef[bacthName];
            _uc_FineTuningWeightSetGreen.CurrentBatch = bacthName;
            _uc_FineTuningWeightSetGreen.RGBThreshold = BoxData.RGBThresholds[CoefficientAdjustment.CommonData.LEDColor.Green][bacthName];
            _uc_FineTuningWeightSetGreen.SetTrackBarInitializeValue();

            _uc_FineTuningWeightSetBlue.LEDColorValue = CoefficientAdjustment.CommonData.LEDColor.Blue;
            _uc_FineTuningWeightSetBlue.CoefficienttCurrent = BoxData.ReduceCoefResult[bacthName];
            _uc_FineTuningWeightSetBlue.CoefficientDefault = BoxData.ReduceCoef[bacthName];
            _uc_FineTuningWeightSetBlue.CurrentBatch = bacthName;
            _uc_FineTuningWeightSetBlue.RGBThreshold = BoxData.RGBThresholds[CoefficientAdjustment.CommonData.LEDColor.Blue][bacthName];
            _uc_FineTuningWeightSetBlue.SetTrackBarInitializeValue();

            // Only the processing batch is editable. Viewing any other batch, the target included,
            // disables all three controls and the Next button, so edits and the step forward
            // always apply to CurrentBatch.
            if (BoxData.CurrentBatch != bacthName)
            {
                _uc_FineTuningWeightSetRed.Enabled = false;
                _uc_FineTuningWeightSetGreen.Enabled = false;
                _uc_FineTuningWeightSetBlue.Enabled = false;

                BoxData.ListControls["crystalButton_Next"].Enabled = false;
            }
            else
            {
                _uc_FineTuningWeightSetRed.Enabled = true;
                _uc_FineTuningWeightSetGreen.Enabled = true;
                _uc_FineTuningWeightSetBlue.Enabled = true;

                BoxData.ListControls["crystalButton_Next"].Enabled = true;
            }

            // Unlike the button handler, this uses the viewed batch rather than CurrentBatch, so
            // browsing batch 2 lights batch 2's areas plus the target's.
            _selectedAreaInfo.Clear();
            _selectedAreaInfo.AddRange(BoxData.ListSelectAreaInfo[bacthName]);
            _selectedAreaInfo.AddRange(BoxData.ListSelectAreaInfo[BoxData.BatchTargetValue]);
            // Relights in the colour of the open tab, so switching batches keeps the colour the
            // user was tuning.
            TabControlSelectedIndexDisplayScreen(tabControl_FineTuning.SelectedIndex);
        }

        /// <summary>
        /// 三个分量任意一个发生变化
        /// </summary>
        /// <param name="color"></param>
        /// <param name="coefficient"></param>
        private void _uc_FineTuningWeightSet_DisplayColorEvent(Color color, CoefficientAdjustment.CommonData.Coefficient coefficient)
        {
            // While the processing batch is the target, edits are neither sent nor stored.
            // Otherwise GetUpLoadCoefficient combines the edit with the batch's OriginalCoef, the
            // result goes to the batch's areas over its serial port, and only then is the edit
            // kept as ReduceCoefResult.
            if(BoxData .CurrentBatch == BoxData .BatchTargetValue )
            {
                return;
            }
            //参考批次不更新
            UpdateCoefficientData(BoxData.ListSelectAreaInfo[BoxData.CurrentBatch],
                CoefficientAdjustment.AdjustCoefficient.GetUpLoadCoefficient(BoxData.OriginalCoef[BoxData.CurrentBatch], coefficient),
                BoxData.BatchSData[BoxData.CurrentBatch].SerialPort);
            //保存当前批次修正数据
            BoxData.ReduceCoefResult[BoxData.CurrentBatch] = coefficient;

            // Lights the colour reported by the control over _selectedAreaInfo, positioned by the
            // processing batch's screen start point and size.
            DisplayScreen(true, color, _selectedAreaInfo, BoxData.BatchSData[BoxData.CurrentBatch].AllScreenStartPoint,
                   BoxData.BatchSData[BoxData.CurrentBatch].AllScreenSize);
        }

        private void tabControl_FineTuning_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A batch number of zero or less skips both the refresh and the relight.
            if (BoxData.CurrentBatch <= 0)
            {
                return;
            }
            // Only the opened tab is refreshed. Its working coefficients are reread from
            // ReduceCoefResult to pick up edits made on other tabs, and its undo default resets
            // only this tab's colour.
            switch ((sender as TabControl).SelectedIndex)
            {
                case 0:
                    _uc_FineTuningWeightSetRed.CoefficienttCurrent = BoxData.ReduceCoefResult[BoxData.CurrentBatch];
                    _uc_FineTuningWeightSetRed.CoefficientDefault = SetUndoWeightValue(0);
                    break;
                case 1:                   
                    _uc_FineTuningWeightSetGreen.CoefficienttCurrent = BoxData.ReduceCoefResult[BoxData.CurrentBatch];
                    _uc_FineTuningWeightSetGreen.CoefficientDefault = SetUndoWeightValue(1);
                    break;
                case 2:
                    _uc_FineTuningWeightSetBlue.CoefficienttCurrent = BoxData.ReduceCoefResult[BoxData.CurrentBatch];
                    _uc_FineTuningWeightSetBlue.CoefficientDefault = SetUndoWeightValue(2);
                    break;
            }
            // The colour follows the tab index, not the tab's text.
            TabControlSelectedIndexDisplayScreen((sender as TabControl).SelectedIndex);
        }

        /// <summary>
        /// 选择不同的TabControl，点亮对应的颜色
        /// </summary>
        /// <param name="tabSelectedIndex"></param>
        private void TabControlSelectedIndexDisplayScreen(int tabSelectedIndex)
        {
            // Tabs 0, 1 and 2 light red, green and blue; any other index, such as -1 when no tab
            // is selected, lights black.
            switch (tabSelectedIndex)
            {
                case 0:
                    DisplayScreen(true, Color.Red, _selectedAreaInfo, BoxData.BatchSData[BoxData.CurrentBatch].AllScreenStartPoint,
                        BoxData.BatchSData[BoxData.CurrentBatch].AllScreenSize);
                    break;
                case 1:
                    DisplayScreen(true, Color.Green, _selectedAreaInfo, BoxData.BatchSData[BoxData.CurrentBatch].AllScreenStartPoint,
                        BoxData.BatchSData[BoxData.CurrentBatch].AllScreenSize);
                    break;
                case 2:
                    DisplayScreen(true, Color.Blue, _selectedAreaInfo, BoxData.BatchSData[BoxData.CurrentBatch].AllScreenStartPoint,
                       BoxData.BatchSData[BoxData.CurrentBatch].AllScreenSize);
                    break;
                default:
                    DisplayScreen(true, Color.Black, _selectedAreaInfo, BoxData.BatchSData[BoxData.CurrentBatch].AllScreenStartPoint,
                      BoxData.BatchSData[BoxData.CurrentBatch].AllScreenSize);
                    break;
            }
        }
        /// <summary>
        /// 将用户控件界面设置为可见，设置控件的显示及是否可操作属性
        /// </summary>
        public override void InitializeVisible()
        {
            // This name is also the ListControls key checked below and passed to StateControlAdd.
            Name = "uc_ColorFinetuningState";
            Dock = DockStyle.Fill;

            // The block runs only while the key is absent from ListControls. Returning to this
            // step keeps the existing controls, their texts and the area list.
            if (!BoxData.ListControls.ContainsKey("uc_ColorFinetuningState"))//第一次加载进行初始化
            {
                _uc_FineTuningWeightSetRed = new UC_FineTuningWeightSet();
                _uc_FineTuningWeightSetGreen = new UC_FineTuningWeightSet();
                _uc_FineTuningWeightSetBlue = new UC_FineTuningWeightSet();
                tabPage_FineTuningRed.Controls.Add(_uc_FineTuningWeightSetRed);
                _uc_FineTuningWeightSetRed.Dock = DockStyle.Fill;
                _uc_FineTuningWeightSetRed.Enabled = false;
                tabPage_FineTuningGreen.Controls.Add(_uc_FineTuningWeightSetGreen);
                _uc_FineTuningWeightSetGreen.Dock = DockStyle.Fill;
                _uc_FineTuningWeightSetGreen.Enabled = false;
                tabPage_FineTuningBlue.Controls.Add(_uc_FineTuningWeightSetBlue);
                _uc_FineTuningWeightSetBlue.Dock = DockStyle.Fill;
                _uc_FineTuningWeightSetBlue.Enabled = false;
                // A gun type of "NoGun" labels the reset button as undoing manual adjustment; any
                // other gun type labels it as restoring the colorimeter adjustment.
                if (BoxData.GunData.GunType == "NoGun")
                {
                    _uc_FineTuningWeightSetRed.ButtonText = GetCustomMessage("FineTuningWeightUndo", "撤消调节");
                    _uc_FineTuningWeightSetGreen.ButtonText = GetCustomMessage("FineTuningWeightUndo", "撤消调节");
                    _uc_FineTuningWeightSetBlue.ButtonText = GetCustomMessage("FineTuningWeightUndo", "撤消调节");
                }
                else
                {
                    _uc_FineTuningWeightSetRed.ButtonText = GetCustomMessage("FineTuningWeightGunUndo", "恢复色度计调节");
                    _uc_FineTuningWeightSetGreen.ButtonText = GetCustomMessage("FineTuningWeightGunUndo", "恢复色度计调节");
                    _uc_FineTuningWeightSetBlue.ButtonText = GetCustomMessage("FineTuningWeightGunUndo", "恢复色度计调节");
                }
                _uc_FineTuningWeightSetRed.StrRedWeightName = GetCustomMessage("FineTuningWeightRed", "红分量:");
                _uc_FineTuningWeightSetRed.StrGreenWeightName = GetCustomMessage("FineTuningWeightGreen", "绿分量:");
                _uc_FineTuningWeightSetRed.StrBlueWeightName = GetCustomMessage("FineTuningWeightBlue", "蓝分量:");
                _uc_FineTuningWeightSetGreen.StrRedWeightName = GetCustomMessage("FineTuningWeightRed", "红分量:");
                _uc_FineTuningWeightSetGreen.StrGreenWeightName = GetCustomMessage("FineTuningWeightGreen", "绿分量:");
                _uc_FineTuningWeightSetGreen.StrBlueWeightName = GetCustomMessage("FineTuningWeightBlue", "蓝分量:");
                _uc_FineTuningWeightSetBlue.StrRedWeightName = GetCustomMessage("FineTuningWeightRed", "红分量:");
                _uc_FineTuningWeightSetBlue.StrGreenWeightName = GetCustomMessage("FineTuningWeightGreen", "绿分量:");
                _uc_FineTuningWeightSetBlue.StrBlueWeightName = GetCustomMessage("FineTuningWeightBlue", "蓝分量:");

                // Created once and reused by every handler, which only clear and refill it.
                _selectedAreaInfo = new List<ScanBoardSelectedAreaInfo>();
            }

            // The nine listed keys are hidden and every other registered control is shown, this
            // one included.
            foreach (KeyValuePair<string, Control> item in BoxData.ListControls)
            {
                if (item.Key == "uc_BatchState"
                    || item.Key == "crystalButton_AllBatchComplete"
                    || item.Key == "uc_UpdateScreenEffectState"
                    || item.Key == "uc_SelectedGunState"
                    || item.Key == "uc_SelectTargetBatchState"
                    || item.Key == "crystalButton_Back"
                    || item.Key == "UC_ColorFinetuningWhiteState" 
                    || item.Key == "UC_ColorDeviationDisplayState"
                    || item.Key == "UC_BatchFineTuningCompleteState")
                {
                    item.Value.Visible = false;
                }
                else
                {
                    item.Value.Visible = true;
                }
                // Next is disabled on every visit; BatchSelectedEvent enables it again only while
                // the processing batch is viewed.
                if(item.Key == "crystalButton_Next")
                {
                    item.Value.Enabled = false;
                }
            }

            //创建参照批次的ListView
            ListViewInitialize();
            // Clearing the change flags means NextStep copies to the white data only values edited
            // during this visit.
            _uc_FineTuningWeightSetRed.IsChange = false;
            _uc_FineTuningWeightSetGreen.IsChange = false;
            _uc_FineTuningWeightSetBlue.IsChange = false;
            //如果当前的目标批次没有设置修改，不允许修改目标批次
            if (BoxData.CurrentNoChangeTarget > 0)
            {
                // Once set, target selection stays disabled; this method never turns it back on.
                uC_BatchUserControl_Example.IsEnableSelectedTarget = false;
            }

            //把当前批次选中
            uC_BatchUserControl_Example.ListView_Batchs.Items[BoxData.CurrentBatch.ToString()].Selected = true;

            //发送校正系数到箱体
            UpdateCoefficientData(BoxData.ListSelectAreaInfo[BoxData.CurrentBatch],
                CoefficientAdjustment.AdjustCoefficient.GetUpLoadCoefficient(BoxData.OriginalCoef[BoxData.CurrentBatch], BoxData.ReduceCoefResult[BoxData.CurrentBatch]), 
                BoxData.BatchSData[BoxData.CurrentBatch].SerialPort);
            
            // Registers under the same key the first-load check above looks for.
            StateControlAdd("uc_ColorFinetuningState");
            // Each call adds the handlers once more. NextStep's EventAddDel(false) removes them,
            // so a later visit does not run the handler twice per edit.
            EventAddDel(true);

            // Focus goes to the batch list, where the processing batch was just selected.
            UC_BatchUserControl_Example.ListView_Batchs.Focus();

        }
        /// <summary>
        /// 下一步按钮
        /// </summary>
        public override void NextStep()
        {
            // Hiding the screen and clearing the white state happen before the overflow check, so
            // they take effect even when the check keeps the user here.
            HideScreen();
            ClearNoUserControl("UC_ColorFinetuningWhiteState");//把以前保存的白场微调冲掉。
           //此状态的最终值，传给白场微调界面
            CoefficientAdjustment.CommonData.WhiteRGBOverflow overflow = CoefficientAdjustment.CommonData.WhiteRGBOverflow.NotOverflowing;
            int whiteRGBSumMax = 0;
            // Both results come back by ref: which components of the processing batch's white sum
            // overflow, and the maximum sum allowed.
            CoefficientAdjustment.AdjustCoefficient.JudgeWhiteRGBComponentIsOverflow(BoxData.ReduceCoefResult[BoxData.CurrentBatch], ref overflow, ref whiteRGBSumMax);
            string componentName = "";
            // Maps the overflow case to localized component names. NotOverflowing matches no case,
            // so the name stays empty and the step continues.
            switch (overflow)
            {
                case CoefficientAdjustment.CommonData.WhiteRGBOverflow.Red:
                    componentName = GetCustomMessage("FineTuningWeightRed", "红分量");
                    break;
                case CoefficientAdjustment.CommonData.WhiteRGBOverflow.Green:
                    componentName = GetCustomMessage("FineTuningWeightGreen", "绿分量");
                    break;
                case CoefficientAdjustment.CommonData.WhiteRGBOverflow.Blue:
                    componentName = GetCustomMessage("FineTuningWeightBlue", "蓝分量");
                    break;
                case CoefficientAdjustment.CommonData.WhiteRGBOverflow.RedGreen:
                    componentName = string.Format("{0},{1}", GetCustomMessage("FineTuningWeightRed", "红分量"), GetCustomMessage("FineTuningWeightGreen", "绿分量"));
                    break;
                case CoefficientAdjustment.CommonData.WhiteRGBOverflow.RedBlue:
                    componentName = string.Format("{0},{1}", GetCustomMessage("FineTuningWeightRed", "红分量"), GetCustomMessage("FineTuningWeightBlue", "蓝分量"));
                    break;
                case CoefficientAdjustment.CommonData.WhiteRGBOverflow.GreenBlue:
                    componentName = string.Format("{0},{1}", GetCustomMessage("FineTuningWeightGreen", "绿分量"), GetCustomMessage("FineTuningWeightBlue", "蓝分量"));
                    break;
                case CoefficientAdjustment.CommonData.WhiteRGBOverflow.RedGreenBlue:
                    componentName = string.Format("{0},{1},{2}", GetCustomMessage("FineTuningWeightRed", "红分量"), GetCustomMessage("FineTuningWeightGreen", "绿分量"), GetCustomMessage("FineTuningWeightBlue", "蓝分量"));
                    break;
            }
            // For example, a RedBlue overflow gives "红分量,蓝分量", and the message lists both with the
            // maximum; the method then returns without unsubscribing, leaving the user on this
            // step.
            if (!string.IsNullOrEmpty(componentName))
            {
                // Both ASCII and full-width colons are removed, since localized names may end with
                // one, as the "红分量:" labels do.
                ShowCustomMessageBox(Parent.Parent as Form, string.Format(GetCustomMessage("WhiteSumOverflow", "白色累和:{0}的值超过最大值:{1},请重新调整各分量!"), componentName.Replace(":","").Replace("：",""), whiteRGBSumMax), "", MessageBoxButtons.OK);
                return;
            }
            // The processing batch's results go to the white step only if a control reports a
            // change this visit; otherwise any white entry already there is kept.
            if(_uc_FineTuningWeightSetRed .IsChange|| _uc_FineTuningWeightSetGreen .IsChange || _uc_FineTuningWeightSetBlue .IsChange)
            {
                BoxData.ReduceCoefWhite[BoxData.CurrentBatch] = BoxData.ReduceCoefResult[BoxData.CurrentBatch];
            }
            
            //白场里保存一份目标批次数据
            if (!BoxData.ReduceCoefWhite.ContainsKey(BoxData.BatchTargetValue))
            {
                // The target always gets a white entry, but an existing one, such as one stored by
                // the swap in the button handler, is not overwritten.
                BoxData.ReduceCoefWhite[BoxData.BatchTargetValue] = BoxData.ReduceCoefResult[BoxData.BatchTargetValue];
            }
            //反注册事件
            EventAddDel(false);

            // A new white fine-tuning state is made on every step forward; handlers are removed
            // first so edits from this step's controls no longer reach the screen.
            UC_ColorFinetuningWhiteState stateControl = new UC_ColorFinetuningWhiteState();
            InitializeVisibleProcess(stateControl);


        }
        /// <summary>
        /// 上一步按钮(保留),单色微调不需要重写
        /// </summary>
        public override void PreviousStep()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// 控件状态(保留)
        /// </summary>
        public override void ControlState()
        {
            throw new Exception("The method or operation is not implemented.");
        }
       
        /// <summary>
        /// 更新多语言
        /// </summary>
        protected override void UpdateLanguageOverride()
        {
            // The title and the emptied remark are set even before the controls exist.
            Label_TitleText = GetCustomMessage("ColorFinetuningTitle", "单色微调(1/3)");
            Label_Remark = "";
            // Before the first InitializeVisible the three controls are null, so only the title is
            // updated.
            if (_uc_FineTuningWeightSetRed == null)
            {
                return;
            }
            // Repeats the labelling done on first load so a language switch reaches existing
            // controls.
            if (BoxData.GunData.GunType == "NoGun")
            {
                _uc_FineTuningWeightSetRed.ButtonText = GetCustomMessage("FineTuningWeightUndo", "撤消调节");
                _uc_FineTuningWeightSetGreen.ButtonText = GetCustomMessage("FineTuningWeightUndo", "撤消调节");
                _uc_FineTuningWeightSetBlue.ButtonText = GetCustomMessage("FineTuningWeightUndo", "撤消调节");
            }
            else
            {
                _uc_FineTuningWeightSetRed.ButtonText = GetCustomMessage("FineTuningWeightGunUndo", "恢复色度计调节");
                _uc_FineTuningWeightSetGreen.ButtonText = GetCustomMessage("FineTuningWeightGunUndo", "恢复色度计调节");
                _uc_FineTuningWeightSetBlue.ButtonText = GetCustomMessage("FineTuningWeightGunUndo", "恢复色度计调节");
            }
            _uc_FineTuningWeightSetRed.StrRedWeightName = GetCustomMessage("FineTuningWeightRed", "红分量:");
            _uc_FineTuningWeightSetRed.StrGreenWeightName = GetCustomMessage("FineTuningWeightGreen", "绿分量:");
            _uc_FineTuningWeightSetRed.StrBlueWeightName = GetCustomMessage("FineTuningWeightBlue", "蓝分量:");
            _uc_FineTuningWeightSetGreen.StrRedWeightName = GetCustomMessage("FineTuningWeightRed", "红分量:");
            _uc_FineTuningWeightSetGreen.StrGreenWeightName = GetCustomMessage("FineTuningWeightGreen", "绿分量:");
            _uc_FineTuningWeightSetGreen.StrBlueWeightName = GetCustomMessage("FineTuningWeightBlue", "蓝分量:");
            _uc_FineTuningWeightSetBlue.StrRedWeightName = GetCustomMessage("FineTuningWeightRed", "红分量:");
            _uc_FineTuningWeightSetBlue.StrGreenWeightName = GetCustomMessage("FineTuningWeightGreen", "绿分量:");
            _uc_FineTuningWeightSetBlue.StrBlueWeightName = GetCustomMessage("FineTuningWeightBlue", "蓝分量:");

        }
        #endregion

        #region Private Method
        /// <summary>
        /// ListView初始化
        /// </summary>
        private void ListViewInitialize()
        {
            //创建参照批次的ListView
            UC_BatchUserControl_Example.ItemsInitialize(BoxData.DicBatchName, BoxData.DicBatchComplete, BoxData.BatchTargetValue, BoxData.CurrentBatch, true);
        }
        /// <summary>
        /// 事件增加和删除
        /// </summary>
        /// <param name="isAdd"></param>
        private void EventAddDel(bool isAdd)
        {
            // The same handler serves all three controls; the colour and coefficient it receives
            // tell which tab changed.
            if (isAdd)
            {
                _uc_FineTuningWeightSetRed.DisplayColorEvent += _uc_FineTuningWeightSet_DisplayColorEvent;
                _uc_FineTuningWeightSetGreen.DisplayColorEvent += _uc_FineTuningWeightSet_DisplayColorEvent;
                _uc_FineTuningWeightSetBlue.DisplayColorEvent += _uc_FineTuningWeightSet_DisplayColorEvent;
            }
            else
            {
                _uc_FineTuningWeightSetRed.DisplayColorEvent -= _uc_FineTuningWeightSet_DisplayColorEvent;
                _uc_FineTuningWeightSetGreen.DisplayColorEvent -= _uc_FineTuningWeightSet_DisplayColorEvent;
                _uc_FineTuningWeightSetBlue.DisplayColorEvent -= _uc_FineTuningWeightSet_DisplayColorEvent;

            }
        }
        /// <summary>
        /// 得到撤消权重的值
        /// </summary>
        /// <returns></returns>
        private CoefficientAdjustment.CommonData.Coefficient SetUndoWeightValue(int tabpageIndex)
        {
            // Starts from the working results, so the other two colours keep their current edits.
            CoefficientAdjustment.CommonData.Coefficient coef = BoxData.ReduceCoefResult[BoxData.CurrentBatch];
            // Only the tab's colour row is replaced by ReduceCoef's values. For tab 1, greenR,
            // greenG and greenB come from ReduceCoef while the red and blue values stay from
            // ReduceCoefResult, so undo on the green tab restores only green.
            switch (tabpageIndex)
            {
                case 0://红色
                    coef.redRCoef = BoxData.ReduceCoef[BoxData.CurrentBatch].redRCoef;
                    coef.redGCoef = BoxData.ReduceCoef[BoxData.CurrentBatch].redGCoef;
                    coef.redBCoef = BoxData.ReduceCoef[BoxData.CurrentBatch].redBCoef;
                    break;
                case 1://绿色
                    coef.greenRCoef = BoxData.ReduceCoef[BoxData.CurrentBatch].greenRCoef;
                    coef.greenGCoef = BoxData.ReduceCoef[BoxData.CurrentBatch].greenGCoef;
                    coef.greenBCoef = BoxData.ReduceCoef[BoxData.CurrentBatch].greenBCoef;
                    break;
                case 2://蓝色
                    coef.blueRCoef = BoxData.ReduceCoef[BoxData.CurrentBatch].blueRCoef;
                    coef.blueGCoef = BoxData.ReduceCoef[BoxData.CurrentBatch].blueGCoef;
                    coef.blueBCoef = BoxData.ReduceCoef[BoxData.CurrentBatch].blueBCoef;
                    break;
            }
            // An index outside 0 to 2 returns the working results unchanged.
            return coef;
        }

        #endregion
    }
}
