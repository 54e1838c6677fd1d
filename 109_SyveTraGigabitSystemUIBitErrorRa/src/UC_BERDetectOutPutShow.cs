/*
 * A small WinForms panel that shows bit-error detection statistics: a grey caption and value for
 * the monitoring timestamp, a "统计信息" heading, and caption/value pairs for the error count and the
 * receiving-card total, all at fixed pixel positions. Callers push plain strings through the three
 * properties, which write straight into the value labels with no formatting or checks. Caption
 * text comes either from a language resource file through UpdateLanguage or from two strings
 * handed to the second constructor or UpdateLangusge.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Imaging;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    public class UC_BERDetectOutPutShow : System.Windows.Forms.UserControl
    {
        #region 变量
        private System.Windows.Forms.Label label_SBTotalCount;
        private System.Windows.Forms.Label label_ErrorBRECount;
        private System.Windows.Forms.Label label_ErrorCountValue;
        private System.Windows.Forms.Label label_TotalCountValue;
        private System.Windows.Forms.Label label_CurruntTime;
        private System.Windows.Forms.Label lab_SStatisticsInfo;
        private System.Windows.Forms.Label lb_CurTimeStr;
        #endregion

        #region 属性

        /// <summary>
        /// 接收卡总个数
        /// </summary>
        public string TotalCount
        {
            get
            {
                return label_TotalCountValue.Text;
            }
            set
            {
                label_TotalCountValue.Text = value;
            }
        }

        /// <summary>
        /// 当前误码率接收卡个数
        /// </summary>
        public string BRECount
        {
            get
            {
                return label_ErrorCountValue.Text;
            }
            set
            {
                label_ErrorCountValue.Text = value;
            }
        }

        /// <summary>
        /// 当前监控数据时间
        /// </summary>
        public string CurruntTime
        {
            get
            {
                return label_CurruntTime.Text;
            }
            set
            {
                label_CurruntTime.Text = value;
            }
        }

        #endregion

        System.ComponentModel.IContainer components = null;

        public UC_BERDetectOutPutShow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 切换语言
        /// </summary>
        /// <param name="langFileName">资源文件路径</param>
        public void UpdateLanguage(string langFileName)
        {
            // Delegates translation to the shared multi-language utility, passing the resource
            // path together with this whole control.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
        }


        public UC_BERDetectOutPutShow(string totalCountStr,string faultCountStr)
        {
            InitializeComponent();
            // Captions can only be set after InitializeComponent, because the labels are created
            // there.
            UpdateLangusge(totalCountStr,faultCountStr);

        }

        //切换语言方法
        public void UpdateLangusge(string totalCountStr,string faultCountStr)
        {
            // The colon is appended here, so callers pass bare captions, e.g. "Total" becomes
            // "Total:". Only these two captions change; the timestamp and statistics captions keep
            // their designer text.
            label_SBTotalCount.Text = totalCountStr+":";
            label_ErrorBRECount.Text = faultCountStr+":";
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal also releases the child labels added to Controls.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_SBTotalCount = new System.Windows.Forms.Label();
            this.label_ErrorBRECount = new System.Windows.Forms.Label();
            this.label_ErrorCountValue = new System.Windows.Forms.Label();
            this.label_TotalCountValue = new System.Windows.Forms.Label();
            this.label_CurruntTime = new System.Windows.Forms.Label();
            this.lab_SStatisticsInfo = new System.Windows.Forms.Label();
            this.lb_CurTimeStr = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_SBTotalCount
            // 
            this.label_SBTotalCount.AutoSize = true;
            this.label_SBTotalCount.Location = new System.Drawing.Point(188, 62);
            this.label_SBTotalCount.Name = "label_SBTotalCount";
            this.label_SBTotalCount.Size = new System.Drawing.Size(71, 12);
            this.label_SBTotalCount.TabIndex = 47;
            this.label_SBTotalCount.Text = "接收卡个数:";
            this.label_SBTotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ErrorBRECount
            // 
            this.label_ErrorBRECount.AutoSize = true;
            this.label_ErrorBRECount.Location = new System.Drawing.Point(31, 62);
            this.label_ErrorBRECount.Name = "label_ErrorBRECount";
            this.label_ErrorBRECount.Size = new System.Drawing.Size(71, 12);
            this.label_ErrorBRECount.TabIndex = 48;
            this.label_ErrorBRECount.Text = "误码率个数:";
            this.label_ErrorBRECount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ErrorCountValue
            // 
            this.label_ErrorCountValue.AutoSize = true;
            this.label_ErrorCountValue.Location = new System.Drawing.Point(108, 62);
            this.label_ErrorCountValue.Name = "label_ErrorCountValue";
            this.label_ErrorCountValue.Size = new System.Drawing.Size(41, 12);
            this.label_ErrorCountValue.TabIndex = 49;
            this.label_ErrorCountValue.Text = "label2";
            // 
            // label_TotalCountValue
            // 
            this.label_TotalCountValue.AutoSize = true;
            this.label_TotalCountValue.Location = new System.Drawing.Point(265, 62);
            this.label_TotalCountValue.Name = "label_TotalCountValue";
            this.label_TotalCountValue.Size = new System.Drawing.Size(41, 12);
            this.label_TotalCountValue.TabIndex = 50;
            this.label_TotalCountValue.Text = "label4";
            // 
            // label_CurruntTime
            // 
            this.label_CurruntTime.AutoSize = true;
            this.label_CurruntTime.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label_CurruntTime.Location = new System.Drawing.Point(144, 10);
            this.label_CurruntTime.Name = "label_CurruntTime";
            this.label_CurruntTime.Size = new System.Drawing.Size(41, 12);
            this.label_CurruntTime.TabIndex = 53;
            this.label_CurruntTime.Text = "label2";
            // 
            // lab_SStatisticsInfo
            // 
            this.lab_SStatisticsInfo.AutoSize = true;
            this.lab_SStatisticsInfo.Location = new System.Drawing.Point(7, 36);
            this.lab_SStatisticsInfo.Name = "lab_SStatisticsInfo";
            this.lab_SStatisticsInfo.Size = new System.Drawing.Size(53, 12);
            this.lab_SStatisticsInfo.TabIndex = 54;
            this.lab_SStatisticsInfo.Text = "统计信息";
            // 
            // lb_CurTimeStr
            // 
            this.lb_CurTimeStr.AutoSize = true;
            this.lb_CurTimeStr.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_CurTimeStr.Location = new System.Drawing.Point(7, 10);
            this.lb_CurTimeStr.Name = "lb_CurTimeStr";
            this.lb_CurTimeStr.Size = new System.Drawing.Size(131, 12);
            this.lb_CurTimeStr.TabIndex = 55;
            this.lb_CurTimeStr.Text = "获取当前监控数据时间:";
            // 
            // UC_BERDetectOutPutShow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lb_CurTimeStr);
            this.Controls.Add(this.lab_SStatisticsInfo);
            this.Controls.Add(this.label_CurruntTime);
            this.Controls.Add(this.label_TotalCountValue);
            this.Controls.Add(this.label_ErrorCountValue);
            this.Controls.Add(this.label_ErrorBRECount);
            this.Controls.Add(this.label_SBTotalCount);
            this.Name = "UC_BERDetectOutPutShow";
            this.Size = new System.Drawing.Size(557, 87);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
