using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Correct.Algorithm.Common;
using Nova.Xml.Serialization;
using Color = System.Drawing.Color;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 调节结果应用页 (written for the build: the window creates this last page and the tree does
    /// not hold it; its controls are the plainest ones its job needs). When shown it takes each
    /// batch's final coefficients (after colour temperature if that step ran, else after the
    /// batch adjustment, else those read from a result file) as the result (ResultBatchCoef),
    /// writes them to the batches' areas, lists the batches and shows white on all of them.
    /// </summary>
    public class UC_UsingAjustResult : UC_Master
    {
        private readonly ListBox listBox_Batchs = new ListBox();
        private readonly Label label_Result = new Label();
        private string strResultApplied = "调节结果已应用到以下样本批次：";

        public UC_UsingAjustResult()
        {
            this.BackColor = Color.AliceBlue;
            label_Result.Location = new Point(20, 20);
            label_Result.AutoSize = true;
            label_Result.Text = strResultApplied;
            listBox_Batchs.Location = new Point(20, 50);
            listBox_Batchs.Size = new Size(660, 380);
            this.Controls.Add(label_Result);
            this.Controls.Add(listBox_Batchs);
            this.Size = new Size(710, 466);
            this.VisibleChanged += UC_UsingAjustResult_VisibleChanged;
        }

        private void UC_UsingAjustResult_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                CloseAllDisplay();
                return;
            }
            ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
            AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;
            ApplyResult();
        }

        /// <summary>
        /// 取各批次的最终系数为结果，写到各批次区域并列出批次。
        /// </summary>
        public void ApplyResult()
        {
            CommonDataEx data = Frm_MultiBatchControl.CommonData;
            SerializableDictionary<int, Coefficient> final = data.ColorTemperatureAdjustBatchCoef.Count > 0 ? data.ColorTemperatureAdjustBatchCoef
                : data.ResultAdjustBatchCoef.Count > 0 ? data.ResultAdjustBatchCoef : data.ResultBatchCoef;
            if (!ReferenceEquals(final, data.ResultBatchCoef))
            {
                data.ResultBatchCoef.Clear();
                foreach (KeyValuePair<int, Coefficient> batch in final)
                {
                    data.ResultBatchCoef[batch.Key] = batch.Value;
                }
            }
            listBox_Batchs.Items.Clear();
            foreach (KeyValuePair<string, int> batch in data.CurrentBatchNum)
            {
                if (data.ResultBatchCoef.ContainsKey(batch.Value))
                {
                    listBox_Batchs.Items.Add(batch.Key);
                }
            }
            UpdateCoefficientData(data.ListSelectAreaInfo, data.ResultBatchCoef);
            DisplayListByBatchNames(true, data.BatchNameList, Color.White, _bright, false, data.IsExtend);
        }

        public override void UpLoadLan()
        {
            base.UpLoadLan();
            strResultApplied = GetCustomMessage("strResultApplied", strResultApplied);
            label_Result.Text = strResultApplied;
        }
    }
}
