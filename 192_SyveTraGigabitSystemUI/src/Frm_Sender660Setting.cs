/*
 * Edits the list of receiving-card configuration files stored on the sender card behind a chosen
 * port, and that card's custom names. Choosing a port reads the stored files into _configBs (the
 * list box source) and rebuilds _sender660Creator. Every add, delete, rename and move must be
 * applied to both so their order matches. For card types that need names, the name table is then
 * read into the grid. Saving builds the package on a worker task and then writes it to the device.
 * Hardware callbacks marshal to the UI thread and close the modal wait dialog opened by
 * ShowProcessForm.
 */
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 发送卡配置文件设置窗口
    /// </summary>
    public partial class Frm_Sender660Setting : Form, ILCTFunctionForm
    {
        //多国语言
        public static Hashtable _hsLangTable = new Hashtable();

        //主窗口控制类对象
        private ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// 代理类
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            set
            {
                _serverProxy = value;
            }
            get
            {
                return _serverProxy;
            }
        }

        //首次打开页面是否处于试用模式的标志
        private bool _isDemoMode = false;

        /// <summary>
        /// 主页面运行模式，试用模式下为true
        /// </summary>
        public Boolean IsDemoMode
        {
            set
            {
                // Only a change of value updates the title, so assigning false to a fresh form
                // does nothing. The title is built from _windowText, which UpdateLanguage
                // captures, so UpdateLanguage must run before this setter.
                if (_isDemoMode != value)
                {
                    _isDemoMode = value;
                    if (_isDemoMode)
                    {
                        this.Text = _windowText + DemoStr;
                    }
                    else
                    {
                        //设置主窗口标题文本，试用模式加：(试用)
                        this.Text = _windowText;
                    }
                }
            }
        }

        /// <summary>
        /// Binding source behind listBox_fileInfo. Each item is a ComboBoxDataSet whose Name is
        /// shown and whose Data holds the Configuration660DataPrams. Its order must match the order
        /// kept in _sender660Creator.
        /// </summary>
        private BindingSource _configBs = new BindingSource();

        /// <summary>
        /// Configuration list from the last successful read. The creator is rebuilt from this same
        /// list.
        /// </summary>
        private List<Configuration660DataPrams> _lastConfiguartion = new List<Configuration660DataPrams>();

        /// <summary>
        /// Holds the editable configuration set that the add, delete, rename, move and save actions
        /// work on. It is replaced by one built from the device's list after each successful read.
        /// </summary>
        private Sender660ConfigDataCreator _sender660Creator = new Sender660ConfigDataCreator(null);

        //初始化语言文件
        private string _langFileName = "";
        private string _proxyLangName = "";

        //标题栏显示的文本信息
        private string _windowText = "";

        /// <summary>
        /// Suffix appended to the title in demo mode. UpdateLanguage replaces it with the
        /// translated text in parentheses.
        /// </summary>
        private string DemoStr = "(No Hardware)";

        /// <summary>
        /// 选择的串口名称
        /// </summary>
        private string _selectedPortName = "";

        //高级配置端口号
        private SendTo660ConfigParams _setParams = new SendTo660ConfigParams();

        /// <summary>
        /// 用于显示操作处理中信息的对话框
        /// </summary>
        Form_ProcessingEx _processForm = null;

        //高级配置窗口
        private Frm_660AdvancedConfig _form660AdvancedConfig = new Frm_660AdvancedConfig();

        //当前选择的控制器类型
        private NSCardType _cardType = NSCardType.SCTEN;

        private Font _softwareFont = null;

        //自定义配置名称的控制器
        private SenderProConfigAccessor _senderProConfigAccessor = null;

        /// <summary>
        /// Size limit in bytes passed to the package builder when the card reports no storage size.
        /// </summary>
        private const int MAXSIZE = 1425408;

        /// <summary>
        /// Paths of the temporary files produced by the package builder during a save.
        /// OnSet660ConfigCallBack deletes them and clears the list.
        /// </summary>
        private List<string> fileList = null;

        private List<ScanBdRecordNoSendParams> tempParamsList = new List<ScanBdRecordNoSendParams>();

        // 是否支持配置文件V2.0
        private bool _isSupportConfigurationFileV20 = false;

        /// <summary>
        /// Last name table read from the card. SetCfgToHW edits it and writes it back, and does
        /// nothing while it is null.
        /// </summary>
        ReadSenderProConfigInfo _senderProConfigInfo = null;

        #region 构造
        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_Sender660Setting()
        {
            InitializeComponent();
        }
        #endregion

        #region 窗口消息响应
        /// <summary>
        /// 窗体加载事件处理
        /// </summary>
        private void Frm_Sender660Setting_Load(object sender, EventArgs e)
        {
            // Init binds the empty list first. The port box is then filled from the main window's
            // equipment table under its lock. Only system controllers are kept, and the SCT, SCT3
            // and SCT3_2E types are left out.
            Init();
            //可使用的串口个数只与主窗口打开的串口个数一致
            if (_serverProxy != null)
            {
                string[] keys = new string[_serverProxy.EquipmentTable.Keys.Count];
                comboBox_selectedPort.Items.Clear();
                lock (_serverProxy.EquimentObject)
                {
                    _serverProxy.EquipmentTable.Keys.CopyTo(keys, 0);
                    for (int i = 0; i < keys.Length; i++)
                    {
                        EquipmentInfo equipmentInfo = _serverProxy.EquipmentTable[keys[i]];
                        if (CustomTransform.IsSystemController(equipmentInfo.ModuleID))
                        {
                            NSCardType cardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[keys[i]].ModuleID);
                            if (cardType != NSCardType.SCT
                                 && cardType != NSCardType.SCT3 && cardType != NSCardType.SCT3_2E)
                                comboBox_selectedPort.Items.Add(keys[i]);
                        }
                    }
                }
            }
            // _cardType still holds its initial value here. The height is set again for each port
            // in comboBox_selectedPort_SelectedIndexChanged.
            EnableControl(CustomTransform.IsNeedRenameEquipmentName(_cardType));
        }        

        private void Frm_Sender660Setting_Shown(object sender, EventArgs e)
        {
            if (comboBox_selectedPort.Items.Count != 0)
            {
                // Selecting the first port raises SelectedIndexChanged, which starts the first
                // read from hardware.
                comboBox_selectedPort.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 用于显示操作处理中信息的对话框。
        /// </summary>
        /// <param name="msg">显示在对话框中的提示文本影响</param>
        delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            // Any earlier progress dialog is disposed and a new one is shown with ShowDialog,
            // which blocks this call until CloseProcessForm closes it. Calls made from other
            // threads are passed to the UI thread with Invoke.
            if (!InvokeRequired)
            {
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }
                else
                {
                    _processForm.Dispose();
                }
                _processForm = new Form_ProcessingEx();
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.ShowDialog(); 
            }
            else
            {
                ShowProcessFormDele d = ShowProcessForm;
                Invoke(d, new object[] { msg, isShowCancelButton });
            }
        }

        /// <summary>
        /// 关闭正在处理中窗口
        /// </summary>
        delegate void CloseProcessFormDele();
        protected virtual void CloseProcessForm()
        {
            // Also runs on the UI thread. It does nothing when there is no live dialog, so a
            // second call has no effect.
            if (!InvokeRequired)
            {
                //隐藏正在操作窗口
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
            else
            {
                CloseProcessFormDele d = CloseProcessForm;
                Invoke(d);
            }

        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 完成窗口运行数据的初始化工作
        /// </summary>
        private void Init()
        {
            // A placeholder item is added and then removed, so the bound source starts empty.
            // DisplayMember and ValueMember point the list box at ComboBoxDataSet.Name and Data,
            // which GetSelectedFileOrNotice relies on when it casts SelectedValue.
            Configuration660DataPrams configParams = new Configuration660DataPrams();
            configParams.ConfigFileName = "ss1";
            // 初始窗体加载界面配置文件列表数据
            _configBs.Add(new ComboBoxDataSet("a", configParams));
            listBox_fileInfo.DisplayMember = "Name";
            listBox_fileInfo.ValueMember = "Data";

            _configBs.Clear();
            listBox_fileInfo.DataSource = _configBs;
        }
        #endregion

        #region 获取配置信息

        /// <summary>
        /// 切换端口是自动读取配置信息
        /// </summary>
        /// <param name="selectedPort">当前选择端口名称</param>
        private void LoadDataFromHW(string selectedPort)
        {
            // The read request is sent first and then the modal wait dialog is shown.
            // OnGet660ConfigCallBack closes that dialog, or CompleteReadSenderProConfig does when
            // a name read follows.
            Sender660ConfigAccessor sender660Accessor = new Sender660ConfigAccessor(_serverProxy, selectedPort);
            sender660Accessor.GetSender660Config(OnGet660ConfigCallBack, null);
            string strWait = "";
            if (!CustomTransform.GetLanguageString("Getting660Setting", _hsLangTable, out strWait))
            {
                strWait = "正在获取配置信息，请稍后...";
            }
            ShowProcessForm(strWait, false);
        }

        /// <summary>
        /// 取下位机配置信息回调函数
        /// </summary>
        /// <param name="readInfo"></param>
        /// <param name="userToken"></param>
        delegate void OnGet660ConfigCallBackDele(ReadSsender660ConfigInfo readInfo, object userToken);
        private void OnGet660ConfigCallBack(ReadSsender660ConfigInfo readInfo, object userToken)
        {
            if (!InvokeRequired)
            {
                // A successful read that reports stored configurations replaces both the list and
                // the creator from the same list, so their order matches. In any other case the
                // previous contents stay.
                if (readInfo.ReadRes == ReadConfigRes.SUCCESS)
                {
                    if (readInfo.IsUsedConfig)
                    {
                        _configBs.Clear();
                        _lastConfiguartion = readInfo.ConfigurationDataParamsList;                        
                        for (int i = 0; i < readInfo.ConfigurationDataParamsList.Count; i++)
                        {
                            Configuration660DataPrams configParams = readInfo.ConfigurationDataParamsList[i];
                            string fileName = configParams.ConfigFileName;
                            ComboBoxDataSet fileInfo = new ComboBoxDataSet(fileName, configParams);
                            _configBs.Add(fileInfo);
                        }

                        // 根据获取的配置信息，更新加载配置缓存类
                        _sender660Creator = new Sender660ConfigDataCreator(_lastConfiguartion);
                    }
                }
                // 如果是V3及V4接收卡，则需要读取自定义配置名称
                if (CustomTransform.IsNeedRenameEquipmentName(_cardType))
                {
                    // For these card types the wait dialog stays open here.
                    // CompleteReadSenderProConfig closes it after the name table has been read.
                    ReadCfgName();
                }
                else
                {
                    CloseProcessForm();
                }
            }
            else
            {
                OnGet660ConfigCallBackDele d = OnGet660ConfigCallBack;
                Invoke(d, new object[] { readInfo, userToken });
            }
        }
        #endregion

        #region 保存配置文件

        /// <summary>
        /// 组装配置文件数据，并存储到硬件,配置文件分割存储
        /// </summary>
        /// <param name="selectedProt">端口名称</param>
        private void SaveDataToHW(string selectedProt)
        {
            Sender660ConfigAccessor sender660Accessor = new Sender660ConfigAccessor(_serverProxy, selectedProt);
            List<ScanBdRecordNoSendParams> paramsList = new List<ScanBdRecordNoSendParams>();
            Sender660OperateError err = Sender660OperateError.NO_CHANGED;    
            int maxSize = MAXSIZE;
            string firstOutFileName = "";

            // Package building runs on a worker task while ShowProcessForm below blocks the UI
            // thread in a modal dialog. The task closes that dialog when it finishes, and that is
            // how the checks after ShowProcessForm come to read err, paramsList, fileList and
            // firstOutFileName.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                GetIsSupportConfigurationFileV20();

                if (_isSupportConfigurationFileV20)
                {
                    // With V2.0 support and a nonzero reported size, the limit becomes that many
                    // MiB: a size of 4 gives 4 × 1024 × 1024 = 4194304 bytes. Both branches call
                    // the same builder and differ only in maxSize.
                    byte size = sender660Accessor.GetStorageSpaceSize();
                    if (size != 0)
                    {
                        maxSize = size * 1024 * 1024;
                    }
                    err = _sender660Creator.Get660DataPackV20(0x0F000000, out paramsList, out fileList, maxSize, out firstOutFileName);
                }
                else
                {
                    err = _sender660Creator.Get660DataPackV20(0x0F000000, out paramsList, out fileList, maxSize, out firstOutFileName);
                }

                //隐藏正在操作窗口
                CloseProcessForm();
            });

            string strWait = "";
            if (!CustomTransform.GetLanguageString("Getting660Setting", _hsLangTable, out strWait))
            {
                strWait = "正在获取配置信息，请稍后...";
            }
            ShowProcessForm(strWait, false);

            // OUT_OF_RANGE appends the name of the first file that no longer fits, and NO_CHANGED
            // stops without writing. Each early exit re-enables the controls that the save button
            // disabled.
            if (err == Sender660OperateError.OUT_OF_RANGE)
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("NotEnoughStorageTip", _hsLangTable, out msg))
                {
                    msg = "内存不足。新增文件中，从如下文件开始不能发送。";
                }
                msg = msg + Environment.NewLine + Environment.NewLine +firstOutFileName ;
                EnabledControl(true);
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                return;
            }
            // 保存的时候，先判断配置信息是否有变化,如果没有变化，则不进行保存
            else if (err == Sender660OperateError.NO_CHANGED)
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("SettingNoChanged", _hsLangTable, out msg))
                {
                    msg = "配置信息没有改变！";
                }
                EnabledControl(true);
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                return;
            }

            // 如果当前接收卡的串口不在下位机正在运行的程序列表中,则保存失败
            if (!_serverProxy.EquipmentTable.ContainsKey(comboBox_selectedPort.Text))
            {
                // Reached when the port is no longer in the main window's equipment table at write
                // time.
                string msg = "";
                if (!CustomTransform.GetLanguageString("SaveFault", _hsLangTable, out msg))
                {
                    msg = "保存失败！";
                }
                EnabledControl(true);
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                return;
            }

            // 如果设置的子口数与设备子口数一致，则将子口全部发送
            if (_setParams.SenderAddrList.Count == _serverProxy.EquipmentTable[comboBox_selectedPort.Text].EquipTypeCount || _setParams == null || _setParams.SenderAddrList==null || _setParams.SenderAddrList.Count==0)
            {
                // All sub-ports are written when no advanced selection was made, or when the
                // selection's count equals the device's EquipTypeCount. Otherwise only the
                // sub-ports listed in _setParams receive the data.
                sender660Accessor.SetSender660Config(paramsList, fileList, OnSet660ConfigCallBack, null);
            }
            else  //否则根据设置来发
            {
                sender660Accessor.SetSender660Config(_setParams, paramsList, fileList, OnSet660ConfigCallBack, null);
            }

            string strWait2 = "";
            if (!CustomTransform.GetLanguageString("SendingConfiguration", _hsLangTable, out strWait2))
            {
                strWait2 = "正在发送配置信息，请稍后...";
            }
            // OnSet660ConfigCallBack closes this wait dialog and re-enables the controls.
            ShowProcessForm(strWait2, false);
        }

        private void GetIsSupportConfigurationFileV20()
        {
            // The flag is reset first, so a failed or incomplete reply leaves it false. The
            // callback changes it only when the sender reports a function table containing the
            // V2.0 entry, and then takes that entry's value.
            _isSupportConfigurationFileV20 = false;
            SenderFunctionManagementAccessor.Instance.GetOneSenderFunctionList(_serverProxy, _selectedPortName, 0, (bool res, GetSenderFunctionListInfoEventArgs args) =>
              {
                  if (res)
                  {
                      if (args != null)
                      {
                          if (args.IsSupportSenderFunctionTable)
                          {
                              if (args.SenderFunctionTable.SenderFunctionDictionary != null)
                              {
                                  if (args.SenderFunctionTable.SenderFunctionDictionary.ContainsKey(SenderFunctionTable.SenderConfigurationFileV20))
                                  {
                                      _isSupportConfigurationFileV20 = args.SenderFunctionTable.SenderFunctionDictionary[SenderFunctionTable.SenderConfigurationFileV20];
                                  }
                              }
                          }
                      }
                  }
              });
        }

        /// <summary>
        /// 是否已经选择文件操作
        /// </summary>
        /// <returns></returns>
        private bool IsSelectedFile()
        {
            // SelectedValue is the Data of the selected ComboBoxDataSet, and it is null when
            // nothing is selected.
            if (listBox_fileInfo.SelectedValue == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 如果选择了操作文件则返回文件名称
        /// 反之则提示“请选择要操作的文件”信息
        /// </summary>
        /// <returns>返回操作的文件名称</returns>
        private string GetSelectedFileOrNotice()
        {
            // Returns string.Empty after showing a message when nothing is selected. Every caller
            // treats an empty result as a stop.
            if (!IsSelectedFile())
            {
                String msg = "";
                if (!CustomTransform.GetLanguageString("SelectOperateFile", _hsLangTable, out msg))
                {
                    msg = "请选择要操作的文件！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR); 
                return string.Empty;
            }
            Configuration660DataPrams configParams = (Configuration660DataPrams)listBox_fileInfo.SelectedValue;
            return configParams.ConfigFileName;
        }

        delegate void OnSet660ConfigCallBackDele(WriteConfigRes writeRes, object userToken);
        private void OnSet660ConfigCallBack(WriteConfigRes writeRes, object userToken)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { OnSet660ConfigCallBack(writeRes, userToken); }));
                return;
            }
            string msg = "";

            //隐藏正在操作窗口
            CloseProcessForm();
            // 删除生成的EXP子配置文件
            if (fileList != null && fileList.Count > 0)
            {
                // The temporary files made for the package are deleted whatever the write result,
                // before the result message is shown.
                for (int i = 0; i < fileList.Count; i++)
                {
                    if (File.Exists(fileList[i]))
                    {
                        File.Delete(fileList[i]);
                    }
                }
                fileList.Clear();
            }
            if (writeRes == WriteConfigRes.SUCCESS)
            {
                msg = "";
                if (!CustomTransform.GetLanguageString("SaveSucceed", _hsLangTable, out msg))
                {
                    msg = "保存成功!";
                }
                CustomMessageBox.ShowCustomMessageBox(this,
                    msg, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
            }
            else
            {
                msg = "";
                if (!CustomTransform.GetLanguageString("SaveFault", _hsLangTable, out msg))
                {
                    msg = "保存失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
            }

            EnabledControl(true);
        }

        /// <summary>
        /// 显示配置操作的错误信息
        /// </summary>
        /// <param name="err"></param>
        private void Show660OperationError(Sender660OperateError err)
        {
            string msg = "";
            // Maps each creator error to a translated message. OUT_OF_RANGE uses the SaveFault key
            // with its own fallback text. Values not listed leave msg empty, and the error box is
            // still shown.
            switch (err)
            {
                case Sender660OperateError.EXIST:
                    msg = "";
                    if (!CustomTransform.GetLanguageString("FileExist", _hsLangTable, out msg))
                    {
                        msg = "文件名已经存在！";
                    }
                    break;
                case Sender660OperateError.NO_THIS_FILE:
                    msg = "";
                    if (!CustomTransform.GetLanguageString("NoSuchFile", _hsLangTable, out msg))
                    {
                        msg = "不存在该文件！";
                    }
                    break;
                case Sender660OperateError.NO_CHANGED:
                    msg = "";
                    if (!CustomTransform.GetLanguageString("SettingNoChanged", _hsLangTable, out msg))
                    {
                        msg = "配置信息没有改变!";
                    }
                    break;
                case Sender660OperateError.OUT_OF_RANGE:
                    msg = "";
                    if (!CustomTransform.GetLanguageString("SaveFault", _hsLangTable, out msg))
                    {
                        msg = "存储空间不足！";
                    }
                    break;
                case Sender660OperateError.OUT_OF_COUNT:
                    msg = "";
                    if (!CustomTransform.GetLanguageString("MaxThanConfigCount", _hsLangTable, out msg))
                    {
                        msg = "大于允许的配置文件数!";
                    }
                    break;
                default:
                    break;
            }
            CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
        }
        #endregion

        #region 多语言及字体
        /// <summary>
        /// 根据语言环境动态更新
        /// </summary>
        /// <param name="langFileName">语言文件名称</param>
        /// <param name="proxyLangName">代理程序集语言文件名称</param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            _langFileName = langFileName;
            _proxyLangName = proxyLangName;
            // The string table is replaced through out, and because it is static the new table is
            // shared by all instances of this form. The title is read into _windowText after
            // MultiLanguageUtils has translated the form, so demo mode appends its suffix to the
            // translated title.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, this.Name + "_String", out _hsLangTable);
            string str = "";
            if (!CustomTransform.GetLanguageString("NoHardware", _hsLangTable, out str))
            {
                str = "未检测到发送卡";
            }
            DemoStr = "(" + str + ")";

            if (!CustomTransform.GetLanguageString("SenderCardName", _hsLangTable, out str))
            {
                str = "名称";
            }
            dataGridView_SendCardName.Columns[0].HeaderText = str;
            //设置主窗口标题文本，试用模式加：(试用)
            _windowText = this.Text;

            return true;
        }

        public bool UpdateFont(Font font)
        {
            // _softwareFont is later passed to the advanced configuration dialog.
            _softwareFont = font;
            this.Font = font;
            return true;
        }

        #endregion

        private void EnableControl(Boolean enable)
        {
            // Changes only the height. At 597 the sender card name group, placed at y = 350, stays
            // visible; at 375 it is cut off.
            if (enable)
            {
                this.Height = 597;
            }
            else
            {
                this.Height = 375;
            }
        }

        private void InitalDataGridView(ReadSenderProConfigInfo readInfo)
        {
            dataGridView_SendCardName.Rows.Clear();
            for (int i = 0; i < readInfo.ConfigurationDataParamsList.Count; i++)
            {
                ConfigurationProDataPrams DataPrams = readInfo.ConfigurationDataParamsList[i];
                // The checkbox takes the enable flag of the first entry only. The grid gets one
                // row per entry, in list order.
                if (i == 0)
                {
                    checkBox_EnableCfgName.Checked = DataPrams.IsEnable;
                    SetEnble();
                }
                dataGridView_SendCardName.Rows.Add(new object[] { DataPrams.ConfigFileName });
            }

            
        }
        /// <summary>
        /// 从接收卡读取自定义配置名称
        /// </summary>
        private void ReadCfgName()
        {
            // Reads _selectedPortName, so the port must be stored before this runs. The reply
            // arrives in CompleteReadSenderProConfig.
            _senderProConfigAccessor = new SenderProConfigAccessor(_serverProxy, _selectedPortName);
            _senderProConfigAccessor.GetSenderProConfig(CompleteReadSenderProConfig, "");
        }

        /// <summary>
        /// 读取自定义配置名称完成回调
        /// </summary>
        /// <param name="readInfo"></param>
        /// <param name="userToken"></param>
        private void CompleteReadSenderProConfig(ReadSenderProConfigInfo readInfo, Object userToken)
        {
            if (!InvokeRequired)
            {
                // On failure the name section is hidden. In both cases the wait dialog left open
                // by OnGet660ConfigCallBack is closed.
                if (readInfo.ReadRes == ReadConfigRes.SUCCESS)
                {
                    _senderProConfigInfo = readInfo;
                    InitalDataGridView(readInfo);
                }
                else
                {
                    EnableControl(false);
                }
                CloseProcessForm();
            }
            else
            {
                CompleteReadSenderProConfigCallBack d = CompleteReadSenderProConfig;
                Invoke(d, new object[] { readInfo, userToken });
            }
        }

        /// <summary>
        /// 配置写入到控制器
        /// </summary>
        private void SetCfgToHW()
        {
            if (_senderProConfigInfo != null)
            {
                // Every entry takes the checkbox state. An entry that has a grid row at the same
                // index also takes that row's name and the function type for _cardType. With three
                // entries and two rows, entries 0 and 1 are fully updated, and entry 2 gets only
                // the enable flag before the loop stops.
                for (int i = 0; i < _senderProConfigInfo.ConfigurationDataParamsList.Count; i++)
                {
                    _senderProConfigInfo.ConfigurationDataParamsList[i].IsEnable = checkBox_EnableCfgName.Checked;
                    if (i >= dataGridView_SendCardName.Rows.Count)
                        break;
                    _senderProConfigInfo.ConfigurationDataParamsList[i].ConfigFileName = (string)dataGridView_SendCardName.Rows[i].Cells[0].Value;
                    //设置functionName;
                    _senderProConfigInfo.ConfigurationDataParamsList[i].FunctionTypeName = CustomTransform.GetFunctionType(_cardType);
                }
                // The whole list is written back, including any entries that had no grid row.
                _senderProConfigAccessor.SetSenderProConfig(_senderProConfigInfo?.ConfigurationDataParamsList, CompleteWriteSenderProConfig, "");
                string strWait = "";
                if (!CustomTransform.GetLanguageString("SendingConfiguration", _hsLangTable, out strWait))
                {
                    strWait = "正在发送配置信息，请稍后...";
                }
                ShowProcessForm(strWait, false);
            }
        }

        /// <summary>
        /// 写入完成回调
        /// </summary>
        /// <param name="writeRes"></param>
        /// <param name="userToken"></param>
        private void CompleteWriteSenderProConfig(WriteConfigRes writeRes, Object userToken)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { CompleteWriteSenderProConfig(writeRes, userToken); }));
                return;
            }
            string msg = "";
            // The result message is shown first, and the wait dialog is closed after the user
            // dismisses it.
            if (writeRes == WriteConfigRes.SUCCESS)
            {
                if (!CustomTransform.GetLanguageString("SaveSucceed", _hsLangTable, out msg))
                {
                    msg = "保存成功!";
                }
                CustomMessageBox.ShowCustomMessageBox(this,
                    msg, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SaveFault", _hsLangTable, out msg))
                {
                    msg = "保存失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
            }
            //隐藏正在操作窗口
            CloseProcessForm();
        }
        #region Event
        private void comboBox_selectedPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the items have been cleared or nothing is selected.
            if (comboBox_selectedPort.SelectedIndex == -1)
                return;

            string selectedPortName = (string)comboBox_selectedPort.SelectedItem;

            int modelID = 0;
            if (_serverProxy != null)
            {
                // When the port is missing from the equipment table, modelID stays 0 and _cardType
                // keeps its previous value.
                lock (_serverProxy.EquimentObject)
                {
                    if (_serverProxy.EquipmentTable != null && _serverProxy.EquipmentTable.ContainsKey(selectedPortName))
                    {
                        modelID = _serverProxy.EquipmentTable[selectedPortName].ModuleID;

                        _cardType = CustomTransform.ModelIdToNSCarType(modelID);
                    }
                }
            }

            // Asynchronous models get the short layout and disabled editing controls, with no
            // hardware read, although the port name is still stored. Other models read the
            // configuration, and their layout height depends on whether the card type needs names.
            if (SyveTra.GigabitSystem.Common.HardwareInfo.HardwareInfoList.IsAsynchronous(modelID))
            {
                _selectedPortName = selectedPortName;
                this.Height = 375;

                EnabledAsynchronousUI(false);
            }
            else
            {
                if (CustomTransform.IsNeedRenameEquipmentName(_cardType))
                {
                    EnableControl(true);
                }
                else
                {
                    EnableControl(false);
                }

                EnabledAsynchronousUI(true);

                _selectedPortName = selectedPortName;
                // 读取选中串口的配置信息
                LoadDataFromHW(selectedPortName);
            }
        }

        private void EnabledAsynchronousUI(bool isEnabled)
        {
            // Unlike EnabledControl, this leaves the port box and the file list usable, so another
            // port can still be chosen.
            groupBox_SendCardName.Enabled = isEnabled;
            crystalButton_moveUp.Enabled = isEnabled;
            crystalButton_moveDown.Enabled = isEnabled;
            crystalButton_advancedConfig.Enabled = isEnabled;
            crystalButton_addCofigFile.Enabled = isEnabled;
            crystalButton_delConfigFile.Enabled = isEnabled;
            crystalButton_changeFileName.Enabled = isEnabled;
            crystalButton_saveToHW.Enabled = isEnabled;
        }

        private void crystalButton_moveUp_Click(object sender, EventArgs e)
        {
            string strFileName = GetSelectedFileOrNotice();
            if (strFileName == string.Empty)
            {
                return;
            }

            // The selected item moves one slot up in both the creator and the binding source, and
            // the selection follows it: an item at index 2 ends at index 1 and stays selected. The
            // first item cannot move up.
            Object item = _configBs.Current;
            int pos = _configBs.IndexOf(item);
            if (pos == 0)
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("HaveMoveToFirst", _hsLangTable, out msg))
                {
                    msg = "已经移动到第一项！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                return;
            }
            _sender660Creator.ChangedConfigurationPos(strFileName, -1);
            _configBs.RemoveCurrent();
            _configBs.Insert(pos - 1, item);
            _configBs.CurrencyManager.Position = pos - 1;
        }

        private void crystalButton_moveDown_Click(object sender, EventArgs e)
        {
            string strFileName = GetSelectedFileOrNotice();
            if (strFileName == string.Empty)
            {
                return;
            }

            Object item = _configBs.Current;
            int pos = _configBs.IndexOf(item);
            // count is the last index, so with four items the item at index 3 cannot move down.
            int count = _configBs.Count - 1;
            if (pos == count)
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("HaveMoveToLast", _hsLangTable, out msg))
                {
                    msg = "已经移动到最后一项！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                return;
            }

            _sender660Creator.ChangedConfigurationPos(strFileName, 1);

            _configBs.RemoveCurrent();
            _configBs.Insert(pos + 1, item);
            _configBs.CurrencyManager.Position = pos + 1;
        }

        private void crystalButton_addCofigFile_Click(object sender, EventArgs e)
        {
            string[] fileNames, shortNames;
            //选择解析的配置文件
            using (OpenFileDialog openFile = new OpenFileDialog())
            {
                openFile.Multiselect = true;

                string str = string.Empty;
                if (!CustomTransform.GetLanguageString("ScannerConfigFile", _hsLangTable, out str))
                {
                    str = "接收卡配置文件";
                }

                // Accepts both .rcfgx and .rcfg files, and several can be picked at once.
                openFile.Filter = str + "(*.rcfgx/*.rcfg)|*.rcfgx;*.rcfg";
                if (openFile.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                fileNames = openFile.FileNames;
                shortNames = openFile.SafeFileNames;
            }
            // 检查文件名称的长度
            if (!CheckFileNameIsValid(shortNames))
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("FileNameLengthNotMore60", _hsLangTable, out msg))
                {
                    msg = "配置文件命名长度不能超过32个字符！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                return;
            }

            // All names are checked before any file loads, so one name that is too long rejects
            // the whole selection. Each file then loads on its own. An exception shows an error
            // with the failing file's index, and the loop continues with the next file.
            for (int i = 0; i < fileNames.Length; i++)
            {
                try
                {
                    // 从文件中读取接收卡配置文件，将其添加到配置列表控件中
                    LoadScannerConfigFile(fileNames[i]);
                }
                catch (Exception)
                {
                    string msg = "";
                    if (!CustomTransform.GetLanguageString("LoadConfigFileError", _hsLangTable, out msg))
                    {
                        msg = "从文件加载信息失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, msg + "--" + i.ToString(), "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                }
            }
        }

        private bool CheckFileNameIsValid(string[] fileNames)
        {
            // SafeFileNames include the extension, so it counts toward the 38-character limit:
            // "panel.rcfgx" is 11 characters. A null or empty array also fails.
            if (fileNames == null || fileNames.Length == 0)
            {
                return false;
            }
            foreach (string fileName in fileNames)
            {
                if (fileName.Length > 38)
                {
                    return false;
                }
            }
            return true;
        }

        private void LoadScannerConfigFile(string fileName)
        {
            ScanBoardProperty scanBoardProp = new ScanBoardProperty();
            if (Path.GetExtension(fileName) == ".rcfgx")
            {
                // A .rcfgx file is a zip archive. It is extracted into a fresh tmpFile folder
                // under the temporary folder, after removing whatever an earlier load left there.
                string parentFolder = ConstValue.TEMP_FOLDER;
                if (Directory.Exists(parentFolder + "tmpFile"))
                {
                    Directory.Delete(parentFolder + "tmpFile", true);
                }

                #region 解压压缩文件
                UnZip(fileName, parentFolder + "tmpFile");
                string[] RcfgfileNames = Directory.GetFiles(parentFolder + "tmpFile");
                // The archive must hold exactly two files, one .bin and one .xml, in either order,
                // and only the .xml is parsed. Any other content ends the load without a message
                // and adds nothing.
                if (RcfgfileNames.Length != 2)
                {
                    return;
                }

                string extension1 = RcfgfileNames[0].Substring(RcfgfileNames[0].LastIndexOf(".") + 1);
                string extension2 = RcfgfileNames[1].Substring(RcfgfileNames[1].LastIndexOf(".") + 1);

                if (extension1 == "bin" && extension2 == "xml")
                {
                    if (!SyveTra.GigabitSystem.Files.RcfgxXml.LoadScanProFileBySuffix(RcfgfileNames[1], "rcfgx", ref scanBoardProp))
                    {
                        string msg = "";
                        if (!CustomTransform.GetLanguageString("LoadConfigFileError", _hsLangTable, out msg))
                        {
                            msg = "从文件加载信息失败！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                        return;
                    }
                }
                else if (extension1 == "xml" && extension2 == "bin")
                {
                    if (!SyveTra.GigabitSystem.Files.RcfgxXml.LoadScanProFileBySuffix(RcfgfileNames[0], "rcfgx", ref scanBoardProp))
                    {
                        string msg = "";
                        if (!CustomTransform.GetLanguageString("LoadConfigFileError", _hsLangTable, out msg))
                        {
                            msg = "从文件加载信息失败！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                        return;
                    }
                }
                else
                {
                    return;
                }

                #endregion
            }
            else if (Path.GetExtension(fileName) == ".rcfg")
            {
                string msg = "";
                if (!SyveTra.GigabitSystem.Files.RcfgxXml.LoadScanProFileBySuffix(fileName, "rcfg", ref scanBoardProp))
                {
                    if (!CustomTransform.GetLanguageString("LoadConfigFileError", _hsLangTable, out msg))
                    {
                        msg = "从文件加载信息失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                    return;
                }
            }
            // For regular boards, the module grid is derived from the pixel size with a floor of
            // one. A 128-pixel-wide board with 32-pixel modules gets 4 columns, and a
            // 16-pixel-wide board gets 1. The data group counts are then recomputed from the
            // updated property.
            if (!scanBoardProp.IsIrRegular)//判断扫描板是否规则绘制
            {
                int column = scanBoardProp.Width / scanBoardProp.StandardLedModuleProp.ModulePixelCols;//灯板列数
                if (column == 0)
                {
                    scanBoardProp.ModuleCols = 1;
                }
                else
                {
                    scanBoardProp.ModuleCols = column;
                }
                int row = scanBoardProp.Height / scanBoardProp.StandardLedModuleProp.ModulePixelRows;
                if (row == 0)
                {
                    scanBoardProp.ModuleRows = 1;
                }
                else
                {
                    scanBoardProp.ModuleRows = row;
                }

                CommonCaculator.GetPhyLogicalDataGroup(scanBoardProp, out scanBoardProp.PhysicalDataGroupNum, out scanBoardProp.LogicalDataGroupNum);
            }

            // The configuration is named after the file without its extension, and the creator
            // decides whether that name is accepted. On success the new entry is appended to the
            // list and selected.
            string strFileName = Path.GetFileNameWithoutExtension(fileName);

            Configuration660DataPrams newParams;
            Sender660OperateError err = _sender660Creator.AddOneConfiguration(strFileName, scanBoardProp, new SenderProperty(), _cardType, out newParams);

            if (err != Sender660OperateError.NOTHING_WRONG)
            {
                Show660OperationError(err);
            }
            else
            {
                ComboBoxDataSet fileInfo = new ComboBoxDataSet(newParams.ConfigFileName, newParams);
                _configBs.Add(fileInfo);
                _configBs.CurrencyManager.Position = _configBs.Count - 1;

                _selectedPortName = (string)comboBox_selectedPort.SelectedItem;
            }
        }

        private void UnZip(String fileToUnZip, String unZipDestination)
        {
            Stream streamStreamToUnzip = File.OpenRead(fileToUnZip);
            ICSharpCode.SharpZipLib.Zip.ZipInputStream zipInputStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(streamStreamToUnzip);
            ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;
            // sourceFileName is the archive's base name: for C:\cfg\panel.rcfgx, the characters
            // between the last backslash and the last dot give "panel".
            int startIndex = fileToUnZip.LastIndexOf("\\") + 1;
            int endIndex = fileToUnZip.LastIndexOf(".") - 1;
            string sourceFileName = fileToUnZip.Substring(startIndex, endIndex - startIndex + 1);
            string destinationRoot = unZipDestination;
            while ((theEntry = zipInputStream.GetNextEntry()) != null)
            {
                unZipDestination = unZipDestination + "/";
                string fileName = Path.GetFileName(theEntry.Name);
                string directoryName = Path.GetDirectoryName(unZipDestination + theEntry.Name) + "/";
                // An entry whose directory or full path resolves outside the destination folder is
                // skipped without being written.
                if (!IsInsideFolder(directoryName, destinationRoot)
                    || (fileName != string.Empty && !IsInsideFolder(directoryName + fileName, destinationRoot)))
                {
                    continue;
                }
                //生成解压目录
                Directory.CreateDirectory(directoryName);
                // 检查文件名是否为空
                if (fileName != string.Empty)
                {
                    FileStream streamWriter = null;
                    try
                    {
                        streamWriter = File.Create(directoryName + fileName);
                    }
                    catch
                    {
                        // If a file with the entry's own name cannot be created, the file is named
                        // after the archive plus the last three characters of the entry name:
                        // entry data.bin in panel.rcfgx becomes panel.bin.
                        fileName = sourceFileName + "." + fileName.Substring(fileName.Length - 3, 3);
                        streamWriter = File.Create(directoryName + fileName);
                    }
                    // Copies the current entry's data in 2048-byte chunks until Read returns 0.
                    int size = 2048;
                    byte[] data = new byte[2048];
                    while (true)
                    {
                        size = zipInputStream.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            streamWriter.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }
                    streamWriter.Close();

                }
            }
            zipInputStream.Close();
        }

        private static bool IsInsideFolder(string path, string folder)
        {
            char[] separators = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            // Both paths are made absolute and given exactly one trailing separator before a
            // case-insensitive prefix test. With that, C:\tmp\tmpFileX\a does not count as inside
            // C:\tmp\tmpFile.
            string root = Path.GetFullPath(folder).TrimEnd(separators) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path).TrimEnd(separators) + Path.DirectorySeparatorChar;
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private void crystalButton_delConfigFile_Click(object sender, EventArgs e)
        {
            string strFileName = GetSelectedFileOrNotice();
            if (strFileName == string.Empty)
            {
                return;
            }
            string str = strFileName ?? "";
            // The out call overwrites str, and the selected name is then appended to the prompt.
            if (!CustomTransform.GetLanguageString("SureToDelete", _hsLangTable, out str))
            {
                str = "确定删除配置文件：";
            }
            str = str + strFileName + "?";
            if (CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OKCancel, MessageBoxIconType.QUESTION) != DialogResult.OK)
            {
                return;
            }

            // Removing the item from both the binding source and the creator keeps the two lists
            // in step.
            _configBs.Remove(listBox_fileInfo.SelectedItem);
            _sender660Creator.DeleteConfiguration(strFileName);
        }

        private void crystalButton_saveToHW_Click(object sender, EventArgs e)
        {
            // The controls are disabled first, and every exit path turns them back on, including
            // the write callback.
            EnabledControl(false);
            if (comboBox_selectedPort.SelectedIndex == -1)
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("SelectPortName", _hsLangTable, out msg))
                {
                    msg = "请选择要使用的串口!";
                }
                CustomMessageBox.ShowCustomMessageBox(this,
                   msg, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                EnabledControl(true);
                return;
            }
            _selectedPortName = (string)comboBox_selectedPort.SelectedItem;
            SaveDataToHW((string)comboBox_selectedPort.SelectedItem);

        }

        private void EnabledControl(bool enabled)
        {
            comboBox_selectedPort.Enabled = enabled;
            listBox_fileInfo.Enabled = enabled;
            crystalButton_moveUp.Enabled = enabled;
            crystalButton_moveDown.Enabled = enabled;
            crystalButton_advancedConfig.Enabled = enabled;
            crystalButton_addCofigFile.Enabled = enabled;
            crystalButton_delConfigFile.Enabled = enabled;
            crystalButton_changeFileName.Enabled = enabled;
            crystalButton_saveToHW.Enabled = enabled;
            //需要自定义名称
            groupBox_SendCardName.Enabled = enabled;
        }

        private void crystalButton_changeFileName_Click(object sender, EventArgs e)
        {
            string strOldFileName = GetSelectedFileOrNotice();
            if (strOldFileName == "")
            {
                return;
            }

            //获取同一文件夹下的其他文件名称
            using (Frm_Change660FileName frm_Change660FileName = new Frm_Change660FileName())
            {
                frm_Change660FileName.IsDeviceRename = false;
                frm_Change660FileName.UpdateLanguage(_langFileName, _proxyLangName);
                frm_Change660FileName.NewFileName = strOldFileName;
                frm_Change660FileName.OldFileName = strOldFileName;

                // Every name now in the list is passed as taken, the selected file's own name
                // included. The new name must therefore differ from all of them.
                List<string> oldNameList = new List<string>();
                //只需要修改comboboxlist中的变量
                for (int i = 0; i < _configBs.Count; i++)
                {
                    ComboBoxDataSet item = (ComboBoxDataSet)_configBs[i];
                    oldNameList.Add(item.Name);
                }
                frm_Change660FileName.ExistFileNameList = oldNameList;



                ComboBoxDataSet currentItem = (ComboBoxDataSet)_configBs.Current;
                if (frm_Change660FileName.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Only the list item's Name and the creator change. The creator is given the old
                // name, the new name and the card type.
                currentItem.Name = frm_Change660FileName.NewFileName;
                Configuration660DataPrams currentParams = (Configuration660DataPrams)currentItem.Data;

                _sender660Creator.ChangedConfigurationName(frm_Change660FileName.OldFileName, frm_Change660FileName.NewFileName, _cardType);
            }
        }

        private void crystalButton_advancedConfig_Click(object sender, EventArgs e)
        {
            if (_form660AdvancedConfig != null)
            {
                _form660AdvancedConfig.StartPosition = FormStartPosition.CenterParent;
                _form660AdvancedConfig.UpdateLanguage(_langFileName, _proxyLangName);
                _form660AdvancedConfig.UpdateFont(_softwareFont);

                // Nothing opens unless the selected port is in the equipment table. The dialog
                // gets one checkbox per sub-port, as counted by EquipTypeCount.
                if (!_serverProxy.EquipmentTable.ContainsKey(comboBox_selectedPort.Text))
                {
                    return;
                }

                if(comboBox_selectedPort.Text != "")
                {
                    _form660AdvancedConfig.DynamicAddCheckBoxs(_serverProxy.EquipmentTable[comboBox_selectedPort.Text].EquipTypeCount);
                }

                _form660AdvancedConfig.SelectedItemsEventHandler += form_SelectedItemsEventHandler;
                _form660AdvancedConfig.ShowDialog(this);
            }
        }

        void form_SelectedItemsEventHandler(object sender, EventArgs e)
        {
            if(comboBox_selectedPort.Text != "")
            {
                _form660AdvancedConfig.SelectedCheckBoxs(_serverProxy.EquipmentTable[comboBox_selectedPort.Text].EquipTypeCount);
            }
            // The dialog's SetParams replace _setParams, which SaveDataToHW uses to choose which
            // sub-ports receive the data.
            if (_setParams != null)
            {
                _setParams.CurrentSetIndex = 0;
                _setParams = _form660AdvancedConfig.SetParams;
            }
        }

        private void crystalButton_Rename_Click(object sender, EventArgs e)
        {
            if (dataGridView_SendCardName.SelectedRows.Count <= 0)
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("PleaseSelectedRow", _hsLangTable, out msg))
                {
                    msg = "请选择要修改的内容！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                return;
            }
           
            int rowIndex = dataGridView_SendCardName.SelectedRows[0].Index;//记录操作的行
            string str0ldName = (string)dataGridView_SendCardName.Rows[rowIndex].Cells[0].Value;
            //重命名发送卡
            using (Frm_Change660FileName frm_Change660FileName = new Frm_Change660FileName())
            {
                frm_Change660FileName.IsDeviceRename = true;
                frm_Change660FileName.UpdateLanguage(_langFileName, _proxyLangName);
                frm_Change660FileName.Font = this.Font;
                frm_Change660FileName.NewFileName = str0ldName;
                frm_Change660FileName.OldFileName = str0ldName;
                // Only the row's current name is listed as taken, so the dialog rejects a name
                // left unchanged.
                List<string> oldNameList = new List<string>();
                oldNameList.Add(str0ldName);

                frm_Change660FileName.ExistFileNameList = oldNameList;

                // Set after UpdateLanguage so the synchronisation checkbox text comes from the
                // loaded table.
                frm_Change660FileName.IsTwoInOneDevice = CustomTransform.IsTwoInOneDevice(_cardType);

                if (frm_Change660FileName.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The new name goes into every selected row, and an error on any row is ignored.
                // Nothing reaches the card until the save-name button runs SetCfgToHW.
                DataGridViewSelectedRowCollection SelectRows = dataGridView_SendCardName.SelectedRows;
                for (int i = 0; i < SelectRows.Count; i++)
                {
                    try
                    {
                        dataGridView_SendCardName.Rows[SelectRows[i].Index].Cells[0].Value = frm_Change660FileName.NewFileName;
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void crystalButton_SaveNameToHW_Click(object sender, EventArgs e)
        {
            SetCfgToHW();
        }

        private void dataGridView_SendCardName_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the 1-based row number in the row header, offset 12 pixels right and 5 pixels
            // down from the row's top-left corner.
            using (SolidBrush b = new SolidBrush(this.dataGridView_SendCardName.RowHeadersDefaultCellStyle.ForeColor))
            {
                e.Graphics.DrawString((e.RowIndex + 1).ToString(),
                    dataGridView_SendCardName.DefaultCellStyle.Font, b,
                    e.RowBounds.Location.X + 12, e.RowBounds.Y + 5);
            }
        }

        private void checkBox_EnableCfgName_CheckedChanged(object sender, EventArgs e)
        {
            SetEnble();
        }

        private void SetEnble()
        {

            // Rename is enabled only while the naming checkbox is checked.
            if (checkBox_EnableCfgName.Checked)
            {
                crystalButton_Rename.Enabled = true;
            }
            else
            {
                crystalButton_Rename.Enabled = false;
            }
        }
        #endregion
       
    }
}
