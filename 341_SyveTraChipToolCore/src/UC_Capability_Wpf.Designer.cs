using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using ThirdGenProtocolLib;
using SyveTra.GigabitSystem.Log;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.DMLayer.Object;
using LCT.Utils.Models;

namespace SyveTra.ChipToolCore
{
    public class UC_Capability_Wpf : System.Windows.Forms.UserControl
    {
        #region Define Attributes

        private static ChipCommon.Model.ChipLibVersion _chipVer = new ChipCommon.Model.ChipLibVersion();

        #endregion

        private ThirdGenProtocolLib.LCTDelegate.SendDelegate _myDele;
        private string _selectedPortName;
        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        
        public UC_Capability_Wpf(string selectedPortName,SyveTra.Message.Client.ILCTServerBaseProxy serverProxy)
        {
            InitializeComponent();

            _selectedPortName = selectedPortName;
            _serverProxy = serverProxy;
        }

        public void SetChipVer(int aVer, int bVer, int cVer)
        {
            _chipVer.MainVer = aVer;
            _chipVer.SubVer = bVer;
            _chipVer.Revision = cVer;
        }

        public bool SendRegDataToHW(ThirdGenProtocolLib.PackageRequestV3 package)
        {
            try
            {
                if (package == null)
                {
                    SystemLogCtrl.Error("SendRegDataToHW异常：package is null");
                    return false;
                }

                ScanBoardPositionNew sBdPos = new ScanBoardPositionNew();
                sBdPos.SelectedPortName = _selectedPortName;
                sBdPos.SenderIndex = 0xff;
                sBdPos.PortIndex = 0xff;
                sBdPos.ScanBdIndex = 0xffff;

                System.Threading.Thread.Sleep(package.SleepTime);

                if (!global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandByScanner(
                    _serverProxy,
                    sBdPos, (package.ScanboardAddr), "", package.DataThree, package.Timeout, 0x1))
                {
                    return false;
                }

                return true;
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:SendRegDataToHW:{0}", ex));
                return false;
            }
        }

        private void ChangeLanguage(string changeLangStr)
        {
            try
            {
                Common.Params.ConstValue.NextLang = changeLangStr;
                if (Common.Params.ConstValue.CurLang != changeLangStr)
                {
                    Common.Params.ConstValue.LastLang = Common.Params.ConstValue.CurLang;
                    Language.LanguageHelper.UpdateLanguage(Common.Params.ConstValue.CurLang, changeLangStr);
                    Common.Params.ConstValue.SwitchLanguageFun();
                    Common.Params.ConstValue.CurLang = changeLangStr;
                    Commom.Helper.EventHelper.RaiseChangeLanguageEvent();
                }
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:ChangeLanguage:{0}", ex));
            }
        }
        
        public void InitReceiver(byte[] bin, SyveTra.GigabitSystem.Common.ChipType chipType, int driverTypePro, DecodeType decType)
        {
            try
            {
                DoDispose();

                _myDele = new ThirdGenProtocolLib.LCTDelegate.SendDelegate(SendRegDataToHW);
                LCTDataContext.InitHelper.Init((Nova.DMLayer.Common.ModuleChipType)chipType.ChipCode,driverTypePro, Convert.ToInt32(decType),_chipVer, _myDele, true);

                if (SyveTra.GigabitSystem.Common.ConstValue.LangType == "en" || SyveTra.GigabitSystem.Common.ConstValue.LangType == "zh-CN")
                {
                    ChangeLanguage(SyveTra.GigabitSystem.Common.ConstValue.LangType);
                }
                else
                {
                    ChangeLanguage("en");
                }

                #region 数据检查更新
                if (bin != null)
                {
                    ScanBoardAccessor.SendScanBoardParameters.Instance.ParamRcfgx.ReadReceiverCardParam(bin);
                }
                #endregion

                WpfHostSafety.AttachChildAndDisableToolTips(elementHost1, (UIElement)LCTDataContext.InitHelper.BindUserControl);

                // C14: 嵌入失败 / BindUserControl 为空（工具链性能页常见空白根因）
                bool childEmpty = this.elementHost1 == null || this.elementHost1.Child == null;
                bool bindEmpty = LCTDataContext.InitHelper.BindUserControl == null;
                if (childEmpty || bindEmpty)
                {
                    SystemLogCtrl.Error(String.Format("InitReceiver: 工具链性能页可能空白 chip={0},childNull={1},bindNull={2}",
                        chipType.ChipCode, childEmpty, bindEmpty));
                }
               
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:InitReceiver:{0}", ex));
            }
        }

        public void UpdateFrequency(float frequency)
        {
            try
            {
                LCTDataContext.InitHelper.UpdateFrequency(frequency);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:UpdateFrequency:{0}", ex));
            }
        }

        public void SetBitEighteenSwitch(bool isChecked, int value = 0x02)
        {
            DataManipulation.SetBitEighteenSwitch(isChecked, value);
        }

        public void InitCapabilityUI()
        {
            try
            {
                #region 先解除父级关系
                if (LCTDataContext.InitHelper.BindUserControl != null)
                {
                    var parent = VisualTreeHelper.GetParent((UIElement)LCTDataContext.InitHelper.BindUserControl);

                    if (parent != null)
                    {
                        ((System.Windows.Controls.Panel)parent).Children.Remove((UIElement)LCTDataContext.InitHelper.BindUserControl);
                    }
                }
                #endregion

                WpfHostSafety.AttachChildAndDisableToolTips(elementHost1, (UIElement)LCTDataContext.InitHelper.BindUserControl);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:InitCapabilityUI:{0}", ex));
            }
        }

