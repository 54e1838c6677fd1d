/*
 * Runs the white fine-tuning step of a batch-by-batch color correction sequence, working on the
 * shared BoxData of the base state. InitializeVisible fills per-batch brightness thresholds from
 * ReduceCoefResult and seeds the current batch's white coefficient. It then sends that coefficient
 * through UpdateCoefficientData and shows white on the current batch's areas plus the target
 * batch's areas. While the user drags weights, the embedded UC_FineTuningWeightSet raises
 * DisplayColorEvent, and each event sends the combined coefficient and stores the adjustment in
 * ReduceCoefWhite. NextStep either keeps the reduced result or estimates a micro-adjusted
 * coefficient, and PreviousStep hands ReduceCoefWhite and DicBatchComplete back to the earlier
 * state; InitializeVisible must run before any batch click, since clicks use the list and
 * thresholds it creates.
 */
using Nova.Correct.ColorGamutInfo;
using Nova.Correct.ComputeCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CoefficientAdjustment;
using CommonData = CoefficientAdjustment.CommonData;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 白色微调
    /// </summary>
    public class UC_ColorFinetuningWhiteState : UC_BoxState
    {
        #region 成员

        /// <summary>
        /// Set when the current batch is selected in the batch list and cleared once the slider
        /// coefficient is saved on switching to another batch; it marks that the weight control
        /// holds BoxData.CurrentBatch's values, which may be unsaved.
        /// </summary>
        bool _isWhiteChange;

        #region 自定义控件

        /// <summary>
        /// Created in the constructor but only given data, text and placement inside
        /// groupBox_WhiteFineTuning by InitializeVisible.
        /// </summary>
        UC_FineTuningWeightSet _uc_FineTuningWeightSetWhite;//白色微调

        #endregion 自定义控件

        #region 数据

        /// <summary>
        /// Areas painted white: the shown batch's areas followed by the target batch's areas;
        /// cleared and rebuilt on every batch click.
        /// </summary>
        List<ScanBoardSelectedAreaInfo> _selectedAreaInfo;
        /// <summary>
        /// Keyed by batch number and filled in InitializeVisible; a batch click indexes it
        /// directly, so a batch without an entry throws KeyNotFoundException.
        /// </summary>
        Dictionary<int, CommonData.RGBThreshold> _rgbBatch = null;//亮度阈值

        #endregion 数据

        #endregion 成员

        #region 构造方法

        public UC_ColorFinetuningWhiteState()
        {
            // Must run first, because the lines below use designer-created controls such as
            // uC_BatchUserControl_Example.
            InitializeComponent();


            // Adding and deleting batches is disabled, so this step only browses the existing
            // batches.
            this.uC_BatchUserControl_Example.IsEnableGroupBox_BatchAddDel(false);
            //批次点击事件
            this.uC_BatchUserControl_Example.BatchSelectedEvent
               += new UC_BatchUserControl.BatchSelectedEventHandler(uC_BatchUserControl_Example_BatchSelectedEvent);

            _uc_FineTuningWeightSetWhite = new UC_FineTuningWeightSet();
            _uc_FineTuningWeightSetWhite.DisplayColorEvent
                += new UC_FineTuningWeightSet.DisplayColorEventHandler(_uc_FineTuningWeightSetWhite_DisplayColorEvent);

            uC_BatchUserControl_Example.IsSelectedVisible(false);
        }

        #endregion 构造方法

        #region 事件方法

        /// <summary>
        /// 点击批次的处理
        /// </summary>
        /// <param name="bacthName"></param>
        void uC_BatchUserControl_Example_BatchSelectedEvent(int bacthName)
        {
            // Only BoxData.CurrentBatch is editable; reselecting it re-enables the controls, and
            // Next stays off until one of the two radio buttons has been chosen.
            if (BoxData.CurrentBatch == bacthName)
            {
                _isWhiteChange = true;
                _uc_FineTuningWeightSetWhite.Enabled = true;
                this.groupBox1.Enabled = true;
                if (this.radioButton_WhiteNG.Checked || this.radioButton_WhiteOK.Checked)
                {
                    BoxData.ListControls["crystalButton_Next"].Enabled = true;
                }
                else
                {
                    BoxData.ListControls["crystalButton_Next"].Enabled = false;
                }
            }
            else
            {
                // On leaving the current batch, its slider value is saved before the control is
                // reloaded with the clicked batch, or the edits would be lost. Example: after
                // batch 2 is edited and batch 5 is clicked, batch 2's coefficient goes into
                // ReduceCoefWhite[2], and batch 5 is then shown disabled.
                if (_isWhiteChange)
                {
                    BoxData.ReduceCoefWhite[BoxData.CurrentBatch] = _uc_FineTuningWeightSetWhite.CoefficienttCurrent;
                    _isWhiteChange = false;
                }
                this.groupBox1.Enabled = false;
                _uc_FineTuningWeightSetWhite.Enabled = false;
                BoxData.ListControls["crystalButton_Next"].Enabled = false;
            }

            // Seeds missing white entries from the reduced result, so the reads of ReduceCoefWhite
            // below and in NextStep do not throw.
            if (!BoxData.ReduceCoefWhite.ContainsKey(BoxData.CurrentBatch))
            {
                BoxData.ReduceCoefWhite[BoxData.CurrentBatch] = BoxData.ReduceCoefResult[BoxData.CurrentBatch];
            }

            _uc_FineTuningWeightSetWhite.LEDColorValue = CommonData.LEDColor.None;

            if (!BoxData.ReduceCoefWhite.ContainsKey(bacthName))
            {
                BoxData.ReduceCoefWhite[bacthName] = BoxData.ReduceCoefResult[bacthName];
            }
            // The control starts at the stored white coefficient, with the batch's reduced result
            // as its default.
            _uc_FineTuningWeightSetWhite.CoefficienttCurrent = BoxData.ReduceCoefWhite[bacthName];
            _uc_FineTuningWeightSetWhite.CoefficientDefault = BoxData.ReduceCoefResult[bacthName];
            this._uc_FineTuningWeightSetWhite.CurrentBatch = bacthName;
            this._uc_FineTuningWeightSetWhite.RGBThreshold = _rgbBatch[bacthName];
            this._uc_FineTuningWeightSetWhite.SetTrackBarInitializeValue();

            // The areas come from the clicked batch, but the screen origin and size passed to
            // DisplayScreen below still come from BoxData.CurrentBatch.
            _selectedAreaInfo.Clear();
            _selectedAreaInfo.AddRange(BoxData.ListSelectAreaInfo[bacthName]);
            _selectedAreaInfo.AddRange(BoxData.ListSelectAreaInfo[BoxData.BatchTargetValue]);
            this.DisplayScreen(true, Color.White, _selectedAreaInfo,
                 BoxData.BatchSData[BoxData.CurrentBatch].AllScreenStartPoint,
                 BoxData.BatchSData[BoxData.CurrentBatch].AllScreenSize);
        }

        /// <summary>
        /// Raised by the weight control on each adjustment. GetUpLoadCoefficient combines the
        /// batch's OriginalCoef with the adjustment, and the result is sent to the current batch's
        /// areas over its serial port. Only the adjustment itself is stored, so later steps can
        /// combine it with OriginalCoef again.
        /// </summary>
        void _uc_FineTuningWeightSetWhite_DisplayColorEvent(Color color, CommonData.Coefficient coefficient)
        {
            UpdateCoefficientData(BoxData.ListSelectAreaInfo[BoxData.CurrentBatch],
            AdjustCoefficient.GetUpLoadCoefficient(BoxData.OriginalCoef[BoxData.CurrentBatch], coefficient),
            BoxData.BatchSData[BoxData.CurrentBatch].SerialPort);

            BoxData.ReduceCoefWhite[BoxData.CurrentBatch] = coefficient;
            DisplayScreen(true, color, _selectedAreaInfo,
                 BoxData.BatchSData[BoxData.CurrentBatch].AllScreenStartPoint,
                 BoxData.BatchSData[BoxData.CurrentBatch].AllScreenSize);
        }

        private void radioButton_White_Click(object sender, EventArgs e)
        {
            // Both radio buttons share this handler; a click that leaves the sender unchecked
            // changes nothing.
            if (!(sender as RadioButton).Checked)
            {
                return;
            }
            BoxData.ListControls["crystalButton_Next"].Enabled = true;

            //选择不满意能微调
            if ((sender as RadioButton).Name == "radioButton_WhiteOK")
            {
                this.groupBox_WhiteFineTuning.Enabled = false;
            }
            else
            {
                this.groupBox_WhiteFineTuning.Enabled = true;
            }
        }

        #endregion 事件方法

        #region 共有方法

        /// <summary>
        /// The order matters here: thresholds are built before RGBThreshold is read, and
        /// ReduceCoefWhite is seeded before it is read. The send then runs so the screen reflects
        /// the stored white coefficient before it is displayed.
        /// </summary>
        public override void InitializeVisible()
        {
            this.Name = "UC_ColorFinetuningWhiteState";
            this.Dock = DockStyle.Fill;
            _selectedAreaInfo = new List<ScanBoardSelectedAreaInfo>();
            _selectedAreaInfo.AddRange(BoxData.ListSelectAreaInfo[BoxData.CurrentBatch]);
            _selectedAreaInfo.AddRange(BoxData.ListSelectAreaInfo[BoxData.BatchTargetValue]);
            //初始化亮度阈值
            this._rgbBatch = new Dictionary<int, CommonData.RGBThreshold>();
            // Fills _rgbBatch by reference from every reduced coefficient; the current batch's
            // entry is read right after.
            AdjustCoefficient.CalculateLEDThreshold(BoxData.ReduceCoefResult, CommonData.LEDColor.None, ref this._rgbBatch);
            this._uc_FineTuningWeightSetWhite.RGBThreshold = _rgbBatch[BoxData.CurrentBatch];
            _uc_FineTuningWeightSetWhite.LEDColorValue = CommonData.LEDColor.None;

            if (!BoxData.ReduceCoefWhite.ContainsKey(BoxData.CurrentBatch))
            {
                BoxData.ReduceCoefWhite[BoxData.CurrentBatch] = BoxData.ReduceCoefResult[BoxData.CurrentBatch];
            }

            _uc_FineTuningWeightSetWhite.CoefficienttCurrent = BoxData.ReduceCoefWhite[BoxData.CurrentBatch];
            //设置显示初始化
            UpdateCoefficientData(BoxData.ListSelectAreaInfo[BoxData.CurrentBatch],
                AdjustCoefficient.GetUpLoadCoefficient(BoxData.OriginalCoef[BoxData.CurrentBatch], BoxData.ReduceCoefWhite[BoxData.CurrentBatch]), BoxData.BatchSData[BoxData.CurrentBatch].SerialPort);

            _uc_FineTuningWeightSetWhite.CurrentBatch = BoxData.CurrentBatch;
            _uc_FineTuningWeightSetWhite.CoefficientDefault = BoxData.ReduceCoefResult[BoxData.CurrentBatch];
            _uc_FineTuningWeightSetWhite.SetTrackBarInitializeValue();

            //改变控件文本
            if (BoxData.GunData.GunType == "NoGun")
            {
                _uc_FineTuningWeightSetWhite.ButtonText = GetCustomMessage("FineTuningWeightUndo", "撤消调节");
            }
            else
            {
                _uc_FineTuningWeightSetWhite.ButtonText = GetCustomMessage("FineTuningWeightGunUndo", "恢复色度计调节");
            }
            _uc_FineTuningWeightSetWhite.StrRedWeightName = GetCustomMessage("FineTuningWeightRed", "红分量:");
            _uc_FineTuningWeightSetWhite.StrGreenWeightName = GetCustomMessage("FineTuningWeightGreen", "绿分量:");
            _uc_FineTuningWeightSetWhite.StrBlueWeightName = GetCustomMessage("FineTuningWeightBlue", "蓝分量:");


            // The weight control is attached and docked only here, so it has no parent until this
            // state is shown.
            groupBox_WhiteFineTuning.Controls.Add(_uc_FineTuningWeightSetWhite);
            _uc_FineTuningWeightSetWhite.Dock = DockStyle.Fill;

            // Hides the listed state controls and buttons and makes every other entry in
            // BoxData.ListControls visible.
            foreach (KeyValuePair<string, System.Windows.Forms.Control> item in BoxData.ListControls)
            {
                if ((item.Key == "uc_BatchState") || (item.Key == "crystalButton_AllBatchComplete")
                    || (item.Key == "uc_UpdateScreenEffectState") || (item.Key == "uc_SelectedGunState")
                    || (item.Key == "uc_SelectTargetBatchState") || (item.Key == "uc_ColorFinetuningState")
                    || (item.Key == "UC_ColorDeviationDisplayState") || (item.Key == "UC_BatchFineTuningCompleteState"))
                {
                    item.Value.Visible = false;
                }
                else
                {
                    item.Value.Visible = true;
                }
            }

            this.ListViewInitialize();
            this.StateControlAdd("UC_ColorFinetuningWhiteState");
            this.DisplayScreen(true, Color.White, _selectedAreaInfo,
                 BoxData.BatchSData[BoxData.CurrentBatch].AllScreenStartPoint,
                 BoxData.BatchSData[BoxData.CurrentBatch].AllScreenSize);

            // The batch list items are keyed by the batch number as a string; selecting the
            // current one highlights it in the list.
            this.uC_BatchUserControl_Example.ListView_Batchs.Items[BoxData.CurrentBatch.ToString()].Selected = true;
        }

        public override void NextStep()
        {
            // Display is hidden before either branch, including when CATypeErrorProcess stops the
            // step.
            this.HideScreen();

            if (radioButton_WhiteOK.Checked)
            {
                // OK: the reduced result becomes the final coefficient unchanged, and the white
                // edits are not used.
                BoxData.CurrentCoef = BoxData.ReduceCoefResult[BoxData.CurrentBatch];
                this.FinishNext();
            }
            else//不满意就微调测试设置RGB
            {
                CommonData.CoefficientObject coefObject;
                // NG: estimates a micro-adjusted coefficient from the reduced result and the white
                // coefficient; a false return from CATypeErrorProcess keeps the user on this step.
                CommonData.CAType errorState = AdjustCoefficient.EstimateMicroAdjustCoefficient(
                    BoxData.ReduceCoefResult[BoxData.CurrentBatch],
                    BoxData.ReduceCoefWhite[BoxData.CurrentBatch],
                    out coefObject);

                if (!CATypeErrorProcess(errorState))
                {
                    return;
                }

                // When coefFlag is set, the estimate is used directly together with its
                // white-priority coefficient. Otherwise UC_ColorDeviationDisplayState is opened
                // with the estimate object.
                if (coefObject.coefFlag)
                {
                    BoxData.CurrentCoef = coefObject.coefficient;
                    BoxData.WhiteCoefResult[BoxData.CurrentBatch] = coefObject.whitePriorityCoef;//使用附带白色优先系数
                    this.FinishNext();
                }
                else
                {
                    this.ClearNoUserControl("UC_ColorDeviationDisplayState");
                    UC_ColorDeviationDisplayState stateNext = new UC_ColorDeviationDisplayState();

                    stateNext.CoefObject = coefObject;
                    InitializeVisibleProcess(stateNext);
                }
            }
        }

        public override void PreviousStep()
        {
            this.HideScreen();
            // Unsubscribing with a new delegate of the same target and method removes the earlier
            // handler, so the weight control no longer sends coefficients after leaving.
            this._uc_FineTuningWeightSetWhite.DisplayColorEvent
                -= new UC_FineTuningWeightSet.DisplayColorEventHandler(_uc_FineTuningWeightSetWhite_DisplayColorEvent);
            if (BoxData.ListControls.ContainsKey("uc_ColorFinetuningState"))
            {
                // 上一步之前保存白色显示合格状态
                StateManager.SetState(BoxData.ListControls["uc_ColorFinetuningState"] as UC_ColorFinetuningState);
                // The previous state's BoxData is given these dictionary references before it is
                // redisplayed, so it sees the white results and completion marks.
                StateManager.Current.BoxData.ReduceCoefWhite = BoxData.ReduceCoefWhite;
                StateManager.Current.BoxData.DicBatchComplete = BoxData.DicBatchComplete;
                (BoxData.ListControls["uc_ColorFinetuningState"] as UC_ColorFinetuningState).InitializeVisibleFinish();
            }
        }

        public override void ControlState()
        {
            // Calling ControlState on this state always throws.
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion 共有方法

        #region 私有方法
        /// <summary>
        /// 更新语言的处理
        /// </summary>
        protected override void UpdateLanguageOverride()
        {
            // Repeats the caption setup from InitializeVisible so a language change updates the
            // weight control, which may still be null when this runs.
            this.Label_TitleText = GetCustomMessage("ColorFinetuningWhiteTitle", "白色微调(2/3)");
            this.Label_Remark = "";
            if (_uc_FineTuningWeightSetWhite != null)
            {
                if (BoxData.GunData.GunType == "NoGun")
                {
                    _uc_FineTuningWeightSetWhite.ButtonText = GetCustomMessage("FineTuningWeightUndo", "撤消调节");
                }
                else
                {
                    _uc_FineTuningWeightSetWhite.ButtonText = GetCustomMessage("FineTuningWeightGunUndo", "恢复色度计调节");
                }
                _uc_FineTuningWeightSetWhite.StrRedWeightName = GetCustomMessage("FineTuningWeightRed", "红分量:");
                _uc_FineTuningWeightSetWhite.StrGreenWeightName = GetCustomMessage("FineTuningWeightGreen", "绿分量:");
                _uc_FineTuningWeightSetWhite.StrBlueWeightName = GetCustomMessage("FineTuningWeightBlue", "蓝分量:");
            }
        }

        /// <summary>
        /// 初始化批次选择UC控件
        /// </summary>
        private void ListViewInitialize()
        {
            // The final true argument is passed along with the batch names, completion marks,
            // target batch and current batch.
            UC_BatchUserControl_Example.ItemsInitialize(
                BoxData.DicBatchName, BoxData.DicBatchComplete, BoxData.BatchTargetValue, BoxData.CurrentBatch, true);
        }

        private void FinishNext()
        {
            this.ClearNoUserControl("UC_BatchFineTuningCompleteState");
            // Creates the completion map if it is still null, so the next state receives a
            // dictionary.
            if (BoxData.DicBatchComplete == null)
            {
                BoxData.DicBatchComplete = new Dictionary<int, string>();
            }
            //上传调节系数
            UpdateCoefficientData(BoxData.ListSelectAreaInfo[BoxData.CurrentBatch],
                AdjustCoefficient.GetUpLoadCoefficient(BoxData.OriginalCoef[BoxData.CurrentBatch], BoxData.CurrentCoef), BoxData.BatchSData[BoxData.CurrentBatch].SerialPort);
            UC_BatchFineTuningCompleteState stateNext = new UC_BatchFineTuningCompleteState();
            InitializeVisibleProcess(stateNext);
        }

        #endregion 私有方法

        #region Component Designer generated code

        #region 成员
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components;
        #endregion 成员

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: only the components container is disposed here, and the
            // base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the radio-button group above the fine-tuning group in panel1, beside the
        /// inherited batch list panel; the fine-tuning group starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_WhiteNG = new System.Windows.Forms.RadioButton();
            this.radioButton_WhiteOK = new System.Windows.Forms.RadioButton();
            this.label_WhiteTitle = new System.Windows.Forms.Label();
            this.groupBox_WhiteFineTuning = new System.Windows.Forms.GroupBox();
            this.panel_UcBatchUserControl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uC_BatchUserControl_Example
            // 
            this.uC_BatchUserControl_Example.Size = new System.Drawing.Size(140, 414);
            // 
            // panel_UcBatchUserControl
            // 
            this.panel_UcBatchUserControl.Size = new System.Drawing.Size(140, 414);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox_WhiteFineTuning);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(140, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(443, 414);
            this.panel1.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox1.Controls.Add(this.radioButton_WhiteNG);
            this.groupBox1.Controls.Add(this.radioButton_WhiteOK);
            this.groupBox1.Controls.Add(this.label_WhiteTitle);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(423, 105);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // radioButton_WhiteNG
            // 
            this.radioButton_WhiteNG.AutoSize = true;
            this.radioButton_WhiteNG.Location = new System.Drawing.Point(124, 66);
            this.radioButton_WhiteNG.Name = "radioButton_WhiteNG";
            this.radioButton_WhiteNG.Size = new System.Drawing.Size(59, 16);
            this.radioButton_WhiteNG.TabIndex = 2;
            this.radioButton_WhiteNG.TabStop = true;
            this.radioButton_WhiteNG.Text = "不满意";
            this.radioButton_WhiteNG.UseVisualStyleBackColor = true;
            this.radioButton_WhiteNG.Click += new System.EventHandler(this.radioButton_White_Click);
            // 
            // radioButton_WhiteOK
            // 
            this.radioButton_WhiteOK.AutoSize = true;
            this.radioButton_WhiteOK.Location = new System.Drawing.Point(18, 66);
            this.radioButton_WhiteOK.Name = "radioButton_WhiteOK";
            this.radioButton_WhiteOK.Size = new System.Drawing.Size(47, 16);
            this.radioButton_WhiteOK.TabIndex = 2;
            this.radioButton_WhiteOK.TabStop = true;
            this.radioButton_WhiteOK.Text = "满意";
            this.radioButton_WhiteOK.UseVisualStyleBackColor = true;
            this.radioButton_WhiteOK.Click += new System.EventHandler(this.radioButton_White_Click);
            // 
            // label_WhiteTitle
            // 
            this.label_WhiteTitle.AutoEllipsis = true;
            this.label_WhiteTitle.Location = new System.Drawing.Point(16, 27);
            this.label_WhiteTitle.Name = "label_WhiteTitle";
            this.label_WhiteTitle.Size = new System.Drawing.Size(368, 26);
            this.label_WhiteTitle.TabIndex = 1;
            this.label_WhiteTitle.Text = "当前批次白色效果是否满意?";
            // 
            // groupBox_WhiteFineTuning
            // 
            this.groupBox_WhiteFineTuning.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_WhiteFineTuning.Enabled = false;
            this.groupBox_WhiteFineTuning.Location = new System.Drawing.Point(6, 126);
            this.groupBox_WhiteFineTuning.Name = "groupBox_WhiteFineTuning";
            this.groupBox_WhiteFineTuning.Size = new System.Drawing.Size(423, 270);
            this.groupBox_WhiteFineTuning.TabIndex = 1;
            this.groupBox_WhiteFineTuning.TabStop = false;
            this.groupBox_WhiteFineTuning.Text = "白色微调";
            // 
            // UC_ColorFinetuningWhiteState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UC_ColorFinetuningWhiteState";
            this.Size = new System.Drawing.Size(583, 414);
            this.Controls.SetChildIndex(this.panel_UcBatchUserControl, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel_UcBatchUserControl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        #region new_object

        /// <summary>
        /// Designer-created controls referenced by the handlers above.
        /// </summary>
        private Panel panel1;
        private GroupBox groupBox_WhiteFineTuning;
        private GroupBox groupBox1;
        private RadioButton radioButton_WhiteNG;
        private RadioButton radioButton_WhiteOK;
        private Label label_WhiteTitle;

        #endregion new_object
    }
}
