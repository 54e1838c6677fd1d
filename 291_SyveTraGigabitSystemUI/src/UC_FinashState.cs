using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 完成状态页 (written for the build: the gamut extension and gun pages end on this state, which
    /// the tree does not hold). It writes each batch's final (extended) adjustment, as a product
    /// with the batch's original coefficients, to the batch's areas and says so; Back returns to
    /// the gamut extension page when there is one.
    /// </summary>
    public class UC_FinashState : UC_BoxState
    {
        private readonly Label label_Finish = new Label();

        public UC_FinashState()
        {
            label_Finish.Location = new Point(20, 40);
            label_Finish.AutoSize = true;
            this.Controls.Add(label_Finish);
        }

        public override void InitializeVisible()
        {
            this.Name = "UC_FinashState";
            this.Dock = DockStyle.Fill;
            UpdateCoefficientData(BoxData.ListSelectAreaInfo, BoxData.ExtendCoefResult);
            label_Finish.Text = string.Format(GetCustomMessage("FinashStateText", "{0}个批次的调节结果已写入显示屏。"),
                BoxData.ExtendCoefResult == null ? 0 : BoxData.ExtendCoefResult.Count);
            Control next;
            if (BoxData.ListControls.TryGetValue("crystalButton_Next", out next))
            {
                next.Enabled = false;
            }
            StateControlAdd(this.Name);
        }

        public override void PreviousStep()
        {
            HideScreen();
            if (BoxData.ListControls.ContainsKey("UC_GamutExtensionState"))
            {
                StateManager.SetState(BoxData.ListControls["UC_GamutExtensionState"] as UC_GamutExtensionState);
                (BoxData.ListControls["UC_GamutExtensionState"] as UC_GamutExtensionState).InitializeVisibleFinish();
            }
        }

        protected override void UpdateLanguageOverride()
        {
            this.Label_TitleText = GetCustomMessage("FinashStateTitle", "调节完成");
            this.Label_Remark = "";
        }
    }
}
