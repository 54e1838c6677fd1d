using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using SyveTra.LctCommon;
using SyveTra.CorrectionProtocol;
using Nova.Database;
using Nova.Lct.Framework.Common;
using Nova.Windows.Forms;



namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正配置中选择校正区域的UserCtrl
    /// </summary>
    public partial class UC_SelectOperatedArea : UC_CorrectionBase
    {
        #region 委托
        /// <summary>
        /// 完成获取调整矩阵事件
        /// </summary>
#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.cs holds fuller
        public event CompletedAdjustMatrixEventHandler CompletedGetAdjustMatrixEvent;
#endif

        /// <summary>
        /// 执行完成获取调整矩阵事件的函数包装
        /// </summary>
        private void OnCompletedAdjustMatrixEvent(object sender, CompletedAdjustMatrixEventArgs e)
        {
            // The event is raised only when it has subscribers. Raising a null event would throw.
            if (CompletedGetAdjustMatrixEvent != null)
            {
                CompletedGetAdjustMatrixEvent(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_SelectOperatedArea()
        {
            // The child controls exist only after InitializeComponent runs. The forwarding methods
            // below all depend on them.
            InitializeComponent();            
        }

        /// <summary>
        /// 设置界面的操作方式
        /// </summary>
        public void SetScreenOperationMode()
        {
            // The mode is read from the global correction settings, so call this again whenever
            // that mode changes.
            uC_ScreenAreaAcquirer_screenArea.SetScreenOperationMode(CorrectionGlobal.ScreenOperationMode);
        }

        /// <summary>
        /// 设定整屏选择模式
        /// </summary>
        /// <param name="enable"></param>
#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.cs holds fuller
        public void EnableFullScreenPixelMode(bool enable)
        {
            uC_ScreenAreaAcquirer_screenArea.EnableFullScreenPixelMode(enable);
        }

        /// <summary>
        /// 设置屏开关
        /// </summary>
        /// <param name="enable"></param>
        public void EnableTopolopyMultiple(bool enable)
        {
            uC_ScreenAreaAcquirer_screenArea.EnableTopolopyMultiple(enable);
        }

        /// <summary>
        /// 设定整屏模式
        /// </summary>
        /// <param name="enable"></param>
        public void EnableFullScreenMode(bool enable)
        {
            uC_ScreenAreaAcquirer_screenArea.EnableFullScreenMode(enable);
        }

        /// <summary>
        /// 设置屏幕模式
        /// </summary>
        /// <param name="enable"></param>
        public void EnableScreenPixelMode(bool enable)
        {
            uC_ScreenAreaAcquirer_screenArea.EnableScreenPixelMode(enable);
        }

        /// <summary>
        /// 设置模组模式
        /// </summary>
        /// <param name="enable"></param>
        public void EnableModPixelMode(bool enable)
        {
            uC_ScreenAreaAcquirer_screenArea.EnableModPixelMode(enable);
        }

        /// <summary>
        /// 设置单点点亮状态
        /// </summary>
        /// <param name="enable"></param>
        public void EnableScanBdPixel(bool enable)
        {
            uC_ScreenAreaAcquirer_screenArea.EnableScanBdPixel(enable);
        }
        /// <summary>
        /// 模组选择
        /// </summary>
        /// <param name="enable"></param>
        public void EnableMultMod(bool enable)
        {
            uC_ScreenAreaAcquirer_screenArea.EnableMultMod(enable);
        }

        /// <summary>
        /// 获取呗选择的区域
        /// </summary>
        /// <param name="selectedList"></param>
        public void GetSelectedArea(out List<ScanBoardSelectedAreaInfo> selectedList)
        {
            uC_ScreenAreaAcquirer_screenArea.GetAllSBSelectedAreaInfo(out selectedList);
        }

        /// <summary>
        /// 获取当前选择的类型
        /// </summary>
        /// <returns></returns>
        public AreaSelectType GetCurrentSelectType()
        {
            // The acquirer has its own select type enum. The value is mapped by name into this
            // control's AreaSelectType, so both enums must keep matching member names.
            return CommonHelper.GetEnum<AreaSelectType>(uC_ScreenAreaAcquirer_screenArea.GetCurrentSelectType().ToString());
        }

        /// <summary>
        /// 获取呗选择的区域
        /// </summary>
        /// <param name="selectedDic"></param>
        public void GetSelectedArea(out Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> selectedDic)
        {
            uC_ScreenAreaAcquirer_screenArea.GetAllSBSelectedAreaInfo(out selectedDic);
        }
#endif

        /// <summary>
        /// 获取被选择的屏体区域
        /// </summary>
        /// <param name="sbSelectedAreaInfoList"></param>
        public void GetAllSBSelectedAreaInfo(out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList)
        {
            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            // The acquirer assigns the out list, so the caller gets the acquirer's list, not the
            // empty one created just above.
            uC_ScreenAreaAcquirer_screenArea.GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
        }

        /// <summary>
        /// 校验选择界面是否有效
        /// </summary>
        /// <param name="functionInterface"></param>
        /// <param name="error"></param>
        public bool CheckUIValid(FunctionInterface functionInterface, out string error)
        {
            // error is set to empty first so that every return path, including success, leaves the
            // out value assigned.
            error = "";
            // Validation depends on the global operation mode. Module mode and the single logic
            // screen read a flat list of scan board areas, pixel mode and the combined screen read
            // them grouped per screen (as UC_SelectOperatedArea.cs's copy checks Single and Comb).
            // Any other mode always fails and leaves error empty.
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.ModeByModule || CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
            {
                List<ScanBoardSelectedAreaInfo> selectList;
                GetSelectedArea(out selectList);

                // 选择区域为空，返回false
                if (selectList == null || selectList.Count == 0)
                {
                    // Each message is looked up in the language table first. The built-in text is
                    // used only when the lookup reports failure.
                    if (!CustomTransform.GetLanguageString("SelOperateArea", Frm_CorrectionConfig.HsLangTable, out error))
                    {
                        error = "请选择操作区域！";
                    }
                    return false;
                }

                // 没有选择屏区域，返回false
                if (selectList[0].SelectedRectInSB.Count == 0)
                {
                    if (!CustomTransform.GetLanguageString("SelOperateArea", Frm_CorrectionConfig.HsLangTable, out error))
                    {
                        error = "请选择操作区域！";
                    }
                    return false;
                }

                // 上传校正文件，不跨箱体选择校正系数，如果选择的区域大于数据库文件的大小，返回false
                if (functionInterface == FunctionInterface.UC_UploadCoef && CorrectionGlobal.AccessDbType == AccessDatabaseType.External)
                {
                    // With an external database the selection may be smaller than the database but
                    // never wider than ColumnCount or taller than RowCount. For example, with 64 x
                    // 32, a 64 x 16 selection passes and 65 x 16 fails.
                    Tuple<int, int> wAndHTuple = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectList);
                    int selectWidth = wAndHTuple.Item1;
                    int selectHeigh = wAndHTuple.Item2;

                    if (selectHeigh > CorrectionGlobal.RowCount || selectWidth > CorrectionGlobal.ColumnCount)
                    {
                        if (!CustomTransform.GetLanguageString("SelOperateAreaError", Frm_CorrectionConfig.HsLangTable, out error))
                        {
                            error = "选择区域大于箱体数据库的大小，请重新选择！";
                        }
                        return false;
                    }
                }
                else if (functionInterface == FunctionInterface.UC_UploadCoef && CorrectionGlobal.AccessDbType == AccessDatabaseType.Internal)
                {
                    // 非圈框上传，只判断第一个点
                    if (!CorrectionGlobal.IsRegionalUpload ||
                        CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineFix ||
                        CorrectionGlobal.CorrectionCoefType == CoefType2.BlueWhiteCorrection)
                    {
                        Tuple<Point, Point> selectStartAndEndTuple = CorrectionGlobal.GetSelectAreaStartAndEnd(selectList);
                        var firstPoint = selectStartAndEndTuple.Item1;
                        var secondPoint = selectStartAndEndTuple.Item2;

                        // Outside regional upload, and always for bright/dark line fix or
                        // blue-white correction, only the start and end corners of the selection
                        // are checked against the database grid. Each corner may sit anywhere up
                        // to ColumnCount and RowCount inclusive; the width and height of the span
                        // are not compared.
                        if (firstPoint.X > CorrectionGlobal.ColumnCount
                        || firstPoint.Y > CorrectionGlobal.RowCount
                        || secondPoint.X > CorrectionGlobal.ColumnCount
                        || secondPoint.Y > CorrectionGlobal.RowCount)
                        {
                            // The message is built in two parts, the coefficient-read failure
                            // followed by the invalid database parameter text. Each part falls
                            // back to its built-in string on its own when the language table has
                            // no entry for it.
                            if (!CustomTransform.GetLanguageString("GetCoefsError", Frm_CorrectionConfig.HsLangTable, out error))
                            {
                                error = "获取校正系数失败！";
                            }

                            string temp = "";
                            if (!CustomTransform.GetLanguageString("DB_INVALID_PARAS", Frm_CorrectionConfig.HsLangTable, out temp))
                            {
                                temp = "数据库错误:数据库参数无效!";
                            }
                            error += temp;
                            return false;
                        }
                    }
                    else
                    {
                        // Regional upload of other coefficient types needs the selection to match
                        // the database exactly. For example, with a database of 64 columns by 32
                        // rows, a selection of 64 x 32 passes, while 32 x 32 or 64 x 64 both fail.
                        Tuple<int, int> wAndHTuple = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectList);
                        int selectWidth = wAndHTuple.Item1;
                        int selectHeigh = wAndHTuple.Item2;

                        if (CorrectionGlobal.ColumnCount != selectWidth
                        || CorrectionGlobal.RowCount != selectHeigh)
                        {
                            if (!CustomTransform.GetLanguageString("RegionalUploadError", Frm_CorrectionConfig.HsLangTable, out error))
                            {
                                error = "选择区域宽高与数据库大小不一致，请重新选择！";
                            }
                            return false;
                        }
                    }
                }
                return true;
            }
            else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.ModeByPixel || CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
            {
                Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> selectList;
                GetSelectedArea(out selectList);

                // 选择区域为空，返回false
                if (selectList == null || selectList.Count == 0)
                {
                    if (!CustomTransform.GetLanguageString("SelOperateArea", Frm_CorrectionConfig.HsLangTable, out error))
                    {
                        error = "请选择操作区域！";
                    }
                    return false;
                }

                // 没有选择屏区域，返回false
                try
                {
                    if (selectList.Values.ElementAt(0)[0].SelectedRectInSB.Count == 0)
                    {
                        if (!CustomTransform.GetLanguageString("SelOperateArea", Frm_CorrectionConfig.HsLangTable, out error))
                        {
                            error = "请选择操作区域！";
                        }
                        return false;
                    }
                }
                catch
                {
                    if (!CustomTransform.GetLanguageString("SelOperateArea", Frm_CorrectionConfig.HsLangTable, out error))
                    {
                        error = "请选择正确操作区域！";
                    }
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 显示LED显示屏的选择界面
        /// </summary>
        /// <param name="isShow"></param>
        public void ShowLEDSelected(bool isShow)
        {
            // The screen select form is given the display info set through LEDDisplayInfo. Set
            // that property before showing the form.
            uC_ScreenAreaAcquirer_screenArea.ShowScreenSelectForm(isShow,this._ledDisplayInfo);
        }

        /// <summary>
        /// 释放LED屏幕的选择界面
        /// </summary>
#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.cs holds fuller
        public void DisposeLEDSelected()
        {
            uC_ScreenAreaAcquirer_screenArea.CloseFrmSelectOnScreen();
        }
#endif

        /// <summary>
        /// 获取校正时下的调整矩阵
        /// </summary>
        public void GetDestAdjustMatrix()
        {
            List<ScanBoardSelectedAreaInfo> selectList;
            GetSelectedArea(out selectList);

            // With no selection no read is started, and subscribers get a failed completion at
            // once. The event is raised in both cases, so listeners waiting for a result are never
            // left waiting.
            if (selectList == null || selectList.Count == 0)
            {
                OnCompletedAdjustMatrixEvent(this, new CompletedAdjustMatrixEventArgs(false, null, null));
            }
            else
            {
                // 获取校正系数
                ReadCoefsAverageMatrix(0, selectList, SyveTra.GigabitSystem.Common.CoefType.YAdjFactor);
            }
        }

        /// <summary>
        /// 完成读取屏体选择界面的调整矩阵
        /// </summary>
        /// <param name="areaID"></param>
        /// <param name="readRes"></param>
        /// <param name="readCoefAverMatrix"></param>
        protected override void OnCompleteReadAverageMatrix(int areaID, bool readRes, List<WriteCoefficientInfo> readCoefAverMatrix)
        {
            // The base handler runs before the event is raised, so its work is done before
            // subscribers see the result.
            base.OnCompleteReadAverageMatrix(areaID, readRes, readCoefAverMatrix);
            // 结果有效并将调整矩阵读取到界面
            if (readRes == false)
            {
                OnCompletedAdjustMatrixEvent(this, new CompletedAdjustMatrixEventArgs(false,null,null));
            }
            else
            {
                // The same read matrix is passed for both matrix arguments of the event. On
                // failure both are null.
                OnCompletedAdjustMatrixEvent(this, new CompletedAdjustMatrixEventArgs(true, readCoefAverMatrix, readCoefAverMatrix));                
            }
            
        }

        /// <summary>
        /// 推送语言页面
        /// </summary>
        /// <param name="hsTable"></param>
        /// <param name="hsProtocalTable"></param>
#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.cs holds fuller
        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            base.UpdateLanguage(hsTable, hsProtocalTable);
            this.uC_ScreenAreaAcquirer_screenArea.UpdateLanguage(hsTable,hsProtocalTable);
        }
#endif

        /// <summary>
        /// 释放按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void UC_SelectOperatedArea_KeyUp(object sender, KeyEventArgs e)
        {
            // Key events on this control are forwarded to the acquirer, so its keyboard handling
            // also works when this control has focus.
            uC_ScreenAreaAcquirer_screenArea.UC_ScreenAreaAcquirer_KeyUp(sender, e);
        }

        /// <summary>
        /// 按下按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.cs holds fuller
        public void UC_SelectOperatedArea_KeyDown(object sender, KeyEventArgs e)
        {
            uC_ScreenAreaAcquirer_screenArea.UC_ScreenAreaAcquirer_KeyDown(sender, e);
         }
#endif

        #region 组件代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Child controls are released through
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.seperatePanel_headText = new Nova.Control.Panel.SeperatePanel();
            this.uC_ScreenAreaAcquirer_screenArea = new SyveTra.GigabitSystem.UI.UC_ScreenAreaAcquirer();
            this.SuspendLayout();
            // 
            // seperatePanel_headText
            // 
            this.seperatePanel_headText.BackColor = System.Drawing.Color.AliceBlue;
            this.seperatePanel_headText.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_headText.Dock = System.Windows.Forms.DockStyle.Top;
            this.seperatePanel_headText.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_headText.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_headText.Location = new System.Drawing.Point(0, 0);
            this.seperatePanel_headText.Name = "seperatePanel_headText";
            this.seperatePanel_headText.SeperateLineHeight = 2;
            this.seperatePanel_headText.Size = new System.Drawing.Size(747, 19);
            this.seperatePanel_headText.TabIndex = 0;
            this.seperatePanel_headText.Text = "选择要操作的系数区域";
            // 
            // uC_ScreenAreaAcquirer_screenArea
            // 
            this.uC_ScreenAreaAcquirer_screenArea.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_ScreenAreaAcquirer_screenArea.CurrentScreenIndex = 0;
            this.uC_ScreenAreaAcquirer_screenArea.CurSelectType = SyveTra.GigabitSystem.UI.UC_ScreenAreaAcquirer.AreaSelectType.ScanBoard;
            this.uC_ScreenAreaAcquirer_screenArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_ScreenAreaAcquirer_screenArea.HWCardType = ((SyveTra.GigabitSystem.Common.NSCardType)(65535));
            this.uC_ScreenAreaAcquirer_screenArea.IsCtrlUse = true;
            this.uC_ScreenAreaAcquirer_screenArea.LEDDisplayInfoList = null;
            this.uC_ScreenAreaAcquirer_screenArea.Location = new System.Drawing.Point(0, 19);
            this.uC_ScreenAreaAcquirer_screenArea.Name = "uC_ScreenAreaAcquirer_screenArea";
            this.uC_ScreenAreaAcquirer_screenArea.SelectByPixelsEnable = true;
            this.uC_ScreenAreaAcquirer_screenArea.SelectedPixelHeight = 10;
            this.uC_ScreenAreaAcquirer_screenArea.SelectedPixelStartX = 0;
            this.uC_ScreenAreaAcquirer_screenArea.SelectedPixelStartY = 0;
            this.uC_ScreenAreaAcquirer_screenArea.SelectedPixelWidth = 10;
            this.uC_ScreenAreaAcquirer_screenArea.SelectedType = null;
            this.uC_ScreenAreaAcquirer_screenArea.Size = new System.Drawing.Size(747, 507);
            this.uC_ScreenAreaAcquirer_screenArea.TabIndex = 1;
            // 
            // UC_SelectOperatedArea
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_ScreenAreaAcquirer_screenArea);
            this.Controls.Add(this.seperatePanel_headText);
            this.Name = "UC_SelectOperatedArea";
            this.Size = new System.Drawing.Size(747, 526);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UC_SelectOperatedArea_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UC_SelectOperatedArea_KeyUp);
            this.ResumeLayout(false);

        }
        #endregion

        #region //控件变量
        /// <summary>
        /// 选择操作区域的用户控制
        /// </summary>
        private UC_ScreenAreaAcquirer uC_ScreenAreaAcquirer_screenArea;

        /// <summary>
        /// 选择屏区域的标题
        /// </summary>
        private Nova.Control.Panel.SeperatePanel seperatePanel_headText;
        #endregion

        #region 私有变量

        /// <summary>
        /// 设定屏选择类型
        /// </summary>
        public bool IsViewSelectType
        {
            // The setter only forwards to the acquirer. There is no getter because no value is
            // stored here.
            set
            {
                this.uC_ScreenAreaAcquirer_screenArea.IsViewSelectType = value;
            }
        }


        /// <summary>
        /// 获取LED显示屏幕信息
        /// </summary>
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get
            {
                return _ledDisplayInfo;
            }
            set
            {
                _ledDisplayInfo = value;

                // Setting null keeps the acquirer's previous display list. Only a non-null value
                // replaces it with a one-item list and resets the current screen index to 0.
                if (_ledDisplayInfo != null)
                {
                    List<ILEDDisplayInfo> List = new List<ILEDDisplayInfo>();
                    List.Add(_ledDisplayInfo);
                    this.uC_ScreenAreaAcquirer_screenArea.LEDDisplayInfoList = List;
                    this.uC_ScreenAreaAcquirer_screenArea.CurrentScreenIndex = 0;                                               
                }
            }
        }
