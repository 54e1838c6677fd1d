using System;
using System.Collections;
using System.Windows.Forms;
using Nova.Control.Button;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 驱动芯片扩展寄存器设置界面的基类：各芯片插件的扩展界面由此派生，
    /// 提供多语言、发送寄存器数据到硬件以及界面取值的公共方法。
    /// </summary>
    public partial class UC_ChipExtendBase : UserControl
    {
        #region 数据成员
        private static readonly string[] RegNameKeys = { "FirstRegName", "SecondRegName", "ThirdRegName", "FourthRegName", "FifthRegName", "SixthRegName", "SeventhRegName", "EighthRegName", "NinthRegName" };
        private string[] _strRegList = new string[] { "第一组寄存器", "第二组寄存器", "第三组寄存器", "第四组寄存器", "第五组寄存器", "第六组寄存器", "第七组寄存器", "第八组寄存器", "第九组寄存器" };
        #endregion

        #region 属性
        /// <summary>
        /// 多语言
        /// </summary>
        public Hashtable LanguageTable { get; set; }

        /// <summary>
        /// 当前的语言文件
        /// </summary>
        public string LanguageFileName { get; set; } = string.Empty;

        /// <summary>
        /// 语言文件的名字(String.Format)
        /// </summary>
        public string ProxyLangName { get; set; } = string.Empty;

        /// <summary>
        /// 与服务通讯的代理
        /// </summary>
        public ILCTServerBaseProxy ServerProxy { get; set; }

        /// <summary>
        /// 当前选中的通讯口
        /// </summary>
        public string SelectedPortName { get; set; }

        /// <summary>
        /// 发送卡参数（场频），由宿主界面给出
        /// </summary>
        public SenderProperty SenderProperty { get; set; }

        /// <summary>
        /// 是否已配置芯片自动调整刷新率参数：为true时扩展界面不再把当前场频的参数写入刷新率表
        /// </summary>
        public bool IsConfigAutoAdjustRefreshRateParam { get; set; }

        /// <summary>
        /// 当前界面所对应的驱动芯片
        /// </summary>
        public ChipType ChipType { get; set; }

        /// <summary>
        /// 配置驱动芯片的参数
        /// </summary>
        public virtual ScanBoardProperty ScanBdProp { get; set; }

        /// <summary>
        /// 驱动芯片的扩展参数
        /// </summary>
        public virtual ChipBaseExtendPropey ChipExtendProperty
        {
            get { return ScanBdProp == null ? null : ScanBdProp.ChipPropey; }
            set
            {
                if (ScanBdProp != null)
                {
                    ScanBdProp.ChipPropey = value;
                }
            }
        }

        /// <summary>
        /// 器件库版本 (0 unless a page sets or overrides it; the AXS6018 and YY6018 pages set it)
        /// </summary>
        public virtual byte ChipLibVersion { get; set; }

        /// <summary>
        /// 寄存器组的显示名称（第一组、第二组...），随语言更新
        /// </summary>
        public string[] StrRegList
        {
            get { return _strRegList; }
        }
        #endregion

        #region 构造函数
        public UC_ChipExtendBase()
        {
            Name = "UC_ChipExtendBase";
        }
        #endregion

        #region 虚方法
        /// <summary>
        /// 保存界面上设置的参数
        /// </summary>
        public virtual void SaveDataParam()
        {
        }

        /// <summary>
        /// 用参数刷新界面
        /// </summary>
        public virtual void UpdateDataParam()
        {
        }

        /// <summary>
        /// 界面加载后挂接按键处理
        /// </summary>
        public virtual void LoadKeyPress()
        {
        }

        /// <summary>
        /// 读取语言文件，更新多语言表和寄存器组名称
        /// </summary>
        public virtual void UpdateLanguage()
        {
            try
            {
                if (!string.IsNullOrEmpty(LanguageFileName))
                {
                    string langFile = string.IsNullOrEmpty(ProxyLangName) ? LanguageFileName : string.Format(ProxyLangName, LanguageFileName);
                    Hashtable table;
                    if (MultiLanguageUtils.ReadLanguageResource(langFile, "Form_LEDScreenConfig_String", out table) && table != null)
                    {
                        LanguageTable = table;
                    }
                }
                for (int i = 0; i < _strRegList.Length; i++)
                {
                    _strRegList[i] = GetLangControlText(LanguageTable, RegNameKeys[i], _strRegList[i]);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("Error:UpdateLanguage:{0}", ex));
            }
        }

        /// <summary>
        /// 发送寄存器数据的应答处理，派生类按请求的Tag提示结果
        /// </summary>
        protected virtual void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, e.Request.Tag);
        }

        /// <summary>
        /// 应答结果（已拆分为包结果、通讯结果、应答码和Tag）
        /// </summary>
        protected virtual void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag)
        {
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 向当前通讯口下的所有接收卡广播写寄存器数据，应答交给CompleteRequestDealing
        /// </summary>
        /// <param name="address">寄存器地址（高16位为组地址）</param>
        /// <param name="data">寄存器数据</param>
        /// <param name="tag">请求标识（不给时无标识）</param>
        public bool SendRegDataToHW(uint address, byte[] data, string tag = null)
        {
            if (ServerProxy == null || data == null)
            {
                return false;
            }
            PackageRequestWriteData request = new PackageRequestWriteData(
                SelectedPortName,
                254,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                1,                                    // 客户端数据通道
                SystemAddress.PORT_BROADCAST_ADDRESS,       // 向所有的端口发送
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,  // 向所有扫描板发送
                (ushort)(address >> 16),                    // 寄存器组地址高16位
                (ushort)address,
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                tag,
                false,
                data,
                data.Length,
                null,
                CompleteRequestDealing);
            return ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 同步下发：向当前通讯口下的所有接收卡广播写寄存器数据，等待应答（最多5000毫秒）；
        /// 应答码为0且通讯、打包结果都成功时返回true（同CFD955B等页面的同步下发）
        /// </summary>
        protected bool SendSynchronizeCmdToScaner(uint address, byte[] data)
        {
            if (ServerProxy == null || data == null)
            {
                return false;
            }
            bool isSuccess = false;
            System.Threading.AutoResetEvent auto = new System.Threading.AutoResetEvent(false);
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
               254, SystemAddress.SENDER_BROADCAST_ADDRESS, 1,
               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, (ushort)(address >> 16), (ushort)address, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               null, false, data, data.Length, null,
               (object sender, CompletePackageRequestEventArgs e) =>
               {
                   isSuccess = e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Ok && e.Request.PackResult == PackageResults.ok;
                   // The wait handle is closed on every return, so a reply after the timeout finds it closed.
                   try
                   {
                       auto.Set();
                   }
                   catch (ObjectDisposedException)
                   {
                   }
               });
            if (!ServerProxy.SendRequestWriteData(request))
            {
                auto.Close();
                return false;
            }
            if (!auto.WaitOne(5000))
            {
                auto.Close();
                return false;
            }
            auto.Close();
            return isSuccess;
        }

        /// <summary>
        /// 取多语言表中控件的文字，表或键不存在时返回默认文字
        /// </summary>
        public string GetLangControlText(Hashtable hasTable, string controlName, string defaultText)
        {
            if (hasTable != null && hasTable.Contains(controlName.ToLower()))
            {
                return (string)hasTable[controlName.ToLower()];
            }
            return defaultText;
        }

        /// <summary>
        /// 设置NumericUpDown的值，超出范围时取边界值
        /// </summary>
        public void SetNumericUpDownControlValue(Control ctrl, int realValue)
        {
            if (!(ctrl is NumericUpDown))
            {
                return;
            }
            NumericUpDown numericUpDown = (NumericUpDown)ctrl;
            int minimumValue = (int)numericUpDown.Minimum;
            int maximumValue = (int)numericUpDown.Maximum;
            if (realValue < minimumValue)
            {
                numericUpDown.Value = minimumValue;
            }
            else if (realValue > maximumValue)
            {
                numericUpDown.Value = maximumValue;
            }
            else
            {
                numericUpDown.Value = realValue;
            }
            numericUpDown.Text = numericUpDown.Value.ToString();
        }

        /// <summary>
        /// 设置NumericUpDown的小数值(倍率、比例、补偿系数)，超出范围时取边界值
        /// </summary>
        public void SetNumericUpDownControlValue(Control ctrl, decimal realValue)
        {
            NumericUpDown numericUpDown = ctrl as NumericUpDown;
            if (numericUpDown == null)
            {
                return;
            }
            numericUpDown.Value = Math.Min(Math.Max(realValue, numericUpDown.Minimum), numericUpDown.Maximum);
            numericUpDown.Text = numericUpDown.Value.ToString();
        }

        /// <summary>
        /// 设置ComboBox的选中项，非ComboBox、空列表或越界的索引不做处理
        /// </summary>
        public void SetComBoxControlValue(Control ctrl, int selectedIndex)
        {
            ComboBox comboBox = ctrl as ComboBox;
            if (comboBox == null || comboBox.Items.Count == 0)
            {
                return;
            }
            if (selectedIndex >= 0 && selectedIndex <= comboBox.Items.Count - 1)
            {
                comboBox.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// 设置控件的值（NumericUpDown），超出范围时取边界值
        /// </summary>
        public void SetControlValue(Control ctrl, int realValue)
        {
            SetNumericUpDownControlValue(ctrl, realValue);
        }

        /// <summary>
        /// 同组的Gamma按钮中只让选中的一个显示为按下
        /// </summary>
        public void AllowSenderSingleRidge(PopButton popButton)
        {
            if (popButton == null)
            {
                return;
            }
            if (popButton.Parent != null)
            {
                foreach (Control ctrl in popButton.Parent.Controls)
                {
                    PopButton other = ctrl as PopButton;
                    if (other != null)
                    {
                        other.ButtonBorderStyle = ButtonBorderStyleType.Raise;
                    }
                }
            }
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Groove;
        }
        #endregion
    }
}
