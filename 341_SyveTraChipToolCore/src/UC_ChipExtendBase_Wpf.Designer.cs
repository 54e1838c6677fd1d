using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms.Integration;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using LCT.Utils.Models;

namespace SyveTra.ChipToolCore
{
    public class UC_ChipExtendBase_Wpf : System.Windows.Forms.UserControl
    {
        #region Define Attributes

        public virtual ScanBoardProperty ScanBdProp { get; set; }
        public string SelectedPortName{ get; set; }
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy{ get; set; }

        private System.Collections.Hashtable _languageTable;
        private ThirdGenProtocolLib.LCTDelegate.SendDelegate _myDele;

        #endregion

        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private System.ComponentModel.IContainer components = null;
        private Nova.Control.CrystalButton crystalButton_SewndData;

        public UC_ChipExtendBase_Wpf()
        {
            InitializeComponent();
        }

        public bool UpdateLanguage(string langFileName)
        {
            try
            {
                Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_LEDScreenConfig_String", out this._languageTable);

                return true;
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:UpdateLanguage:{0}", ex));
                return false;
            }
        }

        public void InitSendReg()
        {
            try
            {
                _myDele = new ThirdGenProtocolLib.LCTDelegate.SendDelegate(SendRegDataToHW);

                LCTDataContext.InitHelper.SetLCTDelegateInfo(_myDele);
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:InitSendReg:{0}", ex));
            }
        }

        public void InitExtendUI(object bindUserControl)
        {
            try
            {
                WpfHostSafety.AttachChildAndDisableToolTips(elementHost1, (UIElement)bindUserControl);
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:InitExtendUI:{0}", ex));
            }
        }


