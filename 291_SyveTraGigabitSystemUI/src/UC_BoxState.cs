using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CoefficientAdjustment.CommonData;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using AdjustCoefficient = CoefficientAdjustment.AdjustCoefficient;
using Color = System.Drawing.Color;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 批次调节状态页基类 (written for the build: the tree holds the states, not their base; the
    /// members are the ones the states use). Each state is one page of the batch wizard, hosted
    /// in the same container as the others; they share the batch data (BoxData, which also lists
    /// the pages and the host's buttons by name) and the state holder (StateManager). A state
    /// moves on by creating the next one (InitializeVisibleProcess) or by showing one it met
    /// before again (InitializeVisibleFinish). It carries the batch list (the batch user control
    /// in panel_UcBatchUserControl) and its title and remark above the page. Coefficients are
    /// adjustments of each batch's own coefficients (CoefficientAdjustment); what goes to the
    /// cards is their product (AdjustCoefficient.GetUpLoadCoefficient).
    /// </summary>
    public class UC_BoxState : UC_Master
    {
        protected Panel panel_UcBatchUserControl;
        protected UC_BatchUserControl uC_BatchUserControl_Example;
        private readonly Label _labelTitle;

        public UC_BoxState()
        {
            this.uC_BatchUserControl_Example = new UC_BatchUserControl();
            this.uC_BatchUserControl_Example.Dock = DockStyle.Fill;
            this.panel_UcBatchUserControl = new Panel();
            this.panel_UcBatchUserControl.Dock = DockStyle.Right;
            this.panel_UcBatchUserControl.Width = this.uC_BatchUserControl_Example.Width;
            this.panel_UcBatchUserControl.Controls.Add(this.uC_BatchUserControl_Example);
            this._labelTitle = new Label();
            this._labelTitle.Dock = DockStyle.Top;
            this._labelTitle.Height = 20;
            this.Controls.Add(this.panel_UcBatchUserControl);
            this.Controls.Add(this._labelTitle);
        }

        /// <summary>批次数据（各状态共用）</summary>
        public BoxBatchData BoxData { get; set; }

        /// <summary>状态管理（各状态共用）</summary>
        public MultiStateManager StateManager { get; set; }

        public UC_BatchUserControl UC_BatchUserControl_Example
        {
            get { return uC_BatchUserControl_Example; }
        }

        private string _titleText = string.Empty;
        private string _remarkText = string.Empty;

        /// <summary>页标题</summary>
        public string Label_TitleText
        {
            get { return _titleText; }
            set { _titleText = value ?? string.Empty; RefreshTitle(); }
        }

        /// <summary>页说明</summary>
        public string Label_Remark
        {
            get { return _remarkText; }
            set { _remarkText = value ?? string.Empty; RefreshTitle(); }
        }

        private void RefreshTitle()
        {
            _labelTitle.Text = string.IsNullOrEmpty(_remarkText) ? _titleText : _titleText + "  " + _remarkText;
        }

        #region 状态

        public virtual void InitializeVisible()
        {
        }

        public new virtual void NextStep()
        {
        }

        public new virtual void PreviousStep()
        {
        }

        public virtual void ControlState()
        {
        }

        /// <summary>各状态重写以更新标题等文字。</summary>
        protected virtual void UpdateLanguageOverride()
        {
        }

        /// <summary>把本页登记到页列表（同名的旧页被替换）。</summary>
        protected void StateControlAdd(string name)
        {
            this.Name = name;
            BoxData.ListControls[name] = this;
        }

        /// <summary>移除并释放列出的页（逗号分隔的页名）；它们之后的数据随之作废。</summary>
        protected void ClearNoUserControl(string names)
        {
            foreach (string name in names.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Control page;
                if (BoxData.ListControls.TryGetValue(name.Trim(), out page) && page != this)
                {
                    BoxData.ListControls.Remove(name.Trim());
                    if (page.Parent != null)
                    {
                        page.Parent.Controls.Remove(page);
                    }
                    page.Dispose();
                }
            }
        }

        /// <summary>
        /// 进入新的状态：共享数据交给它，放到本页所在的容器，设为当前状态并初始化后显示，本页隐藏。
        /// </summary>
        protected void InitializeVisibleProcess(UC_BoxState next)
        {
            next.BoxData = this.BoxData;
            next.StateManager = this.StateManager;
            next.ServerProxy = this.ServerProxy;
            next.AllCommPortLedDisplayDic = this.AllCommPortLedDisplayDic;
            if (this.Parent != null)
            {
                this.Parent.Controls.Add(next);
            }
            if (StateManager != null)
            {
                StateManager.SetState(next);
            }
            this.Visible = false;
            next.InitializeVisible();
            next.UpdateLanguageOverride();
            next.Visible = true;
            next.BringToFront();
        }

        /// <summary>
        /// 回到已经走过的状态：不重新初始化，只隐藏其它状态页并显示它。
        /// </summary>
        public void InitializeVisibleFinish()
        {
            foreach (Control page in BoxData.ListControls.Values)
            {
                if (page is UC_BoxState && page != this)
                {
                    page.Visible = false;
                }
            }
            this.Visible = true;
            this.BringToFront();
            UpdateLanguageOverride();
        }

        /// <summary>算法结果为OK时返回true；否则提示原因并返回false。</summary>
        protected bool CATypeErrorProcess(CAType type)
        {
            if (type == CAType.OK)
            {
                return true;
            }
            string text;
            switch (type)
            {
                case CAType.CoefficientOverflow:
                    text = GetCustomMessage("CATypeCoefficientOverflow", "系数超出范围，请重新调节！");
                    break;
                case CAType.ColorGamutError:
                    text = GetCustomMessage("CATypeColorGamutError", "色域数据无效，请重新测量！");
                    break;
                case CAType.ThresholdError:
                    text = GetCustomMessage("CATypeThresholdError", "调节范围无效！");
                    break;
                default:
                    text = GetCustomMessage("CATypeParameterError", "调节参数错误！");
                    break;
            }
            ShowCustomMessageBox(this.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            return false;
        }

        /// <summary>状态页的文字取自批次数据中的语言表（键为小写），没有时用默认文字。</summary>
        protected override string GetCustomMessage(string key, string defaultText)
        {
            if (BoxData != null && BoxData.HsLangTable != null)
            {
                string text = BoxData.HsLangTable[key.ToLower()] as string;
                if (!string.IsNullOrEmpty(text))
                {
                    return text;
                }
            }
            return defaultText;
        }

        #endregion

        #region 打屏与系数

        /// <summary>在所选区域显示颜色，亮度为批次数据中的亮度。</summary>
        protected void DisplayScreen(bool isShow, Color color, List<ScanBoardSelectedAreaInfo> areas, Point startPoint, Size size)
        {
            _bright = BoxData != null ? BoxData.BrightPercent : _bright;
            base.DisplayScreen(isShow, color, areas, startPoint, size);
        }

        /// <summary>把上传系数写到一个批次的区域（通讯口 port）。</summary>
        protected void UpdateCoefficientData(List<ScanBoardSelectedAreaInfo> areas, Coefficient upload, string port)
        {
            WriteAreaMatrix(port, areas, new int[] { upload.redRCoef, upload.greenRCoef, upload.blueRCoef, upload.redGCoef, upload.greenGCoef,
                upload.blueGCoef, upload.redBCoef, upload.greenBCoef, upload.blueBCoef });
        }

        /// <summary>把各批次（按批次号）的调节系数与原系数之积写到各自的区域。</summary>
        protected void UpdateCoefficientData(Dictionary<int, List<ScanBoardSelectedAreaInfo>> areas, Dictionary<int, Coefficient> adjust)
        {
            if (areas == null || adjust == null)
            {
                return;
            }
            foreach (KeyValuePair<int, List<ScanBoardSelectedAreaInfo>> batch in areas)
            {
                Coefficient original;
                BatchStateData state;
                if (adjust.ContainsKey(batch.Key) && BoxData.OriginalCoef.TryGetValue(batch.Key, out original)
                    && BoxData.BatchSData.TryGetValue(batch.Key, out state))
                {
                    UpdateCoefficientData(batch.Value, AdjustCoefficient.GetUpLoadCoefficient(original, adjust[batch.Key]), state.SerialPort);
                }
            }
        }

        #endregion
    }
}
