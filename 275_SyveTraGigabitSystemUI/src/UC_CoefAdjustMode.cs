using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 调整模式选择 (written for the build: the area-adjust page UC_AdjustAreaCoef hosts it and no file
    /// of the tree holds it). Two modes: match the adjusted area to a reference area that the user
    /// picks on the screen (the average matrices of both are read and the transfer matrix between
    /// them is the effect matrix), or Other, where the area's own coefficients are read and handed on
    /// unchanged.
    /// </summary>
    public partial class UC_CoefAdjustMode : UC_CorrectionBase
    {
        /// <summary>调整模式</summary>
        public enum AdjustMode
        {
            /// <summary>参考区域</summary>
            RefArea = 0,
            /// <summary>其他（直接读取区域系数）</summary>
            Other = 1,
        }

        private const int AdjustAreaID = 0;
        private const int RefAreaID = 1;

        private ILEDDisplayInfo _ledDisplayInfo;
        private List<WriteCoefficientInfo> _adjustAreaAverMatrix;
        private List<ScanBoardSelectedAreaInfo> _refAreaList;

        public UC_CoefAdjustMode()
        {
            InitializeComponent();
            this.uc_RefSelect.EnableTopolopyMultiple(false);
            this.uc_RefSelect.EnableFullScreenPixelMode(false);
            this.radioButton_refArea.CheckedChanged += (s, e) => this.uc_RefSelect.Enabled = this.radioButton_refArea.Checked;
        }

        /// <summary>标题</summary>
        public string HeadText
        {
            get { return this.groupBox_mode.Text; }
            set { this.groupBox_mode.Text = value; }
        }

        /// <summary>参考区域到调整区域的转换矩阵（读完平均矩阵后求得）</summary>
        [Browsable(false)]
        public MatrixLibrary.Matrix EffectTranMatrix { get; set; }

        /// <summary>当前屏体</summary>
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                _ledDisplayInfo = value;
                if (value != null)
                {
                    this.uc_RefSelect.LEDDisplayInfo = value;
                }
            }
        }

        /// <summary>接收卡类型</summary>
        public NSCardType HWCardType
        {
            get { return this.uc_RefSelect.NsCardType; }
            set { this.uc_RefSelect.NsCardType = value; }
        }

        /// <summary>当前选择的调整模式</summary>
        public AdjustMode CoefsAdjustMode
        {
            get { return this.radioButton_other.Checked ? AdjustMode.Other : AdjustMode.RefArea; }
        }

        /// <summary>读取调整区域系数完成（Other 模式）</summary>
        public event CompletedCoefsEventHandler CompletedGetCoefsEvent;

        /// <summary>读取调整区域与参考区域平均矩阵完成</summary>
        public event CompletedAdjustMatrixEventHandler CompletedGetAdjustMatrixEvent;

        /// <summary>参考区域模式下必须选择参考区域</summary>
        public bool CheckUIValid(out string error)
        {
            error = string.Empty;
            if (CoefsAdjustMode == AdjustMode.Other)
            {
                return true;
            }
            List<ScanBoardSelectedAreaInfo> refList;
            this.uc_RefSelect.GetSelectedArea(out refList);
            if (refList == null || refList.Count == 0)
            {
                if (!CustomTransform.GetLanguageString("SelRefArea", Frm_CorrectionConfig.HsLangTable, out error))
                {
                    error = "请选择参考区域";
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Other: reads the coefficients of the areas (CompletedGetCoefsEvent). Reference area: reads
        /// the average matrix of the areas, then of the reference area, and raises
        /// CompletedGetAdjustMatrixEvent with both; EffectTranMatrix is the transfer matrix from the
        /// areas to the reference.
        /// </summary>
        public void GetAdjustAreaAdjustMatrix(List<ScanBoardSelectedAreaInfo> adjustAreaList)
        {
            ClearCoefsList();
            if (adjustAreaList == null || adjustAreaList.Count == 0)
            {
                OnCompletedAdjustMatrix(false, null, null);
                return;
            }
            if (CoefsAdjustMode == AdjustMode.Other)
            {
                if (!ReadScannerRectCoef(adjustAreaList))
                {
                    RaiseCompletedGetCoefs(new CompletedCoefsEventArgs(ReadCoefsError.HW_READCOEFSERROR, null, null));
                }
                return;
            }
            this.uc_RefSelect.GetSelectedArea(out _refAreaList);
            if (_refAreaList == null || _refAreaList.Count == 0)
            {
                OnCompletedAdjustMatrix(false, null, null);
                return;
            }
            ReadCoefsAverageMatrix(AdjustAreaID, adjustAreaList);
        }

        protected override void OnCompleteReadCoefs(bool readRes, List<WriteCoefficientInfo> readCoefInfo)
        {
            RaiseCompletedGetCoefs(readRes
                ? new CompletedCoefsEventArgs(ReadCoefsError.SUCCEED, readCoefInfo, null)
                : new CompletedCoefsEventArgs(ReadCoefsError.HW_READCOEFSERROR, null, null));
        }

        protected override void OnCompleteReadAverageMatrix(int areaID, bool readRes, List<WriteCoefficientInfo> readCoefAverMatrix)
        {
            if (!readRes || readCoefAverMatrix == null || readCoefAverMatrix.Count == 0)
            {
                SystemLogCtrl.Error("UC_CoefAdjustMode >> OnCompleteReadAverageMatrix >> 读取平均矩阵失败：" + areaID);
                OnCompletedAdjustMatrix(false, null, null);
                return;
            }
            if (areaID == AdjustAreaID)
            {
                _adjustAreaAverMatrix = readCoefAverMatrix;
                ReadCoefsAverageMatrix(RefAreaID, _refAreaList);
                return;
            }
            MatrixLibrary.Matrix matrix;
            if (!TransformAdjustMatrix(_adjustAreaAverMatrix, readCoefAverMatrix, out matrix))
            {
                OnCompletedAdjustMatrix(false, null, null);
                return;
            }
            EffectTranMatrix = matrix;
            OnCompletedAdjustMatrix(true, _adjustAreaAverMatrix, readCoefAverMatrix);
        }

        private void RaiseCompletedGetCoefs(CompletedCoefsEventArgs e)
        {
            if (CompletedGetCoefsEvent != null)
            {
                CompletedGetCoefsEvent(this, e);
            }
        }

        private void OnCompletedAdjustMatrix(bool result, List<WriteCoefficientInfo> coefs, List<WriteCoefficientInfo> refCoefs)
        {
            if (CompletedGetAdjustMatrixEvent != null)
            {
                CompletedGetAdjustMatrixEvent(this, new CompletedAdjustMatrixEventArgs(result, coefs, refCoefs));
            }
        }

        /// <summary>显示/隐藏屏上的参考区域选择框</summary>
        public void ShowLEDSelected(bool isShow)
        {
            this.uc_RefSelect.ShowLEDSelected(isShow);
        }

        /// <summary>释放屏上的参考区域选择框</summary>
        public void DisposeLEDSelected()
        {
            this.uc_RefSelect.DisposeLEDSelected();
        }

        /// <summary>清除已读的平均矩阵和转换矩阵</summary>
        public void ClearCoefsList()
        {
            _adjustAreaAverMatrix = null;
            _refAreaList = null;
            EffectTranMatrix = null;
        }

        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            base.UpdateLanguage(hsTable, hsProtocalTable);
            string text;
            if (CustomTransform.GetLanguageString("RefAreaAdjust", hsTable, out text))
            {
                this.radioButton_refArea.Text = text;
            }
            if (CustomTransform.GetLanguageString("OtherAdjust", hsTable, out text))
            {
                this.radioButton_other.Text = text;
            }
            if (CustomTransform.GetLanguageString("SelRefArea", hsTable, out text))
            {
                this.uc_RefSelect.HeadText = text;
            }
            this.uc_RefSelect.UpdateLanguage(hsTable, hsProtocalTable);
        }
    }
}
