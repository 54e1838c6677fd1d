/*
 * Lets a user edit and send the 32 initialization register values of an SCL8081 chip through four
 * register-group controls of eight values each. The class is exported through MEF as a
 * UC_ChipExtendBase. The host passes in a ScanBoardProperty; when its chip property is an SCL8081
 * extend property, its Clone becomes _extendProperty, the working state the grids are filled from
 * on Load. SaveDataParam and the ScanBdProp getter write that state back into the scan board's
 * chip property. The Send button packs the grid values into special register bytes, broadcasts
 * them through ServerProxy, and reports the outcome in a callback run on the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using static Nova.Resource.Language.MultiLanguageUtils;
using Nova.Windows.Forms;
using Nova.Message.Common;
using SyveTra.LCTServerBaseProxy;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Drawing;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 芯片初始化寄存器的用户控件
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_SCL8081Extend : UC_ChipExtendBase
    {
        private CrystalButton crystalButton_SewndData;
        private UC_ChipExtendUshortReg uC_ChipExtendUshortReg1;
        private UC_ChipExtendUshortReg uC_ChipExtendUshortReg2;
        private UC_ChipExtendUshortReg uC_ChipExtendUshortReg3;
        private UC_ChipExtendUshortReg uC_ChipExtendUshortReg4;
        private CrystalButton crystalButton_SetDefaultVaule;
        private IContainer components = null;

        /// <summary>
        /// Runs the designer layout first, then tags the control with the SCL8081 chip type from
        /// the base class.
        /// </summary>
        public UC_SCL8081Extend()
        {
            InitializeComponent();
            this.ChipType = Common.ChipType.SCL8081;
        }

        /// <summary>
        /// Display names of the four register groups, indexed 0 to 3 in the same order as the four
        /// grid controls; Translate overwrites them in place during Load.
        /// </summary>
        private string[] _regName = new string[] { "第一组寄存器", "第二组寄存器", "第三组寄存器", "第四组寄存器" };


        /// <summary>
        /// The setter stores the result of Clone rather than the passed object, while the getter
        /// returns the working object itself.
        /// </summary>
        public ChipSCL8081RGBVExtendProperty ExtendProperty
        {
            get
            {
                return _extendProperty;
            }
            set
            {
                _extendProperty = (ChipSCL8081RGBVExtendProperty)value.Clone();
            }
        }
        /// <summary>
        /// Reading this property is not free of side effects: the getter first writes
        /// _extendProperty into the scan board's chip property through CopyTo, so every read,
        /// including those inside SaveDataParam and the button handlers, pushes the current working
        /// state back. The setter adopts the chip property only when it is an SCL8081 extend
        /// property; for any other type _extendProperty keeps its earlier value while the scan
        /// board object is still replaced.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _extendProperty.CopyTo(this._scanBdProp.ChipPropey as ChipSCL8081RGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                if (value.ChipPropey is ChipSCL8081RGBVExtendProperty)
                {
                    ChipSCL8081RGBVExtendProperty tmpRGBVProperty = value.ChipPropey as ChipSCL8081RGBVExtendProperty;
                    _extendProperty = (ChipSCL8081RGBVExtendProperty)tmpRGBVProperty.Clone(); ;
                }
                _scanBdProp = value;
            }
        }
        private ChipSCL8081RGBVExtendProperty _extendProperty = new ChipSCL8081RGBVExtendProperty();
        private ScanBoardProperty _scanBdProp = null;

        /// <summary>
        /// Read during Load by Translate, so it has to be assigned before the control loads for the
        /// group names to be translated.
        /// </summary>
        private Hashtable _languageTable = null;
        private string _languageFileName = string.Empty;
        private string _proxyLangName = string.Empty;

        private FontAdjuster _fontAdjuster = new FontAdjuster();

        public Hashtable LanguageTable
        {
            get
            {
                return _languageTable;
            }
            set
            {
                _languageTable = value;
            }
        }


        public String LanguageFileName
        {
            get
            {
                return _languageFileName;
            }
            set
            {
                _languageFileName = value;
            }
        }


        public String ProxyLangName
        {
            get
            {
                return _proxyLangName;
            }
            set
            {
                _proxyLangName = value;
            }
        }

        public FontAdjuster FontAdjuster
        {
            get
            {
                return _fontAdjuster;
            }
            set
            {
                _fontAdjuster = value;
            }
        }

        #region Designer



        /// <summary>
        /// Translate must run before InitialRegValue so the grids receive the translated names;
        /// UpdateRegValue then fills them from _extendProperty.
        /// </summary>
        private void UC_SCL8081Extend_Load(object sender, EventArgs e)
        {
            Translate();
            InitialRegValue();
            UpdateRegValue();
        }

        private void InitialRegValue()
        {
            uC_ChipExtendUshortReg1.RegName = _regName[0];
            uC_ChipExtendUshortReg2.RegName = _regName[1];
            uC_ChipExtendUshortReg3.RegName = _regName[2];
            uC_ChipExtendUshortReg4.RegName = _regName[3];
        }

        /// <summary>
        /// Splits the 32 register values into four blocks of eight: indices 0–7 go to the first
        /// grid, 8–15 to the second, 16–23 to the third and 24–31 to the fourth. With null or fewer
        /// than 32 values the grids are left as they are; values past index 31 are ignored.
        /// </summary>
        private void UpdateRegValue()
        {
            ushort[] dat = _extendProperty.GetRegistorGroupUshorts();
            if (dat == null || dat.Length < 32)
            {
                return;
            }
            ushort[] dat1 = new ushort[8];
            ushort[] dat2 = new ushort[8];
            ushort[] dat3 = new ushort[8];
            ushort[] dat4 = new ushort[8];
            Array.Copy(dat, 0, dat1, 0, 8);
            Array.Copy(dat, 8, dat2, 0, 8);
            Array.Copy(dat, 16, dat3, 0, 8);
            Array.Copy(dat, 24, dat4, 0, 8);
            uC_ChipExtendUshortReg1.UpdataRegValue(dat1);
            uC_ChipExtendUshortReg2.UpdataRegValue(dat2);
            uC_ChipExtendUshortReg3.UpdataRegValue(dat3);
            uC_ChipExtendUshortReg4.UpdataRegValue(dat4);
        }

        private void Translate()
        {
            _regName[0] = GetLangControlText(_languageTable, "FirstRegName", _regName[0]);
            _regName[1] = GetLangControlText(_languageTable, "SecondRegName", _regName[1]);
            _regName[2] = GetLangControlText(_languageTable, "ThirdRegName", _regName[2]);
            _regName[3] = GetLangControlText(_languageTable, "FourthRegName", _regName[3]);
        }

        /// <summary>
        /// Keys are compared in lower case, so "FirstRegName" is looked up as "firstregname"; a
        /// null table or a missing key returns defaultText unchanged.
        /// </summary>
        private string GetLangControlText(Hashtable hasTable, string controlName, string defaultText)
        {
            if ((hasTable != null) && hasTable.Contains(controlName.ToLower()))
            {
                return (string)hasTable[controlName.ToLower()];
            }
            else
            {
                return defaultText;
            }
        }
        #endregion


        /// <summary>
        /// Order matters here: FromGroupUshorts takes the grid values first, then reading
        /// ScanBdProp runs its getter, which already copies the registers into the scan board, and
        /// the final CopyTo repeats this with the updated ScanCount included.
        /// </summary>
        public override void SaveDataParam()
        {
            ushort[] regValue = GetRegistorValue();
            _extendProperty.FromGroupUshorts(regValue);
            // The cast to byte keeps only the low eight bits of the module's scan type.
            _extendProperty.ScanCount = (byte)this.ScanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.CopyTo(this._scanBdProp.ChipPropey as ChipSCL8081RGBVExtendProperty);
        }

        /// <summary>
        /// Rebuilds the 32-value array from the grids at offsets 0, 8, 16 and 24, the inverse of
        /// UpdateRegValue. Each copy uses the length of the first grid's GetRegValue result; with
        /// eight values per grid the blocks fill the array exactly.
        /// </summary>
        private ushort[] GetRegistorValue()
        {
            ushort[] forSendData = new ushort[32];
            Array.Copy(uC_ChipExtendUshortReg1.GetRegValue(), 0, forSendData, 0, uC_ChipExtendUshortReg1.GetRegValue().Length);
            Array.Copy(uC_ChipExtendUshortReg2.GetRegValue(), 0, forSendData, 8, uC_ChipExtendUshortReg1.GetRegValue().Length);
            Array.Copy(uC_ChipExtendUshortReg3.GetRegValue(), 0, forSendData, 16, uC_ChipExtendUshortReg1.GetRegValue().Length);
            Array.Copy(uC_ChipExtendUshortReg4.GetRegValue(), 0, forSendData, 24, uC_ChipExtendUshortReg1.GetRegValue().Length);
            return forSendData;
        }

        /// <summary>
        /// On Cancel nothing changes. On OK the registers are reset and the grids refreshed;
        /// reading ScanBdProp on the ScanCount line also runs its getter, so the reset registers
        /// reach the scan board at that point, before the new ScanCount is set.
        /// </summary>
        private void crystalButton_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            string dlgStrMsg = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult dlgResult = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, dlgStrMsg, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Warning);
            if (dlgResult == System.Windows.Forms.DialogResult.OK)
            {
                if (_extendProperty != null)
                {
                    _extendProperty.SetChipRegisterDefaultValue();
                    _extendProperty.ScanCount = (byte)this.ScanBdProp.StandardLedModuleProp.ScanType;
                    UpdateRegValue();
                }
            }
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendToHW();
        }

        /// <summary>
        /// Sends the values currently in the grids, not those in _extendProperty, and applies them
        /// to the object returned by Clone, so no field of _extendProperty is assigned by a send.
        /// Without a proxy or a selected port it returns without showing any message.
        /// </summary>
        private void SendToHW()
        {
            ushort[] forSendData = GetRegistorValue();
            if (ServerProxy == null || SelectedPortName == null || forSendData == null)
            {
                return;
            }
            ChipSCL8081RGBVExtendProperty tmpExtendProperty = (ChipSCL8081RGBVExtendProperty)_extendProperty.Clone();
            tmpExtendProperty.FromGroupUshorts(forSendData);
            tmpExtendProperty.ScanCount = (byte)this.ScanBdProp.StandardLedModuleProp.ScanType;
            byte[] specialReg = tmpExtendProperty.GetSpecialGroupBytes();
            // The broadcast addresses target every sender, port and scan board. The tag
            // "SendDataToHWFinish" is what the callback checks before showing the success message,
            // and the result arrives only through CompleteRequestSendExtendData.
            PackageRequestWriteData requestGetPara = TGProtocolParser.SetConfigRegisterFor2200(SelectedPortName,
             SystemAddress.SENDER_BROADCAST_ADDRESS,
             SystemAddress.PORT_BROADCAST_ADDRESS,
             SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
             "SendDataToHWFinish",
             false,
             specialReg,null,
             new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));
            this.ServerProxy.SendRequestWriteData(requestGetPara);
        }


        /// <summary>
        /// 发送寄存器的回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The request can complete off the UI thread; in that case the method re-enters itself
            // through Invoke so the message boxes are shown on the control's thread.
            if (!this.InvokeRequired)
            {
                string toolTipText = string.Empty;
                // A send counts as successful only when the ack code is zero, the port reports
                // Ok and the packet result is ok; anything else shows the failure message.
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == Nova.IO.Port.CommResults.Ok) && (e.Request.PackResult == PackageResults.ok))
                {
                    // Only the success path checks the tag; a failure message is shown for any
                    // request that ends here.
                    if (e.Request.Tag == "SendDataToHWFinish")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _languageTable, out toolTipText))
                        {
                            toolTipText = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, toolTipText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _languageTable, out toolTipText))
                    {
                        toolTipText = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, toolTipText, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler outerDelegate = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(outerDelegate, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Disposes the designer component container when called with disposing set, then lets the
        /// base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout places the four register grids two by two above the Send and Restore
        /// buttons, and wires both button clicks and the Load event; the RegName values set here
        /// are replaced in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_SewndData = new CrystalButton();
            this.uC_ChipExtendUshortReg1 = new UC_ChipExtendUshortReg();
            this.uC_ChipExtendUshortReg2 = new UC_ChipExtendUshortReg();
            this.uC_ChipExtendUshortReg3 = new UC_ChipExtendUshortReg();
            this.uC_ChipExtendUshortReg4 = new UC_ChipExtendUshortReg();
            this.crystalButton_SetDefaultVaule = new CrystalButton();
            this.SuspendLayout();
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(516, 360);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 99;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // uC_ChipExtendUshortReg1
            // 
            this.uC_ChipExtendUshortReg1.Location = new System.Drawing.Point(20, 18);
            this.uC_ChipExtendUshortReg1.Name = "uC_ChipExtendUshortReg1";
            this.uC_ChipExtendUshortReg1.RegName = "第一组寄存器";
            this.uC_ChipExtendUshortReg1.Size = new System.Drawing.Size(275, 154);
            this.uC_ChipExtendUshortReg1.TabIndex = 100;
            // 
            // uC_ChipExtendUshortReg2
            // 
            this.uC_ChipExtendUshortReg2.Location = new System.Drawing.Point(326, 18);
            this.uC_ChipExtendUshortReg2.Name = "uC_ChipExtendUshortReg2";
            this.uC_ChipExtendUshortReg2.RegName = "第二组寄存器";
            this.uC_ChipExtendUshortReg2.Size = new System.Drawing.Size(275, 154);
            this.uC_ChipExtendUshortReg2.TabIndex = 101;
            // 
            // uC_ChipExtendUshortReg3
            // 
            this.uC_ChipExtendUshortReg3.Location = new System.Drawing.Point(20, 178);
            this.uC_ChipExtendUshortReg3.Name = "uC_ChipExtendUshortReg3";
            this.uC_ChipExtendUshortReg3.RegName = "第三组寄存器";
            this.uC_ChipExtendUshortReg3.Size = new System.Drawing.Size(275, 154);
            this.uC_ChipExtendUshortReg3.TabIndex = 102;
            // 
            // uC_ChipExtendUshortReg4
            // 
            this.uC_ChipExtendUshortReg4.Location = new System.Drawing.Point(326, 179);
            this.uC_ChipExtendUshortReg4.Name = "uC_ChipExtendUshortReg4";
            this.uC_ChipExtendUshortReg4.RegName = "第四组寄存器";
            this.uC_ChipExtendUshortReg4.Size = new System.Drawing.Size(275, 154);
            this.uC_ChipExtendUshortReg4.TabIndex = 103;
            // 
            // crystalButton_SetDefaultVaule
            // 
            this.crystalButton_SetDefaultVaule.AutoEllipsis = true;
            this.crystalButton_SetDefaultVaule.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetDefaultVaule.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetDefaultVaule.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetDefaultVaule.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetDefaultVaule.ButtonCornorRadius = 5;
            this.crystalButton_SetDefaultVaule.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetDefaultVaule.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetDefaultVaule.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetDefaultVaule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetDefaultVaule.IsButtonFoucs = false;
            this.crystalButton_SetDefaultVaule.Location = new System.Drawing.Point(326, 360);
            this.crystalButton_SetDefaultVaule.Name = "crystalButton_SetDefaultVaule";
            this.crystalButton_SetDefaultVaule.Size = new System.Drawing.Size(119, 28);
            this.crystalButton_SetDefaultVaule.TabIndex = 104;
            this.crystalButton_SetDefaultVaule.Text = "恢复寄存器默认值";
            this.crystalButton_SetDefaultVaule.Transparency = 50;
            this.crystalButton_SetDefaultVaule.UseVisualStyleBackColor = false;
            this.crystalButton_SetDefaultVaule.Click += new System.EventHandler(this.crystalButton_SetDefaultVaule_Click);
            // 
            // UC_SCL8081Extend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.crystalButton_SetDefaultVaule);
            this.Controls.Add(this.uC_ChipExtendUshortReg4);
            this.Controls.Add(this.uC_ChipExtendUshortReg3);
            this.Controls.Add(this.uC_ChipExtendUshortReg2);
            this.Controls.Add(this.uC_ChipExtendUshortReg1);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_SCL8081Extend";
            this.Size = new System.Drawing.Size(634, 412);
            this.Load += new System.EventHandler(this.UC_SCL8081Extend_Load);
            this.ResumeLayout(false);
        }
    }
}
