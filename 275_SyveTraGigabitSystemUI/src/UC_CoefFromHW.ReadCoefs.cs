using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Drawing;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 参数从硬件接口
    /// </summary>
    public partial class UC_CoefFromHW : UC_CorrectionBase
    {
#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.cs holds fuller
        ILEDDisplayInfo _ledDisplayInfo = null;
        /// <summary>
        /// 读取成功后的回调函数，调用者订阅此事件，以便获得读取的控制器系数值
        /// </summary>
        public event CompletedCoefsEventHandler CompletedGetCoefsEvent;
#endif

        /// <summary>
        /// 获得或者设置要从该显示屏读取系数值
        /// </summary>
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get
            {
                return _ledDisplayInfo;
            }
            set
            {
                _ledDisplayInfo = value;
                // A null value is stored but leaves the area selector showing its previous
                // display.
                if (_ledDisplayInfo != null)
                {
                    // The selector takes a list, so the single display is wrapped and index 0
                    // selects it.
                    List<ILEDDisplayInfo> infoList = new List<ILEDDisplayInfo>();
                    infoList.Add(_ledDisplayInfo);
                    uC_ScreenAreaAcquirer_screenInfo.LEDDisplayInfoList = infoList;
                    uC_ScreenAreaAcquirer_screenInfo.CurrentScreenIndex = 0;
                }
            }
        }

#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.cs holds fuller
        NSCardType _nsCardType = NSCardType.kUnkonwn;
        /// <summary>
        /// 实质上，通过此属性，设置要读取的板子类型
        /// </summary>
        [Browsable(false)]
        public NSCardType NsCardType
        {
            get { return _nsCardType; }
            set 
            { 
                _nsCardType = value;
                // Guarded for the case where the selector control has not been created yet. The
                // card type is still kept in the field.
                if (uC_ScreenAreaAcquirer_screenInfo != null)
                {
                    uC_ScreenAreaAcquirer_screenInfo.HWCardType = _nsCardType;
                }
            }
        }
#endif
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.cs holds fuller
        public UC_CoefFromHW()
        {
            InitializeComponent();
        }
#endif
        #endregion

        #region 对外属性、方法
#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.cs holds fuller
        private List<ScanBoardSelectedAreaInfo> _selectAreaInfoList = null;//选择的区域
        private int _curSelectedArea = 0;//当前读到的第N个
        private int _selectedAreaCount = 0;

        /// <summary>
        /// 从给定硬件读取系数
        /// </summary>
        public void GetCoefs(CoefType coefType, bool IsRednCoefs)
        {
            //每次点击读取上来都设置为false
            _isMultiLayerCommonFirst = false;
            // No batch set: reads every area currently selected on the screen in one call.
            // Otherwise only the area at _curSelectedArea is read.
            if (_selectAreaInfoList == null || _selectAreaInfoList.Count == 0)
            {
                List<ScanBoardSelectedAreaInfo> selectAreaInfoList;
                uC_ScreenAreaAcquirer_screenInfo.GetAllSBSelectedAreaInfo(out selectAreaInfoList);
                // An empty selection is reported to the caller as NOSELECTRECT instead of starting
                // a read.
                if (selectAreaInfoList == null || selectAreaInfoList.Count == 0)
                {
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));
                    return;
                }
                foreach (ScanBoardSelectedAreaInfo scanInfo in selectAreaInfoList)
                {
                    // A single area with no rectangle rejects the whole request, even if other
                    // areas have rectangles.
                    if (scanInfo.SelectedRectInSB.Count < 1)
                    {
                        OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));
                        return;
                    }
                }
                GetSelectedHWCoefs(coefType, selectAreaInfoList, IsRednCoefs);
            }
            else
            {
                // Fails with NOSELECTRECT once the index has passed the last area of the batch.
                if (_selectAreaInfoList.Count > 0 && _curSelectedArea < _selectAreaInfoList.Count)
                {
                    foreach (ScanBoardSelectedAreaInfo scanInfo in _selectAreaInfoList)
                    {
                        if (scanInfo.SelectedRectInSB.Count < 1)
                        {
                            OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));
                            return;
                        }
                    }
                    List<ScanBoardSelectedAreaInfo> OneList = new List<ScanBoardSelectedAreaInfo>();
                    OneList.Add(_selectAreaInfoList[_curSelectedArea]);
                    GetSelectedHWCoefs(coefType, OneList, IsRednCoefs);
                }
                else
                {
                    OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));
                    return;
                }
                
            }
        }
        /// <summary>
        /// 获取下一个要读取系数的模组区域
        /// </summary>
        void GetNextSelectedHWCoefs()
        {
            // Reads the next area while one remains. After the last one, the batch is cleared so
            // the next GetCoefs falls back to the screen selection.
            if (_selectAreaInfoList.Count > 0 && _curSelectedArea < _selectAreaInfoList.Count)
            {
                List<ScanBoardSelectedAreaInfo> infoList = new List<ScanBoardSelectedAreaInfo>();
                infoList.Add(_selectAreaInfoList[_curSelectedArea]);
                ReadScannerRectCoef(infoList);
            }
            else
            {
                // Both are reset together, so the progress text stops using the batch formula.
                _curSelectedArea = 0;
                _selectAreaInfoList = null;
            }
        }
