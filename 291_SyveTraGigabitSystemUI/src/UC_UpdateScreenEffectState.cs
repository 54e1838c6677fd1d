/*
 * Runs the step where the user watches the adjusted screen and either accepts it or goes on to
 * refine it. InitializeVisible sets up the shared controls and merges the selected areas into
 * _listAreaInfo with a start point and size. It then hooks the display control's color event to
 * DisplayScreen and starts its timer. Brightness changes are written back to
 * BoxData.BrightPercent. For the "NoGun" type the choice is hidden and forced to refine; otherwise
 * Next stays disabled until a radio button is picked. NextStep and PreviousStep both hide the
 * screen and unhook the color event before leaving. Accepting goes to UC_GamutExtensionState;
 * refining rebuilds per-color LED thresholds and opens a new UC_SelectTargetBatchState.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.ProtocolEnum;
using CoefficientAdjustment;
using SyveTra.GigabitSystem.UI;
using Nova.Correct.ColorGamutInfo;
using CoefficientAdjustment.CommonData;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_UpdateScreenEffectState : UC_BoxState
    {
        /// <summary>
        /// InitializeArea fills these and the color handler reads them. They hold the values of the
        /// last batch visited in that loop.
        /// </summary>
        Point _StartPoint;
        Size _size;
        List<ScanBoardSelectedAreaInfo> _listAreaInfo;

        public UC_UpdateScreenEffectState()
        {
            InitializeComponent();

            panel_UcBatchUserControl.Visible = false;
            // The brightness handler is hooked once here. The color handler is added in
            // InitializeVisible and removed in NextStep and PreviousStep, so repeated entries do
            // not stack handlers.
            uC_AllScreenAutoColorDisplay_Example.BrightChangeEvent += new UC_AllScreenAutoColorDisplay.BrightChangeEventHandler(uC_AllScreenAutoColorDisplay_Example_BrightChangeEvent);    
        }

        private void uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent(Color color)
        {
            // Sends every color from the display control to all merged areas at the stored start
            // point and size.
            this.DisplayScreen(true, color, this._listAreaInfo, this._StartPoint, this._size);
        }

        void uC_AllScreenAutoColorDisplay_Example_BrightChangeEvent(int brightValue)
        {
            this.BoxData.BrightPercent = brightValue;
        }

        private void radioButton_State_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both on check and on uncheck, so any pick enables Next.
            BoxData.ListControls["crystalButton_Next"].Enabled = true;
        }

        public override void InitializeVisible()
        {
            this.Name = "uc_UpdateScreenEffectState";
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            this.uC_AllScreenAutoColorDisplay_Example.DisplayColorEvent += new UC_AllScreenAutoColorDisplay.DisplayColorEventHandler(uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent);
            uC_AllScreenAutoColorDisplay_Example.BrightInitializeValue = BoxData.BrightPercent;

            foreach (var key in BoxData.ListControls)
            {
                if (key.Key == "uc_SelectedGunState" || key.Key == "crystalButton_AllBatchComplete"
                    || key.Key == "uc_BatchState" || key.Key == "uc_ColorFinetuningState"
                    || key.Key == "uc_SelectTargetBatchState" || key.Key == "UC_ColorDeviationDisplayState"
                    || key.Key == "UC_ColorFinetuningWhiteState" || key.Key == "UC_BatchFineTuningCompleteState")
                {
                    key.Value.Visible = false;
                    continue;
                }

                key.Value.Enabled = true;
                key.Value.Visible = true;
            }

            InitializeArea();

            // Checking NG here raises CheckedChanged, so Next is enabled and NextStep takes the
            // refine path.
            if (this.BoxData.GunData.GunType == "NoGun")
            {
                uC_AllScreenAutoColorDisplay_Example.DisplayText = GetCustomMessage("UpdateScreenEffectNoGunDisplay", "观看初始调节效果");

                groupBox_StartEffect.Visible = false;
                radioButton_NGState.Checked = true;
            }
            else
            {
                uC_AllScreenAutoColorDisplay_Example.DisplayText = GetCustomMessage("UpdateScreenEffectGunDisplay", "观看色度计调节效果");

                groupBox_StartEffect.Visible = true;
                // This overrides the enable set by the loop above: Next stays off until one radio
                // button is checked.
                if (radioButton_NGState.Checked || radioButton_OKState.Checked)
                {
                    BoxData.ListControls["crystalButton_Next"].Enabled = true;
                }
                else
                {
                    BoxData.ListControls["crystalButton_Next"].Enabled = false;
                }
            }
            // The timer starts last, after the handler and area list are in place.
            this.uC_AllScreenAutoColorDisplay_Example.TimerEnabled = true;
            StateControlAdd(this.Name);
        }

        public override void NextStep()
        {
            // Unhooking with a new delegate works because delegates compare by target and method.
            // This balances the += in InitializeVisible.
            this.HideScreen();
            this.uC_AllScreenAutoColorDisplay_Example.DisplayColorEvent -= new UC_AllScreenAutoColorDisplay.DisplayColorEventHandler(uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent);

            //观看效果满意，进入结束阶段
            if (this.radioButton_OKState.Checked)
            {
                ClearNoUserControl("UC_GamutExtensionState");

                UC_GamutExtensionState uc = new UC_GamutExtensionState();
                InitializeVisibleProcess(uc);

                return;
            }

            ClearNoUserControl("uc_SelectTargetBatchState");

            //获取LED的阈值
            if (this.BoxData.RGBThresholds == null)
            {
                this.BoxData.RGBThresholds = new Dictionary<LEDColor, Dictionary<int, RGBThreshold>>();
            }
            else
            {
                BoxData.RGBThresholds.Clear();
            }

            // Each color gets its own dictionary, filled by CalculateLEDThreshold from
            // BoxData.ReduceCoef.
            Dictionary<int, RGBThreshold> RThresholds = new Dictionary<int, RGBThreshold>();
            AdjustCoefficient.CalculateLEDThreshold(BoxData.ReduceCoef, LEDColor.Red, ref RThresholds);
            BoxData.RGBThresholds.Add(LEDColor.Red, RThresholds);

            Dictionary<int, RGBThreshold> GThresholds = new Dictionary<int, RGBThreshold>();
            AdjustCoefficient.CalculateLEDThreshold(BoxData.ReduceCoef, LEDColor.Green, ref GThresholds);
            BoxData.RGBThresholds.Add(LEDColor.Green, GThresholds);

            Dictionary<int, RGBThreshold> BThresholds = new Dictionary<int, RGBThreshold>();
            AdjustCoefficient.CalculateLEDThreshold(BoxData.ReduceCoef, LEDColor.Blue, ref BThresholds);
            BoxData.RGBThresholds.Add(LEDColor.Blue, BThresholds);

            UC_SelectTargetBatchState uc_SelectTargetBatchState = new UC_SelectTargetBatchState();
            InitializeVisibleProcess(uc_SelectTargetBatchState);
        }

        public override void PreviousStep()
        {
            this.HideScreen();
            this.uC_AllScreenAutoColorDisplay_Example.DisplayColorEvent -= new UC_AllScreenAutoColorDisplay.DisplayColorEventHandler(uC_AllScreenAutoColorDisplay_Example_DisplayColorEvent);

            // The step returns to the batch state only when it is registered; otherwise it only
            // hides the screen.
            if (this.BoxData.ListControls.ContainsKey("uc_BatchState"))
            {
                this.StateManager.SetState(this.BoxData.ListControls["uc_BatchState"] as UC_BatchState);
                (this.BoxData.ListControls["uc_BatchState"] as UC_BatchState).InitializeVisibleFinish();
            }
        }

        public override void ControlState()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Also stops the display control's timer and auto change, so no further color events reach
        /// DisplayScreen.
        /// </summary>
        protected override void HideScreen()
        {
            base.HideScreen();
            this.uC_AllScreenAutoColorDisplay_Example.TimerEnabled = false;
            this.uC_AllScreenAutoColorDisplay_Example.AutoChange = false;
        }


        protected override void UpdateLanguageOverride()
        {
            this.Label_TitleText = GetCustomMessage("UpdateScreenEffectTitle", "观看初调效果");
            this.Label_Remark = "";


            if (this.BoxData.GunData.GunType == "NoGun")
            {
                this.uC_AllScreenAutoColorDisplay_Example.DisplayText = GetCustomMessage("UpdateScreenEffectNoGunDisplay", "观看初始调节效果");
            }
            else
            {
                this.uC_AllScreenAutoColorDisplay_Example.DisplayText = GetCustomMessage("UpdateScreenEffectGunDisplay", "观看色度计调节效果");
            }
        }

        /// <summary>
        /// Merges the area lists of every batch into one list that DisplayScreen can take.
        /// </summary>
        private void InitializeArea()
        {
            this._listAreaInfo = new List<ScanBoardSelectedAreaInfo>();
            foreach (var item in this.BoxData.ListSelectAreaInfo)
            {
                this._StartPoint = this.BoxData.BatchSData[item.Key].AllScreenStartPoint;
                this._size = this.BoxData.BatchSData[item.Key].AllScreenSize;
                _listAreaInfo.AddRange(item.Value);
            }
        }
    }
}
