/*
 * Shows the end-of-batch screen of the fine-tuning wizard, where the user previews the result by
 * flashing auto-changing colour blocks over chosen scan board areas on the screen.
 * InitializeVisible records the current batch and the target batch as complete, sets which shared
 * wizard controls show, and builds the preview area list. The colour control's DisplayColorEvent
 * then repaints those areas through DisplayScreen. The checkbox and batch-selection handlers
 * rebuild the same area list, start point and size that the colour handler reads. NextStep,
 * PreviousStep and ControlState each hide the screen, detach the colour handler and restore the
 * Next button text before handing off to another state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Nova.Correct.ColorGamutInfo;
using CoefficientAdjustment.CommonData;
using CoefficientAdjustment;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_BatchFineTuningCompleteState : UC_BoxState
    {
        #region Fields

        /// <summary>
        /// Top-left corner of the screen region handed to DisplayScreen, copied from a batch's
        /// AllScreenStartPoint.
        /// </summary>
        private Point _StartPoint;
        private Size _size;
        /// <summary>
        /// Scan board areas that are currently previewed; it is cleared and refilled in place, so
        /// the colour handler always reads the latest selection.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _listAreaInfo;



        #endregion

        #region Ctor
        public UC_BatchFineTuningCompleteState()
        {
            InitializeComponent();
            // The batch list is made read-only here: it is disabled, with add/delete and selection
            // marks turned off.
            uC_BatchUserControl_Example.Enabled = false;
            uC_BatchUserControl_Example.IsEnableGroupBox_BatchAddDel(false);
            uC_BatchUserControl_Example.IsSelectedVisible(false);
            _listAreaInfo = new List<ScanBoardSelectedAreaInfo>();
            // BrightChangeEvent is attached once per instance here, while DisplayColorEvent is
            // attached in InitializeVisible and must be detached on every exit path, since each +=
            // adds one more handler.
            uC_AllScreenAutoColorDisplay_Example.BrightChangeEvent += new UC_AllScreenAutoColorDisplay.BrightChangeEventHandler(uC_AllScreenAutoColorDisplay_Example_BrightChangeEvent);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// 显示初始化
        /// </summary>
        public override void InitializeVisible()
        {
            this.Name = "UC_BatchFineTuningCompleteState";
            this.Dock = DockStyle.Fill;

            // 生成亮度显示事件
            uC_AllScreenAutoColorDisplay_Example.DisplayColorEvent += new UC_AllScreenAutoColorDisplay.DisplayColorEventHandler(uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent);
            // Restores the brightness last stored by the BrightChangeEvent handler.
            uC_AllScreenAutoColorDisplay_Example.BrightInitializeValue = this.BoxData.BrightPercent;

            // Runs the checkbox handler directly to set the start point and size from the checkbox
            // state; on first entry the area list is still empty, so nothing is blacked out.
            this.checkBox_AllBatchEffect_CheckedChanged(null, null);

            // ContainsKey guards both Adds, because Dictionary.Add throws on a duplicate key when
            // this step is entered again; DicBatchName must hold both batch numbers or its indexer
            // throws.
            if (!this.BoxData.DicBatchComplete.ContainsKey(this.BoxData.CurrentBatch))
            {
                this.BoxData.DicBatchComplete.Add(this.BoxData.CurrentBatch, this.BoxData.DicBatchName[this.BoxData.CurrentBatch]);
            }
            if (!this.BoxData.DicBatchComplete.ContainsKey(this.BoxData.BatchTargetValue))
            {
                this.BoxData.DicBatchComplete.Add(this.BoxData.BatchTargetValue, this.BoxData.DicBatchName[this.BoxData.BatchTargetValue]);
            }
            foreach (KeyValuePair<string, Control> kvp in this.BoxData.ListControls)
            {
                // The listed step controls are hidden and every other shared control is shown; the
                // two button checks below run afterwards in the same pass and override this for
                // their own keys.
                if (kvp.Key == "uc_BatchState"
                    || kvp.Key == "uc_UpdateScreenEffectState"
                    || kvp.Key == "uc_SelectedGunState" || kvp.Key == "uc_SelectTargetBatchState"
                    || kvp.Key == "uc_ColorFinetuningState" 
                    || kvp.Key == "UC_ColorDeviationDisplayState" || kvp.Key == "UC_ColorFinetuningWhiteState")
                {
                    kvp.Value.Visible = false;
                }
                else
                {
                    kvp.Value.Visible = true;
                }
                // The whole-group button shows only when the complete-batch count matches the
                // conditions below; for example, with 4 named batches it shows once
                // DicBatchComplete holds 4 entries, and stays hidden at 3.
                if (kvp.Key == "crystalButton_AllBatchComplete")
                {
                    //判断，如果所有批次都调节完成，在激活整组调节完毕按钮
                    if (this.BoxData.DicBatchComplete.Count == this.BoxData.DicBatchName.Count
                        || (this.BoxData.DicBatchName.Count == this.BoxData.DicBatchComplete.Count+1
                        && !this.BoxData.DicBatchComplete.ContainsKey(this.BoxData.BatchTargetValue)))
                    {
                        kvp.Value.Visible = true;
                        kvp.Value.Enabled = true;
                    }
                    else
                    {
                        kvp.Value.Visible = false;
                    }
                }
                if (kvp.Key == "crystalButton_Next")
                {
                    kvp.Value.Visible = true;
                    kvp.Value.Enabled = true;
                    // GetCustomMessage takes a message key and falls back to the given text.
                    kvp.Value.Text = this.GetCustomMessage("BatchCompleteOpenNext", "继续下批次");
                }
            }

            this.uC_AllScreenAutoColorDisplay_Example.DisplayText = this.GetCustomMessage("BatchCompleteAutoChange", "观看调节效果");
            // The list must be filled first, because the selection below looks up the item keyed
            // by the current batch number as a string.
            ListViewInitialize();
            //设置批次当前选择
            this.uC_BatchUserControl_Example.ListView_Batchs.Items[this.BoxData.CurrentBatch.ToString()].Selected = true;

            // Rebuilds the preview list from the current and target batches only; the start point
            // and size set by the checkbox handler above are kept.
            _listAreaInfo = new List<ScanBoardSelectedAreaInfo>();
            _listAreaInfo.AddRange(this.BoxData.ListSelectAreaInfo[this.BoxData.CurrentBatch]);
            _listAreaInfo.AddRange(this.BoxData.ListSelectAreaInfo[this.BoxData.BatchTargetValue]);
            StateControlAdd("UC_BatchFineTuningCompleteState");
        }

        public override void NextStep()
        {
            // Hiding first stops the timer, so no more colour events reach DisplayScreen during
            // the switch.
            HideScreen();
            this.BoxData.IsCurrentCoef = false;
            // Stores the current coefficient for this batch before leaving; PreviousStep does not
            // do this.
            this.BoxData.ReduceCoefResult[this.BoxData.CurrentBatch] = this.BoxData.CurrentCoef;
            //取消下一个亮度显示
            uC_AllScreenAutoColorDisplay_Example.DisplayColorEvent -= new UC_AllScreenAutoColorDisplay.DisplayColorEventHandler(uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent);
            this.BoxData.ListControls["crystalButton_Next"].Text = this.GetCustomMessage("BatchCompleteNext", "下一步");
            this.ClearNoUserControl("uc_SelectTargetBatchState");
            if (this.BoxData.DicBatchComplete == null)
            {
                this.BoxData.DicBatchComplete = new Dictionary<int, string>();
            }

            UC_SelectTargetBatchState uc_SelectTargetBatch = new UC_SelectTargetBatchState();
            this.InitializeVisibleProcess(uc_SelectTargetBatch);
        }

        public override void PreviousStep()
        {
            HideScreen();
            //取消下一个亮度显示
            uC_AllScreenAutoColorDisplay_Example.DisplayColorEvent -= new UC_AllScreenAutoColorDisplay.DisplayColorEventHandler(uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent);
            this.BoxData.ListControls["crystalButton_Next"].Text = this.GetCustomMessage("BatchCompleteNext", "下一步");
            // IsCurrentCoef picks the way back: when true, a new deviation display is built from a
            // freshly calculated coefficient; otherwise the existing white fine-tuning state is
            // shown again.
            if (this.BoxData.IsCurrentCoef)
            {
                //显示色品逼近
                if (this.BoxData.ListControls.ContainsKey("UC_ColorDeviationDisplayState"))
                {
                    this.ClearNoUserControl("UC_ColorDeviationDisplayState");
                    UC_ColorDeviationDisplayState uC_ColorDeviationDisplayState = new UC_ColorDeviationDisplayState();
                    CoefficientObject coefObject = this.BoxData.CoefObject;
                    // The ref argument is a local copy of the reference, so an object swapped in
                    // by the call reaches only the new display, not BoxData.CoefObject.
                    AdjustCoefficient.CalculateMicroAdjustCoefficient(ref coefObject, true);
                    uC_ColorDeviationDisplayState.CoefObject = coefObject;
                    this.InitializeVisibleProcess(uC_ColorDeviationDisplayState);
                }
            }
            else
            {
                if (this.BoxData.ListControls.ContainsKey("UC_ColorFinetuningWhiteState"))
                {
                    StateManager.SetState(this.BoxData.ListControls["UC_ColorFinetuningWhiteState"] as UC_ColorFinetuningWhiteState);
                    (this.BoxData.ListControls["UC_ColorFinetuningWhiteState"] as UC_ColorFinetuningWhiteState).InitializeVisibleFinish();
                }
            }
            // Cleared on both branches so the flag does not carry into the next state.
            this.BoxData.IsCurrentCoef = false;
        }

        public override void ControlState()
        {
            HideScreen();
            this.BoxData.IsCurrentCoef = false;
            this.BoxData.ReduceCoefResult[this.BoxData.CurrentBatch] = this.BoxData.CurrentCoef;
            //取消显示下一个亮度
            uC_AllScreenAutoColorDisplay_Example.DisplayColorEvent -= new UC_AllScreenAutoColorDisplay.DisplayColorEventHandler(uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent);
            this.BoxData.ListControls["crystalButton_Next"].Text = this.GetCustomMessage("BatchCompleteNext", "下一步");

            // Like NextStep it saves the coefficient and detaches the handler, but it goes on to
            // the gamut extension state instead.
            UC_GamutExtensionState uC_GamutExtensionState = new UC_GamutExtensionState();
            this.InitializeVisibleProcess(uC_GamutExtensionState);
        }

        protected override void HideScreen()
        {
            base.HideScreen();
            // After the base hide, both the timer and auto change are switched off so the colour
            // control stops cycling.
            uC_AllScreenAutoColorDisplay_Example.TimerEnabled = false;
            uC_AllScreenAutoColorDisplay_Example.AutoChange = false;
        }

        protected override void UpdateLanguageOverride()
        {
            this.Label_TitleText = this.GetCustomMessage("BatchCompleteTitle", "当前批次调节完成查看效果");
            this.Label_Remark ="";
            // Uses the same key as InitializeVisible so a language change keeps the "continue next
            // batch" label on this step.
            this.BoxData.ListControls["crystalButton_Next"].Text = this.GetCustomMessage("BatchCompleteOpenNext", "继续下批次");
            this.uC_AllScreenAutoColorDisplay_Example.DisplayText = this.GetCustomMessage("BatchCompleteAutoChange", "观看调节效果");
        }
        #endregion

        #region Events

        /// <summary>
        /// 观看自动色块事件
        /// </summary>
        /// <param name="color">色块颜色</param>
        private void uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent(Color color)
        {
            // Paints one colour over the current area list, using the start point and size kept in
            // the fields.
            DisplayScreen(true, color, this._listAreaInfo, this._StartPoint, this._size);
        }
        /// <summary>
        /// 观看自动色块亮度改变事件
        /// </summary>
        private void uC_AllScreenAutoColorDisplay_Example_BrightChangeEvent(int brightValue)
        {
            // Saved to BoxData so that InitializeVisible can restore it on the next entry.
            this.BoxData.BrightPercent = brightValue;
        }

        private void uC_BatchUserControl_Example_BatchSelectedEvent(int bacthName)
        {
            // Next is enabled only while the batch being worked on is the selected one; choosing
            // any other batch only changes what is previewed.
            if (this.BoxData.CurrentBatch != bacthName)
            {
                this.BoxData.ListControls["crystalButton_Next"].Enabled = false;
            }
            else
            {
                this.BoxData.ListControls["crystalButton_Next"].Enabled = true;
            }
            _listAreaInfo.Clear();
            // Previews the selected batch together with the target batch; the start point and size
            // are left unchanged.
            _listAreaInfo.AddRange(this.BoxData.ListSelectAreaInfo[bacthName]);
            _listAreaInfo.AddRange(this.BoxData.ListSelectAreaInfo[this.BoxData.BatchTargetValue]);
        }


        /// <summary>
        /// 显示所有批次的效果
        /// </summary>
        private void checkBox_AllBatchEffect_CheckedChanged(object sender, EventArgs e)
        {

            // Auto change is paused while the list is rebuilt, and the old areas are painted black
            // first so regions that drop out of the preview do not keep their last colour.
            this.uC_AllScreenAutoColorDisplay_Example.AutoChange = false;
            this.DisplayScreen(true, Color.Black, _listAreaInfo, _StartPoint, _size);
            _listAreaInfo.Clear();
            if (this.checkBox_AllBatchEffect.Checked)
            {
                foreach (var item in this.BoxData.ListSelectAreaInfo)
                {
                    // The start point and size are overwritten for each batch, so after the loop
                    // they hold the values of the last entry enumerated, while the area list holds
                    // every batch's areas.
                    _StartPoint = this.BoxData.BatchSData[item.Key].AllScreenStartPoint;
                    _size = this.BoxData.BatchSData[item.Key].AllScreenSize;
                    _listAreaInfo.AddRange(item.Value);
                    _StartPoint = this.BoxData.BatchSData[item.Key].AllScreenStartPoint;
                    _size = this.BoxData.BatchSData[item.Key].AllScreenSize;
                }
            }
            else
            {
                _listAreaInfo.Clear();
                _listAreaInfo.AddRange(this.BoxData.ListSelectAreaInfo[this.BoxData.CurrentBatch]);
                _listAreaInfo.AddRange(this.BoxData.ListSelectAreaInfo[this.BoxData.BatchTargetValue]);
                _StartPoint = this.BoxData.BatchSData[this.BoxData.CurrentBatch].AllScreenStartPoint;
                _size = this.BoxData.BatchSData[this.BoxData.CurrentBatch].AllScreenSize;
            }
            // Resumes cycling with the rebuilt list.
            this.uC_AllScreenAutoColorDisplay_Example.AutoChange = true;
        }


        /// <summary>
        /// ListView初始化
        /// </summary>
        private void ListViewInitialize()
        {
            // Fills the batch list from the batch names, the completed batches, the target batch
            // and the current batch.
            this.UC_BatchUserControl_Example.ItemsInitialize(this.BoxData.DicBatchName, this.BoxData.DicBatchComplete, this.BoxData.BatchTargetValue, this.BoxData.CurrentBatch, false);
        }
        #endregion

        #region Designer generated code

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_AllBatchEffect = new System.Windows.Forms.CheckBox();
            this.uC_AllScreenAutoColorDisplay_Example = new SyveTra.GigabitSystem.UI.UC_AllScreenAutoColorDisplay();
            this.panel_UcBatchUserControl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uC_BatchUserControl_Example
            // 
            this.uC_BatchUserControl_Example.Size = new System.Drawing.Size(140, 443);
            // 
            // panel_UcBatchUserControl
            // 
            this.panel_UcBatchUserControl.Size = new System.Drawing.Size(140, 443);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBox_AllBatchEffect);
            this.panel1.Controls.Add(this.uC_AllScreenAutoColorDisplay_Example);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(140, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(474, 443);
            this.panel1.TabIndex = 1;
            // 
            // checkBox_AllBatchEffect
            // 
            this.checkBox_AllBatchEffect.AutoSize = true;
            this.checkBox_AllBatchEffect.Location = new System.Drawing.Point(19, 51);
            this.checkBox_AllBatchEffect.Name = "checkBox_AllBatchEffect";
            this.checkBox_AllBatchEffect.Size = new System.Drawing.Size(120, 16);
            this.checkBox_AllBatchEffect.TabIndex = 41;
            this.checkBox_AllBatchEffect.Text = "显示所有批次效果";
            this.checkBox_AllBatchEffect.UseVisualStyleBackColor = true;
            this.checkBox_AllBatchEffect.CheckedChanged += new System.EventHandler(this.checkBox_AllBatchEffect_CheckedChanged);
            // 
            // uC_AllScreenAutoColorDisplay_Example
            // 
            this.uC_AllScreenAutoColorDisplay_Example.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.uC_AllScreenAutoColorDisplay_Example.AutoChange = true;
            this.uC_AllScreenAutoColorDisplay_Example.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_AllScreenAutoColorDisplay_Example.DisplayText = "观看色度计调节效果";
            this.uC_AllScreenAutoColorDisplay_Example.Location = new System.Drawing.Point(19, 107);
            this.uC_AllScreenAutoColorDisplay_Example.Name = "uC_AllScreenAutoColorDisplay_Example";
            this.uC_AllScreenAutoColorDisplay_Example.Size = new System.Drawing.Size(430, 202);
            this.uC_AllScreenAutoColorDisplay_Example.TabIndex = 40;
            this.uC_AllScreenAutoColorDisplay_Example.TimerEnabled = true;
            // 
            // UC_BatchFineTuningCompleteState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UC_BatchFineTuningCompleteState";
            this.Size = new System.Drawing.Size(614, 443);
            this.Controls.SetChildIndex(this.panel_UcBatchUserControl, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel_UcBatchUserControl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Control
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The colour preview control: its DisplayColorEvent drives painting, and its
        /// BrightChangeEvent feeds BoxData.BrightPercent.
        /// </summary>
        private UC_AllScreenAutoColorDisplay uC_AllScreenAutoColorDisplay_Example;
        private System.Windows.Forms.CheckBox checkBox_AllBatchEffect;
        #endregion
    }
}