#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.cs holds fuller
        ILEDDisplayInfo _ledDisplayInfo = null;
#endif



        /// <summary>
        /// 获取物理屏信息
        /// </summary>
        [Browsable(false)]
        public PhysicalDisplayInfo PhyDisplayInfo
        {
            get
            {
                return _phyDisplayInfo;
            }
            set
            {
                _phyDisplayInfo = value;

                // As with LEDDisplayInfo, null leaves the acquirer's physical display list
                // unchanged. A value is wrapped as the single screen at index 0.
                if (_phyDisplayInfo != null)
                {
                    List<PhysicalDisplayInfo> List = new List<PhysicalDisplayInfo>();
                    List.Add(_phyDisplayInfo);
                    this.uC_ScreenAreaAcquirer_screenArea.PhysicalDisplayInfoList = List;
                    this.uC_ScreenAreaAcquirer_screenArea.CurrentScreenIndex = 0;
                }
            }
        }
#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.cs holds fuller
        PhysicalDisplayInfo _phyDisplayInfo = null;



        /// <summary>
        /// 获取或设置标题文本
        /// </summary>
        public string HeadText
        {
            get { return this.seperatePanel_headText.Text; }
            set { this.seperatePanel_headText.Text = value; }
        }

        /// <summary>
        /// 判断当前是否整屏选择
        /// </summary>
        public bool IsFullScreenSelected
        {
            get { return this.uC_ScreenAreaAcquirer_screenArea.IsFullScreenSelected; }
        }
