/*
 * Loads sender-card redundancy pairs (master sender and port, slave sender and port) from an XML
 * file and shows them in a read-only grid, with the row data held in a BindingSource. The full
 * constructor stores its arguments, builds the grid columns and then fills the grid from the file.
 * Sending to hardware is a chain of asynchronous steps. SendReduToHW first marks each port as
 * master, then sends copies of the rows with every index lowered by one. If that send succeeds,
 * SaveToHardware writes the loaded file list. Its completion then runs SendSaveParams, which opens
 * a special package and issues four save commands.
 */
using System;
using System.Windows.Forms;
using Nova.Message.Common;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using System.Collections.Generic;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI;
using System.Collections;
using SyveTra.Message.Client;
namespace SyveTra.GigabitSystem.UI {
    public partial class UC_SendCardBackupRestore : System.Windows.Forms.UserControl 
    {
        static public Hashtable HsLangTable = null;
        #region 构造函数

        /// <summary>
        /// Builds the controls only: no grid columns or rows are created, and the proxy stays null
        /// until ServerProxy is set.
        /// </summary>
        public UC_SendCardBackupRestore() {
            InitializeComponent();
        }

        /// <summary>
        /// Fields are assigned before the grid is built. InitialReduInfo must run before
        /// showReduInfo so the columns and DataSource exist when rows are added; each add raises
        /// RowsAdded, which numbers the row headers.
        /// </summary>
        public UC_SendCardBackupRestore(ILCTServerBaseProxy serverProxy,
                        string selectedPortName,
                        NSCardType hwCardType, string reduFilename)
		{
            _hwCardType = hwCardType;
            _selectedPortName = selectedPortName;

            _serverProxy = serverProxy;

            _reduFilename = reduFilename;

            InitializeComponent();
            InitialReduInfo();
            showReduInfo();  
        }
        #endregion


        /// <summary>
        /// Data source of the grid. Items keep the index values read from the file; SendReduToHW
        /// lowers them by one only in the copies it sends.
        /// </summary>
        private BindingSource _reduInfoBinding = new BindingSource();
        
        /// <summary>
        /// Filled by showReduInfo. SaveToHardware reads its Redus, so the later steps of the send
        /// chain depend on a file having been loaded.
        /// </summary>
        SenderSaveConfig _senderSaveConfig;
        private NSCardType _hwCardType = NSCardType.Sender;

        private ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// Passed as the first argument to every protocol request and accessor this control
        /// creates.
        /// </summary>
        private string _selectedPortName = string.Empty;

        private string _reduFilename;

        #region 外部属性
        /// <summary>
        /// Write-only, so a control made with the parameterless constructor can still receive a
        /// proxy.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            set { _serverProxy = value; }
        }

        #endregion

