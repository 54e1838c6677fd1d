/*
 * A WinForms control for adjusting coefficients. The operator picks a step size and a coefficient
 * group: brightness for one layer, chroma, or both together. The control then loads the matching
 * RGB triple into the child uC_Adjust_RBGCoef and passes adjust, upload and save requests to the
 * grandparent UC_AdjustAreaCoef. The chosen group and layer are shared through static
 * CorrectionGlobal fields such as LayerEnum and SelectLayerEnum, which the grandparent reads.
 * Stored triples live in GammaAdjust under the keys "chroma", "all" or "bright" plus the combo
 * index, and the default (1,1,1) is used when a key is absent. The upload and save buttons stay
 * disabled until UC_CoefAdjustNew_Init runs or an adjustment succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control.Panel;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using Nova.SampleFrameWork.Utilities;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 多组系数调节、一体式修正系数调节界面
    /// </summary>
    public partial class UC_CoefAdjustNew : UC_CorrectionBase
    {
        private Nova.Control.Panel.SeperatePanel seperatePanel_coefsSource;
        private System.Windows.Forms.Panel panel255;
        private System.Windows.Forms.RadioButton radioButton_01;
        private System.Windows.Forms.RadioButton radioButton_0001;
        private System.Windows.Forms.Label label_adjustAccurancy;
        private System.Windows.Forms.RadioButton radioButton_001;
        private Nova.Control.CrystalButton crystalButton_saveCoefs;
        private Nova.Control.CrystalButton crystalButton_uploadCoef;
        private System.Windows.Forms.RadioButton radioButton_Mulit_CommonCoef;
        private System.Windows.Forms.RadioButton radioButton_MulitBrightCoef;
        private System.Windows.Forms.Label label_SelectBrightFloor;
        private System.Windows.Forms.ComboBox cb_Layers;
        private System.Windows.Forms.RadioButton radioButton_AllCoefAdjust;
        /// <summary>
        /// Child control that receives the step size, the 0.1–1.5 range and the triple shown for
        /// the selected group.
        /// </summary>
        private UC_Adjust_RBGCoef uC_Adjust_RBGCoef;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Neutral triple (1.0, 1.0, 1.0) loaded whenever GammaAdjust has no entry for the selected
        /// key.
        /// </summary>
        private Tuple<double, double, double> _initAdjustCoef = new Tuple<double, double, double>(1.0, 1.0, 1.0);

        public Dictionary<string, Tuple<double, double, double>> GammaAdjust
        {
            get { return _gammaAdjust; }
            set { _gammaAdjust = value; }
        }
        /// <summary>
        /// Keys read here are "chroma", "all" and "bright0", "bright1" and so on; the setter
        /// replaces the whole dictionary reference.
        /// </summary>
        private Dictionary<string, Tuple<double, double, double>> _gammaAdjust = new Dictionary<string, Tuple<double, double, double>>();
        

        /// <summary>
        /// Both parameters are ignored: the language file comes from
        /// Frm_CorrectionConfig.LanguageFileName, the section comes from this control's Name, and
        /// the result is always true.
        /// </summary>
        public bool UpdateLanguage(String langFileName, String proxyLangName)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(SyveTra.GigabitSystem.UI.Frm_CorrectionConfig.LanguageFileName, this.Name, this);
            return true;
        }

        public UC_CoefAdjustNew()
        {
            InitializeComponent();
            
            this.radioButton_0001.Checked = true;
            this.uC_Adjust_RBGCoef.SetAdjustAccuracy(0.001);
            this.crystalButton_uploadCoef.Enabled = this.crystalButton_saveCoefs.Enabled = false;
        }

        /// <summary>
        /// 为UC_CoefAdjustSingle.UC_CoefAdjustSingle_Init提供接口
        /// 于一体式系数调节界面初始化 控件状态
        /// </summary>
        public void UC_CoefAdjustNew_Init(int layerNum = 0)
        {
            // layerNum is unused, and both buttons are enabled even when the mode is not
            // MultiCoefType.
            this.crystalButton_uploadCoef.Enabled = this.crystalButton_saveCoefs.Enabled = true;

            //多组
            if (CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
            {
                CorrectionGlobal.CorrectionCoefType = CoefType2.MultiLayerBrightCorrectionAdjust; 
                // The combo must be filled before the radio buttons are set up. Selecting index 0
                // fires cb_Layers_SelectedIndexChanged, which sets SelectLayerEnum, and the
                // brightness handler later reads cb_Layers.SelectedIndex.
                this.Init_Cb_Layers(true);
                this.Init_Mulit_RadioButton(true);
                
                // The child's adjustable range is 0.1 to 1.5, passed as decimals.
                this.uC_Adjust_RBGCoef.Init((decimal)0.1, (decimal)1.5);
            }
        }
     
        #region 调整精度radioButton事件
        private void  radioButton_01_CheckedChanged(object sender, EventArgs e)
        {
            this.uC_Adjust_RBGCoef.SetAdjustAccuracy(0.1);
        }

        private void radioButton_001_CheckedChanged(object sender, EventArgs e)
        {
            this.uC_Adjust_RBGCoef.SetAdjustAccuracy(0.01);

        }
        
        private void radioButton_0001_CheckedChanged(object sender, EventArgs e)
        {
            this.uC_Adjust_RBGCoef.SetAdjustAccuracy(0.001);
         }
        #endregion

        internal Tuple<double, double, double> GetAdjustRange()
        {
            // Returns the child's current triple as is.
            return uC_Adjust_RBGCoef.GetAdjustRange();
        }

        #region 多组调整系数按钮事件
        //刷新显示屏配置  crystalButton_uploadCoef 
        private void crystalButton_uploadCoef_Click(object sender, EventArgs e)
        {
            //多组（亮度系数、色度系数、整体调节）则必须先调整系数 调整后再上传调整系数
            if (CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
            {
                // In multi mode the adjustment is computed first, so the upload carries it. The
                // grandparent gets the combo index and the current CorrectionGlobal.LayerEnum.
                this.AdjustMulitMethod();
            }
            
   
            // The flag is true only while the grandparent's UploadCoef runs, so that code can tell
            // this upload comes from adjustment mode.
            CorrectionGlobal.IsCorrectionAdjust = true;//是否为系数调整模式
            (this.Parent.Parent as UC_AdjustAreaCoef).UploadCoef();//上Ready屏
            CorrectionGlobal.IsCorrectionAdjust = false;
        }
        /// <summary>
        /// 调整系数 多组系数算法 === 参数CorrectionGlobal.LayerEnum 由adjuest面板传入
        /// </summary>
        private void AdjustMulitMethod()
        {
            (this.Parent.Parent as UC_AdjustAreaCoef).AdjustCoefs(cb_Layers.SelectedIndex, CorrectionGlobal.LayerEnum);
        }


        /// <summary>
        /// Saving goes straight to the grandparent, with no mode check.
        /// </summary>
        private void crystalButton_saveCoefs_Click(object sender, EventArgs e)
        {
            (this.Parent.Parent as UC_AdjustAreaCoef).SaveCoefs();
        }
    
        /// <summary>
        /// 色度系数
        /// </summary>
        private void radioButton_Mulit_CommonCoef_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being cleared; this test limits the work to
            // the newly selected button.
            if (this.radioButton_Mulit_CommonCoef.Checked)
            {
                if (_gammaAdjust.ContainsKey("chroma"))
                    uC_Adjust_RBGCoef.InitHScrollBar(_gammaAdjust["chroma"]);
                else
                    uC_Adjust_RBGCoef.InitHScrollBar(_initAdjustCoef);

                CorrectionGlobal.LayerEnum = MultiLayerCoefType.H_Layer;
                // Chroma is not per layer, so layer selection is locked.
                this.cb_Layers.Enabled = false;
            }
        }

        /// <summary>
        ///调整结果 
        /// </summary>
        /// <param name="isAdjustCoefsFailed"></param>
        public void ReturnAdjustCoefsResult(bool isAdjustCoefsFailed)
        {
            // On failure a warning is shown, with the localized "AdjustFailed" text or "调整失败" as
            // fallback, and the buttons keep their state. On success both buttons are enabled.
            if (isAdjustCoefsFailed == true)
            {
                string adjustFailStr = CustomTransform.GetLanguageStringDefault("AdjustFailed", Frm_CorrectionConfig.HsLangTable, "调整失败"); 
                (this.Parent.Parent as UC_AdjustAreaCoef).ShowCustomMessageBox(this.ParentForm, adjustFailStr, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
            }
            else
            {
                this.crystalButton_uploadCoef.Enabled =this.crystalButton_saveCoefs.Enabled = true;
                
            }
        }
        /// <summary>
        /// 整体调节（亮度和色度）
        /// </summary>
        private void radioButton_AllCoefAdjust_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_AllCoefAdjust.Checked)
            {
                if (_gammaAdjust.ContainsKey("all"))
                    uC_Adjust_RBGCoef.InitHScrollBar(_gammaAdjust["all"]);
                else
                    uC_Adjust_RBGCoef.InitHScrollBar(_initAdjustCoef);

                // Combined mode uses the "all" key and also locks the layer combo.
                CorrectionGlobal.LayerEnum = MultiLayerCoefType.H_And_L_Layer;
                this.cb_Layers.Enabled = false;

            }
        }
        /// <summary>
        /// 亮度系数
        /// </summary>
        private void radioButton_MulitBrightCoef_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_MulitBrightCoef.Checked)
            {
                CorrectionGlobal.LayerEnum = MultiLayerCoefType.L_Layer;
                // The key uses the combo position, not the enum value; for example, index 2 reads
                // "bright2".
                if (_gammaAdjust.ContainsKey("bright" + this.cb_Layers.SelectedIndex.ToString()))
                    uC_Adjust_RBGCoef.InitHScrollBar(_gammaAdjust["bright" + this.cb_Layers.SelectedIndex.ToString()]);
                else
                    uC_Adjust_RBGCoef.InitHScrollBar(_initAdjustCoef);
                this.cb_Layers.Enabled = true;
            }
        }
        /// <summary>
        /// 选择亮度层
        /// </summary>
        private void cb_Layers_SelectedIndexChanged(object sender, EventArgs e)
        {

            // After Items.Clear the index becomes -1 and SelectedItem is null, so that event
            // changes nothing.
            KeyValue cb_Layers_item = this.cb_Layers.SelectedItem as KeyValue;

            SelectLayer cb_Layers_item_Key;
            // Key holds a SelectLayer value, so ToString gives its name and TryParse turns it back
            // into the enum.
            if (cb_Layers_item != null && Enum.TryParse<SelectLayer>(cb_Layers_item.Key.ToString(), out cb_Layers_item_Key))
            {
                CorrectionGlobal.SelectLayerEnum = cb_Layers_item_Key;
                // A null or empty store always shows the default triple.
                if (_gammaAdjust != null && _gammaAdjust.Count != 0)
                {
                    if (_gammaAdjust.ContainsKey("bright" + this.cb_Layers.SelectedIndex.ToString()))
                        uC_Adjust_RBGCoef.InitHScrollBar(_gammaAdjust["bright" + this.cb_Layers.SelectedIndex.ToString()]);
                    else
                        uC_Adjust_RBGCoef.InitHScrollBar(_initAdjustCoef);
                }
                else
                {
                    uC_Adjust_RBGCoef.InitHScrollBar(_initAdjustCoef);
                }
            }
        
        }
        /// <summary>
        /// 初始化亮度层 cb 控件
        /// </summary>
        private void Init_Cb_Layers(bool isMulit)
        {
            if (isMulit)
            {
                // Enum values are added in declaration order until the count reaches
                // MultiLightLayers_scan. For example, 3 lists the first three layers. A value of 0
                // or less still lists one item, because the check runs after each Add.
                int enumCount = 0;
                this.cb_Layers.Items.Clear();
                foreach (var item in Enum.GetValues(typeof(SelectLayer)))
                {
                    enumCount++;
                    this.cb_Layers.Items.Add(new KeyValue
                    {
                        Key = item,
                        DisplayName = ((SelectLayer)item).Description()
                    });

                    //根据屏幕层数限制显示的 亮度层
                    if (enumCount >= CorrectionGlobal.MultiLightLayers_scan)
                        break;
                }
                this.cb_Layers.DisplayMember = "DisplayName";
                this.cb_Layers.ValueMember = "Key";

                // Selecting the first item fires the selection handler, which loads the "bright0"
                // triple or the default.
                this.cb_Layers.SelectedIndex = 0;
                this.cb_Layers.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cb_Layers.Visible = true;
            }
            else
            {
                // The only call in this control passes true.
                this.cb_Layers.Visible = false;
            }

        }
        /// <summary>
        /// 初始化Mulit 亮度层 RadioButton
        /// </summary>
        private void Init_Mulit_RadioButton(bool isMulit)
        {
            if (isMulit == true)
            {
                label_SelectBrightFloor.Visible = this.radioButton_MulitBrightCoef.Visible = this.radioButton_AllCoefAdjust.Visible = this.radioButton_Mulit_CommonCoef.Visible = true;

                this.radioButton_MulitBrightCoef.Checked = true;//亮度系数 为默认
                CorrectionGlobal.LayerEnum = MultiLayerCoefType.L_Layer;
                this.cb_Layers.Enabled = true;
            }
            else
            {
                label_SelectBrightFloor.Visible = this.radioButton_MulitBrightCoef.Visible = this.radioButton_AllCoefAdjust.Visible = this.radioButton_Mulit_CommonCoef.Visible = false;
            }
            
        
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer creates it, so only the base disposal runs
            // in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the event handlers are attached here, after each control's initial
        /// Checked value is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.seperatePanel_coefsSource = new Nova.Control.Panel.SeperatePanel();
            this.panel255 = new System.Windows.Forms.Panel();
            this.crystalButton_saveCoefs = new Nova.Control.CrystalButton();
            this.crystalButton_uploadCoef = new Nova.Control.CrystalButton();
            this.radioButton_01 = new System.Windows.Forms.RadioButton();
            this.radioButton_0001 = new System.Windows.Forms.RadioButton();
            this.label_adjustAccurancy = new System.Windows.Forms.Label();
            this.radioButton_001 = new System.Windows.Forms.RadioButton();
            this.radioButton_Mulit_CommonCoef = new System.Windows.Forms.RadioButton();
            this.radioButton_MulitBrightCoef = new System.Windows.Forms.RadioButton();
            this.label_SelectBrightFloor = new System.Windows.Forms.Label();
            this.cb_Layers = new System.Windows.Forms.ComboBox();
            this.radioButton_AllCoefAdjust = new System.Windows.Forms.RadioButton();
            this.uC_Adjust_RBGCoef = new UC_Adjust_RBGCoef();
            this.panel255.SuspendLayout();
            this.SuspendLayout();
            // 
            // seperatePanel_coefsSource
            // 
            this.seperatePanel_coefsSource.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_coefsSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.seperatePanel_coefsSource.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_coefsSource.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_coefsSource.Location = new System.Drawing.Point(0, 0);
            this.seperatePanel_coefsSource.Name = "seperatePanel_coefsSource";
            this.seperatePanel_coefsSource.SeperateLineHeight = 2;
            this.seperatePanel_coefsSource.Size = new System.Drawing.Size(878, 19);
            this.seperatePanel_coefsSource.TabIndex = 17;
            this.seperatePanel_coefsSource.Text = "系数调整";
            // 
            // panel255
            // 
            this.panel255.Controls.Add(this.crystalButton_saveCoefs);
            this.panel255.Controls.Add(this.crystalButton_uploadCoef);
            this.panel255.Controls.Add(this.radioButton_01);
            this.panel255.Controls.Add(this.radioButton_0001);
            this.panel255.Controls.Add(this.label_adjustAccurancy);
            this.panel255.Controls.Add(this.radioButton_001);
            this.panel255.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel255.Location = new System.Drawing.Point(0, 19);
            this.panel255.Name = "panel255";
            this.panel255.Size = new System.Drawing.Size(878, 36);
            this.panel255.TabIndex = 18;
            // 
            // crystalButton_saveCoefs
            // 
            this.crystalButton_saveCoefs.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_saveCoefs.AutoEllipsis = true;
            this.crystalButton_saveCoefs.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveCoefs.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveCoefs.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveCoefs.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveCoefs.ButtonCornorRadius = 5;
            this.crystalButton_saveCoefs.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveCoefs.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveCoefs.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveCoefs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveCoefs.IsButtonFoucs = false;
            this.crystalButton_saveCoefs.Location = new System.Drawing.Point(769, 4);
            this.crystalButton_saveCoefs.Name = "crystalButton_saveCoefs";
            this.crystalButton_saveCoefs.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_saveCoefs.TabIndex = 17;
            this.crystalButton_saveCoefs.Text = "固化系数";
            this.crystalButton_saveCoefs.Transparency = 50;
            this.crystalButton_saveCoefs.UseVisualStyleBackColor = false;
            this.crystalButton_saveCoefs.Click += new System.EventHandler(this.crystalButton_saveCoefs_Click);
            // 
            // crystalButton_uploadCoef
            // 
            this.crystalButton_uploadCoef.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_uploadCoef.AutoEllipsis = true;
            this.crystalButton_uploadCoef.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_uploadCoef.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_uploadCoef.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_uploadCoef.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_uploadCoef.ButtonCornorRadius = 5;
            this.crystalButton_uploadCoef.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_uploadCoef.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_uploadCoef.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_uploadCoef.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_uploadCoef.IsButtonFoucs = false;
            this.crystalButton_uploadCoef.Location = new System.Drawing.Point(655, 5);
            this.crystalButton_uploadCoef.Name = "crystalButton_uploadCoef";
            this.crystalButton_uploadCoef.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_uploadCoef.TabIndex = 16;
            this.crystalButton_uploadCoef.Text = "上传系数";
            this.crystalButton_uploadCoef.Transparency = 50;
            this.crystalButton_uploadCoef.UseVisualStyleBackColor = false;
            this.crystalButton_uploadCoef.Click += new System.EventHandler(this.crystalButton_uploadCoef_Click);
            // 
            // radioButton_01
            // 
            this.radioButton_01.AutoSize = true;
            this.radioButton_01.Location = new System.Drawing.Point(116, 10);
            this.radioButton_01.Name = "radioButton_01";
            this.radioButton_01.Size = new System.Drawing.Size(41, 16);
            this.radioButton_01.TabIndex = 7;
            this.radioButton_01.Text = "0.1";
            this.radioButton_01.UseVisualStyleBackColor = true;
            this.radioButton_01.CheckedChanged += new System.EventHandler(this.radioButton_01_CheckedChanged);
            // 
            // radioButton_0001
            // 
            this.radioButton_0001.AutoSize = true;
            this.radioButton_0001.Checked = true;
            this.radioButton_0001.Location = new System.Drawing.Point(302, 10);
            this.radioButton_0001.Name = "radioButton_0001";
            this.radioButton_0001.Size = new System.Drawing.Size(53, 16);
            this.radioButton_0001.TabIndex = 10;
            this.radioButton_0001.TabStop = true;
            this.radioButton_0001.Text = "0.001";
            this.radioButton_0001.UseVisualStyleBackColor = true;
            this.radioButton_0001.CheckedChanged += new System.EventHandler(this.radioButton_0001_CheckedChanged);
            // 
            // label_adjustAccurancy
            // 
            this.label_adjustAccurancy.AutoEllipsis = true;
            this.label_adjustAccurancy.Location = new System.Drawing.Point(14, 10);
            this.label_adjustAccurancy.Name = "label_adjustAccurancy";
            this.label_adjustAccurancy.Size = new System.Drawing.Size(65, 12);
            this.label_adjustAccurancy.TabIndex = 8;
            this.label_adjustAccurancy.Text = "调整精度：";
            // 
            // radioButton_001
            // 
            this.radioButton_001.AutoSize = true;
            this.radioButton_001.Location = new System.Drawing.Point(210, 10);
            this.radioButton_001.Name = "radioButton_001";
            this.radioButton_001.Size = new System.Drawing.Size(47, 16);
            this.radioButton_001.TabIndex = 9;
            this.radioButton_001.Text = "0.01";
            this.radioButton_001.UseVisualStyleBackColor = true;
            this.radioButton_001.CheckedChanged += new System.EventHandler(this.radioButton_001_CheckedChanged);
            // 
            // radioButton_Mulit_CommonCoef
            // 
            this.radioButton_Mulit_CommonCoef.AutoEllipsis = true;
            this.radioButton_Mulit_CommonCoef.Location = new System.Drawing.Point(116, 70);
            this.radioButton_Mulit_CommonCoef.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_Mulit_CommonCoef.Name = "radioButton_Mulit_CommonCoef";
            this.radioButton_Mulit_CommonCoef.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Mulit_CommonCoef.TabIndex = 29;
            this.radioButton_Mulit_CommonCoef.TabStop = true;
            this.radioButton_Mulit_CommonCoef.Text = "色度系数";
            this.radioButton_Mulit_CommonCoef.UseVisualStyleBackColor = true;
            this.radioButton_Mulit_CommonCoef.CheckedChanged += new System.EventHandler(this.radioButton_Mulit_CommonCoef_CheckedChanged);
            // 
            // radioButton_MulitBrightCoef
            // 
            this.radioButton_MulitBrightCoef.AutoEllipsis = true;
            this.radioButton_MulitBrightCoef.Location = new System.Drawing.Point(16, 70);
            this.radioButton_MulitBrightCoef.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_MulitBrightCoef.Name = "radioButton_MulitBrightCoef";
            this.radioButton_MulitBrightCoef.Size = new System.Drawing.Size(71, 16);
            this.radioButton_MulitBrightCoef.TabIndex = 30;
            this.radioButton_MulitBrightCoef.TabStop = true;
            this.radioButton_MulitBrightCoef.Text = "亮度系数";
            this.radioButton_MulitBrightCoef.UseVisualStyleBackColor = true;
            this.radioButton_MulitBrightCoef.CheckedChanged += new System.EventHandler(this.radioButton_MulitBrightCoef_CheckedChanged);
            // 
            // label_SelectBrightFloor
            // 
            this.label_SelectBrightFloor.AutoEllipsis = true;
            this.label_SelectBrightFloor.Location = new System.Drawing.Point(14, 98);
            this.label_SelectBrightFloor.Name = "label_SelectBrightFloor";
            this.label_SelectBrightFloor.Size = new System.Drawing.Size(77, 12);
            this.label_SelectBrightFloor.TabIndex = 36;
            this.label_SelectBrightFloor.Text = "选择亮度层：";
            // 
            // cb_Layers
            // 
            this.cb_Layers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Layers.FormattingEnabled = true;
            this.cb_Layers.Location = new System.Drawing.Point(88, 94);
            this.cb_Layers.Name = "cb_Layers";
            this.cb_Layers.Size = new System.Drawing.Size(141, 20);
            this.cb_Layers.TabIndex = 37;
            this.cb_Layers.SelectedIndexChanged += new System.EventHandler(this.cb_Layers_SelectedIndexChanged);
            // 
            // radioButton_AllCoefAdjust
            // 
            this.radioButton_AllCoefAdjust.AutoEllipsis = true;
            this.radioButton_AllCoefAdjust.Location = new System.Drawing.Point(226, 70);
            this.radioButton_AllCoefAdjust.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_AllCoefAdjust.Name = "radioButton_AllCoefAdjust";
            this.radioButton_AllCoefAdjust.Size = new System.Drawing.Size(155, 16);
            this.radioButton_AllCoefAdjust.TabIndex = 38;
            this.radioButton_AllCoefAdjust.TabStop = true;
            this.radioButton_AllCoefAdjust.Text = "整体调节（亮度和色度）";
            this.radioButton_AllCoefAdjust.UseVisualStyleBackColor = true;
            this.radioButton_AllCoefAdjust.CheckedChanged += new System.EventHandler(this.radioButton_AllCoefAdjust_CheckedChanged);
            // 
            // uC_Adjust_RBGCoef
            // 
            this.uC_Adjust_RBGCoef.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.uC_Adjust_RBGCoef.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_Adjust_RBGCoef.Location = new System.Drawing.Point(20, 161);
            this.uC_Adjust_RBGCoef.Margin = new System.Windows.Forms.Padding(5);
            this.uC_Adjust_RBGCoef.Name = "uC_Adjust_RBGCoef";
            this.uC_Adjust_RBGCoef.Size = new System.Drawing.Size(836, 167);
            this.uC_Adjust_RBGCoef.TabIndex = 14;
            // 
            // UC_CoefAdjustNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioButton_AllCoefAdjust);
            this.Controls.Add(this.cb_Layers);
            this.Controls.Add(this.label_SelectBrightFloor);
            this.Controls.Add(this.radioButton_MulitBrightCoef);
            this.Controls.Add(this.radioButton_Mulit_CommonCoef);
            this.Controls.Add(this.panel255);
            this.Controls.Add(this.seperatePanel_coefsSource);
            this.Controls.Add(this.uC_Adjust_RBGCoef);
            this.Name = "UC_CoefAdjustNew";
            this.Size = new System.Drawing.Size(878, 374);
            this.panel255.ResumeLayout(false);
            this.panel255.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
