/*
 * Holds the HDMI, DVI, audio and HD settings of one sending card for a WinForms view, and builds
 * the combo-box option lists that each card type allows. Most setters store a value and raise
 * PropertyChanged; the video mode, pass-through flag and HDMI panel flag drive each other and read
 * the card model from SenderProp, so SenderProp must be set before them. RefreshHDMISetting reads
 * through the accessor made in the constructor, and CompleteReadHDMI applies the answer on the
 * control's thread. The Send methods write the four current values, and CompleteWriteHDMI copies
 * them into SenderProp on success.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Log;
using System.Windows.Forms;
using System.Collections;
using SyveTra.Message.Client;
using Nova.Message.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel;
using Nova.Lct.Framework.Common.Config;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 发送卡控制器（Presenter）
    /// </summary>
    public class UC_SendCard_Presenter : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field written by both the VedioSelect setter and, directly, the CheckedVedioMode
        /// setter, so it holds whichever of the two ran last. No change notice named VedioSelect is
        /// ever raised, so a bound view learns of changes only through CheckedVedioMode and
        /// PanelHdmiEnabled.
        /// </summary>
        private VedioSelectMode _vedioSelect = VedioSelectMode._24Bit;
        /// <summary>
        /// Pass-through flag. Once set through its setter on a card other than NS710, true goes
        /// with _24Bit and a disabled HDMI panel, and false goes with Frequency and an enabled
        /// panel; on NS710 it is kept false.
        /// </summary>
        private bool _checkedVedioMode = true;
        private bool _panelHdmiEnabled = true;
        private AudioControlMode _audionControl = AudioControlMode.HDMI;
        private DviSelectMode _dviSelect = DviSelectMode.Loop;
        private SourceSelectMode _sourceSelect = SourceSelectMode.LOOP;
        private SourceSelectLoadMode _sourceLoadMode = SourceSelectLoadMode.Default;

        /// <summary>
        /// Options and selected index for the view's source arrangement control; this class only
        /// stores them and raises change notices when the properties are assigned.
        /// </summary>
        private List<ComboBoxDataSet> _sourceArrangement = new List<ComboBoxDataSet>();
        private int _sourceArrange = 0;
        /// <summary>
        /// Default HD setting until SenderProp or a refresh replaces it. HDEnableType is one of the
        /// four values the Send methods put in the request and the completions copy into
        /// SenderProp; Mee200HDEnableType is kept apart and is neither sent nor copied here.
        /// </summary>
        private HDEnableMode _hdEnableType = HDEnableMode.Bit12;
        private HDEnableMode _mee200HDEnableType = HDEnableMode.Disable;

        /// <summary>
        /// Control whose owning thread RefreshHDMIData marshals onto when a read completes on
        /// another thread; only the constructor sets it.
        /// </summary>
        private System.Windows.Forms.Control _uiControl;

        /// <summary>
        /// Language table shared by every instance. Each lookup in this class passes it to
        /// CustomTransform.GetLanguageString with a key, and uses a fallback text, usually the enum
        /// name, when that call returns false.
        /// </summary>
        public static Hashtable HsLangTable;
        public static Hashtable HsProtocalTable;
        /// <summary>
        /// 当前视频显示方式
        /// </summary>
        public VedioSelectMode VedioSelect
        {
            get
            {
                return _vedioSelect;
            }
            // This setter reads _senderProp.ModalID, so it needs SenderProp to be non-null. For
            // cards other than NS710, the CheckedVedioMode setter then rewrites _vedioSelect. Any
            // value other than Frequency therefore ends up stored as _24Bit, and Frequency stays
            // Frequency. For NS710 the stored value is forced to Frequency, and the mode flag is
            // forced false.
            set
            {
                //过滤掉NS710卡模式
                _vedioSelect = value;
                if (CustomTransform.ModelIdToNSCarType(_senderProp.ModalID) == NSCardType.NS710)
                {
                    value = VedioSelectMode.Frequency;
                    _vedioSelect = value;
                    CheckedVedioMode = false;
                }
                else
                {
                    if (value == VedioSelectMode.Frequency)
                    {
                        CheckedVedioMode = false;
                    }
                    else
                    {
                        CheckedVedioMode = true;
                    }
                }
            }
        }

        /// <summary>
        /// Pass-through switch. Its setter reads _senderProp.ModalID, so SenderProp must be
        /// non-null before it is set, including indirectly through VedioSelect. Example on a
        /// non-NS710 card: setting true disables the HDMI panel and stores _24Bit, while setting
        /// false enables the panel and stores Frequency.
        /// </summary>
        public bool CheckedVedioMode
        {
            get
            {
                return _checkedVedioMode;
            }
            set
            {
                _checkedVedioMode = value;
                // On NS710 the requested value is ignored and the flag is forced false without any
                // change notice, and neither the HDMI panel flag nor the stored video mode is
                // touched.
                if (CustomTransform.ModelIdToNSCarType(_senderProp.ModalID) == NSCardType.NS710)
                {
                    _checkedVedioMode = false;
                }
                else
                {
                    //模组显示绑定了HDMI面板状态
                    if (value)
                    {
                        //切换直通模式的时候 关闭HDMI（直通优先原则 直通模式下 不应该输入到HDMI口）
                        PanelHdmiEnabled = false;
                        // Writes the backing field rather than the VedioSelect property, because
                        // that setter assigns CheckedVedioMode again and the two setters would
                        // call each other without end.
                        _vedioSelect = VedioSelectMode._24Bit;
                    }
                    else
                    {
                        PanelHdmiEnabled = true;
                        _vedioSelect = VedioSelectMode.Frequency;
                    }
                    // Raised after the PanelHdmiEnabled notice, so a handler reacting to this one
                    // already sees the new panel state. It fires on every assignment, even when
                    // the value has not changed.
                    OnNotifyPropertyChanged("CheckedVedioMode");
                }
            }
        }

        /// <summary>
        /// HDMI面板是否可用
        /// </summary>
        public bool PanelHdmiEnabled
        {
            get
            {
                return _panelHdmiEnabled;
            }
            set
            {
                _panelHdmiEnabled = value;
                // Like most setters here, it notifies on every assignment without comparing
                // against the old value.
                OnNotifyPropertyChanged("PanelHdmiEnabled");
            }
        }

        /// <summary>
        /// 当前音频控制
        /// </summary>
        public AudioControlMode AudioControl
        {
            get
            {
                return _audionControl;
            }
            set
            {
                _audionControl = value;
                OnNotifyPropertyChanged("AudioControl");
            }
        }

        public DviSelectMode DviSelect
        {
            get
            {
                return _dviSelect;
            }
            set
            {
                // Any exception that reaches this setter is logged rather than thrown, so callers
                // such as the SenderProp setter and RefreshHDMIData carry on with their remaining
                // assignments.
                try
                {
                    _dviSelect = value;
                    OnNotifyPropertyChanged("DviSelect");
                }
                catch
                {
                    SystemLogCtrl.Error("_dviSelect = value赋值出错");
                }
            }
        }

        public SourceSelectMode SourceSelect
        {
            get
            {
                return _sourceSelect;
            }
            set
            {
                _sourceSelect = value;
                // SourceArrangementEvent fires with a null sender and null arguments, after the
                // new value is stored and before the change notice. Handlers must therefore read
                // SourceSelect from this object, not from the event.
                OnSourceArrangementEvent(null, null);
                OnNotifyPropertyChanged("SourceSelect");
            }
        }

        public SourceSelectLoadMode SourceLoadMode
        {
            get
            {
                return _sourceLoadMode;
            }
            set
            {
                _sourceLoadMode = value;
                OnNotifyPropertyChanged("SourceLoadMode");
            }
        }

        public List<ComboBoxDataSet> SourceArrangement
        {
            get
            {
                return _sourceArrangement;
            }
            set
            {
                _sourceArrangement = value;
                OnNotifyPropertyChanged("SourceArrangement");
            }
        }

        public int SourceArrange
        {
            get
            {
                return _sourceArrange;
            }
            set
            {
                _sourceArrange = value;
                OnNotifyPropertyChanged("SourceArrange");
            }
        }

        public HDEnableMode HDEnableType
        {
            get
            {
                return _hdEnableType;
            }
            set
            {
                _hdEnableType = value;
                OnNotifyPropertyChanged("HDEnableType");
            }
        }

        public HDEnableMode Mee200HDEnableType
        {
            get
            {
                return _mee200HDEnableType;
            }
            set
            {
                _mee200HDEnableType = value;
                OnNotifyPropertyChanged("Mee200HDEnableType");
            }
        }

        /// <summary>
        /// 设置服务端代理
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            set
            {
                // Write-only; passes the proxy on to the accessor, so every later refresh or send
                // uses it.
                this._senderPropAccessor.ServerProxy = value;
            }
        }

        /// <summary>
        /// 设置当前端口
        /// </summary>
        public string SelectedProtName
        {
            set
            {
                // Write-only; stores the port name in the accessor, so later refresh and send
                // calls target that port.
                this._senderPropAccessor.SelectedPortName = value;
            }
        }

        /// <summary>
        /// Card properties object, null until SenderProp is assigned. The video-mode setters and
        /// CompleteReadHDMI read its ModalID to detect NS710, and both completion callbacks copy
        /// the current settings into it on success.
        /// </summary>
        SenderProperty _senderProp;
        /// <summary>
        /// Created once in the constructor. Every hardware read and write in this class goes
        /// through it, and ServerProxy and SelectedProtName only reconfigure it.
        /// </summary>
        SenderPropertyAccessor _senderPropAccessor;
        public SenderProperty SenderProp
        {
            get
            {
                return _senderProp;
            }
            set
            {
                // The field is stored before the copies below because the VedioSelect setter reads
                // _senderProp.ModalID. Assigning null stores null and leaves the presenter's
                // values as they were.
                _senderProp = value;
                if (_senderProp != null)
                {
                    AudioControl = _senderProp.AudioControl;
                    DviSelect = _senderProp.DviSelect;
                    HDEnableType = _senderProp.HDEnable;
                    // VedioSelect is copied last. Its setter also resets CheckedVedioMode and
                    // PanelHdmiEnabled from the card model, so on NS710 the presenter ends up with
                    // Frequency whatever the card object held.
                    VedioSelect = _senderProp.VedioSelect;
                }
            }
        }

        /// <summary>
        /// 消息发生事件
        /// </summary>
        public event MessageOccurEventHandler MessageOccurEvent;
        /// <summary>
        /// Raises MessageOccurEvent only when there is a subscriber; with none, the completion
        /// messages are silently dropped.
        /// </summary>
        private void OnMessageOccurEvent(object sender, MessageOccurEventArgs e)
        {
            if (MessageOccurEvent != null)
            {
                MessageOccurEvent(sender, e);
            }
        }

        /// <summary>
        /// 发送卡源安排事件
        /// </summary>
        public event EventHandler SourceArrangementEvent;
        /// <summary>
        /// Raises SourceArrangementEvent when it has subscribers; its only caller, the SourceSelect
        /// setter, passes null for both arguments.
        /// </summary>
        private void OnSourceArrangementEvent(object sender, EventArgs e)
        {
            if (SourceArrangementEvent != null)
            {
                SourceArrangementEvent(sender, e);
            }
        }
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_SendCard_Presenter(ILCTServerBaseProxy serverProxy,string selectedPortName,System.Windows.Forms.Control ctrl)
        {
            // The control is kept for thread marshaling in RefreshHDMIData, and the accessor is
            // built from the proxy and port name. SenderProp stays null here and must be assigned
            // before any video-mode property is set.
            _uiControl = ctrl;
            _senderPropAccessor = new SenderPropertyAccessor(serverProxy, selectedPortName); 
        }

        /// <summary>
        /// 执行发送卡刷新任务
        /// </summary>
        /// <returns></returns>
        public bool RefreshHDMISetting()
        {
            try
            {
                // Starts a read and returns the accessor's result; the settings themselves arrive
                // later in CompleteReadHDMI, which is passed here as the callback. If the call
                // throws, the message and stack trace are logged and the caller gets false instead
                // of an exception.
                return _senderPropAccessor.GetHDMISetting(0, CompleteReadHDMI, null);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message + ":" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 执行发送卡设置任务
        /// </summary>
        /// <returns></returns>
        public bool SendHDMISetting()
        {
            try
            {
                // The ReadConfigRes.Succeed status is needed only by the constructor. All four current
                // values are sent on every write, whichever one changed.
                HDMIConfigCallBackInfo info = new HDMIConfigCallBackInfo(ReadConfigRes.Succeed);

                info.AudioControl = AudioControl;
                info.DviSelected = DviSelect;
                info.HDEnableType = HDEnableType;
                info.VedioSelect = VedioSelect;
                // The write's outcome arrives in CompleteWriteHDMI, which copies the presenter's
                // values at that moment into SenderProp on success. If the call throws, it is
                // logged and false is returned.
                return _senderPropAccessor.SetHDMISetting(0xff, info, CompleteWriteHDMI, null);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message + ":" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 执行发送卡设置任务
        /// </summary>
        /// <returns></returns>
        public bool SendHDMISetting_Source()
        {
            try
            {
                HDMIConfigCallBackInfo info = new HDMIConfigCallBackInfo(ReadConfigRes.Succeed);

                info.AudioControl = AudioControl;
                info.DviSelected = DviSelect;
                info.HDEnableType = HDEnableType;
                info.VedioSelect = VedioSelect;

                // Packs the same four values as SendHDMISetting but hands them to the accessor's
                // source-specific write; completion, logging and the false result on an exception
                // work as in SendHDMISetting.
                return _senderPropAccessor.SetHDMISetting_Source(0xff, info, CompleteWriteHDMI, null);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message + ":" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Same as SendHDMISetting_Source but routed to the accessor's audio-specific write; all
        /// four values are still packed into the request.
        /// </summary>
        public bool SendHDMISetting_Audio()
        {
            try
            {
                HDMIConfigCallBackInfo info = new HDMIConfigCallBackInfo(ReadConfigRes.Succeed);

                info.AudioControl = AudioControl;
                info.DviSelected = DviSelect;
                info.HDEnableType = HDEnableType;
                info.VedioSelect = VedioSelect;

                return _senderPropAccessor.SetHDMISetting_Audio(0xff, info, CompleteWriteHDMI, null);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message + ":" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 执行发送卡设置任务
        /// </summary>
        /// <returns></returns>
        public bool SendHDMISetting(bool isSource, bool isAutio, bool isHDEnable)
        {
            try
            {

                // Builds the same request as the parameterless SendHDMISetting and sends it
                // through the same accessor call and completion callback.
                HDMIConfigCallBackInfo info = new HDMIConfigCallBackInfo(ReadConfigRes.Succeed);

                info.AudioControl = AudioControl;
                info.DviSelected = DviSelect;
                info.HDEnableType = HDEnableType;
                info.VedioSelect = VedioSelect;

                return _senderPropAccessor.SetHDMISetting(0xff, info, CompleteWriteHDMI, null);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message + ":" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Completion for every Send method. On any result other than Succeed, it shows the
        /// localized SettingError text, or the built-in fallback, as an error and returns before
        /// touching SenderProp, so the card object keeps its old values.
        /// </summary>
        public void CompleteWriteHDMI(WriteConfigRes res, object userToken)
        {
            if (res != WriteConfigRes.Succeed)
            {
                string errorInfo = "";
                if (!CustomTransform.GetLanguageString("SettingError", HsLangTable, out errorInfo))
                {
                    errorInfo = "设置错误！";
                }
                OnMessageOccurEvent(this, new MessageOccurEventArgs(errorInfo, System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error));
                return;
            }
            // On success the presenter's current values are copied into the card object, keeping
            // it in step with what the view shows. The copy is skipped when SenderProp was never
            // set.
            if (_senderProp != null)
            {
                _senderProp.AudioControl = AudioControl;
                _senderProp.DviSelect = DviSelect;
                _senderProp.HDEnable = HDEnableType;
                _senderProp.VedioSelect = VedioSelect;
            }
            string sucessInfo = "";
            if (!CustomTransform.GetLanguageString("SettingSuccessful", HsLangTable, out sucessInfo))
            {
                sucessInfo = "设置成功！";
            }
            // The success notice is raised even when SenderProp is null, since the write itself
            // succeeded.
            OnMessageOccurEvent(this, new MessageOccurEventArgs(sucessInfo, System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information));
        }

        /// <summary>
        /// Completion for RefreshHDMISetting. A failed read shows the localized RefreshError text
        /// and returns before any property changes. A successful one updates the bound properties,
        /// then the card object, then shows a success notice.
        /// </summary>
        public void CompleteReadHDMI(HDMIConfigCallBackInfo info, object userToken)
        {
            if (info.ReadRes != ReadConfigRes.Succeed)
            {
                string errorInfo = "";
                if (!CustomTransform.GetLanguageString("RefreshError", HsLangTable, out errorInfo))
                {
                    errorInfo = "刷新失败！";
                }
                OnMessageOccurEvent(this, new MessageOccurEventArgs(errorInfo, System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error));
                return;
            }
            // Runs on the UI thread through the control and returns once the properties are set,
            // because Control.Invoke waits. If the control is disposed, nothing is applied, and
            // the old presenter values are what get copied below.
            RefreshHDMIData(info);
            // _senderProp receives the presenter's values after RefreshHDMIData above has applied
            // the values just read.
            if (_senderProp != null)
            {
                _senderProp.AudioControl = AudioControl;
                _senderProp.DviSelect = DviSelect;
                _senderProp.HDEnable = HDEnableType;
                _senderProp.VedioSelect = VedioSelect;
                // Forces Frequency on the card object for NS710, matching what the VedioSelect
                // setter does for the presenter.
                if (CustomTransform.ModelIdToNSCarType(_senderProp.ModalID) == NSCardType.NS710)
                {
                    _senderProp.VedioSelect = VedioSelectMode.Frequency;
                }
            }

            string sucessInfo = "";
            // The key is looked up exactly as spelled here, so it must match the language table
            // entry; otherwise the built-in text is shown.
            if (!CustomTransform.GetLanguageString("ResreshSuccessful", HsLangTable, out sucessInfo))
            {
                sucessInfo = "刷新成功！";
            }
            OnMessageOccurEvent(this, new MessageOccurEventArgs(sucessInfo, System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information));
        }
        #region 获取当前系统选择的音频控制类型 列表
        /// <summary>
        /// Lists audio modes in Enum.GetValues order with localized labels. NS400 gets only
        /// External. N2 and N3 get every mode, with HDMI labeled through the Interanl key. Every
        /// other card gets every mode under its own name.
        /// </summary>
        public List<ComboBoxDataSet> GetAudioControlList(NSCardType hwType)
        {
            List<ComboBoxDataSet> cbList = new List<ComboBoxDataSet>();
            foreach (AudioControlMode audioControl in Enum.GetValues(typeof(AudioControlMode)))
            {
                if (hwType == NSCardType.NS400)
                {
                    if (audioControl == AudioControlMode.External)
                    {
                        string strTmp = "";
                        if (!CustomTransform.GetLanguageString(audioControl.ToString(), HsLangTable, out strTmp))
                        {
                            strTmp = audioControl.ToString();
                        }
                        ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, audioControl);
                        cbList.Add(cbd);
                    }
                }
                else if (hwType == NSCardType.N2 || hwType == NSCardType.N3)
                {
                    // For N2 and N3 the HDMI entry keeps its HDMI value but is labeled by looking
                    // up Interanl. When the table has no such entry, the Interanl text itself is
                    // the label.
                    if (audioControl == AudioControlMode.HDMI)
                    {
                        string strTmp = "";
                        if (!CustomTransform.GetLanguageString(Interanl, HsLangTable, out strTmp))
                        {
                            strTmp = Interanl;
                        }
                        ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, audioControl);
                        cbList.Add(cbd);
                    }
                    else
                    {
                        string strTmp = "";
                        if (!CustomTransform.GetLanguageString(audioControl.ToString(), HsLangTable, out strTmp))
                        {
                            strTmp = audioControl.ToString();
                        }
                        ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, audioControl);
                        cbList.Add(cbd);
                    }
                }
                else
                {
                    string strTmp = "";
                    if (!CustomTransform.GetLanguageString(audioControl.ToString(), HsLangTable, out strTmp))
                    {
                        strTmp = audioControl.ToString();
                    }
                    ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, audioControl);
                    cbList.Add(cbd);
                }
            }

            return cbList;
        }
        #endregion

        /// <summary>
        /// Serves as both the language-table key and the fallback label for the HDMI audio entry on
        /// N2 and N3.
        /// </summary>
        readonly string Interanl = "伴随音频";
        #region 获取DVI信号源类型
        /// <summary>
        /// Lists every DviSelectMode value with no card filter. Each entry is labeled by a table
        /// lookup of its name, or by the name itself.
        /// </summary>
        public List<ComboBoxDataSet> GetDviSelectedModeList()
        {
            List<ComboBoxDataSet> cbList = new List<ComboBoxDataSet>();
            foreach (Enum dviSelect in Enum.GetValues(typeof(DviSelectMode)))
            {
                string strTmp = "";
                if (!CustomTransform.GetLanguageString(dviSelect.ToString(), HsLangTable, out strTmp))
                {
                    strTmp = dviSelect.ToString();
                }
                ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, dviSelect);
                cbList.Add(cbd);
            }

            return cbList;
        }

        /// <summary>
        /// 获取DVI模式（没有把DVI-SL1转化成DVI，需要考虑返回值的问题）
        /// </summary>
        /// <param name="hwType"></param>
        /// <returns></returns>
        public List<ComboBoxDataSet> GetDviSelectedModeList(NSCardType hwType ,bool isApex660Pro=false)
        {
            List<ComboBoxDataSet> cbList = new List<ComboBoxDataSet>();
            // Option values come from GetDviModeList with the same card and flag, so the list is
            // empty for any card that method has no case for.
            List<DviSelectMode> listDviMode = GetDviModeList(hwType, isApex660Pro);
            // For these six cards DVI_SL1 takes its label from the Single_DVI key; its fallback
            // label is still the enum name.
            if (hwType == NSCardType.NS800 || hwType == NSCardType.N60 || hwType == NSCardType.NS710T || hwType == NSCardType.N2 || hwType == NSCardType.N3 || hwType == NSCardType.NS810)
            {
                foreach (DviSelectMode dviSelect in listDviMode)
                {
                    string strTmp = "";
                    //单DVI，固件定义不一样
                    if (!CustomTransform.GetLanguageString(dviSelect == DviSelectMode.DVI_SL1 ? "Single_DVI" : dviSelect.ToString(), HsLangTable, out strTmp))
                    {
                        strTmp = dviSelect.ToString();
                    }
                    ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, dviSelect);
                    cbList.Add(cbd);
                }
            }
            else
            {
                foreach (DviSelectMode dviSelect in listDviMode)
                {
                    string strTmp = "";
                    if (!CustomTransform.GetLanguageString(dviSelect.ToString(), HsLangTable, out strTmp))
                    {
                        strTmp = dviSelect.ToString();
                    }

                    // Overrides whatever the lookup returned, so on the remaining cards ANDROID
                    // always shows as Android.
                    if (dviSelect == DviSelectMode.ANDROID)
                    {
                        strTmp = "Android";
                    }

                    ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, dviSelect);
                    cbList.Add(cbd);
                }
            }


            return cbList;
        }

        /// <summary>
        /// Card support table for DVI modes. Each enum value is tested against the card's case and
        /// added in Enum.GetValues order, and a card without a case gets an empty list. Example:
        /// NS270 yields only Loop, and NS600 yields HDMI, Loop and DVI in enum order.
        /// </summary>
        public List<DviSelectMode> GetDviModeList(NSCardType hwType ,bool isApex660Pro=false)
        {
            List<DviSelectMode> cbList = new List<DviSelectMode>();
            bool isAutoScrenSupport = true;
            foreach (DviSelectMode dviSelect in Enum.GetValues(typeof(DviSelectMode)))
            {
                // Reset for every value so that a match for one mode cannot carry over to the
                // next; the initial true is always overwritten before it is read.
                isAutoScrenSupport = false;
                switch (hwType)
                {
                    case NSCardType.NS400:
                        {

                            if (dviSelect == DviSelectMode.DVI_SL1)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.NS270:
                        {
                            if (dviSelect == DviSelectMode.Loop)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.NS100:
                    case NSCardType.NS200Q:
                    case NSCardType.NS220:
                    case NSCardType.NS200:
                        {
                            if (dviSelect == DviSelectMode.DVI_SL1 || dviSelect == DviSelectMode.Loop)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.HDMI2_1:
                        {
                            if (dviSelect == DviSelectMode.DVI || dviSelect == DviSelectMode.Loop)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.A3:
                    case NSCardType.E10:
                    case NSCardType.T6:
                    case NSCardType.T7:
                    case NSCardType.T8:
                    case NSCardType.T9:
                    case NSCardType.T10:
                    case NSCardType.T11:
                    case NSCardType.T12:
                    case NSCardType.T13:
                    case NSCardType.T15:
                    case NSCardType.T16:
                    case NSCardType.T17:
                    case NSCardType.T18:
                    case NSCardType.T19:
                    case NSCardType.T20:
                    case NSCardType.T21:
                    case NSCardType.T22:
                    case NSCardType.T23:
                    case NSCardType.T24:
                    case NSCardType.T25:
                    case NSCardType.T26:
                    case NSCardType.T27:
                        {
                            if (dviSelect == DviSelectMode.HDMI_L8 || dviSelect == DviSelectMode.Loop_PC || dviSelect == DviSelectMode.ANDROID)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.NS600:
                        {
                            if (dviSelect == DviSelectMode.HDMI || dviSelect == DviSelectMode.Loop || dviSelect == DviSelectMode.DVI)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.NS800:
                    case NSCardType.NS710T:
                    case NSCardType.N60:
                        {
                            if (dviSelect == DviSelectMode.HDMI || dviSelect == DviSelectMode.DVI || dviSelect == DviSelectMode.DVI_SL1)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.N2:
                        {
                            if (dviSelect == DviSelectMode.Loop || dviSelect == DviSelectMode.DVI || dviSelect == DviSelectMode.DVI_SL1)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.N3:
                        {
                            if (dviSelect == DviSelectMode.HDMI_L8 || dviSelect == DviSelectMode.Loop_PC)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.NS810:
                        {
                            if (dviSelect == DviSelectMode.HDMI || dviSelect == DviSelectMode.Loop || dviSelect == DviSelectMode.DVI_SL1)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.NS710:
                        {
                            if (dviSelect == DviSelectMode.DVI_Sl2 || dviSelect == DviSelectMode.HDMI || dviSelect == DviSelectMode.Loop)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.NH:
                    case NSCardType.MEE360:
                        {
                            if (dviSelect == DviSelectMode.DVI_Sl2 || dviSelect == DviSelectMode.DVI_SL1 || dviSelect == DviSelectMode.Loop)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    // The 660Pro types always get DVI_Sl2, Loop and DVI_SL1, and DVI_L8 is added
                    // only when isApex660Pro is true. Example: apex_660Pro with the default false
                    // yields three entries; with true it yields four.
                    case NSCardType.apex_660Pro:
                        {
                            switch (dviSelect)
                            {
                                case DviSelectMode.DVI_Sl2:
                                case DviSelectMode.Loop:
                                case DviSelectMode.DVI_SL1:
                                    isAutoScrenSupport = true;
                                    break;
                                case DviSelectMode.DVI_L8:
                                    if (isApex660Pro)
                                    {
                                        isAutoScrenSupport = true;
                                    }
                                    break;
                            }
                        }
                        break;
                    case NSCardType.VX2000Pro_660Pro:
                        {
                            switch (dviSelect)
                            {
                                case DviSelectMode.DVI_Sl2:
                                case DviSelectMode.Loop:
                                case DviSelectMode.DVI_SL1:
                                    isAutoScrenSupport = true;
                                    break;
                                case DviSelectMode.DVI_L8:
                                    if (isApex660Pro)
                                    {
                                        isAutoScrenSupport = true;
                                    }
                                    break;
                            }
                        }
                        break;
                    default:
                        {
                            // Cards with no case, such as NS300 or NS120, support no DVI mode
                            // here.
                            isAutoScrenSupport = false;
                        }
                        break;

                }
                if (isAutoScrenSupport)
                {
                    cbList.Add(dviSelect);
                }
            }
            //2016-05-31更新，发送卡源选择为NS700时，默认显示的界面为HDMI
            if (hwType == NSCardType.NS710 && cbList.Contains(DviSelectMode.Loop))
            {
                // Reverse(1, 2) swaps the second and third entries, so NS710's list [a, b, c]
                // becomes [a, c, b]. List.Reverse throws ArgumentException with fewer than three
                // entries; NS710 has three whenever DVI_Sl2, HDMI and Loop are all present.
                cbList.Reverse(1, 2);
            }
            return cbList;
        }

       
        #endregion

        #region 获取发送卡源选择类型
        /// <summary>
        /// Builds labeled source options from GetSourceModeList(hwType, isApex660Pro). On the six
        /// listed cards DVI_SL1 is labeled through the Single_DVI key; on the other cards HDMI1 and
        /// HDMI2 get fixed labels.
        /// </summary>
        public List<ComboBoxDataSet> GetSourceSelectModeList(NSCardType hwType, bool isApex660Pro = false)
        {
            List<ComboBoxDataSet> cbList = new List<ComboBoxDataSet>();
            List<SourceSelectMode> listSourceMode = GetSourceModeList(hwType, isApex660Pro);
            if (listSourceMode.Count > 0)
            {
                // Stores the first option directly in the field, without raising
                // SourceArrangementEvent or a change notice, so the view must read SourceSelect
                // afterward to see it. An empty list leaves the old value in place. The other
                // GetSourceSelectModeList overloads leave the field alone.
                _sourceSelect = listSourceMode[0];
            }
            if (hwType == NSCardType.NS800 || hwType == NSCardType.N60 || hwType == NSCardType.NS710T || hwType == NSCardType.N2 || hwType == NSCardType.N3 || hwType == NSCardType.NS810)
            {
                foreach (SourceSelectMode dviSelect in listSourceMode)
                {
                    string strTmp = "";
                    //单DVI，固件定义不一样
                    if (!CustomTransform.GetLanguageString(dviSelect == SourceSelectMode.DVI_SL1 ? "Single_DVI" : dviSelect.ToString(), HsLangTable, out strTmp))
                    {
                        strTmp = dviSelect.ToString();
                    }
                    ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, dviSelect);
                    cbList.Add(cbd);
                }
            }
            else
            {
                foreach (SourceSelectMode dviSelect in listSourceMode)
                {
                    string strTmp = "";
                    if (!CustomTransform.GetLanguageString(dviSelect.ToString(), HsLangTable, out strTmp))
                    {
                        strTmp = dviSelect.ToString();
                    }

                    // HDMI1 and HDMI2 get fixed labels that override the lookup: HDMI1 shows as
                    // HDMI1 for the listed T models and as HDMI1.4 for all others, and HDMI2
                    // always shows as HDMI2.
                    if (dviSelect == SourceSelectMode.HDMI1)
                    {
                        if (hwType == NSCardType.T11 || hwType == NSCardType.T12 || hwType == NSCardType.T22 || hwType == NSCardType.T25 || hwType == NSCardType.T24
                            || hwType == NSCardType.T27 || hwType == NSCardType.T26 || hwType == NSCardType.T18 || hwType == NSCardType.T17 || hwType == NSCardType.T19
                            || hwType == NSCardType.T20 || hwType == NSCardType.T16 || hwType == NSCardType.T13 || hwType == NSCardType.T21 || hwType == NSCardType.T15)
                        {
                            strTmp = "HDMI1";
                        }
                        else
                        {
                            strTmp = "HDMI1.4";
                        }
                    }
                    if (dviSelect == SourceSelectMode.HDMI2)
                    {
                        strTmp = "HDMI2";
                    }
                    ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, dviSelect);
                    cbList.Add(cbd);
                }
            }

            return cbList;
        }
        #endregion

        #region 获取源加载类型
        /// <summary>
        /// Always the same two options, Default then Single_DVI, labeled by lookup with the enum
        /// name as fallback; the card type plays no part.
        /// </summary>
        public List<ComboBoxDataSet> GetSourceLoadModeList()
        {
            List<ComboBoxDataSet> cbList = new List<ComboBoxDataSet>();

            List<SourceSelectLoadMode> listSourceLoadMode = new List<SourceSelectLoadMode>();
            listSourceLoadMode.Add(SourceSelectLoadMode.Default);
            listSourceLoadMode.Add(SourceSelectLoadMode.Single_DVI);

            foreach (SourceSelectLoadMode sourceMode in listSourceLoadMode)
            {
                string strTmp = "";
                if (!CustomTransform.GetLanguageString(sourceMode.ToString(), HsLangTable, out strTmp))
                {
                    strTmp = sourceMode.ToString();
                }
                ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, sourceMode);
                cbList.Add(cbd);
            }

            return cbList;
        }
        #endregion

        #region 获取DVI信号源类型
        public List<ComboBoxDataSet> GetDviSelectedModeList(NSCardType hwType, SourceSelectLoadMode selectLoadMode)
        {
            List<ComboBoxDataSet> cbList = new List<ComboBoxDataSet>();
            // The SourceSelectLoadMode argument selects the load-mode overload of GetDviModeList,
            // which only has a case for MEE360; every other card gets an empty list.
            List<DviSelectMode> listDviMode = GetDviModeList(hwType, selectLoadMode);
            if (hwType == NSCardType.NS800 || hwType == NSCardType.N60 || hwType == NSCardType.NS710T || hwType == NSCardType.N2 || hwType == NSCardType.N3 || hwType == NSCardType.NS810)
            {
                foreach (DviSelectMode dviSelect in listDviMode)
                {
                    string strTmp = "";
                    //单DVI，固件定义不一样
                    if (!CustomTransform.GetLanguageString(dviSelect == DviSelectMode.DVI_SL1 ? "Single_DVI" : dviSelect.ToString(), HsLangTable, out strTmp))
                    {
                        strTmp = dviSelect.ToString();
                    }
                    ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, dviSelect);
                    cbList.Add(cbd);
                }
            }
            else
            {
                foreach (DviSelectMode dviSelect in listDviMode)
                {
                    string strTmp = "";
                    if (!CustomTransform.GetLanguageString(dviSelect.ToString(), HsLangTable, out strTmp))
                    {
                        strTmp = dviSelect.ToString();
                    }
                    ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, dviSelect);
                    cbList.Add(cbd);
                }
            }

            return cbList;
        }

        /// <summary>
        /// Lists every DviSelectMode value, then narrows it by the 4K mode. 视频 keeps DVI, Loop and
        /// HDMI, 图片 keeps only DVI_SL1, and any other value keeps the full list. The filters cast
        /// each entry's Data back to DviSelectMode, which holds because every entry here was built
        /// from that enum.
        /// </summary>
        public List<ComboBoxDataSet> Get3DDviSelectedModeList(DVIMode_4K dVIMode_4KType)
        {
            List<ComboBoxDataSet> cbList = new List<ComboBoxDataSet>();
            foreach (Enum dviSelect in Enum.GetValues(typeof(DviSelectMode)))
            {
                string strTmp = "";
                if (!CustomTransform.GetLanguageString(dviSelect.ToString(), HsLangTable, out strTmp))
                {
                    strTmp = dviSelect.ToString();
                }
                ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, dviSelect);
                cbList.Add(cbd);
            }
            if(dVIMode_4KType==DVIMode_4K.视频)
            {
                cbList = cbList.FindAll(w => (DviSelectMode)w.Data== DviSelectMode.DVI || (DviSelectMode)w.Data == DviSelectMode.Loop || (DviSelectMode)w.Data==DviSelectMode.HDMI);
            }
            else if(dVIMode_4KType==DVIMode_4K.图片)
            {
                cbList = cbList.FindAll(w => (DviSelectMode)w.Data == DviSelectMode.DVI_SL1);
            }
            return cbList;
        }

        /// <summary>
        /// 获取DVI模式
        /// </summary>
        /// <param name="hwType"></param>
        /// <returns></returns>
        private List<DviSelectMode> GetDviModeList(NSCardType hwType, SourceSelectLoadMode selectLoadMode)
        {
            // DVI table keyed by load mode, with a case for MEE360 only. With MEE360, Single_DVI
            // allows DVI_SL1, DVI_Sl2, DVI_L8 and Loop in enum order, and any other load mode
            // allows Loop alone. Every other card gets nothing.
            List<DviSelectMode> cbList = new List<DviSelectMode>();
            bool isAutoScrenSupport = true;
            foreach (DviSelectMode dviSelect in Enum.GetValues(typeof(DviSelectMode)))
            {
                isAutoScrenSupport = false;
                switch (hwType)
                {
                    case NSCardType.MEE360:
                        {
                            if (selectLoadMode == SourceSelectLoadMode.Single_DVI)
                            {
                                switch (dviSelect)
                                {
                                    case DviSelectMode.DVI_SL1:
                                    case DviSelectMode.DVI_Sl2:
                                    case DviSelectMode.DVI_L8:
                                    case DviSelectMode.Loop:
                                        isAutoScrenSupport = true;
                                        break;
                                }
                            }
                            else
                            {
                                if (dviSelect == DviSelectMode.Loop)
                                {
                                    isAutoScrenSupport = true;
                                }
                            }
                        }
                        break;
                    default:
                        {
                            isAutoScrenSupport = false;
                        }
                        break;

                }
                if (isAutoScrenSupport)
                {
                    cbList.Add(dviSelect);
                }
            }

            return cbList;
        }
        #endregion

        #region 获取发送卡源选择类型
        /// <summary>
        /// Source options for a load mode, taken from the load-mode overload of GetSourceModeList.
        /// Labels follow the other overloads.
        /// </summary>
        public List<ComboBoxDataSet> GetSourceSelectModeList(NSCardType hwType, SourceSelectLoadMode selectLoadMode)
        {
            List<ComboBoxDataSet> cbList = new List<ComboBoxDataSet>();
            List<SourceSelectMode> listSourceMode = GetSourceModeList(hwType, selectLoadMode);
            if (hwType == NSCardType.NS800 || hwType == NSCardType.N60 || hwType == NSCardType.NS710T || hwType == NSCardType.N2 || hwType == NSCardType.N3 || hwType == NSCardType.NS810)
            {
                foreach (SourceSelectMode dviSelect in listSourceMode)
                {
                    string strTmp = "";
                    //单DVI，固件定义不一样
                    if (!CustomTransform.GetLanguageString(dviSelect == SourceSelectMode.DVI_SL1 ? "Single_DVI" : dviSelect.ToString(), HsLangTable, out strTmp))
                    {
                        strTmp = dviSelect.ToString();
                    }
                    ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, dviSelect);
                    cbList.Add(cbd);
                }
            }
            else
            {
                foreach (SourceSelectMode dviSelect in listSourceMode)
                {
                    string strTmp = "";
                    if (!CustomTransform.GetLanguageString(dviSelect.ToString(), HsLangTable, out strTmp))
                    {
                        strTmp = dviSelect.ToString();
                    }
                    ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, dviSelect);
                    cbList.Add(cbd);
                }
            }

            return cbList;
        }

        /// <summary>
        /// 获取发送卡源选择类型
        /// </summary>
        /// <param name="hwType"></param>
        /// <returns></returns>
        private List<SourceSelectMode> GetSourceModeList(NSCardType hwType, SourceSelectLoadMode selectLoadMode)
        {
            // For MEE360, Single_DVI allows DVI_SL1 and LOOP, and other load modes allow LOOP
            // alone. Every other card gets every SourceSelectMode value, the opposite default from
            // the matching DVI table.
            List<SourceSelectMode> cbList = new List<SourceSelectMode>();
            bool isAutoScrenSupport = true;
            foreach (SourceSelectMode dviSelect in Enum.GetValues(typeof(SourceSelectMode)))
            {
                isAutoScrenSupport = false;
                switch (hwType)
                {
                    case NSCardType.MEE360:
                        {
                            if (selectLoadMode == SourceSelectLoadMode.Single_DVI)
                            {

                                if (dviSelect == SourceSelectMode.DVI_SL1
                                    || dviSelect == SourceSelectMode.LOOP)
                                {
                                    isAutoScrenSupport = true;
                                }
                            }
                            else
                            {
                                if (dviSelect == SourceSelectMode.LOOP)
                                {
                                    isAutoScrenSupport = true;
                                }
                            }

                        }
                        break;
                    default:
                        {
                            isAutoScrenSupport = true;
                        }
                        break;

                }
                if (isAutoScrenSupport)
                {
                    cbList.Add(dviSelect);
                }
            }

            return cbList;
        }

        /// <summary>
        /// Source options for a chosen DVI mode; the DviSelectMode argument selects the matching
        /// GetSourceModeList overload. Labels follow the other overloads, with Single_DVI as the
        /// key for DVI_SL1 on the six listed cards.
        /// </summary>
        public List<ComboBoxDataSet> GetSourceSelectModeList(NSCardType hwType, DviSelectMode selectLoadMode)
        {
            List<ComboBoxDataSet> cbList = new List<ComboBoxDataSet>();
            List<SourceSelectMode> listSourceMode = GetSourceModeList(hwType, selectLoadMode);
            if (hwType == NSCardType.NS800 || hwType == NSCardType.N60 || hwType == NSCardType.NS710T || hwType == NSCardType.N2 || hwType == NSCardType.N3 || hwType == NSCardType.NS810)
            {
                foreach (SourceSelectMode dviSelect in listSourceMode)
                {
                    string strTmp = "";
                    //单DVI，固件定义不一样
                    if (!CustomTransform.GetLanguageString(dviSelect == SourceSelectMode.DVI_SL1 ? "Single_DVI" : dviSelect.ToString(), HsLangTable, out strTmp))
                    {
                        strTmp = dviSelect.ToString();
                    }
                    ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, dviSelect);
                    cbList.Add(cbd);
                }
            }
            else
            {
                foreach (SourceSelectMode dviSelect in listSourceMode)
                {
                    string strTmp = "";
                    if (!CustomTransform.GetLanguageString(dviSelect.ToString(), HsLangTable, out strTmp))
                    {
                        strTmp = dviSelect.ToString();
                    }
                    ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, dviSelect);
                    cbList.Add(cbd);
                }
            }

            return cbList;
        }

        /// <summary>
        /// 根据DVI模式获取发送卡源选择类型
        /// </summary>
        /// <param name="hwType"></param>
        /// <param name="selectLoadMode"></param>
        /// <returns></returns>
        private List<SourceSelectMode> GetSourceModeList(NSCardType hwType, DviSelectMode selectLoadMode)
        {
            // Source modes a card allows for a given DVI mode. A listed card with a DVI mode its
            // case does not cover gets an empty list: NS800 with Loop yields nothing, while NS800
            // with HDMI yields HDMI_3840, HDMI_L8 and LOOP2. Unlisted cards get every value.
            List<SourceSelectMode> cbList = new List<SourceSelectMode>();
            bool isAutoScrenSupport = true;
            foreach (SourceSelectMode dviSelect in Enum.GetValues(typeof(SourceSelectMode)))
            {
                isAutoScrenSupport = false;
                switch (hwType)
                {
                    case NSCardType.NS800:
                    case NSCardType.NS710T:
                    case NSCardType.N60:
                        {
                            if (selectLoadMode == DviSelectMode.HDMI)
                            {
                                if (dviSelect == SourceSelectMode.HDMI_3840
                                    || dviSelect == SourceSelectMode.HDMI_L8
                                    || dviSelect == SourceSelectMode.LOOP2)
                                {
                                    isAutoScrenSupport = true;
                                }
                            }
                            else if (selectLoadMode == DviSelectMode.DVI_SL1 || selectLoadMode == DviSelectMode.DVI)
                            {
                                if (dviSelect == SourceSelectMode.Freq_dividion
                                    || dviSelect == SourceSelectMode.VIDEO_F3
                                    || dviSelect == SourceSelectMode.VIDEO_F4
                                    || dviSelect == SourceSelectMode.VIDEO_F7
                                    || dviSelect == SourceSelectMode.LOOP2)
                                {
                                    isAutoScrenSupport = true;
                                }
                            }
                        }
                        break;
                    case NSCardType.N2:
                    case NSCardType.N3:
                        {
                            // N2 and N3 accept DVI_SL1, DVI or Loop, each giving the same six
                            // modes; HDMI or any other DVI mode gives an empty list.
                            if (selectLoadMode == DviSelectMode.DVI_SL1 || selectLoadMode == DviSelectMode.DVI || selectLoadMode == DviSelectMode.Loop)
                            {
                                if (dviSelect == SourceSelectMode.Freq_dividion
                                    || dviSelect == SourceSelectMode.VIDEO_F3
                                    || dviSelect == SourceSelectMode.VIDEO_F4
                                    || dviSelect == SourceSelectMode.VIDEO_F7
                                    || dviSelect == SourceSelectMode.LOOP2
                                    || dviSelect == SourceSelectMode.LOOP)
                                {
                                    isAutoScrenSupport = true;
                                }
                            }
                        }
                        break;
                    case NSCardType.NS810:
                        {
                            // NS810 uses LOOP where NS800 uses LOOP2. For the divided and video
                            // modes it pairs Loop, rather than DVI, with DVI_SL1.
                            if (selectLoadMode == DviSelectMode.HDMI)
                            {
                                if (dviSelect == SourceSelectMode.HDMI_3840
                                    || dviSelect == SourceSelectMode.HDMI_L8
                                    || dviSelect == SourceSelectMode.LOOP)
                                {
                                    isAutoScrenSupport = true;
                                }
                            }
                            else if (selectLoadMode == DviSelectMode.DVI_SL1 || selectLoadMode == DviSelectMode.Loop)
                            {
                                if (dviSelect == SourceSelectMode.Freq_dividion
                                    || dviSelect == SourceSelectMode.VIDEO_F3
                                    || dviSelect == SourceSelectMode.VIDEO_F4
                                    || dviSelect == SourceSelectMode.VIDEO_F7
                                    || dviSelect == SourceSelectMode.LOOP)
                                {
                                    isAutoScrenSupport = true;
                                }
                            }
                        }
                        break;
                    default:
                        {
                            isAutoScrenSupport = true;
                        }
                        break;

                }
                if (isAutoScrenSupport)
                {
                    cbList.Add(dviSelect);
                }
            }

            return cbList;
        }

        /// <summary>
        /// 获取发送卡源选择类型
        /// </summary>
        /// <param name="hwType"></param>
        /// <param name="isApex660Pro"></param>
        /// <returns></returns>
        public List<SourceSelectMode> GetSourceModeList(NSCardType hwType, bool isApex660Pro = false)
        {
            // Source support table by card alone. Each value is tested in Enum.GetValues order,
            // and cards without a case get every value, so a card type with no case here shows
            // every source. The 660Pro types add P3D_59 only when isApex660Pro is true.
            List<SourceSelectMode> cbList = new List<SourceSelectMode>();
            bool isAutoScrenSupport = true;
            foreach (SourceSelectMode dviSelect in Enum.GetValues(typeof(SourceSelectMode)))
            {
                isAutoScrenSupport = false;
                switch (hwType)
                {
                    case NSCardType.NS400:
                        {

                            if (dviSelect == SourceSelectMode.DVI_SL1)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.NS100:
                    case NSCardType.NS200Q:
                    case NSCardType.NS200:
                        {
                            if (dviSelect == SourceSelectMode.DVI_SL1 || dviSelect == SourceSelectMode.LOOP)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.NS600:
                        {
                            if (dviSelect == SourceSelectMode.HDMI || dviSelect == SourceSelectMode.LOOP || dviSelect == SourceSelectMode.LOOP2)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.NS710:
                        {
                            if (dviSelect == SourceSelectMode.HDMI || dviSelect == SourceSelectMode.LOOP)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.apex_660Pro:
                        {
                            switch (dviSelect)
                            {
                                case SourceSelectMode.DVI_SL1:
                                case SourceSelectMode.HDMI1:
                                    isAutoScrenSupport = true;
                                    break;
                                case SourceSelectMode.P3D_59:
                                    if (isApex660Pro)
                                    {
                                        isAutoScrenSupport = true;
                                    }
                                    break;
                            }

                        }
                        break;
                    case NSCardType.VX2000Pro_660Pro:
                        {
                            switch (dviSelect)
                            {
                                case SourceSelectMode.DVI_SL1:
                                case SourceSelectMode.HDMI1:
                                    isAutoScrenSupport = true;
                                    break;
                                case SourceSelectMode.P3D_59:
                                    if (isApex660Pro)
                                    {
                                        isAutoScrenSupport = true;
                                    }
                                    break;
                            }

                        }
                        break;
                    case NSCardType.NH:
                        {
                            if (dviSelect == SourceSelectMode.DVI_SL1 || dviSelect == SourceSelectMode.HDMI1)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.MEE360:
                        {
                            if (dviSelect == SourceSelectMode.DVI_SL1 || dviSelect == SourceSelectMode.LOOP)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.NS800:
                    case NSCardType.NS710T:
                    case NSCardType.N60:
                        {
                            if (dviSelect == SourceSelectMode.LOOP2
                                || dviSelect == SourceSelectMode.Freq_dividion
                                || dviSelect == SourceSelectMode.VIDEO_F3
                                || dviSelect == SourceSelectMode.VIDEO_F4
                                || dviSelect == SourceSelectMode.VIDEO_F7)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.N2:
                    case NSCardType.N3:
                        {
                            if (dviSelect == SourceSelectMode.LOOP2
                                || dviSelect == SourceSelectMode.LOOP
                                || dviSelect == SourceSelectMode.Freq_dividion
                                || dviSelect == SourceSelectMode.VIDEO_F3
                                || dviSelect == SourceSelectMode.VIDEO_F4
                                || dviSelect == SourceSelectMode.VIDEO_F7)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.NS810:
                        {
                            if (dviSelect == SourceSelectMode.LOOP
                                || dviSelect == SourceSelectMode.Freq_dividion
                                || dviSelect == SourceSelectMode.VIDEO_F3
                                || dviSelect == SourceSelectMode.VIDEO_F4
                                || dviSelect == SourceSelectMode.VIDEO_F7)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.NS120:
                        {
                            if (dviSelect == SourceSelectMode.DVI_SL1 || dviSelect == SourceSelectMode.LOOP)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.NS220_K:
                    case NSCardType.NS220:
                    case NSCardType.NS120_J:
                    case NSCardType.NS120_K:
                    case NSCardType.N5:
                        {
                            if (dviSelect == SourceSelectMode.DVI_SL1 || dviSelect == SourceSelectMode.LOOP)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    case NSCardType.T9:
                    case NSCardType.T10:
                    case NSCardType.T23:
                        {
                            // T9, T10 and T23 allow only the two HDMI inputs.
                            // GetSourceSelectModeList labels them HDMI1.4 and HDMI2, since these
                            // models are not in its HDMI1 list.
                            if (dviSelect == SourceSelectMode.HDMI1 || dviSelect == SourceSelectMode.HDMI2)
                            {
                                isAutoScrenSupport = true;
                            }
                        }
                        break;
                    default:
                        {
                            isAutoScrenSupport = true;
                        }
                        break;

                }
                if (isAutoScrenSupport)
                {
                    cbList.Add(dviSelect);
                }
            }

            //2016-05-31更新，发送卡源选择为NS700时，默认显示的界面为HDMI
            if (hwType == NSCardType.NS710 && cbList.Contains(SourceSelectMode.LOOP))
            {
                // Reverse(0, 2) swaps the first two entries. For NS710 the list holds HDMI and
                // LOOP in enum order, so the two trade places. It needs at least two entries,
                // which holds once both are present.
                cbList.Reverse(0, 2);
            }
            return cbList;
        }
        #endregion

        /// <summary>
        /// 获取高精度卡HD设置列表
        /// </summary>
        /// <param name="hwType"></param>
        /// <returns></returns>
        public List<ComboBoxDataSet> GetMee200HDModeList(NSCardType hwType)
        {
            // Returns exactly the list GetHDEnableModeList builds for the same card.
            return GetHDEnableModeList(hwType);
        }

        /// <summary>
        /// Builds HD options in Enum.GetValues order. NS400 gets only Disable. Other cards get
        /// every value with three exceptions: NS300 stops at Bit12, dropping it and everything
        /// after it; cards in isNotSupport12bit skip Bit12 alone; and cards listed in the
        /// NoScreenEffectAdjustSupport setting skip Depth16.
        /// </summary>
        public List<ComboBoxDataSet> GetHDEnableModeList(NSCardType hwType)
        {
            List<ComboBoxDataSet> cbList = new List<ComboBoxDataSet>();

            //NoScreenEffectAdjustSupport 表示的是不支持屏效位调整配置的卡型号的集合.
            string tmp = Config.GetSetting("NoScreenEffectAdjustSupport");
            // Stays empty unless the setting has text, and an empty array turns off the Depth16
            // check below.
            ushort[] noScreen = new ushort[] { };
            if (!string.IsNullOrEmpty(tmp))
            {
                string[] strs = tmp.Split(new char[] { ',' });
                noScreen = new ushort[strs.Length];
                for (int i = 0; i < strs.Length; i++)
                {
                    try
                    {
                        // Each comma-separated part is parsed as hexadecimal and cast to ushort,
                        // so 1A,2B becomes {26, 43}. A part that fails to parse is logged and left
                        // at 0 in the array, and the remaining parts are still read.
                        noScreen[i] = (ushort)Convert.ToInt32(strs[i], 16);
                    }
                    catch (FormatException ex)
                    {
                        SystemLogCtrl.Error(string.Format("无效的格式: {0}:{1}", strs[i], ex));
                    }
                    catch (OverflowException ex)
                    {
                        SystemLogCtrl.Error(string.Format("超出范围: {0}:{1}", strs[i], ex));
                    }
                }
            }

            foreach (HDEnableMode hdEnable in Enum.GetValues(typeof(HDEnableMode)))
            {
                if (hwType == NSCardType.NS400)
                {
                    if (hdEnable == HDEnableMode.Disable)
                    {
                        string strTmp = "";
                        if (!CustomTransform.GetLanguageString(hdEnable.ToString(), HsLangTable, out strTmp))
                        {
                            strTmp = hdEnable.ToString();
                        }
                        ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, hdEnable);
                        cbList.Add(cbd);
                    }
                }
                else
                {
                    //某些型号的卡不支持12位。
                    if (hdEnable == HDEnableMode.Bit12 && hwType == NSCardType.NS300)
                    {
                        // Returning here, rather than continuing, ends the whole list for NS300,
                        // so it holds only the values that come before Bit12 in enum order.
                        return cbList;
                    }
                    else if (hdEnable == HDEnableMode.Bit12 && isNotSupport12bit(hwType))
                    {
                        continue;
                    }
                    else
                    {
                        string strTmp = "";
                        if (!CustomTransform.GetLanguageString(hdEnable.ToString(), HsLangTable, out strTmp))
                        {
                            strTmp = hdEnable.ToString();
                        }

                        if (noScreen.Length != 0)
                        {
                            // Compares against the card enum's numeric value cast to ushort. A
                            // configured number removes Depth16 only if it equals the underlying
                            // value of an NSCardType member.
                            if (Array.Exists<ushort>(noScreen, e => e == ((ushort)hwType)))
                            {
                                //有些卡不支持屏效位增强，从选项中将其移除
                                if (hdEnable == HDEnableMode.Depth16)
                                {
                                    continue;
                                }
                            }
                        }

                        ComboBoxDataSet cbd = new ComboBoxDataSet(strTmp, hdEnable);
                        cbList.Add(cbd);
                    }
                }
            }

            return cbList;
        }

        /// <summary>
        /// 除了101卡10BIT不支持，都支持
        /// </summary>
        /// <param name="hwType"></param>
        /// <returns></returns>
        private bool isNotSupport10bit(NSCardType hwType)
        {
            if (hwType == NSCardType.NS100)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 不支持12位的型号
        /// </summary>
        /// <param name="hwType"></param>
        /// <returns></returns>
        private bool isNotSupport12bit(NSCardType hwType)
        {
            // True for the listed models, which then lose Bit12 in GetHDEnableModeList. NS300 is
            // handled before this check and ends the list instead.
            if (hwType == NSCardType.NH
                || hwType == NSCardType.A3
                || hwType == NSCardType.T8
                || hwType == NSCardType.T9
                || hwType == NSCardType.T23
                || hwType == NSCardType.T10
                || hwType == NSCardType.T7
                || hwType == NSCardType.E10
                || hwType == NSCardType.T6
                || hwType == NSCardType.NS820
                || hwType == NSCardType.X3
                || hwType == NSCardType.T3
                || hwType == NSCardType.N10
                || hwType == NSCardType.NaverNH
                || hwType == NSCardType.NS710
                || hwType == NSCardType.A9T
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Delegate type matching RefreshHDMIData, so that the method can be passed to
        /// Control.Invoke.
        /// </summary>
        private delegate void RefreshHDMIDataDele(HDMIConfigCallBackInfo info);
        /// <summary>
        /// Applies read settings to the bound properties on the thread that owns _uiControl. Called
        /// from another thread, it re-enters itself through Control.Invoke, which blocks until the
        /// UI thread has run it. When the control is disposed, the update is dropped.
        /// </summary>
        private void RefreshHDMIData(HDMIConfigCallBackInfo info)
        {
            if (!_uiControl.InvokeRequired)
            {
                // Set in this order, with VedioSelect last, because that setter reads SenderProp's
                // model and then rewrites CheckedVedioMode and PanelHdmiEnabled.
                AudioControl = info.AudioControl;
                DviSelect = info.DviSelected;
                HDEnableType = info.HDEnableType;
                VedioSelect = info.VedioSelect;
                // Example on a non-NS710 card: a read of _24Bit leaves VedioSelect at _24Bit, so
                // this sets the flag true, which keeps the HDMI panel disabled and raises the
                // CheckedVedioMode notice.
                if (VedioSelect == VedioSelectMode.Frequency)
                {
                    CheckedVedioMode = false;
                }
                else
                {
                    CheckedVedioMode = true;
                }
            }
            else
            {
                RefreshHDMIDataDele ddl = new RefreshHDMIDataDele(RefreshHDMIData);
                if (_uiControl != null && !_uiControl.IsDisposed)
                {
                    _uiControl.Invoke(ddl, info);
                }
            }
        }

        /// <summary>
        /// Raised by OnNotifyPropertyChanged with the name of the property that was assigned.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnNotifyPropertyChanged(string proptyName)
        {
            // Handlers run on the calling thread. Any exception they throw is caught and discarded
            // here, so a failing binding cannot abort a setter partway.
            try
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(proptyName));
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }
}
