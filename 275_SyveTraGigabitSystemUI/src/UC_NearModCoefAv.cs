/*
 * Shows the module to be replaced (a rectangle inside one scan board) together with its
 * neighbouring modules in a selection grid. The user picks neighbours as references, and the
 * control builds a coefficient block for the replaced module from their averaged coefficients or
 * averaged matrix. SetNearModuleMap must run first: it fills the grid and creates the shared
 * _changedModInfo target, and it reads the screen origin from LEDDisplayInfo, which must already
 * be set. GetChangedModCoefs and GetChangedModAdjustMatrix read the selected grids' CustomObj
 * areas back and start a base-class read. OnCompleteReadCoefs or OnCompleteReadAverageMatrix
 * handle the result: they brush an average onto the target and raise the matching completion
 * event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using System.Collections;
using Nova.Coefficient;
using Nova.Control;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 单个及其附近系数搜索
    /// </summary>
    public class UC_NearModCoefAv : UC_CorrectionBase
    {
        /// <summary>
        /// Grid control that draws the neighbours and the target; each neighbour grid's CustomObj
        /// carries the ScanBoardSelectedAreaInfo that is read back when the grid is selected.
        /// </summary>
        private UC_NearAreaSelect uC_NearAreaSelect_module;

        /// <summary>
        /// 获取/设置屏体信息
        /// </summary>
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }

            // Null is ignored, so a value cannot be cleared once set; SetNearModuleMap
            // dereferences it without a check.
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
        /// Raises the event only when a handler is attached; it is reached for an empty selection,
        /// a failed read and a successful read.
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
        /// Same pattern as the coefficient event, used by the average-matrix path.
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
        private WriteCoefficientInfo _changedModInfo = null;

        private System.ComponentModel.IContainer components = null;

        public UC_NearModCoefAv()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化UserControl
        /// 设置发送卡附近区域图
        /// </summary>
        public void SetNearModuleMap(ScanBoardSelectedAreaInfo moduleInfo)
        {
            // A fresh target is built on every call, so a later read brushes onto the most
            // recently mapped module; it stays null until this method has run.
            _changedModInfo = new WriteCoefficientInfo();
           
                // Grid numbers are hidden here even though the designer enables them.
                uC_NearAreaSelect_module.IsDrawGridNum = false;

            // Removes the grids of any earlier map so their keys and regions do not mix with the
            // new ones.
            uC_NearAreaSelect_module.ClearGrid();

            ///计算附近可以选择的模组信息
            List<Rectangle> nearRegionList;
            ScanBoardRegionInfo scanBdInfo;
            scanBdInfo = moduleInfo.ScanBoardInfo;
            // Only the first selected rectangle is treated as the module to replace; an empty
            // SelectedRectInSB throws here.
            Rectangle changedModule = moduleInfo.SelectedRectInSB[0];
            // FindNearModule fills nearRegionList from the board, the module and the control's
            // current reference value (designer range 1 to 3); the results are compared below in
            // the same coordinates as changedModule.
            CommonCaculator.FindNearModule(scanBdInfo, moduleInfo.SelectedRectInSB[0], uC_NearAreaSelect_module.CurRefValue,out nearRegionList);

            int minX = 0;
            int minY = 0;
            int maxX = 0;
            int maxY = 0;

            //本体区域4角的坐标
            minX = changedModule.X;
            minY = changedModule.Y;
            maxX = changedModule.X + changedModule.Width;
            maxY = changedModule.Y + changedModule.Height;

            //计算附近区域相对本体区域偏移
            for (int i = 0; i < nearRegionList.Count; i++)
            {
                // Grows a bounding box over the module and every neighbour; its minimum corner
                // becomes the grid origin (baseX, baseY) used further down.
                Rectangle newRegion = nearRegionList[i];

                if (newRegion.X < minX)
                {
                    minX = newRegion.X;
                }

                if (newRegion.Y < minY)
                {
                    minY = newRegion.Y;
                }

                if (newRegion.X + newRegion.Width > maxX)
                {
                    maxX = newRegion.X + newRegion.Width;
                }

                if (newRegion.Y + newRegion.Height > maxY)
                {
                    maxY = newRegion.Y + newRegion.Height;
                }
            }

            //系数库的相对原点
            Point curScreenPt = _ledDisplayInfo.GetScreenPosition();

            //要更换系数的灯板区域
            _changedModInfo.areaRect = new Rectangle(scanBdInfo.X + changedModule.X, scanBdInfo.Y + changedModule.Y, changedModule.Width, changedModule.Height);

            // BaseX/BaseY place the scan board relative to the screen origin (board X 320 with
            // screen X 64 gives BaseX 256), while areaRect above is absolute, shifted by the
            // module's offset inside the board.
            _changedModInfo.BaseX = scanBdInfo.X - curScreenPt.X;
            _changedModInfo.BaseY = scanBdInfo.Y - curScreenPt.Y;

            // Nine UInt16 values per pixel, so a 16 x 16 module gets 16 * 16 * 9 = 2304 entries.
            _changedModInfo.Coefficient = new UInt16[changedModule.Width * changedModule.Height * 9];

            // Each group of nine gets 2047 at offsets 0, 4 and 8 and zero elsewhere, so the target
            // holds defined values before any brushing.
            for (int i = 0; i < _changedModInfo.Coefficient.Length; i += 9)
            {
                _changedModInfo.Coefficient[i] = 2047;
                _changedModInfo.Coefficient[i + 1] = 0;
                _changedModInfo.Coefficient[i + 2] = 0;
                _changedModInfo.Coefficient[i + 3] = 0;
                _changedModInfo.Coefficient[i + 4] = 2047;
                _changedModInfo.Coefficient[i + 5] = 0;
                _changedModInfo.Coefficient[i + 6] = 0;
                _changedModInfo.Coefficient[i + 7] = 0;
                _changedModInfo.Coefficient[i + 8] = 2047;
            }

            // Starts as an empty list rather than null.
            _changedModInfo.EnptyCoefsPoint = new System.Collections.Generic.List<Point>();

            //相对于本体灯板的偏移量
            int baseX = minX;
            int baseY = minY;

            // All neighbour grids share this one default style and one selected style; the target
            // gets its own two styles after the loop.
            RectangularGridStyle gridDefaultStyle = new RectangularGridStyle();
            gridDefaultStyle.BackColor = Color.Pink;

            //有效模组参考区域通用颜色样式
            RectangularGridStyle gridRefModValidStyle = new RectangularGridStyle();
            gridRefModValidStyle.BackColor = this.uC_NearAreaSelect_module.RefAreaColor;

            // Each neighbour becomes one grid whose CustomObj holds only that rectangle, on the
            // same board and board position as the target, so selecting it later yields exactly
            // one area to read.
            for (int i = 0; i < nearRegionList.Count; i++)
            {
                List<Rectangle> nearRegion = new List<Rectangle>();
                nearRegion.Add(nearRegionList[i]);
                
                ScanBoardSelectedAreaInfo scanBoardSelectedArea = new ScanBoardSelectedAreaInfo(moduleInfo.ScanBoardInfo,nearRegion,moduleInfo.SelectedSbPosInScreen);
                scanBoardSelectedArea.ScanBoardInfo = scanBdInfo;
                RectangularGridInfo rectGridInfo = new RectangularGridInfo();

                // Neighbour keys end in index 0..Count-1, and the target below uses Count, so its
                // key never collides with a neighbour's.
                rectGridInfo.Key = GetGridKey(scanBdInfo, i);

                // With the module at (32,16) and neighbours at (16,16) and (48,16), the origin is
                // (16,16), which puts the neighbours at (0,0) and (32,0) and the module at (16,0);
                // since the origin is the minimum over all regions, no offset is negative.
                rectGridInfo.Region = new Rectangle(nearRegionList[i].X - baseX, nearRegionList[i].Y - baseY, nearRegionList[i].Width, nearRegionList[i].Height);

                rectGridInfo.Style = gridDefaultStyle;

                rectGridInfo.SelectStyle = gridRefModValidStyle;

                rectGridInfo.CustomObj = scanBoardSelectedArea;

                uC_NearAreaSelect_module.AddNearBoardInfo(rectGridInfo);
            }

            //参考本体灯板信息
            ScanBoardSelectedAreaInfo refScanBoard = moduleInfo;
            // The target grid carries the caller's moduleInfo itself, and both of its styles use
            // ChangeAreaColor, so selecting it does not change its look.
            RectangularGridInfo changedGridInfo = new RectangularGridInfo();
            changedGridInfo.Key = GetGridKey(scanBdInfo, nearRegionList.Count);
            changedGridInfo.Region = new Rectangle(changedModule.X - baseX, changedModule.Y - baseY, changedModule.Width, changedModule.Height);
            
            gridDefaultStyle = new RectangularGridStyle();
            gridDefaultStyle.BackColor = uC_NearAreaSelect_module.ChangeAreaColor;

            gridRefModValidStyle = new RectangularGridStyle();
            gridRefModValidStyle.BackColor = uC_NearAreaSelect_module.ChangeAreaColor;

            changedGridInfo.Style = gridDefaultStyle;
            changedGridInfo.SelectStyle = gridRefModValidStyle;
            changedGridInfo.CustomObj = refScanBoard;
            // Flagged not valid, unlike the neighbour grids, which keep the default.
            changedGridInfo.GridIsValid = false;

            uC_NearAreaSelect_module.AddNearBoardInfo(changedGridInfo);

            // Redraws once, after every grid has been added.
            uC_NearAreaSelect_module.UpdateDisplay();
        }

        /// <summary>
        /// 获取系数
        /// </summary>
        public void GetChangedModCoefs()
        {
            // Reads coefficients of the selected neighbours; with none selected, it reports
            // NOSELECTRECT at once and starts no read.
            List<ScanBoardSelectedAreaInfo> nearSelScanBdList = new List<ScanBoardSelectedAreaInfo>();

            GetSelectedNearModule(out nearSelScanBdList);

            if (nearSelScanBdList == null || nearSelScanBdList.Count == 0)
            {
                OnCompletedGetCoefsEvent(this, new CompletedCoefsEventArgs(ReadCoefsError.NOSELECTRECT, null, null));
                return;
            }

            GetSelectedHWCoefs(nearSelScanBdList);
        }

        /// <summary>
        /// 获取平均矩阵
        /// </summary>
        public void GetChangedModAdjustMatrix()
        {
            // Same selection check, but this starts the average-matrix read for area ID 0 with the
            // base class's CoefType.
            List<ScanBoardSelectedAreaInfo> nearSelScanBdList= new List<ScanBoardSelectedAreaInfo>();

            GetSelectedNearModule(out nearSelScanBdList);

            if (nearSelScanBdList == null || nearSelScanBdList.Count == 0)
            {
                OnCompletedAdjustMatrixEvent(this, new CompletedAdjustMatrixEventArgs(false, null, null));
                return;
            }

            ReadCoefsAverageMatrix(0, nearSelScanBdList, CoefType);
        }

        /// <summary>
        /// 检测界面的数值的合法性
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool CheckUIValid(out string error)
        {
            // Only inspects the selection and changes nothing; it returns false with a message
            // when no neighbour is chosen.
            error = "";
            List<ScanBoardSelectedAreaInfo> nearSelScanBdList= new List<ScanBoardSelectedAreaInfo>();

            GetSelectedNearModule(out nearSelScanBdList);

            if (nearSelScanBdList == null || nearSelScanBdList.Count == 0)
            {
                // Falls back to the built-in text when the key is missing from the shared language
                // table; the message is then logged.
                if (!CustomTransform.GetLanguageString("SelRefMod", Frm_CorrectionConfig.HsLangTable, out error))
                {
                    error = "请选择要参考的灯板";
                }

                SystemLogCtrl.Info(this.ToString() + error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps the selected grids to their CustomObj areas in selection order, returning null
        /// rather than an empty list when nothing is selected; callers check both.
        /// </summary>
        private void GetSelectedNearModule(out List<ScanBoardSelectedAreaInfo> nearSelModList)
        {
            nearSelModList = null;
            List<RectangularGridInfo> gridInfoList = uC_NearAreaSelect_module.GetSelectedNearBoard();

            if (gridInfoList != null && gridInfoList.Count != 0)
            {
                nearSelModList = new List<ScanBoardSelectedAreaInfo>();
                for (int i = 0; i < gridInfoList.Count; i++)
                {
                    // Every grid added by SetNearModuleMap holds a ScanBoardSelectedAreaInfo in
                    // CustomObj, so this cast matches them.
                    nearSelModList.Add((ScanBoardSelectedAreaInfo)gridInfoList[i].CustomObj);
                }
            }
        }

        /// <summary>
        /// Starts the hardware read of the chosen areas; the result is handled in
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
            // Only the replacement target is brushed with the average of the read coefficients;
            // the list is passed by ref, so the event sends whatever list BrushCoefs leaves in it.
            List<WriteCoefficientInfo> changedCoefInfo = new List<WriteCoefficientInfo>();
            changedCoefInfo.Add(this._changedModInfo);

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
            // The modified target is brushed and passed on. The second matrix argument of the event
            // carries the raw list that was read.
            if (!readRes)
            {
                OnCompletedAdjustMatrixEvent(this, new CompletedAdjustMatrixEventArgs(false, null, null));
                return;
            }

            //将获得所有系数刷成平均系数先进行显示
            CoefsBrush coefsBrush = GetCoefsBrush(UC_CorrectionBase.CoefsBrushType.Average, readCoefAverMatrix);
            // Relies on SetNearModuleMap having created _changedModInfo before the read was
            // started.
            List<WriteCoefficientInfo> changedCoefInfo = new List<WriteCoefficientInfo>();
            changedCoefInfo.Add(this._changedModInfo);

            BrushCoefs(coefsBrush, ref changedCoefInfo);

            OnCompletedAdjustMatrixEvent(this, new CompletedAdjustMatrixEventArgs(true, changedCoefInfo, readCoefAverMatrix));
        }

        /// <summary>
        /// 语言切换
        /// </summary>
        /// <param name="hsTable"></param>
        /// <param name="hsProtocalTable"></param>
        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            // Base labels are updated first, then the three captions of the grid control, each
            // with a built-in fallback.
            base.UpdateLanguage(hsTable, hsProtocalTable);

            string name = "";

            #region 控件多语言支持

            if (!CustomTransform.GetLanguageString("SelRefModHeadText", hsTable, out name))
            {
                name = "选择参考灯板";
            }
            this.uC_NearAreaSelect_module.HeaderText = name;

            if (!CustomTransform.GetLanguageString("ChangedMod", hsTable, out name))
            {
                name = "调整的灯板：";
            }
            this.uC_NearAreaSelect_module.ChangedAreaText = name;

            if (!CustomTransform.GetLanguageString("RefMod", hsTable, out name))
            {
                name = "参考的灯板：";
            }
            this.uC_NearAreaSelect_module.RefAreaText = name;

            #endregion
        }

        /// <summary>
        /// 获取组织名称key
        /// </summary>
        /// <param name="scanBdInfo"></param>
        /// <param name="moduleIndex"></param>
        /// <returns></returns>
        private string GetGridKey(ScanBoardRegionInfo scanBdInfo, int moduleIndex)
        {
            // For example, sender 0, port 1, ConnectIndex 3 and module index 2 give "0-1-3-2".
            string key = scanBdInfo.SenderIndex.ToString() + "-" + scanBdInfo.PortIndex.ToString() + "-" + scanBdInfo.ConnectIndex.ToString() +"-"+moduleIndex;
            return key;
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
        /// Designer layout: the grid control fills this control and starts at reference value 1
        /// within the range 1 to 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.uC_NearAreaSelect_module = new SyveTra.GigabitSystem.UI.UC_NearAreaSelect();
            this.SuspendLayout();
            // 
            // uC_NearAreaSelect_module
            // 
            this.uC_NearAreaSelect_module.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_NearAreaSelect_module.ChangeAreaColor = System.Drawing.Color.Yellow;
            this.uC_NearAreaSelect_module.ChangedAreaText = "更换的区域：";
            this.uC_NearAreaSelect_module.CurRefValue = 1;
            this.uC_NearAreaSelect_module.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_NearAreaSelect_module.HeaderText = "选择系数参考区域";
            this.uC_NearAreaSelect_module.IsDrawGridNum = true;
            this.uC_NearAreaSelect_module.Location = new System.Drawing.Point(0, 0);
            this.uC_NearAreaSelect_module.MaxRefValue = 3;
            this.uC_NearAreaSelect_module.MinRefValue = 1;
            this.uC_NearAreaSelect_module.Name = "uC_NearAreaSelect_module";
            this.uC_NearAreaSelect_module.RefAreaColor = System.Drawing.Color.Cyan;
            this.uC_NearAreaSelect_module.RefAreaText = "选择的参考区域：";
            this.uC_NearAreaSelect_module.RefRangeText = "参考区域：";
            this.uC_NearAreaSelect_module.Size = new System.Drawing.Size(617, 479);
            this.uC_NearAreaSelect_module.TabIndex = 0;
            // 
            // UC_NearModCoefAv
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.uC_NearAreaSelect_module);
            this.Name = "UC_NearModCoefAv";
            this.Size = new System.Drawing.Size(617, 479);
            this.ResumeLayout(false);

        }
    }
}
