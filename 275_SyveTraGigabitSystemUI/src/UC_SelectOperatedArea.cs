using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Nova.Lct.Framework.Common;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_SelectOperatedArea : UC_CorrectionBase
    {
        #region 成员

        private ILEDDisplayInfo _ledDisplayInfo = null;
        private PhysicalDisplayInfo _phyDisplayInfo = null;

        private NSCardType _nsCardTpye = NSCardType.Unknown;

        #endregion

        #region 构造函数和析构函数

        /// <summary>
        /// 构造函数
        /// </summary>
#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.AdjustMatrix.cs holds fuller
        public UC_SelectOperatedArea()
        {
            InitializeComponent();
        }
#endif

        #endregion

        #region 属性

        /// <summary>
        /// Write-only; the value lives only in the acquirer.
        /// </summary>
#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.AdjustMatrix.cs holds fuller
        public bool IsViewSelectType
        {
            set { uC_ScreenAreaAcquirer_screenArea.IsViewSelectType = value; }
        }

        /// <summary>
        /// LED单元显示层信息
        /// </summary>
        [Browsable(false)]
        public SyveTra.GigabitSystem.Common.ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                _ledDisplayInfo = value;
                if (_ledDisplayInfo != null)
                {
                    // The picker takes a list, so the single display is wrapped in a one-element
                    // list and index 0 is its only valid screen. Assigning null keeps the field
                    // null but leaves the acquirer's previous list in place.
                    List<ILEDDisplayInfo> tmpList = new List<ILEDDisplayInfo>();
                    tmpList.Add(_ledDisplayInfo);
                    this.uC_ScreenAreaAcquirer_screenArea.LEDDisplayInfoList = tmpList;
                    uC_ScreenAreaAcquirer_screenArea.CurrentScreenIndex = 0;

                }
            }
        }


        /// <summary>
        /// 物理显示层信息
        /// </summary>
        [Browsable(false)]
        public SyveTra.GigabitSystem.Common.PhysicalDisplayInfo PhyDisplayInfo
        {
            get { return _phyDisplayInfo; }
            set
            {
                _phyDisplayInfo = value;
                if (_phyDisplayInfo != null)
                {
                    // Same one-element wrapping as LEDDisplayInfo. A null value does not clear the
                    // acquirer's list.
                    List<PhysicalDisplayInfo> tmpList = new List<PhysicalDisplayInfo>();
                    tmpList.Add(_phyDisplayInfo);
                    this.uC_ScreenAreaAcquirer_screenArea.PhysicalDisplayInfoList = tmpList;
                    uC_ScreenAreaAcquirer_screenArea.CurrentScreenIndex = 0;
                }
            }
        }
#endif


        public string HeadText
        {
            get { return seperatePanel_headText.Text; }
            set { seperatePanel_headText.Text = value; }
        }

        /// <summary>
        /// 是否整屏被选中？
        /// </summary>
        public bool IsFullScreenSelected
        {
            get { return uC_ScreenAreaAcquirer_screenArea.IsFullScreenSelected; }
        }

        /// <summary>
        /// 发送卡类型
        /// </summary>
#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.AdjustMatrix.cs holds fuller
        [Browsable(false)]
        public NSCardType NsCardType
        {
            get { return _nsCardTpye; }
            set
            {
                _nsCardTpye = value;
                // The card type is stored even when the acquirer is null, and is passed on only
                // when the acquirer exists.
                if (null != uC_ScreenAreaAcquirer_screenArea)
                {
                    uC_ScreenAreaAcquirer_screenArea.HWCardType = _nsCardTpye;
                }
            }
        }

        [Browsable(false)]
        public bool SelectByPixelsEnable
        {
            get { return this.uC_ScreenAreaAcquirer_screenArea.SelectByPixelsEnable; }
            set { this.uC_ScreenAreaAcquirer_screenArea.SelectByPixelsEnable = value; }
        }
#endif

        #endregion

        #region 事件

        public event CompletedAdjustMatrixEventHandler CompletedGetAdjustMatrixEvent;

#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.AdjustMatrix.cs holds fuller
        private void OnCompletedAdjustMatrixEvent(object sender, CompletedAdjustMatrixEventArgs e)
        {
            if (CompletedGetAdjustMatrixEvent != null)
            {
                CompletedGetAdjustMatrixEvent(sender, e);
            }
        }
