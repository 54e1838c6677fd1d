/*
 * Runs the chromaticity balance step for one batch of a multi-batch correction. It keeps that
 * batch's coefficient in Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef in step with
 * nine scroll bars and nine numeric boxes, one pair per rod on the red, green and blue tabs. In
 * manual mode a bar change asks AdjustCoefficient.ManualRGBAdjustCoefficient to update the working
 * coefficient _coef, which is then stored and uploaded when a drag ends or a numeric box is
 * edited. In automatic mode a worker thread starts from the RGB balance coefficient and, for each
 * colour with a nonzero error component, repeatedly asks AdjustCoefficient for a new coefficient,
 * uploads and shows it, and asks the user whether the view is acceptable. ComputeSWError compares
 * the chat coefficient with the entry in BalanceWAdjustBatchCoef to fill the error labels and
 * _rgb, which decides whether the start button is enabled and which automatic passes run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Nova.Correct.Algorithm;
using Nova.Correct.Algorithm.Common;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Color = Nova.Correct.Algorithm.Common.Color;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_BalanceChatBatch : UC_BalanceMaster
    {
        #region private variable
        /// <summary>
        /// Last accepted value of each of the nine rods, filled from the stored coefficient by
        /// LoadData and updated on each accepted bar change; a rejected bar change snaps the bar
        /// back to the value kept here.
        /// </summary>
        private Coefficient _aRGBValue;                         //调节的基准红绿蓝系数
        /// <summary>
        /// Working coefficient that ManualRGBAdjustCoefficient edits in place; ChangeCoefAndUpload
        /// stores a clone of it under the current batch index, and LoadData resets it from the
        /// stored entry.
        /// </summary>
        private Coefficient _coef;                              //计算后的红绿蓝系数
        /// <summary>
        /// Worker that runs BalanceStart; the start button makes a new one unless the previous one
        /// is still in the Running state.
        /// </summary>
        private Thread _threadBalance;                          //后台调节的线程
        /// <summary>
        /// Error components from the last ComputeSWError; all three at zero disables the start
        /// button, and a zero component skips its automatic pass.
        /// </summary>
        private RGB _rgb;                                       //色度差分量
        /// <summary>
        /// Set by the progress form's exit event or by Cancel in the prompt; BalanceStart checks it
        /// at the top and bottom of every loop pass and before each later colour, so an exit takes
        /// effect only between steps.
        /// </summary>
        private bool _isExitBalance;                            //退出调节
        /// <summary>
        /// True while LoadData or SetValueMaxMin write control values, so
        /// numericUpDown_ChatRR_ValueChanged ignores those writes instead of treating them as user
        /// edits and uploading.
        /// </summary>
        private bool _isLoadData;
        /// <summary>
        /// True while hScrollBar_ChatRB_ValueChanged runs; that handler copies the bar value into
        /// the numeric box, and this flag makes the box's handler return instead of feeding the
        /// value back to the bar and uploading.
        /// </summary>
        private bool _isChangeHscrollBar;                       //是否动态调节Hscrollbar
        /// <summary>
        /// Default progress text, replaced by UpLoadLan when the language table has a matching key.
        /// </summary>
        private string strBalancing = "正在均衡调节...";
        /// <summary>
        /// Default prompt shown after each automatic step; UpLoadLan may replace it.
        /// </summary>
        private string strCurrentViewIsOk = "  请查看当前显示效果是否满意  ";
        #endregion

        #region Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_BalanceChatBatch()
        {
            InitializeComponent();            
        }
        #endregion

        #region public method
        /// <summary>
        /// Reloads the two strings from the "UC_BalanceChatBatch_String" section of the shared
        /// language file after the base class has done its part; keys are looked up in lower case.
        /// </summary>
        public override void UpLoadLan()
        {
            base.UpLoadLan();

            Hashtable htLanTemp = null;
            MultiLanguageUtils.ReadLanguageResource(Frm_MultiBatchControl.CommonData.LangFile, "UC_BalanceChatBatch_String", out htLanTemp);

            // A null table means the section could not be read; a missing table or key leaves the
            // current text in place.
            if (htLanTemp != null)
            {
                if (htLanTemp.Contains("strBalancing".ToLower()))
                    strBalancing = (string)htLanTemp["strBalancing".ToLower()];

                if (htLanTemp.Contains("strCurrentViewIsOk".ToLower()))
                    strCurrentViewIsOk = (string)htLanTemp["strCurrentViewIsOk".ToLower()];
                 
            }
        }

        /// <summary>
        /// Going back re-uploads this batch's entry in BalanceWAdjustBatchCoef, so the hardware
        /// shows the previous step's coefficients instead of any chromaticity changes; the step
        /// change is always allowed.
        /// </summary>
        public override bool PreviousStep()
        {
            int index = GetCurrentBatchNameIndex(_currentBatchName,Frm_MultiBatchControl.CommonData.CurrentBatchNum);

            UpdateCoefficientDataByName(
                Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName],
                Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index],
                _currentBatchName);

            return true;
        }

        #endregion public method

        #region Control Event
       /// <summary>
        /// 自动或手动色差调节
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_AutoBalanceChat_Click(object sender, EventArgs e)
        {
            // The two panels share location and size, so exactly one is made visible; checked
            // shows the automatic panel.
            if (checkBox_AutoBalanceChat.Checked)
            {
                panel_ManualBalance.Visible = false;
                panel_AutoBalance.Visible = true;
            }
            else
            {
                panel_ManualBalance.Visible = true;
                panel_AutoBalance.Visible = false;
            }
        }     

        /// <summary>
        /// 均衡调节取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_CancelChat_Click(object sender, EventArgs e)
        {
            // Cancel rebuilds the chat coefficient from the RGB balance coefficient, reloads the
            // controls, redraws the test colour when IsFormShow returns false, uploads and
            // refreshes the error labels; LoadData and ComputeSWError both read the entry that
            // CloneBaseRGBCoef writes, so this call must come first.
            CloneBaseRGBCoef();
            
            LoadData();
            if (!IsFormShow())
            {
                DisplayViewBytabIndex();
            }

            int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);

            UpdateCoefficientDataByName(
                Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName],
                Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index],
                _currentBatchName);

            ComputeSWError();
        }

        //复制均衡RGB批次系数　到　均衡色品批次系数
        private void CloneBaseRGBCoef()
        {
            // Replaces this batch's entry with a clone of BalanceRgbAdjustBatchCoef[index], which
            // must exist; removing first means the Add never meets a key already present.
            int index = GetCurrentBatchNameIndex(_currentBatchName,Frm_MultiBatchControl.CommonData.CurrentBatchNum);

            if (Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.ContainsKey(index))
            {
                Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.Remove(index);
            }

            Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.Add(index, 
                CloneCoefficient(Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef[index]));
        }

        /// <summary>
        /// 色品差异说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelErrResultInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the error-analysis topic of the help file at
            // Frm_MultiBatchControl.CurrentChmPath, naming the page by the index GetHelpLikIndex
            // returns plus ".html".
            Help.ShowHelp(this.ParentForm,
                Frm_MultiBatchControl.CurrentChmPath,
                HelpNavigator.Topic, GetHelpLikIndex(HelpLinkType.ErrorAnalysis) + ".html");
        }

        /// <summary>
        /// 拉动hscollbar滚动条，和拉动numceUpDown的处理流程，要分开解析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_ChatRB_ValueChanged(object sender, EventArgs e)
        {
            // Every bar on all three tabs is wired to this handler; the flag is raised first so
            // that the numericUpDown writes below do not bounce back through
            // numericUpDown_ChatRR_ValueChanged.
            _isChangeHscrollBar = true;

            // The three bars of the sender's tab form the rod triple given to the algorithm, so
            // the moved bar's new value is read together with its two current neighbours; for
            // example moving hScrollBar_ChatGG builds rgb from the GR, GG and GB bars.
            RGB rgb = new RGB();
            var tempBar = sender as HScrollBar;
            if (tempBar.Name == "hScrollBar_ChatRR" || tempBar.Name == "hScrollBar_ChatRG" || tempBar.Name == "hScrollBar_ChatRB")
            {
                rgb.R = hScrollBar_ChatRR.Value;
                rgb.G = hScrollBar_ChatRG.Value;
                rgb.B = hScrollBar_ChatRB.Value;
            }
            if (tempBar.Name == "hScrollBar_ChatGR" || tempBar.Name == "hScrollBar_ChatGG" || tempBar.Name == "hScrollBar_ChatGB")
            {
                rgb.R = hScrollBar_ChatGR.Value;
                rgb.G = hScrollBar_ChatGG.Value;
                rgb.B = hScrollBar_ChatGB.Value;
            }
            if (tempBar.Name == "hScrollBar_ChatBR" || tempBar.Name == "hScrollBar_ChatBG" || tempBar.Name == "hScrollBar_ChatBB")
            {
                rgb.R = hScrollBar_ChatBR.Value;
                rgb.G = hScrollBar_ChatBG.Value;
                rgb.B = hScrollBar_ChatBB.Value;
            }

            // Each of the nine branches names its rod with a RodFlag and matches one bar name
            // only; if the algorithm rejects the triple the bar goes back to its value in
            // _aRGBValue and nothing else changes, otherwise label, numeric box and _aRGBValue
            // take the new value.
            if (tempBar.Name == "hScrollBar_ChatRR")
            {
                if (!AdjustCoefficient.ManualRGBAdjustCoefficient(RodFlag.RP, rgb, ref _coef))
                {
                    tempBar.Value = _aRGBValue.RedR;
                    _isChangeHscrollBar = false;
                    return;
                }

                label_ChatRR.Text = tempBar.Value.ToString();
                numericUpDown_ChatRR.Value = tempBar.Value;
                _aRGBValue.RedR = tempBar.Value;
            }

            if (tempBar.Name == "hScrollBar_ChatRG")
            {
                if (!AdjustCoefficient.ManualRGBAdjustCoefficient(RodFlag.RZ, rgb, ref _coef))
                {
                    tempBar.Value = _aRGBValue.RedG;
                    _isChangeHscrollBar = false;
                    return;
                }

                label_ChatRG.Text = tempBar.Value.ToString();
                numericUpDown_ChatRG.Value = tempBar.Value;
                _aRGBValue.RedG = tempBar.Value;
            }

            if (tempBar.Name == "hScrollBar_ChatRB")
            {
                if (!AdjustCoefficient.ManualRGBAdjustCoefficient(RodFlag.RW, rgb, ref _coef))
                {
                    tempBar.Value = _aRGBValue.RedB;
                    _isChangeHscrollBar = false;
                    return;
                }

                label_ChatRB.Text = tempBar.Value.ToString();
                numericUpDown_ChatRB.Value = tempBar.Value;
                _aRGBValue.RedB = tempBar.Value;
            }

            if (tempBar.Name == "hScrollBar_ChatGR")
            {
                if (!AdjustCoefficient.ManualRGBAdjustCoefficient(RodFlag.GP, rgb, ref _coef))
                {
                    tempBar.Value = _aRGBValue.GreenR;
                    _isChangeHscrollBar = false;
                    return;
                }

                label_ChatGR.Text = tempBar.Value.ToString();
                numericUpDown_ChatGR.Value = tempBar.Value;
                _aRGBValue.GreenR = tempBar.Value;
            }

            if (tempBar.Name == "hScrollBar_ChatGG")
            {
                if (!AdjustCoefficient.ManualRGBAdjustCoefficient(RodFlag.GZ, rgb, ref _coef))
                {
                    tempBar.Value = _aRGBValue.GreenG;
                    _isChangeHscrollBar = false;
                    return;
                }

                label_ChatGG.Text = tempBar.Value.ToString();
                numericUpDown_ChatGG.Value = tempBar.Value;
                _aRGBValue.GreenG = tempBar.Value;
            }

            if (tempBar.Name == "hScrollBar_ChatGB")
            {
                if (!AdjustCoefficient.ManualRGBAdjustCoefficient(RodFlag.GW, rgb, ref _coef))
                {
                    tempBar.Value = _aRGBValue.GreenB;
                    _isChangeHscrollBar = false;
                    return;
                }

                label_ChatGB.Text = tempBar.Value.ToString();
                numericUpDown_ChatGB.Value = tempBar.Value;
                _aRGBValue.GreenB = tempBar.Value;
            }

            if (tempBar.Name == "hScrollBar_ChatBR")
            {
                if (!AdjustCoefficient.ManualRGBAdjustCoefficient(RodFlag.BP, rgb, ref _coef))
                {
                    tempBar.Value = _aRGBValue.BlueR;
                    _isChangeHscrollBar = false;
                    return;
                }

                label_ChatBR.Text = tempBar.Value.ToString();
                numericUpDown_ChatBR.Value = tempBar.Value;
                _aRGBValue.BlueR = tempBar.Value;
            }

            if (tempBar.Name == "hScrollBar_ChatBG")
            {
                if (!AdjustCoefficient.ManualRGBAdjustCoefficient(RodFlag.BZ, rgb, ref _coef))
                {
                    tempBar.Value = _aRGBValue.BlueG;
                    _isChangeHscrollBar = false;
                    return;
                }

                label_ChatBG.Text = tempBar.Value.ToString();
                numericUpDown_ChatBG.Value = tempBar.Value;
                _aRGBValue.BlueG = tempBar.Value;
            }

            if (tempBar.Name == "hScrollBar_ChatBB")
            {
                if (!AdjustCoefficient.ManualRGBAdjustCoefficient(RodFlag.BW, rgb, ref _coef))
                {
                    tempBar.Value = _aRGBValue.BlueB;
                    _isChangeHscrollBar = false;
                    return;
                }

                label_ChatBB.Text = tempBar.Value.ToString();
                numericUpDown_ChatBB.Value = tempBar.Value;
                _aRGBValue.BlueB = tempBar.Value;
            }

            // The early returns clear the flag themselves; this clears it on the accepted path so
            // later numeric edits are handled again.
            _isChangeHscrollBar = false;
        }       

        /// <summary>
        /// 当拉动Hscrollbar的滚动块时，就会触发Scroll，拉动停止就会触发VauleChange
        /// 放开Hscrollbar的滚动块，才会触发EndScroll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_ChatRB_Scroll(object sender, ScrollEventArgs e)
        {
            // Scroll fires many times during a drag, so the coefficient is stored and uploaded
            // once, when the thumb is released (EndScroll); ValueChanged alone only updates _coef
            // and the controls.
            if (e.Type == ScrollEventType.EndScroll)
            {
                ChangeCoefAndUpload();
            }
        }

        /// <summary>
        /// Commits the working coefficient: replaces the stored entry for this batch with a clone
        /// of _coef, redraws the test colour when IsFormShow returns false, uploads the stored
        /// entry and recomputes the error from it.
        /// </summary>
        private void ChangeCoefAndUpload()
        {
            int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);

            if (Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.ContainsKey(index))
            {
                Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.Remove(index);
            }

            Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.Add(index, CloneCoefficient(_coef));

            if (!IsFormShow())
            {
                DisplayViewBytabIndex();
            }

            UpdateCoefficientDataByName(
                Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName],
                Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index],
                _currentBatchName);

            ComputeSWError();
        }//ChangeCoefAndUpload

        /// <summary>
        /// 刷新界面显示内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_BalanceChatBatch_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the control closes the displays and hides the finished notice.
            if (!this.Visible)
            {
                CloseAllDisplay();
                label_BalanceOver.Visible = false;
            }
            else
            {
                // Without shared data, proxy or display map, the control is shown without loading,
                // uploading or displaying anything.
                if (Frm_MultiBatchControl.CommonData == null
                    || Frm_MultiBatchControl.CommonData.ServerProxy == null
                    || Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic == null)
                {
                    return;
                }

                // Copies the shared proxy and display map into the base-class properties before
                // any display or upload call uses them.
                ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
                AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;

                // Ranges are set before LoadData writes the stored rod values into the bars and
                // boxes, whose Value must lie between Minimum and Maximum.
                SetValueMaxMin();

                LoadData();
                ComputeSWError();

                DisplayViewBytabIndex();
                //show
                DisplayViewBytabIndex();
                SetHWCorrectionSwitchState(true, CorrectType.Brightness);

                // _rgb comes from the ComputeSWError call above; zero error in all three
                // components leaves nothing to balance, so the start button is disabled and the
                // notice shown.
                if (_rgb.R == 0 && _rgb.G == 0 && _rgb.B == 0)
                {
                    crystalButton_StartBalanceChat.Enabled = false;
                    label_NoBalanceInfo.Visible = true;
                }
                else
                {
                    crystalButton_StartBalanceChat.Enabled = true;
                    label_NoBalanceInfo.Visible = false;
                }

                // Uploads the stored chat coefficient for this batch so the hardware matches the
                // controls just loaded.
                var index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                UpdateCoefficientDataByName(
                Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName],
                Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index],
                _currentBatchName);
            }
        }

        /// <summary>
        /// Runs BalanceStart on a worker thread and shows a progress form; _isExitBalance is
        /// cleared before Start so a stop left from an earlier run does not end the new one at
        /// once.
        /// </summary>
        private void crystalButton_StartBalanceChat_Click(object sender, EventArgs e)
        {
            label_BalanceOver.Visible = false;

            if ((_threadBalance == null) || (_threadBalance.ThreadState != ThreadState.Running))
            {
                //建立线程
                _threadBalance = new Thread(BalanceStart);
            }

            _isExitBalance = false;
            _threadBalance.Start();

            ShowProcessForm(strBalancing, true);
        }
        /// <summary>
        /// Raised when the progress form is exited; it only sets the flag, so the worker stops at
        /// its next check rather than in the middle of a call.
        /// </summary>
        public override void _processForm_ExitEvent(object sender, EventArgs e)
        {
            _isExitBalance = true;
        }
        /// <summary>
        /// Switching tab redraws the test colour that belongs to the new tab.
        /// </summary>
        private void tabControl_RGB_SelectedIndexChanged(object sender, EventArgs e)
        {
            DisplayViewBytabIndex();
        }
        #endregion Control Event

        #region private method        
        /// <summary>
        /// delegate for display
        /// </summary>
        /// <param name="color"></param>
        private delegate void DisplayViewDel(System.Drawing.Color color);

        /// <summary>
        /// 实际显示的方法
        /// </summary>
        /// <param name="color"></param>
        private void DisplayView(System.Drawing.Color color)
        {
            //检测跨线程请求，在创建窗体的线程以外访问窗体控件
            if (this.InvokeRequired)
            {
                // When called from the balance worker, re-enters itself on the UI thread through
                // Invoke and waits for it to finish.
                this.Invoke(new DisplayViewDel(DisplayView), new object[] { color });
            }
            else
            {
                // The view list is rebuilt on every call with exactly two names, the current batch
                // and the reference batch, which are shown together in the given colour at
                // brightness _bright.
                if (_batchViewNameList == null)
                {
                    _batchViewNameList = new List<string>();
                }

                _batchViewNameList.Clear();
                _batchViewNameList.Add(_currentBatchName);
                _batchViewNameList.Add(Frm_MultiBatchControl.CurrentReferenceBatchName);

                DisplayListByBatchNames(true, _batchViewNameList, color, _bright,false,Frm_MultiBatchControl.CommonData.IsExtend);
            }
        }

        /// <summary>
        /// delegate for load Data
        /// </summary>
        private delegate void LoadDataDel();

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            //检测跨线程请求，在创建窗体的线程以外访问窗体控件
            if (this.InvokeRequired)
            {
                // Called from the worker as well, so it re-enters itself on the UI thread before
                // touching controls.
                this.Invoke(new LoadDataDel(LoadData));
            }
            else
            {
                // Raising _isLoadData first keeps the numeric boxes' handler silent while the
                // combo and the nine boxes are rewritten.
                _isLoadData = true;
                comboBox_ReferenceBatch.Items.Clear();

                // With no batch list the flag is cleared and the method returns, leaving the rod
                // controls, _aRGBValue and _coef unchanged.
                if (Frm_MultiBatchControl.CommonData.BatchNameList == null)
                {
                    _isLoadData = false;
                    return;
                }

                // The reference combo lists every batch except the current one, then the saved
                // _currentSelectIndex is selected again.
                for (int i = 0; i < Frm_MultiBatchControl.CommonData.BatchNameList.Count; i++)
                {
                    if (!Frm_MultiBatchControl.CommonData.BatchNameList[i].Equals(_currentBatchName))
                    {
                        comboBox_ReferenceBatch.Items.Add(Frm_MultiBatchControl.CommonData.BatchNameList[i]);
                    }
                }

                if (comboBox_ReferenceBatch.Items.Count > 0)
                {
                    comboBox_ReferenceBatch.SelectedIndex = _currentSelectIndex;
                }

                //赋值
                int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);

                // Only an existing stored entry is copied; without one the controls, _aRGBValue
                // and _coef keep their earlier values.
                if (Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.ContainsKey(index))
                {
                    // Fills _aRGBValue field by field, then bars, labels and boxes from it, so
                    // each label shows exactly its bar's value.
                    _aRGBValue.RedR = Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index].RedR;
                    _aRGBValue.RedG = Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index].RedG;
                    _aRGBValue.RedB = Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index].RedB;
                    _aRGBValue.GreenR = Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index].GreenR;
                    _aRGBValue.GreenG = Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index].GreenG;
                    _aRGBValue.GreenB = Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index].GreenB;
                    _aRGBValue.BlueR = Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index].BlueR;
                    _aRGBValue.BlueG = Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index].BlueG;
                    _aRGBValue.BlueB = Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index].BlueB;

                    //control value
                    hScrollBar_ChatRR.Value = _aRGBValue.RedR;
                    hScrollBar_ChatRG.Value = _aRGBValue.RedG;
                    hScrollBar_ChatRB.Value = _aRGBValue.RedB;
                    hScrollBar_ChatGR.Value = _aRGBValue.GreenR;
                    hScrollBar_ChatGG.Value = _aRGBValue.GreenG;
                    hScrollBar_ChatGB.Value = _aRGBValue.GreenB;
                    hScrollBar_ChatBR.Value = _aRGBValue.BlueR;
                    hScrollBar_ChatBG.Value = _aRGBValue.BlueG;
                    hScrollBar_ChatBB.Value = _aRGBValue.BlueB;

                    label_ChatRR.Text = hScrollBar_ChatRR.Value.ToString();
                    label_ChatRG.Text = hScrollBar_ChatRG.Value.ToString();
                    label_ChatRB.Text = hScrollBar_ChatRB.Value.ToString();
                    label_ChatGR.Text = hScrollBar_ChatGR.Value.ToString();
                    label_ChatGG.Text = hScrollBar_ChatGG.Value.ToString();
                    label_ChatGB.Text = hScrollBar_ChatGB.Value.ToString();
                    label_ChatBR.Text = hScrollBar_ChatBR.Value.ToString();
                    label_ChatBG.Text = hScrollBar_ChatBG.Value.ToString();
                    label_ChatBB.Text = hScrollBar_ChatBB.Value.ToString();

                    numericUpDown_ChatRR.Value = _aRGBValue.RedR;
                    numericUpDown_ChatRG.Value = _aRGBValue.RedG;
                    numericUpDown_ChatRB.Value = _aRGBValue.RedB;
                    numericUpDown_ChatGR.Value = _aRGBValue.GreenR;
                    numericUpDown_ChatGG.Value = _aRGBValue.GreenG;
                    numericUpDown_ChatGB.Value = _aRGBValue.GreenB;
                    numericUpDown_ChatBR.Value = _aRGBValue.BlueR;
                    numericUpDown_ChatBG.Value = _aRGBValue.BlueG;
                    numericUpDown_ChatBB.Value = _aRGBValue.BlueB;

                    //Save Coef
                    _coef = CloneCoefficient(Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index]);
                }

                // Cleared only after every control write, so none of them reaches the numeric
                // handler as an edit.
                _isLoadData = false;
            }
        }

        /// <summary>
        /// 根据标准值设置调节映射值
        /// </summary>
        private void SetValueMaxMin()
        {
            // Changing Minimum or Maximum of a NumericUpDown can move its current Value into the
            // new range and raise ValueChanged; the flag keeps that from uploading.
            _isLoadData = true;
            // CalculateManualRGBRodRange fills the limits of all nine rods; each bar and its
            // numeric box get the same pair, so a value valid in one is valid in the other.
            RGBRange rodRange = new RGBRange();

            //根据最大整数值，和饱和度，得出限制范围
            AdjustCoefficient.CalculateManualRGBRodRange(ref rodRange);

            hScrollBar_ChatRR.Maximum = rodRange.RedRMax;
            hScrollBar_ChatRR.Minimum = rodRange.RedRMin;
            hScrollBar_ChatRG.Maximum = rodRange.RedGMax;
            hScrollBar_ChatRG.Minimum = rodRange.RedGMin;
            hScrollBar_ChatRB.Maximum = rodRange.RedBMax;
            hScrollBar_ChatRB.Minimum = rodRange.RedBMin;
            numericUpDown_ChatRR.Maximum = rodRange.RedRMax;
            numericUpDown_ChatRR.Minimum = rodRange.RedRMin;
            numericUpDown_ChatRG.Maximum = rodRange.RedGMax;
            numericUpDown_ChatRG.Minimum = rodRange.RedGMin;
            numericUpDown_ChatRB.Maximum = rodRange.RedBMax;
            numericUpDown_ChatRB.Minimum = rodRange.RedBMin;

            hScrollBar_ChatGR.Maximum = rodRange.GreenRMax;
            hScrollBar_ChatGR.Minimum = rodRange.GreenRMin;
            hScrollBar_ChatGG.Maximum = rodRange.GreenGMax;
            hScrollBar_ChatGG.Minimum = rodRange.GreenGMin;
            hScrollBar_ChatGB.Maximum = rodRange.GreenBMax;
            hScrollBar_ChatGB.Minimum = rodRange.GreenBMin;
            numericUpDown_ChatGR.Maximum = rodRange.GreenRMax;
            numericUpDown_ChatGR.Minimum = rodRange.GreenRMin;
            numericUpDown_ChatGG.Maximum = rodRange.GreenGMax;
            numericUpDown_ChatGG.Minimum = rodRange.GreenGMin;
            numericUpDown_ChatGB.Maximum = rodRange.GreenBMax;
            numericUpDown_ChatGB.Minimum = rodRange.GreenBMin;

            hScrollBar_ChatBR.Maximum = rodRange.BlueRMax;
            hScrollBar_ChatBR.Minimum = rodRange.BlueRMin;
            hScrollBar_ChatBG.Maximum = rodRange.BlueGMax;
            hScrollBar_ChatBG.Minimum = rodRange.BlueGMin;
            hScrollBar_ChatBB.Maximum = rodRange.BlueBMax;
            hScrollBar_ChatBB.Minimum = rodRange.BlueBMin;
            numericUpDown_ChatBR.Maximum = rodRange.BlueRMax;
            numericUpDown_ChatBR.Minimum = rodRange.BlueRMin;
            numericUpDown_ChatBG.Maximum = rodRange.BlueGMax;
            numericUpDown_ChatBG.Minimum = rodRange.BlueGMin;
            numericUpDown_ChatBB.Maximum = rodRange.BlueBMax;
            numericUpDown_ChatBB.Minimum = rodRange.BlueBMin;

            _isLoadData = false;
        }

        /// <summary>
        /// Runs on the worker thread: it resets the chat coefficient to the RGB balance
        /// coefficient, reloads and recomputes _rgb, then runs up to three passes, red, green and
        /// blue, each only if its error component is nonzero and no exit was requested.
        /// </summary>
        private void BalanceStart()
        {
            CloneBaseRGBCoef();
            LoadData();
            ComputeSWError();

            int index = GetCurrentBatchNameIndex(_currentBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
            // Passed to each AutomaticBalance call; it starts true for every colour, a No answer
            // keeps it true and a Yes answer makes it false for the next step of that colour.
            bool isSetRedMin = true;            
            if (_rgb.R != 0)
            {
                // While the algorithm returns true the new coefficient is stored, uploaded, shown
                // in the returned colour and offered to the user; a false return stores the final
                // coefficient, uploads it and ends the pass.
                do
                {
                    if (_isExitBalance)
                    {
                        break;
                    }

                    Color color = Color.Red;
                    // Each step starts from the stored entry, which the previous step replaced, so
                    // every step builds on the one before it.
                    Coefficient cur = Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index];

                    if (AdjustCoefficient.AutomaticBalanceRComponent(_rgb, isSetRedMin, ref cur, ref color))
                    {
                        Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index] = cur;

                        UploadAndDisplay(index, color);
                        // Refreshes the controls from the new stored entry through Invoke before
                        // the prompt appears.
                        LoadData();
                        // Asked from the worker thread; Cancel sets _isExitBalance, which ends
                        // this pass and skips every later colour, and any answer other than Yes or
                        // Cancel counts as No.
                        var res = ShowmessageBox(strCurrentViewIsOk, MessageBoxButtons.YesNoCancel);
                        if (res == DialogResult.Yes)
                        {
                            isSetRedMin = false;
                        }
                        else if (res == DialogResult.Cancel)
                        {
                            _isExitBalance = true;
                        }
                        else
                        {
                            isSetRedMin = true;
                        }
                    }
                    else
                    {
                        // Stored back even when the algorithm reports no further step, so its last
                        // changes to cur are kept and uploaded.
                        Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index] = cur;
                        UpdateCoefficientDataByName(
                            Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName],
                            Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index],
                            _currentBatchName);
                        LoadData();

                        //完成搜索跳出循环，完成后界面下方搜索代码
                        break;
                    }

                } while (!this._isExitBalance);
            }            

            // The green pass has the same shape as the red one, using AutomaticBalanceGComponent
            // with Green as the starting colour.
            if (!_isExitBalance)
            {
                // Reset so the first green step does not inherit the last red answer.
                isSetRedMin = true;
                if (_rgb.G != 0)
                {
                    do
                    {
                        if (_isExitBalance)
                        {
                            break;
                        }

                        Color color = Color.Green;

                        Coefficient cur = Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index];

                        if (AdjustCoefficient.AutomaticBalanceGComponent(_rgb, isSetRedMin, ref cur, ref color))
                        {
                            Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index] = cur;
                            UploadAndDisplay(index, color);
                            LoadData();
                            var res = ShowmessageBox(strCurrentViewIsOk, MessageBoxButtons.YesNoCancel);
                            if (res == DialogResult.Yes)
                            {
                                isSetRedMin = false;
                            }
                            else if (res == DialogResult.Cancel)
                            {
                                _isExitBalance = true;
                            }
                            else
                            {
                                isSetRedMin = true;
                            }
                        }
                        else
                        {
                            Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index] = cur;
                            UpdateCoefficientDataByName(
                            Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName],
                            Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index],
                            _currentBatchName);
                            LoadData();
                            //完成搜索跳出循环，完成后界面下方搜索代码
                            break;
                        }

                    } while (!this._isExitBalance);
                }               

                if (!_isExitBalance)
                {
                    isSetRedMin = true;
                    // The blue pass uses AutomaticBalanceBComponent; the colour shown is whatever
                    // that call leaves in color.
                    if (_rgb.B != 0)
                    {
                        do
                        {
                            if (_isExitBalance)
                            {
                                break;
                            }
                            Color color = Color.Red;

                            Coefficient cur = Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index];

                            if (AdjustCoefficient.AutomaticBalanceBComponent(_rgb, isSetRedMin, ref cur, ref color))
                            {
                                Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index] = cur;
                                UploadAndDisplay(index, color);
                                LoadData();
                                var res = ShowmessageBox(strCurrentViewIsOk, MessageBoxButtons.YesNoCancel);
                                if (res == DialogResult.Yes)
                                {
                                    isSetRedMin = false;
                                }
                                else if (res == DialogResult.Cancel)
                                {
                                    _isExitBalance = true;
                                }
                                else
                                {
                                    isSetRedMin = true;
                                }
                            }
                            else
                            {
                                Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index] = cur;
                                UpdateCoefficientDataByName(
                                Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName],
                                Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index],
                                _currentBatchName);
                                LoadData();
                                //完成搜索跳出循环，完成后界面下方搜索代码
                                break;
                            }
                        } while (!this._isExitBalance);
                    }                    
                }
            }


            // After all passes or an exit, the controls and error labels are refreshed from the
            // stored entry and the progress form is closed.
            LoadData();
            //界面显示值
            ComputeSWError();
            CloseProcessForm();

            // The finished notice appears only when the run was not cancelled or exited.
            if (!_isExitBalance)
            {
                RefreshFrmViewInfo();
            }
           
        }

        /// <summary>
        /// RefreshFrmViewInfo
        /// </summary>
        private delegate void RefreshFrmViewInfoDel();
        /// <summary>
        /// 刷新界面信息
        /// </summary>
        private void RefreshFrmViewInfo()
        {
            // Reached from the worker thread, so it marshals to the UI thread before changing the
            // label.
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshFrmViewInfoDel(RefreshFrmViewInfo));
            }
            else
            {
                // Stays visible until the control is hidden or the start button is pressed again.
                label_BalanceOver.Visible = true;
            }
        }

        /// <summary>
        /// 上载数据，并显示
        /// </summary>
        /// <param name="index"></param>
        /// <param name="color"></param>
        private void UploadAndDisplay(int index, Color color)
        {
            //批量上载数据
            UpdateCoefficientDataByName(
                Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[_currentBatchName],
                Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index],
                _currentBatchName);

            // Maps the algorithm's Color value to a drawing colour for DisplayView; any other
            // value uploads without redrawing.
            switch (color)
            {
                case Color.Blue:
                    DisplayView(global::System.Drawing.Color.Blue);
                    break;
                case Color.Green:
                    DisplayView(global::System.Drawing.Color.Green);
                    break;
                case Color.Red:
                    DisplayView(global::System.Drawing.Color.Red);
                    break;
                case Color.White:
                    DisplayView(global::System.Drawing.Color.White);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 根据色差方程组计算差分
        /// </summary>
        /// <returns></returns>
        private void ComputeSWError()
        {
            // Marshals with LoadDataDel, which fits because both methods take no arguments and
            // return nothing.
            if (this.InvokeRequired)
            {
                this.Invoke(new LoadDataDel(ComputeSWError));
            }
            else
            {
                int index = GetCurrentBatchNameIndex(_currentBatchName,Frm_MultiBatchControl.CommonData.CurrentBatchNum);

                // With no stored chat entry, the previous _rgb and labels are left unchanged.
                if (!Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.ContainsKey(index))
                {
                    return;
                }

                // The error compares this batch's chat coefficient with its entry in
                // BalanceWAdjustBatchCoef, which must also exist under the same index.
                _rgb = AdjustCoefficient.CalculateSWError(
                    Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef[index],
                    Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef[index]);

                labelErrResultRValue.Text = _rgb.R.ToString();
                labelErrResultGValue.Text = _rgb.G.ToString();
                labelErrResultBValue.Text = _rgb.B.ToString();
            }
        }
        /// <summary>
        /// The saved index is applied again by LoadData each time the combo is refilled.
        /// </summary>
        private void comboBox_ReferenceBatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentSelectIndex = comboBox_ReferenceBatch.SelectedIndex;
        }

        /// <summary>
        /// 根据选择的tabindex显示
        /// </summary>
        private void DisplayViewBytabIndex()
        {
            // Tabs 0, 1 and 2 show red, green and blue; any other index shows nothing.
            if (tabControl_RGB.SelectedIndex == 0)
            {
                DisplayView(global::System.Drawing.Color.Red);
            }
            if (tabControl_RGB.SelectedIndex == 1)
            {
                DisplayView(global::System.Drawing.Color.Green);
            }
            if (tabControl_RGB.SelectedIndex == 2)
            {
                DisplayView(global::System.Drawing.Color.Blue);
            }
        }//DisplayViewBytabIndex

        //numericUpDown change
        private void numericUpDown_ChatRR_ValueChanged(object sender, EventArgs e)
        {
            // All nine numeric boxes use this handler; writes from LoadData or SetValueMaxMin, and
            // echoes from the bar handler, return here without uploading.
            if (_isLoadData)
            {
                return;
            }

            if (_isChangeHscrollBar)
            {
                return;
            }

            // Only the matching bar is set; if the new value differs from the bar's, that write
            // runs hScrollBar_ChatRB_ValueChanged, which updates _coef or snaps the bar back.
            var tempBar = sender as NumericUpDown;
            if ((sender as NumericUpDown).Name == "numericUpDown_ChatRR")
            {
                hScrollBar_ChatRR.Value = (int)numericUpDown_ChatRR.Value;
            }
            if (tempBar.Name == "numericUpDown_ChatRG")
            {
                hScrollBar_ChatRG.Value = (int)numericUpDown_ChatRG.Value;
            }
            if (tempBar.Name == "numericUpDown_ChatRB")
            {
                hScrollBar_ChatRB.Value = (int)numericUpDown_ChatRB.Value;
            }
            if (tempBar.Name == "numericUpDown_ChatGR")
            {
                hScrollBar_ChatGR.Value = (int)numericUpDown_ChatGR.Value;
            }
            if (tempBar.Name == "numericUpDown_ChatGG")
            {
                hScrollBar_ChatGG.Value = (int)numericUpDown_ChatGG.Value;
            }
            if (tempBar.Name == "numericUpDown_ChatGB")
            {
                hScrollBar_ChatGB.Value = (int)numericUpDown_ChatGB.Value;
            }
            if (tempBar.Name == "numericUpDown_ChatBR")
            {
                hScrollBar_ChatBR.Value = (int)numericUpDown_ChatBR.Value;
            }
            if (tempBar.Name == "numericUpDown_ChatBG")
            {
                hScrollBar_ChatBG.Value = (int)numericUpDown_ChatBG.Value;
            }
            if (tempBar.Name == "numericUpDown_ChatBB")
            {
                hScrollBar_ChatBB.Value = (int)numericUpDown_ChatBB.Value;
            }

            // A typed value raises no EndScroll, so the commit that a drag gets on release is done
            // here directly.
            ChangeCoefAndUpload();

        }//numericUpDown_ChatRR_ValueChanged
        #endregion private method

 
    }
}
