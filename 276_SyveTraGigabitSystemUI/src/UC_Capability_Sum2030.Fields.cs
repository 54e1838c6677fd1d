using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Sum2030主控卡能力用户控件
    /// </summary>
    public partial class UC_Capability_Sum2030 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 私有变量
        
        /// <summary>
        /// 组件
        /// </summary>
#if UC_CAPABILITY_SUM2030_COPY // repeats members that UC_Capability_Sum2030.Designer.cs holds fuller
        private System.ComponentModel.Container components;
#endif

        /// <summary>
        /// 9739解码存储面板
        /// </summary>
        private System.Windows.Forms.Panel panel_9739Decode;
        
        /// <summary>
        /// 起始扫描4NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan4;

        /// <summary>
        /// 起始扫描4标签
        /// </summary>
        private System.Windows.Forms.Label label_StartScan4;
        
        /// <summary>
        /// 起始扫描3NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan3;

        /// <summary>
        /// 起始扫描3标签
        /// </summary>
        private System.Windows.Forms.Label label_StartScan3;
        
        /// <summary>
        /// 起始扫描2NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan2;

        /// <summary>
        /// 起始扫描2标签
        /// </summary>
        private System.Windows.Forms.Label label_StartScan2;
        
        /// <summary>
        /// 起始扫描1NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan1;

        /// <summary>
        /// 行消隐电压NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlankVoltage;

        /// <summary>
        /// 起始扫描1标签
        /// </summary>
        private System.Windows.Forms.Label label_StartScan1;

        /// <summary>
        /// 行消隐电压标签
        /// </summary>
        private System.Windows.Forms.Label label_LineBlankVoltage;

        /// <summary>
        /// 消影电位NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminatePotential;

        /// <summary>
        /// 消影电位标签
        /// </summary>
        private System.Windows.Forms.Label label_EliminatePotential;

        /// <summary>
        /// 消影模式NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateMode;

        /// <summary>
        /// 消影模式标签
        /// </summary>
        private System.Windows.Forms.Label label_EliminateMode;

        /// <summary>
        /// 消影范围标签
        /// </summary>
        private System.Windows.Forms.Label label_ValueRange;

        /// <summary>
        /// 消影增强CheckBox
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_ShadowEliminationEnhancedEnable;

        /// <summary>
        /// 消影增强等级NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationPotentialLevel;

        /// <summary>
        /// 消影增强等级标签
        /// </summary>
        private System.Windows.Forms.Label label_ShadowEliminationPotentialLevel;

        /// <summary>
        /// 消影增强标签
        /// </summary>
        private System.Windows.Forms.Label label_ShadowEliminationEnhanced;

        /// <summary>
        /// 5253B消隐时间面板
        /// </summary>
        private System.Windows.Forms.Panel panel_5253BBlankTime;

        /// <summary>
        /// Range text "(1~255)" beside numericUpDown_LBlankingTime. It is plain text, so it must be
        /// edited by hand if that control's Minimum or Maximum changes.
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Range text "(1~255)" on the upper row of panel_5253BBlankTime, beside
        /// numericUpDown_LowAshCompensationTwo5253. It is kept in step with that control's limits
        /// only by hand.
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Low time of the ghost elimination row, limited to 1..255 and starting at 1. No
        /// ValueChanged handler is attached here, so a change does not trigger anything from this
        /// control.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LBlankingTime;
        /// <summary>
        /// Caption "时间(L)" for numericUpDown_LBlankingTime on the lower row of the 5253B panel.
        /// </summary>
        private System.Windows.Forms.Label label33;
        /// <summary>
        /// Caption "时间(H)" for numericUpDown_HBlankingTime on the lower row of the 5253B panel.
        /// </summary>
        private System.Windows.Forms.Label label32;
        /// <summary>
        /// High time of the ghost elimination row, limited to 1..255 and starting at 1. As with the
        /// low time, no ValueChanged handler is attached.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_HBlankingTime;
        /// <summary>
        /// Row caption "消影时间" for the H and L time pair inside panel_5253BBlankTime.
        /// </summary>
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        /// <summary>
        /// Low value of the gradual transition row, limited to 1..255 and starting at 1. It lives
        /// in panel_5253BBlankTime, which starts hidden, so it stays invisible until that panel is
        /// shown.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationTwo5253;
        /// <summary>
        /// Caption "时间(L)" for numericUpDown_LowAshCompensationTwo5253.
        /// </summary>
        private System.Windows.Forms.Label label31;
        /// <summary>
        /// Caption "时间(H)" for numericUpDown_LowAshCompensationOne5253.
        /// </summary>
        private System.Windows.Forms.Label label30;
        /// <summary>
        /// High value of the gradual transition row, limited to 1..255 and starting at 1. Its
        /// ValueChanged handler is attached only after the initial Value is set.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationOne5253;
        
        /// <summary>
        /// 渐变过渡优化标签
        /// </summary>
        private System.Windows.Forms.Label label_GradualTransitionOptimization;

        /// <summary>
        /// 低灰偏色补偿面板
        /// </summary>
        private System.Windows.Forms.Panel panel_LowAshCompensation;
       
        /// <summary>
        /// 开启低灰偏色补偿CheckBox
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_IsOpenLowAshCompensation;
        
        /// <summary>
        /// Range text "1~255" beside numericUpDown_LowAshCompensationTwo. It must match that
        /// control's Minimum and Maximum by hand.
        /// </summary>
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Range text "1~255" beside numericUpDown_LowAshCompensationOne. It must match that
        /// control's Minimum and Maximum by hand.
        /// </summary>
        private System.Windows.Forms.Label label10;
        
        /// <summary>
        /// 低灰补偿1NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationOne;
        
        /// <summary>
        /// 低灰补偿2NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationTwo;
        
        /// <summary>
        /// 低灰补偿1标签
        /// </summary>
        private System.Windows.Forms.Label label_LowAshCompensationOne;
        
        /// <summary>
        /// 低灰补偿2标签
        /// </summary>
        private System.Windows.Forms.Label label_LowAshCompensationTwo;

        /// <summary>
        /// 消隐时间高范围标签
        /// </summary>
        private System.Windows.Forms.Label label_DHTValue;
        
        /// <summary>
        /// 消隐时间高NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_DHT;

        /// <summary>
        /// 消隐时间高标签
        /// </summary>
        private System.Windows.Forms.Label label_DHT;

        /// <summary>
        /// 换行时刻微调范围标签
        /// </summary>
        private System.Windows.Forms.Label label_TDelayNum;

        /// <summary>
        /// 换行时刻微调标签
        /// </summary>
        private System.Windows.Forms.Label label_LineScanTime1;

        /// <summary>
        /// 换行时刻微调NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_TDelayNum;

        /// <summary>
        /// 18位模式（+2）标签
        /// </summary>
        private System.Windows.Forms.Label label_18BitModel;

        /// <summary>
        /// GCLK占空比占空比比例下拉框
        /// </summary>
        private ComboBoxWithTooltip comboBoxWithTooltip_GCLKOccupy;

        /// <summary>
        /// GCLK占空比占空比比例标签
        /// </summary>
        private System.Windows.Forms.Label label_GCLKOccupyLable;

        /// <summary>
        /// GCLK占空比标签
        /// </summary>
        private System.Windows.Forms.Label label_GCLKOccupy;

        /// <summary>
        /// GCLK相位NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_GCLKPhase;

        /// <summary>
        /// GCLK相位范围标签
        /// </summary>
        private System.Windows.Forms.Label label__GCLKPhase;

        /// <summary>
        /// GCLK相位标签
        /// </summary>
        private System.Windows.Forms.Label label__GCLKPhaseLable;

        /// <summary>
        /// 换行时刻微调NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation1;

        /// <summary>
        /// 换行时刻微调范围标签
        /// </summary>
        private System.Windows.Forms.Label label_lineCPCount501;

        /// <summary>
        /// 换行时刻微调标签
        /// </summary>
        private System.Windows.Forms.Label label_lineCP51;

        /// <summary>
        /// 余辉控制结束时刻微调NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint1;

        /// <summary>
        /// 余辉控制结束时刻微调范围标签
        /// </summary>
        private System.Windows.Forms.Label label_ctrlEndPointMax1;

        /// <summary>
        /// 余辉控制结束时刻微调标签
        /// </summary>
        private System.Windows.Forms.Label label_ctrlEndPoint1;

        /// <summary>
        /// 双倍刷新率CheckBox
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_EnDoubleRefresh;

        /// <summary>
        /// 倍频CheckBox
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GclkMutiplier;

        /// <summary>
        /// 开启CheckBox
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_OpenExchange;

        /// <summary>
        /// 不发送16扫数据标签
        /// </summary>
        private System.Windows.Forms.Label label_IsOpenExchanged;

        /// <summary>
        /// 换行倍率下拉框
        /// </summary>
        private ComboBoxWithTooltip comboBox_partNumPerRef;

        /// <summary>
        /// 行消隐时间单位标签
        /// </summary>
        private System.Windows.Forms.Label label_blankTimeUnit;

        /// <summary>
        /// 余辉控制结束时刻NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint;

        /// <summary>
        /// 余辉控制结束时刻范围标签
        /// </summary>
        private System.Windows.Forms.Label label_ctrlEndPointMax;

        /// <summary>
        /// 余辉控制结束时刻标签
        /// </summary>
        private System.Windows.Forms.Label label_ctrlEndPoint;

        /// <summary>
        /// 视觉刷新频率TextBox
        /// </summary>
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;

        /// <summary>
        /// GCLK MHZ标签
        /// </summary>
        private System.Windows.Forms.Label label_GCLKMHZ50;

        /// <summary>
        /// GCLK频率下拉框
        /// </summary>
        private ComboBoxWithTooltip comboBox_gclkFreq;

        /// <summary>
        /// GCLK频率标签
        /// </summary>
        private System.Windows.Forms.Label label_gclkFreq50;

        /// <summary>
        /// 灰度级数TextBox
        /// </summary>
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;

        /// <summary>
        /// 换行时刻NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation;

        /// <summary>
        /// 行消隐时间NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_lineBlank;
        
        /// <summary>
        /// 换行时刻范围标签
        /// </summary>
        private System.Windows.Forms.Label label_lineCPCount50;

        /// <summary>
        /// 换行时刻标签
        /// </summary>
        private System.Windows.Forms.Label label_lineCP50;

        /// <summary>
        /// 换行倍率标签
        /// </summary>
        private System.Windows.Forms.Label label_lineMultiple50;

        /// <summary>
        /// 最小OE宽度值标签
        /// </summary>
        private System.Windows.Forms.Label label_MinOEVaue;

        /// <summary>
        /// 最小OE标签
        /// </summary>
        private System.Windows.Forms.Label label_MinOE50;

        /// <summary>
        /// 亮度有效率值标签
        /// </summary>
        private System.Windows.Forms.Label label_BrightEcyValue;

        /// <summary>
        /// 亮度有效率标签
        /// </summary>
        private System.Windows.Forms.Label label_BrightEfficiency50;

        /// <summary>
        /// 行消隐时间标签
        /// </summary>
        private System.Windows.Forms.Label label_LineBlanking50;

        /// <summary>
        /// DCLK MHz 标签
        /// </summary>
        private System.Windows.Forms.Label label_MHZ50;

        /// <summary>
        /// DCLK占空比下拉列表
        /// </summary>
        private ComboBoxWithTooltip comboBox_Occupy;

        /// <summary>
        /// DCLK相位下拉列表
        /// </summary>
        private ComboBoxWithTooltip comboBox_Phase;

        /// <summary>
        /// DCLK相位标签
        /// </summary>
        private System.Windows.Forms.Label label_Phase50;

        /// <summary>
        /// DCLK占空比比例（25-75）标签
        /// </summary>
        private System.Windows.Forms.Label label_OccupyPercent50;

        /// <summary>
        /// DCLK占空比标签
        /// </summary>
        private System.Windows.Forms.Label label_Occupy50;
        
        /// <summary>
        /// DCLK频率下拉列表
        /// </summary>
        private ComboBoxWithTooltip comboBox_ShiftClock;

        /// <summary>
        /// DCLK频率标签
        /// </summary>
        private System.Windows.Forms.Label label_ShiftClock50;
        
        /// <summary>
        /// 灰度级数标签
        /// </summary>
        private System.Windows.Forms.Label label_GrayScale50;

        /// <summary>
        /// HZ标签
        /// </summary>
        private System.Windows.Forms.Label label_HZ50;

        /// <summary>
        /// 视觉刷新频率标签
        /// </summary>
        private System.Windows.Forms.Label label_LEDRefreshRate50;

        /// <summary>
        /// 视觉刷新频率下拉列表
        /// </summary>
        private ComboBoxWithTooltip comboBox_RefreshRate;

        /// <summary>
        /// 消隐模式下拉列表
        /// </summary>
        private ComboBoxWithTooltip comboBox_ShadowMode;
        
        /// <summary>
        /// 消隐模式标签
        /// </summary>
        private System.Windows.Forms.Label label_ShadowMode;
        
        /// <summary>
        /// 模式选择打散下拉框
        /// </summary>
        private ComboBoxWithTooltip comboBoxWithTooltip_ModeSelect;
        
        /// <summary>
        /// 模式选择打散标签
        /// </summary>
        private System.Windows.Forms.Label label_ModelSelect;
        
        /// <summary>
        /// 倍频模式MBI5051B标签
        /// </summary>
        private System.Windows.Forms.Label label_MultiFreqMode_MBI5051B;
        
        /// <summary>
        /// 倍频模式MBI5051BNumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_MultiFreq_MBI5051B;
        
        /// <summary>
        /// 倍频模式MBI5051BMin~Max标签
        /// </summary>
        private System.Windows.Forms.Label label_MultiFreqModeMinMax_MBI5051B;
        
        /// <summary>
        /// 倍频模式MBI5051B面板
        /// </summary>
        private System.Windows.Forms.Panel panel_MultiFreqMode_MBI5051B;
        
        /// <summary>
        /// 换行时刻微调NumericUpDown
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_blankChange;
        
        /// <summary>
        /// 换行时刻微调范围标签
        /// </summary>
        private System.Windows.Forms.Label label_blankChangeMax;
        
        /// <summary>
        /// 换行时刻微调标签
        /// </summary>
        private System.Windows.Forms.Label label_TDelay;
        /// <summary>
        /// Small image placed next to the line blanking time input. The image is loaded from the
        /// resource file under the key "pictureBox_blankImage.Image". Renaming the control without
        /// renaming the resource entry makes GetObject return nothing for it.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox_blankImage;
        /// <summary>
        /// Created with the components container, so it is disposed together with that container.
        /// </summary>
        private ToolTip toolTip1;
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Builds the whole panel. Every NumericUpDown gets BeginInit before its Minimum, Maximum
        /// and Value are set and EndInit at the end, so a Value checked against the default 0..100
        /// range cannot throw midway. For example, numericUpDown_lineBlank is set to a maximum of
        /// 300 with a value of 10. In each block, Value is assigned before the ValueChanged handler
        /// is attached, so the designer defaults do not fire the handlers. If you move a
        /// subscription above its Value line, the handler will run during construction, before
        /// Load. Some controls share one spot: numericUpDown_TDelayNum and
        /// numericUpDown_lineOccation1 both sit at (389, 197), and the 5253B and low gray
        /// compensation panels overlap near (258..276, 238..243). Which one shows must therefore be
        /// switched at run time. The base size is 576 x 279, but panel_MultiFreqMode_MBI5051B
        /// reaches y = 371, so AutoScroll is needed to reach it. AutoScaleMode is None, so these
        /// pixel positions are not rescaled for DPI.
        /// </summary>