#endif

        #endregion

        #region 方法

        /// <summary>
        /// 设置操作模式
        /// </summary>
#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.AdjustMatrix.cs holds fuller
        public void SetScreenOperationMode()
        {
            uC_ScreenAreaAcquirer_screenArea.SetScreenOperationMode(CorrectionGlobal.ScreenOperationMode);
        }
#endif

        public void ModuleUISetting(bool isEnable)
        {
            uC_ScreenAreaAcquirer_screenArea.ModuleUISetting(isEnable);
        }

        public void SetModuleValue(int w, int h)
        {
            uC_ScreenAreaAcquirer_screenArea.SetModuleValue(w, h);
        }

        public void SetPixelSize(int w, int h)
        {
            uC_ScreenAreaAcquirer_screenArea.SetPixelSize(w, h);
        }

        public void PixelModelUISetting(bool isEnable)
        {
            uC_ScreenAreaAcquirer_screenArea.PixelModelUISetting(isEnable);
        }

        public void EnableFullScreenPixelMode(bool enable)
        {
            uC_ScreenAreaAcquirer_screenArea.EnableFullScreenPixelMode(enable);
        }

        public void EnableTopolopyMultiple(bool enable)
        {
            uC_ScreenAreaAcquirer_screenArea.EnableTopolopyMultiple(enable);
        }

        public void EnableFullScreenMode(bool enable)
        {
            uC_ScreenAreaAcquirer_screenArea.EnableFullScreenMode(enable);
        }

        public void EnableScreenPixelMode(bool enable)
        {
            uC_ScreenAreaAcquirer_screenArea.EnableScreenPixelMode(enable);
        }

        public void EnableModPixelMode(bool enable)
        {
            uC_ScreenAreaAcquirer_screenArea.EnableModPixelMode(enable);
        }

        public void EnableScanBdPixel(bool enable)
        {
            uC_ScreenAreaAcquirer_screenArea.EnableScanBdPixel(enable);
        }

        public void SetModuleSelectModelChangeFunc(Action<UC_ScreenAreaAcquirer.AreaSelectType> action)
        {
            // Removing the delegate before adding it keeps repeated calls from subscribing the
            // same handler twice.
            this.uC_ScreenAreaAcquirer_screenArea.ActionModuleSelectModelChange -= action;
            this.uC_ScreenAreaAcquirer_screenArea.ActionModuleSelectModelChange += action;
        }

        public void EnableMultMod(bool enable)
        {
            uC_ScreenAreaAcquirer_screenArea.EnableMultMod(enable);
        }

        public void GetSelectedArea(out List<ScanBoardSelectedAreaInfo> selectedList)
        {
            // The upload's worker asks for the selection; it is read on the UI thread, as the
            // layout's copies of the selected cells build their fonts.
            if (this.InvokeRequired)
            {
                List<ScanBoardSelectedAreaInfo> read = null;
                this.Invoke(new Action(() => GetSelectedArea(out read)));
                selectedList = read;
                return;
            }
            this.uC_ScreenAreaAcquirer_screenArea.GetAllSBSelectedAreaInfo(out selectedList);
        }

        public AreaSelectType GetCurrentSelectType()
        {
            // The acquirer's enum is converted to this AreaSelectType by member name, so both
            // enums must keep matching member names.
            return CommonHelper.GetEnum<AreaSelectType>(uC_ScreenAreaAcquirer_screenArea.GetCurrentSelectType().ToString());
        }

        public void GetSelectedArea(out Dictionary<LctCommon.LedScreenInfo, List<ScanBoardSelectedAreaInfo>> selectedDic)
        {
            if (this.InvokeRequired)
            {
                Dictionary<LctCommon.LedScreenInfo, List<ScanBoardSelectedAreaInfo>> read = null;
                this.Invoke(new Action(() => GetSelectedArea(out read)));
                selectedDic = read;
                return;
            }
            this.uC_ScreenAreaAcquirer_screenArea.GetAllSBSelectedAreaInfo(out selectedDic);
        }