        #region 对外

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            try
            {
                var binData = GetData();

                if (binData == null)
                {
                    SystemLogCtrl.Error("Error:crystalButton_SewndData_Click:binData is null");
                    return;
                }

                byte[] buffP = null;
                bool sendOk = true;
                if (binData.ContainsKey(AddressMapping.NormalICRegAddr))
                {
                    if (binData[AddressMapping.NormalICRegAddr] != null && binData[AddressMapping.NormalICRegAddr].Length > 0)
                    {
                        int len = binData[AddressMapping.NormalICRegAddr].Length;
                        buffP = new byte[len];
                        Array.Copy(binData[AddressMapping.NormalICRegAddr], buffP, len);
                        sendOk &= SendRegDataToHW(AddressMapping.NormalICRegAddr, buffP);
                    }
                }

                if (binData.ContainsKey(AddressMapping.PowerOnICRegAddr))
                {
                    if (binData[AddressMapping.PowerOnICRegAddr] != null && binData[AddressMapping.PowerOnICRegAddr].Length > 0)
                    {
                        int len = binData[AddressMapping.PowerOnICRegAddr].Length;
                        buffP = new byte[len];
                        Array.Copy(binData[AddressMapping.PowerOnICRegAddr], buffP, len);
                        sendOk &= SendRegDataToHW(AddressMapping.PowerOnICRegAddr, buffP);
                    }
                }

                if (binData.ContainsKey(AddressMapping.SpotCheckICRegAddr))
                {
                    if (binData[AddressMapping.SpotCheckICRegAddr] != null && binData[AddressMapping.SpotCheckICRegAddr].Length > 0)
                    {
                        int len = binData[AddressMapping.SpotCheckICRegAddr].Length;
                        buffP = new byte[len];
                        Array.Copy(binData[AddressMapping.SpotCheckICRegAddr], buffP, len);
                        sendOk &= SendRegDataToHW(AddressMapping.SpotCheckICRegAddr, buffP);
                    }
                }

                if (binData.ContainsKey(AddressMapping.RBPointICRegAddr))
                {
                    if (binData[AddressMapping.RBPointICRegAddr] != null && binData[AddressMapping.RBPointICRegAddr].Length > 0)
                    {
                        int len = binData[AddressMapping.RBPointICRegAddr].Length;
                        buffP = new byte[len];
                        Array.Copy(binData[AddressMapping.RBPointICRegAddr], buffP, len);
                        sendOk &= SendRegDataToHW(AddressMapping.RBPointICRegAddr, buffP);
                    }
                }

                if (binData.ContainsKey(AddressMapping.Frequency21ParamAddr))
                {
                    if (binData[AddressMapping.Frequency21ParamAddr] != null && binData[AddressMapping.Frequency21ParamAddr].Length > 0)
                    {
                        int len = 1024;
                        buffP = new byte[1024];
                        byte[] binArr = binData[AddressMapping.Frequency21ParamAddr];
                        Array.Copy(binArr, 1024, buffP, 0, len);
                        sendOk &= SendRegDataToHW(AddressMapping.Frequency21ParamICRegAddr, buffP);
                    }
                }

                if (binData.ContainsKey(AddressMapping.AutobyteFrequency21Addr))
                {
                    if (binData[AddressMapping.AutobyteFrequency21Addr] != null && binData[AddressMapping.AutobyteFrequency21Addr].Length > 0)
                    {
                        int len = 1016;
                        buffP = new byte[1024];
                        byte[] binArr = binData[AddressMapping.AutobyteFrequency21Addr];
                        Array.Copy(binArr, 0, buffP, 0, len);
                        sendOk &= SendRegDataToHW(AddressMapping.AutobyteFrequency21Addr, buffP);
                    }
                }

                if (binData.ContainsKey(AddressMapping.Frequency21ParamAddr))
                {
                    if (binData[AddressMapping.Frequency21ParamAddr] != null && binData[AddressMapping.Frequency21ParamAddr].Length > 0)
                    {
                        int len = 1024;
                        buffP = new byte[1024];
                        byte[] binArr = binData[AddressMapping.Frequency21ParamAddr];
                        Array.Copy(binArr, 0, buffP, 0, len);
                        sendOk &= SendRegDataToHW(AddressMapping.Frequency21ParamAddr, buffP);
                    }
                }

                #region 当前页面无处理的

                if (!binData.ContainsKey(0x1B000000u))
                {
                    return;
                }

                var buff = binData[0x1B000000u];

                int length = buff.Length;
                byte[] buff1 = new byte[length];
                Array.Copy(binData[0x1B000000u], buff1, length);
                if (SendRegDataToHW(0x1B000000u, buff1) && sendOk)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,
                        CustomTransform.GetLanguageStringDefault("SendExtendDataSuccessd", _languageTable, "发送成功！"),
                        "",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        MessageBoxIconType.Info);
                }
                else
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,
                        CustomTransform.GetLanguageStringDefault("SendExtendDataFault", _languageTable, "发送失败！"),
                        "",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        MessageBoxIconType.Error);
                }
                #endregion
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:crystalButton_SewndData_Click:{0}", ex));
            }
        }

        private Dictionary<uint, byte[]> GetData()
        {
            var regParam = DataManipulation.GetData();

            return regParam;
        }

        private bool SendRegDataToHW(uint dataAddr, byte[] data)
        {
            try
            {
                ScanBoardPositionNew sBdPos = new ScanBoardPositionNew();
                sBdPos.SelectedPortName = SelectedPortName;
                sBdPos.SenderIndex = 0xff;
                sBdPos.PortIndex = 0xff;
                sBdPos.ScanBdIndex = 0xffff;

                if (!global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandByScanner(
                    ServerProxy,
                    sBdPos, dataAddr, "", data))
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

        public bool SendRegDataToHW(ThirdGenProtocolLib.PackageRequestV3 package)
        {
            try
            {
                if (package == null)
                {
                    SystemLogCtrl.Error("Error:SendRegDataToHW:package is null");
                    return false;
                }

                ScanBoardPositionNew sBdPos = new ScanBoardPositionNew();
                sBdPos.SelectedPortName = SelectedPortName;
                sBdPos.SenderIndex = 0xff;
                sBdPos.PortIndex = 0xff;
                sBdPos.ScanBdIndex = 0xffff;

                System.Threading.Thread.Sleep(package.SleepTime);
           
                if (!global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandByScanner(
                    ServerProxy,
                    sBdPos, (package.ScanboardAddr), "", package.DataThree, package.Timeout, 0x1))
                {
                    return false;
                }
                return true;
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error(String.Format("Error:SendRegDataToHW(PackageRequestV3):{0}", ex));

                return false;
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

        #endregion

        #region 组件设计器生成的代码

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.BackColor = System.Drawing.Color.AliceBlue;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(1147, 560);
            this.elementHost1.TabIndex = 2;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(1030, 572);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 202;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // UC_ChipExtendBase_Wpf
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.elementHost1);
            this.Name = "UC_ChipExtendBase_Wpf";
            this.Size = new System.Drawing.Size(1150, 610);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
