/*
 * A WinForms base control for decode-chip settings pages, plus the small types that feed them. It
 * holds the language tables, scan board properties, serial port name and server proxy that derived
 * pages set before sending. SendDecode2_0ParamData builds one RAM table from a parameter object
 * and writes it to five RAM regions. It then writes a 4-byte block of two switch base addresses to
 * two parameter registers. Every write goes through SendData to ServerProxy, and
 * CompleteRequestSendData reports the result on the UI thread. CommonFunc builds the selectable
 * chip list from a language resource file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Nova.Control;
using Nova.Drawing;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;

using Nova.Equipment.Protocol.TGProtocol;
using static SyveTra.GigabitSystem.ChipMaker.StoredDecodeLogic;
using Point = System.Drawing.Point;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    public class UC_DecodeMode_Base : UserControl
    {
        /// <summary>
        /// Added to Frequency21ParamAddr and AutobyteFrequency21Addr to get the two registers that
        /// receive the switch base addresses.
        /// </summary>
        protected int Decode2_0BaseAddrOffset = 0xD4;

        /// <summary>
        /// CompleteRequestSendData shows a success box only for requests whose tag equals this
        /// value; failures are shown whatever the tag.
        /// </summary>
        protected string _strDecodeParamTag = "DecodeChipParam";

        #region 变量

        private string _languageFileName = string.Empty;

        private string _proxyLangName = string.Empty;

        protected Hashtable _hsTable;
        protected Hashtable _hsProtocalTable;    // 通讯流程提示信息语言字典表
        private FontAdjuster _fontAdjuster = new FontAdjuster();
        #endregion

        #region 属性
        // 芯片解码模式
        public DecodeType DecodeType { get; set; }

        public Hashtable LanguageTable { get; set; }

        public string LanguageFileName
        {
            get { return _languageFileName; }
            set { _languageFileName = value; }
        }

        public string ProxyLangName
        {
            get { return _proxyLangName; }
            set { _proxyLangName = value; }
        }
        
        public FontAdjuster FontAdjuster
        {
            get { return _fontAdjuster; }
            set { _fontAdjuster = value; }
        }

        private Common.ScanBoardProperty _scanBdProp;

        public virtual Common.ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        /// <summary>
        /// 串口名称
        /// </summary>
        private string _selectedPortName;

        /// <summary>
        /// 串口名称
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        /// <summary>
        /// 服务器代理
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// 服务器代理
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }
        #endregion
        public UC_DecodeMode_Base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 保存
        /// </summary>
        public virtual void SaveDecodeParam()
        {
        }

        //发送所有相关配置到解码控制寄存器
        public void SendDecode2_0ParamData(DecodeChipParamBase decodeChipParam)
        {
            if (decodeChipParam is null) return;

            // The table is built once and the same bytes are written to all five RAM regions
            // below. ScanBdProp and ServerProxy must already be set, or these calls throw.
            byte[] sendData = decodeChipParam.GetDecodeRamTable(ScanBdProp);

            SendData(sendData, AddressMapping.NormalDecodeRAMAddr);
            SendData(sendData, AddressMapping.PowerOnDecodeRAMAddr);
            SendData(sendData, AddressMapping.SpotCheckDecodeRAMAddr);
            SendData(sendData, AddressMapping.RBPointDecodeRAMAddr);
            SendData(sendData, AddressMapping.Frequency21RAM10Addr);

            uint ScanSwitchBaseAddr = ScanBdProp.DecodeParamCBB.ScanSwitchBaseAddr;
            uint firstScanSwitchBaseAddr = ScanBdProp.DecodeParamCBB.FirstScanSwitchBaseAddr;

            // Each base address is packed low byte first and only its low 16 bits are kept. For
            // example, 0x1234 and 0x0056 give {0x34, 0x12, 0x56, 0x00}.
            byte[] addrArr = new byte[4];
            addrArr[0] = (byte)ScanSwitchBaseAddr;
            addrArr[1] = (byte)(ScanSwitchBaseAddr >> 8);
            addrArr[2] = (byte)firstScanSwitchBaseAddr;
            addrArr[3] = (byte)(firstScanSwitchBaseAddr >> 8);

            // Both registers get the identical 4-byte block. These calls pass no tag, so they
            // raise a message box only on failure.
            SendData(addrArr, AddressMapping.Frequency21ParamAddr + (uint)Decode2_0BaseAddrOffset);   // 扫描切换基地址
            SendData(addrArr, AddressMapping.AutobyteFrequency21Addr + (uint)Decode2_0BaseAddrOffset);   // 首行切换基地址
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        public void SendData(byte[] data, uint address, string tag = "")
        {
            // 构建消息包
            PackageRequestWriteData packageRequestWriteData = new PackageRequestWriteData(
                    SelectedPortName,                             // 端口名称
                    0xFE,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,       // 对发送端的广播地址
                    0x01,
                    SystemAddress.PORT_BROADCAST_ADDRESS,         // 对端口的广播地址
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,   // 对扫描板的广播地址
                    (ushort)(address >> 16),
                    (ushort)address,
                    0x00,                                         // 寄存器页
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,  // 命令超时时间                  
                    tag,                                          // 对该条命令的描述>                 
                    false,                                        // 是否比较                         
                    data,                                         // 寄存器数值                       
                    data.Length,                                  // 寄存器数值长度                     
                    null,
                    new CompletePackageRequestEventHandler(CompleteRequestSendData));                 // 回调函数
            
            // 发送消息
            this.ServerProxy.SendRequestWriteData(packageRequestWriteData);
            return;
        }

        /// <summary>
        /// 验证控件取值范围
        /// </summary>
        /// <param name="ctrl">数值所在控件</param>
        /// <param name="realValue">要验证的数值</param>
        public void SetValidateControl(NumericUpDown ctrl, int realValue)
        {
            NumericUpDown numudctrl = ctrl;
            if (ctrl == null)
                return;
            int iMin = (int)numudctrl.Minimum;
            int iMax = (int)numudctrl.Maximum;
            if (realValue < iMin)
                numudctrl.Value = iMin;
            else if (realValue > iMax)
                numudctrl.Value = iMax;
            else
                numudctrl.Value = realValue;

            // Text is refreshed so the visible text matches the clamped Value.
            numudctrl.Text = numudctrl.Value.ToString();
            return;
        }

        #region 通讯消息处理方法
        /// <summary>
        /// Completion callback for every write sent by SendData. Each failed write shows its own
        /// error box, so one failed batch can show several.
        /// </summary>
        public virtual void CompleteRequestSendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The callback can arrive off the UI thread. It re-enters itself through Invoke
            // because the message box and ParentForm must be used on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { CompleteRequestSendData(sender, e); }));
                return;
            }

            string tempStr;
            // Success needs all three checks: a zero ack code, a successful communication result
            // and an ok package result. Anything else counts as a failure.
            if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.RESULT_SUCCESS && e.Request.PackResult == PackageResults.ok)
            {
                if (e.Request.Tag == _strDecodeParamTag)
                {
                    // Uses the localized text when LanguageTable has the key, otherwise falls back
                    // to the built-in string.
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out tempStr))
                        tempStr = "发送成功！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tempStr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }

            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out tempStr))
                    tempStr = "发送失败！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tempStr, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }

            return;
        }

        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Cursor = Cursors.Default;
            this.Name = "UC_DecodeMode_Base";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Pairs a DecodeType value with its localized display text. CommonFunc fills these lists.
    /// </summary>
    public class DecodeChipSource
    {
        public DecodeType DecodeChipType { get; set; }
        public string DecodeChipTypeStr { get; set; }
    }

    /// <summary>
    /// A gray mode and bit depth pair that notifies bindings when either part changes.
    /// </summary>
    public class GrayLightScale : NotificationObject
    {
        public GrayLightScale(GrayModeType grayMode, byte grayBit)
        {
            _grayMode = grayMode;
            _grayBit = grayBit;
        }

        private GrayModeType _grayMode = GrayModeType.Mode2048;

        public GrayModeType GrayMode
        {
            get { return _grayMode; }
            set
            {
                _grayMode = value;
                NotifyPropertyChanged("GrayMode");
            }
        }

        private byte _grayBit = 8;

        public byte GrayBit
        {
            get { return _grayBit; }
            set
            {
                _grayBit = value;
                NotifyPropertyChanged("GrayBit");
            }
        }

        /// <summary>
        /// Two instances are equal when both GrayMode and GrayBit match. A null argument fails the
        /// type test and returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is GrayLightScale))
            {
                return false;
            }

            GrayLightScale compare = (GrayLightScale)obj;
            if (compare.GrayMode == this.GrayMode && compare.GrayBit == this.GrayBit)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Combines the same two fields that Equals compares, so equal instances always hash
            // alike. For example, this keeps dictionary and Distinct lookups consistent.
            return (this.GrayMode.GetHashCode() * 397) ^ this.GrayBit.GetHashCode();
        }
    }

    /// <summary>
    /// Holds a labelled value range and a visibility flag. Unlike GrayLightScale, it raises no
    /// change notifications.
    /// </summary>
    public class LSExtendUI
    {
        public int TotalMaxValue { get; set; }
        public int TotalMinValue { get; set; }
        public string LableStr { get; set; }

        public bool IsVisible { get; set; }
    }

    public class CommonFunc
    {
        /// <summary>
        /// Returns false when no chip type has a language entry. chips is still a new, empty list
        /// in that case, never null.
        /// </summary>
        public static bool GetDecodeChipsFromLanguageResource(string langResFile, string frmName, out List<DecodeChipSource> chips)
        {
            chips = new List<DecodeChipSource>();
            string tempStr = string.Empty;
            Hashtable _languageTable = null;
            MultiLanguageUtils.ReadLanguageResource(langResFile, frmName, out _languageTable);  // 读取语言资源

            // The freshly read table is handed to DecodesInitAction under this key, if an action
            // is set, before the chip names are looked up.
            DecodesInitAction?.Invoke("ProtocolEnum_Interface", _languageTable);

            // Enum.GetValues yields values in ascending order of their underlying numbers, which
            // fixes the order of the resulting list.
            foreach (DecodeType item in Enum.GetValues(typeof(DecodeType)))
            {
                // A type is listed only if the resource has a string for its name and it is none
                // of the three excluded values. The language lookup runs before the exclusions are
                // checked.
                if (CustomTransform.GetLanguageString(item.ToString(), _languageTable, out tempStr) && item != DecodeType.invalid && item != DecodeType.Max_5843_204 && item != DecodeType.Max7315_16_分G)
                {
                    chips.Add(new DecodeChipSource()
                    {
                        DecodeChipType = item,
                        DecodeChipTypeStr = tempStr
                    });
                }
            }

            if (chips.Count <= 0)
            {
                return false;
            }

            return true;
        }
    }
}