#endif

        /// <summary>
        /// 获取选择的模组
        /// </summary>
        /// <returns></returns>
        public List<ScanBoardSelectedAreaInfo> GetSelectAreaInfoList()
        {
            // This local hides the field of the same name, so the stored batch is not changed
            // here. Callers pass the result to SetSelectAreaInfoList to start a batch.
            List<ScanBoardSelectedAreaInfo> _selectAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            uC_ScreenAreaAcquirer_screenInfo.GetAllSBSelectedAreaInfo(out _selectAreaInfoList);
            if (_selectAreaInfoList.Count != 0)//有选择的模组
            {
                // Entries whose sender index is 255 are removed before counting. They are neither
                // read nor included in the progress total.
                _selectAreaInfoList.RemoveAll(
                    delegate(ScanBoardSelectedAreaInfo s)
                    {
                        return s.ScanBoardInfo.SenderIndex == 255;
                    });
            }
            // Remembered as the overall total used by the progress formula. It must be set before
            // a batch is read.
            _selectedAreaCount = _selectAreaInfoList.Count;
            return _selectAreaInfoList;
        }

        /// <summary>
        /// 设置当前处理的模组
        /// </summary>
        /// <param name="selectAreaInfoList"></param>
#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.cs holds fuller
        public void SetSelectAreaInfoList(List<ScanBoardSelectedAreaInfo> selectAreaInfoList)
        {
            // Restarts at the first area so a new batch never continues an old index.
            _curSelectedArea = 0;
            _selectAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            // Copies the items into a new list, so later changes to the caller's list do not
            // affect the batch. A null argument throws here.
            for (int i = 0; i < selectAreaInfoList.Count; ++i)
            {
                _selectAreaInfoList.Add(selectAreaInfoList[i]);
            }
        }

        /// <summary>
        /// 检查界面
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool CheckUIValid(out string error)
        {
            error = "";
            List<ScanBoardSelectedAreaInfo> scanInfoList = null;
            uC_ScreenAreaAcquirer_screenInfo.GetAllSBSelectedAreaInfo(out scanInfoList);
            if (scanInfoList == null || scanInfoList.Count == 0)
            {
                // Uses the built-in text when the language lookup fails. The error is also logged.
                if (!CustomTransform.GetLanguageString("SelAreaIsNull", Frm_CorrectionConfig.HsLangTable, out error))
                    error = ("选择的区域为空！");
                SystemLogCtrl.Info(this.ToString() + error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 设置为校正系统中的点分模式
        /// </summary>
        /// <param name="enable"></param>
        public void EnableFullScreenPixelMode(bool enable)
        {
            uC_ScreenAreaAcquirer_screenInfo.EnableFullScreenPixelMode(enable);
        }
        /// <summary>
        /// 设置屏体操作模式，拼接or直通
        /// </summary> 
        public void SetScreenOperationMode()
        {
            uC_ScreenAreaAcquirer_screenInfo.SetScreenOperationMode(CorrectionGlobal.ScreenOperationMode);
        }

        /// <summary>
        /// 删除按照针架拓扑选择区域的矩形框并回到之前的选择状态即按照模组类型选择区域或者按整屏选择区域
        /// </summary>
        /// <param name="enable">true代表操作矩形框到模组类型上;false代表操作矩形框到整屏上</param>
        public void EnableTopolopyMultiple(bool enable)
        {
            uC_ScreenAreaAcquirer_screenInfo.EnableTopolopyMultiple(enable);
        } 
        /// <summary>
        /// 设置为模组点分模式
        /// </summary>
        /// <param name="enable"></param>
        public void EnableScanBdPixelMode(bool enable)
        {
            uC_ScreenAreaAcquirer_screenInfo.EnableModPixelMode(enable);
        }
        /// <summary>
        /// 显示LED屏或取消显示在屏幕布局区
        /// </summary>
        /// <param name="isShow"></param>
        public void ShowLEDSelected(bool isShow)
        {
            uC_ScreenAreaAcquirer_screenInfo.ShowScreenSelectForm(isShow, _ledDisplayInfo);
        }

        /// <summary>
        /// 取消LED选择区
        /// </summary>
        public void DisposeLEDSelected()
        {
            uC_ScreenAreaAcquirer_screenInfo.CloseFrmSelectOnScreen();
        }
#endif
        #endregion

        #region 重载父类方法
        /// <summary>
        /// 重载完成回调函数
        /// </summary>
        /// <param name="readRes"></param>
        /// <param name="readCoefInfo"></param>
        protected override void OnCompleteReadCoefs(bool readRes, List<WriteCoefficientInfo> readCoefInfo) 
        {
            // A failed read is reported as HW_READCOEFSERROR with no coefficient data.
            if (!readRes)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.HW_READCOEFSERROR, null, null));
                return;
            }

            // On success the read coefficient info is passed to subscribers.
            OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.SUCCEED,readCoefInfo, null));

        }

        /// <summary>
        /// 更新控件语言
        /// </summary>
        /// <param name="hsTable"></param>
        /// <param name="hsProtocalTable"></param>
