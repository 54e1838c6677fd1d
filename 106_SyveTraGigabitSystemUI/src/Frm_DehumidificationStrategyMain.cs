/*
 * Lets the user view and edit five box dehumidification strategies and write them, with an
 * execution mode and on/off switch, to a sending card through the proxy and port given to the
 * constructor. On load, GetDehumidStrategys reads the 16-byte control register and the five stored
 * strategies, or falls back to defaults when the read fails. SetMainData then pushes that list
 * into the five UC_DehumidificationStrategShow rows. The list, the radio buttons and the two-byte
 * SendStrategyControlByte01Bit array are the shared state. On confirm, crystalButton_ok_Click
 * copies the rows back with UpdateStrategyList, builds the register with GetDataControl and sends
 * it. The toggle checkbox is custom-drawn as a rounded switch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI.src.entity;
using SyveTra.GigabitSystem.UI.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.src.service;
using System.Collections;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_DehumidificationStrategyMain : Form
    {
        #region 自定义属性
        /// <summary>
        /// 串口连接属性
        /// </summary>
        public string SelectedPortName { get; set; }

        /// <summary>
        /// 网络连接属性
        /// </summary>
        public ILCTServerBaseProxy ServerProxy { get; set; }


        /// <summary>
        /// Language file name kept from UpdateLanguage so Load can pass it to the five strategy
        /// rows and the Frm_DehumidStart dialog.
        /// </summary>
        private string LanFileName = "";

         /// <summary>
         /// Proxy language name kept for the same purpose as LanFileName.
         /// </summary>
         private string ProxyLangName = "";

        /// <summary>
        /// 更新语言包
        /// </summary>
        /// <param name="langFileName"></param>
        /// <param name="proxyLangName"></param>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Applies the language file to this form's controls first, then loads this form's
            // string table into _hsLangTable, which every later GetCustomMessage lookup reads. The
            // method always returns true.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);            
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_DehumidificationStrategyMain", out _hsLangTable);

            // Stored after the table is loaded so that child controls created later receive the
            // same language settings.
            this.LanFileName = langFileName;
            this.ProxyLangName = proxyLangName;

            return true;
        }

        /// <summary>
        /// 弹窗除湿启动
        /// </summary>
        private Frm_DehumidStart _dehumidStart = null;
        /// <summary>
        /// 除湿发送的字节
        /// </summary>
        private byte[] SendStrategyControlByte01Bit;
        /// <summary>
        /// 除湿停止使能
        /// </summary>
        private readonly byte[] dehumidStopEnable = new byte[1];
        /// <summary>
        /// LightnessEntity
        /// </summary>
        LightnessEntity _lightnessEntity = new LightnessEntity();
        /// <summary>
        /// LengthOfTimeEntity
        /// </summary>
        LengthOfTimeEntity _lengthOfTimeEntity = new LengthOfTimeEntity();
        /// <summary>
        /// NotWorkedTimeEntity
        /// </summary>
        NotWorkedTimeEntity _notWorkedTimeEntity = new NotWorkedTimeEntity();
        /// <summary>
        /// 除湿策略列表，共5个
        /// </summary>
        List<DehumidStrategy> _dehumidStrategyList = new List<DehumidStrategy>();

        /// <summary>
        /// 除湿策略个数
        /// </summary>
        private const int NumberOfStrategy = 5;
        /// <summary>
        /// 发送数据服务
        /// </summary>
        SendDataToSenderService _sendDataToSenderService = null;
        /// <summary>
        /// 接收数据服务
        /// </summary>
        ReceiveFromSenderService _receiveFromSenderService = null;
        /// <summary>
        /// Values decoded from the control register: indices 0 to 4 hold each strategy's not-worked
        /// time and indices 5 to 9 hold its display flag, where 1 means white screen. This layout
        /// mirrors GetDataControl.
        /// </summary>
        List<int> strategyFromControl = new List<int>();
        /// <summary>
        /// 设备连接尝试次数
        /// </summary>
        private const int _deviceConnectNum = 2;
        /// <summary>
        /// 未工作时长列表
        /// </summary>
        private List<int> _notWorkTimeTextBoxes = null;
        /// <summary>
        /// 显示白屏
        /// </summary>
        private readonly string DISPLAY_WHITE;
        /// <summary>
        /// 显示跟随源
        /// </summary>
        private readonly string DISPLAY_RESOURCE;
        /// <summary>
        /// Language string table filled by UpdateLanguage. It must be loaded before any
        /// GetCustomMessage call, so the constructor calls UpdateLanguage before reading
        /// DISPLAY_WHITE and DISPLAY_RESOURCE.
        /// </summary>
        Hashtable _hsLangTable;
        /// <summary>
        /// Localized on/off captions for label_Flag. They stay empty until Load assigns them, so
        /// any CheckedChanged that fires earlier writes an empty caption.
        /// </summary>
        string open = "";
        string close = "";
        /// <summary>
        /// Expected control register length: 2 mode bytes, 5 not-worked times, 5 display flags, and
        /// 4 fixed trailing bytes. GetDataControl builds an array of this size, and a read of any
        /// other length is treated as invalid.
        /// </summary>
        private int LengthOfCintrol = 16;
        #endregion

        # region 构造函数
        /// <summary>
        /// The proxy and port must be set before the two services are created, because each service
        /// receives them at construction.
        /// </summary>
        public Frm_DehumidificationStrategyMain(ILCTServerBaseProxy serverProxy, string selectedPortName,string lanFileName, string proxyLangName)
        {
            // Must run first, because the later lines touch designer-created controls such as
            // checkBox_BoxDehumidificationMain.
            InitializeComponent();

            this.ServerProxy = serverProxy;           
            this.SelectedPortName = selectedPortName;

            // The receive and send services share the same proxy and port, so reads and writes go
            // to the same device.
            this._receiveFromSenderService = new ReceiveFromSenderService(ServerProxy, SelectedPortName);
            this._sendDataToSenderService = new SendDataToSenderService(ServerProxy, SelectedPortName);

            string strDisplay_White = string.Empty;
            string strDisplay_Resource = string.Empty;
            // Loads _hsLangTable. The display strings below are readonly and can only be assigned
            // in the constructor, so the table has to be ready here.
            UpdateLanguage(lanFileName, proxyLangName);
            // These localized texts also act as comparison keys. GetDataControl encodes a row as
            // white screen only when its display text equals DISPLAY_WHITE exactly.
            strDisplay_White = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "WhiteScreen", "白屏");
            strDisplay_Resource = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "From_Input", "跟随源");
            this.DISPLAY_WHITE = strDisplay_White;
            this.DISPLAY_RESOURCE = strDisplay_Resource;

            // Hooks the custom switch drawing. The handler clears the check box surface and paints
            // a rounded track and knob.
            this.checkBox_BoxDehumidificationMain.Paint += this.checkBox1_Paint;
        }
        #endregion

        #region 窗体加载事件

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DehumidificationStrategyMain_Load(object sender, EventArgs e)
        {
            //注册事件处理函数，位置在Load窗体加载中
            //方法：每一个方法对应的一列数据都要修改这一个方法，先声明放在前面，最好用事件处理
            this.dehumidificationStrategShow1.DataToMainEvent += new EventHandler(DatahasModified1);
            // Each row gets its own handler, so an edit raised by row N is copied back into row
            // N's control.
            this.dehumidificationStrategShow2.DataToMainEvent += new EventHandler(DatahasModified2);
            this.dehumidificationStrategShow3.DataToMainEvent += new EventHandler(DatahasModified3);
            this.dehumidificationStrategShow4.DataToMainEvent += new EventHandler(DatahasModified4);
            this.dehumidificationStrategShow5.DataToMainEvent += new EventHandler(DatahasModified5);
            // Passes the language chosen in the constructor on to each strategy row.
            this.dehumidificationStrategShow2.UpdateLanguage(LanFileName, ProxyLangName);
            this.dehumidificationStrategShow3.UpdateLanguage(LanFileName, ProxyLangName);
            this.dehumidificationStrategShow4.UpdateLanguage(LanFileName, ProxyLangName);
            this.dehumidificationStrategShow5.UpdateLanguage(LanFileName, ProxyLangName);
            this.dehumidificationStrategShow1.UpdateLanguage(LanFileName, ProxyLangName);

            //获取除湿策略
            GetDehumidStrategys();

            // Must follow GetDehumidStrategys. That call fills _dehumidStrategyList, which
            // SetMainData writes into the rows' labels.
            SetMainData();

            // Chained assignment gives all five rows the form's port name.
            this.dehumidificationStrategShow1.SelectedPortName = this.dehumidificationStrategShow2.SelectedPortName
                = this.dehumidificationStrategShow3.SelectedPortName
                = this.dehumidificationStrategShow4.SelectedPortName
                = this.dehumidificationStrategShow5.SelectedPortName
                = this.SelectedPortName;
            // Chained assignment gives all five rows the form's server proxy.
            this.dehumidificationStrategShow1.ServerProxy = this.dehumidificationStrategShow2.ServerProxy
                = this.dehumidificationStrategShow3.ServerProxy
                = this.dehumidificationStrategShow4.ServerProxy
                = this.dehumidificationStrategShow5.ServerProxy
                = this.ServerProxy;

            //主界面UI状态处理
            open = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "open", "开启");
            // The on/off captions are only loaded here, after GetDehumidStrategys may already have
            // set the main check box. This block rewrites label_Flag and the panel state so they
            // match the final Checked value.
            close = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "close", "关闭");
            // Mirrors checkBox_BoxDehumidificationMain_CheckedChanged, because setting Checked to
            // its current value raises no event.
            if (this.checkBox_BoxDehumidificationMain.Checked)
            {
                this.label_Flag.Text = open;
                // Enables every control inside panel_DehumidInfo, including both radio groups and
                // the strategy rows.
                this.panel_DehumidInfo.Enabled = true; 
            }
            else
            {
                this.label_Flag.Text = close;
                // Disabling the panel greys out every control inside it, so the strategy settings
                // can't be edited while the feature is off.
                this.panel_DehumidInfo.Enabled = false;
            }

            //初始化不工作时长数据并给UC_DehumidificationStrategShow传数据
            this._notWorkTimeTextBoxes = new List<int>() {
                Convert.ToInt32(this.dehumidificationStrategShow1.label_notTime.Text),
                Convert.ToInt32(this.dehumidificationStrategShow2.label_notTime.Text),
                Convert.ToInt32(this.dehumidificationStrategShow3.label_notTime.Text),
                Convert.ToInt32(this.dehumidificationStrategShow4.label_notTime.Text),
                Convert.ToInt32(this.dehumidificationStrategShow5.label_notTime.Text)
            };

            //这个是引用，只需要给起始者传值即可
            this.dehumidificationStrategShow1.NotWorkTimeList
                = this.dehumidificationStrategShow2.NotWorkTimeList
                = this.dehumidificationStrategShow3.NotWorkTimeList
                = this.dehumidificationStrategShow4.NotWorkTimeList
                = this.dehumidificationStrategShow5.NotWorkTimeList = this._notWorkTimeTextBoxes;

            //这个是值传递，每个列都要赋值
            this.dehumidificationStrategShow1.RowID = 0;
            // Row indexes 0 to 4 match the positions in _notWorkTimeTextBoxes and
            // _dehumidStrategyList.
            this.dehumidificationStrategShow2.RowID = 1;
            this.dehumidificationStrategShow3.RowID = 2;
            this.dehumidificationStrategShow4.RowID = 3;
            this.dehumidificationStrategShow5.RowID = 4;
        }

        #endregion

        #region 获取策略数据和除湿参数

        /// <summary>
        /// 获取除湿策略
        /// </summary>
        private void GetDehumidStrategys()
        {
            // A null result or any length other than 16 bytes falls back to defaults. This keeps
            // the form openable when the device read fails.
            byte[] receiveControlBytes = this._receiveFromSenderService.ReceiveControlReg(0);
            if (receiveControlBytes == null || receiveControlBytes.Length != this.LengthOfCintrol) //此处不写检查是为了当回读控制寄存器回读不出值或者回读出来的值错误时都赋值为默认值，以免界面无法打开
            {
                // Fills the list with five default strategies so SetMainData and
                // UpdateStrategyList always find five entries. The switch is forced off, and the
                // mode is set to next power-on without using not-worked time.
                this.GetDehumidStrategyFromDefault(this._lightnessEntity, this._lengthOfTimeEntity, this._notWorkedTimeEntity);
                this.checkBox_BoxDehumidificationMain.Checked = false;
                this.radioButton_GetOnPowerNextTime.Checked = true;
                this.checkBox_NotWorkTimeLength.Checked = false;
                this.panel_DehumidInfo.Enabled = false;
                return;
            }
            else if (receiveControlBytes != null && receiveControlBytes[0] == 255)
            {
                // A first byte of 255 is handled the same way as a failed read: defaults, switch
                // off, and panel disabled.
                this.GetDehumidStrategyFromDefault(this._lightnessEntity, this._lengthOfTimeEntity, this._notWorkedTimeEntity);
                this.checkBox_BoxDehumidificationMain.Checked = false;
                this.radioButton_GetOnPowerNextTime.Checked = true;
                this.checkBox_NotWorkTimeLength.Checked = false;
                this.panel_DehumidInfo.Enabled = false;
                return;
            }
            else
            {
                #region 除湿策略
                // Reads stored strategies 1 to 5 in order, so list index i holds strategy i+1.
                for (int i = 1; i <= 5; i++)
                {
                    this._dehumidStrategyList.Add(this._receiveFromSenderService.GetStrategyFromSender(i, 0));   
                }                      
                // Decodes the not-worked times and display flags from the same control register
                // bytes already read above.
                this.strategyFromControl = this._receiveFromSenderService.GetStrategyOther(receiveControlBytes);  
                for(int i = 0; i < 5; i++)
                {
                    // Overrides each strategy's display and not-worked time with the register
                    // values. For example, if strategyFromControl[7] is 1, strategy 3 shows
                    // DISPLAY_WHITE; if it is any other value, strategy 3 shows DISPLAY_RESOURCE.
                    this._dehumidStrategyList[i].Display = strategyFromControl[i+5] == 1 ? this.DISPLAY_WHITE : this.DISPLAY_RESOURCE;
                    this._dehumidStrategyList[i].NotWorkTime = strategyFromControl[i];
                }
                #endregion

                #region 除湿参数

                //除湿方式
                this.ReceiveExcuteMethod(receiveControlBytes[0]);

                //除湿策略
                this.ReceiveDehumidMode(receiveControlBytes[1]);

                //除湿开关
                byte[] receiveControlEnable = this._receiveFromSenderService.ReceiveControlEnableReg(0);

                // When the enable register can't be read, the switch keeps its designer default of
                // unchecked.
                if (receiveControlEnable != null)
                    this.ReceiveDehumidEnable(receiveControlEnable[0]);
                #endregion
            }
        }

        #endregion

        #region 执行方式除湿次数显示隐藏

        /// <summary>
        /// 立即执行radioButton状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_ExecuteImmediate_CheckedChanged(object sender, EventArgs e)
        {
            // Fires on both check and uncheck. When this handler runs, the not-worked-time option
            // is hidden and cleared, which also re-enables the strategy radio buttons through its
            // own CheckedChanged.
            this.ExcuteIsDisplay(false);
            this.checkBox_NotWorkTimeLength.Checked = false;
        }

       

        /// <summary>
        /// 仅下一次上电radioButton状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_GetOnPowerNextTime_CheckedChanged(object sender, EventArgs e)
        {
            // The not-worked-time option can be shown for the power-on modes.
            this.ExcuteIsDisplay(true);
        }

        /// <summary>
        /// 每一次上电执行radioButton状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_EveryOnExcute_CheckedChanged(object sender, EventArgs e)
        {
            // Same visibility as the next power-on mode. Both modes have a not-worked-time variant
            // in the register encoding.
            this.ExcuteIsDisplay(true);
        }

        /// <summary>
        /// 执行策略是否显示
        /// </summary>
        /// <param name="flag"></param>
        private void ExcuteIsDisplay(bool flag)
        {
            // Hides the "execution strategy" caption together with its check box so they appear
            // and disappear as a pair.
            this.label_ExecuteStrategy.Visible = flag;
            this.checkBox_NotWorkTimeLength.Visible = flag;
        }

        /// <summary>
        /// 点击按钮切换策略
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_NotWorkTimeLength_CheckedChanged(object sender, EventArgs e)
        {
            // When the not-worked-time option is on, the manual strategy choice is disabled. The
            // radio buttons keep their Checked state, so DehimidModeSelect still reads the old
            // selection.
            if (checkBox_NotWorkTimeLength.Checked)
            {
                this.ButtonStrategy(false);
            }
            else
            {
                this.ButtonStrategy(true);
            }
        }

        /// <summary>
        /// 选择策略生效还是失效
        /// </summary>
        /// <param name="flag"></param>
        private void ButtonStrategy(bool flag)
        {
            // Only Enabled changes, not Checked. These five buttons sit in the table layout, a
            // separate container from the execution-mode buttons, so they form their own exclusive
            // radio group.
            this.radioButton_strategy1.Enabled = flag;
            this.radioButton_strategy2.Enabled = flag;
            this.radioButton_strategy3.Enabled = flag;
            this.radioButton_strategy4.Enabled = flag;
            this.radioButton_strategy5.Enabled = flag;
        }

        #endregion

        #region 箱体除湿事件监听

        /// <summary>
        /// 箱体除湿checkBox的状态改变的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_BoxDehumidificationMain_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the panel's enabled state and the on/off caption in step with the switch. The
            // caption is empty until Load fills open and close.
            string strOpen = string.Empty;

            if (!checkBox_BoxDehumidificationMain.Checked)
            {
                this.panel_DehumidInfo.Enabled = false;
                strOpen = this.close;
            }
            else
            {
                this.panel_DehumidInfo.Enabled = true;
                strOpen = this.open;
            }
            this.label_Flag.Text = strOpen;
        }

        #endregion

        #region 确认

        /// <summary>
        /// 确认按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_ok_Click(object sender, EventArgs e)
        {
            //确认按钮前开启连接
            for (int i = 0; i < _deviceConnectNum; i++)
            {
                // Probes the device by reading the enable register, trying at most
                // _deviceConnectNum (2) times. The first non-null read continues with the send.
                if (this._receiveFromSenderService.ReceiveControlEnableReg(0)!=null)
                {
                    break;
                }
                else
                {
                    // After the last failed attempt, an error is shown and the method returns
                    // without closing the form, so the user can retry.
                    if (i == _deviceConnectNum - 1)
                    {
                        // Localized "operation failed, check device connection" message.
                        string strResult = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "SenderConnectFailed", "操作失败，请检查设备连接");
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strResult, 
                            "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return;
                    }
                }

            }

            // A fresh two-byte buffer: byte 0 holds the execution mode and byte 1 the selected
            // strategy number. GetDataControl reads both, so they must be set before it is called.
            this.SendStrategyControlByte01Bit = new byte[2];

            //点击确认时按钮发送关的话下发关
            if (!this.checkBox_BoxDehumidificationMain.Checked)
            {
                // Mode byte 0 written while the switch is off. When read back at load,
                // ReceiveExcuteMethod maps 0 to the next-power-on radio button.
                this.SendStrategyControlByte01Bit[0] =0;
                // Keeps the selected strategy number in the register even when the feature is
                // switched off.
                this.SendStrategyControlByte01Bit[1]= DehimidModeSelect();//没有这个，关闭功能发送的时候就没有发除湿策略
                // The register is built from the list as loaded, because UpdateStrategyList is not
                // called on this branch, so row edits are not sent.
                byte[] OpenControlBytes = GetDataControl();
                this._sendDataToSenderService.SendControlReg(OpenControlBytes);
                // A one-byte zero array written to the enable register. At load,
                // ReceiveDehumidEnable maps 0 to the switch being unchecked.
                this._sendDataToSenderService.SendControlEnableReg(new byte[1]);//这里发送串口为空则发送卡未收到数据
                // Localized "dehumidification turned off" notice.
                string result = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "CloseDehumid", "除湿功能已关闭");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, result,
                   "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else //判断这两个是否选中
            {
                //发送除湿方式和除湿策略
                if (!this.radioButton_GetOnPowerNextTime.Checked && !this.radioButton_ExecuteImmediate.Checked && !this.radioButton_EveryOnExcute.Checked)
                {
                    // One of the three execution modes must be chosen before anything is sent.
                    string result = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "SelectDehumidWay", "未选择除湿方式，请重新选择!");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, result,
                        "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }
                //点击确认前，判断时用户选择为未执行策略则弹出提示框
                if (!this.radioButton_strategy1.Checked && !this.radioButton_strategy2.Checked && !this.radioButton_strategy3.Checked
                    && !this.radioButton_strategy4.Checked && !this.radioButton_strategy5.Checked && !this.checkBox_NotWorkTimeLength.Checked)
                {
                    // Either a strategy radio button or the not-worked-time option must be
                    // selected.
                    string result = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "SelectDehumidStrategy", "未选择除湿策略，请重新选择!");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, result,
                        "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    // Returns without sending and leaves the form open.
                    return;
                }
                //更新策略数据
                UpdateStrategyList();
                // DehimidModeSelect writes the same value into byte 1 itself. The assignment
                // stores its return value, 1 to 5 for the checked radio button or 0 when none is
                // checked.
                this.SendStrategyControlByte01Bit[1] = DehimidModeSelect();
                //发除湿策略
                foreach (DehumidStrategy strategy in this._dehumidStrategyList)
                {
                    // All five strategies are sent on every confirm, not just the selected one.
                    this._sendDataToSenderService.SendStrategyOne(strategy);
                }

                //立即执行                
                if (this.radioButton_ExecuteImmediate.Checked)
                {
                    // Mode byte 1 means immediate execution, which ReceiveExcuteMethod maps back
                    // to the immediate radio button.
                    this.SendStrategyControlByte01Bit[0] = 1;
                    //下发除湿停止寄存器全零
                    this._sendDataToSenderService.SendControlStopReg(this.dehumidStopEnable);
                    // The stop register is first written with a single zero byte, then the enable
                    // register is set to 1.
                    SystemLogCtrl.Debug("立即停止除湿位恢复使能-除湿停止发00");
                    this._sendDataToSenderService.SendControlEnableReg(new byte[] { 1 });
                    //发送控制寄存器控制参数
                    byte[] OpenControlBytes = GetDataControl();
                    // The full 16-byte register is sent between two enable writes. The same stop,
                    // enable, register, enable order is used by all three execution modes.
                    this._sendDataToSenderService.SendControlReg(OpenControlBytes);
                    this._sendDataToSenderService.SendControlEnableReg(new byte[] { 1 });
                    // A short pause after the writes before the progress dialog opens.
                    Thread.Sleep(100);
                    // The dialog uses the same proxy and port, and it is shown modally, so Close
                    // below runs only after the dialog is dismissed.
                    _dehumidStart = new Frm_DehumidStart(this.ServerProxy, this.SelectedPortName);
                    _dehumidStart.UpdateLanguage(this.LanFileName, this.ProxyLangName);
                    _dehumidStart.StartPosition = FormStartPosition.CenterScreen;
                    _dehumidStart.ShowDialog();
                    // Disposed explicitly because a form shown with ShowDialog is not disposed
                    // when it closes.
                    _dehumidStart.Dispose();
                }
                else if (this.radioButton_GetOnPowerNextTime.Checked)
                {
                    // Next power-on mode: byte 0 is 5 with the not-worked-time option and 4
                    // without. ReceiveExcuteMethod maps both values back to this radio button.
                    byte[] OpenControlBytes;
                    if (this.checkBox_NotWorkTimeLength.Checked)
                    {
                        this.SendStrategyControlByte01Bit[0] = 5; //21 101
                        OpenControlBytes = GetDataControl();
                        // With the not-worked-time option, the register's strategy byte is zeroed
                        // after building, so no manual strategy is sent.
                        OpenControlBytes[1] = 0;
                    }
                    else
                    {
                        // Without the option, the register keeps the strategy number from
                        // DehimidModeSelect.
                        this.SendStrategyControlByte01Bit[0] = 4;//20 100
                        OpenControlBytes = GetDataControl();
                    }
                    // Same write order as the immediate branch: clear stop, enable, send register,
                    // enable.
                    this._sendDataToSenderService.SendControlStopReg(this.dehumidStopEnable);
                    SystemLogCtrl.Debug("立即停止除湿位恢复使能-除湿停止发00");
                    this._sendDataToSenderService.SendControlEnableReg(new byte[] { 1 });
                    this._sendDataToSenderService.SendControlReg(OpenControlBytes);
                    this._sendDataToSenderService.SendControlEnableReg(new byte[] { 1 });

                    // Localized notice that dehumidification will run at the next power-on.
                    string result = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "DehumidAtNextTimeWithOnPower", "除湿功能已开启，将在下一次上电时自动执行除湿");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, result,
                        "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else if (this.radioButton_EveryOnExcute.Checked)
                {
                    // Every power-on mode: byte 0 is 3 with the not-worked-time option and 2
                    // without, the values ReceiveExcuteMethod decodes back to this state.
                    byte[] OpenControlBytes;
                    if (this.checkBox_NotWorkTimeLength.Checked)
                    {
                        this.SendStrategyControlByte01Bit[0] = 3;//31 011
                        OpenControlBytes = GetDataControl();
                        // As in the next-power-on branch, the strategy byte is cleared when
                        // not-worked time picks the strategy.
                        OpenControlBytes[1] = 0;
                    }
                    else
                    {
                        this.SendStrategyControlByte01Bit[0] = 2;//30 010
                        OpenControlBytes = GetDataControl();
                    }
                    // Same four-step write sequence as the other two modes.
                    this._sendDataToSenderService.SendControlStopReg(this.dehumidStopEnable);
                    SystemLogCtrl.Debug("立即停止除湿位恢复使能-除湿停止发00");
                    this._sendDataToSenderService.SendControlEnableReg(new byte[] { 1 });
                    this._sendDataToSenderService.SendControlReg(OpenControlBytes);
                    this._sendDataToSenderService.SendControlEnableReg(new byte[] { 1 });
                    // Localized notice that dehumidification will run at every power-on.
                    string result = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "DehumidAtEveryTimeWithOnPower", "除湿功能已开启，将在每一次上电时自动执行除湿");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, result,
                        "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
            // Reached on every path that did not return early, including the switch-off path.
            this.Close();
        }

        /// <summary>
        /// 取消按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            // Closes without sending anything, so row edits made in the form are not written to
            // the device.
            this.Close();
        }

        /// <summary>
        /// 更新所有除湿策略
        /// </summary>
        private void UpdateStrategyList()
        {
            // Copies each row's edited values into the matching list entry before sending. The
            // list must already hold five entries, which GetDehumidStrategys ensures.
            this._dehumidStrategyList[0].BrightnessAfterEdit = this.dehumidificationStrategShow1.Brightness;
            this._dehumidStrategyList[0].ValueOfTimeAfterEdit = this.dehumidificationStrategShow1.ValueOfTime;
            this._dehumidStrategyList[0].Display = this.dehumidificationStrategShow1.label_display.Text;
            // Convert.ToInt32 throws FormatException if the label does not hold an integer.
            this._dehumidStrategyList[0].NotWorkTime = Convert.ToInt32(this.dehumidificationStrategShow1.label_notTime.Text);

            this._dehumidStrategyList[1].BrightnessAfterEdit = this.dehumidificationStrategShow2.Brightness;
            this._dehumidStrategyList[1].ValueOfTimeAfterEdit = this.dehumidificationStrategShow2.ValueOfTime;
            this._dehumidStrategyList[1].Display = this.dehumidificationStrategShow2.label_display.Text;
            this._dehumidStrategyList[1].NotWorkTime = Convert.ToInt32(this.dehumidificationStrategShow2.label_notTime.Text);

            this._dehumidStrategyList[2].BrightnessAfterEdit = this.dehumidificationStrategShow3.Brightness;
            this._dehumidStrategyList[2].ValueOfTimeAfterEdit = this.dehumidificationStrategShow3.ValueOfTime;
            this._dehumidStrategyList[2].Display = this.dehumidificationStrategShow3.label_display.Text;
            this._dehumidStrategyList[2].NotWorkTime = Convert.ToInt32(this.dehumidificationStrategShow3.label_notTime.Text);

            this._dehumidStrategyList[3].BrightnessAfterEdit = this.dehumidificationStrategShow4.Brightness;
            this._dehumidStrategyList[3].ValueOfTimeAfterEdit = this.dehumidificationStrategShow4.ValueOfTime;
            this._dehumidStrategyList[3].Display = this.dehumidificationStrategShow4.label_display.Text;
            this._dehumidStrategyList[3].NotWorkTime = Convert.ToInt32(this.dehumidificationStrategShow4.label_notTime.Text);

            this._dehumidStrategyList[4].BrightnessAfterEdit = this.dehumidificationStrategShow5.Brightness;
            this._dehumidStrategyList[4].ValueOfTimeAfterEdit = this.dehumidificationStrategShow5.ValueOfTime;
            this._dehumidStrategyList[4].Display = this.dehumidificationStrategShow5.label_display.Text;
            this._dehumidStrategyList[4].NotWorkTime = Convert.ToInt32(this.dehumidificationStrategShow5.label_notTime.Text);
        }

        #endregion

        #region 数据更新后触发接受消息的pnel绘制方法（范例）
        /// <summary>
        /// 数据更新后触发接受消息的pnel绘制方法，当修改其中一列数据之后在下面进行主列数据的赋值，以此类推后面四列数据的修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DatahasModified1(object sender, EventArgs e)
        {
            // Casts the event sender to the strategy row type and copies its brightness, time and
            // display text into row 1. Any other sender type throws InvalidCastException.
            UC_DehumidificationStrategShow UC_DehumidificationStrategShow1 = (UC_DehumidificationStrategShow)sender;
            this.dehumidificationStrategShow1.Brightness = UC_DehumidificationStrategShow1.Brightness;
            this.dehumidificationStrategShow1.ValueOfTime = UC_DehumidificationStrategShow1.ValueOfTime;
            this.dehumidificationStrategShow1.label_display.Text = UC_DehumidificationStrategShow1.label_display.Text;
        }

        /// <summary>
        /// Same copy as DatahasModified1, for row 2.
        /// </summary>
        public void DatahasModified2(object sender, EventArgs e)
        {
            // Casts the sender; a sender of another type throws InvalidCastException.
            UC_DehumidificationStrategShow UC_DehumidificationStrategShow2 = (UC_DehumidificationStrategShow)sender;
            this.dehumidificationStrategShow2.Brightness = UC_DehumidificationStrategShow2.Brightness;
            this.dehumidificationStrategShow2.ValueOfTime = UC_DehumidificationStrategShow2.ValueOfTime;
            this.dehumidificationStrategShow2.label_display.Text = UC_DehumidificationStrategShow2.label_display.Text;
        }

        /// <summary>
        /// Same copy as DatahasModified1, for row 3.
        /// </summary>
        public void DatahasModified3(object sender, EventArgs e)
        {
            // Casts the sender; a sender of another type throws InvalidCastException.
            UC_DehumidificationStrategShow UC_DehumidificationStrategShow3 = (UC_DehumidificationStrategShow)sender;
            this.dehumidificationStrategShow3.Brightness = UC_DehumidificationStrategShow3.Brightness;
            this.dehumidificationStrategShow3.ValueOfTime = UC_DehumidificationStrategShow3.ValueOfTime;
            this.dehumidificationStrategShow3.label_display.Text = UC_DehumidificationStrategShow3.label_display.Text;
        }

        /// <summary>
        /// Same copy as DatahasModified1, for row 4.
        /// </summary>
        public void DatahasModified4(object sender, EventArgs e)
        {
            // Casts the sender; a sender of another type throws InvalidCastException.
            UC_DehumidificationStrategShow UC_DehumidificationStrategShow4 = (UC_DehumidificationStrategShow)sender;
            this.dehumidificationStrategShow4.Brightness = UC_DehumidificationStrategShow4.Brightness;
            this.dehumidificationStrategShow4.ValueOfTime = UC_DehumidificationStrategShow4.ValueOfTime;
            this.dehumidificationStrategShow4.label_display.Text = UC_DehumidificationStrategShow4.label_display.Text;
        }

        /// <summary>
        /// Same copy as DatahasModified1, for row 5.
        /// </summary>
        public void DatahasModified5(object sender, EventArgs e)
        {
            // Casts the sender; a sender of another type throws InvalidCastException.
            UC_DehumidificationStrategShow UC_DehumidificationStrategShow5 = (UC_DehumidificationStrategShow)sender;
            this.dehumidificationStrategShow5.Brightness = UC_DehumidificationStrategShow5.Brightness;
            this.dehumidificationStrategShow5.ValueOfTime = UC_DehumidificationStrategShow5.ValueOfTime;
            this.dehumidificationStrategShow5.label_display.Text = UC_DehumidificationStrategShow5.label_display.Text;
        }
        #endregion

        #region 下发整个控制寄存器
        /// <summary>
        /// 生成整个控制寄存器的数据
        /// </summary>
        private byte[] GetDataControl()
        {


            // Builds 16 bytes: mode, strategy, five not-worked times, five display flags, then
            // four fixed bytes. GetStrategyOther decodes the same layout at load. Each not-worked
            // time is cast to a byte, which keeps only the low 8 bits, so 300 becomes 44. A
            // display flag is 1 only when the text equals DISPLAY_WHITE exactly.
            byte[] OpenControlBytes = new byte[]
            {
                this.SendStrategyControlByte01Bit[0],
                this.SendStrategyControlByte01Bit[1],

                (byte)this._dehumidStrategyList[0].NotWorkTime,
                (byte)this._dehumidStrategyList[1].NotWorkTime,
                (byte)this._dehumidStrategyList[2].NotWorkTime,
                (byte)this._dehumidStrategyList[3].NotWorkTime,
                (byte)this._dehumidStrategyList[4].NotWorkTime,   

                (byte)(this._dehumidStrategyList[0].Display==this.DISPLAY_WHITE ? 1:0),
                (byte)(this._dehumidStrategyList[1].Display==this.DISPLAY_WHITE ? 1:0),
                (byte)(this._dehumidStrategyList[2].Display==this.DISPLAY_WHITE ? 1:0),
                (byte)(this._dehumidStrategyList[3].Display==this.DISPLAY_WHITE ? 1:0),
                (byte)(this._dehumidStrategyList[4].Display==this.DISPLAY_WHITE ? 1:0),
                1,
                0,0,4,
            };
            // Returns a new array each call, so callers such as crystalButton_ok_Click can change
            // byte 1 without touching SendStrategyControlByte01Bit.
            return OpenControlBytes;
        }
        #endregion

        #region 除湿策略选择
        /// <summary>
        /// 除湿策略选择，下发当前选择的策略对应存储区的策略
        /// </summary>
        public byte DehimidModeSelect()
        {
            // Reset to 0 first, so when no strategy is checked the method returns 0 rather than a
            // value from an earlier call. The byte array must be allocated beforehand.
            this.SendStrategyControlByte01Bit[1] = 0; //给SendStrategyControlByte01Bit[1]赋初值赋为0，防止数据残留导致发送错误的数据包
            //使用if语句判断具体选中的是哪一个单选按钮，选择除湿策略
            if (this.radioButton_strategy1.Checked == true)
            {
                this.SendStrategyControlByte01Bit[1] = 1;
            }
            else if (this.radioButton_strategy2.Checked == true)
            {
                this.SendStrategyControlByte01Bit[1] = 2;
            }
            else if (this.radioButton_strategy3.Checked == true)
            {
                this.SendStrategyControlByte01Bit[1] = 3;
            }
            else if (this.radioButton_strategy4.Checked == true)
            {
                this.SendStrategyControlByte01Bit[1] = 4;
            }
            else if (this.radioButton_strategy5.Checked == true)
            {
                this.SendStrategyControlByte01Bit[1] = 5;
            }
            // The first checked button in order 1 to 5 decides the value. Because the five buttons
            // share one container, at most one is checked.
            return this.SendStrategyControlByte01Bit[1];
        }
        #endregion

        #region 箱体除湿主界面以及除湿策略主UI

        #region 界面赋值
        /// <summary>
        /// 数据赋值除湿策略主界面
        /// </summary>
        public void SetMainData()
        {
            // Returns when the list is empty, leaving the rows as the designer created them.
            // Otherwise indexes 0 to 4 must exist.
            if (this._dehumidStrategyList == null || this._dehumidStrategyList.Count == 0)
            {
                return;
            }
            // Pushes each strategy's brightness and time into its row's interval display.
            this.dehumidificationStrategShow1.SetUIValueToFiveIntervalLine(this._dehumidStrategyList[0].BrightnessAfterEdit,
                this._dehumidStrategyList[0].ValueOfTimeAfterEdit);
            this.dehumidificationStrategShow2.SetUIValueToFiveIntervalLine(this._dehumidStrategyList[1].BrightnessAfterEdit,
                this._dehumidStrategyList[1].ValueOfTimeAfterEdit);
            this.dehumidificationStrategShow3.SetUIValueToFiveIntervalLine(this._dehumidStrategyList[2].BrightnessAfterEdit,
                this._dehumidStrategyList[2].ValueOfTimeAfterEdit);
            this.dehumidificationStrategShow4.SetUIValueToFiveIntervalLine(this._dehumidStrategyList[3].BrightnessAfterEdit,
                this._dehumidStrategyList[3].ValueOfTimeAfterEdit);
            this.dehumidificationStrategShow5.SetUIValueToFiveIntervalLine(this._dehumidStrategyList[4].BrightnessAfterEdit,
                this._dehumidStrategyList[4].ValueOfTimeAfterEdit);

            // Load later reads these label texts back as integers to build the shared
            // not-worked-time list, so they must hold whole numbers.
            this.dehumidificationStrategShow1.label_notTime.Text = this._dehumidStrategyList[0].NotWorkTime.ToString();
            this.dehumidificationStrategShow2.label_notTime.Text = this._dehumidStrategyList[1].NotWorkTime.ToString();
            this.dehumidificationStrategShow3.label_notTime.Text = this._dehumidStrategyList[2].NotWorkTime.ToString();
            this.dehumidificationStrategShow4.label_notTime.Text = this._dehumidStrategyList[3].NotWorkTime.ToString();
            this.dehumidificationStrategShow5.label_notTime.Text = this._dehumidStrategyList[4].NotWorkTime.ToString();

            // This text is compared with DISPLAY_WHITE when the register is built.
            this.dehumidificationStrategShow1.label_display.Text = this._dehumidStrategyList[0].Display;
            this.dehumidificationStrategShow2.label_display.Text = this._dehumidStrategyList[1].Display;
            this.dehumidificationStrategShow3.label_display.Text = this._dehumidStrategyList[2].Display;
            this.dehumidificationStrategShow4.label_display.Text = this._dehumidStrategyList[3].Display;
            this.dehumidificationStrategShow5.label_display.Text = this._dehumidStrategyList[4].Display;
        }
        #endregion

        #region 获取默认除湿策略
        /// <summary>
        /// 获取默认除湿策略
        /// </summary>
        /// <param name="_lightnessEntity"></param>
        /// <param name="_lengthOfTimeEntity"></param>
        /// <param name="_notWorkedTimeEntity"></param>
        private void GetDehumidStrategyFromDefault(LightnessEntity _lightnessEntity, LengthOfTimeEntity _lengthOfTimeEntity, NotWorkedTimeEntity _notWorkedTimeEntity)
        {
            // Builds five strategies that share one default brightness, with per-strategy default
            // time and not-worked-time values. The parameters are the form's own entity fields,
            // passed in by GetDehumidStrategys.
            DehumidStrategy ds1 = new DehumidStrategy();
            ds1.BrightnessAfterEdit = _lightnessEntity.DEHUMID_STRATEGY_lIGHTNESS_DEFAULT;
            ds1.ValueOfTimeAfterEdit = _lengthOfTimeEntity.DEHUMID_STRATEGY_ONE_DEFAULT;
            ds1.NotWorkTime = _notWorkedTimeEntity.DEHUMID_STRATEGY1_NOTWORKTIME_DEFAULT;
            // Every default strategy starts with the white-screen display.
            ds1.Display = this.DISPLAY_WHITE;
            ds1.DehumidType = DehumidModel.ModelOne;
            DehumidStrategy ds2 = new DehumidStrategy();
            ds2.BrightnessAfterEdit = _lightnessEntity.DEHUMID_STRATEGY_lIGHTNESS_DEFAULT;
            ds2.ValueOfTimeAfterEdit = _lengthOfTimeEntity.DEHUMID_STRATEGY_TWO_DEFAULT;
            ds2.NotWorkTime = _notWorkedTimeEntity.DEHUMID_STRATEGY2_NOTWORKTIME_DEFAULT;
            ds2.Display = this.DISPLAY_WHITE;
            ds2.DehumidType = DehumidModel.ModelTwo;
            DehumidStrategy ds3 = new DehumidStrategy();
            ds3.BrightnessAfterEdit = _lightnessEntity.DEHUMID_STRATEGY_lIGHTNESS_DEFAULT;
            ds3.ValueOfTimeAfterEdit = _lengthOfTimeEntity.DEHUMID_STRATEGY_THREE_DEFAULT;
            ds3.NotWorkTime = _notWorkedTimeEntity.DEHUMID_STRATEGY3_NOTWORKTIME_DEFAULT;
            ds3.Display = this.DISPLAY_WHITE;
            ds3.DehumidType = DehumidModel.ModelThree;
            DehumidStrategy ds4 = new DehumidStrategy();
            ds4.BrightnessAfterEdit = _lightnessEntity.DEHUMID_STRATEGY_lIGHTNESS_DEFAULT;
            ds4.ValueOfTimeAfterEdit = _lengthOfTimeEntity.DEHUMID_STRATEGY_FOUR_DEFAULT;
            ds4.NotWorkTime = _notWorkedTimeEntity.DEHUMID_STRATEGY4_NOTWORKTIME_DEFAULT;
            ds4.Display = this.DISPLAY_WHITE;
            ds4.DehumidType = DehumidModel.ModelFour;
            DehumidStrategy ds5 = new DehumidStrategy();
            ds5.BrightnessAfterEdit = _lightnessEntity.DEHUMID_STRATEGY_lIGHTNESS_DEFAULT;
            ds5.ValueOfTimeAfterEdit = _lengthOfTimeEntity.DEHUMID_STRATEGY_FIVE_DEFAULT;
            ds5.NotWorkTime = _notWorkedTimeEntity.DEHUMID_STRATEGY5_NOTWORKTIME_DEFAULT;
            ds5.Display = this.DISPLAY_WHITE;
            ds5.DehumidType = DehumidModel.ModelFive;
            // Appends rather than replaces, so the list must be empty before this call.
            // GetDehumidStrategys calls it only on paths that add nothing else.
            this._dehumidStrategyList.Add(ds1);
            this._dehumidStrategyList.Add(ds2);
            this._dehumidStrategyList.Add(ds3);
            this._dehumidStrategyList.Add(ds4);
            this._dehumidStrategyList.Add(ds5);
        }
        #endregion

        #region 接受处理

        #region 处理接受的除湿方式
        /// <summary>
        /// 处理接受的除湿方式
        /// </summary>
        /// <param name="data"></param>
        private void ReceiveExcuteMethod(byte data)
        {
            // Decodes the register's mode byte into the UI: 0 and 4 mean next power-on, 1
            // immediate, 2 and 3 every power-on. The odd values 3 and 5 also tick the
            // not-worked-time option. Any other value leaves the controls unchanged.
            switch (data)
            {
                case 0: 
                    // For 0, the three mode buttons are set explicitly and the not-worked-time
                    // option is shown and cleared.
                    this.radioButton_GetOnPowerNextTime.Checked = true;
                    this.radioButton_ExecuteImmediate.Checked = false;
                    this.radioButton_EveryOnExcute.Checked = false;
                    this.checkBox_NotWorkTimeLength.Visible = true;
                    this.checkBox_NotWorkTimeLength.Checked = false;
                    break;
                case 1: 
                    // Checking one button in the mode group unchecks the other two through radio
                    // grouping. The not-worked-time option is cleared and hidden, because
                    // immediate execution has no variant that uses it.
                    this.radioButton_ExecuteImmediate.Checked = true;
                    this.checkBox_NotWorkTimeLength.Checked = false;
                    this.checkBox_NotWorkTimeLength.Visible = false;
                    break;
                case 2: 
                    // Every power-on without the not-worked-time option.
                    this.radioButton_EveryOnExcute.Checked = true;
                    this.checkBox_NotWorkTimeLength.Visible = true;
                    this.checkBox_NotWorkTimeLength.Checked = false;
                    break;
                case 3:
                    // Every power-on with the option ticked. This raises its CheckedChanged, which
                    // disables the strategy radio buttons.
                    this.radioButton_EveryOnExcute.Checked = true;
                    this.checkBox_NotWorkTimeLength.Visible = true;
                    this.checkBox_NotWorkTimeLength.Checked = true;
                    break;
                case 4: 
                    // Next power-on without the option, the same UI state as value 0.
                    this.radioButton_GetOnPowerNextTime.Checked = true;
                    this.checkBox_NotWorkTimeLength.Visible = true;
                    this.checkBox_NotWorkTimeLength.Checked = false;
                    break;
                case 5:
                    // Next power-on with the option ticked, which also disables the manual
                    // strategy buttons.
                    this.radioButton_GetOnPowerNextTime.Checked = true;
                    this.checkBox_NotWorkTimeLength.Visible = true;
                    this.checkBox_NotWorkTimeLength.Checked = true;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 处理接受的除湿策略
        /// <summary>
        /// 处理接受的除湿策略
        /// </summary>
        /// <param name="data"></param>
        private void ReceiveDehumidMode(byte data)
        {
            // Checks strategy 1 to 5 to match the register's strategy byte. A value of 0 or
            // anything outside 1 to 5 leaves every strategy unchecked, so confirm then asks the
            // user to choose.
            switch (data)
            {
                case 1:
                    this.radioButton_strategy1.Checked = true;
                    break;
                case 2:
                    this.radioButton_strategy2.Checked = true;
                    break;
                case 3:
                    this.radioButton_strategy3.Checked = true;
                    break;
                case 4:
                    this.radioButton_strategy4.Checked = true;
                    break;
                case 5:
                    this.radioButton_strategy5.Checked = true;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 处理接受的除湿开关
        /// <summary>
        /// 处理接受的除湿开关
        /// </summary>
        /// <param name="data"></param>
        private void ReceiveDehumidEnable(byte data)
        {
            // Decodes the enable register's first byte: only 0 turns the switch off, and every
            // other value, for example 7, turns it on.
            switch (data)
            {
                case 0: 
                    this.checkBox_BoxDehumidificationMain.Checked = false;
                    break;
                case 1: 
                    this.checkBox_BoxDehumidificationMain.Checked = true;
                    break;
                default:
                    this.checkBox_BoxDehumidificationMain.Checked = true;
                    break;
            }
        }

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// Fills a rounded rectangle by building its path and releasing the path through the using
        /// block after the fill.
        /// </summary>
        public static void FillRoundRectangle(Graphics g, Brush brush, Rectangle rect, int cornerRadius)
        {
            using (GraphicsPath path = CreateRoundedRectanglePath(rect, cornerRadius))
            {
                g.FillPath(brush, path);
            }
        }

        /// <summary>
        /// 构建圆角矩形的路径
        /// </summary>
        /// <param name="rect">矩形范围</param>
        /// <param name="cornerRadius">圆角半径</param>
        /// <returns>路径对象</returns>
        internal static GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int cornerRadius)
        {
            // Traces the outline clockwise from the top-left corner. Each corner is a quarter arc
            // inside a square of side 2 × cornerRadius. For the 28×16 track with radius 8, the
            // arcs use 16×16 squares at x = 0 and x = 12.
            GraphicsPath roundedRect = new GraphicsPath();
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            // Closing the figure joins the last segment back to the start so FillPath fills one
            // closed shape.
            roundedRect.CloseFigure();
            return roundedRect;
        }

        private void RectangleCheckBoxButton(object sender, PaintEventArgs e)
        {
            // Draws over the whole check box surface, so only this switch graphic shows. The check
            // box Text is not drawn here.
            CheckBox c = (CheckBox)sender;
            Graphics g = e.Graphics;
            // Clears with the form's background colour before drawing the switch.
            g.Clear(this.BackColor);
            // A 28×16 track. A corner radius of 8, half the height, makes both ends fully round.
            Rectangle r = new Rectangle(0, 0, 28, 16);
            // Anti-aliasing smooths the curved edges of the track and the knob.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            if (c.Checked)
            {
              
                // When checked, the track is filled green and the brush is disposed after the
                // fill.
                Brush backBrush= new SolidBrush(Color.FromArgb(55, 197, 90));             
                FillRoundRectangle(g, backBrush, r, 8);
                backBrush.Dispose();
                using (Pen p = new Pen(Color.FromArgb(255, 255, 255)))
                {
                    // The knob is a 12×12 circle (radius 6, half its size) at x = 14, on the right
                    // side of the track.
                    FillRoundRectangle(g, Brushes.White, new Rectangle(14, 2, 12, 12), 6);
                }
            }
            else
            {
                using (Pen p = new Pen(Color.FromArgb(255, 255, 255)))
                {
                    // When unchecked, the track is silver and the knob sits at x = 2, on the left
                    // side.
                    FillRoundRectangle(g, Brushes.Silver, r, 8);
                    FillRoundRectangle(g, Brushes.White, new Rectangle(2, 2, 12, 12), 6);
                }
            }
        }

        private void checkBox1_Paint(object sender, PaintEventArgs e)
        {
            // Paint handler attached in the constructor. It hands the drawing to
            // RectangleCheckBoxButton.
            RectangleCheckBoxButton(sender, e);
        }
    }
}
