/*
 * Builds the designer layout of this screen-configuration user control: it creates the labels,
 * buttons and combo boxes, plus a tab control whose single tab holds a hidden label, and hooks
 * their events to the class's handler methods.
 */
using Nova.Communication.Message.Common;
using SyveTra.GigabitSystem.Assistant.UpdateFramworkAssist;
using SyveTra.GigabitSystem.CommunicationMessageForm;
using SyveTra.GigabitSystem.CommunicationMessageForm.Async.Software;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.DataClass.MessageData;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.ModuleCabinetDataBase;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.SupportLonghaulDevice;
using NovaGlobalDeclare;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 显示屏配置界面.
    /// </summary>
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {
        #region private
        /// <summary>
        /// Layout of the tab control, its tab page and this control is suspended while properties
        /// and children are set, then resumed without forcing an immediate relayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_screenCount = new System.Windows.Forms.Label();
            this.crystalButton_Update = new Nova.Control.CrystalButton();
            this.tabControl_LEDDisplay = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label_NoScreen = new System.Windows.Forms.Label();
            this.label_discription = new System.Windows.Forms.Label();
            this.crystalButton_LoadFromFile = new Nova.Control.CrystalButton();
            this.crystalButton_SaveToFile = new Nova.Control.CrystalButton();
            this.crystalButton_SendToScanBd = new Nova.Control.CrystalButton();
            this.crystalButton_lastSetting = new Nova.Control.CrystalButton();
            this.comboBox_LEDDisplayCount = new Nova.Control.ComboBoxWithTooltip();
            this.crystalButton_checkCommunicationState = new Nova.Control.CrystalButton();
            this.comboBox_CapScreenCount = new Nova.Control.ComboBoxWithTooltip();
            this.label_CaptureScreenInSec = new System.Windows.Forms.Label();
            this.label_ReadFrameRateRet = new System.Windows.Forms.Label();
            this.crystalButton_Mapping = new Nova.Control.CrystalButton();
            this.crystalButton_GetScandCount = new Nova.Control.CrystalButton();
            this.crystalButtonTest = new Nova.Control.CrystalButton();
            this.crystalButtonAddTo = new Nova.Control.CrystalButton();
            this.checkBox_IsSupportHigh = new System.Windows.Forms.CheckBox();
            this.label_MaxLoad = new System.Windows.Forms.Label();
            this.cbm_OnePortMaxLoad = new Nova.Control.ComboBoxWithTooltip();
            this.tabControl_LEDDisplay.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_screenCount
            // 
            this.label_screenCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_screenCount.AutoEllipsis = true;
            this.label_screenCount.Location = new System.Drawing.Point(1118, 10);
            this.label_screenCount.Name = "label_screenCount";
            this.label_screenCount.Size = new System.Drawing.Size(71, 29);
            this.label_screenCount.TabIndex = 0;
            this.label_screenCount.Text = "显示屏数目:";
            // 
            // crystalButton_Update
            // 
            this.crystalButton_Update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Update.AutoEllipsis = true;
            this.crystalButton_Update.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Update.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Update.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Update.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Update.ButtonCornorRadius = 5;
            this.crystalButton_Update.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Update.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Update.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Update.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Update.IsButtonFoucs = false;
            this.crystalButton_Update.Location = new System.Drawing.Point(1272, 2);
            this.crystalButton_Update.Name = "crystalButton_Update";
            this.crystalButton_Update.Size = new System.Drawing.Size(78, 28);
            this.crystalButton_Update.TabIndex = 1;
            this.crystalButton_Update.Text = "重新配屏";
            this.crystalButton_Update.Transparency = 50;
            this.crystalButton_Update.UseVisualStyleBackColor = false;
            this.crystalButton_Update.Click += new System.EventHandler(this.crystalButton_Update_Click);
            // 
            // tabControl_LEDDisplay
            // 
            this.tabControl_LEDDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_LEDDisplay.Controls.Add(this.tabPage1);
            this.tabControl_LEDDisplay.Location = new System.Drawing.Point(8, 30);
            this.tabControl_LEDDisplay.Name = "tabControl_LEDDisplay";
            this.tabControl_LEDDisplay.SelectedIndex = 0;
            this.tabControl_LEDDisplay.Size = new System.Drawing.Size(1358, 502);
            this.tabControl_LEDDisplay.TabIndex = 2;
            this.tabControl_LEDDisplay.SelectedIndexChanged += new System.EventHandler(this.tabControl_LEDDisplay_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label_NoScreen);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1350, 476);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "屏1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label_NoScreen
            // 
            this.label_NoScreen.AutoEllipsis = true;
            this.label_NoScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_NoScreen.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_NoScreen.Location = new System.Drawing.Point(3, 3);
            this.label_NoScreen.Name = "label_NoScreen";
            this.label_NoScreen.Size = new System.Drawing.Size(1344, 470);
            this.label_NoScreen.TabIndex = 0;
            this.label_NoScreen.Text = "无显示屏！";
            this.label_NoScreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_NoScreen.Visible = false;
            // 
            // label_discription
            // 
            this.label_discription.AutoEllipsis = true;
            this.label_discription.Location = new System.Drawing.Point(315, 1);
            this.label_discription.Name = "label_discription";
            this.label_discription.Size = new System.Drawing.Size(76, 20);
            this.label_discription.TabIndex = 12;
            this.label_discription.Text = "说明:";
            this.label_discription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_discription.Visible = false;
            // 
            // crystalButton_LoadFromFile
            // 
            this.crystalButton_LoadFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_LoadFromFile.AutoEllipsis = true;
            this.crystalButton_LoadFromFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadFromFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFromFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFromFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadFromFile.ButtonCornorRadius = 5;
            this.crystalButton_LoadFromFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFromFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFromFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadFromFile.IsButtonFoucs = false;
            this.crystalButton_LoadFromFile.Location = new System.Drawing.Point(970, 540);
            this.crystalButton_LoadFromFile.Name = "crystalButton_LoadFromFile";
            this.crystalButton_LoadFromFile.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_LoadFromFile.TabIndex = 4;
            this.crystalButton_LoadFromFile.Text = "从文件载入";
            this.crystalButton_LoadFromFile.Transparency = 50;
            this.crystalButton_LoadFromFile.UseVisualStyleBackColor = false;
            this.crystalButton_LoadFromFile.Click += new System.EventHandler(this.crystalButton_LoadFromFile_Click);
            // 
            // crystalButton_SaveToFile
            // 
            this.crystalButton_SaveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_SaveToFile.AutoEllipsis = true;
            this.crystalButton_SaveToFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveToFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveToFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveToFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveToFile.ButtonCornorRadius = 5;
            this.crystalButton_SaveToFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveToFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveToFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveToFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveToFile.IsButtonFoucs = false;
            this.crystalButton_SaveToFile.Location = new System.Drawing.Point(1066, 540);
            this.crystalButton_SaveToFile.Name = "crystalButton_SaveToFile";
            this.crystalButton_SaveToFile.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_SaveToFile.TabIndex = 5;
            this.crystalButton_SaveToFile.Text = "保存到文件";
            this.crystalButton_SaveToFile.Transparency = 50;
            this.crystalButton_SaveToFile.UseVisualStyleBackColor = false;
            this.crystalButton_SaveToFile.Click += new System.EventHandler(this.crystalButton_SaveToFile_Click);
            // 
            // crystalButton_SendToScanBd
            // 
            this.crystalButton_SendToScanBd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_SendToScanBd.AutoEllipsis = true;
            this.crystalButton_SendToScanBd.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendToScanBd.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendToScanBd.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendToScanBd.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendToScanBd.ButtonCornorRadius = 5;
            this.crystalButton_SendToScanBd.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendToScanBd.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendToScanBd.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SendToScanBd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SendToScanBd.IsButtonFoucs = false;
            this.crystalButton_SendToScanBd.Location = new System.Drawing.Point(1258, 540);
            this.crystalButton_SendToScanBd.Name = "crystalButton_SendToScanBd";
            this.crystalButton_SendToScanBd.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_SendToScanBd.TabIndex = 7;
            this.crystalButton_SendToScanBd.Text = "发送到硬件";
            this.crystalButton_SendToScanBd.Transparency = 50;
            this.crystalButton_SendToScanBd.UseVisualStyleBackColor = false;
            this.crystalButton_SendToScanBd.Click += new System.EventHandler(this.crystalButton_SendToScanBd_Click);
            // 
            // crystalButton_lastSetting
            // 
            this.crystalButton_lastSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_lastSetting.AutoEllipsis = true;
            this.crystalButton_lastSetting.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_lastSetting.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_lastSetting.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_lastSetting.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_lastSetting.ButtonCornorRadius = 5;
            this.crystalButton_lastSetting.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_lastSetting.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_lastSetting.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_lastSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_lastSetting.IsButtonFoucs = false;
            this.crystalButton_lastSetting.Location = new System.Drawing.Point(1162, 540);
            this.crystalButton_lastSetting.Name = "crystalButton_lastSetting";
            this.crystalButton_lastSetting.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_lastSetting.TabIndex = 6;
            this.crystalButton_lastSetting.Text = "从硬件读取";
            this.crystalButton_lastSetting.Transparency = 50;
            this.crystalButton_lastSetting.UseVisualStyleBackColor = false;
            this.crystalButton_lastSetting.Click += new System.EventHandler(this.crystalButton_lastSetting_Click);
            // 
            // comboBox_LEDDisplayCount
            // 
            this.comboBox_LEDDisplayCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_LEDDisplayCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LEDDisplayCount.FormattingEnabled = true;
            this.comboBox_LEDDisplayCount.Location = new System.Drawing.Point(1189, 6);
            this.comboBox_LEDDisplayCount.MaxDropDownItems = 10;
            this.comboBox_LEDDisplayCount.Name = "comboBox_LEDDisplayCount";
            this.comboBox_LEDDisplayCount.Size = new System.Drawing.Size(78, 20);
            this.comboBox_LEDDisplayCount.TabIndex = 0;
            // 
            // crystalButton_checkCommunicationState
            // 
            this.crystalButton_checkCommunicationState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_checkCommunicationState.AutoEllipsis = true;
            this.crystalButton_checkCommunicationState.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_checkCommunicationState.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_checkCommunicationState.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_checkCommunicationState.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_checkCommunicationState.ButtonCornorRadius = 5;
            this.crystalButton_checkCommunicationState.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_checkCommunicationState.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_checkCommunicationState.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_checkCommunicationState.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_checkCommunicationState.IsButtonFoucs = false;
            this.crystalButton_checkCommunicationState.Location = new System.Drawing.Point(10, 540);
            this.crystalButton_checkCommunicationState.Name = "crystalButton_checkCommunicationState";
            this.crystalButton_checkCommunicationState.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_checkCommunicationState.TabIndex = 3;
            this.crystalButton_checkCommunicationState.Text = "检测通信状态";
            this.crystalButton_checkCommunicationState.Transparency = 50;
            this.crystalButton_checkCommunicationState.UseVisualStyleBackColor = false;
            this.crystalButton_checkCommunicationState.Click += new System.EventHandler(this.crystalButton_checkCommunicationState_Click);
            // 
            // comboBox_CapScreenCount
            // 
            this.comboBox_CapScreenCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CapScreenCount.FormattingEnabled = true;
            this.comboBox_CapScreenCount.Items.AddRange(new object[] {
            "30",
            "25",
            "20",
            "15",
            "10"});
            this.comboBox_CapScreenCount.Location = new System.Drawing.Point(144, 1);
            this.comboBox_CapScreenCount.Name = "comboBox_CapScreenCount";
            this.comboBox_CapScreenCount.Size = new System.Drawing.Size(82, 20);
            this.comboBox_CapScreenCount.TabIndex = 14;
            this.comboBox_CapScreenCount.TabStop = false;
            this.comboBox_CapScreenCount.SelectedIndexChanged += new System.EventHandler(this.comboBox_CapScreenCount_SelectedIndexChanged);
            // 
            // label_CaptureScreenInSec
            // 
            this.label_CaptureScreenInSec.AutoEllipsis = true;
            this.label_CaptureScreenInSec.BackColor = System.Drawing.Color.AliceBlue;
            this.label_CaptureScreenInSec.Location = new System.Drawing.Point(6, 2);
            this.label_CaptureScreenInSec.Name = "label_CaptureScreenInSec";
            this.label_CaptureScreenInSec.Size = new System.Drawing.Size(133, 20);
            this.label_CaptureScreenInSec.TabIndex = 13;
            this.label_CaptureScreenInSec.Text = "最大截屏数（每秒）：";
            this.label_CaptureScreenInSec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ReadFrameRateRet
            // 
            this.label_ReadFrameRateRet.AutoEllipsis = true;
            this.label_ReadFrameRateRet.Location = new System.Drawing.Point(232, 8);
            this.label_ReadFrameRateRet.Name = "label_ReadFrameRateRet";
            this.label_ReadFrameRateRet.Size = new System.Drawing.Size(67, 20);
            this.label_ReadFrameRateRet.TabIndex = 15;
            this.label_ReadFrameRateRet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_Mapping
            // 
            this.crystalButton_Mapping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Mapping.AutoEllipsis = true;
            this.crystalButton_Mapping.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Mapping.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Mapping.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Mapping.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Mapping.ButtonCornorRadius = 5;
            this.crystalButton_Mapping.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Mapping.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Mapping.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Mapping.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Mapping.IsButtonFoucs = false;
            this.crystalButton_Mapping.Location = new System.Drawing.Point(874, 540);
            this.crystalButton_Mapping.Name = "crystalButton_Mapping";
            this.crystalButton_Mapping.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_Mapping.TabIndex = 16;
            this.crystalButton_Mapping.Text = "Mapping开";
            this.crystalButton_Mapping.Transparency = 50;
            this.crystalButton_Mapping.UseVisualStyleBackColor = false;
            this.crystalButton_Mapping.Click += new System.EventHandler(this.crystalButton_Mapping_Click);
            // 
            // crystalButton_GetScandCount
            // 
            this.crystalButton_GetScandCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_GetScandCount.AutoEllipsis = true;
            this.crystalButton_GetScandCount.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_GetScandCount.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetScandCount.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetScandCount.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_GetScandCount.ButtonCornorRadius = 5;
            this.crystalButton_GetScandCount.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetScandCount.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetScandCount.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_GetScandCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_GetScandCount.IsButtonFoucs = false;
            this.crystalButton_GetScandCount.Location = new System.Drawing.Point(126, 540);
            this.crystalButton_GetScandCount.Name = "crystalButton_GetScandCount";
            this.crystalButton_GetScandCount.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_GetScandCount.TabIndex = 18;
            this.crystalButton_GetScandCount.Text = "获取接收卡数量";
            this.crystalButton_GetScandCount.Transparency = 50;
            this.crystalButton_GetScandCount.UseVisualStyleBackColor = false;
            this.crystalButton_GetScandCount.Click += new System.EventHandler(this.crystalButtonGetScandCount_Click);
            // 
            // crystalButtonTest
            // 
            this.crystalButtonTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButtonTest.AutoEllipsis = true;
            this.crystalButtonTest.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButtonTest.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButtonTest.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButtonTest.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButtonTest.ButtonCornorRadius = 5;
            this.crystalButtonTest.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButtonTest.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButtonTest.ForeColor = System.Drawing.Color.Black;
            this.crystalButtonTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButtonTest.IsButtonFoucs = false;
            this.crystalButtonTest.Location = new System.Drawing.Point(242, 540);
            this.crystalButtonTest.Name = "crystalButtonTest";
            this.crystalButtonTest.Size = new System.Drawing.Size(90, 28);
            this.crystalButtonTest.TabIndex = 19;
            this.crystalButtonTest.Text = "图像测试";
            this.crystalButtonTest.Transparency = 50;
            this.crystalButtonTest.UseVisualStyleBackColor = false;
            this.crystalButtonTest.Click += new System.EventHandler(this.crystalButtonTest_Click);
            // 
            // crystalButtonAddTo
            // 
            this.crystalButtonAddTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButtonAddTo.AutoEllipsis = true;
            this.crystalButtonAddTo.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButtonAddTo.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButtonAddTo.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButtonAddTo.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButtonAddTo.ButtonCornorRadius = 5;
            this.crystalButtonAddTo.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButtonAddTo.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButtonAddTo.ForeColor = System.Drawing.Color.Black;
            this.crystalButtonAddTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButtonAddTo.IsButtonFoucs = false;
            this.crystalButtonAddTo.Location = new System.Drawing.Point(778, 539);
            this.crystalButtonAddTo.Name = "crystalButtonAddTo";
            this.crystalButtonAddTo.Size = new System.Drawing.Size(90, 28);
            this.crystalButtonAddTo.TabIndex = 20;
            this.crystalButtonAddTo.Text = "追加";
            this.crystalButtonAddTo.Transparency = 50;
            this.crystalButtonAddTo.UseVisualStyleBackColor = false;
            this.crystalButtonAddTo.Visible = false;
            this.crystalButtonAddTo.Click += new System.EventHandler(this.crystalButtonAddTo_Click);
            // 
            // checkBox_IsSupportHigh
            // 
            this.checkBox_IsSupportHigh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_IsSupportHigh.AutoEllipsis = true;
            this.checkBox_IsSupportHigh.Location = new System.Drawing.Point(805, 9);
            this.checkBox_IsSupportHigh.Name = "checkBox_IsSupportHigh";
            this.checkBox_IsSupportHigh.Size = new System.Drawing.Size(92, 21);
            this.checkBox_IsSupportHigh.TabIndex = 26;
            this.checkBox_IsSupportHigh.Text = "大带载模式";
            this.checkBox_IsSupportHigh.UseVisualStyleBackColor = true;
            this.checkBox_IsSupportHigh.CheckedChanged += new System.EventHandler(this.checkBox_IsSupportHigh_CheckedChanged);
            // 
            // label_MaxLoad
            // 
            this.label_MaxLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_MaxLoad.AutoEllipsis = true;
            this.label_MaxLoad.Location = new System.Drawing.Point(912, 13);
            this.label_MaxLoad.Name = "label_MaxLoad";
            this.label_MaxLoad.Size = new System.Drawing.Size(99, 29);
            this.label_MaxLoad.TabIndex = 25;
            this.label_MaxLoad.Text = "单网口最大带载:";
            // 
            // cbm_OnePortMaxLoad
            // 
            this.cbm_OnePortMaxLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbm_OnePortMaxLoad.FormattingEnabled = true;
            this.cbm_OnePortMaxLoad.Items.AddRange(new object[] {
            "65W",
            "100W"});
            this.cbm_OnePortMaxLoad.Location = new System.Drawing.Point(1017, 10);
            this.cbm_OnePortMaxLoad.MaxDropDownItems = 10;
            this.cbm_OnePortMaxLoad.Name = "cbm_OnePortMaxLoad";
            this.cbm_OnePortMaxLoad.Size = new System.Drawing.Size(78, 20);
            this.cbm_OnePortMaxLoad.TabIndex = 24;
            this.cbm_OnePortMaxLoad.TabStop = false;
            this.cbm_OnePortMaxLoad.Text = "65W";
            // 
            // UC_LEDScreen_Multiply
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.checkBox_IsSupportHigh);
            this.Controls.Add(this.label_MaxLoad);
            this.Controls.Add(this.cbm_OnePortMaxLoad);
            this.Controls.Add(this.crystalButtonAddTo);
            this.Controls.Add(this.crystalButtonTest);
            this.Controls.Add(this.crystalButton_GetScandCount);
            this.Controls.Add(this.crystalButton_Mapping);
            this.Controls.Add(this.label_ReadFrameRateRet);
            this.Controls.Add(this.comboBox_CapScreenCount);
            this.Controls.Add(this.label_CaptureScreenInSec);
            this.Controls.Add(this.crystalButton_checkCommunicationState);
            this.Controls.Add(this.comboBox_LEDDisplayCount);
            this.Controls.Add(this.crystalButton_lastSetting);
            this.Controls.Add(this.crystalButton_LoadFromFile);
            this.Controls.Add(this.crystalButton_SaveToFile);
            this.Controls.Add(this.crystalButton_SendToScanBd);
            this.Controls.Add(this.label_discription);
            this.Controls.Add(this.tabControl_LEDDisplay);
            this.Controls.Add(this.crystalButton_Update);
            this.Controls.Add(this.label_screenCount);
            this.Name = "UC_LEDScreen_Multiply";
            this.Size = new System.Drawing.Size(1370, 570);
            this.Load += new System.EventHandler(this.UC_LEDScreen_Multiply_Load);
            this.tabControl_LEDDisplay.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