#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.AdjustMatrix.cs holds fuller
        public void GetAllSBSelectedAreaInfo(out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList)
        {
            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();

            this.uC_ScreenAreaAcquirer_screenArea.GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
        }
        /// <summary>
        /// 校验界面数据
        /// </summary>
        /// <param name="functionInterface"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool CheckUIValid(FunctionInterface functionInterface, out string error)
        {
            // Error is empty on every successful return.
            error = "";

            // Module coefficients in topology selection are accepted only once the acquirer is in
            // module pixel mode, which the tip says is reached by double-clicking a cabinet.
            if (CorrectionGlobal.IsModuleCoefUpload && GetCurrentSelectType() == AreaSelectType.Topology)
            {
                DisplayMode curDisplayMode = this.uC_ScreenAreaAcquirer_screenArea.GetCurDisplayMode();
                if (curDisplayMode != DisplayMode.ModulePixelModel)
                {
                    error = GetLanguageTips("PleaseDoubleClickCabint", "请双击箱体，选择要上传的模组区域！"); ;
                    return false;
                }
            }

            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
            {
                List<ScanBoardSelectedAreaInfo> selectedList;
                GetSelectedArea(out selectedList);
                if (selectedList == null || selectedList.Count == 0)
                {
                    error = GetLanguageTips("SelOperateArea", "请选择操作区域！");
                    return false;
                }
                // Only the first scan board entry is checked for a selected rectangle; later
                // entries may be empty and still pass.
                if (selectedList[0].SelectedRectInSB.Count == 0)
                {
                    error = GetLanguageTips("SelOperateArea", "请选择操作区域！");
                    return false;
                }

                //差分上传导入优化
                if (functionInterface == FunctionInterface.UC_UploadCoef && CorrectionGlobal.AccessDbType == AccessDatabaseType.ServerAccess)
                {
                    Tuple<int, int> wHtuple = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectedList);

                    int selAreaWidth = wHtuple.Item1;
                    int selAreaHeight = wHtuple.Item2;

                    // A server-side database may be larger than the selection, but not smaller:
                    // height is limited by RowCount and width by ColumnCount.
                    if (selAreaHeight > CorrectionGlobal.RowCount || selAreaWidth > CorrectionGlobal.ColumnCount)
                    {
                        string tip = CorrectionGlobal.IsModuleCoefUpload ? "SelModuleOperateAreaError" : "SelOperateAreaError";
                        error = GetLanguageTips(tip, "选择区域大于箱体数据库的大小，请重新选择！");
                        return false;
                    }//end if

                }//不进行差分上传时取系数矩阵 校验选择框范围
                else if (functionInterface == FunctionInterface.UC_UploadCoef && CorrectionGlobal.AccessDbType == AccessDatabaseType.AccessDb)
                {
                    //亮暗线
                    if (!CorrectionGlobal.IsRegionalUpload || CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineFix || CorrectionGlobal.CorrectionCoefType == CoefType2.BlueWhiteCorrection)
                    {
                        Tuple<Point, Point> tuple = CorrectionGlobal.GetSelectAreaStartAndEnd(selectedList);
                        Point start = tuple.Item1;
                        Point end = tuple.Item2;
                        // The comparison is strict, so a start or end coordinate equal to
                        // ColumnCount or RowCount still passes.
                        if (start.X > CorrectionGlobal.ColumnCount || start.Y > CorrectionGlobal.RowCount || end.X > CorrectionGlobal.ColumnCount || end.Y > CorrectionGlobal.RowCount)
                        {
                            error = GetLanguageTips("GetCoefsError", "获取校正系数失败！");
                            error += GetLanguageTips("DB_INVALID_PARAS", "数据库错误:数据库参数无效！");
                            return false;
                        }
                    }
                    else//对应上传方式
                    {
                        Tuple<int, int> whTuple = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectedList);

                        int width = whTuple.Item1, height = whTuple.Item2;
                        // Regional upload needs an exact match. For example, a 64×32 selection
                        // passes only when ColumnCount is 64 and RowCount is 32.
                        if (CorrectionGlobal.ColumnCount != width || CorrectionGlobal.RowCount != height)
                        {
                            error = GetLanguageTips("RegionalUploadError", "选择区域宽高与数据库大小不一致，请重新选择！");
                            return false;
                        }
                    }

                }
                // Function interfaces other than coefficient upload need only a non-empty
                // selection in single-screen mode.
                return true;
            }
            else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
            {
                Dictionary<LctCommon.LedScreenInfo, List<ScanBoardSelectedAreaInfo>> selectedDic;
                GetSelectedArea(out selectedDic);
                if (selectedDic == null || selectedDic.Count == 0)
                {
                    error = GetLanguageTips("SelOperateArea", "请选择操作区域！");
                    return false;
                }

                try
                {
                    // The dictionary's first entry and its first list item are the only ones
                    // checked. An empty first list throws here, and the catch turns that into the
                    // same "select an area" error after logging.
                    if (selectedDic.Values.ElementAt(0)[0].SelectedRectInSB.Count == 0)
                    {
                        error = GetLanguageTips("SelOperateArea", "请选择操作区域！");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.Message);
                    error = GetLanguageTips("SelOperateArea", "请选择操作区域！");
                    return false;
                }

                return true;
            }
            else
            {
                // An unknown operation mode fails with error left as an empty string, so callers
                // must not treat an empty error as success.
                return false;
            }

        }
