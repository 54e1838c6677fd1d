using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Windows.Forms;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 从硬件读取系数控件
    /// </summary>
    public partial class UC_CoefFromHW : UC_CorrectionBase
    {
#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.ReadCoefs.cs holds fuller
        public SyveTra.GigabitSystem.Common.ILEDDisplayInfo LEDDisplayInfo
        {
            get
            {
                return _ledDisplayInfo;
            }
            set
            {
                _ledDisplayInfo = value;
                if (_ledDisplayInfo != null)
                {
                    // A null display leaves the acquirer's display list as it was.
                    List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo> ledDisplayInfoList = new List<ILEDDisplayInfo>();
                    ledDisplayInfoList.Add(_ledDisplayInfo);
                    this.uC_ScreenAreaAcquirer_screenInfo.LEDDisplayInfoList = ledDisplayInfoList;
                    // Only one display is ever given to the acquirer, so its index is always 0.
                    this.uC_ScreenAreaAcquirer_screenInfo.CurrentScreenIndex = 0;//默认为0
                }
            }
        }
#endif

        /// <summary>
        /// 当前屏的硬件类型【给topology测试时候用】
        /// </summary>
        [Browsable(false)]
        public NSCardType NsCardType
        {
            get
            {
                return _nsCardType;
            }
            set
            {
                _nsCardType = value;
                if (uC_ScreenAreaAcquirer_screenInfo != null)
                {
                    uC_ScreenAreaAcquirer_screenInfo.HWCardType = _nsCardType;
                }
            }
        }

        /// <summary>
        /// 完成读取系数事件
        /// </summary>
        public event CompletedCoefsEventHandler CompletedGetCoefsEvent;
#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.ReadCoefs.cs holds fuller
        private void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            if (CompletedGetCoefsEvent != null)
            {
                CompletedGetCoefsEvent(sender, e);
            }
        }
#endif

        #region 成员变量
        /// <summary>
        /// 选择屏信息
        /// </summary>
        private SyveTra.GigabitSystem.Common.ILEDDisplayInfo _ledDisplayInfo = null;

        /// <summary>
        /// 当前屏的硬件类型【给topology测试时候用】
        /// </summary>
        private NSCardType _nsCardType = NSCardType.Unknown;

        /// <summary>
        /// 选择的框选区域信息(根据动态,如果动态增加或删除后,要重新赋值)
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _selectAreaInfoList = null;

        private int _curSelectedArea = 0;

        /// <summary>
        /// 选择区域的个数
        /// </summary>
        private int _selectedAreaCount = 0;

        /// <summary>
        /// 单区域待机读取动态系数的次数控制（防止出现单区域分层时候被重复读取系数导致的卡死现象）
        /// </summary>
        private int _readOrderByDyanmic = 0;
        #endregion

        public UC_CoefFromHW()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 从硬件读取系数，包括关灯表、亮度表、色品表和bin表
        /// </summary>
        /// <param name="coefType">读取的系数类型</param>
        /// <param name="IsRednCoefs">是否读取系数</param>
        public void GetCoefs(CoefType coefType, bool IsRednCoefs, UC_CoefToDB uC_CoefToDB = null)
        {
            // Cleared on every new request, so area-by-area chaining never carries over from an
            // earlier read.
            _isMultiLayerCommonFirst = false;

            // With no stored list, every selected area is read in one request. Otherwise only the
            // area at _curSelectedArea is read, and later areas follow from
            // OnReadCoefsScanBoardCompleted.
            if (_selectAreaInfoList == null || _selectAreaInfoList.Count == 0)
            {
                List<ScanBoardSelectedAreaInfo> selectAreaInfoList = null;
                uC_ScreenAreaAcquirer_screenInfo.GetAllSBSelectedAreaInfo(out selectAreaInfoList);

                if (selectAreaInfoList == null || selectAreaInfoList.Count == 0)
                {
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));
                }
                else
                {
                    foreach (var scanBoard in selectAreaInfoList)
                    {
                        // One board with no selected rectangle fails the whole read with
                        // NOSELECTRECT, and nothing is sent.
                        if (scanBoard.SelectedRectInSB.Count < 1)
                        {
                            OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));
                            return;
                        }
                    }

                    GetSelectedHWCoefs(coefType, selectAreaInfoList, IsRednCoefs, uC_CoefToDB);
                }
            }
            else
            {
                // An index past the end of the stored list counts as no selection, not as a
                // finished run.
                if (_selectAreaInfoList.Count > 0 && _curSelectedArea < _selectAreaInfoList.Count)
                {
                    foreach (var scanBoard in _selectAreaInfoList)
                    {
                        if (scanBoard.SelectedRectInSB.Count < 1)
                        {
                            OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));
                            return;
                        }
                    }

                    List<ScanBoardSelectedAreaInfo> selectedAreaInfo = new List<ScanBoardSelectedAreaInfo>();
                    selectedAreaInfo.Add(_selectAreaInfoList[_curSelectedArea]);
                    GetSelectedHWCoefs(coefType, selectedAreaInfo, IsRednCoefs, uC_CoefToDB);
                }
                else
                {
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));
                }
            }
        }


        //修正：只有在选中的区域读取或修正系数完成后，再读取/修正下个区域
        private void GetNextSelectedHWCoefs()
        {
            if (_selectAreaInfoList.Count > 0 && _curSelectedArea < _selectAreaInfoList.Count)
            {
                List<ScanBoardSelectedAreaInfo> selectedAreaInfo = new List<ScanBoardSelectedAreaInfo>();
                selectedAreaInfo.Add(_selectAreaInfoList[_curSelectedArea]);
                // Reads go straight to ReadScannerRectCoef here, so no progress text is set. A
                // failed send warns, reports an error and ends the run.
                if (!this.ReadScannerRectCoef(selectedAreaInfo))
                {
                    _curSelectedArea = 0;
                    _selectAreaInfoList = null;
                    string strMsg = Frm_CorrectionConfig.GetLanguageInfo("ReadCoefFail");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.HW_READCOEFSERROR, null, null));
                }
            }
            else
            {
                // After the last area, reset the index and drop the list, so the next GetCoefs
                // reads the current selection from the acquirer again.
                _curSelectedArea = 0;
                _selectAreaInfoList = null;
            }
        }

        //获取选中区域信息
