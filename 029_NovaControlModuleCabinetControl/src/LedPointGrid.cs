/*
 * Lets a user lay out the wiring order of LED points on a grid of cells and reports the result as
 * point lists. Points of the first scan region are picked one at a time by mouse click, drag or
 * arrow keys, or added by replaying the steps between the points already recorded. Once that
 * region is full, one start point is picked for each remaining scan region. The state is held in
 * three lists: the ordered first-region points, the start points of the other regions and the
 * positions of invalid placeholders, plus an undo log recording how many points each action added.
 * SetLedPointInfo must succeed before any other public operation does anything, and _isFinishScan
 * rises once the first region and every other region's start point are complete.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using Nova.Control.Grid;

namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    public class LedPointGrid : BasicGrid
    {
        /// <summary>
        /// Kind of action held in the undo log: an Automatic entry may stand for several appended
        /// points, while a MouseClick entry stands for exactly one, whether it came from a click, a
        /// drag, a key or a load.
        /// </summary>
        private enum LastOperateType
        {
            Automatic = 0,
            MouseClick = 1,
            None = 2,
        }

        /// <summary>
        /// One undo-log entry: the action kind plus the number of points that action appended, so
        /// an undo can remove the same number from the tail of the list.
        /// </summary>
        private struct LastOpeateStruct
        {
            public LastOperateType OperateType;
            public int OperateNum;     // 记录上次操作产生的点数
        }

        /// <summary>
        /// Letters used as labels: the first first-region point is drawn as A (value 0), and the
        /// start point stored at index k of the other-region list is drawn with the letter at k +
        /// 1, so the first such start is B.
        /// </summary>
        private enum ScanIndex
        {
            A,
            B,
            C,
            D,
            E,
            F,
            G,
            H,
            I,
            J,
            K,
            L,
            M,
            N,
            O,
            P
        };

        /// <summary>
        /// Raised with the column and row of each point as it is appended, whether by mouse, arrow
        /// key, Enter, automatic fill or LoadAllDistribution.
        /// </summary>
        public event DrawOnePointEventHandler PointDrawedEvent = null;
        /// <summary>
        /// Raised after an undo that got past its guards, carrying the number of entries removed,
        /// placeholders included.
        /// </summary>
        public event UndoLastStepEventHandler UndoLastEvent = null;


        /// <summary>
        /// 第一组扫描数字的开始类型
        /// </summary>
        private FirstDrawNumberType _firstNumberType = FirstDrawNumberType.One;


        /// <summary>
        /// 点是否需要画为点form,若是false,则画成矩形式样;
        /// </summary>
        private bool _bNeedDrawPoint = true;

        /// <summary>
        ///  画点之间的连接线或者顺序;
        /// </summary>
        private bool _drawConnectLine = true;

        /// <summary>
        /// _isLeftMouseUp表示左键有没有弹起
        /// </summary>
        private bool _isLeftMouseUp = true;

        /// <summary>
        /// Set when the layout is complete. Most add, undo, clear and load paths reset it to false
        /// first, so it reflects only the latest state.
        /// </summary>
        private bool _isFinishScan = false;
        /// <summary>
        /// Guard that only a successful SetLedPointInfo sets. While it is false, clear, undo,
        /// automatic fill, insert, load and the getters refuse and return false, 0 or null.
        /// </summary>
        private bool _isSetRowsAndCols = false;

        /// <summary>
        /// First-region points as (column, row) in wiring order, index 0 being the start.
        /// Interactive and automatic adds skip cells already in the list, but LoadAllDistribution
        /// copies points without that check.
        /// </summary>
        private List<Point> _firstScanPointList = new List<Point>();        // 存储第一个区域的已分布坐标
        /// <summary>
        /// Start points of scan regions two onward, in the order they were picked. Interactive adds
        /// stop once the count reaches _scanCount - 1.
        /// </summary>
        private List<Point> _firstPointOfOtherScanList = new List<Point>();            // 存储其他区域的坐标
        /// <summary>
        /// Positions, in the combined output order, where a placeholder stands instead of a real
        /// cell. Their count adds to the real points when deciding whether the first region is
        /// full.
        /// </summary>
        private List<int> _invalidPointIndexList = new List<int>();         // 记录无效点的序号

        /// <summary>
        /// Undo log with entries appended in the same order as points were added to either list.
        /// UndoLastDistribution pops from its end.
        /// </summary>
        private List<LastOpeateStruct> _lastOperateList = new List<LastOpeateStruct>();

        /// <summary>
        /// Cell key (row * columns + column) handled by the last hover repaint, or -1 after the
        /// pointer left the grid. It lets repeated move events over the same cell skip drawing.
        /// </summary>
        private int _lastFocusIndex = -1;           // 之前的焦点点的索引，判断重绘

        /// <summary>
        /// Recomputed on every point draw as two thirds of the smaller cell side. It is used as the
        /// circle diameter.
        /// </summary>
        private int _LedPtRadius = 8;           // 灯点直径
        /// <summary>
        /// Default that SetLedPointInfo replaces. It bounds column indices in every range check.
        /// </summary>
        private int _pointCols = 16;             // 区域一列的点数
        /// <summary>
        /// Default that SetLedPointInfo replaces. It bounds row indices in every range check.
        /// </summary>
        private int _pointRows = 16;             // 区域一行的点数

        /// <summary>
        /// When true, mouse and arrow input only repaint, and clear, undo, automatic fill and
        /// insert return without touching the lists.
        /// </summary>
        private bool _isStaticDistribute = false;          // 静态分布标记
        /// <summary>
        /// Number of scan regions. Regions two onward each need one start point, so completion
        /// requires _scanCount - 1 entries in the other-region list.
        /// </summary>
        private int _scanCount = 2;          // 扫描数为2
        /// <summary>
        /// Number of first-region slots to fill. Real points and placeholders together count toward
        /// it.
        /// </summary>
        private int _pointCountOfFirstScan = 8; // 第一组扫描区域点数

        /// <summary>
        /// At most one unassigned cell is highlighted under the pointer at a time. _FocusCol and
        /// _FocusRow remember that cell so it can be repainted normally when the pointer moves on.
        /// </summary>
        private bool _IsHasFocusPoint = false;     //false表示无交点，true表示有交点。
        private int _FocusCol = 0;
        private int _FocusRow = 0;
        /// <summary>
        /// Last pointer pixel position from a press or drag step. MoveScrollBar scrolls by the
        /// difference between this and the current position.
        /// </summary>
        private int _lastMouseX = 0;        // 记录上次鼠标位置，画点产生滚动条移动之后，必要的时候需要恢复
        private int _lastMouseY = 0;

        /// <summary>
        /// Windows key-down message id. ProcessCmdKey intercepts only this message.
        /// </summary>
        private readonly int WM_KEYDOWN = 0x0100;

        private SolidBrush _LedPtBrush = new SolidBrush(Color.White);
        private SolidBrush _LedPtEdgeBrush = new SolidBrush(Color.LightSkyBlue);
        private SolidBrush _LedPtFocusBrush = new SolidBrush(Color.White);

        private SolidBrush _LedPtEdgeFocusBrush = new SolidBrush(Color.Yellow);
        private SolidBrush _LedPtDistributeBrush = new SolidBrush(Color.LightYellow);
        private SolidBrush _FirstDistrtPtBrush = new SolidBrush(Color.Red);

        private Font _DistrtNumberFont = new Font("System", 14, FontStyle.Regular);
        private Color _DistrtNumberClr = Color.Black;
        private Pen _LedBorderPen = new Pen(Color.Black);
        private Pen _ConnectLinePen = new Pen(Color.Red);

        private List<Point> _mouseLeftDownMove = new List<Point>();

        /// <summary>
        /// Designer container, disposed in Dispose when present.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The setter does not repaint, unlike the appearance properties below.
        /// </summary>
        public bool IsStaticDistribute
        {
            set { _isStaticDistribute = value; }
            get { return _isStaticDistribute; }
        }

        public bool IsNeedDrawPoint
        {
            get { return _bNeedDrawPoint; }
            // Switches between circle drawing and filled-rectangle drawing for every cell, then
            // repaints.
            set { _bNeedDrawPoint = value; this.Refresh(); }
        }

        public bool IsFinishScan
        {
            get { return _isFinishScan; }
        }

        public Color PointLineColor
        {
            get { return _LedBorderPen.Color; }
            set { _LedBorderPen.Color = value; this.Refresh(); }
        }

        public Color PointColor
        {
            get { return _LedPtBrush.Color; }
            set { _LedPtBrush.Color = value; this.Refresh(); }
        }
        
        public Color PointEdgeZoneClr
        {
            get { return _LedPtEdgeBrush.Color; }
            set { _LedPtEdgeBrush.Color = value; this.Refresh(); }
        }

        public Color PointFocusColor
        {
            set { _LedPtFocusBrush.Color = value; this.Refresh(); }
            get { return _LedPtFocusBrush.Color; }
        }

        public Color PointEdgeFocusClr
        {
            set { _LedPtEdgeFocusBrush.Color = value; this.Refresh(); }
            get { return _LedPtEdgeFocusBrush.Color; }
        }

        public Color ConnectLineColor
        {
            set { _ConnectLinePen.Color = value; this.Refresh(); }
            get { return _ConnectLinePen.Color; }
        }

        public Color PointDistributeColor
        {
            set { _LedPtDistributeBrush.Color = value; this.Refresh(); }
            get { return _LedPtDistributeBrush.Color; }
        }

        public Color FirstDistrtPointClr
        {
            set { _FirstDistrtPtBrush.Color = value; this.Refresh(); }
            get { return _FirstDistrtPtBrush.Color; }
        }

        /// <summary>
        /// 设置画线的宽度
        /// </summary>
        public float ConnectLineWidth
        {
            set { _ConnectLinePen.Width = value; this.Refresh(); }
            get { return _ConnectLinePen.Width; }
        }

        /// <summary>
        /// 区域一横行有多少个点，只读
        /// </summary>
        public int PointCols
        {
            get { return _pointCols; }
        }

        /// <summary>
        /// 配置界面是每个区域的行，硬件读出来是区域的列，只读
        /// </summary>
        public int PointRows
        {
            get { return _pointRows; }
        }

        public Font DistrbtNumberFont
        {
            // Stores a clone, so the caller keeps ownership of the font it passed. The getter
            // returns the internal instance, which Dispose releases.
            set { _DistrtNumberFont = (Font)value.Clone(); this.Refresh(); }
            get { return _DistrtNumberFont; }
        }

        public Color DistrbtNumberColor
        {
            set { _DistrtNumberClr = value; this.Refresh(); }
            get { return _DistrtNumberClr; }
        }

        public bool IsDrawConnectLine
        {
            get { return _drawConnectLine; }
            set { _drawConnectLine = value; this.Refresh(); }
        }

        /// <summary>
        /// With One, the point at index 1 is labelled "2". With the other value it is labelled "1".
        /// Index 0 is labelled A in either case.
        /// </summary>
        public FirstDrawNumberType FirstScanNumberBeginType
        {
            set { _firstNumberType = value; this.Refresh(); }
            get { return _firstNumberType; }
        }
        
        /// <summary>
        /// Forwards to UndoLastEvent subscribers, if any.
        /// </summary>
        private void OnUndoLastStepEvent(object sender, UndoLastStepEventArgs e)
        {
            if (UndoLastEvent != null)
            {
                UndoLastEvent(sender, e);
            }
        }

        public LedPointGrid()
        {
            InitializeComponent();
            this.DrawPanel.CreateGraphics().SmoothingMode = SmoothingMode.AntiAlias;
            // Sets the base grid's module size to 20 in both directions before any layout is
            // given.
            this.ModuleHeight = 20;
            this.ModuleWidth = 20;
        }

        /// <summary>
        /// 初始化或者发生变化后必须调用此接口才能分布
        /// </summary>
        /// <param name="cols">横行点数</param>
        /// <param name="rows">竖行点数</param>
        /// <param name="ScanCount">扫描数</param>
        /// <param name="PointCountOfOneScan">/第一组扫描数</param>
        /// <returns></returns>
        public virtual bool SetLedPointInfo(int cols, int rows, int ScanCount, int PointCountOfOneScan)
        {
            // Grid dimensions go to the base grid first. Only if it accepts them are the counts
            // stored and all four lists wiped, so an earlier layout never survives a change of
            // shape.
            if (this.SetColumnAndRow(cols, rows))
            {
                _pointCols = cols;
                _pointRows = rows;
                _scanCount = ScanCount;
                _pointCountOfFirstScan = PointCountOfOneScan;

                _firstScanPointList.Clear();
                _firstPointOfOtherScanList.Clear();
                _lastOperateList.Clear();
                _invalidPointIndexList.Clear();

                _isFinishScan = false;
                this.Refresh();
                // Zero points and zero scans means there is nothing to lay out, so the layout
                // counts as finished at once. The flag is raised after the repaint.
                if (PointCountOfOneScan == 0 && ScanCount == 0)
                {
                    _isFinishScan = true;
                }
                _isSetRowsAndCols = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 清除所有点的分布信息，恢复未分布点的初始状态，成功调用此接口表示通知上面的分布已经完成，要重新分布
        /// </summary>
        /// <returns></returns>
        public virtual bool ClearAllDistribution()
        {
            // Returns false without setup. In static mode it also returns false, because static
            // layouts are left intact; there it only recomputes completion for a single-scan
            // layout.
            if (!_isSetRowsAndCols)
            {
                _isFinishScan = false;
                return false;
            }
            else if (_isStaticDistribute)          // 静态分布的时候点全啦，不用清除分布信息
            {
                if (_scanCount == 1 && _firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)      
                {
                    _isFinishScan = true;
                }
                return false;
            }
            else if ((_firstScanPointList.Count + _invalidPointIndexList.Count <= 0) && (_firstPointOfOtherScanList.Count <= 0))     
            {
                if (_pointCountOfFirstScan == 0 && _scanCount == 0)
                {
                    _isFinishScan = true;
                }
                return true;      // 分布信息为空，认为是清除分布信息成功
            }
            else            // 重新绘画
            {
                // Wipes points, starts, placeholders and the undo log together, so no later undo
                // can refer to removed points.
                _firstPointOfOtherScanList.Clear();
                _firstScanPointList.Clear();
                _lastOperateList.Clear();
                _invalidPointIndexList.Clear();

                this.Refresh();
                _isFinishScan = false;
                return true;
            }
        }

        /// <summary>
        /// 撤销上一步操作的分布信息
        /// </summary>
        /// <returns>撤销了几个点</returns>
        public virtual int UndoLastDistribution()
        {
            // Removes the most recent action and scrolls so the new last point stays in view. It
            // returns the number of entries removed, or 0 when nothing was undone.
            int curOffsetPointX, curOffsetPointY, curColBeginNo, curRowBeginNo;
            float curFullLampWidth, curFullLampHeight, curFullLampBeginX, curFullLampBeginY;
            int offsetMoveScrollBarX = 0;
            int offsetMoveScrollBarY = 0;

            // Takes the scroll reference before anything is removed: the pixel centre of the
            // latest point relative to the first visible cell. For example, column 5 with visible
            // columns starting at 2 and a 20 px cell width gives (5 - 2) * 20 + 10 = 70.
            if (GetDisplayRegion(out curRowBeginNo, out curColBeginNo, out curOffsetPointY, out curOffsetPointX,
                out curFullLampBeginX, out curFullLampBeginY, out curFullLampWidth, out curFullLampHeight))
            {
                if (_firstPointOfOtherScanList.Count == 0)
                {
                    if (_firstScanPointList.Count != 0)
                    {
                        offsetMoveScrollBarX = (_firstScanPointList[_firstScanPointList.Count - 1].X
                            - curColBeginNo) * (int)curFullLampWidth + (int)curFullLampWidth / 2;
                        offsetMoveScrollBarY = (_firstScanPointList[_firstScanPointList.Count - 1].Y
                            - curRowBeginNo) * (int)curFullLampHeight + (int)curFullLampHeight / 2;
                    }
                    else
                    {
                        // With no points the reference is (0, 0). MoveScrollBarUseKeyPress treats
                        // that as a request to reset both scrollbars.
                        offsetMoveScrollBarX = 0;
                        offsetMoveScrollBarY = 0;
                    }
                }
                else
                {
                    offsetMoveScrollBarX = (_firstPointOfOtherScanList[_firstPointOfOtherScanList.Count - 1].X
                        - curColBeginNo) * (int)curFullLampWidth + (int)curFullLampWidth / 2;
                    offsetMoveScrollBarY = (_firstPointOfOtherScanList[_firstPointOfOtherScanList.Count - 1].Y
                        - curRowBeginNo) * (int)curFullLampHeight + (int)curFullLampHeight / 2;
                }
            }

            // The guards match those of ClearAllDistribution. An empty first region means nothing
            // can be undone.
            if (!_isSetRowsAndCols)
            {
                _isFinishScan = false;
                return 0;
            }
            else if (_isStaticDistribute)
            {
                if (_scanCount == 1 && _firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)
                {
                    _isFinishScan = true;
                }
                return 0;
            }
            else if (_firstScanPointList.Count + _invalidPointIndexList.Count <= 0)
            {
                if (_pointCountOfFirstScan == 0 && _scanCount == 0)
                {
                    _isFinishScan = true;
                }
                return 0;
            }
            else
            {
                int realRemove = 0;
                // While other-region starts exist, only the newest start is removed. If the last
                // log entry is Automatic, the undo refuses and returns 0.
                if (_firstPointOfOtherScanList.Count > 0)
                {
                    if (_lastOperateList[_lastOperateList.Count - 1].OperateType == LastOperateType.Automatic)
                    {
                        return 0;
                    }

                    _firstPointOfOtherScanList.RemoveAt(_firstPointOfOtherScanList.Count - 1);
                    _lastOperateList.RemoveAt(_lastOperateList.Count - 1);
                    realRemove = 1;
                }
                else
                {
                    // First-region undo pops the last log entry. Automatic entries remove
                    // OperateNum trailing points as one batch, and MouseClick entries remove one
                    // point.
                    if (_lastOperateList != null && _lastOperateList.Count > 0)
                    {
                        int operateIndex = _lastOperateList.Count - 1;
                        if (_lastOperateList[operateIndex].OperateType == LastOperateType.Automatic)
                        {
                            // OperateNum至少1个，否则生成自动分布的时候会报错
                            for (int i = 0; i < _lastOperateList[operateIndex].OperateNum; i++)
                            {
                                _firstScanPointList.RemoveAt(_firstScanPointList.Count - 1);
                            }
                            realRemove = _lastOperateList[operateIndex].OperateNum;
                        }
                        else
                        {
                            _firstScanPointList.RemoveAt(_firstScanPointList.Count - 1);
                            realRemove = 1;
                        }
                        _lastOperateList.RemoveAt(operateIndex);
                    }

                    // Drops placeholders that now sit at or past the end of the combined list,
                    // counting each one as removed. The loop walks backwards so RemoveAt does not
                    // shift entries still to be checked, and the threshold shrinks as entries go.
                    // Example: 3 real points and positions [3, 4] give a threshold of 4, so 4 is
                    // dropped; then 3 + 1 - 1 = 3, so 3 is dropped too.
                    for (int i = _invalidPointIndexList.Count - 1; i >= 0; i--)
                    {
                        if (_invalidPointIndexList[i] < 0
                            || _invalidPointIndexList[i] >= (_firstScanPointList.Count
                            + _invalidPointIndexList.Count - 1))
                        {
                            _invalidPointIndexList.RemoveAt(i);
                            realRemove++;
                        }
                    }
                }

                // Subscribers are told the count before the repaint and the scroll adjustment.
                OnUndoLastStepEvent(this, new UndoLastStepEventArgs(realRemove));

                int offsetRefreshX = 0;
                int offsetRefreshY = 0;

                // The new reference is in cell coordinates, not pixels. MoveScrollBarUseKeyPress
                // converts it and compares it with the pixel reference taken before removal.
                if (_firstPointOfOtherScanList.Count == 0)       // 移除第一区
                {
                    if (_firstScanPointList.Count != 0)
                    {
                        offsetRefreshX
                            = _firstScanPointList[_firstScanPointList.Count - 1].X;
                        offsetRefreshY
                            = _firstScanPointList[_firstScanPointList.Count - 1].Y;
                    }
                    else
                    {
                        offsetRefreshX
                            = 0;
                        offsetRefreshY
                           = 0;
                    }
                }
                else
                {
                    offsetRefreshX
                          = _firstPointOfOtherScanList[_firstPointOfOtherScanList.Count - 1].X;
                    offsetRefreshY
                          = _firstPointOfOtherScanList[_firstPointOfOtherScanList.Count - 1].Y;
                }

                MoveScrollBarUseKeyPress(offsetMoveScrollBarX, offsetMoveScrollBarY,
                    offsetRefreshX, offsetRefreshY);
                this.Refresh();

                // Any successful undo leaves the layout unfinished.
                _isFinishScan = false;
                return realRemove;
            }
        }

        /// <summary>
        /// 自动分布，按照第一个区域之前的规律自动分布
        /// </summary>
        /// <returns></returns>
        public virtual bool AutomaticDistribute()
        {
            // Extends the first region by replaying the path's own steps. It needs setup, a
            // non-static mode and at least two points, because each step is the difference between
            // two consecutive recorded points.
            if (!_isSetRowsAndCols)            // 判断是否已经设置过行列，未设置过不做任何操作
            {
                _isFinishScan = false;
                return false;
            }
            else if (_isStaticDistribute)		// 静态扫描，不用区分点不够
            {
                if (_scanCount == 1 && _firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)
                {
                    _isFinishScan = true;
                }
                return false;
            }
            else if (_firstScanPointList.Count <= 1)        // 至少得有两个点才能自动分布，否则无法确定分布规律
            {
                if (_scanCount == 1 && _firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)
                {
                    _isFinishScan = true;
                }
                return false;
            }
            else if (_firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)    // 点已经分布够了
            {
                if (_scanCount == 1)
                {
                    _isFinishScan = true;
                }
                return true;
            }

            int realCount = 0;
            int offsetX, offsetY;
            int basePointX, basePointY, raletivePointX, raletivePointY;

            // Iteration i applies the step from point i - 1 to point i to the current last point.
            // Because added points join the list, later steps can come from them. Example:
            // (0,0),(1,0),(1,1) adds (2,1) with step (1,0), then (2,2) with step (0,1), then (3,2)
            // with step (1,0).
            for (int i = 1; i <= _pointCountOfFirstScan; i++)
            {
                if (_firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)    // 如果点数减去无效点已经够显示点数，就停止自动分布
                {
                    break;
                }

                basePointX = _firstScanPointList[i].X;
                basePointY = _firstScanPointList[i].Y;

                raletivePointX = _firstScanPointList[i - 1].X;
                raletivePointY = _firstScanPointList[i - 1].Y;

                offsetX = basePointX - raletivePointX;
                offsetY = basePointY - raletivePointY;

                int addPointX = _firstScanPointList[_firstScanPointList.Count - 1].X + offsetX;
                int addPointY = _firstScanPointList[_firstScanPointList.Count - 1].Y + offsetY;

                // Filling stops at the first candidate that falls outside the grid columns. Points
                // already added are kept.
                if (addPointX >= 0 && addPointX < _pointCols)
                {
                }
                else
                {
                    break;
                }

                // The same stop applies to rows.
                if (addPointY >= 0 && addPointY < _pointRows)
                {
                }
                else
                {
                    break;
                }

                // A candidate cell that is already in the path also stops the fill.
                if (_firstScanPointList.Contains(new Point(addPointX, addPointY)))       // 如果点重复了，就停止自动分布
                {
                    break;
                }

                _firstScanPointList.Add(new Point(addPointX, addPointY));
                realCount++;

                // Reaching the slot count repaints early. It finishes the layout only for a single
                // scan, since other regions still need start points.
                if (_firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)
                {
                    this.Refresh();
                    if (_scanCount == 1)
                    {
                        _isFinishScan = true;
                    }
                }

                if (PointDrawedEvent != null)
                {
                    PointDrawedEvent(addPointX, addPointY);
                }
            }

            // All points added in this call share one Automatic log entry, so a single undo
            // removes the whole batch. A call that added nothing logs nothing but still returns
            // true.
            if (realCount > 0)
            {
                LastOpeateStruct tmpLastOperate;
                tmpLastOperate.OperateNum = realCount;
                tmpLastOperate.OperateType = LastOperateType.Automatic;
                _lastOperateList.Add(tmpLastOperate);
            }

            this.Refresh();
            return true;
        }

        /// <summary>
        /// 获取所有已经分布点坐标(已经绝对分布的点，无效点顺序保持为已分布的顺序)包含第一区域
        /// </summary>
        /// <param name="pointLocList"></param>
        /// <returns></returns>
        public virtual bool GetPointDistributionOfFirstScan(out List<Point> pointLocList)
        {
            // Produces the first-region order with placeholders in place. Without setup, with a
            // zero slot count or with nothing recorded, the result is null and false.
            pointLocList = new List<Point>();

            if (!_isSetRowsAndCols)
            {
                pointLocList = null;
                return false;
            }
            else if (_pointCountOfFirstScan == 0)
            {
                pointLocList = null;
                return false;
            }
            else if (_firstScanPointList.Count + _invalidPointIndexList.Count == 0)
            {
                pointLocList = null;
                return false;
            }

            // Real points are copied first, in wiring order.
            for (int i = 0; i < _firstScanPointList.Count; i++)
            {
                pointLocList.Add(_firstScanPointList[i]);
            }

            // Each recorded position in turn gets the fixed placeholder Point(255, 255) inserted,
            // which shifts later real points right. Example: real [a, b, c] with position [1]
            // gives [a, (255,255), b, c].
            Point invalidP = new Point(255, 255);
            for (int i = 0; i < _invalidPointIndexList.Count; i++)
            {
                // A position beyond the current length returns false, with the partly built list
                // still assigned rather than null.
                if (_invalidPointIndexList[i] < 0 || _invalidPointIndexList[i] > pointLocList.Count)
                {
                    return false;
                }

                pointLocList.Insert(_invalidPointIndexList[i], invalidP);
            }

            return true;
        }

        /// <summary>
        /// 获取各扫描区域第一个点的位置集合，异常返回null
        /// </summary>
        /// <param name="firstPointList"></param>
        /// <returns></returns>
        public virtual bool GetFirstPointOfAllScan(out List<Point> firstPointList)
        {
            // The result starts with the first first-region point, followed by the other regions'
            // starts in pick order. It is null and false without setup, with a zero slot count or
            // with an empty first region.
            firstPointList = new List<Point>();

            if (!_isSetRowsAndCols)
            {
                firstPointList = null;
                return false;
            }
            else if (_pointCountOfFirstScan == 0)
            {
                firstPointList = null;
                return false;
            }
            else if (_firstScanPointList.Count == 0)
            {
                firstPointList = null;
                return false;
            }
            else if (_firstPointOfOtherScanList.Count == 0)
            {
                firstPointList = new List<Point>();
                firstPointList.Add(_firstScanPointList[0]);
                return true;
            }

            firstPointList = new List<Point>();
            firstPointList.Add(_firstScanPointList[0]);
            for (int i = 0; i < _firstPointOfOtherScanList.Count; i++)
            {
                firstPointList.Add(_firstPointOfOtherScanList[i]);
            }
            return true;
        }

        /// <summary>
        /// 加载所有分布信息，pointOfFirstScanList第一扫描区域的位置，firstPointAllScanList各扫描区域第一个点的位置
        /// </summary>
        /// <param name="pointOfFirstScanList"></param>
        /// <param name="firstPointAllScanList"></param>
        /// <returns></returns>
        public virtual bool LoadAllDistribution(List<Point> pointOfFirstScanList, List<Point> firstPointAllScanList)
        {
            // All state is wiped before validation, so a rejected load leaves an empty grid rather
            // than the previous layout.
            _isFinishScan = false;

            _firstPointOfOtherScanList.Clear();
            _lastOperateList.Clear();
            _firstScanPointList.Clear();
            _invalidPointIndexList.Clear();

            if (!_isSetRowsAndCols)
            {
                this.Refresh();
                return false;
            }
            else if (_pointCountOfFirstScan == 0 && _scanCount == 0)
            {
                this.Refresh();
                _isFinishScan = true;
                return false;
            }
            else if (pointOfFirstScanList == null || pointOfFirstScanList.Count < _pointCountOfFirstScan)
            {
                this.Refresh();
                return false;
            }
            else if (_scanCount > 1 && (firstPointAllScanList == null || firstPointAllScanList.Count < _scanCount))
            {
                this.Refresh();
                return false;
            }

            LastOpeateStruct curLastOpeate;
            // Only the first _pointCountOfFirstScan entries are read. An entry whose X reaches the
            // column count or whose Y reaches the row count is skipped, so fewer points can be
            // loaded than supplied.
            for (int i = 0; i < _pointCountOfFirstScan; i++)
            {
                if (pointOfFirstScanList[i].X >= _pointCols || pointOfFirstScanList[i].Y >= _pointRows)
                {
                    continue;
                }

                // Each loaded point is logged as a single MouseClick, so later undos remove loaded
                // points one at a time.
                _firstScanPointList.Add(pointOfFirstScanList[i]);
                curLastOpeate.OperateNum = 1;
                curLastOpeate.OperateType = LastOperateType.MouseClick;
                _lastOperateList.Add(curLastOpeate);

                if (_firstScanPointList.Count >= _pointCountOfFirstScan)
                {
                    if (_scanCount == 1)
                    {
                        this.Refresh();
                        _isFinishScan = true;
                    }
                }

                if (PointDrawedEvent != null)
                {
                    PointDrawedEvent(pointOfFirstScanList[i].X, pointOfFirstScanList[i].Y);
                }
            }

            if (_scanCount > 1)
            {
                // Starts are read from index 1. Completion is set once _scanCount - 1 of them are
                // accepted.
                for (int i = 1; i < _scanCount; i++)
                {
                    if (firstPointAllScanList[i].X >= _pointCols || firstPointAllScanList[i].Y >= _pointRows)
                    {
                        continue;
                    }

                    _firstPointOfOtherScanList.Add(firstPointAllScanList[i]);
                    curLastOpeate.OperateNum = 1;
                    curLastOpeate.OperateType = LastOperateType.MouseClick;
                    _lastOperateList.Add(curLastOpeate);
                    if (_firstPointOfOtherScanList.Count >= _scanCount - 1)
                    {
                        this.Refresh();
                        _isFinishScan = true;
                    }

                    if (PointDrawedEvent != null)
                    {
                        PointDrawedEvent(firstPointAllScanList[i].X, firstPointAllScanList[i].Y);
                    }
                }
            }
            
            this.Refresh();
            return true;
        }

        /// <summary>
        /// 在当前点显示位置插入invalidPointCnt个无效点
        /// </summary>
        /// <param name="invalidPointCnt">无效点个数</param>
        /// <returns></returns>
        public virtual bool InsertSertInvalidPointInCurPosition(int invalidPointCnt)
        {
            // 不满足插入无效点的条件
            if (!_isSetRowsAndCols)            // 判断是否已经设置过行列，.
            {
                _isFinishScan = false;
                return false;
            }
            else if (_pointCountOfFirstScan == 0 && _scanCount == 0)
            {
                _isFinishScan = true;
                return false;
            }
            else if (_isStaticDistribute)		// 静态扫描，不用区分点不够
            {
                if (_scanCount == 1 && _firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)
                {
                    _isFinishScan = true;
                }
                return false;
            }
            else if (_firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)    // 点已经分布够了，不能插入无效显示点
            {
                if (_scanCount == 1)
                {
                    _isFinishScan = true;
                }
                return false;
            }

            // 插入无效点
            int invalidPointPos = _firstScanPointList.Count + _invalidPointIndexList.Count;     // 要插入点的序号
            for (int i = 0; i < invalidPointCnt; i++)
            {
                _invalidPointIndexList.Add(invalidPointPos);

                if (_firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)
                {
                    if (_scanCount == 1)
                    {
                        _isFinishScan = true;
                    }
                    break;
                }
                invalidPointPos++;
            }
            this.Refresh();
            return true;
        }

        /// <summary>
        /// Maps a cell to its pixel rectangle relative to the visible region that the base grid
        /// reports. It returns false for cells outside the grid or when the region cannot be read.
        /// </summary>
        private bool GetPointGridInfo(
            int ColNo,
            int RowNo,
            out float fGridBegX,
            out float fGridBegY,
            out float fGridWidth,
            out float fGridHeight,
            out bool IsIndrawZone
            )
        {
            fGridBegX = 0;
            fGridBegY = 0;
            fGridWidth = 0;
            fGridHeight = 0;
            IsIndrawZone = false;

            if (!(ColNo >= 0 && RowNo >= 0 && ColNo < _pointCols && RowNo < _pointRows))
            {
                return false;
            }

            int curOffsetPointX;
            int curOffsetPointY;
            int curColBeginNo;
            int curRowBeginNo;
            float curFullLampBeginX;
            float curFullLampBeginY;

            if (!GetDisplayRegion(out curRowBeginNo, out curColBeginNo, out curOffsetPointY, out curOffsetPointX,
                out curFullLampBeginX, out curFullLampBeginY, out fGridWidth, out fGridHeight))
            {
                return false;
            }

            // The reported last visible row and column are clamped to the last real index before
            // the visibility test.
            curOffsetPointY = Math.Min(curOffsetPointY, _pointRows - 1);      //Y
            curOffsetPointX = Math.Min(curOffsetPointX, _pointCols - 1);      //X

            // A cell counts as drawable only inside the visible column and row window. Draw
            // routines skip any other cell.
            if (ColNo >= curColBeginNo && RowNo >= curRowBeginNo && (ColNo <= curOffsetPointX) && (RowNo <= curOffsetPointY))
            {
                IsIndrawZone = true;
            }
            else
            {
                IsIndrawZone = false;
            }

            // Example: column 7, first visible column 4, width 20 and start offset 3 give x = 3 *
            // 20 + 3 = 63. Cells left of or above the view get negative coordinates.
            fGridBegX = (ColNo - curColBeginNo) * fGridWidth + curFullLampBeginX;
            fGridBegY = (RowNo - curRowBeginNo) * fGridHeight + curFullLampBeginY;

            return true;
        }

        /// <summary>
        /// Fills and outlines an outer circle in the edge colour, then fills an inner circle inset
        /// 3 px on each side. Example: diameter 13 gives an inner diameter of 7. The inner size is
        /// floored at 0 for tiny cells.
        /// </summary>
        private void DrawPoint(Graphics drawGraphic, float fPointBegX, float fPointBegY, float fDiameter, SolidBrush PointBrh, SolidBrush EdgeBrh, Pen BorderLine)
        {
            drawGraphic.FillEllipse(EdgeBrh, new RectangleF(fPointBegX, fPointBegY, fDiameter, fDiameter));
            drawGraphic.DrawEllipse(BorderLine, new RectangleF(fPointBegX, fPointBegY, fDiameter, fDiameter));
            drawGraphic.FillEllipse(PointBrh, new RectangleF(fPointBegX + 3, fPointBegY + 3,
                Math.Max(0, fDiameter - 6), Math.Max(0, fDiameter - 6)));
        }

        /// <summary>
        /// Rectangle-mode cell: the fill is inset by half the line width inside a border. Which
        /// edges lose half a line width or 1 px depends on the shown scrollbars and on whether the
        /// cell is in the last visible row or column.
        /// </summary>
        private void DrawRectangle(Graphics drawGraphic, int ColNo, int RowNo, Color BorderColor, Color CellBackColor, float GridX, float GridY, float GridWidth, float GridHeight)
        {
            //	记住curEndColumn,curEndRow指的是：正在显示的最后一列和
            //最后一行。当有滚动条的时候，这两个属性的值会用-1变化，否
            //则，等于modul的列数和行数
            int curEndColumn, curEndRow, curRowBeginNo, curColBeginNo;
            float curFullLampWidth, curFullLampHeight, curFullLampBeginX, curFullLampBeginY;
            GetDisplayRegion(out curRowBeginNo, out curColBeginNo, out curEndRow, out curEndColumn, out curFullLampBeginX, out curFullLampBeginY, out curFullLampWidth, out curFullLampHeight);
            // The brush and pen are made per call and disposed by the using blocks, which wrap the
            // whole branch chain below.
            using (SolidBrush cellBrush = new SolidBrush(CellBackColor))
            using (Pen borderPen = new Pen(BorderColor, LineWidth))
            if (IsShowHScrollBar && IsShowVScrollBar)
            {
                drawGraphic.FillRectangle(cellBrush,
                    new RectangleF(GridX + LineWidth / 2, GridY + LineWidth / 2,
                        (GridWidth - LineWidth), (GridHeight - LineWidth)));

                if ((RowNo + 1) == curEndRow)
                {
                    drawGraphic.DrawRectangle(borderPen, GridX, GridY,
                        GridWidth, GridHeight - LineWidth / 4);
                }
                else
                {
                    drawGraphic.DrawRectangle(borderPen, GridX, GridY,
                        GridWidth, GridHeight);
                }
            }
            else if (IsShowHScrollBar && !IsShowVScrollBar)
            {
                if ((RowNo + 1) == curEndRow)
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF(GridX + LineWidth / 2, GridY + LineWidth / 2,
                            (GridWidth - LineWidth), (GridHeight - LineWidth - 1)));

                    drawGraphic.DrawRectangle(borderPen, GridX, GridY,
                        GridWidth, GridHeight - LineWidth / 2);
                }
                else
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF(GridX + LineWidth / 2, GridY + LineWidth / 2,
                            (GridWidth - LineWidth), (GridHeight - LineWidth)));

                    drawGraphic.DrawRectangle(borderPen, GridX, GridY,
                        GridWidth, GridHeight);
                }
            }
            else if (!IsShowHScrollBar && IsShowVScrollBar)
            {
                if ((ColNo + 1) == curEndColumn)
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF(GridX + LineWidth / 2, GridY + LineWidth / 2,
                            (GridWidth - LineWidth - 1), (GridHeight - LineWidth)));

                    drawGraphic.DrawRectangle(borderPen, GridX, GridY,
                        GridWidth - LineWidth / 2, GridHeight);
                }
                else
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF(GridX + LineWidth / 2, GridY + LineWidth / 2,
                            (GridWidth - LineWidth), (GridHeight - LineWidth)));

                    drawGraphic.DrawRectangle(borderPen, GridX, GridY,
                        GridWidth, GridHeight);
                }
            }
            else
            {
                if (((ColNo + 1) != curEndColumn) && ((RowNo + 1) != curEndRow))
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF(GridX + LineWidth / 2, GridY + LineWidth / 2,
                            (GridWidth - LineWidth), (GridHeight - LineWidth)));

                    drawGraphic.DrawRectangle(borderPen, GridX, GridY,
                        GridWidth, GridHeight);
                }
                else if (((ColNo + 1) == curEndColumn) && ((RowNo + 1) != curEndRow))
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF(GridX + LineWidth / 2, GridY + LineWidth / 2,
                            (GridWidth - LineWidth - 1), (GridHeight - LineWidth)));

                    drawGraphic.DrawRectangle(borderPen, GridX, GridY,
                        GridWidth - LineWidth / 2, GridHeight);
                }
                else if (((RowNo + 1) == curEndRow) && ((ColNo + 1) != curEndColumn))
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF(GridX + LineWidth / 2, GridY + LineWidth / 2,
                            (GridWidth - LineWidth), (GridHeight - LineWidth - 1)));

                    drawGraphic.DrawRectangle(borderPen, GridX, GridY,
                        GridWidth, GridHeight - LineWidth / 2);
                }
                else
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF(GridX + LineWidth / 2, GridY + LineWidth / 2,
                            (GridWidth - LineWidth - 1), (GridHeight - LineWidth - 1)));

                    drawGraphic.DrawRectangle(borderPen, GridX, GridY,
                        GridWidth - 1, GridHeight - 1);
                }
            }
        }

        /// <summary>
        /// Draws segments from this cell's centre to its previous and next points in the
        /// first-region order. Only the first-region path is connected. During a full paint each
        /// segment is drawn twice, once from each end.
        /// </summary>
        private void DrawConnectLine(Graphics drawGraphic, int ColNo, int RowNo)
        {
            if (!_drawConnectLine)
            {
                return;
            }

            if (!(ColNo >= 0 && RowNo >= 0 && ColNo < _pointCols && RowNo < _pointRows))
            {
                return;
            }

            float curPointCenterX;
            float curPointCenterY;
            if (!GetLedPointCenterXY(ColNo, RowNo, out curPointCenterX, out curPointCenterY))
            {
                return;
            }

            float nextPointCenterX;
            float nextPointCenterY;
            float lastPointCenterX;
            float lastPointCenterY;


            // Point equality is by value, so IndexOf finds the cell's position in the wiring
            // order. Cells not on the path draw no lines.
            int curPointIndex = _firstScanPointList.IndexOf(new Point(ColNo, RowNo));
            if (curPointIndex == -1)
            {
                return;
            }

            if (curPointIndex > 0)
            {
                if (GetLedPointCenterXY(_firstScanPointList[curPointIndex - 1].X, _firstScanPointList[curPointIndex - 1].Y,
                out lastPointCenterX, out lastPointCenterY))
                {
                    drawGraphic.DrawLine(_ConnectLinePen, new PointF(curPointCenterX, curPointCenterY), new PointF(lastPointCenterX, lastPointCenterY));
                }
            }

            if (curPointIndex < _firstScanPointList.Count - 1)
            {
                if (GetLedPointCenterXY(_firstScanPointList[curPointIndex + 1].X, _firstScanPointList[curPointIndex + 1].Y,
                    out nextPointCenterX, out nextPointCenterY))
                {
                    drawGraphic.DrawLine(_ConnectLinePen, new PointF(curPointCenterX, curPointCenterY), new PointF(nextPointCenterX, nextPointCenterY));
                }
            }
        }

        /// <summary>
        /// Lines are drawn for every path point, visible or not, so segments that run into the view
        /// from off-screen points still appear.
        /// </summary>
        private void DrawAllConnectLine(Graphics drawGraphic)
        {
            if (!_drawConnectLine)
            {
                return;
            }
            for (int i = 0; i < _firstScanPointList.Count; i++)
            {
                DrawConnectLine(drawGraphic, _firstScanPointList[i].X, _firstScanPointList[i].Y);
            }
        }

        /// <summary>
        /// Centres the label on the circle: x = start + diameter / 2 - text width / 2, and the same
        /// for y.
        /// </summary>
        private void DrawPointDisbtNumber(Graphics drawGraphic, float fPointBegX, float fPointBegY, float fDiameter, string number,
            Font numberFont, Color numberColor)
        {
            SizeF numStringSize = drawGraphic.MeasureString(number, numberFont);
            float fDrawNumBeginX = fPointBegX + fDiameter / 2 - numStringSize.Width / 2;
            float fDrawNumBeginY = fPointBegY + fDiameter / 2 - numStringSize.Height / 2;

            using (SolidBrush numberBrush = new SolidBrush(numberColor))
            {
                drawGraphic.DrawString(number, numberFont, numberBrush,
                    new PointF(fDrawNumBeginX, fDrawNumBeginY));
            }
        }

        /// <summary>
        /// Gives the cell centre even when the cell is outside the visible window, because it
        /// ignores IsIndrawZone. This lets lines reach off-screen neighbours.
        /// </summary>
        private bool GetLedPointCenterXY(int ColNo, int RowNo, out float fCenterX, out float fCenterY)
        {
            fCenterX = 0;
            fCenterY = 0;
            float lampWidth, lampHeight, lampBeginX, lampBeginY;
            bool IsIndrawZone;
            if (!GetPointGridInfo(ColNo, RowNo, out lampBeginX, out lampBeginY, out lampWidth, out lampHeight, out IsIndrawZone))
            {
                return false;
            }

            fCenterX = lampBeginX + lampWidth / 2;
            fCenterY = lampBeginY + lampHeight / 2;
            return true;
        }

        private void DrawLedPointInfo(Graphics drawGraphic, int ColNo, int RowNo, bool Focus)
        {
            float lampWidth, lampHeight, lampBeginX, lampBeginY;
            bool IsIndrawZone;

            if (!GetPointGridInfo(ColNo, RowNo, out lampBeginX, out lampBeginY, out lampWidth, out lampHeight, out IsIndrawZone))
            {
                return;
            }

            if (!IsIndrawZone)
            {
                return;
            }

            // Example: a 20 x 30 cell gives a diameter of 13, placed (20 - 13) / 2 = 3.5 px in
            // from the left and 8.5 px down. The Max and Min calls keep the circle inside cells
            // smaller than that diameter.
            _LedPtRadius = (int)(Math.Min(lampWidth, lampHeight) * 2 / 3);
            float pointBegX = Math.Max(lampBeginX, lampBeginX + (lampWidth - _LedPtRadius) / 2);
            float pointBegY = Math.Max(lampBeginY, lampBeginY + (lampHeight - _LedPtRadius) / 2);
            float pointRadius = Math.Min(lampWidth, Math.Min(lampHeight, _LedPtRadius));

            // The hover highlight replaces the normal look. Callers pass Focus only for unassigned
            // cells.
            if (Focus)
            {
                if (!_bNeedDrawPoint)
                {
                    DrawRectangle(drawGraphic, ColNo, RowNo, _LedPtEdgeFocusBrush.Color, _LedPtFocusBrush.Color,
                        lampBeginX, lampBeginY, lampWidth, lampHeight);
                }
                else
                {
                    DrawPoint(drawGraphic, pointBegX, pointBegY, pointRadius, _LedPtFocusBrush, _LedPtEdgeFocusBrush, _LedBorderPen);
                }
            }
            else
            {
                // First-region cells: the first is filled with the first-point colour, and the
                // others with the distributed colour.
                if (_firstScanPointList.Contains(new Point(ColNo, RowNo)))          //  是已经分布点
                {
                    int pointIndex = _firstScanPointList.IndexOf(new Point(ColNo, RowNo));
                    if (pointIndex == 0)        // 画红色，其他画已分布颜色
                    {
                        if (_bNeedDrawPoint)
                        {
                            DrawPoint(drawGraphic, pointBegX, pointBegY, pointRadius, _FirstDistrtPtBrush, _LedPtEdgeBrush, _LedBorderPen);
                        }
                        else
                        {
                            DrawRectangle(drawGraphic, ColNo, RowNo, this.LineColor, _FirstDistrtPtBrush.Color,
                                lampBeginX, lampBeginY, lampWidth, lampHeight);
                        }
                    }
                    else
                    {
                        if (_bNeedDrawPoint)
                        {
                            DrawPoint(drawGraphic, pointBegX, pointBegY, pointRadius, _LedPtDistributeBrush, _LedPtEdgeBrush, _LedBorderPen);
                        }
                        else
                        {
                            DrawRectangle(drawGraphic, ColNo, RowNo, this.LineColor, this.PointDistributeColor,
                                lampBeginX, lampBeginY, lampWidth, lampHeight);
                        }
                    }

                    // The first point shows the letter A; the rest show numbers that follow
                    // FirstScanNumberBeginType.
                    if (pointIndex == 0)        // 第一个点显示为A，其余点显示序号
                    {
                        DrawPointDisbtNumber(drawGraphic, pointBegX, pointBegY, pointRadius, ((ScanIndex)pointIndex).ToString(), _DistrtNumberFont, _DistrtNumberClr);
                    }
                    else
                    {
                        if (_firstNumberType == FirstDrawNumberType.One)
                        {
                            DrawPointDisbtNumber(drawGraphic, pointBegX, pointBegY, pointRadius, (pointIndex + 1).ToString(), _DistrtNumberFont, _DistrtNumberClr);
                        }
                        else
                        {
                            DrawPointDisbtNumber(drawGraphic, pointBegX, pointBegY, pointRadius, pointIndex.ToString(), _DistrtNumberFont, _DistrtNumberClr);
                        }
                    }
                }
                else        // 还未分布点
                {
                    // Start points of other regions are drawn by the dedicated routine. Every
                    // remaining cell gets the plain look.
                    if (_firstPointOfOtherScanList.Contains(new Point(ColNo, RowNo)))       // 别的扫描区域第一个点
                    {
                        DrawOtherScanFirstPoint(drawGraphic, ColNo, RowNo);
                    }
                    else
                    {
                        if (_bNeedDrawPoint)
                        {
                            DrawPoint(drawGraphic, pointBegX, pointBegY, pointRadius, _LedPtBrush, _LedPtEdgeBrush, _LedBorderPen);
                        }
                        else
                        {
                            DrawRectangle(drawGraphic, ColNo, RowNo, this.LineColor, this.DrawRegionBackColor,
                                lampBeginX, lampBeginY, lampWidth, lampHeight);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same geometry as DrawLedPointInfo, but always filled with the first-point colour and
        /// labelled with a letter from its position among the other-region starts. In rectangle
        /// mode the border uses the edge colour.
        /// </summary>
        private void DrawOtherScanFirstPoint(Graphics drawGraphic, int ColNo, int RowNo)
        {
            float lampWidth, lampHeight, lampBeginX, lampBeginY;
            bool IsIndrawZone;

            if (!GetPointGridInfo(ColNo, RowNo, out lampBeginX, out lampBeginY, out lampWidth, out lampHeight, out IsIndrawZone))
            {
                return;
            }

            if (!IsIndrawZone)
            {
                return;
            }

            _LedPtRadius = (int)(Math.Min(lampWidth, lampHeight) * 2 / 3);
            float pointBegX = Math.Max(lampBeginX, lampBeginX + (lampWidth - _LedPtRadius) / 2);
            float pointBegY = Math.Max(lampBeginY, lampBeginY + (lampHeight - _LedPtRadius) / 2);
            float pointRadius = Math.Min(lampWidth, Math.Min(lampHeight, _LedPtRadius));

            if (_bNeedDrawPoint)
            {
                DrawPoint(drawGraphic, pointBegX, pointBegY, pointRadius, _FirstDistrtPtBrush, _LedPtEdgeBrush, _LedBorderPen);
            }
            else
            {
                DrawRectangle(drawGraphic, ColNo, RowNo, this._LedPtEdgeBrush.Color, _FirstDistrtPtBrush.Color,
                    lampBeginX, lampBeginY, lampWidth, lampHeight);
            }
            // 绘画序号字母
            int pointIndex = _firstPointOfOtherScanList.IndexOf(new Point(ColNo, RowNo));
            if (pointIndex >= 0)
            {
                DrawPointDisbtNumber(drawGraphic, pointBegX, pointBegY, pointRadius,
                    ((ScanIndex)(pointIndex + 1)).ToString(), _DistrtNumberFont, _DistrtNumberClr);// 序号字母0架对应B
            }
        }

        /// <summary>
        /// Drag scrolling: when the pointer is past either edge of the visible cell area, the
        /// matching scrollbar moves by the pixel distance since the last event, never below 0.
        /// Example: position 40, last x 300 and current x 315 beyond a 300 px width give 55.
        /// </summary>
        private void MoveScrollBar(int lastX, int lastY, int curX, int curY)
        {
            int curOffsetPointX, curOffsetPointY, curColBeginNo, curRowBeginNo;
            float curFullLampWidth, curFullLampHeight, curFullLampBeginX, curFullLampBeginY;

            if (!GetDisplayRegion(out curRowBeginNo, out curColBeginNo, out curOffsetPointY, out curOffsetPointX,
                out curFullLampBeginX, out curFullLampBeginY, out curFullLampWidth, out curFullLampHeight))
            {
                return;
            }

            // Pixel extent of the visible cells from the first visible column to the last visible
            // one, plus the start offset.
            float displayWidth = (curOffsetPointX - curColBeginNo) * curFullLampWidth + curFullLampBeginX;
            float displayHeight = (curOffsetPointY - curRowBeginNo) * curFullLampHeight + curFullLampBeginY;

            if (curX > 0 && curX < displayWidth)
            {
            }
            else
            {
                int curPosX = 0;
                GetHScrollPosition(out curPosX);
                int moveHPos = curPosX + (curX - lastX);

                if (moveHPos <= 0)
                {
                    SetHScroll(0);
                }
                else
                {
                    SetHScroll(moveHPos);
                }
            }

            if (curY > 0 && curY < displayHeight)
            {

            }
            else
            {
                int curPosY = 0;
                GetVScrollPosition(out curPosY);
                int moveVPos = curPosY + (curY - lastY);

                if (moveVPos <= 0)
                {
                    SetVScroll(0);
                }
                else
                {
                    SetVScroll(moveVPos);
                }
            }
        }

        /// <summary>
        /// Keyboard-driven scrolling. lastX and lastY are the pixel centre of the previous point,
        /// while curPointX and curPointY are cell indices, converted below to the new point's pixel
        /// centre.
        /// </summary>
        private void MoveScrollBarUseKeyPress(int lastX, int lastY, int curPointX, int curPointY)
        {
            int curOffsetPointX, curOffsetPointY, curColBeginNo, curRowBeginNo;
            float curFullLampWidth, curFullLampHeight, curFullLampBeginX, curFullLampBeginY;

            if (!GetDisplayRegion(out curRowBeginNo, out curColBeginNo, out curOffsetPointY, out curOffsetPointX,
                out curFullLampBeginX, out curFullLampBeginY, out curFullLampWidth, out curFullLampHeight))
            {
                return;
            }

            float displayWidth = (curOffsetPointX - curColBeginNo) * curFullLampWidth + curFullLampBeginX;
            float displayHeight = (curOffsetPointY - curRowBeginNo) * curFullLampHeight + curFullLampBeginY;

            int curX = (curPointX - curColBeginNo) * (int)curFullLampWidth + (int)curFullLampWidth / 2;
            int curY = (curPointY - curRowBeginNo) * (int)curFullLampHeight + (int)curFullLampHeight / 2;

            // A previous reference of (0, 0) marks the no-previous-point case, and both scrollbars
            // return to the origin.
            if (lastX == 0 && lastY == 0)
            {
                SetHScroll(0);
                SetVScroll(0);
                return;
            }

            // The horizontal scrollbar moves by the centre-to-centre distance only when the new
            // centre is outside the visible width.
            if (curX > 0 && curX < displayWidth)
            {
            }
            else
            {
                int curPosX = 0;
                GetHScrollPosition(out curPosX);
                int moveHPos = curPosX + (curX - lastX);

                if (moveHPos <= 0)
                {
                    SetHScroll(0);
                }
                else
                {
                    SetHScroll(moveHPos);
                }
            }

            // The vertical test needs more than half a cell height, so a point in the top visible
            // row, whose centre is exactly half a height, also scrolls. Example: a 20 px cell
            // gives curY 10 and lastY 30, so the scroll position drops by 20.
            if (curY > (int)curFullLampHeight / 2 && curY < displayHeight)
            {
                
            }
            else
            {
                int curPosY = 0;
                GetVScrollPosition(out curPosY);
                int moveVPos = curPosY + (curY - lastY);

                if (moveVPos <= 0)
                {
                    SetVScroll(0);
                }
                else
                {
                    SetVScroll(moveVPos);
                }
            }
        }

        /// <summary>
        /// Arrow-key placement: scrolls toward the target cell, then adds it as the next
        /// first-region point or, once that region is full, as the next region start. Static mode
        /// only repaints.
        /// </summary>
        private void KeyPressHandle(Point keyPressPoint)
        {
            if (_isStaticDistribute)
            {
                this.Refresh();
                return;
            }

            int curActionX = keyPressPoint.X;
            int curActionY = keyPressPoint.Y;

            int curOffsetPointX, curOffsetPointY, curColBeginNo, curRowBeginNo;
            float curFullLampWidth, curFullLampHeight, curFullLampBeginX, curFullLampBeginY;

            if (!GetDisplayRegion(out curRowBeginNo, out curColBeginNo, out curOffsetPointY, out curOffsetPointX,
                out curFullLampBeginX, out curFullLampBeginY, out curFullLampWidth, out curFullLampHeight))
            {
                return;
            }

            // The scroll reference is the latest point's pixel centre, taken from the start list
            // when it has entries and otherwise from the first-region list.
            int offsetMoveScrollBarX = 0;
            int offsetMoveScrollBarY = 0;

            if (_firstPointOfOtherScanList.Count == 0)
            {
                if (_firstScanPointList.Count != 0)
                {
                    offsetMoveScrollBarX = (_firstScanPointList[_firstScanPointList.Count - 1].X
                        - curColBeginNo) * (int)curFullLampWidth + (int)curFullLampWidth / 2;
                    offsetMoveScrollBarY = (_firstScanPointList[_firstScanPointList.Count - 1].Y
                        - curRowBeginNo) * (int)curFullLampHeight + (int)curFullLampHeight / 2;
                }
                else
                {
                    offsetMoveScrollBarX = 0;
                    offsetMoveScrollBarY = 0;
                }
            }
            else
            {
                offsetMoveScrollBarX = (_firstPointOfOtherScanList[_firstPointOfOtherScanList.Count - 1].X
                    - curColBeginNo) * (int)curFullLampWidth + (int)curFullLampWidth / 2;
                offsetMoveScrollBarY = (_firstPointOfOtherScanList[_firstPointOfOtherScanList.Count - 1].Y
                    - curRowBeginNo) * (int)curFullLampHeight + (int)curFullLampHeight / 2;
            }

            // 用方向键盘触发移动滚动条，所以需要通过上一个点的位置来计算，第一个点的时候就上一个点就是自己，开始滚动条不动
            MoveScrollBarUseKeyPress(offsetMoveScrollBarX, offsetMoveScrollBarY,
                curActionX, curActionY);

            // 1、第一组扫描点位已经够了，区域点位不够的时候复制路线到别的区域
            if (_firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)
            {
                // All starts are already placed, so the key only marks the layout finished and
                // adds nothing.
                if (_firstPointOfOtherScanList.Count >= _scanCount - 1)
                {
                    _isFinishScan = true;
                }
                else
                {
                    _isFinishScan = false;
                    // The target is accepted only if it is in neither list and inside the grid. A
                    // rejected target adds nothing, though scrolling has already happened.
                    if (!(_firstScanPointList.Contains(new Point(curActionX, curActionY)))
                        && !(_firstPointOfOtherScanList.Contains(new Point(curActionX, curActionY))))
                    {
                        if (!(curActionY >= 0 && curActionX >= 0 && curActionY < _pointRows && curActionX < _pointCols))
                        {
                            return;
                        }
                        _firstPointOfOtherScanList.Add(new Point(curActionX, curActionY));
                        LastOpeateStruct tmpLastOpeate;
                        tmpLastOpeate.OperateNum = 1;
                        tmpLastOpeate.OperateType = LastOperateType.MouseClick;
                        _lastOperateList.Add(tmpLastOpeate);

                        this.Refresh();
                        if (_firstPointOfOtherScanList.Count >= _scanCount - 1)
                        {
                            _isFinishScan = true;
                        }

                        if (PointDrawedEvent != null)
                        {
                            PointDrawedEvent(curActionX, curActionY);
                        }
                        _lastMouseX = keyPressPoint.X;
                        _lastMouseY = keyPressPoint.Y;
                    }
                }
            }
            else        // 第一组数组没够
            {
                _isFinishScan = false;
                // While the first region is incomplete, only that list is checked for duplicates
                // before the cell is appended.
                if (!(_firstScanPointList.Contains(new Point(curActionX, curActionY))))
                {
                    if (!(curActionY >= 0 && curActionX >= 0 && curActionY < _pointRows && curActionX < _pointCols))
                    {
                        return;
                    }
                    _firstScanPointList.Add(new Point(curActionX, curActionY));
                    LastOpeateStruct tmpLastOpeate;
                    tmpLastOpeate.OperateNum = 1;
                    tmpLastOpeate.OperateType = LastOperateType.MouseClick;
                    _lastOperateList.Add(tmpLastOpeate);

                    this.Refresh();
                    // Completion from the first region alone applies only to single-scan layouts.
                    if (_scanCount == 1 && _firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)
                    {
                        _isFinishScan = true;
                    }

                    if (PointDrawedEvent != null)
                    {
                        PointDrawedEvent(curActionX, curActionY);
                    }
                    _lastMouseX = keyPressPoint.X;
                    _lastMouseY = keyPressPoint.Y;
                }
            }
        }

        /// <summary>
        /// Enter adds a region start below the anchor. It acts only once the first region is full;
        /// before that the key changes nothing.
        /// </summary>
        private void EnterPressHandle(Point enterPressPoint)
        {
            int curActionX = enterPressPoint.X;
            int curActionY = enterPressPoint.Y;

            if (_firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)
            {
                if (_firstPointOfOtherScanList.Count >= _scanCount - 1)
                {
                    _isFinishScan = true;
                }
                else
                {
                    _isFinishScan = false;
                    if (!(_firstScanPointList.Contains(new Point(curActionX, curActionY)))
                        && !(_firstPointOfOtherScanList.Contains(new Point(curActionX, curActionY))))
                    {
                        if (!(curActionY >= 0 && curActionX >= 0 && curActionY < _pointRows && curActionX < _pointCols))
                        {
                            return;
                        }

                        int curOffsetPointX, curOffsetPointY, curColBeginNo, curRowBeginNo;
                        float curFullLampWidth, curFullLampHeight, curFullLampBeginX, curFullLampBeginY;

                        // Unlike arrow handling, scrolling here happens only after the target has
                        // passed the duplicate and range checks.
                        if (!GetDisplayRegion(out curRowBeginNo, out curColBeginNo, out curOffsetPointY, out curOffsetPointX,
                            out curFullLampBeginX, out curFullLampBeginY, out curFullLampWidth, out curFullLampHeight))
                        {
                            return;
                        }

                        int offsetMoveScrollBarX = 0;
                        int offsetMoveScrollBarY = 0;

                        if (_firstPointOfOtherScanList.Count == 0)
                        {
                            if (_firstScanPointList.Count != 0)
                            {
                                offsetMoveScrollBarX = (_firstScanPointList[_firstScanPointList.Count - 1].X
                                    - curColBeginNo) * (int)curFullLampWidth + (int)curFullLampWidth / 2;
                                offsetMoveScrollBarY = (_firstScanPointList[_firstScanPointList.Count - 1].Y
                                    - curRowBeginNo) * (int)curFullLampHeight + (int)curFullLampHeight / 2;
                            }
                            else
                            {
                                offsetMoveScrollBarX = 0;
                                offsetMoveScrollBarY = 0;
                            }
                        }
                        else
                        {
                            offsetMoveScrollBarX = (_firstPointOfOtherScanList[_firstPointOfOtherScanList.Count - 1].X
                                - curColBeginNo) * (int)curFullLampWidth + (int)curFullLampWidth / 2;
                            offsetMoveScrollBarY = (_firstPointOfOtherScanList[_firstPointOfOtherScanList.Count - 1].Y
                                - curRowBeginNo) * (int)curFullLampHeight + (int)curFullLampHeight / 2;
                        }

                        // 用方向键盘触发移动滚动条，所以需要通过上一个点的位置来计算，第一个点的时候就上一个点就是自己，开始滚动条不动
                        MoveScrollBarUseKeyPress(offsetMoveScrollBarX, offsetMoveScrollBarY,
                            curActionX, curActionY);

                        _firstPointOfOtherScanList.Add(new Point(curActionX, curActionY));
                        LastOpeateStruct tmpLastOpeate;
                        tmpLastOpeate.OperateNum = 1;
                        tmpLastOpeate.OperateType = LastOperateType.MouseClick;
                        _lastOperateList.Add(tmpLastOpeate);

                        this.Refresh();
                        if (_firstPointOfOtherScanList.Count >= _scanCount - 1)
                        {
                            _isFinishScan = true;
                        }

                        if (PointDrawedEvent != null)
                        {
                            PointDrawedEvent(curActionX, curActionY);
                        }
                        _lastMouseX = enterPressPoint.X;
                        _lastMouseY = enterPressPoint.Y;
                    }
                }
            }
        }

        /// <summary>
        /// Left press adds the clicked cell. The released flag is cleared for any button, which
        /// arms drag adding in the move handler.
        /// </summary>
        private void LedPointGrid_DisPlayRegionMouseDown(object sender, MouseEventArgs e)
        {
            if (_isStaticDistribute)
            {
                this.Refresh();
                return;
            }

            _isLeftMouseUp = false;//左键按下标志为假
            if (e.Button == MouseButtons.Left)
            {
                if (_firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)
                {
                    if (_firstPointOfOtherScanList.Count >= _scanCount - 1)
                    {
                        _isFinishScan = true;
                        return;
                    }
                    else
                    {
                        _isFinishScan = false;

                        int column;
                        int row;

                        // The pointer is mapped to a cell by the base grid. The click is ignored
                        // if the mapping fails, if the cell is already used or if it lies outside
                        // the grid.
                        if (GetRowColumnIndexFromXY(e.X, e.Y, out row, out column))
                        {
                            if (!(_firstScanPointList.Contains(new Point(column, row)))
                                && !(_firstPointOfOtherScanList.Contains(new Point(column, row))))
                            {
                                if (!(row >= 0 && column >= 0 && row < _pointRows && column < _pointCols))
                                {
                                    return;
                                }

                                _firstPointOfOtherScanList.Add(new Point(column, row));
                                LastOpeateStruct tmpLastOpeate;
                                tmpLastOpeate.OperateNum = 1;
                                tmpLastOpeate.OperateType = LastOperateType.MouseClick;
                                _lastOperateList.Add(tmpLastOpeate);

                                this.Refresh();
                                if (_firstPointOfOtherScanList.Count >= _scanCount - 1)
                                {
                                    _isFinishScan = true;
                                }

                                if (PointDrawedEvent != null)
                                {
                                    PointDrawedEvent(column, row);
                                }
                            }
                        }
                    }
                }
                else
                {
                    _isFinishScan = false;

                    int column;
                    int row;

                    if (GetRowColumnIndexFromXY(e.X, e.Y, out row, out column))
                    {
                        if (!(_firstScanPointList.Contains(new Point(column, row))))
                        {
                            if (!(row >= 0 && column >= 0 && row < _pointRows && column < _pointCols))
                            {
                                return;
                            }

                            _firstScanPointList.Add(new Point(column, row));
                            LastOpeateStruct tmpLastOpeate;
                            tmpLastOpeate.OperateNum = 1;
                            tmpLastOpeate.OperateType = LastOperateType.MouseClick;
                            _lastOperateList.Add(tmpLastOpeate);

                            this.Refresh();
                            if (_scanCount == 1 && _firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)
                            {
                                _isFinishScan = true;
                            }

                            if (PointDrawedEvent != null)
                            {
                                PointDrawedEvent(column, row);
                            }
                        }
                    }
                }
                // The pixel position is stored for drag scrolling even when the click added
                // nothing.
                _lastMouseX = e.X;
                _lastMouseY = e.Y;
            }
        }

        /// <summary>
        /// Handles drag adding first, then the hover highlight. Static mode only repaints.
        /// </summary>
        private void LedPointGrid_DisPlayRegionMouseMove(object sender, MouseEventArgs e)
        {
            if (_isStaticDistribute)
            {
                this.Refresh();
                return;
            }

            int curColNo = 0;
            int curRowNo = 0;

            // Adding needs the left button held and no release seen since the press. Each step
            // first scrolls by the pointer movement.
            if (e.Button == MouseButtons.Left && !_isLeftMouseUp)   // 左键按下鼠标移动处理
            {
                MoveScrollBar(_lastMouseX, _lastMouseY, e.X, e.Y);  // 根据鼠标移动滚动条移动
                _lastMouseX = e.X;
                _lastMouseY = e.Y;

                // While the first region is incomplete, every newly entered unused cell is
                // appended. The handler returns after an add, so the hover highlight is skipped
                // for that event.
                if (_firstScanPointList.Count + _invalidPointIndexList.Count < _pointCountOfFirstScan)
                {
                    curColNo = 0;
                    curRowNo = 0;

                    if (GetRowColumnIndexFromXY(e.X, e.Y, out curRowNo, out curColNo))
                    {
                        if (!(_firstScanPointList.Contains(new Point(curColNo, curRowNo))))
                        {
                            if (curRowNo >= 0 && curColNo >= 0 && curRowNo < _pointRows && curColNo < _pointCols)
                            {
                                _firstScanPointList.Add(new Point(curColNo, curRowNo));

                                LastOpeateStruct tmpLastOpeate;
                                tmpLastOpeate.OperateNum = 1;
                                tmpLastOpeate.OperateType = LastOperateType.MouseClick;
                                _lastOperateList.Add(tmpLastOpeate);

                                this.Refresh();
                                if (_scanCount == 1 && _firstScanPointList.Count + _invalidPointIndexList.Count >= _pointCountOfFirstScan)
                                {
                                    _isFinishScan = true;
                                }

                                if (PointDrawedEvent != null)
                                {
                                    PointDrawedEvent(curColNo, curRowNo);
                                }
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Once the first region is full, dragged-over unused cells become region
                    // starts until _scanCount - 1 exist. This branch does not return, so hover
                    // drawing follows.
                    if (_firstPointOfOtherScanList.Count >= _scanCount - 1)
                    {
                        _isFinishScan = true;
                        return;
                    }
                    else
                    {
                        _isFinishScan = false;

                        if (GetRowColumnIndexFromXY(e.X, e.Y, out curRowNo, out curColNo)
                            && !(_firstScanPointList.Contains(new Point(curColNo, curRowNo)))
                            && !(_firstPointOfOtherScanList.Contains(new Point(curColNo, curRowNo))))
                        {
                            if (curRowNo >= 0 && curColNo >= 0 && curRowNo < _pointRows && curColNo < _pointCols)
                            {
                                _firstPointOfOtherScanList.Add(new Point(curColNo, curRowNo));
                                LastOpeateStruct tmpLastOpeate;
                                tmpLastOpeate.OperateNum = 1;
                                tmpLastOpeate.OperateType = LastOperateType.MouseClick;
                                _lastOperateList.Add(tmpLastOpeate);

                                this.Refresh();
                                if (_firstPointOfOtherScanList.Count >= _scanCount - 1)
                                {
                                    _isFinishScan = true;
                                }

                                if (PointDrawedEvent != null)
                                {
                                    PointDrawedEvent(curColNo, curRowNo);
                                }
                            }
                        }
                    }
                }
            }

            if (GetRowColumnIndexFromXY(e.X, e.Y, out curRowNo, out curColNo))
            {
                if (!(curColNo >= 0 && curRowNo >= 0 && curColNo < _pointCols && curRowNo < _pointRows))
                {
                    _lastFocusIndex = -1;
                    return;
                }

                // Example: row 2, column 3 with 16 columns gives focus key 35. An unchanged key
                // skips redrawing.
                int focus = curRowNo * _pointCols + curColNo;
                if (_lastFocusIndex == focus)          // 之前的点没变，不需要重新绘画
                {
                    return;
                }
                _lastFocusIndex = focus;

                // The previous highlight is repainted normally, together with its lines, straight
                // onto the panel through a short-lived Graphics, which avoids a full refresh.
                if (_IsHasFocusPoint) // 有焦点点的情况下，恢复原焦点点的绘画并重新画线
                {
                    using (Graphics focusGraphic = DrawPanel.CreateGraphics())
                    {
                        DrawLedPointInfo(focusGraphic, _FocusCol, _FocusRow, false);
                        DrawConnectLine(focusGraphic, _FocusCol, _FocusRow);
                    }
                    _IsHasFocusPoint = false;
                }

                // Only unused cells are highlighted. Hovering a used cell refreshes the whole
                // panel instead, which also erases any direct highlight.
                if (!_firstScanPointList.Contains(new Point(curColNo, curRowNo))
                    && !(_firstPointOfOtherScanList.Contains(new Point(curColNo, curRowNo)))) //未分布点
                {
                    _FocusCol = curColNo;
                    _FocusRow = curRowNo;
                    _IsHasFocusPoint = true;
                    using (Graphics focusGraphic = DrawPanel.CreateGraphics())
                    {
                        DrawLedPointInfo(focusGraphic, _FocusCol, _FocusRow, true);
                        DrawConnectLine(focusGraphic, _FocusCol, _FocusRow);
                    }
                }
                else
                {
                    DrawPanel.Refresh();
                }
            }
        }

        /// <summary>
        /// Full repaint: every cell, then the path lines, then the region starts again so they sit
        /// on top of any line that crosses them.
        /// </summary>
        private void LedPointGrid_ExPainted(object sender, PaintEventArgs e)
        {
            for (int row = 0; row < _pointRows; row++)
            {
                for (int col = 0; col < _pointCols; col++)
                {
                    DrawLedPointInfo(e.Graphics, col, row, false);
                }
            }
            DrawAllConnectLine(e.Graphics);

            if (_firstPointOfOtherScanList.Count > 0)
            {
                for (int i = 0; i < _firstPointOfOtherScanList.Count; i++)
                {
                    DrawOtherScanFirstPoint(e.Graphics, _firstPointOfOtherScanList[i].X,
                        _firstPointOfOtherScanList[i].Y);
                }
            }
        }

        /// <summary>
        /// Ends drag adding until the next press.
        /// </summary>
        private void LedPointGrid_DisPlayRegionMouseUp(object sender, MouseEventArgs e)
        {
            _isLeftMouseUp = true;
        }

        /// <summary>
        /// Only key-down messages are examined. Arrows, Backspace and Enter are handled here and
        /// reported as processed by returning true; every other key goes to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (msg.Msg != WM_KEYDOWN)
                return base.ProcessCmdKey(ref msg, keyData);
            
            switch (keyData)
            {
                case Keys.Left:
                    {
                        KeyPressLeftHandle();
                        return true;
                    }
                case Keys.Right:
                    {
                        KeyPressRightHandle();
                        return true;
                    }
                case Keys.Up:
                    {
                        KeyPressUpHandle();
                        return true;
                    }
                case Keys.Down:
                    {
                        KeyPressDownHandle();
                        return true;
                    }
                case Keys.Back:
                    {
                        BackKeyPressHandle();
                        return true;
                    }
                case Keys.Enter:
                    {
                        EnterKeyPressHandle();
                        return true;
                    }
                default:
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Anchors for key moves. For arrows it is the newest region start if any exist, otherwise
        /// the last first-region point. For Enter it is the newest start or, in first-region mode,
        /// the lowest recorded point in the first point's column. Empty lists give (0, 0) with
        /// isFirst set.
        /// </summary>
        private void GetLastKeyPressPoint(out Point keyPressPoint, out Point enterPressPoint, out bool isFirst)
        {
            if (_firstPointOfOtherScanList.Count != 0)
            {
                keyPressPoint = _firstPointOfOtherScanList[_firstPointOfOtherScanList.Count - 1];
                enterPressPoint = keyPressPoint;
                isFirst = false;
            }
            else if (_firstScanPointList.Count == 0)
            {
                keyPressPoint = new Point(0, 0);
                enterPressPoint = new Point(0, 0);
                isFirst = true;
            }
            else
            {
                keyPressPoint = _firstScanPointList[_firstScanPointList.Count - 1];
                enterPressPoint = _firstScanPointList[0];
                for (int i = 0; i < _firstScanPointList.Count; i++)
                {
                    // Example: a first point (2, 0) with (2, 3) also in the list gives Enter
                    // anchor (2, 3), so Enter targets (2, 4).
                    if (_firstScanPointList[i].X == enterPressPoint.X
                        && _firstScanPointList[i].Y > enterPressPoint.Y)
                    {
                        enterPressPoint.Y = _firstScanPointList[i].Y;
                    }
                }
                isFirst = false;
            }
        }

        /// <summary>
        /// Targets one row above the anchor. With no points yet, isFirst keeps (0, 0) so the first
        /// key press places the top-left cell. Targets outside the grid are rejected downstream.
        /// </summary>
        private void KeyPressUpHandle()
        {
            Point curKeyPressPoint;
            Point curEnterPressPoint;
            bool isFirst;
            GetLastKeyPressPoint(out curKeyPressPoint, out curEnterPressPoint, out isFirst);
            if (!isFirst)
            {
                curKeyPressPoint.Y -= 1;
            }
            KeyPressHandle(curKeyPressPoint);
        }

        /// <summary>
        /// Targets one row below the anchor, or (0, 0) when nothing is placed yet.
        /// </summary>
        private void KeyPressDownHandle()
        {
            Point curKeyPressPoint;
            Point curEnterPressPoint;
            bool isFirst;
            GetLastKeyPressPoint(out curKeyPressPoint, out curEnterPressPoint, out isFirst);
            if (!isFirst)
            {
                curKeyPressPoint.Y += 1;
            }
            KeyPressHandle(curKeyPressPoint);
        }

        /// <summary>
        /// Targets one column left of the anchor, or (0, 0) when nothing is placed yet.
        /// </summary>
        private void KeyPressLeftHandle()
        {
            Point curKeyPressPoint;
            Point curEnterPressPoint;
            bool isFirst;
            GetLastKeyPressPoint(out curKeyPressPoint, out curEnterPressPoint, out isFirst);
            if (!isFirst)
            {
                curKeyPressPoint.X -= 1;
            }
            KeyPressHandle(curKeyPressPoint);
        }

        /// <summary>
        /// Targets one column right of the anchor, or (0, 0) when nothing is placed yet.
        /// </summary>
        private void KeyPressRightHandle()
        {
            Point curKeyPressPoint;
            Point curEnterPressPoint;
            bool isFirst;
            GetLastKeyPressPoint(out curKeyPressPoint, out curEnterPressPoint, out isFirst);
            if (!isFirst)
            {
                curKeyPressPoint.X += 1;
            }
            KeyPressHandle(curKeyPressPoint);
        }

        /// <summary>
        /// Targets the cell directly below the Enter anchor.
        /// </summary>
        private void EnterKeyPressHandle()
        {
            Point curKeyPressPoint;
            Point curEnterPressPoint;
            bool isFirst;
            GetLastKeyPressPoint(out curKeyPressPoint, out curEnterPressPoint, out isFirst);
            if (!isFirst)
            {
                curEnterPressPoint.Y += 1;
            }
            EnterPressHandle(curEnterPressPoint);
        }

        /// <summary>
        /// Backspace undoes only when the first region has points. UndoLastDistribution applies its
        /// own guards as well.
        /// </summary>
        private void BackKeyPressHandle()
        {
            if (_firstScanPointList.Count != 0)
            {
                this.UndoLastDistribution();
            }
        }

        /// <summary>
        /// Releases the designer container and the brushes, pens and font that this control
        /// created. The font is the control's own clone when it was set through the property.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _LedPtBrush.Dispose();
                _LedPtEdgeBrush.Dispose();
                _LedPtFocusBrush.Dispose();
                _LedPtEdgeFocusBrush.Dispose();
                _LedPtDistributeBrush.Dispose();
                _FirstDistrtPtBrush.Dispose();
                _DistrtNumberFont.Dispose();
                _LedBorderPen.Dispose();
                _ConnectLinePen.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Connects the base grid's paint and display-region mouse events to the handlers above.
        /// All pointer input and custom drawing enter through these subscriptions.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "LedPointGrid";
            this.ExPainted += new PaintEventHandler(this.LedPointGrid_ExPainted);
            this.DisPlayRegionMouseUp += new MouseEventHandler(this.LedPointGrid_DisPlayRegionMouseUp);
            this.DisPlayRegionMouseMove += new MouseEventHandler(this.LedPointGrid_DisPlayRegionMouseMove);
            this.DisPlayRegionMouseDown += new MouseEventHandler(this.LedPointGrid_DisPlayRegionMouseDown);
            this.ResumeLayout(false);
        }
    }
}