#endif

        /// <summary>
        /// A key missing from the shared language table falls back to the built-in default text.
        /// </summary>
        private string GetLanguageTips(string key, string defualVal)
        {
            string val;
            if (!CustomTransform.GetLanguageString(key, Frm_CorrectionConfig.HsLangTable, out val))
            {
                val = defualVal;
            }

            return val;
        }

#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.AdjustMatrix.cs holds fuller
        public void ShowLEDSelected(bool isShow)
        {
            // Passes the stored display info, which is null until LEDDisplayInfo has been set.
            uC_ScreenAreaAcquirer_screenArea.ShowScreenSelectForm(isShow, _ledDisplayInfo);
        }
#endif

        public void DisposeLEDSelected()
        {
            uC_ScreenAreaAcquirer_screenArea.CloseFrmSelectOnScreen();
        }

        /// <summary>
        /// 重载父类方法
        /// </summary>
        /// <param name="areaID"></param>
        /// <param name="readRes"></param>
        /// <param name="readCoefAverMatrix"></param>
#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.AdjustMatrix.cs holds fuller
        protected override void OnCompleteReadAverageMatrix(int areaID, bool readRes, List<WriteCoefficientInfo> readCoefAverMatrix)
        {
            // The base handler runs before subscribers are told. On failure both matrices are
            // null; on success the same list is passed as both arguments.
            base.OnCompleteReadAverageMatrix(areaID, readRes, readCoefAverMatrix);
            if (!readRes)
            {
                OnCompletedAdjustMatrixEvent(this, new CompletedAdjustMatrixEventArgs(false, null, null));
            }
            else
                OnCompletedAdjustMatrixEvent(this, new CompletedAdjustMatrixEventArgs(true, readCoefAverMatrix, readCoefAverMatrix));
        }
#endif

        #endregion

        #region 设置语言

        /// <summary>
        /// 设置语言
        /// </summary>
        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            base.UpdateLanguage(hsTable, hsProtocalTable);
            // The base language update runs first, then the embedded acquirer is updated so its
            // texts follow the same tables.
            this.uC_ScreenAreaAcquirer_screenArea.UpdateLanguage(hsTable, hsProtocalTable);
        }
        #endregion

        #region 事件

        /// <summary>
        /// Key events wired in the designer are forwarded so the acquirer sees keys pressed while
        /// this control has focus.
        /// </summary>
#if UC_SELECTOPERATEDAREA_COPY // repeats members that UC_SelectOperatedArea.AdjustMatrix.cs holds fuller
        public void UC_SelectOperatedArea_KeyUp(object sender, KeyEventArgs e)
        {
            this.uC_ScreenAreaAcquirer_screenArea.UC_ScreenAreaAcquirer_KeyUp(sender, e);
        }
#endif

        public void UC_SelectOperatedArea_KeyDown(object sender, KeyEventArgs e)
        {
            this.uC_ScreenAreaAcquirer_screenArea.UC_ScreenAreaAcquirer_KeyDown(sender, e);
        }
        #endregion


    }
}