#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.ReadCoefs.cs holds fuller
        public List<ScanBoardSelectedAreaInfo> GetSelectAreaInfoList()
        {
            List<ScanBoardSelectedAreaInfo>  selectAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
           
                uC_ScreenAreaAcquirer_screenInfo.GetAllSBSelectedAreaInfo(out selectAreaInfoList);

                if (selectAreaInfoList.Count != 0)
                {
                    // Areas with sender index 255 are dropped before counting, so
                    // _selectedAreaCount matches the returned list.
                    selectAreaInfoList.RemoveAll(s => s.ScanBoardInfo.SenderIndex == 255);
                }

            _selectedAreaCount = selectAreaInfoList.Count;
           
            return selectAreaInfoList;
            
        }
#endif
        public void SetSelectAreaInfoList(List<ScanBoardSelectedAreaInfo> selectAreaInfoList)
        {
            // Copies into a new list so that later changes to the caller's list do not move the
            // read order. Every new list starts again at area 0.
            _curSelectedArea = 0;
            _selectAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            for (int i = 0; i < selectAreaInfoList.Count; i++)
            {
                _selectAreaInfoList.Add(selectAreaInfoList[i]);
            }
            
        }
        /// <summary>
        /// 检查是否有框选区域
        /// </summary>
        /// <param name="error">检查结果，如果有问题，那么为相应的错误信息；否则，返回空字符串。</param>
        /// <returns>true, 有框选区域；false, 框选区域为空</returns>
        public bool CheckUIValid(out string error)
        {
            error = "";
            List<ScanBoardSelectedAreaInfo> selectAreaInfoList = null;

            uC_ScreenAreaAcquirer_screenInfo.GetAllSBSelectedAreaInfo(out selectAreaInfoList);
            if (selectAreaInfoList == null || selectAreaInfoList.Count == 0)
            {
                // Built-in text is used when the language table has no entry. The message is
                // logged either way.
                if (!CustomTransform.GetLanguageString("SelAreaIsNull", SyveTra.GigabitSystem.UI.Frm_CorrectionConfig.HsLangTable, out error))
                {
                    error = "选择的区域为空！";
                }
                SystemLogCtrl.Info(this.ToString() + error);
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 如果是全屏模式,强制使用单个点
        /// </summary>
        /// <param name="enable"></param>
        public void EnableFullScreenPixelMode(bool enable)
        {
            uC_ScreenAreaAcquirer_screenInfo.EnableFullScreenPixelMode(enable);
        }

        /// <summary>
        /// 根据屏操作模式，设置框选的模式
        /// </summary>
        public void SetScreenOperationMode()
        {
            uC_ScreenAreaAcquirer_screenInfo.SetScreenOperationMode(CorrectionGlobal.ScreenOperationMode);
        }

        /// <summary>
        /// 允许屏拓扑复用
        /// </summary>
        /// <param name="enable"></param>
        public void EnableTopolopyMultiple(bool enable)
        {
            uC_ScreenAreaAcquirer_screenInfo.EnableTopolopyMultiple(enable);
        }

        /// <summary>
        /// 入口用，仅模组修正用
        /// </summary>
        /// <param name="enable"></param>
        public void EnableScanBdPixelMode(bool enable)
        {
            uC_ScreenAreaAcquirer_screenInfo.EnableModPixelMode(enable);
        }

        /// <summary>
        /// 显示或隐藏选取屏的窗口
        /// </summary>
        /// <param name="isShow">是否显示标记</param>
        public void ShowLEDSelected(bool isShow)
        {
            uC_ScreenAreaAcquirer_screenInfo.ShowScreenSelectForm(isShow, _ledDisplayInfo);
        }

        /// <summary>
        /// 释放框选框资源
        /// </summary>
        public void DisposeLEDSelected()
        {
            uC_ScreenAreaAcquirer_screenInfo.CloseFrmSelectOnScreen();
        }

        /// <summary>
        /// 读取系数完成时发生
        /// </summary>
        /// <param name="readRes">是否读取成功</param>
#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.ReadCoefs.cs holds fuller
        protected override void OnCompleteReadCoefs(bool readRes, List<WriteCoefficientInfo> readCoefInfo)
        {
            // A failed read reports HW_READCOEFSERROR with no data. Only success passes
            // readCoefInfo to the host.
            if (!readRes)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.HW_READCOEFSERROR, null, null));
                return;
            }
            OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.SUCCEED, readCoefInfo, null));
        }