        #region 反序列化XML
        /// <summary>
        /// 反序列化XML
        /// </summary>
        private bool DeserializeRedusFile(string fileName, out SenderSaveConfig sysParaCfg)
        {
            //不用usging十分重要，防止异常抛出产生文件占用，使得ofd.ShowDialog()不能正常进行
            XmlSerializer ser = null;
            // Declared outside the try so the finally block can close them on every exit path:
            // early return, success or exception.
            StreamReader reader = null;
            XmlReader trx = null;
            sysParaCfg = null;
            string exceptionMsg = string.Empty;

            try
            {
                ser = new XmlSerializer(typeof(SenderSaveConfig));
                reader = new StreamReader(fileName);
                trx = XmlReader.Create(reader);
                // CanDeserialize checks that the root element matches SenderSaveConfig; on a
                // mismatch the method returns false and the out value stays null.
                if (!ser.CanDeserialize(trx))
                {
                    return false;
                }
                sysParaCfg = (SenderSaveConfig)ser.Deserialize(trx);

                if (sysParaCfg == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, such as an unreadable file or malformed XML, is logged and
                // reported as false instead of being rethrown.
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(ex.ToString());
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (trx != null)
                {
                    trx.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Leaves the grid empty without any message if the file is missing or cannot be
        /// deserialized.
        /// </summary>
        private void showReduInfo()
        {
            string fileName = _reduFilename;

            if (!File.Exists(fileName))
            {
                return;
            }

            if (!DeserializeRedusFile(fileName, out _senderSaveConfig))
            {
                return;
            }
            if (_senderSaveConfig == null || _senderSaveConfig.Redus.Count < 0)
            {
                return;
            }

            // Each entry is added through ReduInfoRowOP as AddRedu, which puts a Clone of it into
            // the binding source.
            foreach (var item in _senderSaveConfig.Redus)
            {
                ReduInfoRowOP(item, ReduEditType.AddRedu);
            } 
        }
        private void InitialReduInfo()
        {
            // Splits the client width, minus the row-header width and 2 px, evenly over the four
            // columns with integer division. For example, a client width of 646 and a row header
            // of 42 give (646 - 42 - 2) / 4 = 150 px per column.
            int width = (dataGridView_reduInfo.ClientSize.Width - dataGridView_reduInfo.RowHeadersWidth - 2) / 4;

            DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn.Name = "MasterSenderIndex";
            dataGridViewTextBoxColumn.HeaderText = "主发送卡序号";
            // DataPropertyName ties the column to the property of the same name on each
            // SenderRedundancyInfo in _reduInfoBinding.
            dataGridViewTextBoxColumn.DataPropertyName = "MasterSenderIndex";

            dataGridViewTextBoxColumn.Width = width;
            dataGridView_reduInfo.Columns.Add(dataGridViewTextBoxColumn);


            dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn.Name = "MasterPortIndex";
            dataGridViewTextBoxColumn.HeaderText = "主网口序号";
            dataGridViewTextBoxColumn.DataPropertyName = "MasterPortIndex";

            dataGridViewTextBoxColumn.Width = width;
            dataGridView_reduInfo.Columns.Add(dataGridViewTextBoxColumn);

            dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn.Name = "SlaveSenderIndex";
            dataGridViewTextBoxColumn.HeaderText = "从发送卡序号";
            dataGridViewTextBoxColumn.DataPropertyName = "SlaveSenderIndex";

            dataGridViewTextBoxColumn.Width = width;
            dataGridView_reduInfo.Columns.Add(dataGridViewTextBoxColumn);

            dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn.Name = "SlavePortIndex";
            dataGridViewTextBoxColumn.HeaderText = "从网口序号";
            dataGridViewTextBoxColumn.DataPropertyName = "SlavePortIndex";

            dataGridViewTextBoxColumn.Width = width;
            dataGridView_reduInfo.Columns.Add(dataGridViewTextBoxColumn);



            // With auto-generation off, setting DataSource adds no columns beyond the four built
            // above.
            dataGridView_reduInfo.AutoGenerateColumns = false;
            dataGridView_reduInfo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_reduInfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_reduInfo.DataSource = _reduInfoBinding;
        }

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int GetSystemMetrics(int SM_CYVSCROLL);

        /// <summary>
        /// Lowers all four indices by one in place. For example, master sender 1, port 2 becomes 0,
        /// 1. It is only called on clones in SendReduToHW, so the grid keeps the file values.
        /// </summary>
        private void ReduInfoReduce(ref SenderRedundancyInfo reduInfo)
        {
            reduInfo.MasterPortIndex--;
            reduInfo.MasterSenderIndex--;
            reduInfo.SlavePortIndex--;
            reduInfo.SlaveSenderIndex--;
        }


        /// <summary>
        /// Only AddRedu is handled; a ModifyRedu call does nothing.
        /// </summary>
        private void ReduInfoRowOP(SenderRedundancyInfo reduInfo, ReduEditType reduEditType)
        {
            if (ReduEditType.AddRedu == reduEditType)
            {
                _reduInfoBinding.Add(reduInfo.Clone());
            }
        }

        /// <summary>
        /// 设置冗余中的端口为主,和主网口对应的入口配置闪断检测电平为低电平
        /// </summary>
        /// <param name="portIndex"></param>
        private void SendMasterPortFlag(int portIndex)
        {
            // Builds one master-flag write for the given port index on the selected port, with no
            // completion callback, and sends it.
            PackageRequestWriteData packageRequest =
               TGProtocolParser.SetMasterOrSlave(_selectedPortName, 255, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteMasterFlagComplete", false, portIndex, true, null, null);
            _serverProxy.SendRequestWriteData(packageRequest);

            // Pauses between per-port requests, since SendReduToHW calls this once for each port
            // in a loop.
            CustomTransform.Delay(10);
        }

        /// <summary>
        /// Only WriteConfigRes.Succeed moves the chain on to SaveToHardware; any other result ends
        /// it with no message.
        /// </summary>
        private void SendReduInfoCompletedCallBack(WriteConfigRes res)
        {
            if (res == WriteConfigRes.Succeed)
            {
                SaveToHardware();
            }
        }

        #region  多线程提示框
        //多线程弹窗
        private void ShowCustomMessageBox(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, Nova.Windows.Forms.MessageBoxIconType messageType)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                    {
                        ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
                    }));
                return;
            }
            
            // When the parent is hidden, the box goes to the first open form instead, through
            // Invoke when that form needs it. Calls from a non-UI thread are marshalled to the
            // UI thread first.
            if (parent != null && !parent.Visible)
            {
                // The fallback applies only when at least one form is open; otherwise the box is
                // shown with the hidden parent.
                if (Application.OpenForms != null && Application.OpenForms.Count > 0)
                {
                    Form f = Application.OpenForms[0];
                    if (f.InvokeRequired)
                    {
                        f.Invoke(new MethodInvoker(() =>
                            {
                                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(f, sMsg, sTitle, Button, messageType);
                            }));
                    }
                    else
                    {
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(f, sMsg, sTitle, Button, messageType);
                    }
                    return;
                }
            }

            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);

        }
        #endregion


