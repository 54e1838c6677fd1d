using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CoefficientAdjustment.CommonData;
using Nova.Windows.Forms;
using AdjustCoefficient = CoefficientAdjustment.AdjustCoefficient;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 批次状态页 (written for the build: the gun page creates this state and the pages go back to
    /// it, but the tree does not hold it). It lists the batches held in the batch data (names,
    /// areas and each batch's original coefficients, set up before the wizard) and, on Next,
    /// starts every batch from its own coefficients (an unchanged adjustment: Unit on the
    /// diagonal) and goes on to the page that shows the result. At least two batches with areas
    /// and coefficients are needed.
    /// </summary>
    public class UC_BatchState : UC_BoxState
    {
        private readonly Label label_BatchCount = new Label();
        private string strBatchMustTwo = "至少需要两个有区域和系数的批次！";

        public UC_BatchState()
        {
            label_BatchCount.Location = new Point(20, 40);
            label_BatchCount.AutoSize = true;
            this.Controls.Add(label_BatchCount);
        }

        public override void InitializeVisible()
        {
            this.Name = "uc_BatchState";
            this.Dock = DockStyle.Fill;
            uC_BatchUserControl_Example.IsEnableGroupBox_BatchAddDel(false);
            uC_BatchUserControl_Example.ItemsInitialize(BoxData.DicBatchName, BoxData.DicBatchComplete ?? new Dictionary<int, string>(),
                BoxData.BatchTargetValue, BoxData.CurrentBatch, false);
            label_BatchCount.Text = string.Format(GetCustomMessage("BatchStateCount", "批次数：{0}"), ReadyBatches().Count);
            StateControlAdd(this.Name);
        }

        /// <summary>有区域和原系数的批次。</summary>
        private List<int> ReadyBatches()
        {
            List<int> ready = new List<int>();
            foreach (int batch in BoxData.DicBatchName.Keys)
            {
                if (BoxData.ListSelectAreaInfo != null && BoxData.ListSelectAreaInfo.ContainsKey(batch)
                    && BoxData.OriginalCoef != null && BoxData.OriginalCoef.ContainsKey(batch))
                {
                    ready.Add(batch);
                }
            }
            return ready;
        }

        public override void NextStep()
        {
            List<int> ready = ReadyBatches();
            if (ready.Count < 2)
            {
                ShowCustomMessageBox(this.ParentForm, GetCustomMessage("strBatchMustTwo", strBatchMustTwo), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            BoxData.ReduceCoef = new Dictionary<int, Coefficient>();
            BoxData.ReduceCoefResult = new Dictionary<int, Coefficient>();
            foreach (int batch in ready)
            {
                Coefficient unchanged = new Coefficient();
                unchanged.redRCoef = unchanged.greenGCoef = unchanged.blueBCoef = AdjustCoefficient.Unit;
                BoxData.ReduceCoef[batch] = unchanged;
                BoxData.ReduceCoefResult[batch] = unchanged;
            }
            if (BoxData.CurrentBatch <= 0)
            {
                BoxData.CurrentBatch = ready[0];
            }
            ClearNoUserControl("uc_UpdateScreenEffectState");
            InitializeVisibleProcess(new UC_UpdateScreenEffectState());
        }

        protected override void UpdateLanguageOverride()
        {
            this.Label_TitleText = GetCustomMessage("BatchStateTitle", "批次设置");
            this.Label_Remark = "";
        }
    }
}