        public void Refresh(byte[] bin)
        {
            try
            {
                if (bin != null)
                {
                    ScanBoardAccessor.SendScanBoardParameters.Instance.ParamRcfgx.ReadReceiverCardParam(bin);
                }

                var chipUserControl = elementHost1.Child as ChipCommon.Interfaces.IChipUserControl;

                if (chipUserControl != null)
                {
                    chipUserControl.RefreshData();
                }

                WpfHostSafety.DisableToolTips(elementHost1.Child);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:Refresh1:{0}", ex));
            }
        }

        public void Refresh(byte[] bin, ChipType chipType, DecodeType decode,float frequency)
        {
            try
            {
                if (bin != null)
                {
                    ScanBoardAccessor.SendScanBoardParameters.Instance.ParamRcfgx.ReadReceiverCardParam(bin);
                }

                LCTDataContext.InitHelper.UpdateFrequency(frequency);

                var chipUserControl = elementHost1.Child as ChipCommon.Interfaces.IChipUserControl;

                if (chipUserControl != null)
                {
                    var disControl = chipUserControl as IDisposable;

                    if (disControl != null)
                    {
                        disControl.Dispose();
                    }
                    chipUserControl.Init(((Nova.DMLayer.Common.ModuleChipType)chipType.ChipCode).ToString(), decode.ToString(),ChipCommon.Enums.TransferState.Normal);
                }

                WpfHostSafety.DisableToolTips(elementHost1.Child);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:Refresh2:{0}", ex));
            }
        }
        
        public bool GetData(ScanBoardProperty scanProp, bool isIgnorModuleInfo = false)
        {
            try
            {
                var binData = PDlayer.NCF.NCFOperation.Instance.GetBinByReceiverCard(CommonConstValue.Instance.ReceiverCardInstance, BRARARIO.ControllerMode.EquipmentConnectionMode.OnLine, false, false);
                this.ConvertToBDProperty(scanProp, Nova.DMLayer.Object.Cabinet.RcfgxFileHelper.ParseBinData(binData), isIgnorModuleInfo);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:GetData:{0}", ex));
                return false;
            }

            return true;
        }

        private void ConvertToBDProperty(ScanBoardProperty scanBdProp, System.Collections.Generic.Dictionary<uint, byte[]> binData, bool isIgnorModuleInfo)
        {
            CommonFun.PraseScanBdProp(scanBdProp, binData, isIgnorModuleInfo);
            CommonFun.PraseRegister(scanBdProp, binData);
            CommonFun.PraseRAM(scanBdProp, binData);
            CommonFun.PraseAutoRefreshRateData(scanBdProp, binData);
            CommonFun.PraseNewOE(scanBdProp, binData);
            CommonFun.PraseFrequency21Params(scanBdProp, binData);
            CommonFun.PraseFrequency21RAM(scanBdProp, binData);
            CommonFun.PraseAutobyteFrequency21(scanBdProp, binData);
        }


        public object GetExtend()
        {
            try
            {
                var childContrl = elementHost1.Child as Nova.PDLayer.Plugins.ChipCommon.UC_FrequencyCommon_LCT;

                if (childContrl == null)
                {
                    return null;
                }
                else
                {
                    return childContrl.FrequencyCommon_Extend;
                }
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:GetExtend:{0}", ex));
                return null;
            }
        }

        public void DataSync()
        {
            try
            {
                var chipUserControl = elementHost1.Child as ChipCommon.Interfaces.IChipUserControl;

                if (chipUserControl != null)
                {
                    chipUserControl.DataSync();
                }
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:DataSync:{0}", ex));
            }
        }

        public void MyDispose()
        {
            try
            {
                if (this.elementHost1 == null)
                {
                    return;
                }
                if (this.elementHost1.Child != null)
                {
                    this.elementHost1.Child.ClearValue(System.Windows.Controls.ContentControl.ContentProperty);
                    this.elementHost1.Child = null;
                }
                this.elementHost1.Dispose();
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:MyDispose:{0}", ex));
            }
        }

        public void DoDispose()
        {
            try
            {
                CabinetManager.Logic.CabinetManagerHelper.ReleaseCabinetDetailResources();

                var disposableControl = LCTDataContext.InitHelper.BindUserControl as System.IDisposable;
                if (disposableControl != null)
                {
                    disposableControl.Dispose();
                }
                LCTDataContext.InitHelper.BindUserControl = null;

                if (this.elementHost1 != null && this.elementHost1.Child != null)
                {
                    this.elementHost1.Child.ClearValue(System.Windows.Controls.ContentControl.ContentProperty);
                    this.elementHost1.Child = null;
                }
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error("UC_Capability_Wpf=>DoDispose()出现异常，异常信息为" + ex.Message);
            }
            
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
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            SuspendLayout();
            // 
            // elementHost1
            // 
            elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            elementHost1.Location = new System.Drawing.Point(0, 0);
            elementHost1.Name = "elementHost1";
            elementHost1.Size = new System.Drawing.Size(545, 347);
            elementHost1.TabIndex = 2;
            elementHost1.Text = "elementHost1";
            elementHost1.Child = null;
            // 
            // UC_Capability_Wpf
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(elementHost1);
            Name = "UC_Capability_Wpf";
            Size = new System.Drawing.Size(545, 347);
            ResumeLayout(false);

        }


        #endregion
    }
}