#endif

        public override void UpdateLanguage(System.Collections.Hashtable hsTable, System.Collections.Hashtable hsProtocalTable)
        {
            base.UpdateLanguage(hsTable, hsProtocalTable);
            uC_ScreenAreaAcquirer_screenInfo.UpdateLanguage(hsTable,hsProtocalTable);
        }


        /// <summary>
        /// 从硬件读取系数
        /// </summary>
        /// <param name="coefType">系数类型</param>
        /// <param name="selectAreaInfoList">选择的区域信息</param>
        /// <param name="IsRednCoefs">是否读取系数</param>
        private void GetSelectedHWCoefs(CoefType coefType, List<ScanBoardSelectedAreaInfo> selectAreaInfoList, 
            bool IsRednCoefs, UC_CoefToDB uC_CoefToDB = null)
        {
            string strMsg = string.Empty;
            bool res = false;
            CoefType = coefType;
            // Dynamic-layer preparation runs only for bin coefficients, with a UC_CoefToDB given,
            // and only while _readOrderByDyanmic is 0. Shown code only ever increments the
            // counter, so later calls skip this step.
            if (uC_CoefToDB != null && uC_CoefToDB.IsDynamicLayer && coefType == SyveTra.GigabitSystem.Common.CoefType.DynamicData && !(this._readOrderByDyanmic>0))
            {
                res = uC_CoefToDB.SetDynamicAndMultiReadyBefore();
                // If preparation is refused, warn and stop before any read command is sent,
                // leaving the counter unchanged.
                if (!res)
                {
                    strMsg = Frm_CorrectionConfig.GetLanguageInfo("SelfAdaptionBusy");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                this._readOrderByDyanmic += 1;
            }           
            // False means the read could not be started. Results arrive through
            // OnCompleteReadCoefs and the progress overrides.
            res = this.ReadScannerRectCoef(selectAreaInfoList);
            if (!res)
            {
                strMsg = Frm_CorrectionConfig.GetLanguageInfo("ReadCoefFail");//读取命令无法发送，方法异常的
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            else
            {
                // Progress text is set only when IsRednCoefs is true. A failed start always shows
                // a warning.
                if (IsRednCoefs)
                {
                    strMsg = Frm_CorrectionConfig.GetLanguageInfo("ReadingCof");
                    // Falls back to built-in text when the translation is empty.
                    if (strMsg == string.Empty)
                    {
                        strMsg = "正在读取校正系数，请稍后...";
                    }
                    this.SetProcCtrlText(strMsg, false);
                }
            }
        }

        /// <summary>
        /// 读取数据的回执百分比
        /// </summary>
        /// <param name="sender">来源</param>
        /// <param name="percent">百分比</param>
        protected override void OnReadCoefsPercentChanged(object sender, int percent)
        {
            base.OnReadCoefsPercentChanged(sender, percent);
            string strMsg = Frm_CorrectionConfig.GetLanguageInfo("ReadingCof");
            if (strMsg == string.Empty)
            {
                strMsg = "正在读取校正系数，请稍后...";
            }
            // Without a stored list the hardware percent is shown unscaled.
            if (_selectAreaInfoList != null && _selectAreaInfoList.Count > 0)
            {
                // _selectedAreaCount is set only by GetSelectAreaInfoList, so progress stays in
                // step only if SetSelectAreaInfoList gets that method's list or part of it.
                float percentAdjust = (_selectedAreaCount - _selectAreaInfoList.Count) / (float)_selectedAreaCount;
                
                // Maps one area's percent onto the whole run, where percentAdjust is the share of
                // _selectedAreaCount no longer in the list. With 4 areas, adjust 0, area index 1
                // and percent 50, this is 50/4 + 100*1/4 = 37.5, truncated to 37.
                int currentPercent = (int)(  (percent * (1 - percentAdjust )/ this._selectAreaInfoList.Count)   + (100*( (1 - percentAdjust)*_curSelectedArea/this._selectAreaInfoList.Count +percentAdjust    ))  );
                strMsg = strMsg + "(" + currentPercent.ToString() + "%)";
            }
            else
            {
                strMsg = strMsg + "(" + percent.ToString() + "%)";
            }
            this.ResetProcCtrlText(strMsg, false);
        }

        /// <summary>
        /// 读取数据完成
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="isCompleted">是否读取完成</param>
        protected override void OnReadCoefsScanBoardCompleted(object sender, bool isCompleted)
        {
            // The next area is read only while _isMultiLayerCommonFirst is true. GetCoefs clears
            // it first, so this chain goes on only once the flag is set again before a board
            // completes.
            if(!this._isMultiLayerCommonFirst)
            {
                return;
            }
            if (isCompleted)
            {
                if (_selectAreaInfoList != null && _selectAreaInfoList.Count > 0)
                {
                    // Advance before reading, so GetNextSelectedHWCoefs picks the following area
                    // and stops after the last one.
                    this._curSelectedArea++;
                    this.GetNextSelectedHWCoefs();
                }
            }            
        }


#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.ReadCoefs.cs holds fuller
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endif

        #region - 窗体设计器生成的代码 -

        private System.ComponentModel.IContainer components = null;//声明设计控件容器

        /// <summary> 
        /// 初始化组件
        /// </summary>
#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.ReadCoefs.cs holds fuller
        private void InitializeComponent()
        {
            this.uC_ScreenAreaAcquirer_screenInfo = new UC_ScreenAreaAcquirer();
            this.SuspendLayout();
            // 
            // uC_ScreenAreaAcquirer_screenInfo
            // 
            this.uC_ScreenAreaAcquirer_screenInfo.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_ScreenAreaAcquirer_screenInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_ScreenAreaAcquirer_screenInfo.LEDDisplayInfoList = null;
            this.uC_ScreenAreaAcquirer_screenInfo.Location = new System.Drawing.Point(0, 0);
            this.uC_ScreenAreaAcquirer_screenInfo.Name = "uC_ScreenAreaAcquirer_screenInfo";
            this.uC_ScreenAreaAcquirer_screenInfo.Size = new System.Drawing.Size(669, 479);
            this.uC_ScreenAreaAcquirer_screenInfo.TabIndex = 0;
            // 
            // UC_CoefFromHW
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_ScreenAreaAcquirer_screenInfo);
            this.Name = "UC_CoefFromHW";
            this.Size = new System.Drawing.Size(669, 479);
            this.ResumeLayout(false);
        }
#endif

        private UC_ScreenAreaAcquirer uC_ScreenAreaAcquirer_screenInfo;//声明设计控件

        #endregion
    }
}