#if UC_CAPABILITY_SUM2030_COPY // repeats members that UC_Capability_Sum2030.Designer.cs holds fuller
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_Sum2030));
            this.panel_9739Decode = new System.Windows.Forms.Panel();
            this.numericUpDown_StartScan4 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan4 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan3 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan3 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan2 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan2 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LineBlankVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan1 = new System.Windows.Forms.Label();
            this.label_LineBlankVoltage = new System.Windows.Forms.Label();
            this.numericUpDown_EliminatePotential = new System.Windows.Forms.NumericUpDown();
            this.label_EliminatePotential = new System.Windows.Forms.Label();
            this.numericUpDown_EliminateMode = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateMode = new System.Windows.Forms.Label();
            this.label_ValueRange = new System.Windows.Forms.Label();
            this.checkBox_ShadowEliminationEnhancedEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDown_ShadowEliminationPotentialLevel = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationPotentialLevel = new System.Windows.Forms.Label();
            this.label_ShadowEliminationEnhanced = new System.Windows.Forms.Label();
            this.panel_5253BBlankTime = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_LBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.numericUpDown_HBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshCompensationTwo5253 = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshCompensationOne5253 = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization = new System.Windows.Forms.Label();
            this.panel_LowAshCompensation = new System.Windows.Forms.Panel();
            this.checkBox_IsOpenLowAshCompensation = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
            this.label_LowAshCompensationTwo = new System.Windows.Forms.Label();
            this.label_DHTValue = new System.Windows.Forms.Label();
            this.numericUpDown_DHT = new System.Windows.Forms.NumericUpDown();
            this.label_DHT = new System.Windows.Forms.Label();
            this.label_TDelayNum = new System.Windows.Forms.Label();
            this.label_LineScanTime1 = new System.Windows.Forms.Label();
            this.numericUpDown_TDelayNum = new System.Windows.Forms.NumericUpDown();
            this.label_18BitModel = new System.Windows.Forms.Label();
            this.comboBoxWithTooltip_GCLKOccupy = new Nova.Control.ComboBoxWithTooltip();
            this.label_GCLKOccupyLable = new System.Windows.Forms.Label();
            this.label_GCLKOccupy = new System.Windows.Forms.Label();
            this.numericUpDown_GCLKPhase = new System.Windows.Forms.NumericUpDown();
            this.label__GCLKPhase = new System.Windows.Forms.Label();
            this.label__GCLKPhaseLable = new System.Windows.Forms.Label();
            this.numericUpDown_lineOccation1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount501 = new System.Windows.Forms.Label();
            this.label_lineCP51 = new System.Windows.Forms.Label();
            this.numericUpDown_ctrlEndPoint1 = new System.Windows.Forms.NumericUpDown();
            this.label_ctrlEndPointMax1 = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint1 = new System.Windows.Forms.Label();
            this.checkBox_EnDoubleRefresh = new System.Windows.Forms.CheckBox();
            this.checkBox_GclkMutiplier = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenExchange = new System.Windows.Forms.CheckBox();
            this.label_IsOpenExchanged = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.label_blankTimeUnit = new System.Windows.Forms.Label();
            this.numericUpDown_ctrlEndPoint = new System.Windows.Forms.NumericUpDown();
            this.label_ctrlEndPointMax = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.numericUpDown_lineOccation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_lineBlank = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount50 = new System.Windows.Forms.Label();
            this.label_lineCP50 = new System.Windows.Forms.Label();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.label_MinOEVaue = new System.Windows.Forms.Label();
            this.label_MinOE50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_LineBlanking50 = new System.Windows.Forms.Label();
            this.label_MHZ50 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_OccupyPercent50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_HZ50 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.comboBox_RefreshRate = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_ShadowMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShadowMode = new System.Windows.Forms.Label();
            this.comboBoxWithTooltip_ModeSelect = new Nova.Control.ComboBoxWithTooltip();
            this.label_ModelSelect = new System.Windows.Forms.Label();
            this.label_MultiFreqMode_MBI5051B = new System.Windows.Forms.Label();
            this.numericUpDown_MultiFreq_MBI5051B = new System.Windows.Forms.NumericUpDown();
            this.label_MultiFreqModeMinMax_MBI5051B = new System.Windows.Forms.Label();
            this.panel_MultiFreqMode_MBI5051B = new System.Windows.Forms.Panel();
            this.numericUpDown_blankChange = new System.Windows.Forms.NumericUpDown();
            this.label_blankChangeMax = new System.Windows.Forms.Label();
            this.label_TDelay = new System.Windows.Forms.Label();
            this.pictureBox_blankImage = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel_9739Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminatePotential)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationPotentialLevel)).BeginInit();
            this.panel_5253BBlankTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo5253)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne5253)).BeginInit();
            this.panel_LowAshCompensation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DHT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TDelayNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MultiFreq_MBI5051B)).BeginInit();
            this.panel_MultiFreqMode_MBI5051B.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blankChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_blankImage)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_9739Decode
            // 
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan4);
            this.panel_9739Decode.Controls.Add(this.label_StartScan4);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan3);
            this.panel_9739Decode.Controls.Add(this.label_StartScan3);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan2);
            this.panel_9739Decode.Controls.Add(this.label_StartScan2);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan1);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.label_StartScan1);
            this.panel_9739Decode.Controls.Add(this.label_LineBlankVoltage);
            this.panel_9739Decode.Location = new System.Drawing.Point(7, 214);
            this.panel_9739Decode.Name = "panel_9739Decode";
            this.panel_9739Decode.Size = new System.Drawing.Size(198, 143);
            this.panel_9739Decode.TabIndex = 243;
            // 
            // numericUpDown_StartScan4
            // 
            this.numericUpDown_StartScan4.Location = new System.Drawing.Point(90, 81);
            this.numericUpDown_StartScan4.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_StartScan4.Name = "numericUpDown_StartScan4";
            this.numericUpDown_StartScan4.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_StartScan4.TabIndex = 224;
            this.numericUpDown_StartScan4.Value = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_StartScan4.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan4_ValueChanged);
            // 
            // label_StartScan4
            // 
            this.label_StartScan4.AutoEllipsis = true;
            this.label_StartScan4.Location = new System.Drawing.Point(2, 81);
            this.label_StartScan4.Name = "label_StartScan4";
            this.label_StartScan4.Size = new System.Drawing.Size(84, 20);
            this.label_StartScan4.TabIndex = 223;
            this.label_StartScan4.Text = "起始扫描4:";
            this.label_StartScan4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan3
            // 
            this.numericUpDown_StartScan3.Location = new System.Drawing.Point(90, 55);
            this.numericUpDown_StartScan3.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_StartScan3.Name = "numericUpDown_StartScan3";
            this.numericUpDown_StartScan3.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_StartScan3.TabIndex = 221;
            this.numericUpDown_StartScan3.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_StartScan3.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan3_ValueChanged);
            // 
            // label_StartScan3
            // 
            this.label_StartScan3.AutoEllipsis = true;
            this.label_StartScan3.Location = new System.Drawing.Point(3, 56);
            this.label_StartScan3.Name = "label_StartScan3";
            this.label_StartScan3.Size = new System.Drawing.Size(84, 20);
            this.label_StartScan3.TabIndex = 222;
            this.label_StartScan3.Text = "起始扫描3:";
            this.label_StartScan3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan2
            // 
            this.numericUpDown_StartScan2.Location = new System.Drawing.Point(90, 29);
            this.numericUpDown_StartScan2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_StartScan2.Name = "numericUpDown_StartScan2";
            this.numericUpDown_StartScan2.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_StartScan2.TabIndex = 216;
            this.numericUpDown_StartScan2.Value = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_StartScan2.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan2_ValueChanged);
            // 
            // label_StartScan2
            // 
            this.label_StartScan2.AutoEllipsis = true;
            this.label_StartScan2.Location = new System.Drawing.Point(2, 30);
            this.label_StartScan2.Name = "label_StartScan2";
            this.label_StartScan2.Size = new System.Drawing.Size(70, 20);
            this.label_StartScan2.TabIndex = 215;
            this.label_StartScan2.Text = "起始扫描2:";
            this.label_StartScan2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan1
            // 
            this.numericUpDown_StartScan1.Location = new System.Drawing.Point(90, 3);
            this.numericUpDown_StartScan1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_StartScan1.Name = "numericUpDown_StartScan1";
            this.numericUpDown_StartScan1.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_StartScan1.TabIndex = 212;
            this.numericUpDown_StartScan1.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_StartScan1.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan1_ValueChanged);
            // 
            // numericUpDown_LineBlankVoltage
            // 
            this.numericUpDown_LineBlankVoltage.Location = new System.Drawing.Point(91, 108);
            this.numericUpDown_LineBlankVoltage.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_LineBlankVoltage.Name = "numericUpDown_LineBlankVoltage";
            this.numericUpDown_LineBlankVoltage.Size = new System.Drawing.Size(92, 21);
            this.numericUpDown_LineBlankVoltage.TabIndex = 211;
            this.numericUpDown_LineBlankVoltage.Value = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_LineBlankVoltage.ValueChanged += new System.EventHandler(this.numericUpDown_LineBlankVoltage_ValueChanged);
            // 
            // label_StartScan1
            // 
            this.label_StartScan1.AutoEllipsis = true;
            this.label_StartScan1.Location = new System.Drawing.Point(3, 3);
            this.label_StartScan1.Name = "label_StartScan1";
            this.label_StartScan1.Size = new System.Drawing.Size(84, 20);
            this.label_StartScan1.TabIndex = 214;
            this.label_StartScan1.Text = "起始扫描1:";
            this.label_StartScan1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBlankVoltage
            // 
            this.label_LineBlankVoltage.AutoEllipsis = true;
            this.label_LineBlankVoltage.Location = new System.Drawing.Point(3, 106);
            this.label_LineBlankVoltage.Name = "label_LineBlankVoltage";
            this.label_LineBlankVoltage.Size = new System.Drawing.Size(84, 20);
            this.label_LineBlankVoltage.TabIndex = 213;
            this.label_LineBlankVoltage.Text = "行消隐电压：";
            this.label_LineBlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_EliminatePotential
            // 
            this.numericUpDown_EliminatePotential.Location = new System.Drawing.Point(390, 194);
            this.numericUpDown_EliminatePotential.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_EliminatePotential.Name = "numericUpDown_EliminatePotential";
            this.numericUpDown_EliminatePotential.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_EliminatePotential.TabIndex = 241;
            this.numericUpDown_EliminatePotential.ValueChanged += new System.EventHandler(this.numericUpDown_EliminatePotential_ValueChanged);
            // 
            // label_EliminatePotential
            // 
            this.label_EliminatePotential.Location = new System.Drawing.Point(273, 197);
            this.label_EliminatePotential.Name = "label_EliminatePotential";
            this.label_EliminatePotential.Size = new System.Drawing.Size(69, 20);
            this.label_EliminatePotential.TabIndex = 240;
            this.label_EliminatePotential.Text = "消影电位";
            this.label_EliminatePotential.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_EliminateMode
            // 
            this.numericUpDown_EliminateMode.Location = new System.Drawing.Point(390, 167);
            this.numericUpDown_EliminateMode.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_EliminateMode.Name = "numericUpDown_EliminateMode";
            this.numericUpDown_EliminateMode.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_EliminateMode.TabIndex = 239;
            this.numericUpDown_EliminateMode.ValueChanged += new System.EventHandler(this.numericUpDown_EliminateMode_ValueChanged);
            // 
            // label_EliminateMode
            // 
            this.label_EliminateMode.Location = new System.Drawing.Point(275, 170);
            this.label_EliminateMode.Name = "label_EliminateMode";
            this.label_EliminateMode.Size = new System.Drawing.Size(80, 20);
            this.label_EliminateMode.TabIndex = 238;
            this.label_EliminateMode.Text = "消影模式";
            this.label_EliminateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ValueRange
            // 
            this.label_ValueRange.AutoSize = true;
            this.label_ValueRange.Location = new System.Drawing.Point(199, 244);
            this.label_ValueRange.Name = "label_ValueRange";
            this.label_ValueRange.Size = new System.Drawing.Size(35, 12);
            this.label_ValueRange.TabIndex = 237;
            this.label_ValueRange.Text = "(0~7)";
            // 
            // checkBox_ShadowEliminationEnhancedEnable
            // 
            this.checkBox_ShadowEliminationEnhancedEnable.AutoSize = true;
            this.checkBox_ShadowEliminationEnhancedEnable.Location = new System.Drawing.Point(101, 216);
            this.checkBox_ShadowEliminationEnhancedEnable.Name = "checkBox_ShadowEliminationEnhancedEnable";
            this.checkBox_ShadowEliminationEnhancedEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShadowEliminationEnhancedEnable.TabIndex = 236;
            this.checkBox_ShadowEliminationEnhancedEnable.Text = "开启";
            this.checkBox_ShadowEliminationEnhancedEnable.UseVisualStyleBackColor = true;
            this.checkBox_ShadowEliminationEnhancedEnable.CheckedChanged += new System.EventHandler(this.checkBox_ShadowEliminationEnhancedEnable_CheckedChanged);
            // 
            // numericUpDown_ShadowEliminationPotentialLevel
            // 
            this.numericUpDown_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(99, 240);
            this.numericUpDown_ShadowEliminationPotentialLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationPotentialLevel.Name = "numericUpDown_ShadowEliminationPotentialLevel";
            this.numericUpDown_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_ShadowEliminationPotentialLevel.TabIndex = 235;
            this.numericUpDown_ShadowEliminationPotentialLevel.ValueChanged += new System.EventHandler(this.numericUpDown_ShadowEliminationPotentialLevel_ValueChanged);
            // 
            // label_ShadowEliminationPotentialLevel
            // 
            this.label_ShadowEliminationPotentialLevel.AutoEllipsis = true;
            this.label_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(8, 241);
            this.label_ShadowEliminationPotentialLevel.Name = "label_ShadowEliminationPotentialLevel";
            this.label_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationPotentialLevel.TabIndex = 233;
            this.label_ShadowEliminationPotentialLevel.Text = "消影电位等级:";
            this.label_ShadowEliminationPotentialLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationEnhanced
            // 
            this.label_ShadowEliminationEnhanced.AutoEllipsis = true;
            this.label_ShadowEliminationEnhanced.Location = new System.Drawing.Point(10, 214);
            this.label_ShadowEliminationEnhanced.Name = "label_ShadowEliminationEnhanced";
            this.label_ShadowEliminationEnhanced.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationEnhanced.TabIndex = 234;
            this.label_ShadowEliminationEnhanced.Text = "消影增强:";
            this.label_ShadowEliminationEnhanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_5253BBlankTime
            // 
            this.panel_5253BBlankTime.Controls.Add(this.label2);
            this.panel_5253BBlankTime.Controls.Add(this.label1);
            this.panel_5253BBlankTime.Controls.Add(this.numericUpDown_LBlankingTime);
            this.panel_5253BBlankTime.Controls.Add(this.label33);
            this.panel_5253BBlankTime.Controls.Add(this.label32);
            this.panel_5253BBlankTime.Controls.Add(this.numericUpDown_HBlankingTime);
            this.panel_5253BBlankTime.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_5253BBlankTime.Controls.Add(this.numericUpDown_LowAshCompensationTwo5253);
            this.panel_5253BBlankTime.Controls.Add(this.label31);
            this.panel_5253BBlankTime.Controls.Add(this.label30);
            this.panel_5253BBlankTime.Controls.Add(this.numericUpDown_LowAshCompensationOne5253);
            this.panel_5253BBlankTime.Controls.Add(this.label_GradualTransitionOptimization);
            this.panel_5253BBlankTime.Location = new System.Drawing.Point(258, 243);
            this.panel_5253BBlankTime.Name = "panel_5253BBlankTime";
            this.panel_5253BBlankTime.Size = new System.Drawing.Size(396, 52);
            this.panel_5253BBlankTime.TabIndex = 231;
            this.panel_5253BBlankTime.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(350, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 20);
            this.label2.TabIndex = 212;
            this.label2.Text = "(1~255)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(350, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 20);
            this.label1.TabIndex = 211;
            this.label1.Text = "(1~255)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LBlankingTime
            // 
            this.numericUpDown_LBlankingTime.Location = new System.Drawing.Point(295, 29);
            this.numericUpDown_LBlankingTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LBlankingTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LBlankingTime.Name = "numericUpDown_LBlankingTime";
            this.numericUpDown_LBlankingTime.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_LBlankingTime.TabIndex = 210;
            this.numericUpDown_LBlankingTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label33
            // 
            this.label33.AutoEllipsis = true;
            this.label33.Location = new System.Drawing.Point(226, 30);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(61, 21);
            this.label33.TabIndex = 209;
            this.label33.Text = "时间(L)：";
            // 
            // label32
            // 
            this.label32.AutoEllipsis = true;
            this.label32.Location = new System.Drawing.Point(94, 28);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(63, 20);
            this.label32.TabIndex = 207;
            this.label32.Text = "时间(H)：";
            // 
            // numericUpDown_HBlankingTime
            // 
            this.numericUpDown_HBlankingTime.Location = new System.Drawing.Point(166, 29);
            this.numericUpDown_HBlankingTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_HBlankingTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_HBlankingTime.Name = "numericUpDown_HBlankingTime";
            this.numericUpDown_HBlankingTime.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_HBlankingTime.TabIndex = 208;
            this.numericUpDown_HBlankingTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(6, 28);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(76, 23);
            this.label_ShadowEliminationTime.TabIndex = 206;
            this.label_ShadowEliminationTime.Text = "消影时间：";
            // 
            // numericUpDown_LowAshCompensationTwo5253
            // 
            this.numericUpDown_LowAshCompensationTwo5253.Location = new System.Drawing.Point(295, 2);
            this.numericUpDown_LowAshCompensationTwo5253.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationTwo5253.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationTwo5253.Name = "numericUpDown_LowAshCompensationTwo5253";
            this.numericUpDown_LowAshCompensationTwo5253.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_LowAshCompensationTwo5253.TabIndex = 200;
            this.numericUpDown_LowAshCompensationTwo5253.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationTwo5253.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationTwo5253_ValueChanged);
            // 
            // label31
            // 
            this.label31.AutoEllipsis = true;
            this.label31.Location = new System.Drawing.Point(225, 6);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(68, 22);
            this.label31.TabIndex = 199;
            this.label31.Text = "时间(L)：";
            // 
            // label30
            // 
            this.label30.AutoEllipsis = true;
            this.label30.Location = new System.Drawing.Point(95, 7);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(62, 19);
            this.label30.TabIndex = 197;
            this.label30.Text = "时间(H)：";
            // 
            // numericUpDown_LowAshCompensationOne5253
            // 
            this.numericUpDown_LowAshCompensationOne5253.Location = new System.Drawing.Point(165, 4);
            this.numericUpDown_LowAshCompensationOne5253.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationOne5253.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationOne5253.Name = "numericUpDown_LowAshCompensationOne5253";
            this.numericUpDown_LowAshCompensationOne5253.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_LowAshCompensationOne5253.TabIndex = 198;
            this.numericUpDown_LowAshCompensationOne5253.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationOne5253.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationOne5253_ValueChanged);
            // 
            // label_GradualTransitionOptimization
            // 
            this.label_GradualTransitionOptimization.AutoEllipsis = true;
            this.label_GradualTransitionOptimization.Location = new System.Drawing.Point(6, 7);
            this.label_GradualTransitionOptimization.Name = "label_GradualTransitionOptimization";
            this.label_GradualTransitionOptimization.Size = new System.Drawing.Size(77, 12);
            this.label_GradualTransitionOptimization.TabIndex = 182;
            this.label_GradualTransitionOptimization.Text = "渐变过渡优化";
            // 
            // panel_LowAshCompensation
            // 
            this.panel_LowAshCompensation.Controls.Add(this.checkBox_IsOpenLowAshCompensation);
            this.panel_LowAshCompensation.Controls.Add(this.label11);
            this.panel_LowAshCompensation.Controls.Add(this.label10);
            this.panel_LowAshCompensation.Controls.Add(this.numericUpDown_LowAshCompensationOne);
            this.panel_LowAshCompensation.Controls.Add(this.numericUpDown_LowAshCompensationTwo);
            this.panel_LowAshCompensation.Controls.Add(this.label_LowAshCompensationOne);
            this.panel_LowAshCompensation.Controls.Add(this.label_LowAshCompensationTwo);
            this.panel_LowAshCompensation.Location = new System.Drawing.Point(276, 238);
            this.panel_LowAshCompensation.Name = "panel_LowAshCompensation";
            this.panel_LowAshCompensation.Size = new System.Drawing.Size(327, 50);
            this.panel_LowAshCompensation.TabIndex = 232;
            this.panel_LowAshCompensation.Visible = false;
            // 
            // checkBox_IsOpenLowAshCompensation
            // 
            this.checkBox_IsOpenLowAshCompensation.AutoEllipsis = true;
            this.checkBox_IsOpenLowAshCompensation.Location = new System.Drawing.Point(0, 3);
            this.checkBox_IsOpenLowAshCompensation.Name = "checkBox_IsOpenLowAshCompensation";
            this.checkBox_IsOpenLowAshCompensation.Size = new System.Drawing.Size(120, 24);
            this.checkBox_IsOpenLowAshCompensation.TabIndex = 222;
            this.checkBox_IsOpenLowAshCompensation.Text = "启用低灰偏色补偿";
            this.checkBox_IsOpenLowAshCompensation.UseVisualStyleBackColor = true;
            this.checkBox_IsOpenLowAshCompensation.CheckedChanged += new System.EventHandler(this.checkBox_IsOpenLowAshCompensation_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(273, 34);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 12);
            this.label11.TabIndex = 228;
            this.label11.Text = "1~255";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(272, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 227;
            this.label10.Text = "1~255";
            // 
            // numericUpDown_LowAshCompensationOne
            // 
            this.numericUpDown_LowAshCompensationOne.Location = new System.Drawing.Point(209, 5);
            this.numericUpDown_LowAshCompensationOne.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationOne.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationOne.Name = "numericUpDown_LowAshCompensationOne";
            this.numericUpDown_LowAshCompensationOne.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_LowAshCompensationOne.TabIndex = 224;
            this.numericUpDown_LowAshCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationOne.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationOne_ValueChanged);
            // 
            // numericUpDown_LowAshCompensationTwo
            // 
            this.numericUpDown_LowAshCompensationTwo.Location = new System.Drawing.Point(209, 29);
            this.numericUpDown_LowAshCompensationTwo.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationTwo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationTwo.Name = "numericUpDown_LowAshCompensationTwo";
            this.numericUpDown_LowAshCompensationTwo.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_LowAshCompensationTwo.TabIndex = 226;
            this.numericUpDown_LowAshCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationTwo.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationTwo_ValueChanged);
            // 
            // label_LowAshCompensationOne
            // 
            this.label_LowAshCompensationOne.AutoEllipsis = true;
            this.label_LowAshCompensationOne.Location = new System.Drawing.Point(120, 8);
            this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
            this.label_LowAshCompensationOne.Size = new System.Drawing.Size(75, 22);
            this.label_LowAshCompensationOne.TabIndex = 223;
            this.label_LowAshCompensationOne.Text = "低灰补偿1：";
            // 
            // label_LowAshCompensationTwo
            // 
            this.label_LowAshCompensationTwo.AutoEllipsis = true;
            this.label_LowAshCompensationTwo.Location = new System.Drawing.Point(120, 33);
            this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
            this.label_LowAshCompensationTwo.Size = new System.Drawing.Size(75, 22);
            this.label_LowAshCompensationTwo.TabIndex = 225;
            this.label_LowAshCompensationTwo.Text = "低灰补偿2：";
            // 
            // label_DHTValue
            // 
            this.label_DHTValue.AutoSize = true;
            this.label_DHTValue.Location = new System.Drawing.Point(192, 177);
            this.label_DHTValue.Name = "label_DHTValue";
            this.label_DHTValue.Size = new System.Drawing.Size(41, 12);
            this.label_DHTValue.TabIndex = 221;
            this.label_DHTValue.Text = "(2~32)";
            // 
            // numericUpDown_DHT
            // 
            this.numericUpDown_DHT.Location = new System.Drawing.Point(98, 172);
            this.numericUpDown_DHT.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_DHT.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_DHT.Name = "numericUpDown_DHT";
            this.numericUpDown_DHT.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_DHT.TabIndex = 219;
            this.numericUpDown_DHT.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericUpDown_DHT.ValueChanged += new System.EventHandler(this.numericUpDown_DHT_ValueChanged);
            // 
            // label_DHT
            // 
            this.label_DHT.AutoEllipsis = true;
            this.label_DHT.Location = new System.Drawing.Point(8, 169);
            this.label_DHT.Name = "label_DHT";
            this.label_DHT.Size = new System.Drawing.Size(71, 24);
            this.label_DHT.TabIndex = 220;
            this.label_DHT.Text = "消隐时间高:";
            this.label_DHT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TDelayNum
            // 
            this.label_TDelayNum.AutoSize = true;
            this.label_TDelayNum.Location = new System.Drawing.Point(494, 201);
            this.label_TDelayNum.Name = "label_TDelayNum";
            this.label_TDelayNum.Size = new System.Drawing.Size(35, 12);
            this.label_TDelayNum.TabIndex = 218;
            this.label_TDelayNum.Text = "(1~9)";
            // 
            // label_LineScanTime1
            // 
            this.label_LineScanTime1.AutoEllipsis = true;
            this.label_LineScanTime1.Location = new System.Drawing.Point(269, 199);
            this.label_LineScanTime1.Name = "label_LineScanTime1";
            this.label_LineScanTime1.Size = new System.Drawing.Size(83, 20);
            this.label_LineScanTime1.TabIndex = 217;
            this.label_LineScanTime1.Text = "换行时刻微调:";
            this.label_LineScanTime1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_TDelayNum
            // 
            this.numericUpDown_TDelayNum.Location = new System.Drawing.Point(389, 197);
            this.numericUpDown_TDelayNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_TDelayNum.Name = "numericUpDown_TDelayNum";
            this.numericUpDown_TDelayNum.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_TDelayNum.TabIndex = 216;
            this.numericUpDown_TDelayNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_TDelayNum.ValueChanged += new System.EventHandler(this.numericUpDown_TDelayNum_ValueChanged);
            // 
            // label_18BitModel
            // 
            this.label_18BitModel.AutoSize = true;
            this.label_18BitModel.BackColor = System.Drawing.Color.LimeGreen;
            this.label_18BitModel.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_18BitModel.Location = new System.Drawing.Point(489, 6);
            this.label_18BitModel.Name = "label_18BitModel";
            this.label_18BitModel.Size = new System.Drawing.Size(39, 15);
            this.label_18BitModel.TabIndex = 215;
            this.label_18BitModel.Text = "(+2)";
            this.label_18BitModel.Visible = false;
            // 
            // comboBoxWithTooltip_GCLKOccupy
            // 
            this.comboBoxWithTooltip_GCLKOccupy.FormattingEnabled = true;
            this.comboBoxWithTooltip_GCLKOccupy.Items.AddRange(new object[] { "25", "50", "75" });
            this.comboBoxWithTooltip_GCLKOccupy.Location = new System.Drawing.Point(390, 77);
            this.comboBoxWithTooltip_GCLKOccupy.Name = "comboBoxWithTooltip_GCLKOccupy";
            this.comboBoxWithTooltip_GCLKOccupy.Size = new System.Drawing.Size(94, 20);
            this.comboBoxWithTooltip_GCLKOccupy.TabIndex = 212;
            this.comboBoxWithTooltip_GCLKOccupy.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged);
            this.comboBoxWithTooltip_GCLKOccupy.TextChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_TextChanged);
            this.comboBoxWithTooltip_GCLKOccupy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBoxWithTooltip_GCLKOccupy_KeyUp);
            // 
            // label_GCLKOccupyLable
            // 
            this.label_GCLKOccupyLable.AutoEllipsis = true;
            this.label_GCLKOccupyLable.Location = new System.Drawing.Point(489, 76);
            this.label_GCLKOccupyLable.Name = "label_GCLKOccupyLable";
            this.label_GCLKOccupyLable.Size = new System.Drawing.Size(73, 23);
            this.label_GCLKOccupyLable.TabIndex = 214;
            this.label_GCLKOccupyLable.Text = "(25~75) %";
            this.label_GCLKOccupyLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKOccupy
            // 
            this.label_GCLKOccupy.AutoEllipsis = true;
            this.label_GCLKOccupy.Location = new System.Drawing.Point(273, 76);
            this.label_GCLKOccupy.Name = "label_GCLKOccupy";
            this.label_GCLKOccupy.Size = new System.Drawing.Size(96, 20);
            this.label_GCLKOccupy.TabIndex = 213;
            this.label_GCLKOccupy.Text = "GCLK占空比:";
            this.label_GCLKOccupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GCLKPhase
            // 
            this.numericUpDown_GCLKPhase.Location = new System.Drawing.Point(98, 102);
            this.numericUpDown_GCLKPhase.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numericUpDown_GCLKPhase.Name = "numericUpDown_GCLKPhase";
            this.numericUpDown_GCLKPhase.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_GCLKPhase.TabIndex = 210;
            this.numericUpDown_GCLKPhase.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_GCLKPhase.ValueChanged += new System.EventHandler(this.numericUpDown_GCLKPhase_ValueChanged);
            // 
            // label__GCLKPhase
            // 
            this.label__GCLKPhase.AutoEllipsis = true;
            this.label__GCLKPhase.Location = new System.Drawing.Point(197, 102);
            this.label__GCLKPhase.Name = "label__GCLKPhase";
            this.label__GCLKPhase.Size = new System.Drawing.Size(65, 20);
            this.label__GCLKPhase.TabIndex = 211;
            this.label__GCLKPhase.Text = "(0~9)";
            this.label__GCLKPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label__GCLKPhaseLable
            // 
            this.label__GCLKPhaseLable.AutoEllipsis = true;
            this.label__GCLKPhaseLable.Location = new System.Drawing.Point(6, 102);
            this.label__GCLKPhaseLable.Name = "label__GCLKPhaseLable";
            this.label__GCLKPhaseLable.Size = new System.Drawing.Size(84, 20);
            this.label__GCLKPhaseLable.TabIndex = 209;
            this.label__GCLKPhaseLable.Text = "GCLK相位:";
            this.label__GCLKPhaseLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_lineOccation1
            // 
            this.numericUpDown_lineOccation1.Location = new System.Drawing.Point(389, 197);
            this.numericUpDown_lineOccation1.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numericUpDown_lineOccation1.Name = "numericUpDown_lineOccation1";
            this.numericUpDown_lineOccation1.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_lineOccation1.TabIndex = 200;
            this.numericUpDown_lineOccation1.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_lineOccation1.ValueChanged += new System.EventHandler(this.numericUpDown_lineOccation1_ValueChanged);
            // 
            // label_lineCPCount501
            // 
            this.label_lineCPCount501.AutoEllipsis = true;
            this.label_lineCPCount501.Location = new System.Drawing.Point(492, 197);
            this.label_lineCPCount501.Name = "label_lineCPCount501";
            this.label_lineCPCount501.Size = new System.Drawing.Size(70, 20);
            this.label_lineCPCount501.TabIndex = 202;
            this.label_lineCPCount501.Text = "(0~9)";
            this.label_lineCPCount501.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP51
            // 
            this.label_lineCP51.AutoEllipsis = true;
            this.label_lineCP51.Location = new System.Drawing.Point(269, 195);
            this.label_lineCP51.Name = "label_lineCP51";
            this.label_lineCP51.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP51.TabIndex = 201;
            this.label_lineCP51.Text = "换行时刻微调:";
            this.label_lineCP51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ctrlEndPoint1
            // 
            this.numericUpDown_ctrlEndPoint1.Location = new System.Drawing.Point(390, 170);
            this.numericUpDown_ctrlEndPoint1.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numericUpDown_ctrlEndPoint1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ctrlEndPoint1.Name = "numericUpDown_ctrlEndPoint1";
            this.numericUpDown_ctrlEndPoint1.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_ctrlEndPoint1.TabIndex = 197;
            this.numericUpDown_ctrlEndPoint1.Value = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ctrlEndPoint1.ValueChanged += new System.EventHandler(this.numericUpDown_ctrlEndPoint1_ValueChanged);
            // 
            // label_ctrlEndPointMax1
            // 
            this.label_ctrlEndPointMax1.AutoEllipsis = true;
            this.label_ctrlEndPointMax1.Location = new System.Drawing.Point(489, 170);
            this.label_ctrlEndPointMax1.Name = "label_ctrlEndPointMax1";
            this.label_ctrlEndPointMax1.Size = new System.Drawing.Size(92, 20);
            this.label_ctrlEndPointMax1.TabIndex = 199;
            this.label_ctrlEndPointMax1.Text = "(1~9)";
            this.label_ctrlEndPointMax1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint1
            // 
            this.label_ctrlEndPoint1.AutoEllipsis = true;
            this.label_ctrlEndPoint1.Location = new System.Drawing.Point(256, 169);
            this.label_ctrlEndPoint1.Name = "label_ctrlEndPoint1";
            this.label_ctrlEndPoint1.Size = new System.Drawing.Size(132, 20);
            this.label_ctrlEndPoint1.TabIndex = 198;
            this.label_ctrlEndPoint1.Text = "余辉控制结束时刻微调:";
            this.label_ctrlEndPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_EnDoubleRefresh
            // 
            this.checkBox_EnDoubleRefresh.AutoEllipsis = true;
            this.checkBox_EnDoubleRefresh.Location = new System.Drawing.Point(364, 146);
            this.checkBox_EnDoubleRefresh.Name = "checkBox_EnDoubleRefresh";
            this.checkBox_EnDoubleRefresh.Size = new System.Drawing.Size(84, 23);
            this.checkBox_EnDoubleRefresh.TabIndex = 195;
            this.checkBox_EnDoubleRefresh.Text = "双倍刷新率";
            this.checkBox_EnDoubleRefresh.UseVisualStyleBackColor = true;
            this.checkBox_EnDoubleRefresh.Visible = false;
            this.checkBox_EnDoubleRefresh.CheckedChanged += new System.EventHandler(this.checkBox_EnDoubleRefresh_CheckedChanged);
            // 
            // checkBox_GclkMutiplier
            // 
            this.checkBox_GclkMutiplier.AutoSize = true;
            this.checkBox_GclkMutiplier.Location = new System.Drawing.Point(277, 146);
            this.checkBox_GclkMutiplier.Name = "checkBox_GclkMutiplier";
            this.checkBox_GclkMutiplier.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GclkMutiplier.TabIndex = 142;
            this.checkBox_GclkMutiplier.Text = "倍频";
            this.checkBox_GclkMutiplier.UseVisualStyleBackColor = true;
            this.checkBox_GclkMutiplier.Visible = false;
            this.checkBox_GclkMutiplier.CheckedChanged += new System.EventHandler(this.checkBox_GclkMutiplier_CheckedChanged);
            // 
            // checkBox_OpenExchange
            // 
            this.checkBox_OpenExchange.AutoSize = true;
            this.checkBox_OpenExchange.Location = new System.Drawing.Point(125, 153);
            this.checkBox_OpenExchange.Name = "checkBox_OpenExchange";
            this.checkBox_OpenExchange.Size = new System.Drawing.Size(48, 16);
            this.checkBox_OpenExchange.TabIndex = 141;
            this.checkBox_OpenExchange.Text = "开启";
            this.checkBox_OpenExchange.UseVisualStyleBackColor = true;
            this.checkBox_OpenExchange.Visible = false;
            this.checkBox_OpenExchange.CheckedChanged += new System.EventHandler(this.checkBox_OpenExchange_CheckedChanged);
            // 
            // label_IsOpenExchanged
            // 
            this.label_IsOpenExchanged.AutoEllipsis = true;
            this.label_IsOpenExchanged.Location = new System.Drawing.Point(8, 154);
            this.label_IsOpenExchanged.Name = "label_IsOpenExchanged";
            this.label_IsOpenExchanged.Size = new System.Drawing.Size(110, 20);
            this.label_IsOpenExchanged.TabIndex = 140;
            this.label_IsOpenExchanged.Text = "不发送16扫的数据:";
            this.label_IsOpenExchanged.Visible = false;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(389, 29);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(94, 20);
            this.comboBox_partNumPerRef.TabIndex = 7;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_blankTimeUnit
            // 
            this.label_blankTimeUnit.AutoEllipsis = true;
            this.label_blankTimeUnit.Location = new System.Drawing.Point(494, 102);
            this.label_blankTimeUnit.Name = "label_blankTimeUnit";
            this.label_blankTimeUnit.Size = new System.Drawing.Size(70, 20);
            this.label_blankTimeUnit.TabIndex = 139;
            this.label_blankTimeUnit.Text = "ms";
            // 
            // numericUpDown_ctrlEndPoint
            // 
            this.numericUpDown_ctrlEndPoint.Location = new System.Drawing.Point(390, 123);
            this.numericUpDown_ctrlEndPoint.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numericUpDown_ctrlEndPoint.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ctrlEndPoint.Name = "numericUpDown_ctrlEndPoint";
            this.numericUpDown_ctrlEndPoint.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_ctrlEndPoint.TabIndex = 8;
            this.numericUpDown_ctrlEndPoint.Value = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ctrlEndPoint.ValueChanged += new System.EventHandler(this.numericUpDown_ctrlEndPoint_ValueChanged);
            // 
            // label_ctrlEndPointMax
            // 
            this.label_ctrlEndPointMax.AutoEllipsis = true;
            this.label_ctrlEndPointMax.Location = new System.Drawing.Point(491, 123);
            this.label_ctrlEndPointMax.Name = "label_ctrlEndPointMax";
            this.label_ctrlEndPointMax.Size = new System.Drawing.Size(64, 20);
            this.label_ctrlEndPointMax.TabIndex = 137;
            this.label_ctrlEndPointMax.Text = "(1~9)";
            this.label_ctrlEndPointMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(272, 123);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(110, 20);
            this.label_ctrlEndPoint.TabIndex = 136;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻:";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(98, 4);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(93, 21);
            this.numTextBox_RefreshRate.TabIndex = 0;
            this.numTextBox_RefreshRate.Text = "4";
            this.numTextBox_RefreshRate.TextChanged += new System.EventHandler(this.numTextBox_RefreshRate_TextChanged);
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(199, 77);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(38, 20);
            this.label_GCLKMHZ50.TabIndex = 131;
            this.label_GCLKMHZ50.Text = "MHz";
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(98, 77);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(93, 20);
            this.comboBox_gclkFreq.TabIndex = 9;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(6, 76);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(73, 20);
            this.label_gclkFreq50.TabIndex = 129;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(389, 3);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(94, 21);
            this.numTextBox_GrayScale.TabIndex = 5;
            this.numTextBox_GrayScale.Text = "4";
            // 
            // numericUpDown_lineOccation
            // 
            this.numericUpDown_lineOccation.Location = new System.Drawing.Point(98, 126);
            this.numericUpDown_lineOccation.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numericUpDown_lineOccation.Name = "numericUpDown_lineOccation";
            this.numericUpDown_lineOccation.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_lineOccation.TabIndex = 4;
            this.numericUpDown_lineOccation.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_lineOccation.ValueChanged += new System.EventHandler(this.numericUpDown_lineOccation_ValueChanged);
            // 
            // numericUpDown_lineBlank
            // 
            this.numericUpDown_lineBlank.Location = new System.Drawing.Point(390, 99);
            this.numericUpDown_lineBlank.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numericUpDown_lineBlank.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_lineBlank.Name = "numericUpDown_lineBlank";
            this.numericUpDown_lineBlank.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_lineBlank.TabIndex = 3;
            this.numericUpDown_lineBlank.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_lineBlank.ValueChanged += new System.EventHandler(this.numericUpDown_lineBlank_ValueChanged);
            // 
            // label_lineCPCount50
            // 
            this.label_lineCPCount50.AutoEllipsis = true;
            this.label_lineCPCount50.Location = new System.Drawing.Point(197, 126);
            this.label_lineCPCount50.Name = "label_lineCPCount50";
            this.label_lineCPCount50.Size = new System.Drawing.Size(52, 20);
            this.label_lineCPCount50.TabIndex = 123;
            this.label_lineCPCount50.Text = "(0~9)";
            this.label_lineCPCount50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP50
            // 
            this.label_lineCP50.AutoEllipsis = true;
            this.label_lineCP50.Location = new System.Drawing.Point(9, 126);
            this.label_lineCP50.Name = "label_lineCP50";
            this.label_lineCP50.Size = new System.Drawing.Size(71, 20);
            this.label_lineCP50.TabIndex = 121;
            this.label_lineCP50.Text = "换行时刻:";
            this.label_lineCP50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(272, 29);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(110, 20);
            this.label_lineMultiple50.TabIndex = 117;
            this.label_lineMultiple50.Text = "换行倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MinOEVaue
            // 
            this.label_MinOEVaue.Location = new System.Drawing.Point(389, 223);
            this.label_MinOEVaue.Name = "label_MinOEVaue";
            this.label_MinOEVaue.Size = new System.Drawing.Size(82, 12);
            this.label_MinOEVaue.TabIndex = 111;
            this.label_MinOEVaue.Text = "label13";
            this.label_MinOEVaue.Visible = false;
            // 
            // label_MinOE50
            // 
            this.label_MinOE50.AutoEllipsis = true;
            this.label_MinOE50.Location = new System.Drawing.Point(272, 220);
            this.label_MinOE50.Name = "label_MinOE50";
            this.label_MinOE50.Size = new System.Drawing.Size(110, 20);
            this.label_MinOE50.TabIndex = 110;
            this.label_MinOE50.Text = "最小OE宽度:";
            this.label_MinOE50.Visible = false;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(100, 196);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 109;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(8, 196);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(84, 20);
            this.label_BrightEfficiency50.TabIndex = 108;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            // 
            // label_LineBlanking50
            // 
            this.label_LineBlanking50.AutoEllipsis = true;
            this.label_LineBlanking50.Location = new System.Drawing.Point(275, 101);
            this.label_LineBlanking50.Name = "label_LineBlanking50";
            this.label_LineBlanking50.Size = new System.Drawing.Size(84, 20);
            this.label_LineBlanking50.TabIndex = 100;
            this.label_LineBlanking50.Text = "行消隐时间:";
            this.label_LineBlanking50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(199, 32);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(64, 20);
            this.label_MHZ50.TabIndex = 93;
            this.label_MHZ50.Text = "MHz";
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] { "25", "50", "75" });
            this.comboBox_Occupy.Location = new System.Drawing.Point(390, 53);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(94, 20);
            this.comboBox_Occupy.TabIndex = 6;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox_Occupy_KeyUp);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(98, 53);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(93, 20);
            this.comboBox_Phase.TabIndex = 2;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(8, 53);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 89;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent50
            // 
            this.label_OccupyPercent50.AutoEllipsis = true;
            this.label_OccupyPercent50.Location = new System.Drawing.Point(488, 51);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(92, 20);
            this.label_OccupyPercent50.TabIndex = 88;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(273, 52);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(110, 20);
            this.label_Occupy50.TabIndex = 87;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(98, 29);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(93, 20);
            this.comboBox_ShiftClock.TabIndex = 1;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(8, 29);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 85;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(272, 3);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(110, 20);
            this.label_GrayScale50.TabIndex = 83;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(199, 7);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(64, 19);
            this.label_HZ50.TabIndex = 82;
            this.label_HZ50.Text = "Hz";
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(8, 3);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(84, 20);
            this.label_LEDRefreshRate50.TabIndex = 81;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RefreshRate
            // 
            this.comboBox_RefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefreshRate.Enabled = false;
            this.comboBox_RefreshRate.FormattingEnabled = true;
            this.comboBox_RefreshRate.Location = new System.Drawing.Point(98, 5);
            this.comboBox_RefreshRate.Name = "comboBox_RefreshRate";
            this.comboBox_RefreshRate.Size = new System.Drawing.Size(93, 20);
            this.comboBox_RefreshRate.TabIndex = 0;
            this.comboBox_RefreshRate.SelectedIndexChanged += new System.EventHandler(this.numTextBox_RefreshRate_SelectedIndexChanged);
            // 
            // comboBox_ShadowMode
            // 
            this.comboBox_ShadowMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShadowMode.FormattingEnabled = true;
            this.comboBox_ShadowMode.Location = new System.Drawing.Point(98, 217);
            this.comboBox_ShadowMode.Name = "comboBox_ShadowMode";
            this.comboBox_ShadowMode.Size = new System.Drawing.Size(93, 20);
            this.comboBox_ShadowMode.TabIndex = 244;
            this.comboBox_ShadowMode.Visible = false;
            this.comboBox_ShadowMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_EliminationMode_SelectedIndexChanged);
            // 
            // label_ShadowMode
            // 
            this.label_ShadowMode.AutoEllipsis = true;
            this.label_ShadowMode.Location = new System.Drawing.Point(9, 217);
            this.label_ShadowMode.Name = "label_ShadowMode";
            this.label_ShadowMode.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowMode.TabIndex = 245;
            this.label_ShadowMode.Text = "消隐模式:";
            this.label_ShadowMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ShadowMode.Visible = false;
            // 
            // comboBoxWithTooltip_ModeSelect
            // 
            this.comboBoxWithTooltip_ModeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_ModeSelect.FormattingEnabled = true;
            this.comboBoxWithTooltip_ModeSelect.Items.AddRange(new object[] { "0", "1" });
            this.comboBoxWithTooltip_ModeSelect.Location = new System.Drawing.Point(98, 173);
            this.comboBoxWithTooltip_ModeSelect.Name = "comboBoxWithTooltip_ModeSelect";
            this.comboBoxWithTooltip_ModeSelect.Size = new System.Drawing.Size(95, 20);
            this.comboBoxWithTooltip_ModeSelect.TabIndex = 274;
            this.comboBoxWithTooltip_ModeSelect.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_ModeSelect_SelectedIndexChanged);
            // 
            // label_ModelSelect
            // 
            this.label_ModelSelect.AutoEllipsis = true;
            this.label_ModelSelect.Location = new System.Drawing.Point(7, 172);
            this.label_ModelSelect.Name = "label_ModelSelect";
            this.label_ModelSelect.Size = new System.Drawing.Size(85, 20);
            this.label_ModelSelect.TabIndex = 275;
            this.label_ModelSelect.Text = "打散模式选择:";
            this.label_ModelSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MultiFreqMode_MBI5051B
            // 
            this.label_MultiFreqMode_MBI5051B.AutoSize = true;
            this.label_MultiFreqMode_MBI5051B.Location = new System.Drawing.Point(3, 13);
            this.label_MultiFreqMode_MBI5051B.Name = "label_MultiFreqMode_MBI5051B";
            this.label_MultiFreqMode_MBI5051B.Size = new System.Drawing.Size(65, 12);
            this.label_MultiFreqMode_MBI5051B.TabIndex = 276;
            this.label_MultiFreqMode_MBI5051B.Text = "倍频模式：";
            // 
            // numericUpDown_MultiFreq_MBI5051B
            // 
            this.numericUpDown_MultiFreq_MBI5051B.Location = new System.Drawing.Point(96, 8);
            this.numericUpDown_MultiFreq_MBI5051B.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_MultiFreq_MBI5051B.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_MultiFreq_MBI5051B.Name = "numericUpDown_MultiFreq_MBI5051B";
            this.numericUpDown_MultiFreq_MBI5051B.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_MultiFreq_MBI5051B.TabIndex = 277;
            this.numericUpDown_MultiFreq_MBI5051B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_MultiFreqModeMinMax_MBI5051B
            // 
            this.label_MultiFreqModeMinMax_MBI5051B.AutoEllipsis = true;
            this.label_MultiFreqModeMinMax_MBI5051B.Location = new System.Drawing.Point(197, 9);
            this.label_MultiFreqModeMinMax_MBI5051B.Name = "label_MultiFreqModeMinMax_MBI5051B";
            this.label_MultiFreqModeMinMax_MBI5051B.Size = new System.Drawing.Size(51, 20);
            this.label_MultiFreqModeMinMax_MBI5051B.TabIndex = 278;
            this.label_MultiFreqModeMinMax_MBI5051B.Text = "(1~8)";
            this.label_MultiFreqModeMinMax_MBI5051B.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_MultiFreqMode_MBI5051B
            // 
            this.panel_MultiFreqMode_MBI5051B.Controls.Add(this.label_MultiFreqMode_MBI5051B);
            this.panel_MultiFreqMode_MBI5051B.Controls.Add(this.label_MultiFreqModeMinMax_MBI5051B);
            this.panel_MultiFreqMode_MBI5051B.Controls.Add(this.numericUpDown_MultiFreq_MBI5051B);
            this.panel_MultiFreqMode_MBI5051B.Location = new System.Drawing.Point(258, 336);
            this.panel_MultiFreqMode_MBI5051B.Name = "panel_MultiFreqMode_MBI5051B";
            this.panel_MultiFreqMode_MBI5051B.Size = new System.Drawing.Size(271, 35);
            this.panel_MultiFreqMode_MBI5051B.TabIndex = 279;
            this.panel_MultiFreqMode_MBI5051B.Visible = false;
            // 
            // numericUpDown_blankChange
            // 
            this.numericUpDown_blankChange.Location = new System.Drawing.Point(97, 149);
            this.numericUpDown_blankChange.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_blankChange.Name = "numericUpDown_blankChange";
            this.numericUpDown_blankChange.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_blankChange.TabIndex = 283;
            this.numericUpDown_blankChange.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_blankChange.ValueChanged += new System.EventHandler(this.numericUpDown_blankChange_ValueChanged);
            // 
            // label_blankChangeMax
            // 
            this.label_blankChangeMax.AutoEllipsis = true;
            this.label_blankChangeMax.Location = new System.Drawing.Point(196, 147);
            this.label_blankChangeMax.Name = "label_blankChangeMax";
            this.label_blankChangeMax.Size = new System.Drawing.Size(52, 20);
            this.label_blankChangeMax.TabIndex = 285;
            this.label_blankChangeMax.Text = "(0~255)";
            this.label_blankChangeMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TDelay
            // 
            this.label_TDelay.AutoEllipsis = true;
            this.label_TDelay.Location = new System.Drawing.Point(9, 149);
            this.label_TDelay.Name = "label_TDelay";
            this.label_TDelay.Size = new System.Drawing.Size(86, 20);
            this.label_TDelay.TabIndex = 284;
            this.label_TDelay.Text = "换行时刻微调:";
            this.label_TDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_blankImage
            // 
            this.pictureBox_blankImage.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_blankImage.Image")));
            this.pictureBox_blankImage.Location = new System.Drawing.Point(570, 99);
            this.pictureBox_blankImage.Name = "pictureBox_blankImage";
            this.pictureBox_blankImage.Size = new System.Drawing.Size(23, 23);
            this.pictureBox_blankImage.TabIndex = 406;
            this.pictureBox_blankImage.TabStop = false;
            // 
            // UC_Capability_Sum2030
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.pictureBox_blankImage);
            this.Controls.Add(this.numericUpDown_blankChange);
            this.Controls.Add(this.label_blankChangeMax);
            this.Controls.Add(this.label_TDelay);
            this.Controls.Add(this.panel_MultiFreqMode_MBI5051B);
            this.Controls.Add(this.panel_LowAshCompensation);
            this.Controls.Add(this.comboBoxWithTooltip_ModeSelect);
            this.Controls.Add(this.label_ModelSelect);
            this.Controls.Add(this.panel_9739Decode);
            this.Controls.Add(this.comboBox_ShadowMode);
            this.Controls.Add(this.label_ShadowMode);
            this.Controls.Add(this.numericUpDown_EliminatePotential);
            this.Controls.Add(this.label_EliminatePotential);
            this.Controls.Add(this.numericUpDown_EliminateMode);
            this.Controls.Add(this.label_EliminateMode);
            this.Controls.Add(this.label_ValueRange);
            this.Controls.Add(this.checkBox_ShadowEliminationEnhancedEnable);
            this.Controls.Add(this.numericUpDown_ShadowEliminationPotentialLevel);
            this.Controls.Add(this.label_ShadowEliminationPotentialLevel);
            this.Controls.Add(this.label_ShadowEliminationEnhanced);
            this.Controls.Add(this.panel_5253BBlankTime);
            this.Controls.Add(this.label_DHTValue);
            this.Controls.Add(this.numericUpDown_DHT);
            this.Controls.Add(this.label_DHT);
            this.Controls.Add(this.label_TDelayNum);
            this.Controls.Add(this.label_LineScanTime1);
            this.Controls.Add(this.numericUpDown_TDelayNum);
            this.Controls.Add(this.label_18BitModel);
            this.Controls.Add(this.comboBoxWithTooltip_GCLKOccupy);
            this.Controls.Add(this.label_GCLKOccupyLable);
            this.Controls.Add(this.label_GCLKOccupy);
            this.Controls.Add(this.numericUpDown_GCLKPhase);
            this.Controls.Add(this.label__GCLKPhase);
            this.Controls.Add(this.label__GCLKPhaseLable);
            this.Controls.Add(this.numericUpDown_lineOccation1);
            this.Controls.Add(this.label_lineCPCount501);
            this.Controls.Add(this.label_lineCP51);
            this.Controls.Add(this.numericUpDown_ctrlEndPoint1);
            this.Controls.Add(this.label_ctrlEndPointMax1);
            this.Controls.Add(this.label_ctrlEndPoint1);
            this.Controls.Add(this.checkBox_EnDoubleRefresh);
            this.Controls.Add(this.checkBox_GclkMutiplier);
            this.Controls.Add(this.checkBox_OpenExchange);
            this.Controls.Add(this.label_IsOpenExchanged);
            this.Controls.Add(this.comboBox_partNumPerRef);
            this.Controls.Add(this.label_blankTimeUnit);
            this.Controls.Add(this.numericUpDown_ctrlEndPoint);
            this.Controls.Add(this.label_ctrlEndPointMax);
            this.Controls.Add(this.label_ctrlEndPoint);
            this.Controls.Add(this.numTextBox_RefreshRate);
            this.Controls.Add(this.label_GCLKMHZ50);
            this.Controls.Add(this.comboBox_gclkFreq);
            this.Controls.Add(this.label_gclkFreq50);
            this.Controls.Add(this.numTextBox_GrayScale);
            this.Controls.Add(this.numericUpDown_lineOccation);
            this.Controls.Add(this.numericUpDown_lineBlank);
            this.Controls.Add(this.label_lineCPCount50);
            this.Controls.Add(this.label_lineCP50);
            this.Controls.Add(this.label_lineMultiple50);
            this.Controls.Add(this.label_MinOEVaue);
            this.Controls.Add(this.label_MinOE50);
            this.Controls.Add(this.label_BrightEcyValue);
            this.Controls.Add(this.label_BrightEfficiency50);
            this.Controls.Add(this.label_LineBlanking50);
            this.Controls.Add(this.label_MHZ50);
            this.Controls.Add(this.comboBox_Occupy);
            this.Controls.Add(this.comboBox_Phase);
            this.Controls.Add(this.label_Phase50);
            this.Controls.Add(this.label_OccupyPercent50);
            this.Controls.Add(this.label_Occupy50);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock50);
            this.Controls.Add(this.label_GrayScale50);
            this.Controls.Add(this.label_HZ50);
            this.Controls.Add(this.label_LEDRefreshRate50);
            this.Controls.Add(this.comboBox_RefreshRate);
            this.Name = "UC_Capability_Sum2030";
            this.Size = new System.Drawing.Size(576, 279);
            this.Load += new System.EventHandler(this.UC_Capability_Sum2030_Load);
            this.panel_9739Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminatePotential)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationPotentialLevel)).EndInit();
            this.panel_5253BBlankTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo5253)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne5253)).EndInit();
            this.panel_LowAshCompensation.ResumeLayout(false);
            this.panel_LowAshCompensation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DHT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TDelayNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MultiFreq_MBI5051B)).EndInit();
            this.panel_MultiFreqMode_MBI5051B.ResumeLayout(false);
            this.panel_MultiFreqMode_MBI5051B.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blankChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_blankImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
#endif

        #endregion
    }
}
