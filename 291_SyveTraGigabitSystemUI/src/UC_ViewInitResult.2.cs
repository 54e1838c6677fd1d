/*
 * Shows the result of the initial correction on the screen and asks the user whether it is
 * acceptable before the wizard continues. While visible, it passes the shared CommonData proxy and
 * port dictionary to the base class, keeps hardware CI correction in step with a checkbox, and
 * redraws every batch when the embedded viewer reports a new color. NextStep refuses to advance
 * until a result is chosen, then rebuilds the adjust coefficient table from the setting
 * coefficients.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nova.Correct.Algorithm.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ViewInitResult : UC_Master
    {
       
        public UC_ViewInitResult()
        {
            InitializeComponent();
            // The viewer reports brightness and color through these events; brightness is only
            // stored, while a color triggers a redraw.
            uC_DisplayViewBig.DisplayColorEvent +=uC_DisplayViewBig_DisplayColorEvent;
            uC_DisplayViewBig.BrightChangeEvent+=uC_DisplayViewBig_BrightChangeEvent;
            // Auto change stays off until the page becomes visible.
            uC_DisplayViewBig.AutoChange = false;
        }

        #region 属性

        private string strFirstSelectResult = "请先选择结果！";

        private bool _isResultAgreen = false;
        public bool IsResultAgreen
        {
            get { return _isResultAgreen; }
            set { _isResultAgreen = value; }
        }

        #endregion

        #region 公共方法

        public override bool NextStep()
        {
            // If neither button is checked, the prompt is shown and false is returned, keeping the
            // wizard on this page.
            if (radioButton_Agreen.Checked || radioButton_NoAgreen.Checked)
            {
                if (radioButton_Agreen.Checked)
                {//满意则批次参数=系数

                    // Agreement copies each setting coefficient by reference into the adjust table
                    // and, when a target exists, into the batch coefficient table as well.
                    Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Clear();
                    foreach (int batchNO in Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Keys)
                    {
                        Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Add(batchNO, Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef[batchNO]);
                    }
                    if (Frm_MultiBatchControl.CommonData.IsHasTarget)
                    {
                        Frm_MultiBatchControl.CommonData.ResultBatchCoef.Clear();
                        foreach (int batchNO in Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Keys)
                        {
                            Frm_MultiBatchControl.CommonData.ResultBatchCoef.Add(batchNO,
                                                                                 Frm_MultiBatchControl.CommonData.
                                                                                     ResultBatchSettingCoef[batchNO]);
                        }
                    }

                }
       
                // For either answer, the adjust table is then refilled with clones of each setting
                // coefficient, replacing the references added above, so later edits to it leave
                // the setting table unchanged.
                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Clear();
                foreach (int batchNO in Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Keys)
                {
                    Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Add(batchNO, CloneCoefficient(Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef[batchNO]));
                }

                return true;
            }
            else
            {

                ShowCustomMessageBox(ParentForm, this.strFirstSelectResult, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.None);
                return false;
            }
        }

        public override bool PreviousStep()
        {
            // Going back is always allowed.
            return true;
        }

        public override void UpLoadLan()
        {
            base.UpLoadLan();
            Hashtable lanHashtable = null;
            // Keys in the language table are looked up in lower case; a missing section or key
            // keeps the built-in prompt.
            MultiLanguageUtils.ReadLanguageResource(Frm_MultiBatchControl.CommonData.LangFile, "UC_ViewInitResult_String", out lanHashtable);
            if (lanHashtable != null)
            {
                if (lanHashtable.Contains("strFirstSelectResult".ToLower()))
                {
                    this.strFirstSelectResult = (string)lanHashtable["strFirstSelectResult".ToLower()];
                }
            }

        }

        #endregion

        /// <summary>
        /// 订阅亮度调节事件
        /// </summary>
        /// <param name="brightValue"></param>
        void uC_DisplayViewBig_BrightChangeEvent(int brightValue)
        {
            // Stored so the next color redraw uses the latest brightness.
            _bright = brightValue;
        }

        /// <summary>
        /// 订阅颜色调节事件
        /// </summary>
        /// <param name="color"></param>
        void uC_DisplayViewBig_DisplayColorEvent(Color color)
        {
            _color = color;
            // With no batch names nothing is redrawn, but the color is still kept.
            if (Frm_MultiBatchControl.CommonData.BatchNameList.Count > 0)
            {
                DisplayListByBatchNames(true, Frm_MultiBatchControl.CommonData.BatchNameList, _color, _bright,
                                               false, Frm_MultiBatchControl.CommonData.IsExtend);
            }
        }

        #region 界面事件
        /// <summary>
        /// 结果选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_NoAgreen_Click(object sender, EventArgs e)
        {
            // Both radio buttons are wired to this handler, so after either click the flag is true
            // exactly when the agree button is checked.
            _isResultAgreen = this.radioButton_Agreen.Checked;
        }

        private void UC_ViewInitResult_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible == true)
            {
                uC_DisplayViewBig.AutoChange = true;
                // The proxy and dictionary are taken from CommonData each time the page shows, so
                // changes made on earlier pages are picked up.
                ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
                AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;
                // Every time the page appears, CI correction in hardware is set to match the checkbox.
                SetHWCorrectionSwitchState(checkBox_Corrected.Checked, CorrectType.CI);
            }
            else
            {
                // On hide, the viewer's auto change and timer are stopped, then all displays are
                // closed and the screen is hidden.
                uC_DisplayViewBig.AutoChange = false;
                uC_DisplayViewBig.TimerEnabled = false;
                CloseAllDisplay();
                HideScreen();
            }

        }
        /// <summary>
        /// 校正开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Corrected_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the new state to the hardware at once, not only at the next page show.
            SetHWCorrectionSwitchState(checkBox_Corrected.Checked,CorrectType.CI);

        }
        #endregion
    }
}
