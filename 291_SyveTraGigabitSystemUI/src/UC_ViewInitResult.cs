/*
 * Wizard page that previews the initial adjustment and asks whether the result is satisfactory.
 * The preview's colour event redraws all batches in the picked colour at the current brightness.
 * Each time the page becomes visible, it refreshes the proxy and display map from the shared
 * CommonData and applies the low-brightness correction switch. Hiding the page stops the preview
 * and closes the displays. NextStep requires a choice, then writes the batch setting coefficients
 * into the shared adjustment results.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Color = System.Drawing.Color;
using System.Collections;

using SyveTra.GigabitSystem.Common;
using Nova.Correct.Algorithm;
using Nova.Correct.Algorithm.Common;
using SyveTra.GigabitSystem.UI;
using Nova.Message.Common;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 观看初调效果控件
    /// </summary>
    public partial class UC_ViewInitResult : UC_Master
    {
        // The colour last picked in the preview (the colour handler stores and redraws with it).
        private Color l = Color.Red;
        /// <summary>
        /// Kept in step with the radio buttons by their shared click handler.
        /// </summary>
        private bool _isResultAgreen = false;
        /// <summary>
        /// Default prompt; UpLoadLan may replace it with localised text.
        /// </summary>
        private string strFirstSelectResult = "请先选择结果！";
        /// <summary>
        /// 观看初调效果控件构造函数
        /// </summary>
        public UC_ViewInitResult()
        {
            InitializeComponent();

            uC_DisplayViewBig.DisplayColorEvent += new UC_DisplayViewBig.DisplayColorEventHandler(uC_DisplayViewBig_DisplayColorEvent);
            // Automatic colour changing stays off until the page is shown.
            uC_DisplayViewBig.AutoChange = false;
            // Passed as the brightness when the preview redraws batches.
            this._bright = 100;
        }

        /// <summary>
        /// 初调结果是否满意
        /// </summary>
        public bool IsResultAgreen
        {
            get { return _isResultAgreen; }
            set { _isResultAgreen = value; }
        }
        /// <summary>
        /// 下一步
        /// </summary>
        public override bool NextStep()
        {
            if (!radioButton_Agreen.Checked && !radioButton_NoAgreen.Checked)
            {
                // With neither choice made, the wizard stays on this page.
                ShowCustomMessageBox(this.ParentForm, strFirstSelectResult);

                return false;
            }

            if (radioButton_Agreen.Checked)
            {
                // On "satisfied", the adjustment results receive the same Coefficient objects as
                // the setting results. ResultBatchCoef is filled the same way only when a target
                // exists.
                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Clear();
                foreach (int chipType in Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Keys)
                {
                    Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Add(chipType,
                        ((Dictionary<int, Coefficient>)Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef)[chipType]);
                }
                if (Frm_MultiBatchControl.CommonData.IsHasTarget)
                {
                    Frm_MultiBatchControl.CommonData.ResultBatchCoef.Clear();
                    foreach (int chipType in Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Keys)
                    {
                        Frm_MultiBatchControl.CommonData.ResultBatchCoef.Add(chipType,
                            ((Dictionary<int, Coefficient>)Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef)[chipType]);
                    }
                }
            }
            // This runs for either choice. ResultAdjustBatchCoef therefore always ends with
            // CloneCoefficient results. For example, setting keys {1, 2} leave two cloned entries.
            Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Clear();
                foreach (int chipType in Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Keys)
                {
                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Add(chipType,
                       CloneCoefficient(((Dictionary<int, Coefficient>)Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef)[chipType]));
                }

            return true;
        }

        public override bool PreviousStep()
        {
            return true;
        }

        /// <summary>
        /// 上传语言
        /// </summary>
        public override void UpLoadLan()
        {
            base.UpLoadLan();
            Hashtable ht = null;
            // Entries are looked up by lowercased key; when the section or key is missing, the
            // default text is kept.
            MultiLanguageUtils.ReadLanguageResource(Frm_MultiBatchControl.CommonData.LangFile, "UC_ViewInitResult_String", out ht);
            if (ht != null)
            {
                if (ht.Contains("strFirstSelectResult".ToLower()))
                {
                    strFirstSelectResult = (string)ht["strFirstSelectResult".ToLower()];
                }
            }
        }

        void uC_DisplayViewBig_DisplayColorEvent(Color color)
        {
            l = color;

            // With no batch names, only the colour is stored and nothing is redrawn.
            if (Frm_MultiBatchControl.CommonData.BatchNameList.Count > 0)
            {
                DisplayListByBatchNames(true, Frm_MultiBatchControl.CommonData.BatchNameList, l, _bright, false, Frm_MultiBatchControl.CommonData.IsExtend);
            }
        }

        private void radioButton_NoAgreen_Click(object sender, EventArgs e)
        {
            // Both radio buttons use this handler, so the flag is true only when "satisfied" is
            // checked.
            _isResultAgreen = radioButton_Agreen.Checked;
        }

        private void UC_ViewInitResult_VisibleChanged(object sender, EventArgs e)
        {
            // Proxy and display map are refreshed from CommonData each time the page is shown.
            // Low-brightness correction is set to match the checkbox each time as well.
            if (this.Visible)
            {
                this.uC_DisplayViewBig.AutoChange = true;

                // Refreshed on every show so this page uses CommonData's current proxy and display
                // map.
                this.ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
                this.AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;

                this.SetHWCorrectionSwitchState(checkBox_Corrected.Checked, Common.CorrectType.LowBrightnessCorrect);
            }
            else
            {
                // Stops automatic changes and the timer before closing displays, so the preview
                // stays dark while the page is hidden.
                this.uC_DisplayViewBig.AutoChange = false;
                this.uC_DisplayViewBig.TimerEnabled = false;
                this.CloseAllDisplay();
                this.HideScreen();
            }
        }

        #region 校正开关
        private void checkBox_Corrected_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the low-brightness correction to the hardware as soon as the box is toggled.
            this.SetHWCorrectionSwitchState(checkBox_Corrected.Checked, Common.CorrectType.LowBrightnessCorrect);
        }
        #endregion
    }
}
