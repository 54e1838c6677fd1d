using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewNcpSend;
using Nova.Message;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Message.Common;
using Nova.Control.ModuleCabinetControl;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_LEDScreenConfig : Form, IHardwareConfig, Common.ILCTFunctionForm
    {
        #region 方法列表
        /// <summary>
        /// 切换到扫描板Tab页
        /// </summary>
        public void UpdateLEDScreenConfigSelectedTab()
        {
            // Controls may only be touched on the thread that created them, so a call from another
            // thread is marshalled back through Invoke and re-enters this method.
            if (!InvokeRequired)
            {
                // A missing or empty tab set leaves the selection unchanged instead of throwing.
                if (tabControl_LEDSCreenConfig == null || tabControl_LEDSCreenConfig.TabPages == null || tabControl_LEDSCreenConfig.TabPages.Count == 0) return;

                // The receiving-card page may have been removed from the tab set, so it is
                // selected only while it is still present.
                if (tabControl_LEDSCreenConfig.TabPages.Contains(tabPage_ReceiveCard))
                {
                    tabControl_LEDSCreenConfig.SelectedTab = tabPage_ReceiveCard;
                }
            }
            else
            {
                Invoke(new MethodInvoker(() =>
                {
                    UpdateLEDScreenConfigSelectedTab();
                }));
            }
        }

        /// <summary>
        /// 收到退回到快速配置模式的消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="scanBoard"></param>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.RestoreSteps.cs holds fuller
        private void UC_ScanBoardConfig_ReturnToQuickConfig(object sender, ScanBoardProperty scanBoard)
        {
            // The event is raised only when a handler is attached, so with no subscriber the
            // request to return to quick-config mode is dropped.
            if (this.ReturnToQuickConfigModeEvent != null)
            {
                this.ReturnToQuickConfigModeEvent(this, scanBoard);
            }
        }

        /// <summary>
        /// 设置进入和退出快速配置界面按钮可见性
        /// </summary>
        public void SetQuickConfigButtonVisible(bool isVisible)
        {
            if (UC_ScanBoardConfig != null)
            {
                UC_ScanBoardConfig.SetQuickConfigButtonVisible(isVisible);
            }
        }
#endif

        /// <summary>
        /// Builds the backup package from the current screen layout, sender data and a snapshot of
        /// the receiving-card settings.
        /// </summary>
        private BackUpFromParam createCareParam()
        {
            //添加版权信息
            string LCTVersion = string.Empty;
            string docPath = Application.StartupPath + "\\Resource\\CopyRight.xml";
            if (File.Exists(docPath))
            {
                DataSet ds = new DataSet();
                ds.ReadXml(docPath);
                string company = (string)ds.Tables["CopyRightInfo"].Rows[0].ItemArray[0];
                string product = (string)ds.Tables["CopyRightInfo"].Rows[0].ItemArray[1];
                // The current local time is appended, so two backups made at different times carry
                // different version text.
                LCTVersion = string.Format("{0} {1}-{2}", company, product, DateTime.Now);
            }
            //扫描板信息
            ScannerData scannerData = new ScannerData(UC_ScanBoardConfig.ServerProxy, ScanBoardProp, 
                UC_ScanBoardConfig.SelectedPortName, UC_ScanBoardConfig.LedDisplayInfoList, UC_ScanBoardConfig.ChipBuildInAttributeDict)
            {
                IsClearGhost = UC_ScanBoardConfig.IsClearGhost,
                IsDemoMode = UC_ScanBoardConfig.IsDemoMode,
                IsTestMode = UC_ScanBoardConfig.IsTestMode,
                IsParametersValidate = UC_ScanBoardConfig.IsParametersValidate,
                RadioButton_IrregularChecked = UC_ScanBoardConfig.RadioButton_Irregular.Checked,
                HwCardType = UC_ScanBoardConfig.HWCardType,
                MinOE = UC_ScanBoardConfig.CapabilityInterfaceDecorate?.MinOE ?? 0,
            };
            BackUpFromParam param = new BackUpFromParam
            {
                CurrentScanBD = ScanBoardProp,
                LCTVersion = LCTVersion,
                Proxy = _serverProxy,
                Redus = SenderReduInfoList,
                Screens = UC_LEDScreenConfig_Multiply.LedDisplayList,
                SelectCOM = SelectedPortName,
                Version = ScanBoardInfo,
                SenderType = HWCardType,
                GraphicsDVI = GraphicsDVIInfo,
                ChipMap = ChipBuildInAttributeDict,
                ScannerData = scannerData,
            };
            return param;
        }

        /// <summary>
        /// 显示NCP管理,隐藏主控界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_NcpManager_Click(object sender, EventArgs e)
        {
            // Switching to network controller management hides the receiving-card panel together
            // with every save, export, backup, restore and close button, so none of them can act
            // on the controller view.
            UC_NcpManager.Visible = true;
            panel_ncp.Visible = true;
            panel_rcfgx.Visible = false;
            UC_ScanBoardConfig.Visible = false;

            crystalButton_NcpManager.Visible = false;
            crystalButton_backUpSystemConfig.Visible = crystalButton_exportScreenConfig.Visible
                = false;
            crystalButton_saveSysConfig.Visible = crystalButton_saveToHW.Visible = crystalButton_closeFrm.Visible = false;
            crystalButton_recoverSystemConfig.Visible = crystalButton_closeFrm.Visible = false;
            // This flag records that the controller view is showing; IntoRcfgxEvent sets it back
            // to false.
            _curScanBdIsNcp = true;
        }

        /// <summary>
        /// 进入主控界面,隐藏NCP设置U驱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void IntoRcfgxEvent(object sender, EventArgs e)
        {
            UC_NcpManager.Visible = false;
            panel_ncp.Visible = false;
            panel_rcfgx.Visible = true;
            UC_ScanBoardConfig.Visible = true;
            crystalButton_NcpManager.Visible = true;
            crystalButton_exportScreenConfig.Visible = crystalButton_saveSysConfig.Visible = false;
            crystalButton_saveToHW.Visible = crystalButton_closeFrm.Visible = true;
            // When the selected port has no equipment entry, the backup and restore buttons keep
            // whatever visibility they had before.
            if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {

                // The device's module ID is mapped to a card type, and only the MCTRL660_Pro (0x1107) and
                // E510 (0x1308) models get the backup and restore buttons.
                var nscardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[_selectedPortName].ModuleID);
                if (nscardType == NSCardType.MCTRL660_Pro
                    || nscardType == NSCardType.E510)
                {
                    crystalButton_backUpSystemConfig.Visible = true;
                    crystalButton_recoverSystemConfig.Visible = true;
                }
                else
                {
                    crystalButton_backUpSystemConfig.Visible = false;
                    crystalButton_recoverSystemConfig.Visible = false;
                }
            }
            _curScanBdIsNcp = false;
        }
        #endregion

#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.RestoreSteps.cs holds fuller
        protected override void Dispose(bool disposing)
        {
            // The designer-created components are disposed only on an explicit Dispose call, not
            // when the finalizer runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endif

    }
}
