using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Correct.Algorithm;
using Nova.Correct.Algorithm.Common;
using Nova.Windows.Forms;
using Color = System.Drawing.Color;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 色温调节页 (written for the build: the window creates this page and the tree does not hold
    /// it; its controls are the plainest ones its job needs). After the batch adjustment every
    /// batch is set to the same white: three bars give white's red, green and blue drive in
    /// percent of the batches' adjusted white, each batch's rows are scaled to it
    /// (ColorTemperatureAdjustBatchCoef), written to its areas, and white is shown on all
    /// batches. Next refuses a batch whose coefficients are no longer usable.
    /// </summary>
    public class UC_ColorTemperatureAdjust : UC_Master
    {
        private readonly GroupBox groupBox_ColorTemp = new GroupBox();
        private readonly HScrollBar[] _bars = new HScrollBar[3];
        private readonly Label[] _values = new Label[3];
        private bool _isLoadData;

        public UC_ColorTemperatureAdjust()
        {
            this.BackColor = Color.AliceBlue;
            groupBox_ColorTemp.Text = "色温调节";
            groupBox_ColorTemp.Location = new Point(20, 20);
            groupBox_ColorTemp.Size = new Size(660, 160);
            string[] names = { "R", "G", "B" };
            for (int i = 0; i < 3; i++)
            {
                Label name = new Label() { Text = names[i], Location = new Point(20, 34 + 40 * i), AutoSize = true };
                _bars[i] = new HScrollBar() { Name = "hScrollBar_ColorTemp" + names[i], Minimum = 50, Maximum = 100, LargeChange = 1, Value = 100,
                    Location = new Point(50, 30 + 40 * i), Size = new Size(500, 20) };
                _values[i] = new Label() { Text = "100%", Location = new Point(570, 34 + 40 * i), AutoSize = true };
                _bars[i].Scroll += hScrollBar_ColorTemp_Scroll;
                groupBox_ColorTemp.Controls.Add(name);
                groupBox_ColorTemp.Controls.Add(_bars[i]);
                groupBox_ColorTemp.Controls.Add(_values[i]);
            }
            this.Controls.Add(groupBox_ColorTemp);
            this.Size = new Size(710, 466);
            this.VisibleChanged += UC_ColorTemperatureAdjust_VisibleChanged;
        }

        private void UC_ColorTemperatureAdjust_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                CloseAllDisplay();
                return;
            }
            ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
            AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;
            _isLoadData = true;
            foreach (HScrollBar bar in _bars)
            {
                bar.Value = bar.Maximum;
            }
            _isLoadData = false;
            ApplyColorTemperature();
        }

        private void hScrollBar_ColorTemp_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isLoadData || e.Type != ScrollEventType.EndScroll)
            {
                return;
            }
            ApplyColorTemperature();
        }

        /// <summary>
        /// 各批次白色的红、绿、蓝驱动取调节后白色的百分比，写到各批次区域并显示白色。
        /// </summary>
        public void ApplyColorTemperature()
        {
            CommonDataEx data = Frm_MultiBatchControl.CommonData;
            data.ColorTemperatureAdjustBatchCoef.Clear();
            foreach (KeyValuePair<int, Coefficient> batch in data.ResultAdjustBatchCoef)
            {
                Coefficient coef = batch.Value;
                RGB white = new RGB();
                white.R = (coef.RedR + coef.GreenR + coef.BlueR) * _bars[0].Value / 100;
                white.G = (coef.RedG + coef.GreenG + coef.BlueG) * _bars[1].Value / 100;
                white.B = (coef.RedB + coef.GreenB + coef.BlueB) * _bars[2].Value / 100;
                AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.WhiteR, white, ref coef);
                AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.WhiteG, white, ref coef);
                AdjustCoefficient.BalanceRGBAdjustCoefficient(RodFlag.WhiteB, white, ref coef);
                data.ColorTemperatureAdjustBatchCoef[batch.Key] = coef;
            }
            for (int i = 0; i < 3; i++)
            {
                _values[i].Text = _bars[i].Value + "%";
            }
            UpdateCoefficientData(data.ListSelectAreaInfo, data.ColorTemperatureAdjustBatchCoef);
            DisplayListByBatchNames(true, data.BatchNameList, Color.White, _bright, false, data.IsExtend);
        }

        public override bool NextStep()
        {
            CommonDataEx data = Frm_MultiBatchControl.CommonData;
            foreach (KeyValuePair<string, int> batch in data.CurrentBatchNum)
            {
                Coefficient coef;
                if (data.ColorTemperatureAdjustBatchCoef.TryGetValue(batch.Value, out coef) && !AdjustCoefficient.JudgeCoefficientEffective(coef))
                {
                    ShowCustomMessageBox(this.ParentForm, string.Format(strSetRegionCoefNoEffectiveColorT, batch.Key), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return false;
                }
            }
            HideScreen();
            return true;
        }

        public override void UpLoadLan()
        {
            base.UpLoadLan();
            groupBox_ColorTemp.Text = GetCustomMessage("groupBox_ColorTemp", "色温调节");
            strSetRegionCoefNoEffectiveColorT = GetCustomMessage("strSetRegionCoefNoEffectiveColorT", strSetRegionCoefNoEffectiveColorT);
        }
    }
}
