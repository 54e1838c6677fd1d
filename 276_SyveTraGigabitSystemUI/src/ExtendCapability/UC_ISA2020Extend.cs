/*
 * Sets the current gain for 20-series chips from a scroll bar and writes it to the hardware. On
 * load, the control copies ExtendProperty.BrightnessGain into the scroll bar and text box. When
 * the user releases the bar, it sends a one-byte config-register write through the server proxy,
 * addressed to the broadcast sender, port and scan board on the selected port. The completion
 * callback shows a timestamped success or failure text on the UI thread. ServerProxy and
 * SelectedPortName must be set before the user scrolls.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 20系列芯片特有功能.
    /// </summary>
    public partial class UC_ISA2020Extend : UserControl
    {
        ScanBoardProperty _scanBdProp;
        /// <summary>
        /// 获取或设置扫描板模型属性.
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// 获取或设置消息代理.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        private string _selectedPortName;
        /// <summary>
        /// 当前选择的端口名称.
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        private int _brightnessGain;
        /// <summary>
        /// 预先设置的电流增益
        /// </summary>
        public int BrightnessGain
        {
            get { return _brightnessGain; }
            set { _brightnessGain = value; }
        }

        private Chip2020ExtendProperty _extendProperty = new Chip2020ExtendProperty();
        /// <summary>
        /// 电流增益
        /// </summary>
        public Chip2020ExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }

        /// <summary>
        /// 电流增益
        /// </summary>
        public void GetExtendProperty()
        {
            // Reads the bar's current position, which may not have been sent yet. The designer
            // sets Maximum 31 and LargeChange 1, so the user can reach 0 to 31.
            ExtendProperty.BrightnessGain = hScrollBar_RWhiteBalance.Value;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_ISA2020Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 滚动条 换值事件.
        /// </summary>
        private void hScrollBar_RWhiteBalance_Scroll(object sender, ScrollEventArgs e)
        {
            // Acts only on EndScroll, so a drag sends one write rather than one per step.
            if (null != e && e.Type == ScrollEventType.EndScroll)
            {
                textBox_RedWhiteBalance.Text = hScrollBar_RWhiteBalance.Value.ToString();

                // A value from 0 to 31 fits in one byte. For example, 17 becomes the register
                // array {17}.
                byte[] configRegister = { (byte)hScrollBar_RWhiteBalance.Value };
                // Only this field is updated here; ExtendProperty changes only when
                // GetExtendProperty is called.
                _brightnessGain = hScrollBar_RWhiteBalance.Value;
                // The "SetConfigRegister" tag is what the callback checks before it reports
                // success.
                PackageRequestWriteData request = TGProtocolParser.SetConfigRegisterFor2020(SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetConfigRegister", false, configRegister, null, CompleteRequestSendExtendData);
                // If ServerProxy was never assigned, this throws a NullReferenceException.
                _serverProxy.SendRequestWriteData(request);
            }
        }

        /// <summary>
        /// 完成请求回复事件.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // The reply may arrive on a worker thread. In that case, the else branch uses Invoke
            // to re-run this method on the UI thread before any label is touched.
            if (this.InvokeRequired == false)
            {
                string resultString = string.Empty;
                //发送成功
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                    // A successful reply with any other tag leaves the label unchanged.
                    if (e.Request.Tag == "SetConfigRegister")
                    {
                        // Uses the localized text when the key exists in the language table,
                        // otherwise falls back to the literal below.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", Form_LEDScreenConfig.HsLangTable, out resultString))
                        {
                            resultString = "发送成功！";
                        }
                        // The timestamp and message are joined with no separator.
                        label_Result.Text = System.DateTime.Now.ToString() + resultString;
                        return;
                    }

                }
                else
                {
                    // 发送失败
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", Form_LEDScreenConfig.HsLangTable, out resultString))
                    {
                        resultString = "发送失败！";
                    }
                    label_Result.Text = System.DateTime.Now.ToString() + resultString;
                }
            }
            else
            {
                CompletePackageRequestEventHandler callback = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                // Invoke blocks the calling thread until the UI thread has handled the reply.
                this.Invoke(callback, new object[] { sender, e });
            }
        }

        /// <summary>
        /// UserControl 加载事件.
        /// </summary>
        private void UC_ISA2020Extend_Load(object sender, EventArgs e)
        {
            // A BrightnessGain outside the bar's range, 0 to 31, makes this assignment throw an
            // ArgumentOutOfRangeException.
            hScrollBar_RWhiteBalance.Value = ExtendProperty.BrightnessGain;
            textBox_RedWhiteBalance.Text = ExtendProperty.BrightnessGain.ToString();
        }
    }
}