        /// <summary>
        /// Runs SendSaveParams whatever the completion arguments contain, so the save commands
        /// follow every finished SaveReduInfoToHW call.
        /// </summary>
        private void OnSaveReduInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            SendSaveParams();
        }

        /// <summary>
        /// 完成一个请求的处理
        /// </summary>

        private void CompleteRequestDealing(Object sender, CompletePackageRequestEventArgs e)
        {
            // Handles the completion on the UI thread. A call from another thread is re-invoked
            // through Invoke with the same sender and arguments.
            if (!this.InvokeRequired)
            {
                if (e.Request is PackageRequestWrite)
                {
                    PackageRequestWrite packageRequest = (PackageRequestWrite)e.Request;
                    string strTag = packageRequest.Tag;
                }
            }
            else
            {
                CompletePackageRequestEventHandler mydelegate = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                base.Invoke(mydelegate, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Chooses the timeouts by proxy type. An LCTServerMessageProxy uses the base values, while
        /// any other proxy adds 10000 to both the special-package timeout and the save timeout. The
        /// ushort cast wraps if SAVE_PARAMS_TIMEOUT + 10000 exceeds 65535.
        /// </summary>
        private void SendSaveParams()
        {
            SpecialPackageRequest specialPackageRequest = null;
            int saveParamTimeout =
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;

            if (_serverProxy is LCTServerMessageProxy)
            {               
                specialPackageRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT);
                saveParamTimeout = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
            }
            else
            {                
                specialPackageRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, (ushort)(SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT + 10000));
                saveParamTimeout = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT + 10000;
            }
           
            int specialPackageResult;
            // The special package has to start before the save writes are sent. If it does not
            // start, nothing is sent and the method returns with no message.
            if (!_serverProxy.SendStartRequestSpecialPacke(specialPackageRequest, out specialPackageResult))
            {
                return;
            }

            if (_serverProxy != null)
            {               
                //3.配置下半场2,03命令(os口资源表)
                PackageRequestWriteData packageRequest =
                    TGProtocolParser.SetSaveSendCardsParameters(_selectedPortName,
                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                        "SetSaveSendCardsParameters", false, 0, null, CompleteRequestDealing);
                // Reserved2 links each save write to the special package opened above. The same
                // value is set on all four requests.
                packageRequest.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                _serverProxy.SendRequestWriteData(packageRequest);

                //4.配置下半场1,203命令(分配关系)
                packageRequest = TGProtocolParser.SetSaveDistributeParameters(_selectedPortName,
                        SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                        "SetSaveSendCardsParameters", false, 0, null, CompleteRequestDealing);
                packageRequest.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                _serverProxy.SendRequestWriteData(packageRequest);

                //5. 通知发送卡区域-设备-数据包编号状态参数保存  0xb80
                packageRequest =
                    TGProtocolParser.SetParameterStore2SpiFlash(_selectedPortName,
                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        saveParamTimeout,
                        "SetParameterStore2SpiFlash", false, 0, null, CompleteRequestDealing);
                // This write and the next one use saveParamTimeout, which is longer for
                // non-LCTServerMessageProxy proxies. The first two writes use
                // SENDER_SIMPLYFILE_TIMEOUT.
                packageRequest.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                _serverProxy.SendRequestWriteData(packageRequest);

                packageRequest =
                    TGProtocolParser.SetParameterSender3D(_selectedPortName,
                                             SystemAddress.SENDER_BROADCAST_ADDRESS,
                                             SystemAddress.PORT_BROADCAST_ADDRESS,
                                             SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                             saveParamTimeout,
                                              "", false, 0, null, CompleteRequestDealing);
                packageRequest.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                _serverProxy.SendRequestWriteData(packageRequest);
            }
        }

        /// <summary>
        /// Passes _senderSaveConfig.Redus, the list loaded from the file, not the decremented
        /// copies built in SendReduToHW. It returns true when the save was started and false when
        /// the list is empty. Completion continues in OnSaveReduInfoComplete.
        /// </summary>
        private bool SaveToHardware()
        {
            string sendToHWMsg = string.Empty;

            if (_senderSaveConfig.Redus.Count > 0)
            {

                RedundancyInfoAccessor reduInfoAccessor = new RedundancyInfoAccessor(_serverProxy, _hwCardType, _selectedPortName);
                reduInfoAccessor.SaveReduInfoToHW(_senderSaveConfig.Redus, OnSaveReduInfoComplete);

                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("保存冗余信息！");
                return true;
            }
            else
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("没有发送冗余信息，跳过保存冗余！");
                return false;
            }
        }

        /// <summary>
        /// 发送冗余设置信息到硬件
        /// </summary>

        /// <returns></returns>
        private bool SendReduToHW()
        {
            // Starts the send chain and returns as soon as the requests are issued; the hardware
            // result arrives later through SendReduInfoCompletedCallBack.
            string sendToHWMsg = string.Empty;
            int maxPorts;
            ReduCofigAccessor reduCofigAccessor;
            List<SenderRedundancyInfo> senderRedus;
            // An empty grid shows an error box on ParentForm and sends nothing, not even the
            // master flags.
            if (_reduInfoBinding.Count == 0)
            {
                sendToHWMsg = "冗余信息设置表中没有行！";
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sendToHWMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                return false;
            }

            //1.下发置主指令
            maxPorts = CustomTransform.GetMaxPortBySenderDic(_serverProxy, _selectedPortName);
            // Sends one master-flag write for each port index from 0 to maxPorts - 1. If maxPorts
            // is 0 or less, no flags are sent.
            for (int i = 0; i < maxPorts; i++)
            {
                SendMasterPortFlag(i);
            }

            //2.下发冗余数据信息
            reduCofigAccessor = new ReduCofigAccessor(_serverProxy, _selectedPortName);
            senderRedus = new List<SenderRedundancyInfo>();
            // Each row is cloned before ReduInfoReduce, so lowering the indices does not change
            // the bound items shown in the grid.
            for (int i = 0; i < _reduInfoBinding.Count; i++)
            {
                SenderRedundancyInfo tempRedu = (SenderRedundancyInfo)((SenderRedundancyInfo)_reduInfoBinding[i]).Clone();
                ReduInfoReduce(ref tempRedu);
                senderRedus.Add(tempRedu);
            }
            reduCofigAccessor.SendReduInfo(senderRedus, SendReduInfoCompletedCallBack);

            sendToHWMsg = "正在设置冗余信息，请稍后...";
            return true;
        }

        /// <summary>
        /// Writes 1-based numbers into the row headers of the added block. It then renumbers every
        /// row after that block, so an insertion in the middle keeps the numbers in sequence. For
        /// example, 2 rows added at index 1 of a 5-row grid get "2" and "3", and rows 3 and 4
        /// become "4" and "5".
        /// </summary>
        private void dataGridView_reduInfo_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
            {
                dataGridView_reduInfo.Rows[e.RowIndex + i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView_reduInfo.Rows[e.RowIndex + i].HeaderCell.Value = (e.RowIndex + i + 1).ToString();
            }
            for (int i = (e.RowIndex + e.RowCount); i < dataGridView_reduInfo.Rows.Count; i++)
            {
                dataGridView_reduInfo.Rows[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView_reduInfo.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
        }
    }
}
