/*
 * Shows and changes the network settings of one sending board: either a manual IP address, subnet
 * mask and gateway, or automatic mode. On Load the form reads the DHCP register and the address
 * block from the device, using ServerProxy, SelectPortName and SenderIndex. Those properties, and
 * UpdateLanguage (which supplies the combo box texts and messages), need to be set before the form
 * loads. The OK handler checks the three addresses in manual mode and writes them as one 12-byte
 * block, then writes the DHCP register. The restore handler writes a fixed block after the user
 * confirms. Throughout, combo box index 0 means manual and index 1 means automatic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
using Nova.Windows.Forms;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_IpSetting : Form
    {
        /// <summary>
        /// TCP Client Proxy
        /// </summary>
        public ILCTServerBaseProxy ServerProxy { get; set; }

        /// <summary>
        /// 端口配置中的串口号
        /// </summary>
        public string SelectPortName
        {
            // Port name passed to every device read and write, together with ServerProxy and
            // SenderIndex.
            get;
            set;
        }

        /// <summary>
        /// 发送板序号
        /// </summary>
        public int SenderIndex
        {
            // Chooses which sending board SendData, ReceiveIpAddress and ReadDhcpEnable address;
            // the port and scan board indexes are always 0.
            get;
            set;
        }

         //存储读取多语言资源文件的哈希表
        private Hashtable _hsLangTable = null;

        // IP设置提示
        String setIpError = string.Empty;
        // 子网掩码设置提示
        String setMaskError = string.Empty;
        // 网关设置提示
        String setGateError = string.Empty;
        // IP设置失败信息
        String SetIPFailed = string.Empty;
        // IP设置成功信息
        String SetIPSuccess = string.Empty;

        /// <summary>
        /// Confirmation prompt and result messages for the restore button; they stay empty until
        /// UpdateLanguage fills them.
        /// </summary>
        String IsRestore = string.Empty;
        String RestoreFailed = string.Empty;
        String RestoreSuccess = string.Empty;
        // 手动
        String Manual = string.Empty;
        // 自动
        String Auto = string.Empty;

        /// <summary>
        /// 窗体构造函数
        /// </summary>
        public Frm_IpSetting()
        {
            // The combo box is not filled here; Frm_IpSetting_Load adds its items from the Manual
            // and Auto strings.
            InitializeComponent();
        }

        /// <summary>
        /// 更新界面语言
        /// </summary>
        /// <param name="langFileName">语言包文件全路径名</param>
        public void UpdateLanguage(string langFileName)
        {
            //加载多语言资源文件
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Fills _hsLangTable with this form's entries, looked up by the form name, so the
            // message lookups below can find their keys.
            MultiLanguageUtils.ReadLanguageResource(langFileName, this.Name, out _hsLangTable);

            // Each lookup passes a Chinese text as its third argument, next to the key.
            this.setIpError = CustomTransform.GetLanguageStringDefault("setIpError", _hsLangTable, "IP地址参数设置不正确");
            this.setMaskError = CustomTransform.GetLanguageStringDefault("setMaskError", _hsLangTable, "子网掩码参数设置不正确");
            this.setGateError = CustomTransform.GetLanguageStringDefault("setGateError", _hsLangTable, "网关参数设置不正确");
            this.SetIPFailed = CustomTransform.GetLanguageStringDefault("SetIPFailed", _hsLangTable, "IP设置失败");
            this.SetIPSuccess = CustomTransform.GetLanguageStringDefault("SetIPSuccess", _hsLangTable, "IP设置成功");

            this.IsRestore = CustomTransform.GetLanguageStringDefault("IsRestore", _hsLangTable, "是否恢复网络参数?");
            this.RestoreFailed = CustomTransform.GetLanguageStringDefault("RestoreFailed", _hsLangTable, "恢复失败");
            this.RestoreSuccess = CustomTransform.GetLanguageStringDefault("RestoreSuccess", _hsLangTable, "恢复成功");
            // Manual and Auto become combo box items 0 and 1 in Load, so the index checks
            // elsewhere depend on this order.
            this.Manual = CustomTransform.GetLanguageStringDefault("Manual", _hsLangTable, "手动");
            this.Auto = CustomTransform.GetLanguageStringDefault("Auto", _hsLangTable, "自动");
        }
        /// <summary>
        /// 获取IP地址
        /// </summary>
        /// <param name="ipBytes">出参，IP地址数组，如["192","168","0","10"]</param>
        /// <returns></returns>
        private Boolean GetIPData(out Byte[] ipBytes)
        {
            // If the text does not split into exactly four parts, the array stays all zero, and
            // the first-byte check below then returns false.
            ipBytes = new Byte[4];

            String[] ipStrs = this.ipAddressTextBox_ip.Text.Split('.');
            if (4 == ipStrs.Length)
            {
                // Convert.ToByte throws on a part that is not a whole number from 0 to 255.
                ipBytes[0] = Convert.ToByte(ipStrs[0]);
                ipBytes[1] = Convert.ToByte(ipStrs[1]);
                ipBytes[2] = Convert.ToByte(ipStrs[2]);
                ipBytes[3] = Convert.ToByte(ipStrs[3]);
            }

            if (ipBytes[0] < 0x01 || ipBytes[0] > 0xDF || ipBytes[0] == 0x7F)
            {
                return false;
            }

            int zeroCount = 0;
            int oneCount = 0;
            for (int i = 0; i < ipBytes.Count(); i++)
            {
                if (ipBytes[i] == 0x00)
                {
                    zeroCount++;
                }
                else if (ipBytes[i] == 0xFF)
                {
                    oneCount++;
                }
            }

            // Exactly three is tested. Four zeros or four 255s cannot get here, because the
            // first-byte range above excludes 0 and 255.
            if (zeroCount == 3 || oneCount == 3)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取子网掩码地址
        /// </summary>
        /// <param name="maskBytes">出参，子网掩码数组，如["255","255","255","0"]</param>
        /// <returns></returns>
        private Boolean GetMaskData(out Byte[] maskBytes)
        {
            // A text that does not split into four parts leaves the mask all zero before it is
            // checked.
            maskBytes = new Byte[4];

            String[] maskStrs = this.ipAddressTextBox_mask.Text.Split('.');
            if (4 == maskStrs.Length)
            {
                maskBytes[0] = Convert.ToByte(maskStrs[0]);
                maskBytes[1] = Convert.ToByte(maskStrs[1]);
                maskBytes[2] = Convert.ToByte(maskStrs[2]);
                maskBytes[3] = Convert.ToByte(maskStrs[3]);
            }

            if ( !checkMask(maskBytes) )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取默认网关地址段
        /// </summary>
        /// <param name="ipBytes">IP地址数组</param>
        /// <param name="gateBytes">出参，网关地址数组，如["192","168","0","1"]</param>
        /// <returns></returns>
        private Boolean GetGateData(Byte[] ipBytes, out Byte[] gateBytes)
        {
            // A text that does not split into four parts leaves the gateway all zero, which can
            // never match the IP's first byte, since that byte is at least 1.
            gateBytes = new Byte[4];

            String[] ipStrs = this.ipAddressTextBox_gate.Text.Split('.');
            if (4 == ipStrs.Length)
            {
                gateBytes[0] = Convert.ToByte(ipStrs[0]);
                gateBytes[1] = Convert.ToByte(ipStrs[1]);
                gateBytes[2] = Convert.ToByte(ipStrs[2]);
                gateBytes[3] = Convert.ToByte(ipStrs[3]);
            }

            if ( (gateBytes[0] != ipBytes[0])
                || (gateBytes[1] != ipBytes[1])
                || (gateBytes[2] != ipBytes[2]) )
            {
                return false;
            }
            return true;
        }




        /// <summary>
        /// "确认"按钮响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_ok_Click(object sender, EventArgs e)
        {
            // Without a selection, the handler only logs and returns, with no message to the user.
            if (this.comboBox_mode.SelectedIndex < 0)
            {
                SystemLogCtrl.Info("网络未选择模式");
                return;
            }

            Boolean res = true;
            Byte[] confirmData;
            // 0xA8 is the same value that ReadDhcpEnable treats as enabled, so index 1 writes that
            // value and index 0 writes 0.
            if (this.comboBox_mode.SelectedIndex == 1)
            {
                confirmData = new Byte[1] { 0xA8 };
            }
            else
            {
                confirmData = new Byte[1] { 0x00 };
            }

            // Automatic mode skips the address checks and the address write; res keeps its initial
            // true, so only the DHCP register is written.
            if (this.comboBox_mode.SelectedIndex == 0)
            {
                // The checks run in order IP, mask, gateway, and the first failure shows its
                // message and returns before anything is sent.
                Byte[] ipBytes;
                res = GetIPData(out ipBytes);
                if (!res)
                {
                    CustomMessageBox.ShowCustomMessageBox(this, this.setIpError);// "IP地址参数设置不正确"
                    return;
                }
                Byte[] maskBytes;
                res = GetMaskData(out maskBytes);
                if (!res)
                {
                    CustomMessageBox.ShowCustomMessageBox(this, this.setMaskError);// "子网掩码参数设置不正确"
                    return;
                }
                Byte[] gateBytes;
                res = GetGateData(ipBytes, out gateBytes);
                if (!res)
                {
                    CustomMessageBox.ShowCustomMessageBox(this, this.setGateError);// "网关参数设置不正确"
                    return;
                }

                // The block is laid out as IP in bytes 0-3, mask in bytes 4-7 and gateway in bytes
                // 8-11, the same layout Load reads back.
                Byte[] ipMask_Gate = new Byte[12];
                ipBytes.CopyTo(ipMask_Gate, 0);
                maskBytes.CopyTo(ipMask_Gate, 4);
                gateBytes.CopyTo(ipMask_Gate, 8);

                res = SendData(ipMask_Gate, (int)TGProtocol.AddressMapping.SenderIPAddr);
            }
            // The DHCP register is written only after a successful address write. A failed address
            // write therefore leaves the register untouched and reports failure.
            if (res)
            {
                res = SendData(confirmData, (int)TGProtocol.AddressMapping.SenderDhcpAddr);
            }
            if (res)
            {
                CustomMessageBox.ShowCustomMessageBox(this, this.SetIPSuccess);// "IP设置成功"
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(this, this.SetIPFailed);// "IP设置失败"
            }
        }

        /// <summary>
        /// "恢复默认"按钮响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            //IP设置成默认值
            IPAddress defaultIP = new IPAddress(new Byte[] { 192, 168, 0, 10 });
            // The text boxes are reset before the confirmation prompt, so they keep these values
            // even when the user cancels and nothing is sent.
            this.ipAddressTextBox_ip.Value = defaultIP;
            IPAddress defaultMask = new IPAddress(new Byte[] { 255, 255, 255, 0 });
            this.ipAddressTextBox_mask.Value = defaultMask;
            IPAddress defaultGate = new IPAddress(new Byte[] { 192, 168, 0, 1 });
            this.ipAddressTextBox_gate.Value = defaultGate;

            Boolean res;
            // The prompt is owned by ParentForm, while the result messages below are owned by this
            // form.
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, IsRestore, "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Same 12-byte IP, mask and gateway layout as the block built in the OK handler.
                Byte[] data = new Byte[] { 0xC0, 0xA8, 0x00, 0x0A, 0xFF, 0xFF, 0xFF, 0x00, 0xC0, 0xA8, 0x00, 0x01 };
                res = SendData(data, (int)TGProtocol.AddressMapping.SenderIPAddr);
                if (res)
                {
                    // Restoring always writes 0 to the DHCP register, the value ReadDhcpEnable
                    // reads as not enabled.
                    res = SendData(new Byte[] { 0x00 }, (int)TGProtocol.AddressMapping.SenderDhcpAddr);
                }

                if (res)
                {
                    CustomMessageBox.ShowCustomMessageBox(this, RestoreSuccess);
                }
                else
                {
                    CustomMessageBox.ShowCustomMessageBox(this, RestoreFailed);
                }
            }
        }

        #region 加载
        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_IpSetting_Load(object sender, EventArgs e)
        {
            // 初始化combobox对象
            this.comboBox_mode.Items.Clear();
            // Item order fixes the meaning of the indexes: 0 for the Manual text and 1 for the
            // Auto text.
            this.comboBox_mode.Items.Add(this.Manual);
            this.comboBox_mode.Items.Add(this.Auto);

            // 设置网络默认的对象选项
            if (this.comboBox_mode.Items.Count > 0)
            {
                // A failed read of the DHCP register returns false, so the form then starts in
                // manual mode.
                bool dhcp = this.ReadDhcpEnable();
                if (dhcp == true)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, which enables or disables
                    // the address inputs for the chosen mode.
                    this.comboBox_mode.SelectedIndex = 1;
                }
                else
                {
                    this.comboBox_mode.SelectedIndex = 0;
                }
            }

            // 读取发送卡IP参数
            byte[] ip;
            // If the read fails or returns the wrong length, the text boxes keep their designer
            // values.
            if (this.ReceiveIpAddress(out ip) == true)
            {
                byte[] ipData = new byte[4];
                // Slices the block in the same 0-3, 4-7, 8-11 order that the OK handler writes.
                Array.Copy(ip, 0, ipData, 0, 4);
                byte[] ipMask = new byte[4];
                Array.Copy(ip, 4, ipMask, 0, 4);
                byte[] gateWay = new byte[4];
                Array.Copy(ip, 8, gateWay, 0, 4);

                IPAddress ipAddr = new IPAddress(ipData);
                this.ipAddressTextBox_ip.Value = ipAddr;
                IPAddress ipMaskAddr = new IPAddress(ipMask);
                this.ipAddressTextBox_mask.Value = ipMaskAddr;
                IPAddress gateAddr = new IPAddress(gateWay);
                this.ipAddressTextBox_gate.Value = gateAddr;
            }
        }
        #endregion

        #region 选择模式
        /// <summary>
        /// Keeps the inputs in step with the mode; this runs both on user selection and when Load
        /// sets the index.
        /// </summary>
        private void comboBox_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Everything is enabled first, so that switching back to manual undoes an earlier
            // disable.
            this.ipAddressTextBox_ip.Enabled = this.ipAddressTextBox_mask.Enabled = this.ipAddressTextBox_gate.Enabled = this.crystalButton_default.Enabled = this.crystalButton_ok.Enabled = true;
            if (this.comboBox_mode.SelectedIndex != 0)
            {
                // Any index other than 0, including -1, disables the address boxes and the restore
                // button. OK stays enabled so that automatic mode can still be applied.
                this.ipAddressTextBox_ip.Enabled = this.ipAddressTextBox_mask.Enabled = this.ipAddressTextBox_gate.Enabled = this.crystalButton_default.Enabled =  false;
            }
        }
        #endregion

        #region 发送IP地址mask gate地址
        /// <summary>
        /// Writes data to register addr on the selected sending board and returns the success flag
        /// from CommonSendCommand.
        /// </summary>
        private Boolean SendData(Byte[] data, int addr)
        {
            return CommonMarsTransportOperate.CommonSendCommand(
                this.ServerProxy,
                this.SelectPortName,
                DeviceTypes.SCREEN,
                new ScanBoardPosition() { SenderIndex = this.SenderIndex, PortIndex = 0, ScanBdIndex = 0 },
                addr,
                "IPData",
                data);
        }
        #endregion

        #region 读取IP地址
        /// <summary>
        /// Reads SenderIPAddrOccupancy bytes from the IP register and succeeds only when exactly
        /// that many bytes come back.
        /// </summary>
        private Boolean ReceiveIpAddress(out Byte[] data)
        {
            //读取数据
            data = CommonMarsTransportOperate.CommonReceiveCommand(
                this.ServerProxy,
                this.SelectPortName,
                DeviceTypes.SCREEN,
                new ScanBoardPosition() { SenderIndex = this.SenderIndex, PortIndex = 0, ScanBdIndex = 0 },
                (int)TGProtocol.AddressMapping.SenderIPAddr,
                "IPData",
                TGProtocol.AddressMapping.SenderIPAddrOccupancy);
            // A null result or a short reply both count as failure, so callers never index into a
            // partial block.
            if (data == null || data.Length != TGProtocol.AddressMapping.SenderIPAddrOccupancy)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 读DHCP使能寄存器
        /// <summary>
        /// 读DHCP使能
        /// </summary>
        /// <returns></returns>
        private Boolean ReadDhcpEnable()
        {
            //读取数据
            byte[] data = CommonMarsTransportOperate.CommonReceiveCommand(
                this.ServerProxy,
                this.SelectPortName,
                DeviceTypes.SCREEN,
                new ScanBoardPosition() { SenderIndex = this.SenderIndex, PortIndex = 0, ScanBdIndex = 0 },
                (int)TGProtocol.AddressMapping.SenderDhcpAddr,
                "Locate",
                1);
            // An empty or null reply is logged and treated as not enabled.
            if (data == null || data.Length == 0)
            {
                SystemLogCtrl.Error("回读DHCP使能失败");
                return false;
            }

            // Only 0xA8 counts as enabled; every other byte value returns false.
            if (data[0] == 0xA8)
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 检验子网掩码格式
        /// </summary>
        private bool checkMask(byte[] maskData)
        {
            // vZero turns true at the first zero bit seen, and after that every later byte must be
            // 0.
            bool vZero = false;
            for (int j = 0; j < maskData.Count(); j++)
            {
                if (vZero)
                {
                    if (maskData[j] != 0) return false;
                }
                else
                {
                    // CheckZero scans this byte bit by bit and can set vZero for the following
                    // bytes.
                    if (!CheckZero(maskData, j, ref vZero)) return false;
                }
            }// end for...
            return true;
        }

        /// <summary>
        ///  校验特定位是否全
        /// </summary>
        /// <param name="maskData"></param>
        /// <param name="j"></param>
        /// <param name="vZero"></param>
        /// <returns></returns>
        private bool CheckZero(byte[] maskData, int j, ref bool vZero)
        {
            // Walks the bits from high to low. For example, 0xFE (11111110) passes and sets vZero,
            // while 0xFD (11111101) fails because a one bit follows a zero bit.
            for (int i = 7; i >= 0; i--)
            {
                if (((maskData[j] >> i) & 1) == 0)
                {
                    vZero = true;
                }
                else if (vZero)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
