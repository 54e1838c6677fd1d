/*
 * Shows calibration light points on a borderless, topmost form, black background with red and
 * white points drawn on a display panel. SetDistributeInfo must come first: it stores the counts,
 * reference indices and ControlWidth that GetPointFormInt uses to turn an (a, b, c) index into a
 * pixel. AddLightPoint and the RemoveLightPoint/ClearLightPoint calls grow or shrink the white
 * point list. Each then calls DrawLightPoint, which rebuilds the red list, resizes the form and
 * blits one bitmap onto the panel. A 400 ms timer makes the newest white point blink by drawing
 * straight onto the panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Nova.Windows.Forms;

namespace Nova.Windows.Forms
{
    //ZoneDisplayType
    public enum ZoneDisplayType
    {
        /// <summary>
        /// The first eight members are the lighting patterns named in their comments; the rest have
        /// no shown use here.
        /// </summary>
        All,                //全て
        Odd,                //奇数行
        Even,               //偶数行
        Dot,                //ドット
        TwoMatrix,          //2*2マトリックス
        FourMatrix,         //4*4マトリックス
        EightMatrix,        //8*8マトリックス
        SixteenMatrix,      //16*16マトリックス
        Unkown,
        PointCurrency,
        BlockCurrency,
        BitMap,
        // The names the multi-batch pages (291) use for a plain colour fill of the whole zone.
        Color = All,
        Solid = All,
        Normal = All,
    };

    //==============================================
    //Class   :Frm_ConfigDisp
    //==============================================
    //機能     :パートカラーキャリブレーションの点灯のFORM
    //           コントロール点灯用フォームの定義
    //==============================================
    public class Frm_ConfigColorDisplay : Form
    {
        // 容器：座標構造体
        private struct DistributeInfo
        {
            /// <summary>
            /// M and K scale the b and c indices in GetPointFormInt; N is stored but not read in
            /// this form.
            /// </summary>
            public int M;
            public int N;
            //対象検査可能レジストレーションパターンの列数

            public int K;
            //対象検査可能レジストレーションパターンの行数

            public int BlackA;                      //黒基準ピクセル座標
            public int BlackB;
            public int BlackC;

            public int RedA;                        //赤基準ピクセル座標
            public int RedB;
            public int RedC;
            public int WhiteA;                      //白基準ピクセル座標
            public int WhiteB;
            public int WhiteC;

            /// <summary>
            /// ControlWidth is the row length in pixels used to split a linear point number into X
            /// and Y, and must be non-zero before any point is converted.
            /// </summary>
            public int ControlWidth; //表示用コントロールの表示幅

            //１回の走査で検査するピクセル数
            public int OneScanDistributeCount;
        }

        //内部定数
        private DistributeInfo _distributeInfo;                                 //座標

        //パートマスク点灯用
        private CustomPanel panel_DisplayZone;

        private Timer timer_Fliker;         //点滅表示用タイマー
        private CustomPanel panel_BackupDispZone;

        //処理速度向上のための定義
        private bool _isEnableErasure = false;
        /// <summary>
        /// Setting the value also forwards it to the display panel, so the field and the panel stay
        /// in step.
        /// </summary>
        public bool IsEnableErasure
        {
            get
            {
                return _isEnableErasure;
            }
            set
            {
                _isEnableErasure = value;

                EnableErasure(value);
            }
        }

        private void EnableErasure(bool enable)
        {
            this.panel_DisplayZone.IsEnableErasure = enable;
        }

        #region 内部データ
        List<Point> _blackPointList = new List<Point>();    //黒の表示範囲
        List<Point> _redPointList = new List<Point>();      //赤の表示範囲
        List<Point> _whitePointList = new List<Point>();   //白の表示範囲
        /// <summary>
        /// Red points are drawn in this dark red, not pure red.
        /// </summary>
        Color _redPointColor = Color.FromArgb(255, 50, 0, 0);

        List<int> _lightPointList = new List<int>();        //点灯順

        Color _pointColor = Color.White;                    //点灯の色
        /// <summary>
        /// AddLightPoint, both RemoveLightPoint overloads and ClearLightPoint change this together
        /// with _whitePointList, so it equals the white list's count.
        /// </summary>
        int _scanDistributeCnt = 0;                         //走査した点数

        /// <summary>
        /// Blink phase for the newest white point, flipped on each timer tick.
        /// </summary>
        bool _bLight = true;

        /// <summary>
        /// Added to every white point's linear number, which shifts the whole white sequence along
        /// the pixel rows.
        /// </summary>
        public int LightPointOffset = 0;
        #endregion

        private System.ComponentModel.IContainer components = null;

        //車コン代用品コンストラクタ
        public Frm_ConfigColorDisplay()
        {
            // Turns on user painting and double buffering for the form itself; the panel draws
            // through its own graphics.
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint |
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.DoubleBuffer, true);
        }

        private void panel_DisplayZone_Paint(object sender, PaintEventArgs e)
        {
            // A repaint of the panel rebuilds the whole picture, which also undoes any
            // half-finished blink state.
            DrawLightPoint();
        }

        //フリッカ タイマ
        private void timer_Fliker_Tick(object sender, EventArgs e)
        {
            // Only the last added white point blinks. It is drawn straight onto the panel, so the
            // next full DrawLightPoint overwrites whatever phase it was in.
            if (_whitePointList.Count > 0)
            {
                Graphics g = panel_DisplayZone.CreateGraphics();

                float ovalWidth = 0.5F;
                float ovalHeight = 0.5F;
                float arcStart = 45F;
                float arcSweep = 270F;

                Point p = _whitePointList[_whitePointList.Count - 1];

                if (_bLight)
                {
                    Pen whitePen = new Pen(Color.White);
                    g.DrawArc(whitePen, p.X, p.Y, ovalWidth, ovalHeight, arcStart, arcSweep);
                    whitePen.Dispose();
                }
                else
                {
                    Pen blackPen = new Pen(Color.Black);
                    g.DrawArc(blackPen, p.X, p.Y, ovalWidth, ovalHeight, arcStart, arcSweep);
                    blackPen.Dispose();

                }

                _bLight = !_bLight;
                g.Dispose();
            }
        }

        //==============================================
        // Form表示情報を設定する
        //==============================================
        public void SetPointZoneInfo(int width, int height, Color backColor, Color zoneColor)
        {
            // Sizes and colours the panel and colours the form behind it; the panel keeps its
            // current location.
            panel_DisplayZone.Width = width;
            panel_DisplayZone.Height = height;
            panel_DisplayZone.BackColor = zoneColor;
            panel_DisplayZone.Visible = true;

            this.BackColor = backColor;
        }

        //==============================================
        //点灯エリアの座標を設定する
        //==============================================
        public void SetPointZoneInfo(int startX, int startY, int width, int height, Color zoneColor)
        {
            // Moves and sizes the panel, leaving the form's background colour unchanged.
            this.panel_DisplayZone.Location = new Point(startX, startY);
            panel_DisplayZone.Width = width;
            panel_DisplayZone.Height = height;
            panel_DisplayZone.BackColor = zoneColor;
            panel_DisplayZone.Visible = true;
        }

        public void SetZoneColor(Color zoneColor)
        {
            panel_DisplayZone.BackColor = zoneColor;
        }

        //バックアップ用の表示範囲情報を設定する
        public void SetBackupZoneInfo(int left, int top, int width, int height, Color zoneClr)
        {
            // The backup panel shows only until the next DrawLightPoint with white points, which
            // hides it.
            panel_BackupDispZone.Left = left;
            panel_BackupDispZone.Top = top;
            panel_BackupDispZone.Width = width;
            panel_BackupDispZone.Height = height;
            panel_BackupDispZone.BackColor = zoneClr;
            panel_BackupDispZone.Visible = true;
        }


        //背景色を設定する
        public void SetBackgroundInfo(int left, int top, int width, int height, Color backColor)
        {
            // DrawLightPoint later resets the form to (0, 0) and its own size, so this placement
            // holds only while no white point exists.
            this.Location = new Point(left, top);
            this.Width = width;
            this.Height = height;

            this.BackColor = backColor;
        }

        //点灯を追加する
        public void AddLightPoint()
        {
            Point p;

            // The first OneScanDistributeCount points step a along row WhiteB. Later points keep a
            // at 0 and step b instead. With OneScanDistributeCount 3, counts 0, 1 and 2 give a =
            // 0, 1, 2 with b = WhiteB, while counts 3 and 4 give a = 0 with b = 1 and 2.
            if (_scanDistributeCnt < _distributeInfo.OneScanDistributeCount)
            {
                p = GetPointFormInt(_scanDistributeCnt, _distributeInfo.WhiteB, _distributeInfo.WhiteC, LightPointOffset);

                _whitePointList.Add(p);
                _scanDistributeCnt++;
            }
            else
            {
                p = GetPointFormInt(0, _scanDistributeCnt - _distributeInfo.OneScanDistributeCount + 1, _distributeInfo.WhiteC, LightPointOffset);

                _whitePointList.Add(p);
                _scanDistributeCnt++;
            }

            DrawLightPoint();
        }

        //点灯を除外する
        public void RemoveLightPoint()
        {
            if (_whitePointList.Count > 0)
            {
                // Lowering the count with the list means the next AddLightPoint recomputes the
                // same position it just removed.
                _whitePointList.RemoveAt(_whitePointList.Count - 1);
                _scanDistributeCnt--;
            }

            DrawLightPoint();
        }


        //点灯を除外する
        public void RemoveLightPoint(int removeCount)
        {
            // Stops removing once the list is empty, so asking for more than exist just clears it.
            for (int i = 0; i < removeCount; i++)
            {
                if (_whitePointList.Count > 0)
                {
                    _whitePointList.RemoveAt(_whitePointList.Count - 1);
                    _scanDistributeCnt--;
                }
            }

            DrawLightPoint();
        }

        //点灯を除外する
        public void ClearLightPoint()
        {
            // Refresh repaints the panel with an empty list, so DrawLightPoint draws nothing and
            // the panel falls back to its BackColor.
            _whitePointList.Clear();
            Refresh();
            _scanDistributeCnt = 0;

            DrawLightPoint();
        }

        //==============================================
        //処理
        //==============================================
        public void SetDistributeInfo(int m,                                    //１バンクあたり格納可能パターンの横数
                                      int n,                                    //１バンクあたり格納可能パターンの縦数
                                      int k,                                    //レジストレーションの段数
                                      int blackA,                                 //黒基準　　A
                                      int blackB,                                 //黒走査　　B
                                      int blackC,                                 //黒段　　　C
                                      int redA,                                 //赤基準　　A
                                      int redB,                                 //赤走査　　B
                                      int redC,                                 //赤段　　　C
                                      int whiteA,                                 //白基準　　A
                                      int whiteB,                                 //白走査　　B
                                      int whiteC,                                 //白段　　　C
                                      int controlWidth,                            //点灯用コントロールの幅
                                      int oneScanDistributeCount)                  //１回フリッカで使う回数
        {
            // Only stores the values; nothing redraws until a light point is added, removed or
            // cleared.
            _distributeInfo.M = m;
            _distributeInfo.N = n;
            _distributeInfo.K = k;

            _distributeInfo.BlackA = blackA;
            _distributeInfo.BlackB = blackB;
            _distributeInfo.BlackC = blackC;

            _distributeInfo.RedA = redA;
            _distributeInfo.RedB = redB;
            _distributeInfo.RedC = redC;
            _distributeInfo.WhiteA = whiteA;
            _distributeInfo.WhiteB = whiteB;
            _distributeInfo.WhiteC = whiteC;

            _distributeInfo.ControlWidth = controlWidth;
            _distributeInfo.OneScanDistributeCount = oneScanDistributeCount;
        }

        // 座標値変換 １
        // 変換a, 変換b, 変換c
        private Point GetPointFormInt(int a, int b, int c)
        {
            // Point number is K*M*c + M*b + a, split by ControlWidth. With K = 2, M = 4,
            // ControlWidth = 10 and (a, b, c) = (3, 1, 1), ptNo = 8 + 4 + 3 = 15, giving Point(5,
            // 1).
            int ptNo = _distributeInfo.K * _distributeInfo.M * c + _distributeInfo.M * b + a;
            Point cp = new Point(ptNo % _distributeInfo.ControlWidth, ptNo / _distributeInfo.ControlWidth);

            return cp;
        }

        // 座標値変換 １拡張(光量補正用の点灯オフセット追加)
        // 変換a, 変換b, 変換c
        private Point GetPointFormInt(int a, int b, int c, int lightPointOffset)
        {
            // Same mapping with LightPointOffset added before the split. An offset of 10 with
            // ControlWidth 10 moves the point exactly one row down.
            int ptNo = _distributeInfo.K * _distributeInfo.M * c + _distributeInfo.M * b + a + lightPointOffset;
            Point cp = new Point(ptNo % _distributeInfo.ControlWidth, ptNo / _distributeInfo.ControlWidth);

            return cp;
        }

        //点灯座標を描画する
        private void DrawLightPoint()
        {
            if (_whitePointList.Count > 0)
            {
                // The red list is rebuilt on every draw, so a change to the red indices shows at
                // the next redraw.
                SetRedPointInfo();

                Point point = GetPointFormInt(_distributeInfo.BlackA, _distributeInfo.BlackB, _distributeInfo.BlackC);
                // The form's height comes from the black reference point's row, and its width from
                // ControlWidth; both get +1 so that row and column fit.
                Point point2 = new Point(_distributeInfo.ControlWidth, point.Y);

                // Show is called before resizing, so drawing a point also makes the form visible
                // at the screen origin.
                Show();
                this.Location = new Point(0, 0);
                this.Width = point2.X + 1;
                this.Height = point2.Y + 1;

                panel_DisplayZone.Width = this.Width;
                panel_DisplayZone.Height = this.Height;
                panel_DisplayZone.Location = new Point(0, 0);
                panel_DisplayZone.Visible = true;

                panel_BackupDispZone.Visible = false;

                // The frame is composed off-screen as black fill, then red, then white, so white
                // points drawn over red ones stay white.
                Bitmap bmp = new Bitmap(Width, Height);
                Graphics g = Graphics.FromImage(bmp);

                // 塗りつぶし
                g.FillRectangle(new SolidBrush(Color.Black), new Rectangle(0, 0, this.Width, this.Height));

                //赤の描画
                if (_redPointList.Count > 0) DrawPoint(g, _redPointList, _redPointColor);

                //白の描画
                if (_whitePointList.Count > 0) DrawPoint(g, _whitePointList, Color.White);

                Opacity = 1;

                // The whole bitmap is copied to the panel in one DrawImage call.
                using (Graphics paint = panel_DisplayZone.CreateGraphics())
                {
                    //一度に描画すると高速らしい
                    paint.DrawImage(bmp,
                                    new Rectangle(this.panel_DisplayZone.Location, this.panel_DisplayZone.Size),
                                    new Rectangle(0, 0, bmp.Width, bmp.Height),
                                    GraphicsUnit.Pixel);
                }

                bmp.Dispose();
                g.Dispose();
            }
        }

        private void DrawPoint(Graphics drawGraphic, List<Point> drawList, Color color)
        {
            // Each point is a 0.5-by-0.5 arc anchored at its pixel, so it marks about one pixel.
            float ovalWidth = 0.5F;
            float ovalHeight = 0.5F;
            float arcStart = 45F;
            float arcSweep = 270F;

            Pen whitePen = new Pen(color);

            for (int i = 0; i < drawList.Count; i++)
            {
                drawGraphic.DrawArc(whitePen, drawList[i].X, drawList[i].Y, ovalWidth, ovalHeight, arcStart, arcSweep);
            }

            whitePen.Dispose();
        }

        //黒点灯範囲情報を設定する
        private void SetBlackPointInfo()
        {
            _blackPointList.Clear();

            // The bounds are inclusive, so the list holds (BlackA+1)*(BlackB+1)*(BlackC+1) points,
            // with c varying fastest.
            for (int a = 0; a <= _distributeInfo.BlackA; a++)
            {
                for (int b = 0; b <= _distributeInfo.BlackB; b++)
                {
                    for (int c = 0; c <= _distributeInfo.BlackC; c++)
                    {
                        _blackPointList.Add(GetPointFormInt(a, b, c));
                    }
                }
            }
        }

        //赤点灯範囲情報を設定する
        private void SetRedPointInfo()
        {
            _redPointList.Clear();

            // The same inclusive loops over the red indices. With RedA = 1, RedB = 0 and RedC = 0
            // that gives two points, a = 0 and a = 1.
            for (int a = 0; a <= _distributeInfo.RedA; a++)
            {
                for (int b = 0; b <= _distributeInfo.RedB; b++)
                {
                    for (int c = 0; c <= _distributeInfo.RedC; c++)
                    {
                        _redPointList.Add(GetPointFormInt(a, b, c));
                    }
                }
            }
        }


        #region フォームのコード
        protected override void Dispose(bool disposing)
        {
            // The container owns the flicker timer, so disposing the form also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is enabled from construction with a 400 ms interval, so blinking starts as
        /// soon as a white point exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_DisplayZone = new Nova.Windows.Forms.CustomPanel();
            this.panel_BackupDispZone = new Nova.Windows.Forms.CustomPanel();
            this.timer_Fliker = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // panel_DisplayZone
            // 
            this.panel_DisplayZone.BackColor = System.Drawing.Color.White;
            this.panel_DisplayZone.Location = new System.Drawing.Point(0, 0);
            this.panel_DisplayZone.Margin = new System.Windows.Forms.Padding(0);
            this.panel_DisplayZone.Name = "panel_DisplayZone";
            this.panel_DisplayZone.Size = new System.Drawing.Size(128, 140);
            this.panel_DisplayZone.TabIndex = 0;
            this.panel_DisplayZone.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_DisplayZone_Paint);
            // 
            // panel_BackupDispZone
            // 
            this.panel_BackupDispZone.BackColor = System.Drawing.Color.Red;
            this.panel_BackupDispZone.Location = new System.Drawing.Point(0, 0);
            this.panel_BackupDispZone.Margin = new System.Windows.Forms.Padding(0);
            this.panel_BackupDispZone.Name = "panel_BackupDispZone";
            this.panel_BackupDispZone.Size = new System.Drawing.Size(128, 240);
            this.panel_BackupDispZone.TabIndex = 1;
            this.panel_BackupDispZone.Visible = false;
            // 
            // timer_Fliker
            // 
            this.timer_Fliker.Enabled = true;
            this.timer_Fliker.Interval = 400;
            this.timer_Fliker.Tick += new System.EventHandler(this.timer_Fliker_Tick);
            // 
            // Frm_ConfigColorDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(128, 256);
            this.Controls.Add(this.panel_DisplayZone);
            this.Controls.Add(this.panel_BackupDispZone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "Form_ConfigDisp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormConfigDisp";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
