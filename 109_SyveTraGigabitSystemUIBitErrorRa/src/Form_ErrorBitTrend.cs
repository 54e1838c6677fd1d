/*
 * Shows one scan card's error-bit history as a line chart and lets the user switch a lock-screen
 * test mode on that card. The constructor loads the language table and reads the card's rows from
 * SqliteAccessor. It then hands the table to InitUI, which binds the chart, fills the index and
 * duration labels and scales the Y axis. Hovering a data point builds a tooltip with its time, its
 * count and its distance from the first point. The button flips IsLockScreen on the shared
 * ScanbdBitErrorInfo and sends the matching self-test mode through the server proxy.
 */
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Resource.Language;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    public class Form_ErrorBitTrend:Form
    {
        //存储误码趋势的扫描卡
        private ScanbdBitErrorInfo _curScanbdBitErrorInfo;
        //服务器连接的代理
        private ILCTServerBaseProxy _serverProxy;
        #region 窗体声明的控件
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_ErrorBitTrend;
        private Label label_SenderIndex;
        private Label label_PortIndex;
        private Label label_ScannerIndex;
        private Label label_TotalTime;
        private Button button_LocationScreen;
        #endregion
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Language strings keyed by lower-case tag, filled by UpdateLanguage; it can stay null,
        /// and GetLanguageInfo then falls back to the built-in defaults.
        /// </summary>
        private System.Collections.Hashtable _hsLangTable;
        //构造函数
        public Form_ErrorBitTrend(ScanbdBitErrorInfo curScanbdBitErrorInfo, ILCTServerBaseProxy serverProxy,string langFile)
        {
            // InitializeComponent must run first so the controls exist, and UpdateLanguage must
            // run before InitUI because InitUI reads _hsLangTable through GetLanguageInfo for
            // every label.
            InitializeComponent();
            UpdateLanguage(langFile);
            //获取当前扫描板的误码信息
            _curScanbdBitErrorInfo=curScanbdBitErrorInfo;
            _serverProxy = serverProxy;
            //查询数据库中的误码信息
            var dt= SqliteAccessor.GetCurScannerErrorBitInfo(curScanbdBitErrorInfo);
            //初始化界面
            InitUI(curScanbdBitErrorInfo,dt);
        }
        //更新语言
        private void UpdateLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_ErrorBitTrendString", out _hsLangTable);
        }
        //鼠标放置在曲线图上时的动作
        private void chart_ErrorBitTrend_GetToolTipText(object sender, System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs e)
        {
            if (e.HitTestResult.ChartElementType == System.Windows.Forms.DataVisualization.Charting.ChartElementType.DataPoint)
            {
                // Any failure in this block leaves e.Text unset, so the chart shows no tooltip for
                // that point instead of raising.
                try
                {
                    //计算是哪个数据点
                    int i = e.HitTestResult.PointIndex;
                    System.Windows.Forms.DataVisualization.Charting.DataPoint dp = e.HitTestResult.Series.Points[i];
                    // Point 0 is the earliest bound row and serves as the origin for the duration
                    // in the tooltip.
                    System.Windows.Forms.DataVisualization.Charting.DataPoint dp0= e.HitTestResult.Series.Points[0];
                    #region 显示该数据点的信息
                    // The chart keeps DateTime X values as OLE Automation dates, so FromOADate
                    // turns them back. Duration makes the span positive: a first point at 10:00:00
                    // and a hovered point at 10:05:30 give 00:05:30.
                    DateTime t = DateTime.FromOADate(dp.XValue);
                    DateTime t0 = DateTime.FromOADate(dp0.XValue);
                    TimeSpan ts = t.Subtract(t0).Duration();
                    e.Text = string.Format("{0}:{1}\r\n{2}:{3}\r\n{4}{5}",
                        GetLanguageInfo("Time", "时间"),
                        t.ToString("yyyy年MM月dd日 HH时mm分ss秒"),
                        GetLanguageInfo("ErrorBitNum","误码数"),
                        dp.YValues[0],
                        GetLanguageInfo("Duration","时长"),
                        ts.ToString());
                    #endregion
                }
                catch { }
            }
        }

        private string GetLanguageInfo(string tag, string defaultValue)
        {
            // Tags are lower-cased before lookup, so the table's keys must be lower case to match;
            // a null table or a missing key returns defaultValue.
            if (_hsLangTable != null && _hsLangTable.Contains(tag.ToLower()))
            {
                return _hsLangTable[tag.ToLower()] as string;
            }
            else
            {
                return defaultValue;
            }
        }

        //初始化界面
        private void InitUI(ScanbdBitErrorInfo curScanbdBitErrorInfo,System.Data.DataTable table)
        {
            try
            {
                // DataBind maps the "DateTime" column to X and "ErrorBitNum" to Y, so the table
                // must carry both columns. The format set next replaces the designer's one-line
                // format with date and time on two lines.
                this.chart_ErrorBitTrend.Series[0].Points.DataBind(table.AsEnumerable(),"DateTime","ErrorBitNum","");
                this.chart_ErrorBitTrend.ChartAreas[0].AxisX.LabelStyle.Format = "yyyy-MM-dd\r\nHH:mm:ss";//设置时间轴显示格式
                //显示时长信息
                label_TotalTime.Text = "0s";
                //显示扫描卡信息
                label_SenderIndex.Text =GetLanguageInfo("SenderIndex", "发送卡")+ (curScanbdBitErrorInfo.SenderIndex + 1);
                // Indices are kept zero-based in ScanbdBitErrorInfo and shown one-based, so
                // PortIndex 0 appears as 1.
                label_PortIndex.Text = GetLanguageInfo("PortIndex", "网口") + (curScanbdBitErrorInfo.PortIndex + 1);
                label_ScannerIndex.Text = GetLanguageInfo("ScannnerIndex", "接收卡") + (curScanbdBitErrorInfo.ScannerIndex + 1);
                //更新锁屏信息
                button_LocationScreen.Text = curScanbdBitErrorInfo.LockScreenString;
                // The duration runs from the first bound point to the current clock time, not to
                // the last point.
                if(this.chart_ErrorBitTrend.Series[0].Points.Count>0)
                {
                    TimeSpan nowTime = new TimeSpan(DateTime.Now.Ticks);
                    // Whole days are counted into the hours: 1 day 2 h 3 min 4 s shows as
                    // 26:3:4.
                    TimeSpan oldTime = new TimeSpan(DateTime.FromOADate(this.chart_ErrorBitTrend.Series[0].Points[0].XValue).Ticks);
                    TimeSpan t = nowTime.Subtract(oldTime).Duration();
                    label_TotalTime.Text = GetLanguageInfo("Duration", "时长") + ((long)t.TotalHours).ToString() + GetLanguageInfo("Hour", "时") + ":" +
                                        t.Minutes.ToString() + GetLanguageInfo("Minute", "分") + ":" +
                                        t.Seconds.ToString() + GetLanguageInfo("Second", "秒");
                }
                else
                {
                    label_TotalTime.Text = GetLanguageInfo("Duration", "时长") + "0s";
                }
                //设置Y轴的上限值
                int maxValue=table.AsEnumerable().Select(t => t.Field<int>("ErrorBitNum")).Max();
                // The Y axis tops out 100 above the largest count, and the interval below splits
                // it into about six steps: a peak of 500 gives Maximum 600 and Interval 100. With
                // an empty table Max throws, the catch shows a zero duration, and the designer's
                // axis range of 0 to 70000 stays.
                this.chart_ErrorBitTrend.ChartAreas[0].AxisY.Maximum = maxValue + 100 > int.MaxValue ? int.MaxValue : maxValue + 100;//为了确保曲线的最高点不在最上面
                //设置Y轴的下限值
                this.chart_ErrorBitTrend.ChartAreas[0].AxisY.Minimum = 0;
                //设置Y轴的间距
                this.chart_ErrorBitTrend.ChartAreas[0].AxisY.Interval = (int)this.chart_ErrorBitTrend.ChartAreas[0].AxisY.Maximum / 6;
            }
            catch (Exception ex)
            {
                ex.ToString();
                // A failure anywhere in InitUI, such as a missing column, keeps whatever labels
                // were already set and shows a zero duration.
                label_TotalTime.Text = GetLanguageInfo("Duration", "时长") + "0s";
            }
        }
        //点击该按钮时，对该扫描卡进行锁屏
        private void button_LocationScreen_Click(object sender, EventArgs e)
        {
            // The flag is flipped and the button relabelled before the command is sent, and the
            // send's result is not read here, so the shown state follows the click.
            _curScanbdBitErrorInfo.IsLockScreen = !_curScanbdBitErrorInfo.IsLockScreen;
            button_LocationScreen.Text = _curScanbdBitErrorInfo.LockScreenString;
            //实施锁屏
            var selfTestMode = Common.TestMode.广播误码_正常模式;
            if (_curScanbdBitErrorInfo.IsLockScreen)
            {
                selfTestMode = Common.TestMode.广播误码_锁屏模式;
            }
            LockOrUnlockScreen(_curScanbdBitErrorInfo, selfTestMode);
        }
        //根据锁屏状态，对该模组进行锁屏或解锁
        private void LockOrUnlockScreen(ScanbdBitErrorInfo curScanbdBitErrorInfo, Common.TestMode selfTestMode)
        {
            // Builds a self-test-mode write request addressed by the card's ComPort and its
            // sender, port and scanner indices, with the simple-command timeout, and hands it to
            // the server proxy.
            PackageRequestWriteData packRequsetWrite = TGProtocolParser.SetSelfTestMode(
                curScanbdBitErrorInfo.ComPort,
                curScanbdBitErrorInfo.SenderIndex,
                curScanbdBitErrorInfo.PortIndex,
                curScanbdBitErrorInfo.ScannerIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                null,
                false,
                selfTestMode,
                null, null);
            _serverProxy.SendRequestWriteData(packRequsetWrite);
        }
        //窗体卸载
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chart_ErrorBitTrend = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label_SenderIndex = new System.Windows.Forms.Label();
            this.label_PortIndex = new System.Windows.Forms.Label();
            this.label_ScannerIndex = new System.Windows.Forms.Label();
            this.label_TotalTime = new System.Windows.Forms.Label();
            this.button_LocationScreen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.chart_ErrorBitTrend)).BeginInit();
            this.SuspendLayout();
            // 
            // chart_ErrorBitTrend
            // 
            this.chart_ErrorBitTrend.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            chartArea1.AxisX.ArrowStyle = System.Windows.Forms.DataVisualization.Charting.AxisArrowStyle.Triangle;
            chartArea1.AxisX.LabelStyle.Format = "yyyy-MM-dd-HH:mm:ss";
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.ScaleView.SmallScrollMinSize = 10D;
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(64)), ((byte)(0)));
            chartArea1.AxisX.ScrollBar.Size = 10D;
            chartArea1.AxisX.Title = "Time";
            chartArea1.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisX.TitleForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(64)), ((byte)(0)));
            chartArea1.AxisY.ArrowStyle = System.Windows.Forms.DataVisualization.Charting.AxisArrowStyle.Triangle;
            chartArea1.AxisY.Interval = 10000;
            chartArea1.AxisY.LabelAutoFitMaxFontSize = 7;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.Maximum = 70000D;
            chartArea1.AxisY.MaximumAutoSize = 100F;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.ScaleView.Zoomable = false;
            chartArea1.AxisY.Title = "Number";
            chartArea1.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.TitleForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(64)), ((byte)(0)));
            chartArea1.BackColor = System.Drawing.Color.AliceBlue;
            chartArea1.CursorX.LineColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(64)), ((byte)(0)));
            chartArea1.CursorX.SelectionColor = System.Drawing.Color.SkyBlue;
            chartArea1.CursorY.LineColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(64)), ((byte)(0)));
            chartArea1.CursorY.SelectionColor = System.Drawing.Color.SkyBlue;
            chartArea1.Name = "ChartArea1";
            this.chart_ErrorBitTrend.ChartAreas.Add(chartArea1);
            this.chart_ErrorBitTrend.Cursor = System.Windows.Forms.Cursors.Hand;
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.chart_ErrorBitTrend.Legends.Add(legend1);
            this.chart_ErrorBitTrend.Location = new System.Drawing.Point(12, 12);
            this.chart_ErrorBitTrend.Name = "chart_ErrorBitTrend";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.MarkerBorderColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(64)), ((byte)(0)));
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series1.Name = "Series1";
            this.chart_ErrorBitTrend.Series.Add(series1);
            this.chart_ErrorBitTrend.Size = new System.Drawing.Size(777, 375);
            this.chart_ErrorBitTrend.TabIndex = 0;
            this.chart_ErrorBitTrend.Text = "chart_ErrorBitTrend";
            this.chart_ErrorBitTrend.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.chart_ErrorBitTrend_GetToolTipText);
            // 
            // label_SenderIndex
            // 
            this.label_SenderIndex.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label_SenderIndex.AutoEllipsis = true;
            this.label_SenderIndex.Location = new System.Drawing.Point(15, 397);
            this.label_SenderIndex.Name = "label_SenderIndex";
            this.label_SenderIndex.Size = new System.Drawing.Size(103, 23);
            this.label_SenderIndex.TabIndex = 1;
            this.label_SenderIndex.Text = "发送卡0:";
            this.label_SenderIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PortIndex
            // 
            this.label_PortIndex.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label_PortIndex.AutoEllipsis = true;
            this.label_PortIndex.Location = new System.Drawing.Point(184, 397);
            this.label_PortIndex.Name = "label_PortIndex";
            this.label_PortIndex.Size = new System.Drawing.Size(103, 23);
            this.label_PortIndex.TabIndex = 2;
            this.label_PortIndex.Text = "网口0:";
            this.label_PortIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ScannerIndex
            // 
            this.label_ScannerIndex.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.label_ScannerIndex.AutoEllipsis = true;
            this.label_ScannerIndex.Location = new System.Drawing.Point(353, 397);
            this.label_ScannerIndex.Name = "label_ScannerIndex";
            this.label_ScannerIndex.Size = new System.Drawing.Size(103, 23);
            this.label_ScannerIndex.TabIndex = 3;
            this.label_ScannerIndex.Text = "接收卡0:";
            this.label_ScannerIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TotalTime
            // 
            this.label_TotalTime.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.label_TotalTime.AutoEllipsis = true;
            this.label_TotalTime.Location = new System.Drawing.Point(522, 397);
            this.label_TotalTime.Name = "label_TotalTime";
            this.label_TotalTime.Size = new System.Drawing.Size(166, 23);
            this.label_TotalTime.TabIndex = 5;
            this.label_TotalTime.Text = "总时长";
            this.label_TotalTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_LocationScreen
            // 
            this.button_LocationScreen.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.button_LocationScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_LocationScreen.Location = new System.Drawing.Point(718, 397);
            this.button_LocationScreen.Name = "button_LocationScreen";
            this.button_LocationScreen.Size = new System.Drawing.Size(71, 23);
            this.button_LocationScreen.TabIndex = 8;
            this.button_LocationScreen.Text = "打屏";
            this.button_LocationScreen.UseVisualStyleBackColor = true;
            this.button_LocationScreen.Click += new System.EventHandler(this.button_LocationScreen_Click);
            // 
            // Form_ErrorBitTrend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 430);
            this.Controls.Add(this.button_LocationScreen);
            this.Controls.Add(this.label_TotalTime);
            this.Controls.Add(this.label_ScannerIndex);
            this.Controls.Add(this.label_PortIndex);
            this.Controls.Add(this.label_SenderIndex);
            this.Controls.Add(this.chart_ErrorBitTrend);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(820, 468);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(820, 468);
            this.Name = "Form_ErrorBitTrend";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "误码详情";
            ((System.ComponentModel.ISupportInitialize)(this.chart_ErrorBitTrend)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
