/*
 * Runs the wizard step where the user picks a target batch and a batch to process next, using the
 * shared BoxData inherited from UC_BoxState. InitializeVisible shows or hides the shared controls,
 * binds the target combo to DicBatchName and locks the target once any batch is complete or a
 * fixed target is set. Each change of target rebinds the pending combo through
 * comboBox_SelectTarget_SelectedIndexChanged, so the pending list always follows the target list.
 * NextStep stores the chosen target and current batch in BoxData and passes a new
 * UC_ColorFinetuningState to InitializeVisibleProcess. PreviousStep returns to the
 * fine-tuning-complete state or the screen-effect state, depending on how many batches are
 * complete.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ProtocolEnum;
using CoefficientAdjustment;
using SyveTra.GigabitSystem.UI;
using Nova.Correct.ColorGamutInfo;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_SelectTargetBatchState : UC_BoxState
    {
        public UC_SelectTargetBatchState()
        {
            InitializeComponent();

            // The inherited batch panel is hidden so only panel1 shows in this step.
            this.panel_UcBatchUserControl.Visible = false;
        }

        public override void InitializeVisible()
        {
            this.Name = "uc_SelectTargetBatchState";            
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            // Keys in the list below are hidden; any other key, including this step's own, is
            // enabled and shown.
            foreach (var key in BoxData.ListControls)
            {
                if (key.Key == "uc_SelectedGunState" || key.Key == "crystalButton_AllBatchComplete"
                    || key.Key == "uc_BatchState" || key.Key == "uc_UpdateScreenEffectState"
                    || key.Key == "uc_ColorFinetuningState" || key.Key == "UC_ColorFinetuningWhiteState"
                    || key.Key == "UC_ColorDeviationDisplayState" || key.Key == "UC_BatchFineTuningCompleteState")
                {
                    key.Value.Visible = false;
                    continue;
                }

                key.Value.Enabled = true;
                key.Value.Visible = true;
            }

            // Created on first entry so the Count checks below never hit null.
            if (BoxData.DicBatchComplete == null)
            {
                BoxData.DicBatchComplete = new Dictionary<int, string>();
            }         

            // A fresh BindingSource is bound on every entry, so the combo always shows the current
            // DicBatchName.
            System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource();
            bs.DataSource = this.BoxData.DicBatchName;

            // ValueMember and DisplayMember are set before DataSource. Binding can raise
            // SelectedIndexChanged at once, and the handler needs SelectedValue to already be the
            // int Key rather than the whole pair.
            this.comboBox_SelectTarget.ValueMember = "Key";
            this.comboBox_SelectTarget.DisplayMember = "Value";
            this.comboBox_SelectTarget.DataSource = bs;

            StateControlAdd("uc_SelectTargetBatchState");

            // No batch is complete yet, so the target can still be chosen. Otherwise the target is
            // locked to the earlier BatchTargetValue and the names of completed batches are
            // listed.
            if (this.BoxData.DicBatchComplete.Count == 0)
            {
                this.comboBox_SelectTarget.Enabled = true;
                groupBox_CompleteBatchs.Visible = false;
            }
            else
            {
                this.groupBox_CompleteBatchs.Visible = true;
                this.comboBox_SelectTarget.Enabled = false;
                this.comboBox_SelectTarget.SelectedValue = this.BoxData.BatchTargetValue;

                foreach (string item in BoxData.DicBatchComplete.Values)
                {
                    listView_CompleteBatch.Items.Add(item);
                }
            }

            // This runs after the branch above, so a fixed target wins over BatchTargetValue.
            if (this.BoxData.CurrentNoChangeTarget > 0)
            {
                this.comboBox_SelectTarget.SelectedValue = this.BoxData.CurrentNoChangeTarget;
                this.comboBox_SelectTarget.Enabled = false;
            }
        }

        public override void NextStep()
        {
            ClearNoUserControl("uc_ColorFinetuningState");

            // The Key of the chosen target batch; it indexes the per-batch coefficient, area and
            // serial-port dictionaries below.
            int selectTargetIndex = int.Parse(this.comboBox_SelectTarget.SelectedValue.ToString());

            CoefficientAdjustment.CommonData.CAType result;

            // Runs only for the "NoGun" type while no target has been stored yet (BatchTargetValue
            // 0) and no fixed target is set. It computes the reduced coefficient without a
            // colorimeter. When CATypeErrorProcess returns false, the step stays here.
            if (this.BoxData.GunData.GunType == "NoGun" 
                && this.BoxData.BatchTargetValue == 0 && BoxData.CurrentNoChangeTarget <= 0)
            {
                CoefficientAdjustment.CommonData.Coefficient resultTemp = default(CoefficientAdjustment.CommonData.Coefficient);
                result = AdjustCoefficient.AdjustCoefficientToReduceColorGamut_NoneColorimeter(BoxData.ReduceCoefResult[selectTargetIndex], ref resultTemp);
                if (!this.CATypeErrorProcess(result))
                {
                    return;
                }

                this.BoxData.ReduceCoefResult[selectTargetIndex] = resultTemp;
                this.BoxData.WhiteCoefResult[selectTargetIndex] = resultTemp;//无色度计，初调后的值即为白平衡值

                // Uploads the coefficient that GetUpLoadCoefficient builds from the target's
                // original and new reduced values. It goes to the target's selected areas over
                // that batch's serial port.
                UpdateCoefficientData(this.BoxData.ListSelectAreaInfo[selectTargetIndex],
                        CoefficientAdjustment.AdjustCoefficient.GetUpLoadCoefficient(this.BoxData.OriginalCoef[selectTargetIndex],
                        this.BoxData.ReduceCoefResult[selectTargetIndex]),
                        this.BoxData.BatchSData[selectTargetIndex].SerialPort);
            }

            this.BoxData.BatchTargetValue = selectTargetIndex;
            // Afterwards WhiteCoefResult always has an entry for the target, taken from the
            // reduced result when none existed.
            if (!this.BoxData.WhiteCoefResult.ContainsKey(selectTargetIndex))
            {
                this.BoxData.WhiteCoefResult.Add(selectTargetIndex, this.BoxData.ReduceCoefResult[selectTargetIndex]);
            }
            UC_ColorFinetuningState uc_ColorFinetuningState = new UC_ColorFinetuningState();
            this.BoxData.CurrentBatch = int.Parse(this.comboBox_PendingBatch.SelectedValue.ToString());

            InitializeVisibleProcess(uc_ColorFinetuningState);
        }

        public override void PreviousStep()
        {
            // Example with 3 batches: go to the complete state when all 3 are complete, or when 2
            // are complete and the target is not one of them. The target is never offered as a
            // pending batch. Any other count goes back to the screen-effect state.
            if (this.BoxData.DicBatchComplete.Count == this.BoxData.DicBatchName.Count
                || (this.BoxData.DicBatchName.Count == this.BoxData.DicBatchComplete.Count + 1 
                && !this.BoxData.DicBatchComplete.ContainsKey(this.BoxData.BatchTargetValue)))
            {
                // Each jump happens only when that state is registered in ListControls; otherwise
                // nothing changes.
                if (this.BoxData.ListControls.ContainsKey("UC_BatchFineTuningCompleteState"))
                {
                    this.StateManager.SetState(this.BoxData.ListControls["UC_BatchFineTuningCompleteState"] as UC_BatchFineTuningCompleteState);
                    (this.BoxData.ListControls["UC_BatchFineTuningCompleteState"] as UC_BatchFineTuningCompleteState).InitializeVisibleFinish();
                }
            }
            else if (this.BoxData.ListControls.ContainsKey("uc_UpdateScreenEffectState"))
            {
                this.StateManager.SetState(this.BoxData.ListControls["uc_UpdateScreenEffectState"] as UC_UpdateScreenEffectState);
                (this.BoxData.ListControls["uc_UpdateScreenEffectState"] as UC_UpdateScreenEffectState).InitializeVisibleFinish();
            }
        }

        public override void ControlState()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected override void UpdateLanguageOverride()
        {
            // The title comes from the localized message, with the built-in text as fallback.
            this.Label_TitleText = this.GetCustomMessage("SelectTargetBatchTitle", "选择样本批次");
            this.Label_Remark = "";
        }

        /// <summary>
        /// Copies DicBatchName so the shared dictionary is not changed, then removes the current
        /// target. Example: batches {1:A, 2:B, 3:C} with target 2 leaves A and C as pending
        /// choices.
        /// </summary>
        private void comboBox_SelectTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dictionary<int, string> dicBatchName = new Dictionary<int, string>();
            foreach (var item in this.BoxData.DicBatchName)
            {
                dicBatchName.Add(item.Key, item.Value);
            }
            dicBatchName.Remove(int.Parse(comboBox_SelectTarget.SelectedValue.ToString()));

            System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource();
            bs.DataSource = dicBatchName;
            this.comboBox_PendingBatch.DataSource = bs;
            this.comboBox_PendingBatch.ValueMember = "Key";
            this.comboBox_PendingBatch.DisplayMember = "Value";
        }
    }
}
