/*
 * Shows the scan board whose coefficients are to be replaced among its neighbouring scan boards in
 * a selection grid. The user picks neighbours as references, and the control builds coefficients
 * for the whole board from their averaged coefficients or averaged matrix. LEDDisplayInfo must be
 * set first, because SetNearScanBdMap and the selection lookup both read the screen origin from
 * it. SetNearScanBdMap fills the grid and creates the shared _changedSbInfo target.
 * GetChangeSbCoefs and GetChangedSbAdjustMatrix turn the selected grids into whole-board areas and
 * start a base-class read; OnCompleteReadCoefs or OnCompleteReadAverageMatrix handle the result,
 * brush an average onto the target and raise the completion event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nova.Coefficient;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 相邻区域校正
    /// </summary>
    public class UC_NearSBCoefAv : UC_CorrectionBase
    {
        /// <summary>
        /// Grid control; each neighbour grid's CustomObj is a ScanBDAreaInfo wrapping that
        /// neighbour's ScanBoardRegionInfo.
        /// </summary>
        private UC_NearAreaSelect uC_NearAreaSelect_scanBd;

        /// <summary>
        /// 获取/设置屏体信息
        /// </summary>
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }

            // Null is ignored; SetNearScanBdMap and GetSelectedNearScanBd dereference the stored
            // value without a check.
            set
            {
                if (value != null)
                {
                    _ledDisplayInfo = value;
                }
            }
        }

        /// <summary>
        /// 获取系数完成后事件
        /// </summary>
        public event CompletedCoefsEventHandler CompletedGetCoefsEvent;

        /// <summary>
        /// Raises the event only when a handler is attached, for an empty selection, a failed read
        /// or a successful read.
        /// </summary>
        private void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            if (CompletedGetCoefsEvent != null)
            {
                CompletedGetCoefsEvent(sender, e);
            }
        }

        /// <summary>
        /// 获取平均矩阵完成后事件
        /// </summary>
        public event CompletedAdjustMatrixEventHandler CompletedGetAdjustMatrixEvent;

        /// <summary>
        /// Same pattern as the coefficient event, for the average-matrix path.
        /// </summary>
        private void OnCompletedAdjustMatrixEvent(object sender, CompletedAdjustMatrixEventArgs e)
        {
            if (CompletedGetAdjustMatrixEvent != null)
            {
                CompletedGetAdjustMatrixEvent(sender, e);
            }
        }

        //指定屏体信息
        private ILEDDisplayInfo _ledDisplayInfo = null;

        //当前修改的系数区域对象
        private WriteCoefficientInfo _changedSbInfo = null;

        private System.ComponentModel.IContainer components = null;

        public UC_NearSBCoefAv()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化UserControl
        /// 设置附近箱体区域图
        /// </summary>
        public void SetNearScanBdMap(ScanBoardRegionInfo scanBdInfo)
        {
            // A fresh target on every call; it remains null until this method has run, and both
            // completion handlers add it as is.
            _changedSbInfo = new WriteCoefficientInfo();

            uC_NearAreaSelect_scanBd.IsDrawGridNum = false;

            // Drops grids from any earlier map before the new ones are added.
            uC_NearAreaSelect_scanBd.ClearGrid();

            ///计算附近可以选择的箱体信息
            List<ScanBoardRegionInfo> nearSBList;
            // Neighbours are found from the display layout and the current reference value
            // (designer range 1 to 3) and come back as scan-board regions in the same coordinates
            // as scanBdInfo.
            CommonCaculator.FindNearScanBd(scanBdInfo, _ledDisplayInfo, uC_NearAreaSelect_scanBd.CurRefValue, out nearSBList);

            int minX = 0;
            int minY = 0;
            int maxX = 0;
            int maxY = 0;

            //本体箱子4角的坐标
            minX = scanBdInfo.X;
            minY = scanBdInfo.Y;
            maxX = scanBdInfo.X + scanBdInfo.Width;
            maxY = scanBdInfo.Y + scanBdInfo.Height;

            //计算附近箱子
            for (int i = 0; i < nearSBList.Count; i++)
            {
                // The bounding-box pass covers every returned neighbour, including entries skipped
                // when grids are built below, so those still count toward the grid origin.
                ScanBoardRegionInfo newRegion = nearSBList[i];

                if (newRegion.X < minX)
                {//'相当于本体箱子需要向右偏移'
                    minX = newRegion.X;
                }

                if (newRegion.Y < minY)
                {//'相当于本体箱子需要向上偏移'
                    minY = newRegion.Y;
                }

                if (newRegion.X + newRegion.Width > maxX)
                {//'相当于本体箱子需要向左偏移'
                    maxX = newRegion.X + newRegion.Width;
                }

                if (newRegion.Y + newRegion.Height > maxY)
                {//'相当于本体箱子需要向下偏移'
                    maxY = newRegion.Y + newRegion.Height;
                }
            }

            Point curScreenPt = _ledDisplayInfo.GetScreenPosition();

            //要更换系数的区域
            _changedSbInfo.areaRect = new Rectangle(scanBdInfo.X, scanBdInfo.Y, scanBdInfo.Width, scanBdInfo.Height);

            // Board position relative to the screen origin: board at (384,192) with screen at
            // (128,64) gives BaseX 256 and BaseY 128, while areaRect stays absolute.
            _changedSbInfo.BaseX = scanBdInfo.X - curScreenPt.X;
            _changedSbInfo.BaseY = scanBdInfo.Y - curScreenPt.Y;
            // Nine UInt16 values per pixel across the whole board: a 128 x 64 board gets 128 * 64
            // * 9 = 73728 entries.
            _changedSbInfo.Coefficient = new UInt16[scanBdInfo.Width * scanBdInfo.Height * 9];
            // Offsets 0, 4 and 8 of each nine-value group get 2047 and the rest zero, giving the
            // target defined values before it is brushed.
            for (int i = 0; i < _changedSbInfo.Coefficient.Length; i += 9)
            {
                _changedSbInfo.Coefficient[i] = 2047;
                _changedSbInfo.Coefficient[i + 1] = 0;
                _changedSbInfo.Coefficient[i + 2] = 0;
                _changedSbInfo.Coefficient[i + 3] = 0;
                _changedSbInfo.Coefficient[i + 4] = 2047;
                _changedSbInfo.Coefficient[i + 5] = 0;
                _changedSbInfo.Coefficient[i + 6] = 0;
                _changedSbInfo.Coefficient[i + 7] = 0;
                _changedSbInfo.Coefficient[i + 8] = 2047;
            }

            // Empty list rather than null.
            _changedSbInfo.EnptyCoefsPoint = new System.Collections.Generic.List<Point>();

            //负向偏移量
            int baseX = minX;
            int baseY = minY;

            // One default and one selected style object are shared by all neighbour grids; the
            // target gets separate ones later.
            RectangularGridStyle gridDefaultStyle = new RectangularGridStyle();
            gridDefaultStyle.BackColor = Color.Pink;

            //有效模组参考区域通用颜色样式
            RectangularGridStyle gridRefModValidStyle = new RectangularGridStyle();
            gridRefModValidStyle.BackColor = this.uC_NearAreaSelect_scanBd.RefAreaColor;

            for (int i = 0; i < nearSBList.Count; i++)
            {
                // Entries whose SenderIndex is byte.MaxValue get no grid and so cannot be
                // selected.
                if (nearSBList[i].SenderIndex == byte.MaxValue)
                {
                    continue;
                }
                ScanBDAreaInfo scanBd = new ScanBDAreaInfo();
                scanBd.ScanBDinfo = nearSBList[i];

                RectangularGridInfo rectGridInfo = new RectangularGridInfo();

                // Keys are "sender-port-connect" with no index suffix, for example "0-2-5".
                rectGridInfo.Key = GetGridKey(nearSBList[i]);

                // With the target at (256,128) and neighbours at (128,128) and (256,0), the origin
                // is (128,0), placing the neighbours at (0,128) and (128,0) and the target at
                // (128,128).
                rectGridInfo.Region = new Rectangle(nearSBList[i].X - baseX, nearSBList[i].Y - baseY, nearSBList[i].Width, nearSBList[i].Height);

                rectGridInfo.Style = gridDefaultStyle;

                rectGridInfo.SelectStyle = gridRefModValidStyle;

                rectGridInfo.CustomObj = scanBd;

                uC_NearAreaSelect_scanBd.AddNearBoardInfo(rectGridInfo);
            }

            //参考本体箱体信息
            ScanBDAreaInfo refScanBoard = new ScanBDAreaInfo();
            RectangularGridInfo changedGridInfo = new RectangularGridInfo();
            changedGridInfo.Key = GetGridKey(scanBdInfo);
            changedGridInfo.Region = new Rectangle(scanBdInfo.X - baseX, scanBdInfo.Y - baseY, scanBdInfo.Width, scanBdInfo.Height);

            gridDefaultStyle = new RectangularGridStyle();
            gridDefaultStyle.BackColor = uC_NearAreaSelect_scanBd.ChangeAreaColor;

            gridRefModValidStyle = new RectangularGridStyle();
            gridRefModValidStyle.BackColor = uC_NearAreaSelect_scanBd.ChangeAreaColor;

            changedGridInfo.Style = gridDefaultStyle;
            changedGridInfo.SelectStyle = gridRefModValidStyle;
            changedGridInfo.CustomObj = refScanBoard;
            changedGridInfo.GridIsValid = false;

            uC_NearAreaSelect_scanBd.AddNearBoardInfo(changedGridInfo);

            // Redraws once all grids are in place.
            uC_NearAreaSelect_scanBd.UpdateDisplay();
        }

        /// <summary>
        /// 获取附近箱子系数
        /// </summary>
        public void GetChangeSbCoefs()
        {
            // With no neighbour selected, it reports NOSELECTRECT immediately and starts no read.
            List<ScanBoardSelectedAreaInfo> selectAreaList;
            GetSelectedNearScanBd(out selectAreaList);

            if (selectAreaList == null || selectAreaList.Count == 0)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));
                return;
            }

            GetSelectedHWCoefs(selectAreaList);
        }

        /// <summary>
        /// 获取附近箱子矩阵
        /// </summary>
        public void GetChangedSbAdjustMatrix()
        {
            // Same selection step; with none chosen, it reports failure at once instead of
            // starting the matrix read for area ID 0.
            List<ScanBoardSelectedAreaInfo> selectAreaList;
            GetSelectedNearScanBd(out selectAreaList);

            if (selectAreaList == null || selectAreaList.Count == 0)
            {
                OnCompletedAdjustMatrixEvent(this, new CompletedAdjustMatrixEventArgs(false, null, null));
                return;
            }

            ReadCoefsAverageMatrix(0, selectAreaList, CoefType);
        }

        /// <summary>
        /// 检测界面的数值的合法性
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool CheckUIValid(out string error)
        {
            // Only inspects the selection; it returns false with a localized, logged message when
            // no neighbour is chosen.
            error = "";

            List<ScanBoardSelectedAreaInfo> selectAreaList;
            GetSelectedNearScanBd(out selectAreaList);

            if (selectAreaList == null || selectAreaList.Count == 0)
            {
                // Falls back to the built-in text when the key is absent from the shared language
                // table.
                if (!CustomTransform.GetLanguageString("SelRefScanBd", Frm_CorrectionConfig.HsLangTable, out error))
                {
                    error = "请选择要参考的箱子";
                }

                SystemLogCtrl.Info(this.ToString() + error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取组织名称key
        /// </summary>
        /// <param name="scanBdInfo"></param>
        /// <returns></returns>
        private string GetGridKey(ScanBoardRegionInfo scanBdInfo)
        {
            // For example, sender 0, port 2 and ConnectIndex 5 give "0-2-5".
            string key = scanBdInfo.SenderIndex.ToString() + "-" + scanBdInfo.PortIndex.ToString() + "-" + scanBdInfo.ConnectIndex.ToString();
            return key;
        }

        /// <summary>
        /// Turns each selected grid into an area covering its whole board, with rectangle
        /// (0,0,Width,Height) and the board's offset from the screen origin: a board at (384,192)
        /// with the screen at (128,64) gives (256,128). Returns null when nothing is selected.
        /// </summary>
        private void GetSelectedNearScanBd(out List<ScanBoardSelectedAreaInfo> areaInfoList)
        {
            areaInfoList = null;
            List<ScanBoardRegionInfo> scanBdList = null;
            List<RectangularGridInfo> gridInfoList = uC_NearAreaSelect_scanBd.GetSelectedNearBoard();

            if (gridInfoList != null && gridInfoList.Count != 0)
            {
                scanBdList = new List<ScanBoardRegionInfo>();
                for (int i = 0; i < gridInfoList.Count; i++)
                {
                    // Neighbour grids built by SetNearScanBdMap hold a ScanBDAreaInfo, so this
                    // cast matches them.
                    scanBdList.Add(((ScanBDAreaInfo)gridInfoList[i].CustomObj).ScanBDinfo);
                }

                Point scrPos = this._ledDisplayInfo.GetScreenPosition();
                areaInfoList = new List<ScanBoardSelectedAreaInfo>();
                for (int i = 0; i < scanBdList.Count; i++)
                {
                    List<Rectangle> rectLst = new List<Rectangle>();
                    rectLst.Add(new Rectangle(0, 0, scanBdList[i].Width, scanBdList[i].Height));
                    ScanBoardSelectedAreaInfo areaInfo = new ScanBoardSelectedAreaInfo(
                        scanBdList[i],rectLst,new Point(scanBdList[i].X - scrPos.X, scanBdList[i].Y - scrPos.Y));

                        areaInfoList.Add(areaInfo);
                }
            }
        }

        /// <summary>
        /// Starts the hardware read of the whole-board areas; the result is handled in
        /// OnCompleteReadCoefs.
        /// </summary>
        private void GetSelectedHWCoefs(List<ScanBoardSelectedAreaInfo> selectAreaInfoList)
        {
            string error = string.Empty;

            bool bRes = ReadScannerRectCoef(selectAreaInfoList);
        }

        /// <summary>
        /// 读取完系数后动作
        /// </summary>
        /// <param name="readRes"></param>
        /// <param name="readCoefInfo"></param>
        protected override void OnCompleteReadCoefs(bool readRes, System.Collections.Generic.List<WriteCoefficientInfo> readCoefInfo)
        {
            // On failure, reports HW_READCOEFSERROR with no data.
            if (!readRes)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.HW_READCOEFSERROR, null, null)); ;
                return;
            }

            //将获得所有系数刷成平均系数先进行显示
            CoefsBrush coefsBrush = GetCoefsBrush(UC_CorrectionBase.CoefsBrushType.Average, readCoefInfo);
            // Only the replacement target is brushed with the average of the boards read; the ref
            // call may replace the list, and the event sends whatever it ends up holding.
            List<WriteCoefficientInfo> changedCoefInfo = new List<WriteCoefficientInfo>();
            changedCoefInfo.Add(this._changedSbInfo);

            BrushCoefs(coefsBrush, ref changedCoefInfo);

            OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.SUCCEED, changedCoefInfo, null)); ;
        }

        /// <summary>
        /// 读取平均矩阵后动作
        /// </summary>
        /// <param name="areaID"></param>
        /// <param name="readRes"></param>
        /// <param name="readCoefAverMatrix"></param>
        protected override void OnCompleteReadAverageMatrix(int areaID, bool readRes, List<WriteCoefficientInfo> readCoefAverMatrix)
        {
            // On failure, reports false with no matrices.
            if (!readRes)
            {
                OnCompletedAdjustMatrixEvent(this, new CompletedAdjustMatrixEventArgs(false, null, null));
                return;
            }

            //将获得所有系数刷成平均系数先进行显示
            CoefsBrush coefsBrush = GetCoefsBrush(UC_CorrectionBase.CoefsBrushType.Average, readCoefAverMatrix);
            List<WriteCoefficientInfo> changedCoefInfo = new List<WriteCoefficientInfo>();
            // Relies on SetNearScanBdMap having created _changedSbInfo before the read started.
            changedCoefInfo.Add(this._changedSbInfo);

            BrushCoefs(coefsBrush, ref changedCoefInfo);

            // Both matrix arguments of this event carry the list that was read.
            OnCompletedAdjustMatrixEvent(this, new CompletedAdjustMatrixEventArgs(true, readCoefAverMatrix, readCoefAverMatrix));
        }

        /// <summary>
        /// 语言切换
        /// </summary>
        /// <param name="hsTable"></param>
        /// <param name="hsProtocalTable"></param>
        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            // Base labels are updated first, then the three grid-control captions, each with a
            // built-in fallback.
            base.UpdateLanguage(hsTable, hsProtocalTable);

            string name = "";

            #region 控件多语言支持

            if (!CustomTransform.GetLanguageString("SelRefScanBdHeadText", hsTable, out name))
            {
                name = "选择参考箱子";
            }
            this.uC_NearAreaSelect_scanBd.HeaderText = name;

            if (!CustomTransform.GetLanguageString("ChangedScanBd", hsTable, out name))
            {
                name = "调整的箱子：";
            }
            this.uC_NearAreaSelect_scanBd.ChangedAreaText = name;

            if (!CustomTransform.GetLanguageString("RefScanBd", hsTable, out name))
            {
                name = "参考的箱子：";
            }
            this.uC_NearAreaSelect_scanBd.RefAreaText = name;

            #endregion
        }

        private void uC_NearAreaSelect_scanBd_RefValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the grid control fills this control, starts at reference value 1 within
        /// 1 to 3, and wires RefValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.uC_NearAreaSelect_scanBd = new SyveTra.GigabitSystem.UI.UC_NearAreaSelect();
            this.SuspendLayout();
            // 
            // uC_NearAreaSelect_scanBd
            // 
            this.uC_NearAreaSelect_scanBd.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_NearAreaSelect_scanBd.ChangeAreaColor = System.Drawing.Color.Yellow;
            this.uC_NearAreaSelect_scanBd.ChangedAreaText = "更换的区域：";
            this.uC_NearAreaSelect_scanBd.CurRefValue = 1;
            this.uC_NearAreaSelect_scanBd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_NearAreaSelect_scanBd.HeaderText = "选择系数参考区域";
            this.uC_NearAreaSelect_scanBd.IsDrawGridNum = true;
            this.uC_NearAreaSelect_scanBd.Location = new System.Drawing.Point(0, 0);
            this.uC_NearAreaSelect_scanBd.MaxRefValue = 3;
            this.uC_NearAreaSelect_scanBd.MinRefValue = 1;
            this.uC_NearAreaSelect_scanBd.Name = "uC_NearAreaSelect_scanBd";
            this.uC_NearAreaSelect_scanBd.RefAreaColor = System.Drawing.Color.Cyan;
            this.uC_NearAreaSelect_scanBd.RefAreaText = "选择的参考区域：";
            this.uC_NearAreaSelect_scanBd.RefRangeText = "参考区域：";
            this.uC_NearAreaSelect_scanBd.Size = new System.Drawing.Size(718, 475);
            this.uC_NearAreaSelect_scanBd.TabIndex = 0;
            this.uC_NearAreaSelect_scanBd.RefValueChanged += new System.EventHandler(this.uC_NearAreaSelect_scanBd_RefValueChanged);
            // 
            // UC_NearSBCoefAv
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.uC_NearAreaSelect_scanBd);
            this.Name = "UC_NearSBCoefAv";
            this.Size = new System.Drawing.Size(718, 475);
            this.ResumeLayout(false);

        }
    }
}