#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.cs holds fuller
        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            base.UpdateLanguage(hsTable, hsProtocalTable);
            this.uC_ScreenAreaAcquirer_screenInfo.UpdateLanguage(hsTable, hsProtocalTable);
        }
#endif

        /// <summary>
        /// 获取所选中区域系数
        /// </summary>
        /// <param name="coefType"></param>
        /// <param name="selectAreaInfoList"></param>
        /// <param name="IsRednCoefs"></param>
        private void GetSelectedHWCoefs(CoefType coefType, List<ScanBoardSelectedAreaInfo> selectAreaInfoList, bool IsRednCoefs)
        {
            string strPromp = string.Empty;
            bool result = false;
            // Assigned before the read is started, so the read runs with the requested type.
            CoefType = coefType;
            result = ReadScannerRectCoef(selectAreaInfoList);
            // A read that fails to start shows a message box only. No completion event is raised
            // from here.
            if (result == false)
            {
                strPromp = Frm_CorrectionConfig.GetLanguageInfo("ReadCoefFail");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strPromp, "",
                    MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Ask);
            }
            else
            {
                // The progress text is set only when the caller asks for it.
                if (IsRednCoefs)//如果需要读取系数的情况下
                {
                    //设置进度框提示
                    strPromp = Frm_CorrectionConfig.GetLanguageInfo("ReadingCof");
                    // Falls back to built-in text when the language table has no entry.
                    if (strPromp == string.Empty)
                        strPromp = ("正在读取校正系数，请稍后...");
                    this.SetProcCtrlText(strPromp, false);
                }
            }
        }
        /// <summary>
        /// 读取系数进度百分百更新
        /// </summary>
        /// <param name="sender">发送消息的事件</param>
        /// <param name="percent">进度条百分比</param>
#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.cs holds fuller
        protected override void OnReadCoefsPercentChanged(object sender, int percent)
        {
            base.OnReadCoefsPercentChanged(sender, percent);

            string str = Frm_CorrectionConfig.GetLanguageInfo("ReadingCof");
            if (str == string.Empty)
                str = "正在读取校正系数，请稍后...";

            if (_selectAreaInfoList != null && _selectAreaInfoList.Count > 0)
            {
                // Fraction of all selected modules already handled in earlier batches.
                // _selectedAreaCount is the total from GetSelectAreaInfoList, and
                // _selectAreaInfoList holds only the current batch.
                float baifenbi = (float)(_selectedAreaCount - _selectAreaInfoList.Count) / (float)_selectedAreaCount;
                // Maps the current module's percent into overall progress. Example: 10 modules
                // total, batch of 4, baifenbi 0.6, _curSelectedArea 1, percent 50: 50*0.4/4 = 5,
                // plus 100*(0.4*1/4 + 0.6) = 70, giving 75%.
                str += "(" + ((int)((percent * (1 - baifenbi)) / _selectAreaInfoList.Count + 100.0f * (((1 - baifenbi) * _curSelectedArea) / _selectAreaInfoList.Count + baifenbi))).ToString() + "%)";
            }
            else
            {
                // With no batch set, the hardware percent is shown as it is.
                str += "(" + percent.ToString() + "%)";
            }

            this.ResetProcCtrlText(str, false);
        }

        /// <summary>
        /// 单个模组读系数回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="isCompleted"></param>
        protected override void OnReadCoefsScanBoardCompleted(object sender, bool isCompleted)
        {
            // Modules are advanced only while this flag is set. GetCoefs clears it on every call.
            if (!this._isMultiLayerCommonFirst)
            {
                return;
            }
            if (isCompleted && _selectAreaInfoList != null && _selectAreaInfoList.Count > 0)
            {
                //模组读取成功采取读取下一次模组系数
                _curSelectedArea += 1;
                // The index is advanced before this call, so it picks the following module.
                this.GetNextSelectedHWCoefs();
            } 
        }
#endif
        #endregion
        /// <summary>
        /// 完成从硬件中读取数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            // Raised only when someone subscribes. Without subscribers, results and errors are
            // dropped.
            if (CompletedGetCoefsEvent != null)
            {
                CompletedGetCoefsEvent(sender, e);
            }
        }

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.cs holds fuller
        private System.ComponentModel.IContainer components = null;
#endif

        /// <summary> 
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null))
            {
                components.Dispose();
            }
            // The base is always disposed, even when there are no components.
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.uC_ScreenAreaAcquirer_screenInfo = new SyveTra.GigabitSystem.UI.UC_ScreenAreaAcquirer();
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

        #endregion

#if UC_COEFFROMHW_COPY // repeats members that UC_CoefFromHW.cs holds fuller
        private UC_ScreenAreaAcquirer uC_ScreenAreaAcquirer_screenInfo;
#endif

    }
}