#endif

        /// <summary>
        /// 设置或返回硬件卡类型
        /// </summary>
        [Browsable(false)]
        public NSCardType NsCardType
        {
            get
            {
                return this._nsCardTpye;
            }
            set
            {
                this._nsCardTpye = value;
                // The value is kept in the field as well, so the getter returns the last value set
                // even when the acquirer is not yet created.
                if (this.uC_ScreenAreaAcquirer_screenArea!=null)
                {
                    this.uC_ScreenAreaAcquirer_screenArea.HWCardType = this._nsCardTpye;
                }
                                
            }
        }
        /// <summary>
        /// The starting value matches the HWCardType given to the acquirer in InitializeComponent,
        /// so the getter and the child agree before any set.
        /// </summary>
#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.cs holds fuller
        SyveTra.GigabitSystem.Common.NSCardType _nsCardTpye = (SyveTra.GigabitSystem.Common.NSCardType)(65535);
#endif


        /// <summary>
        /// 获取或设置是否可以通过像素选择
        /// </summary>
        [Browsable(false)]
        public bool SelectByPixelsEnable
        {
            get
            {
                return this.uC_ScreenAreaAcquirer_screenArea.SelectByPixelsEnable;
            }
            set
            {
                this.uC_ScreenAreaAcquirer_screenArea.SelectByPixelsEnable = value;
            }
        }
        #endregion
    }
}
