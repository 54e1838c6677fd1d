/*
 * Hosts a bit-error-rate view of one screen: a swappable screen drawing in panel_DataInfo, a zoom
 * slider, a colour legend and an output panel with count and time text. InitScreenInfo disposes
 * whichever drawing control exists and builds the complex or the common one from the screen type,
 * so at most one of the two fields is non-null at a time. ScreenScanBitErrorRateList and the three
 * string properties forward to those child controls. The language file name stored by
 * UpdateLanguage is passed to each drawing control when it is created and to the legend and output
 * panel on Load, so UpdateLanguage needs to be called before either.
 */
using SyveTra.GigabitSystem.BERDetection;
using Nova.Resource.Language;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    public class UC_BERDetectDataViewer : UserControl
    {
        /// <summary>
        /// Stays empty until UpdateLanguage sets it; child controls built before then receive the
        /// empty name.
        /// </summary>
        private string _langFileName = string.Empty;
        private UC_CommonScreenInfoShow _uC_CommonScreenInfoShow;
        private UC_ComplexScreenInfoShow _uC_ComplexScreenInfoShow;
        /// <summary>
        /// Default length per pixel for the common drawing; the slider works in hundredths of it,
        /// so 0.4 corresponds to slider value 40.
        /// </summary>
        private readonly float DefaultLengthOnePixel = 0.4f;
        private Hashtable _hsLangTable;
        #region 控件声明
        private System.ComponentModel.IContainer components;
        private UC_BERStateColorNotic uC_BERStateColorNotic;
        private System.Windows.Forms.VScrollBar vScrollBar_slide;
        private UC_BERDetectOutPutShow uC_BERDetectOutPutShow;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelZoom;
        private System.Windows.Forms.Label label_Scale;
        private System.Windows.Forms.Panel panel_DataInfo;
        private System.Windows.Forms.Label label_Scaler;
        #endregion
        public UC_BERDetectDataViewer()
        {
            InitializeComponent();
        }
        //扫描结果信息
        public List<BitErrorRateRequestData> ScreenScanBitErrorRateList
        {
            get
            {
                // Reads from whichever drawing control InitScreenInfo built. Before the first
                // call, or after a screen type it does not handle, there is none and null is
                // returned.
                if (_uC_CommonScreenInfoShow != null)
                {
                    return _uC_CommonScreenInfoShow.ScanBitErrorRateList;
                }
                else if (_uC_ComplexScreenInfoShow != null)
                {
                    return _uC_ComplexScreenInfoShow.ScanBitErrorRateList;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // With no drawing control present the assigned list is dropped.
                if (_uC_CommonScreenInfoShow != null)
                {
                    _uC_CommonScreenInfoShow.ScanBitErrorRateList = value;
                }
                else if (_uC_ComplexScreenInfoShow != null)
                {
                    _uC_ComplexScreenInfoShow.ScanBitErrorRateList = value;
                }
            }
        }
        //扫描车数
        public string ScanCarCount
        {
            get
            {
                return uC_BERDetectOutPutShow.TotalCount;
            }
            set
            {
                uC_BERDetectOutPutShow.TotalCount = value;
            }
        }
        //误码数
        public string BitErrorCount
        {
            get
            {
                return uC_BERDetectOutPutShow.BRECount;
            }
            set
            {
                uC_BERDetectOutPutShow.BRECount = value;
            }
        }
        //监视时长
        public string MonitoringTime
        {
            get
            {
                return uC_BERDetectOutPutShow.CurruntTime;
            }
            set
            {
                uC_BERDetectOutPutShow.CurruntTime = value;
            }
        }
        //创建显示屏
        public void InitScreenInfo(int screenIndex, ScreenDisplay screenDis)
        {
            // The counters are cleared before the old drawing is torn down, so nothing from the
            // previous screen stays visible.
            ScanCarCount = null;
            BitErrorCount = null;
            MonitoringTime = null;
            if (_uC_CommonScreenInfoShow != null)
            {
                // Each old control is removed from the panel, disposed and nulled, so the
                // forwarding property never reaches a disposed control.
                panel_DataInfo.Controls.Remove(_uC_CommonScreenInfoShow);
                _uC_CommonScreenInfoShow.Dispose();
                _uC_CommonScreenInfoShow = null;
            }
            if (_uC_ComplexScreenInfoShow != null)
            {
                panel_DataInfo.Controls.Remove(_uC_ComplexScreenInfoShow);
                _uC_ComplexScreenInfoShow.Dispose();
                _uC_ComplexScreenInfoShow = null;
            }
            //初始化数据显示面板
            if (screenDis.ScreenType == ScreenType.复杂异形屏)
            {
                InitComplexTypeInfo(screenIndex, screenDis);
            }
            else if (screenDis.ScreenType == ScreenType.箱体异形屏 || screenDis.ScreenType == ScreenType.常规矩形屏)
            {
                // Screen types other than the three checked here build no control, leaving
                // panel_DataInfo empty and both fields null.
                InitCommonTypeInfo(screenIndex, screenDis, screenDis.ScreenType);
            }
        }
        public void UpdateLanguage(string langFileName)
        {
            // Kept for controls created later in InitScreenInfo and for the Load handler.
            _langFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_BitErrorRateDetection_String", out _hsLangTable);
        }

        private void InitCommonTypeInfo(int screenIndex, ScreenDisplay screenDis, ScreenType screenType)
        {
            // Only the common drawing zooms, so the slider and its panel are shown and enabled
            // here and hidden again by InitComplexTypeInfo.
            vScrollBar_slide.Enabled = true;
            vScrollBar_slide.Visible = true;
            panelZoom.Visible = true;
            panelZoom.Enabled = true;
            _uC_CommonScreenInfoShow = new UC_CommonScreenInfoShow();
            _uC_CommonScreenInfoShow.UpdateLanguage(_langFileName);
            //添加常规屏显示图
            _uC_CommonScreenInfoShow.AddCommonScreenScanBoardInfoList(screenDis.LedDisplayInfoList, screenIndex, screenType);
            _uC_CommonScreenInfoShow.Dock = DockStyle.Fill;
            _uC_CommonScreenInfoShow.IsCanSelect = false;
            _uC_CommonScreenInfoShow.IsDrawFocusBackColor = false;
            _uC_CommonScreenInfoShow.IsDrawFocusBoardLine = false;
            _uC_CommonScreenInfoShow.IsCanSelectMoreGrid = false;
            _uC_CommonScreenInfoShow.LengthForOnePixel = DefaultLengthOnePixel;
            // Slider and label are reset to the default on every rebuild: 0.4 × 100 rounds to 40,
            // and the label shows "0.4".
            vScrollBar_slide.Value = (int)Math.Round(DefaultLengthOnePixel * 100);
            label_Scaler.Text = DefaultLengthOnePixel.ToString();
            panel_DataInfo.Controls.Add(_uC_CommonScreenInfoShow);
        }

        private void InitComplexTypeInfo(int screenIndex, ScreenDisplay screenDis)
        {
            vScrollBar_slide.Enabled = false;
            vScrollBar_slide.Visible = false;
            panelZoom.Visible = false;
            panelZoom.Enabled = false;
            _uC_ComplexScreenInfoShow = new UC_ComplexScreenInfoShow();
            _uC_ComplexScreenInfoShow.UpdateLanguage(_langFileName);
            //添加控制卡显示图
            _uC_ComplexScreenInfoShow.AddComplexScreenScanBoardInfoList(screenDis.LedDisplayInfoList, screenIndex);
            _uC_ComplexScreenInfoShow.InvalidateAllScanBoardInfo();
            _uC_ComplexScreenInfoShow.Dock = DockStyle.Fill;
            panel_DataInfo.Controls.Add(_uC_ComplexScreenInfoShow);
        }

        //调整常规屏缩放比例
        private void vScrollBar_slide_Scroll(object sender, ScrollEventArgs e)
        {
            // Scroll may arrive off the UI thread. The handler then calls itself again through
            // Invoke, so control properties are touched only on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { vScrollBar_slide_Scroll(sender, e); }));
            }
            else
            {
                // The slider value in hundredths becomes the length per pixel: value 40 gives 0.4,
                // and the designer Minimum of 10 gives 0.1. The slider is enabled only while the
                // common drawing is shown, and the next line writes to that drawing.
                float lengthForPixel = vScrollBar_slide.Value / 100F;

                _uC_CommonScreenInfoShow.LengthForOnePixel = lengthForPixel;
                label_Scaler.Text = lengthForPixel.ToString();
            }
        }

        private void UC_BERDetectDataViewer_Load(object sender, EventArgs e)
        {
            // The output panel and legend exist from InitializeComponent, so they get the language
            // file name here on Load rather than in InitScreenInfo.
            uC_BERDetectOutPutShow.UpdateLanguage(_langFileName);
            uC_BERStateColorNotic.UpdateLanguage(_langFileName);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Designer layout; the slider starts at its Minimum of 10. The output panel's placeholder
        /// texts are replaced through the forwarding properties and cleared by InitScreenInfo.
        /// </summary>
        private void InitializeComponent()
        {
            this.vScrollBar_slide = new System.Windows.Forms.VScrollBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uC_BERStateColorNotic = new UC_BERStateColorNotic();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uC_BERDetectOutPutShow = new UC_BERDetectOutPutShow();
            this.panelZoom = new System.Windows.Forms.Panel();
            this.label_Scaler = new System.Windows.Forms.Label();
            this.label_Scale = new System.Windows.Forms.Label();
            this.panel_DataInfo = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelZoom.SuspendLayout();
            this.SuspendLayout();
            // 
            // vScrollBar_slide
            // 
            this.vScrollBar_slide.Location = new System.Drawing.Point(18, 49);
            this.vScrollBar_slide.Minimum = 10;
            this.vScrollBar_slide.Name = "vScrollBar_slide";
            this.vScrollBar_slide.Size = new System.Drawing.Size(17, 80);
            this.vScrollBar_slide.TabIndex = 1;
            this.vScrollBar_slide.Value = 10;
            this.vScrollBar_slide.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_slide_Scroll);
            // 
            // panel1
            // 
            this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.panel1.Controls.Add(this.uC_BERStateColorNotic);
            this.panel1.Location = new System.Drawing.Point(516, 174);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(176, 168);
            this.panel1.TabIndex = 3;
            // 
            // uC_BERStateColorNotic
            // 
            this.uC_BERStateColorNotic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_BERStateColorNotic.FirstLabName = "正常";
            this.uC_BERStateColorNotic.ForthLabName = "不支持误码检测";
            this.uC_BERStateColorNotic.Location = new System.Drawing.Point(0, 0);
            this.uC_BERStateColorNotic.Name = "uC_BERStateColorNotic";
            this.uC_BERStateColorNotic.SecondLabName = "读取数据失败";
            this.uC_BERStateColorNotic.Size = new System.Drawing.Size(176, 168);
            this.uC_BERStateColorNotic.TabIndex = 0;
            this.uC_BERStateColorNotic.ThirdLabName = "存在误码";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uC_BERDetectOutPutShow);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 348);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(695, 100);
            this.panel2.TabIndex = 4;
            // 
            // uC_BERDetectOutPutShow
            // 
            this.uC_BERDetectOutPutShow.BRECount = "label2";
            this.uC_BERDetectOutPutShow.CurruntTime = "label2";
            this.uC_BERDetectOutPutShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_BERDetectOutPutShow.Location = new System.Drawing.Point(0, 0);
            this.uC_BERDetectOutPutShow.Name = "uC_BERDetectOutPutShow";
            this.uC_BERDetectOutPutShow.Size = new System.Drawing.Size(695, 100);
            this.uC_BERDetectOutPutShow.TabIndex = 2;
            this.uC_BERDetectOutPutShow.TotalCount = "label4";
            // 
            // panelZoom
            // 
            this.panelZoom.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.panelZoom.Controls.Add(this.label_Scaler);
            this.panelZoom.Controls.Add(this.label_Scale);
            this.panelZoom.Controls.Add(this.vScrollBar_slide);
            this.panelZoom.Location = new System.Drawing.Point(516, 3);
            this.panelZoom.Name = "panelZoom";
            this.panelZoom.Size = new System.Drawing.Size(176, 138);
            this.panelZoom.TabIndex = 5;
            // 
            // label_Scaler
            // 
            this.label_Scaler.AutoSize = true;
            this.label_Scaler.Location = new System.Drawing.Point(50, 116);
            this.label_Scaler.Name = "label_Scaler";
            this.label_Scaler.Size = new System.Drawing.Size(41, 12);
            this.label_Scaler.TabIndex = 3;
            this.label_Scaler.Text = "label2";
            // 
            // label_Scale
            // 
            this.label_Scale.AutoSize = true;
            this.label_Scale.Location = new System.Drawing.Point(16, 20);
            this.label_Scale.Name = "label_Scale";
            this.label_Scale.Size = new System.Drawing.Size(29, 12);
            this.label_Scale.TabIndex = 2;
            this.label_Scale.Text = "缩放";
            // 
            // panel_DataInfo
            // 
            this.panel_DataInfo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.panel_DataInfo.Location = new System.Drawing.Point(3, 3);
            this.panel_DataInfo.Name = "panel_DataInfo";
            this.panel_DataInfo.Size = new System.Drawing.Size(507, 339);
            this.panel_DataInfo.TabIndex = 6;
            // 
            // UC_BERDetectDataViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_DataInfo);
            this.Controls.Add(this.panelZoom);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "UC_BERDetectDataViewer";
            this.Size = new System.Drawing.Size(695, 448);
            this.Load += new System.EventHandler(this.UC_BERDetectDataViewer_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelZoom.ResumeLayout(false);
            this.panelZoom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
