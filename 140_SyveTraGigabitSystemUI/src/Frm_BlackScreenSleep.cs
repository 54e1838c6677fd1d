/*
 * Controls blank-screen and sleep for LED displays reached through a server proxy. On load the
 * form fills the port combo from the proxy's equipment table. Choosing a port turns the matching
 * entry of AllCommPortLedDisplayDic into one selectable button per display, each holding its
 * display info in Tag. The manual buttons write a one-byte value to blackScreenAddr, for one
 * receiving card picked by number or for every scan-board region of the selected display, through
 * WriteScanerPara, which blocks until the request's completion callback fires. A separate path
 * reads and writes one byte at energyModeAddr, whose bit 7 picks the mode shown in
 * cmb_DormancyMode, and the rule tab sends two 16-bit timings through TGProtocolParser.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Control;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.IO.Port;
using System.Threading;
using SyveTra.GigabitSystem.UI;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 黑屏休眠控制
    /// </summary>
    public partial class Frm_BlackScreenSleep : Form
    {
        /// <summary>
        /// 当前界面选择的屏体信息按钮
        /// </summary>
        private Button curSelectedScreenInfo = null;

        /// <summary>
        /// Language lookup table shared by all instances; it is filled by UpdateLanguage and stays
        /// null until then, so every lookup in this class passes its own fallback text.
        /// </summary>
        private static Hashtable _hsLangTable = null;

        /// <summary>
        /// 基于Form的字体自适应类
        /// </summary>
        private FontAdjuster _fontAdjuster = null;

        /// <summary>
        /// 当前休眠模式
        /// </summary>
        private DormancyMode _dormancyMode;

        /// <summary>
        /// 服务端代理接口
        /// </summary>
        private ILCTServerBaseProxy _serverProxy
        {
            get;
            set;
        }

        /// <summary>
        /// 界面上的所有屏体数据
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get;
            set;
        }

        /// <summary>
        /// 当前选中的COM
        /// </summary>
        private string selectedCOM = "";

        /// <summary>
        /// 休眠模式地址
        /// </summary>
        private int energyModeAddr = 33555455;

        /// <summary>
        /// 黑屏地址
        /// </summary>
        private int blackScreenAddr = 33554688;

        /// <summary>
        /// Leaves _serverProxy and _fontAdjuster unset, so Load skips filling the port list.
        /// </summary>
        public Frm_BlackScreenSleep()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 默认构造器
        /// </summary>
        /// <param name="proxy">提供与服务端交互的客户端接口，不为空</param>
        public Frm_BlackScreenSleep(ILCTServerBaseProxy proxy)
        {
            InitializeComponent();

            //基于Form的字体自适应类
            this._fontAdjuster = new FontAdjuster();
            // Attaching right after InitializeComponent lets the adjuster see the full control
            // tree that UpdateFont later rescales.
            this._fontAdjuster.Attach(this);

            // Every send and read in this form goes through this proxy; only
            // crystalButton_Send_Click and Load check it for null.
            this._serverProxy = proxy; //接收proxy参数

        }

        /// <summary>
        /// 动态刷新语言
        /// </summary>
        /// <param name="langFileName">语言文件地址</param>
        /// <returns>返回true说明成功刷新资源</returns>
        public bool UpdateLanguage(string langFileName)
        {
            // Control texts are refreshed first, then the string table used by ShowMessage and the
            // button captions is reloaded.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName,
                "Frm_BlackScreenSleep_String",
                out _hsLangTable);
            return true;
        }

        /// <summary>
        /// 动态刷新字体
        /// </summary>
        /// <param name="font">字体</param>
        /// <returns>返回true说明成功刷新字体</returns>
        public bool UpdateFont(Font font)
        {
            this.Font = font;
            this._fontAdjuster.UpdateFont(font);
            return true;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBlackScreenSleep_Load(object sender, EventArgs e)
        {
            // Clearing removes the placeholder screen buttons built by the designer, so only
            // buttons made in cboComPort_SelectedIndexChanged remain.
            this.pnlScreenMain.Controls.Clear();
            this.txtMessage.Text = "";

            //查询TG屏端列表到Com选择框
            if (this._serverProxy != null)
            {
                //获取通讯端口列表
                string[] keys = new string[this._serverProxy.EquipmentTable.Count];
                // Each equipment table key becomes one combo item, in the order the keys are
                // copied.
                this._serverProxy.EquipmentTable.Keys.CopyTo(keys, 0);

                //刷新端口号列表
                this.cboComPort.Items.Clear();
                for (int i = 0; i < keys.Length; i++)
                {
                    this.cboComPort.Items.Add(keys[i]);
                }

                if (this.cboComPort.Items.Count > 0)
                {
                    // Setting the index raises cboComPort_SelectedIndexChanged, which stores
                    // selectedCOM and builds the screen buttons; ReadCurMode below depends on
                    // selectedCOM being set here first.
                    this.cboComPort.SelectedIndex = 0;
                }
            }

            //读取当前模式，并在下拉选框中体现
            if (true == ReadCurMode())
            {
                // The mapping mirrors rdb_SendDormancy_Click: BlackScreen (bit 7 set) shows index
                // 0, Dormancy (bit 7 clear) shows index 1; if the read fails the combo keeps no
                // selection.
                if (DormancyMode.BlackScreen == _dormancyMode)
                {
                    cmb_DormancyMode.SelectedIndex = 0;
                }
                if (DormancyMode.Dormancy == _dormancyMode)
                {
                    cmb_DormancyMode.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// 选择COM号时刷新显示对应屏体信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.pnlScreenMain.Controls.Clear();
                // The old selection pointed at a button that was just removed, so it is dropped to
                // keep BatchSleepOpt from using it.
                this.curSelectedScreenInfo = null;

                //判断是否选择了对应COM
                if (this.cboComPort.SelectedItem == null)
                {
                    //截点打印
                    ShowMessage("[" + this.selectedCOM + "]:" +
                        CustomTransform.GetLanguageStringDefault("NoScreenInfo",
                    _hsLangTable, "没有对应的屏体信息！"), true);
                    return;
                }
                // Stored for the write methods, which take the port name from this field rather
                // than from the combo.
                this.selectedCOM = this.cboComPort.SelectedItem.ToString();

                //判断AllCommPortLedDisplayDic是否有生成
                if (this.AllCommPortLedDisplayDic == null || this.AllCommPortLedDisplayDic.Count == 0)
                {
                    ShowMessage("[" + this.selectedCOM + "]:" +
                        CustomTransform.GetLanguageStringDefault("NoScreenInfo",
                        _hsLangTable, "没有对应的屏体信息！"), true);
                    return;
                }

                //通过COM检索getLedDisplayInfoList
                List<ILEDDisplayInfo> ledDisplayInfo =
                    this.AllCommPortLedDisplayDic.FirstOrDefault(m => m.Key == selectedCOM).Value;

                //判断是否存在屏体信息
                if (ledDisplayInfo == null || ledDisplayInfo.Count == 0)
                {
                    ShowMessage("[" + this.selectedCOM + "]:" +
                        CustomTransform.GetLanguageStringDefault("NoScreenInfo",
                        _hsLangTable, "没有对应的屏体信息！"), true);
                    return;
                }

                //将屏体信息依次显示出来
                foreach (ILEDDisplayInfo iLedDispInfo in ledDisplayInfo)
                {
                    // Each display gets one button; its Tag is what BatchSleepOpt later reads to
                    // find the scan-board regions.
                    Button ucScreenModel = new Button();
                    ucScreenModel.BackColor = Color.FromArgb(192, 255, 255);
                    ucScreenModel.Font = new Font("宋体", 12F);
                    ucScreenModel.Location = new Point(10, 10);
                    ucScreenModel.Margin = new Padding(10);
                    ucScreenModel.Size = new Size(290, 50);
                    ucScreenModel.Click += UcScreenModel_Click;

                    if (iLedDispInfo is StandardLEDDisplayInfo)
                    {
                        StandardLEDDisplayInfo curDispInfo = iLedDispInfo as StandardLEDDisplayInfo;

                        // Names and captions use the display's position in the list, so the second
                        // display on port COM3 gets the name ucScreen_1 and a caption ending in
                        // COM3-2.
                        ucScreenModel.Name = String.Format("ucScreen_{0}", ledDisplayInfo.IndexOf(iLedDispInfo));
                        ucScreenModel.Text = String.Format("[{0}]{1}-{2}",
                            CustomTransform.GetLanguageStringDefault("StandardScreen", _hsLangTable, "标准屏"),
                            this.selectedCOM, ledDisplayInfo.IndexOf(iLedDispInfo) + 1);

                        ucScreenModel.Tag = curDispInfo;//标准屏
                    }
                    else if (iLedDispInfo is ComplexLEDDisplayInfo)
                    {
                        ComplexLEDDisplayInfo curDispInfo = iLedDispInfo as ComplexLEDDisplayInfo;

                        ucScreenModel.Name = String.Format("ucScreen_{0}", ledDisplayInfo.IndexOf(iLedDispInfo));
                        ucScreenModel.Text = String.Format("[{0}]{1}-{2}",
                            CustomTransform.GetLanguageStringDefault("ComplexScreen", _hsLangTable, "复杂屏"),
                            this.selectedCOM, ledDisplayInfo.IndexOf(iLedDispInfo) + 1);

                        ucScreenModel.Tag = curDispInfo;//复杂屏
                    }
                    else
                    {
                        // Buttons already added for earlier displays stay in the panel; the loop
                        // stops at the first display of another type.
                        ShowMessage(CustomTransform.GetLanguageStringDefault("ScreenTypeErrorTip",
                            _hsLangTable, "屏体类型识别异常！") ?? "", true);
                        return;
                    }

                    this.pnlScreenMain.Controls.Add(ucScreenModel);
                }
            }
            catch (Exception ex)
            {
                ShowMessage("Exception:" + ex.Message, true);
            }



        }

        /// <summary>
        /// 屏体按钮选中处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcScreenModel_Click(object sender, EventArgs e)
        {
            // The chosen button stays selected until the port changes, since only
            // cboComPort_SelectedIndexChanged clears it.
            this.curSelectedScreenInfo = (Button)sender;

            // All buttons go back to the base colour before the chosen one is marked, so at most
            // one is highlighted.
            foreach (var item in pnlScreenMain.Controls)
            {
                if (item is Button)
                {
                    (item as Button).BackColor = Color.FromArgb(192, 255, 255);
                }
            }

            this.curSelectedScreenInfo.BackColor = Color.Yellow;
        }

        /// <summary>
        /// 批量操作-休眠开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSleepStartBatch_Click(object sender, EventArgs e)
        {
            BatchSleepOpt(true);
        }

        /// <summary>
        /// 批量操作-休眠结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSleepStopBatch_Click(object sender, EventArgs e)
        {
            BatchSleepOpt(false);
        }

        /// <summary>
        /// 单个操作-休眠开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSleepStartSingle_Click(object sender, EventArgs e)
        {
            //判断是否选择COM口
            if (this.cboComPort.SelectedItem == null)
            {
                ShowMessage(CustomTransform.GetLanguageStringDefault("SelectCOMFirst", _hsLangTable, "请先选择COM信息!") ?? "", true);
                return;
            }

            int roopcount = 1;
            // The up-down boxes are 1-based and the protocol indices 0-based: sender 1, port 2,
            // receiver 3 become 0, 1, 2, and WriteScanerPara logs them back as 1-2-3.
            int senderIndex = Convert.ToInt32(this.numericUpDown_sender.Value) - 1;
            int portIndex = Convert.ToInt32(this.numericUpDown_port.Value) - 1;
            int scannerCount = Convert.ToInt32(this.numericUpDown_scanerIndex.Value) - 1;

            // A value of 255 is what the batch path also writes to start sleep; the stop button
            // writes 0 to the same address.
            byte[] data = new byte[] { 255 };
            WriteScanerPara(selectedCOM, blackScreenAddr, roopcount, senderIndex, portIndex, scannerCount, data);

        }

        /// <summary>
        /// 单个操作-休眠结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSleepStopSingle_Click(object sender, EventArgs e)
        {
            //判断是否选择COM口
            if (this.cboComPort.SelectedItem == null)
            {
                ShowMessage(CustomTransform.GetLanguageStringDefault("SelectCOMFirst", _hsLangTable, "请先选择COM信息!") ?? "", true);
                return;
            }

            int roopcount = 1;
            int senderIndex = Convert.ToInt32(this.numericUpDown_sender.Value) - 1;
            int portIndex = Convert.ToInt32(this.numericUpDown_port.Value) - 1;
            int scannerCount = Convert.ToInt32(this.numericUpDown_scanerIndex.Value) - 1;

            // Same target and indices as the start button; only the byte differs.
            byte[] data = new byte[] { 00 };
            WriteScanerPara(selectedCOM, blackScreenAddr, roopcount, senderIndex, portIndex, scannerCount, data);
        }

        /// <summary>
        /// 休眠规则-发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            if (this._serverProxy == null)
                return;

            // The completion callback sets res and signals this event; the button waits on it
            // below.
            AutoResetEvent locker = new AutoResetEvent(false);
            bool res = false;

            byte[] data = new byte[4];
            // Each time is split into two little-endian bytes: 600 is 0x0258, so data[0] is 0x58
            // and data[1] is 0x02. Both up-downs allow 1 to 600, which fits in 16 bits.
            data[0] = (byte)Convert.ToInt32(nUD_SleepWaitTime.Value);//低Byte
            data[1] = (byte)(Convert.ToInt32(nUD_SleepWaitTime.Value) >> 8);//高Byte
            data[2] = (byte)Convert.ToInt32(nUD_SleepWakeTime.Value);//低Byte
            data[3] = (byte)(Convert.ToInt32(nUD_SleepWakeTime.Value) >> 8);//高Byte

            PackageRequestWriteData writeData = TGProtocolParser.SetBlackScreenSleepParam(selectedCOM,
                                                                                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                         "SetBlackScreenSleepParam",
                                                                                         false,
                                                                                         data,
                                                                                         null,
                                                                                         (s, args) =>
                                                                                         {
                                                                                             // The same three checks IsTimeout uses; anything
                                                                                             // else leaves res false.
                                                                                             if (args.Request.PackResult == PackageResults.ok
                                                                                             && args.Request.CommResult == CommResults.Ok
                                                                                             && args.Request.AckCode == 0)
                                                                                             {
                                                                                                 res = true;
                                                                                             }

                                                                                             locker.Set();
                                                                                         }
                                                                                    );
            // A rejected send only clears res; no callback is expected then, so the wait below
            // runs its full 3000 ms before the failure box appears.
            if (!this._serverProxy.SendRequestWriteData(writeData))
            {
                res = false;
            }

            // Waiting blocks the UI thread for up to 3 s; a callback arriving after that is no
            // longer looked at.
            if (!locker.WaitOne(3000))
            {
                res = false;
            }

            if (res)
            {
                //展示弹窗
                CustomMessageBox.ShowCustomMessageBox(this, CustomTransform.GetLanguageStringDefault("SendSucceed", _hsLangTable, "发送成功") ?? "");
            }
            else
            {
                //展示弹窗
                CustomMessageBox.ShowCustomMessageBox(this, CustomTransform.GetLanguageStringDefault("SendFailed", _hsLangTable, "发送失败") ?? "");
            }
        }

        /// <summary>
        /// 屏体信息操作
        /// </summary>
        /// <param name="isStartSleep">开始休眠 or 结束休眠</param>
        private void BatchSleepOpt(bool isStartSleep)
        {
            // The controls are disabled before the checks, and the finally block turns them back
            // on on every path, including the early returns.
            try
            {
                //主面板设置可用状态
                this.cboComPort.Enabled = false;
                this.grpScreen.Enabled = false;
                this.grpSingle.Enabled = false;

                //判断是否选择COM口
                if (this.cboComPort.SelectedItem == null)
                {
                    ShowMessage(CustomTransform.GetLanguageStringDefault("SelectCOMFirst", _hsLangTable, "请先选择COM信息!") ?? "", true);
                    return;
                }

                //判断选择的选项
                if (this.curSelectedScreenInfo == null)
                {
                    ShowMessage(CustomTransform.GetLanguageStringDefault("SelectScreenFirst", _hsLangTable, "请先选择需要操作的显示屏!") ?? "", true);
                    return;
                }

                List<ScanBoardRegionInfo> scannerRegionList = null;
                //根据不同屏模式，获取对应的模组列表
                if (this.curSelectedScreenInfo.Tag is StandardLEDDisplayInfo)
                {
                    // Standard and complex displays keep their regions in differently named lists;
                    // a Tag of any other type leaves the list null and nothing is sent.
                    scannerRegionList = ((StandardLEDDisplayInfo)this.curSelectedScreenInfo.Tag).ScannerRegionList;
                }
                else if (this.curSelectedScreenInfo.Tag is ComplexLEDDisplayInfo)
                {
                    scannerRegionList = ((ComplexLEDDisplayInfo)this.curSelectedScreenInfo.Tag).ScanBoardRegionInfoList;
                }

                // One byte is written per region, so the array length doubles as the data length
                // passed to WriteScanerPara.
                int roopcount = 1;
                byte[] data = new byte[roopcount];
                // 255 starts sleep and 0 ends it. Like the single-card buttons, this writes to
                // blackScreenAddr.
                data[0] = isStartSleep ? (byte)255 : (byte)0;//黑屏ON

                //按屏信息构建并发送 
                if (scannerRegionList != null && scannerRegionList.Count > 0)
                {
                    // Regions are sent in ConnectIndex order; unlike the single-card buttons,
                    // their indices are passed as stored, with no 1-to-0 shift.
                    scannerRegionList = scannerRegionList.OrderBy(m => m.ConnectIndex).ToList();
                    foreach (var item in scannerRegionList)
                    {
                        WriteScanerPara(selectedCOM,
                                        blackScreenAddr,
                                        roopcount,
                                        item.SenderIndex,
                                        item.PortIndex,
                                        item.ConnectIndex,
                                        data);

                        // Each WriteScanerPara call blocks until its callback, so DoEvents lets
                        // the queued ShowMessage lines and repaints run between regions.
                        Application.DoEvents();
                        //避免串口太块处理不了的问题
                        Thread.Sleep(200);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage("Exception:" + ex.Message, true);
            }

            finally
            {
                //主面板设置可用状态
                this.cboComPort.Enabled = true;
                this.grpScreen.Enabled = true;
                this.grpSingle.Enabled = true;
            }
        }

        /// <summary>
        /// 打印提示信息
        /// </summary>
        /// <param name="message">提示信息</param>
        /// <param name="ImportInfo">颜色标记</param>
        private void ShowMessage(string message, bool ImportInfo = false)
        {

            // BeginInvoke queues the append on the UI thread, so the completion callbacks of
            // WriteScanerPara can call this from another thread.
            this.BeginInvoke(new Action(() =>
           {
               //截点打印
               this.txtMessage.SelectionColor = (ImportInfo == true) ?
                Color.Red : Color.Black;
               // SelectionColor is set first so the appended line takes red for important messages
               // and black otherwise; each line starts with a millisecond timestamp.
               this.txtMessage.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff") + " : " + message + "\n");
               this.txtMessage.ScrollToCaret();
               Application.DoEvents();
           }));
        }




        /// <summary>
        /// 写扫描板参数表
        /// </summary>
        /// <param name="protName">端口名</param>
        /// <param name="dataAddr">数据地址</param>
        /// <param name="dataLen">数据长度</param>
        /// <param name="data">数据</param>
        private void WriteScanerPara(string protName, int dataAddr, int dataLen, int senderIndex, int portIndex, int scanerIndex, byte[] data)
        {
            // The 32-bit address is split into two 16-bit halves: an address of 0x00030004 gives
            // high 3 and low 4.
            ushort writeAddrHigh = (ushort)(dataAddr >> 16);
            ushort writeAddrLow = (ushort)(dataAddr);

            //用于请求是否正确收到回传的结果
            bool reqRes = false;

            // Signalled by the completion callback; the caller blocks on it so requests go out one
            // at a time.
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData writeData = new PackageRequestWriteData(protName,
                                                                           254,
                                                                           (byte)senderIndex,
                                                                           1,
                                                                           (byte)portIndex,
                                                                           (ushort)scanerIndex,
                                                                           writeAddrHigh,
                                                                           writeAddrLow,
                                                                           0,
                                                                           1000,
                                                                           "SendParams",
                                                                           false,
                                                                           data,
                                                                           dataLen,
                                                                           null,
                                                                           (s, e) =>
                                                                           {
                                                                               //若超时，则表示写入失败
                                                                               reqRes = !IsTimeout(e);

                                                                               // Success and failure lines show the address in
                                                                               // decimal and the indices shifted back to 1-based,
                                                                               // so card 0-1-2 appears as 1-2-3.
                                                                               if (reqRes)
                                                                               {
                                                                                   //截点打印
                                                                                   ShowMessage(CustomTransform.GetLanguageStringDefault("SendSucceed", _hsLangTable, "发送成功") + ":" + dataAddr + ","
                                                                                       + CustomTransform.GetLanguageStringDefault("SerialNum", _hsLangTable, "序号") + ":" + (senderIndex + 1) + "-" + (portIndex + 1) + "-" + (scanerIndex + 1));
                                                                               }
                                                                               else
                                                                               {
                                                                                   //截点打印
                                                                                   ShowMessage(CustomTransform.GetLanguageStringDefault("SendFailed", _hsLangTable, "发送失败") + ":" + dataAddr + ","
                                                                                       + CustomTransform.GetLanguageStringDefault("SerialNum", _hsLangTable, "序号") + ":" + (senderIndex + 1) + "-" + (portIndex + 1) + "-" + (scanerIndex + 1)
                                                                                       , true);
                                                                               }
                                                                               locker.Set();
                                                                           }
                                                                         );
            // After an accepted send the wait has no timeout, so this returns only once the
            // completion callback runs; a rejected send logs failure at once.
            if (this._serverProxy.SendRequestWriteData(writeData))
            {
                locker.WaitOne();
            }
            else
            {
                //截点打印
                ShowMessage(CustomTransform.GetLanguageStringDefault("SendFailed", _hsLangTable, "发送失败") + ":" + dataAddr + ","
                    + CustomTransform.GetLanguageStringDefault("SerialNum", _hsLangTable, "序号") + ":" + (senderIndex + 1) + "-" + (portIndex + 1) + "-" + (scanerIndex + 1),
                    true);
            }
        }

        /// <summary>
        /// 判断是否超时
        /// </summary>
        /// <param name="e">完成事件参数</param>
        /// <returns></returns>
        private bool IsTimeout(CompletePackageRequestEventArgs e)
        {
            // Any result other than all three being OK counts as a timeout, so packing errors and
            // non-zero ack codes are reported the same way.
            if (e.Request.PackResult == PackageResults.ok
                && e.Request.CommResult == CommResults.Ok
                && e.Request.AckCode == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the mode byte at energyModeAddr with fixed indices 255, 255 and 65535, passed
        /// without the 1-to-0 shift, so the log shows 256-256-65536.
        /// </summary>
        private void rdb_SendDormancy_Click(object sender, EventArgs e)
        {
            //直接发送指定到全组
            int roopcount = 1;
            byte[] data = new byte[roopcount];

            //数据部设置
            if (0 == cmb_DormancyMode.SelectedIndex)
            {
                // Index 0 sets bit 7, which ReadCurMode reads back as BlackScreen; index 1 clears
                // it and reads back as Dormancy.
                data[0] = 0x80;
            }
            if (1 == cmb_DormancyMode.SelectedIndex)
            {
                // With no selection the new array keeps its default 0, so the same byte as index 1
                // is sent.
                data[0] = 0x00;
            }

            WriteScanerPara(selectedCOM, energyModeAddr, roopcount, 255, 255, 65535, data);
        }

        private bool ReadCurMode()
        {
            bool res = false;
            byte[] values = null;

            // Finds the port's displays by substring match on the key, where
            // cboComPort_SelectedIndexChanged uses exact equality.
            List<ILEDDisplayInfo> ledDisplayInfo =
               this.AllCommPortLedDisplayDic.FirstOrDefault(m => m.Key.Contains(selectedCOM)).Value;

            if (ledDisplayInfo != null && ledDisplayInfo.Count > 0)
            {
                foreach (var item in ledDisplayInfo)
                {
                    ScanBoardRegionInfo scanBoardInfo;
                    // Only the first display that yields a scan board is queried; the break ends
                    // the loop after one read.
                    item.GetFirstScanBoardInList(out scanBoardInfo);

                    if (scanBoardInfo != null)
                    {
                        //遍历，直到读取到相应数据
                        ScanBoardPosition scanBoardPosition = new ScanBoardPosition();

                        scanBoardPosition.SenderIndex = scanBoardInfo.SenderIndex;
                        scanBoardPosition.PortIndex = scanBoardInfo.PortIndex;
                        scanBoardPosition.ScanBdIndex = scanBoardInfo.ConnectIndex;

                        //从底层读取对应屏体的休眠模式
                        values = CommonMarsTransportOperate.CommonReceiveCommand(this._serverProxy, selectedCOM,
                            DeviceTypes.HWM_PLAYER, scanBoardPosition, energyModeAddr, "ReadCurMode", 1);
                        // Pauses 200 ms after the read, the same spacing BatchSleepOpt keeps
                        // between writes.
                        Thread.Sleep(200);
                        break;
                    }
                }

                //获取对应值，将对应值传出
                if (values == null || values.Length != 1)
                {
                    res = false;
                }
                else if (((values[0] >> 7) & 1) == 0)
                {
                    res = true;
                    _dormancyMode = DormancyMode.Dormancy;
                }
                else if ((values[0] >> 7 & 1) == 1)
                {
                    res = true;
                    _dormancyMode = DormancyMode.BlackScreen;
                }

            }

            // False when there are no displays, no scan board or no usable reply; Load then leaves
            // the combo as it was.
            return res;
        }

        /// <summary>
        /// 休眠模式
        /// </summary>
        private enum DormancyMode : int
        {
            /// <summary>
            /// Values follow bit 7 of the byte at energyModeAddr: 0 is Dormancy, 1 is BlackScreen.
            /// </summary>
            Dormancy = 0,
            BlackScreen = 1,
        }
    }
}
