/*
 * Backs a screen effect adjustment page. It holds bindable state for 18-bit mode, clear view,
 * color management, HDR, 3D and sender and scanner low delay, and most setters raise
 * PropertyChanged. Reads and writes go through a ScreenEffectAccessor, whose completion callbacks
 * update that state and post status text through NotifyCommInfoCallback. Initialize must run
 * before any Cmd method, because it creates the accessor and stores the display info and the
 * UserControl used to marshal callbacks onto its thread. CmdReadScreenEffect starts a chain of
 * reads: screen effect, sender low delay, scanner low delay, HDR, then 3D only when asked. Each
 * callback starts the next read whether or not its own read succeeded, and
 * IsSettingLowDelayModeEnd stays false until the chain ends.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.HWConfigAccessor;
    using SyveTra.GigabitSystem.Log;
    using SyveTra.Message.Client;

    /// <summary>
    /// State changes reach the bound control through NotifyPropertyChanged, and status text goes to
    /// NotifyCommInfoCallback. View-only actions such as color state, the save button, HLG radio
    /// buttons and the adjust panel go through the events declared below. Each event is raised only
    /// when a handler is attached.
    /// </summary>
    public class UC_OneScreenEffectAdjust_VM : INotifyPropertyChanged
    {
        private bool _enable18BitModel = false;
        private bool _enableClearView = false;
        /// <summary>
        /// Kept apart from _enableClearView. It is set to the inverse of HDRState by the HDR read
        /// callback, CmdSetScreenHDREnable and SetHDRInfoEnable, and set to true when the HDR read
        /// fails.
        /// </summary>
        private bool _enable_ClearView = false;
        private int _clearViewValue = 0;
        private bool _videoCfgEnableSetting = true;
        private bool _checkBox3DEnable = true;
        private bool _3dSendBtnEnabl = true;
        private HDRType _hdrSelectTypeType;
        private bool _isHDRStateEnable = true;
        private bool _isVisibleTip = true;
        private bool _isEnable3D = false;
        private bool _phaseControl = false;
        /// <summary>
        /// The default H2 is the same value FormToByte falls back to for any video byte it does not
        /// recognise.
        /// </summary>
        private ViderTyp _videoMode = ViderTyp.H2;
        /// <summary>
        /// Length of the array GetBytes builds. FormToByte reads indexes 0 and 1, so its input
        /// needs at least this many bytes.
        /// </summary>
        private int DataLength = 2;
        private bool _enableSenderLowDelay = false;
        private bool _enableScannerLowDelay = false;
        private bool _scannerIsSupportLowDelay = false;
        private bool _senderIsSupportLowDelay = true;
        /// <summary>
        /// False from the start of a read chain or a sender low-delay write until the callback that
        /// ends it. The end points are OnCompleteReadScreenHDR without 3D,
        /// OnCompleteReadScreen3DEffect, OnCompleteWriteSenderLowDelayInfo and the empty-screen
        /// path of CmdReadSenderLowDelayToHW.
        /// </summary>
        private bool _isSettingLowDelayModeEnd = true;
        /// <summary>
        /// Copy of EnableSetting taken at the end of OnCompleteReadScreenEffect. It is true after a
        /// successful read that reports support, false when support is missing, and the earlier
        /// EnableSetting after a failed read. The save and 3D callbacks restore EnableSetting from
        /// it.
        /// </summary>
        private bool _isSupport18bit = false;
        private bool _enableSetting = true;
        /// <summary>
        /// Receives every status text with its color through NotifyCommInfo: green for progress or
        /// success, red for failure. When it is null the messages are dropped.
        /// </summary>
        public NotifyCommInfoDele NotifyCommInfoCallback = null;
        /// <summary>
        /// Created by Initialize with the clear view table, and used by every read and write below.
        /// </summary>
        private HWConfigAccessor.ScreenEffectAccessor _effectAccessor = null;
        private PhysicalDisplayInfo _physicalDisplayInfo = null;
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// The completion callbacks test InvokeRequired on this control and, when needed, call
        /// themselves again on its thread through Invoke.
        /// </summary>
        private UserControl _ucCtrl = null;
        private bool _isNeedReadOnterParam = true;
        private Hashtable _hsLangTable = null;
        /// <summary>
        /// Set from CmdReadScreenEffect's argument. OnCompleteReadScreenHDR checks it to choose
        /// between starting the 3D read and ending the chain.
        /// </summary>
        private bool read3DData = false;
        /// <summary>
        /// Snapshot of HDRStateEnable taken by CmdSaveToHW and CmdSetScreen3DEffec before
        /// IsSvaeSetting(true) clears it. Their completion callbacks write it back.
        /// </summary>
        private bool curHDREnableInfo = false;
        /// <summary>
        /// Backing field of HDRState. It starts true, and the HDR read overwrites it.
        /// </summary>
        private bool _dhrState = true;
        private bool _hdrStateEnable = true;
        private bool _enablePeakLight = true;
        private bool _enableAmbientLight = true;
        private bool _enableLowAshEffect = true;
        /// <summary>
        /// Field initial values skip the rounding done in the AmbientLight and ScreenPeakLight
        /// setters. 30 and 1000 are already multiples of 10.
        /// </summary>
        private int _ambientLight = 30;
        private int _screenPeakLight = 1000;
        private int _lowAshEffect = 15;
        private HLGModel _hLGModel;
        /// <summary>
        /// Set by CmdSetScreenHDREnable. After a successful HDR enable write,
        /// OnCompleteWriteHDRInfo sets its HDEnable to HDR or SDR; when it is null, nothing is
        /// updated.
        /// </summary>
        private SenderProperty _senderProperty;

        /// <summary>
        /// Raised with a null sender and null args. OnCompleteReadScreenHDR calls it after a
        /// successful read, once the HDR values are in the properties.
        /// </summary>
        public void NotifyReadHDRDataComplete()
        {
            if (ReadHDRDataComplete != null)
            {
                ReadHDRDataComplete(null, null);
            }
        }

        /// <summary>
        /// The handler gets true only when HDR is on and the HDR switch is enabled. Both the
        /// HDRState and HDRStateEnable setters call this, so either change re-evaluates it.
        /// Example: HDRState true and HDRStateEnable false during a save gives false.
        /// </summary>
        private void SetHDRAdjustEnable()
        {
            if (SetScreenEffectAdjustEnableHandle != null)
            {
                SetScreenEffectAdjustEnableHandle(this.HDRState && this.HDRStateEnable);
            }
        }

        public delegate void SaveSuccseHandler();

        public delegate void NoSupportColorManageHandler();

        public delegate void ColorStateHandler(byte data,byte[] coefData);

        /// <summary>
        /// Raised by GetColorState with the color byte and coefficient bytes taken from a screen
        /// effect read.
        /// </summary>
        public event ColorStateHandler ColorStateEventHandler;
        public event SaveSuccseHandler SaveSuccseEventHandler;

        /// <summary>
        /// Raised when a read reports no color management support, and also when the screen effect
        /// read fails.
        /// </summary>
        public event NoSupportColorManageHandler NoSupportColorManageEventHandler;

        /// <summary>
        /// Raised only after a successful coefficient upload, in OnCompleteSendCoefToHW.
        /// </summary>
        public event UpLoadCoefSuccseHandler UpLoadCoefSuccseEventHandler;

        public delegate void RadioSelectChangedHandler(HLGModel hLGModel);
        /// <summary>
        /// Raised by the hLGModel setter in place of PropertyChanged.
        /// </summary>
        public event RadioSelectChangedHandler RadioSelectChanged;

        public delegate void SetSaveHandle(bool Enable);
        /// <summary>
        /// Raised with false when CmdSaveToHW starts. It is raised with true when
        /// OnCompleteSaveToHW finishes, and also when that callback throws.
        /// </summary>
        public event SetSaveHandle SetSaveEventHandle;

        public delegate void SetScreenEffectAdjustEnable(bool Enable);
        /// <summary>
        /// Raised through SetHDRAdjustEnable whenever HDRState or HDRStateEnable is assigned.
        /// </summary>
        public event SetScreenEffectAdjustEnable SetScreenEffectAdjustEnableHandle;

        /// <summary>
        /// Reuses the bool delegate type. It is raised with the new HDRState each time HDRState is
        /// assigned.
        /// </summary>
        public event SetScreenEffectAdjustEnable SetColorDVIHandle;

        /// <summary>
        /// Raised with the result of the HLG gray depth read in SendScreenHDRType.
        /// </summary>
        public event SetHlgRadioButtonEnableHandler SetHlgRadioButtonEnable;
        public delegate void SetHlgRadioButtonEnableHandler(bool Enable);

        public delegate void UpLoadCoefSuccseHandler();

        /// <summary>
        /// Besides PropertyChanged, the setter raises the static Enable18BitModelClass handler with
        /// a null sender. Other listeners therefore see every assignment, including the ones made
        /// by a read.
        /// </summary>
        public bool Enable18BitModel
        {
            get
            {
                return this._enable18BitModel;
            }
            set
            {
                this._enable18BitModel = value;
                if (Enable18BitModelClass.Enable18BitModelEventHandler != null)
                {
                    Enable18BitModelClass.Enable18BitModelEventHandler(null, value);
                }
                this.NotifyPropertyChanged("Enable18BitModel");
            }
        }

        /// <summary>
        /// Setters in this class raise PropertyChanged on each assignment, even when the value does
        /// not change.
        /// </summary>
        public bool EnableClearView
        {
            get
            {
                return this._enableClearView;
            }
            set
            {
                this._enableClearView = value;
                this.NotifyPropertyChanged("EnableClearView");
            }
        }

        public bool Enable_ClearView
        {
            get
            {
                return this._enable_ClearView;
            }
            set
            {
                this._enable_ClearView = value;
                this.NotifyPropertyChanged("Enable_ClearView");
            }
        }

        public int ClearViewValue
        {
            get
            {
                return this._clearViewValue;
            }
            set
            {
                this._clearViewValue = value;
                this.NotifyPropertyChanged("ClearViewValue");
            }
        }

        public bool VideoCfgEnableSetting
        {
            get
            {
                return this._videoCfgEnableSetting;
            }
            set
            {
                this._videoCfgEnableSetting = value;
                this.NotifyPropertyChanged("VideoCfgEnableSetting");
            }
        }

        public bool CheckBox3DEnable
        {
            get
            {
                return this._checkBox3DEnable;
            }
            set
            {
                this._checkBox3DEnable = value;
                this.NotifyPropertyChanged("CheckBox3DEnable");
            }
        }

        public bool ThreeDSendBtnEnable
        {
            get
            {
                return this._3dSendBtnEnabl;
            }
            set
            {
                this._3dSendBtnEnabl = value;
                this.NotifyPropertyChanged("ThreeDSendBtnEnable");
            }
        }

        /// <summary>
        /// Device HDR support from the last HDR read, and false after a failed read. IsVisibleTip
        /// takes the opposite value on success.
        /// </summary>
        public bool IsHDRStateEnable
        {
            get
            {
                return this._isHDRStateEnable;
            }
            set
            {
                this._isHDRStateEnable = value;
                this.NotifyPropertyChanged("IsHDRStateEnable");
            }
        }

        public bool IsVisibleTip
        {
            get
            {
                return this._isVisibleTip;
            }
            set
            {
                this._isVisibleTip = value;
                this.NotifyPropertyChanged("IsVisibleTip");
            }
        }
        /// <summary>
        /// Set by a 3D read. Set3DChange and CmdSetScreen3DEffec read it to decide control states
        /// and what to send.
        /// </summary>
        public bool IsEnable3D
        {
            get
            {
                return this._isEnable3D;
            }
            set
            {
                this._isEnable3D = value;
                this.NotifyPropertyChanged("IsEnable3D");
            }
        }
        /// <summary>
        /// GetBytes encodes this flag into byte 0 of the 3D data.
        /// </summary>
        public bool PhaseControl
        {
            get
            {
                return _phaseControl;
            }
            set
            {
                _phaseControl = value;
                this.NotifyPropertyChanged("PhaseControl");
            }
        }
        public ViderTyp VideoMode
        {
            get
            {
                return _videoMode;
            }
            set
            {
                _videoMode = value;
                this.NotifyPropertyChanged("VideoMode");
            }
        }


        /// <summary>
        /// Packs the 3D settings into a new DataLength-byte array. Byte 0 is 0x32 when PhaseControl
        /// is on and 0 otherwise, and byte 1 is VideoMode cast to byte. Because the array starts
        /// zeroed, the ORs act as plain assignments. CmdSetScreen3DEffec sends this array, and
        /// FormToByte reverses it.
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] data = new byte[DataLength];

            if (PhaseControl)
            {
                data[0] |= 0x32;
            }

            data[1] |= (byte)VideoMode;

            return data;
        }
        /// <summary>
        /// Reverses GetBytes. Only a first byte of exactly 0x32 turns PhaseControl on, and a second
        /// byte matching neither HD nor UHD falls back to H2. Example: {0x32, (byte)ViderTyp.UHD}
        /// gives PhaseControl true with UHD, and {0x00, (byte)ViderTyp.HD} gives false with HD.
        /// Input shorter than two bytes throws IndexOutOfRangeException.
        /// </summary>
        public void FormToByte(byte[] data)
        {
          
            if (data[0] == 0x32)
            {
                PhaseControl = true;
            }
            else
            {
                PhaseControl = false;
            }
            // 1080q  4k  500*500
            if (data[1] == (byte)ViderTyp.HD)
            {
                VideoMode = ViderTyp.HD;
            }
            else if (data[1] == (byte)ViderTyp.UHD)
            {
                VideoMode = ViderTyp.UHD;
            }
            else 
            {
                VideoMode = ViderTyp.H2;
            }
        }

        /// <summary>
        /// Set by the sender low-delay read. CmdSetScreenSenderLowDelayEnable sends it, and the
        /// write path can force it to false or invert it.
        /// </summary>
        public bool EnableSenderLowDelay
        {
            get
            {
                return this._enableSenderLowDelay;
            }
            set
            {
                this._enableSenderLowDelay = value;
                this.NotifyPropertyChanged("EnableSenderLowDelay");
            }
        }

        public bool EnableScannerLowDelay
        {
            get
            {
                return this._enableScannerLowDelay;
            }
            set
            {
                this._enableScannerLowDelay = value;
                this.NotifyPropertyChanged("EnableScannerLowDelay");
            }
        }

        /// <summary>
        /// Cleared by CmdSaveToHW and set back to true by both low-delay read callbacks and by the
        /// save callback. The low-delay writes send it as ScanBoardIsSupportLowDelay.
        /// </summary>
        public bool ScannerIsSupportLowDelay
        {
            get
            {
                return this._scannerIsSupportLowDelay;
            }
            set
            {
                this._scannerIsSupportLowDelay = value;
                this.NotifyPropertyChanged("ScannerIsSupportLowDelay");
            }
        }

        public bool SenderIsSupportLowDelay
        {
            get
            {
                return this._senderIsSupportLowDelay;
            }
            set
            {
                this._senderIsSupportLowDelay = value;
                this.NotifyPropertyChanged("SenderIsSupportLowDelay");
            }
        }

        public bool IsSettingLowDelayModeEnd
        {
            get
            {
                return this._isSettingLowDelayModeEnd;
            }
            set
            {
                this._isSettingLowDelayModeEnd = value;
                this.NotifyPropertyChanged("IsSettingLowDelayModeEnd");
            }
        }
        /// <summary>
        /// Main enable flag for the page. It is cleared when a port has a null screen list, when a
        /// read finds no screen, when 18-bit is unsupported, and during a save or 3D write.
        /// </summary>
        public bool EnableSetting
        {
            get
            {
                return this._enableSetting;
            }
            set
            {
                this._enableSetting = value;
                this.NotifyPropertyChanged("EnableSetting");
            }
        }
        /// <summary>
        /// Write-only. CmdReadScreenEffect also sets the field to true on each call.
        /// </summary>
        public bool IsNeedReadOtherParam
        {
            set
            {
                this._isNeedReadOnterParam = value;
            }
        }

        /// <summary>
        /// The language table that GetLangText and the direct GetLanguageString calls search. When
        /// a lookup reports failure, the hard-coded text is used instead.
        /// </summary>
        public Hashtable HsLangTable
        {
            get
            {
                return _hsLangTable;
            }
            set
            {
                _hsLangTable = value;
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="physicalDisplayInfo"></param>
        /// <returns></returns>
        public bool Initialize(ILCTServerBaseProxy serverProxy, PhysicalDisplayInfo physicalDisplayInfo, UserControl ucCtrl)
        {
            //动态设置清显的值
            ClearViewValueMapping clearMap = GetClearViewMapping();
            // The clear view table is built first because the accessor receives it at
            // construction. The proxy, display info and control are kept for the Cmd methods and
            // callbacks.
            _ucCtrl = ucCtrl;
            _serverProxy = serverProxy;
            _physicalDisplayInfo = physicalDisplayInfo;
            _effectAccessor = new ScreenEffectAccessor(serverProxy, clearMap);

            //判断当前的屏体是否为空
            if (physicalDisplayInfo != null && physicalDisplayInfo.LedInfoDic != null &&
                physicalDisplayInfo.LedInfoDic.Count > 0)
            {
                // A port whose screen list is null disables the page; an empty list does not.
                // Initialize returns true in every case.
                foreach (var key in _physicalDisplayInfo.LedInfoDic.Keys)
                {
                    if (_physicalDisplayInfo.LedInfoDic[key] == null)
                    {
                        EnableSetting = false;
                        break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the module ID of the equipment on the first screen's port appears
        /// in the comma-separated hex list of the NoScreenEffectAdjustSupport setting. Example:
        /// setting "1A,2B" with ModuleID 0x2B gives true, and ModuleID 0x10 gives false. It also
        /// returns false when the setting is missing, the port is empty, the port is absent from
        /// EquipmentTable, or no port has a screen.
        /// </summary>
        public bool GetFunctionSupport()
        {
            ILEDDisplayInfo screenInfo;
            string commPort;
            if (!GetFirstScreenInfo(_physicalDisplayInfo, out screenInfo, out commPort))
            {
                SystemLogCtrl.Error("获取comPort失败");
                return false;
            }
            
            string szIsSupport = Lct.Framework.Common.Config.Config.GetSetting("NoScreenEffectAdjustSupport");
            bool bIsSupport = true;
            if (!string.IsNullOrEmpty(commPort) && _serverProxy.EquipmentTable.ContainsKey(commPort) && !string.IsNullOrEmpty(szIsSupport))
            {
                var currentModuleID = _serverProxy.EquipmentTable[commPort].ModuleID;
                // Each entry is parsed in base 16. The first entry that fails with a format or
                // overflow error is logged and makes the whole check return false.
                string[] nowSupportID = szIsSupport.Split(',');
                UInt16[] nowSupportuint16 = new UInt16[nowSupportID.Length];
                for (int i = 0; i < nowSupportID.Length; i++)
                {
                    try
                    {
                        nowSupportuint16[i] = (UInt16)Convert.ToInt32(nowSupportID[i], 16);
                    }
                    catch (FormatException e)
                    {
                        SystemLogCtrl.Error(string.Format("无效的格式: {0}:{1}", nowSupportID[i], e));
                        return false;
                    }
                    catch (OverflowException e)
                    {
                        SystemLogCtrl.Error(string.Format("超出范围: {0}:{1}", nowSupportID[i], e));
                        return false;
                    }
                }
                // Array.Exists stops at the first match, so duplicate IDs in the setting change
                // nothing.
                bIsSupport = Array.Exists(nowSupportuint16, e => e == currentModuleID);
            }
            else bIsSupport = false;
            return bIsSupport;
        }


        /// <summary>
        /// Builds the table passed to the ScreenEffectAccessor constructor: 13 keys from -6 to 6,
        /// each with a master and a slave value. From 0 upward the master value rises by 8 and the
        /// slave value falls by 4 per step, e.g. 0 gives 128 and 0, 6 gives 176 and -24. The
        /// negative side uses uneven steps, e.g. -1 gives 118 and 5. Each call builds a new table.
        /// </summary>
        private ClearViewValueMapping GetClearViewMapping()
        {
            ClearViewValueMapping info = new ClearViewValueMapping();
            info.ClearViewValMappingDict = new Dictionary<int, ClearViewValuePair>();
          
            info.ClearViewValMappingDict.Add(-6, new ClearViewValuePair
            {
                MasterValue = 58,
                SlaveValue = 35,
            });
            info.ClearViewValMappingDict.Add(-5, new ClearViewValuePair
            {
                MasterValue = 68,
                SlaveValue = 30,
            });
            info.ClearViewValMappingDict.Add(-4, new ClearViewValuePair
            {
                MasterValue = 80,
                SlaveValue = 24,
            });
            info.ClearViewValMappingDict.Add(-3, new ClearViewValuePair
            {
                MasterValue = 92,
                SlaveValue = 18,
            });

            info.ClearViewValMappingDict.Add(-2, new ClearViewValuePair
            {
                MasterValue = 110,
                SlaveValue = 9,
            });
            info.ClearViewValMappingDict.Add(-1, new ClearViewValuePair
            {
                MasterValue = 118,
                SlaveValue = 5,
            });
            info.ClearViewValMappingDict.Add(0, new ClearViewValuePair
            {
                MasterValue = 128,
                SlaveValue = 0,
            });
            info.ClearViewValMappingDict.Add(1, new ClearViewValuePair
            {
                MasterValue = 136,
                SlaveValue = -4,
            });
            info.ClearViewValMappingDict.Add(2, new ClearViewValuePair
            {
                MasterValue = 144,
                SlaveValue = -8,
            });
            info.ClearViewValMappingDict.Add(3, new ClearViewValuePair
            {
                MasterValue = 152,
                SlaveValue = -12,
            });
            info.ClearViewValMappingDict.Add(4, new ClearViewValuePair
            {
                MasterValue = 160,
                SlaveValue = -16,
            });
            info.ClearViewValMappingDict.Add(5, new ClearViewValuePair
            {
                MasterValue = 168,
                SlaveValue = -20,
            });
            info.ClearViewValMappingDict.Add(6, new ClearViewValuePair
            {
                MasterValue = 176,
                SlaveValue = -24,
            });
            return info;
        }
        /// <summary>
        /// 读
        /// </summary>
        /// <returns></returns>
        public bool CmdReadScreenEffect(bool isRead3D){
            // Starts the read chain. It returns false with no message when no port has a screen.
            // When a port's first entry is null, it shows the red empty-screen message and
            // disables the page. Otherwise it returns whatever ReadScreenEffectData returns on
            // starting the read; the read's outcome arrives later in OnCompleteReadScreenEffect.
            _isNeedReadOnterParam = true;
            ILEDDisplayInfo screenInfo;
            string commPort = "";
            if (!GetFirstScreenInfo(_physicalDisplayInfo, out screenInfo, out commPort))
                return false;

            string info = "";
            //当前显示没有可用的屏体
            if (null == screenInfo)
            {
                EnableSetting= false;
                if (!CustomTransform.GetLanguageString("AllScreenNotExist", _hsLangTable, out info))
                { info = "当前屏为空"; }

                NotifyCommInfo(info, Color.Red);
                return false;
            }
          
            info = GetLangText("ReadingParams", "正在读取参数...");
            NotifyCommInfo(info, Color.Green);
            // read3DData is checked later by OnCompleteReadScreenHDR. IsSettingLowDelayModeEnd
            // stays false until the last read of the chain finishes.
            read3DData = isRead3D; //读取3D选项
            IsSettingLowDelayModeEnd = false;
            return _effectAccessor.ReadScreenEffectData(commPort, screenInfo, OnCompleteReadScreenEffect);
        }
        /// <summary>
        /// 发送
        /// </summary>
        /// <returns></returns>
        public void CmdSetScreenEffect()
        {
            // Clear view and the HDR switch exclude each other. Turning clear view on disables the
            // HDR switch, and through that setter also sends false to
            // SetScreenEffectAdjustEnableHandle.
            if (this.EnableClearView)
            {
                HDRStateEnable = false;
            }
            else
            {
                HDRStateEnable =true;
            }

            // Only the 18-bit flag, the clear view flag and the clear view value are sent. The
            // write covers every port in LedInfoDic and reports through
            // OnCompleteWriteScreenEffect.
            var info = new ScreenEffectInfo
            {
                Enable18BitModel =Enable18BitModel,
                EnableClearView =EnableClearView,
                ClearViewValue =ClearViewValue

            };

            _effectAccessor.SetScreenEffectData(_physicalDisplayInfo.LedInfoDic, info, OnCompleteWriteScreenEffect);
        }

        public void CmdSetColorState(byte data)
        {
            // Color state writes share OnCompleteWriteScreenEffect, so they show the same set
            // success or set failure text.
            _effectAccessor.SetColorInfoData(_physicalDisplayInfo.LedInfoDic, data, OnCompleteWriteScreenEffect);
        }

        /// <summary>
        /// 固化
        /// </summary>
        /// <returns></returns>
        public void CmdSaveToHW()
        {
            // Locks the page before saving. OnCompleteSaveToHW unlocks it, restoring EnableSetting
            // from _isSupport18bit rather than setting it to true.
            EnableSetting = false;
            VideoCfgEnableSetting = false;
            ThreeDSendBtnEnable = false;
            CheckBox3DEnable = false;
            SenderIsSupportLowDelay = false;
            ScannerIsSupportLowDelay = false;

            // The snapshot must be taken before IsSvaeSetting(true), which sets HDRStateEnable to
            // false; taken afterwards, the callback would restore a disabled switch.
            curHDREnableInfo = HDRStateEnable;
            IsSvaeSetting(true);
            
            if (SetSaveEventHandle != null)
            {
                // Tells the view to disable saving until OnCompleteSaveToHW raises this event with
                // true.
                SetSaveEventHandle(false);
            }

            string info = GetLangText("SavingParams", "正在固化...");
            NotifyCommInfo(info, Color.Green);
            // Saves with the fixed byte 8. The CmdSaveToHW(byte) overload lets the caller choose
            // the byte, reports through OnCompleteSaveCoefToHW, and locks no controls.
            _effectAccessor.SaveScreenEffectToHW(_physicalDisplayInfo.LedInfoDic, (byte)8, OnCompleteSaveToHW);
        }

        public void CmdSaveToHW(byte data)
        {
            _effectAccessor.SaveScreenEffectToHW(_physicalDisplayInfo.LedInfoDic, data, OnCompleteSaveCoefToHW);
        }
        /// <summary>
        /// Unlike most callbacks here, it does not marshal onto the control's thread. Any exception
        /// is logged.
        /// </summary>
        private void OnCompleteSaveCoefToHW(bool res)
        {
            try
            {
                // Waits 1000 ms in 100 ms steps before it raises SaveSuccse. A failed save is
                // reported first; SaveSuccse is still raised, as it closes the progress box.
                CustomTransform.Delay(1000, 100);
                if (!res)
                {
                    NotifyCommInfo(GetLangText("SaveParamsFail", "固化失败!"), Color.Red);
                }
                if (SaveSuccseEventHandler != null)
                {
                    SaveSuccseEventHandler();
                }
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error("固化系数出现异常:" + e.ToString());
            }
        }

        /// <summary>
        /// Uploads coefficient bytes to all ports. OnCompleteSendCoefToHW shows the result and
        /// raises UpLoadCoefSuccseEventHandler only on success.
        /// </summary>
        public void CmdUpLoadCoef(byte[] data)
        {
            _effectAccessor.UpLoadCoefToHW(_physicalDisplayInfo.LedInfoDic, data, OnCompleteSendCoefToHW);
        }
        private void OnCompleteSendCoefToHW(bool res)
        {
            try
            {
                // Off the control's thread, the method calls itself again through Invoke, which
                // blocks until the second call, now on the control's thread, takes this branch.
                // Exceptions are swallowed.
                if (!_ucCtrl.InvokeRequired)
                {
                    string info = "";
                    if (res)
                    {
                        if (!CustomTransform.GetLanguageString("loadOk", _hsLangTable, out info))
                            info = "载入成功";
                        NotifyCommInfo(info, Color.Green);
                        if (UpLoadCoefSuccseEventHandler != null)
                        {
                            UpLoadCoefSuccseEventHandler();
                        }
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("loadFail", _hsLangTable, out info))
                            info = "载入失败";
                        NotifyCommInfo(info, Color.Red);
                    }
                }
                else
                {
                    SaveScreenInfoCallback callback = OnCompleteSendCoefToHW;
                    _ucCtrl.Invoke(callback, new object[] { res });
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// 读取3D设置
        /// </summary>
        /// <returns>没有错误返回true，否则返回false</returns>
        private bool CmdRead3DToHW()
        {
            // Called only from OnCompleteReadScreenHDR when a 3D read was requested. Its
            // empty-screen checks match CmdReadScreenEffect, and its result arrives in
            // OnCompleteReadScreen3DEffect.
            ILEDDisplayInfo screenInfo;
            string commPort = "";
            if (!GetFirstScreenInfo(_physicalDisplayInfo, out screenInfo, out commPort))
                return false;

            string info = "";
            //当前显示没有可用的屏体
            if (null == screenInfo)
            {
                EnableSetting = false;
                if (!CustomTransform.GetLanguageString("AllScreenNotExist", _hsLangTable, out info))
                { info = "当前屏为空"; }

                NotifyCommInfo(info, Color.Red);
                return false;
            }

            info = GetLangText("Reading3DParams", "正在读取3D参数...");
            NotifyCommInfo(info, Color.Green);
           
            return _effectAccessor.ReadScreen3DEffectData(commPort, screenInfo, OnCompleteReadScreen3DEffect);
        }

        /// <summary>
        /// 写3D设置信息
        /// </summary>
        public void CmdSetScreen3DEffec()
        {
            // Locks the page, the video settings and the 3D checkbox, takes the HDR snapshot, then
            // disables the HDR controls, in that order. OnCompleteSetScreen3DEffec undoes each
            // step.
            EnableSetting = false;
            VideoCfgEnableSetting = false;
            CheckBox3DEnable = false;
            curHDREnableInfo = HDRStateEnable;
            IsSvaeSetting(true);
            string info = GetLangText("Set3DParams", "正在设置3D参数...");
            NotifyCommInfo(info, Color.Green);
            // DateInfo is the two-byte array from GetBytes, so PhaseControl and VideoMode are sent
            // along with the 3D flag.
            var info1 = new Screen3DEffectInfo { Enable3DState = IsEnable3D,  DateInfo = GetBytes()};
            _effectAccessor.SetScreen3DEffectData(_physicalDisplayInfo.LedInfoDic, info1, OnCompleteSetScreen3DEffec);
        }


        private void OnCompleteSetScreen3DEffec(bool res)
        {
            if (!_ucCtrl.InvokeRequired)
            {
                // Waits 1000 ms in 100 ms steps on the control's thread before showing the result.
                CustomTransform.Delay(1000, 100);

                if (res)
                {
                    string info = GetLangText("Set3DParamsSuccess", "发送成功!");
                    NotifyCommInfo(info, Color.Green);
                }
                else
                {
                    string info = GetLangText("Set3DParamsFail", "发送失败!");
                    NotifyCommInfo(info, Color.Red);
                }
                // Restores the page from the 18-bit support found at read time, then restores the
                // HDR controls to their state before the write and unlocks the 3D UI.
                EnableSetting = _isSupport18bit ;
                CheckBox3DEnable = true;
                IsSvaeSetting(false);
                HDRStateEnable = curHDREnableInfo;
                Set3DChange();   //发送完成 更新UI
            }
            else
            {
                WriteScreen3DEffectInfoCallback callback = OnCompleteSetScreen3DEffec;
                _ucCtrl.Invoke(callback, new object[] { res });
            }
        }
        /// <summary>
        /// 读屏体效果
        /// </summary>
        /// <param name="result"></param>
        /// <param name="info"></param>
        public void OnCompleteReadScreenEffect(bool result, ScreenEffectInfo info)
        {
            try
            {
                // On success the three values are copied, and color data goes to
                // ColorStateEventHandler only when the device supports color management.
                // EnableSetting is set to true, then back to false if 18-bit is unsupported, so
                // its final value records that support.
                if (!_ucCtrl.InvokeRequired)
                {
                    if (result)
                    {
                        #region 原始
                        Enable18BitModel = info.Enable18BitModel;
                        EnableClearView = info.EnableClearView;
                        ClearViewValue = info.ClearViewValue;
                        if (info.IsSupportColorManaage)
                        {
                            GetColorState(info.ColorData, info.ColorCoefData);
                           
                        }
                        else
                        {
                            SetColorEnale();
                        }
                        
                        #endregion
                        string strinfo = GetLangText("ReadParamsSuccess", "读取成功!");
                      
                        EnableSetting = true;
                        NotifyCommInfo(strinfo, Color.Green);
                        if (!info.IsSupport)
                        {
                            strinfo = GetLangText("NoSupport", "不支持18bit功能!");
                            EnableSetting = false;
                            NotifyCommInfo(strinfo, Color.Red);
                        }
                    }
                    else
                    {
                        // A failed read raises both the no-color-management event and
                        // ColorStateEventHandler with whatever info holds. EnableSetting keeps its
                        // previous value.
                        SetColorEnale();
                        string strinfo = GetLangText("ReadParamsFail", "读取失败!");
                        GetColorState(info.ColorData, info.ColorCoefData);
                        NotifyCommInfo(strinfo, Color.Red);
                    }
                    // Captures the support flag for the save and 3D callbacks, then starts the
                    // sender low-delay read whatever the result. An exception in this block is
                    // swallowed and no further read starts, so IsSettingLowDelayModeEnd stays
                    // false.
                    _isSupport18bit = EnableSetting;
                    CmdReadSenderLowDelayToHW();
                }
                else
                {
                    ReadScreenEffectInfoCallback callback = OnCompleteReadScreenEffect;
                    _ucCtrl.Invoke(callback, new object[] { result, info });
                }
            }
            catch (Exception)
            {
            }
        }


        private void GetColorState(byte data,byte[] coefData)
        {
            if (this.ColorStateEventHandler != null)
            {
                ColorStateEventHandler(data,coefData);
            }
        }

        private void SetColorEnale()
        {
            if (this.NoSupportColorManageEventHandler != null)
            {
                NoSupportColorManageEventHandler();
            }
        }

        /// <summary>
        /// After PropertyChanged, setting HDRState re-evaluates SetScreenEffectAdjustEnableHandle
        /// and raises SetColorDVIHandle.
        /// </summary>
        public bool HDRState
        {
            get
            {
                return this._dhrState;
            }
            set
            {
                this._dhrState = value;
                this.NotifyPropertyChanged("HDRState");
                SetHDRAdjustEnable();
                SetColorDVIStr();
            }
        }
        
        /// <summary>
        /// Enabled state of the HDR switch. CmdSetScreenEffect, IsSvaeSetting, SetHDRInfoEnable and
        /// the save and 3D callbacks all write it, and each write re-evaluates SetHDRAdjustEnable.
        /// </summary>
        public bool HDRStateEnable
        {
            get
            {
                return this._hdrStateEnable;
            }
            set
            {
                this._hdrStateEnable = value;
                this.NotifyPropertyChanged("HDRStateEnable");
                SetHDRAdjustEnable();
            }
        }

        public bool EnablePeakLight
        {
            get
            {
                return this._enablePeakLight;
            }
            set
            {
                this._enablePeakLight = value;
                this.NotifyPropertyChanged("EnablePeakLight");
            }
        }

        public bool EnableAmbientLight
        {
            get
            {
                return this._enableAmbientLight;
            }
            set
            {
                this._enableAmbientLight = value;
                this.NotifyPropertyChanged("EnableAmbientLight");
            }
        }

        public bool EnableLowAshEffect
        {
            get
            {
                return this._enableLowAshEffect;
            }
            set
            {
                this._enableLowAshEffect = value;
                this.NotifyPropertyChanged("EnableLowAshEffect");
            }
        }

        /// <summary>
        /// Values above 190 become 200. Every value is then rounded toward zero to a multiple of 10
        /// by integer division: 195 gives 200, 187 gives 180, 5 gives 0, and -15 gives -10. There
        /// is no lower clamp.
        /// </summary>
        public int AmbientLight
        {
            get
            {
                return this._ambientLight;
            }
            set
            {
                if (value > 190)
                {
                    value = 200;
                }
                value = (value / 10)*10;
                this._ambientLight = value;
                this.NotifyPropertyChanged("AmbientLight");
            }
        }

        /// <summary>
        /// Values above 9990 become 10000 and values below 110 become 100, then the value is cut to
        /// a multiple of 10. Examples: 9995 gives 10000, 105 gives 100, 119 gives 110, 1234 gives
        /// 1230. The result stays between 100 and 10000.
        /// </summary>
        public int ScreenPeakLight
        {
            get
            {
                return this._screenPeakLight;
            }
            set
            {
                if (value>9990)
                {
                    value = 10000;
                }
                else if(value < 110)
                {
                    value = 100;
                }
                value = (value / 10) * 10;
                this._screenPeakLight = value;
                this.NotifyPropertyChanged("ScreenPeakLight");
            }
        }

        /// <summary>
        /// Unlike the two light values, this value is stored without clamping or rounding.
        /// </summary>
        public int LowAshEffect
        {
            get
            {
                return this._lowAshEffect;
            }
            set
            {
                this._lowAshEffect = value;
                this.NotifyPropertyChanged("LowAshEffect");
            }
        }

        public HDRType HDRSelectType
        {
            get
            {
                return this._hdrSelectTypeType;
            }
            set
            {
                this._hdrSelectTypeType = value;
                this.NotifyPropertyChanged("HDRSelectType");
            }
        }

        /// <summary>
        /// Raises RadioSelectChanged but not PropertyChanged. OnCompleteReadScreenHDR sets it from
        /// a read.
        /// </summary>
        public HLGModel hLGModel
        {
            get
            {
                return _hLGModel;
            }
            set
            {
                _hLGModel = value;
                NotifyRadioSelectChanged(_hLGModel);
            }
        }

        /// <summary>
        /// Sends only the HLG model, tagged WriteHDRtypeSetHLGModel so that OnCompleteSetHDRType
        /// picks the HLG message.
        /// </summary>
        public void CmdSetHLGModel(HLGModel hLGModel)
        {
            var info = new ScreenHDREffectInfo
            {
                HLGModel = hLGModel,
                WriteHDRtypeInfo = WriteHDRtype.WriteHDRtypeSetHLGModel
            };
            _effectAccessor.SetScreenHLGModel(_physicalDisplayInfo.LedInfoDic, info, OnCompleteSetHDRType);
        }

        /// <summary>
        /// Picks the text by WriteHDRtypeInfo: HLG writes name the model through GetHLGModelStr,
        /// and type writes name HDRSelectType. Example: an HLG3 success formats the
        /// SetHLGModleSuccess text with "HLG3(600nits)". Any other kind leaves the text empty and
        /// still sends it. The localized text is used as a format string with one argument, and the
        /// method does not marshal onto the control's thread.
        /// </summary>
        private void OnCompleteSetHDRType(bool res, ScreenHDREffectInfo info)
        {
            string strinfo = "";

            if (res)
            {

                if (info.WriteHDRtypeInfo == WriteHDRtype.WriteHDRtypeSetHLGModel)
                {
                    strinfo = String.Format(GetLangText("SetHLGModleSuccess", "{0}模式设置成功!"), GetHLGModelStr(info.HLGModel) );
                }
                else if (info.WriteHDRtypeInfo == WriteHDRtype.WriteHDRtypeType)
                {
                    strinfo = String.Format(GetLangText("SetHDRTypeSuccess", "{0}类型设置成功!"), info.HDRSelectType);
                }
                NotifyCommInfo(strinfo, Color.Green);
            }
            else
            {

                if (info.WriteHDRtypeInfo == WriteHDRtype.WriteHDRtypeSetHLGModel)
                {
                    strinfo = String.Format(GetLangText("SetHLGModleFail", "{0}模式设置失败!"), GetHLGModelStr(info.HLGModel));
                }
                else if (info.WriteHDRtypeInfo == WriteHDRtype.WriteHDRtypeType)
                {
                    strinfo = String.Format(GetLangText("SetHDRTypeFail", "{0}类型设置失败!"), info.HDRSelectType);
                }
                NotifyCommInfo(strinfo, Color.Red);
            }
        }


        #region 发送卡低延迟
        /// <summary>
        /// Public entry to the low-delay part of the chain; OnCompleteReadScreenEffect also calls
        /// it. Only its empty-screen path sets IsSettingLowDelayModeEnd back to true. The
        /// no-display path returns false without touching that flag.
        /// </summary>
        public bool CmdReadSenderLowDelayToHW()
        {
            ILEDDisplayInfo screenInfo;
            string commPort = "";
            if (!GetFirstScreenInfo(_physicalDisplayInfo, out screenInfo, out commPort))
                return false;

            string info = "";
            //当前显示没有可用的屏体
            if (null == screenInfo)
            {
                EnableSetting = false;
                if (!CustomTransform.GetLanguageString("AllScreenNotExist", _hsLangTable, out info))
                { info = "当前屏为空"; }

                NotifyCommInfo(info, Color.Red);
                IsSettingLowDelayModeEnd = true;
                return false;
            }

            info = GetLangText("ReadingSenderLowDelayParams", "正在读取发送卡低延迟参数...");
            NotifyCommInfo(info, Color.Green);
            return _effectAccessor.ReadScreenLowDelayData(commPort, screenInfo, OnCompleteReadSenderLowDelayData);
        }

        private void OnCompleteReadSenderLowDelayData(bool result, ScreenLowDelayInfo info)
        {
            try
            {
                if (!_ucCtrl.InvokeRequired)
                {
                    // Both support flags become true on either result, undoing the false values
                    // CmdSaveToHW sets.
                    SenderIsSupportLowDelay = true;
                    ScannerIsSupportLowDelay = true;
                    if (result)
                    {
                        EnableSenderLowDelay = info.SenderLowDelayEn;
                        string str = GetLangText("ReadSenderLowDealyParamsSucceed", "读取发送卡低延迟参数成功!");
                        NotifyCommInfo(str, Color.Green);
                    }
                    else
                    {
                        string str = GetLangText("ReadSenderLowDealyParamsFail", "读取发送卡低延迟参数失败!");
                        NotifyCommInfo(str, Color.Red);
                    }
                    // Starts the scanner read whatever the result.
                    CmdReadScannerLowDelayToHW();
                }
                else
                {
                    ReadScreenLowDelayInfoCallback callback = OnCompleteReadSenderLowDelayData;
                    _ucCtrl.Invoke(callback, new object[] { result, info });
                }
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error("读低延迟出现异常:" + e.ToString());
            }
        }

        /// <summary>
        /// Same checks as the sender read. Its callback continues with the HDR read.
        /// </summary>
        private bool CmdReadScannerLowDelayToHW()
        {
            ILEDDisplayInfo screenInfo;
            string commPort = "";
            if (!GetFirstScreenInfo(_physicalDisplayInfo, out screenInfo, out commPort))
                return false;

            string info = "";
            //当前显示没有可用的屏体
            if (null == screenInfo)
            {
                EnableSetting = false;
                if (!CustomTransform.GetLanguageString("AllScreenNotExist", _hsLangTable, out info))
                { info = "当前屏为空"; }

                NotifyCommInfo(info, Color.Red);
                return false;
            }

            info = GetLangText("ReadingScanderLowDelayParams", "正在读取发送卡低延迟参数...");
            NotifyCommInfo(info, Color.Green);
            return _effectAccessor.ReadScreenScanLowDelayData(commPort, screenInfo, OnCompleteReadScanLowDelayData);
        }

        private void OnCompleteReadScanLowDelayData(bool result, ScreenLowDelayInfo info)
        {
            try
            {
                if (!_ucCtrl.InvokeRequired)
                {
                    SenderIsSupportLowDelay = true;
                    ScannerIsSupportLowDelay = true;
                    if (result)
                    {
                        EnableScannerLowDelay = info.ScanLowDelayEn;
                        string str = GetLangText("ReadScannerLowDealyParamsSucceed", "读取接收卡低延迟参数成功!");
                        NotifyCommInfo(str, Color.Green);
                    }
                    else
                    {
                        string str = GetLangText("ReadScannerLowDealyParamsFail", "读取接收卡低延迟参数失败!");
                        NotifyCommInfo(str, Color.Red);
                    }
                    // Continues the chain with the HDR read whatever the result.
                    CmdReadHDRToHW(); 
                }
                else
                {
                    ReadScreenLowDelayInfoCallback callback = OnCompleteReadScanLowDelayData;
                    _ucCtrl.Invoke(callback, new object[] { result, info });
                }
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error("读低延迟出现异常:" + e.ToString());
            }
        }

        /// <summary>
        /// Checks every screen before writing. With no screens, or a wiring that
        /// CommonCaculator.CheckLowDelayPort reports false for, it shows the red message and sets
        /// EnableSenderLowDelay back to false without writing. Otherwise IsSettingLowDelayModeEnd
        /// stays false until OnCompleteWriteSenderLowDelayInfo runs.
        /// </summary>
        public void CmdSetScreenSenderLowDelayEnable()
        {
            List<ILEDDisplayInfo> screenInfoList;
            GetAllScreenInfoList(_physicalDisplayInfo, out screenInfoList);

            if (screenInfoList.Count == 0 ||
                !CommonCaculator.CheckLowDelayPort(screenInfoList))
            { 
                //屏体信息中的走线方式不支持进入低延时模式
                string MsgInfo = GetLangText("ValidLowDelayScreenInfo", "屏体走线方式不能开启低延迟!");
                NotifyCommInfo(MsgInfo, Color.Red);
                this.EnableSenderLowDelay = false;
            }
            else
            {
                // The scanner support flag and the scanner low-delay flag go along with the sender
                // flag, so the write carries the current state of all three.
                ScreenLowDelayInfo lowDelayInfo = new ScreenLowDelayInfo() { ScanBoardIsSupportLowDelay = ScannerIsSupportLowDelay, SenderLowDelayEn = EnableSenderLowDelay, ScanLowDelayEn = EnableScannerLowDelay };
                IsSettingLowDelayModeEnd = false;
                _effectAccessor.SetScreenSenderLowDelayData(_physicalDisplayInfo.LedInfoDic, lowDelayInfo, OnCompleteWriteSenderLowDelayInfo);
            }
        }

        /// <summary>
        /// On failure EnableSenderLowDelay is inverted, undoing the value that was sent. The result
        /// is passed to Invoke as its params argument.
        /// </summary>
        private void OnCompleteWriteSenderLowDelayInfo(bool result)
        {
            if (!_ucCtrl.InvokeRequired)
            {
                string str = "";
                if (result)
                {
                    str = GetLangText("SetParamsSuccess", "设置成功!");
                    NotifyCommInfo(str, Color.Green);
                }
                else
                {
                    str = GetLangText("SetParamsFail", "设置失败!");
                    EnableSenderLowDelay = !EnableSenderLowDelay;
                    NotifyCommInfo(str, Color.Red);
                }
                // Set on both results, ending the busy state started before the write.
                IsSettingLowDelayModeEnd = true;
            }
            else
            {
                WriteScreenLowDelayInfoCallback callback = OnCompleteWriteSenderLowDelayInfo;
                _ucCtrl.Invoke(callback, result);
            }
        }

        /// <summary>
        /// Flattens every screen of every port into one list, skipping ports with empty lists. With
        /// no display or no port it returns false and an empty list, so callers can test Count
        /// alone.
        /// </summary>
        private bool GetAllScreenInfoList(PhysicalDisplayInfo physicalDisplayInfo, out List<ILEDDisplayInfo> screenInfoList)
        {
            ILEDDisplayInfo screenInfo = null;

            screenInfoList = new List<ILEDDisplayInfo>();

            if (physicalDisplayInfo == null || physicalDisplayInfo.LedInfoDic == null ||
                physicalDisplayInfo.LedInfoDic.Count == 0)
                return false;

            //查找电脑下带屏体的网口，并获得屏体信息
            foreach (var commPort in physicalDisplayInfo.LedInfoDic.Keys)
            {
                List<ILEDDisplayInfo> screenInfos = physicalDisplayInfo.LedInfoDic[commPort];
                if (screenInfos.Count <= 0)
                {
                    continue;
                }
                //获得屏体信息
                for (int j = 0; j < screenInfos.Count; j++)
                {
                    screenInfo = screenInfos[j];
                    screenInfoList.Add(screenInfo);
                    List<ScreenPortAddrInfo> portInfoes;
                    screenInfo.GetScreenPortAddrInfo(out portInfoes);
                }
            }
            return true;
        }

        /// <summary>
        /// Unlike the sender write, it does no wiring check, leaves IsSettingLowDelayModeEnd alone,
        /// and does not revert EnableScannerLowDelay on failure.
        /// </summary>
        public void CmdSetScreenScanLowDelayEnable()
        {
            ScreenLowDelayInfo lowDelayInfo = new ScreenLowDelayInfo() { ScanBoardIsSupportLowDelay = ScannerIsSupportLowDelay, SenderLowDelayEn = EnableSenderLowDelay, ScanLowDelayEn = EnableScannerLowDelay };
            _effectAccessor.SetScreenScanLowDelayData(_physicalDisplayInfo.LedInfoDic, lowDelayInfo, OnCompleteWriteScanLowDelayInfo);
        }

        private void OnCompleteWriteScanLowDelayInfo(bool result)
        {
            if (!_ucCtrl.InvokeRequired)
            {
                string str = "";
                if (result)
                {
                    str = GetLangText("SetParamsSuccess", "设置成功!");
                    NotifyCommInfo(str, Color.Green);
                }
                else
                {
                    str = GetLangText("SetParamsFail", "设置失败!");
                    NotifyCommInfo(str, Color.Red);
                }
            }
            else
            {
                WriteScreenLowDelayInfoCallback callback = OnCompleteWriteScanLowDelayInfo;
                _ucCtrl.Invoke(callback, result);
            }
        }

        /// <summary>
        /// Same checks as the other reads. OnCompleteReadScreenHDR then continues with the 3D read
        /// or ends the chain.
        /// </summary>
        private bool CmdReadHDRToHW()
        {
            ILEDDisplayInfo screenInfo;
            string commPort = "";
            if (!GetFirstScreenInfo(_physicalDisplayInfo, out screenInfo, out commPort))
                return false;

            string info = "";
            //当前显示没有可用的屏体
            if (null == screenInfo)
            {
                EnableSetting = false;
                if (!CustomTransform.GetLanguageString("AllScreenNotExist", _hsLangTable, out info))
                { info = "当前屏为空"; }

                NotifyCommInfo(info, Color.Red);
                return false;
            }

            info = GetLangText("ReadingHDRParams", "正在读取HDR参数...");
            NotifyCommInfo(info, Color.Green);
            return _effectAccessor.ReadScreenHDREffectData(commPort, screenInfo, OnCompleteReadScreenHDR);
        }

        #endregion

        /// <summary>
        /// HDR
        /// </summary>
        /// <param name="result"></param>
        /// <param name="info"></param>
        public void OnCompleteReadScreenHDR(bool result,ScreenHDREffectInfo info)
        {
            try
            {
                // The peak light, ambient light, low-gray value, HLG model and HDR type are copied
                // only when the device reports HDR on; otherwise the previous values stay. The
                // setters round the two light values, so a peak light read of 1234 shows as 1230.
                if (!_ucCtrl.InvokeRequired)
                {
                    if (result)
                    {
                        IsHDRStateEnable = info.IsSupportHDR;
                        HDRState = (bool)info.EnableHDRState;
                        if (HDRState) 
                        {
                            ScreenPeakLight = info.ScreenPeakLightValue;
                            AmbientLight = info.AmbientLightValue;
                            LowAshEffect = info.LowAshEffect;
                            this.hLGModel = info.HLGModel;
                            HDRSelectType = info.HDRSelectType;
                        }
                        // Raised after the values are copied and before the enable flags are
                        // updated.
                        NotifyReadHDRDataComplete();
                        IsVisibleTip = !info.IsSupportHDR;
                        Enable_ClearView = !HDRState;
                        // Enables the HDR switch and makes the sub-controls follow HDRState.
                        // IsHDRStateEnable, set above, separately reports device support.
                        SetHDRInfoEnable(HDRState);
                        string str = GetLangText("ReadHDRParamsSuccess", "读取HDR参数成功!");
                        NotifyCommInfo(str, Color.Green);
                    }
                    else
                    {
                        // On failure HDR is marked unsupported and clear view is enabled, while
                        // the stored HDR values stay as they were.
                        IsHDRStateEnable = false;
                        Enable_ClearView = true;
                        IsVisibleTip = true;
                        string str = GetLangText("ReadHDRParamsFail", "读取HDR参数失败!");
                        NotifyCommInfo(str, Color.Red);
                    }

                    // The chain ends here unless a 3D read was requested; in that case
                    // OnCompleteReadScreen3DEffect ends it.
                    if (read3DData) { CmdRead3DToHW(); }
                    else {
                        IsSettingLowDelayModeEnd = true; }
                }
                else
                {
                    ReadScreenHDREffectInfoCallback callback = OnCompleteReadScreenHDR;
                    _ucCtrl.Invoke(callback, new object[] { result, info });
                }
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error("读HDR出现异常:" + e.ToString());
            }
        }

        /// <summary>
        /// Updates the local enable flags before writing, so the page shows the request even if the
        /// write fails. Enabling HDR while TypeClose is selected switches both the request and
        /// HDRSelectType to Type2084. Disabling sends TypeClose but keeps HDRSelectType, so the
        /// next enable sends the last chosen type.
        /// </summary>
        public void CmdSetScreenHDREnable(SenderProperty senderProperty)
        {
            SetHDRInfoEnable(this.HDRState);
            Enable_ClearView = !HDRState;
            // Kept so that OnCompleteWriteHDRInfo can set HDEnable after a successful write.
            _senderProperty = senderProperty;
            var info = new ScreenHDREffectInfo 
            {
                EnableHDRState = HDRState, WriteHDRtypeInfo = WriteHDRtype.WriteHDREnable,
            };
            if (HDRState)
            {
                if (HDRSelectType == HDRType.TypeClose)
                {
                    info.HDRSelectType = HDRType.Type2084;
                    HDRSelectType = HDRType.Type2084;
                }
                else
                {
                    info.HDRSelectType = HDRSelectType;
                }
            }
            else
            {
                info.HDRSelectType = HDRType.TypeClose;
            }
            _effectAccessor.SetScreenHDRData(_physicalDisplayInfo.LedInfoDic, info, OnCompleteWriteHDRInfo);
        }

        public void CmdSetAmbientLight()
        {
            // Sends the stored field, which the setter has already rounded. The result comes back
            // through OnCompleteWriteHDRInfo tagged WriteAmbientLight.
            var info = new ScreenHDREffectInfo { AmbientLightValue = _ambientLight, WriteHDRtypeInfo = WriteHDRtype.WriteAmbientLight };
            _effectAccessor.SetAmbientLight(_physicalDisplayInfo.LedInfoDic, info, OnCompleteWriteHDRInfo);
        }

        public void CmdSetScreenPeakLight()
        {
            // Sends the clamped and rounded peak light, tagged ScreenPeakLight for the shared
            // callback.
            var info = new ScreenHDREffectInfo { ScreenPeakLightValue = _screenPeakLight, WriteHDRtypeInfo = WriteHDRtype.ScreenPeakLight };
            _effectAccessor.SetScreenPeakLight(_physicalDisplayInfo.LedInfoDic, info, OnCompleteWriteHDRInfo);
        }

        public void CmdSetLowAshEffect()
        {
            // Sends LowAshEffect as stored, tagged LowAshEffect for the shared callback.
            var info = new ScreenHDREffectInfo { LowAshEffect = _lowAshEffect, WriteHDRtypeInfo = WriteHDRtype.LowAshEffect };
            _effectAccessor.SetHDR10MinLum(_physicalDisplayInfo.LedInfoDic, info, OnCompleteWriteHDRInfo);
        }

        /// <summary>
        /// Chooses the success or failure text by WriteHDRtypeInfo. Only a successful
        /// WriteHDREnable changes state: the stored SenderProperty switches to HDR when the request
        /// enabled HDR and to SDR otherwise. The method does not marshal onto the control's thread
        /// and swallows exceptions.
        /// </summary>
        private void OnCompleteWriteHDRInfo(bool res, ScreenHDREffectInfo info)
        {
            try
            {
                if (res)
                {
                    string str = "";
                    if (info.WriteHDRtypeInfo == WriteHDRtype.WriteHDREnable)
                    {
                        str = GetLangText("SetHDREnableSuccess", "HDR操作设置成功!");
                        if (_senderProperty != null)
                        {
                            if (info.EnableHDRState == true)
                            {
                                _senderProperty.HDEnable = HDEnableMode.HDR;
                            }
                            else
                            {
                                _senderProperty.HDEnable = HDEnableMode.SDR;
                            }
                        }
                    }
                    else if(info.WriteHDRtypeInfo == WriteHDRtype.WriteAmbientLight)
                    {
                        str = GetLangText("SetAmbientLightSuccess", "环境亮度操作设置成功!");
                    }
                    else if (info.WriteHDRtypeInfo == WriteHDRtype.ScreenPeakLight)
                    {
                        str = GetLangText("SetScreenPeakLightSuccess", "屏体峰值亮度操作设置成功!");
                    }
                    else if (info.WriteHDRtypeInfo == WriteHDRtype.LowAshEffect)
                    {
                        str = GetLangText("SetScreenHDR10MinLumSucces", "低灰模式操作设置成功!");
                    }
                    NotifyCommInfo(str, Color.Green);
                }
                else
                {
                    string str = "";
                    if (info.WriteHDRtypeInfo == WriteHDRtype.WriteHDREnable)
                    {
                        str = GetLangText("SetHDREnableFail", "HDR模式设置失败!");
                    }
                    else if (info.WriteHDRtypeInfo == WriteHDRtype.WriteAmbientLight)
                    {
                        str = GetLangText("SetAmbientLightFail", "环境亮度操作设置失败!");
                    }
                    else if (info.WriteHDRtypeInfo == WriteHDRtype.ScreenPeakLight)
                    {
                        str = GetLangText("SetScreenPeakLightFail", "屏体峰值亮度操作设置失败!");
                    }
                    else if (info.WriteHDRtypeInfo == WriteHDRtype.LowAshEffect)
                    {
                        str = GetLangText("SetScreenHDR10MinLumFail", "低灰模式操作设置失败!");
                    }
                    NotifyCommInfo(str, Color.Red);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With true, disables the HDR switch and its three sub-controls for a save or 3D write.
        /// With false, re-enables them through SetHDRInfoEnable; callers then restore
        /// HDRStateEnable from curHDREnableInfo.
        /// </summary>
        private void IsSvaeSetting(bool isSaveStart)
        {
            if(isSaveStart)
            {
                HDRStateEnable = false;
                EnablePeakLight = false;
                EnableAmbientLight = false;
                EnableLowAshEffect = false;
                
            }
            else
            {
                SetHDRInfoEnable(HDRState);
            }
        }

        /// <summary>
        /// Enables the HDR switch whatever hdrState is. Peak light, ambient light and low-gray
        /// follow hdrState, and clear view takes the opposite. Example: hdrState false enables
        /// clear view and disables the three sub-controls.
        /// </summary>
        private void SetHDRInfoEnable(bool hdrState)
        {
            HDRStateEnable = true;
            EnablePeakLight = hdrState;
            EnableAmbientLight = hdrState;
            EnableLowAshEffect = hdrState;
            Enable_ClearView = !hdrState;
        }

        /// <summary>
        /// 属性改变事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 属性变化通知
        /// </summary>
        protected void NotifyPropertyChanged(String propertyName)
        {
            // Runs for each assignment, also when the value is unchanged.
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        /// <summary>
        /// Writes the HDR type. Type2084 is sent with GrayDepth 0 and 18-bit off. Any other type
        /// first reads the HLG gray depth and 18-bit flag from the first screen, copies them into
        /// the request, then sends it. A failed read reports failure through OnCompleteSetHDRType
        /// without sending. Nothing is sent when no port has a screen.
        /// </summary>
        public void SendScreenHDRType(HDRType SelectItem) 
        {
            //HLG模式加载灰度深度
            bool sendOk = false;
            ILEDDisplayInfo screenInfo;
            string commPort = "";
            sendOk = GetFirstScreenInfo(_physicalDisplayInfo, out screenInfo, out commPort);
            if (!sendOk) { return; }

            var info = new ScreenHDREffectInfo { HDRSelectType = SelectItem, WriteHDRtypeInfo = WriteHDRtype.WriteHDRtypeType, GrayDepth = 0, Gray18BitEn = false };

            // The empty task only serves as a starting point. The work runs in its continuation,
            // so this method returns without waiting for the read or the write.
            System.Threading.Tasks.Task ReadHlgGrayDepth = new System.Threading.Tasks.Task(() => { });
            Action sendData = () =>
              {
                  _effectAccessor.SetScreenHDRType(_physicalDisplayInfo.LedInfoDic, info, (result, info1) => { OnCompleteSetHDRType(result, info1); });
              };

            // Type2084 needs no gray depth, so its continuation sends at once.
            if (SelectItem == HDRType.Type2084)
            {
                ReadHlgGrayDepth.ContinueWith(old => { sendData(); });
            }
            else
            {
                ReadHlgGrayDepth.ContinueWith(old =>
                {
                    _effectAccessor.ReadHLGGrayDepthAndBit(commPort, screenInfo, (result, info1) => {
                        // The shared info object is filled from the read before sendData runs;
                        // that is why the send is started inside the read callback.
                        NotifySetHlgRadioButtonEnable(result); //读取后自行使能设置按钮
                        if (result) { info.GrayDepth = info1.GrayDepth; info.Gray18BitEn = info1.Gray18BitEn; sendData(); }
                        else { OnCompleteSetHDRType(result, info); }
                    });
                });
            }

            // Starting the empty task releases whichever continuation was attached above.
            ReadHlgGrayDepth.Start();
        }

        public void OnCompleteReadScreen3DEffect(bool result, Screen3DEffectInfo info)
        {
            try
            {
                // On success the 3D flag is copied and the 3D checkbox and send button are
                // enabled. The phase and video bytes are decoded only when 3D is on; otherwise
                // Set3DChange disables the video settings.
                if (!_ucCtrl.InvokeRequired)
                {
                    if (result)
                    {
                        IsEnable3D = info.Enable3DState;
                        CheckBox3DEnable = true;
                        ThreeDSendBtnEnable = true;

                        if (IsEnable3D)
                        {
                            FormToByte(info.DateInfo);
                        }
                        else
                        {
                            Set3DChange();
                        }

                        string strinfo = GetLangText("Read3DParamsSuccess", "读取3D参数成功!");
                        NotifyCommInfo(strinfo, Color.Green);
                    }
                    else
                    {
                        string strinfo = GetLangText("Read3DParamsFail", "读取3D参数失败!");
                        NotifyCommInfo(strinfo, Color.Red);
                    }
                    // Ends the read chain on both results.
                    IsSettingLowDelayModeEnd = true;
                }
                else
                {
                    ReadScreen3DEEffectInfoCallback callback = OnCompleteReadScreen3DEffect;
                    _ucCtrl.Invoke(callback, new object[] { result, info });
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 获取第一个屏体的comport和screenInfo
        /// </summary>
        /// <param name="physicalDisplayInfo">真实屏体</param>
        /// <param name="screenInfo">输出的屏体信息</param>
        /// <param name="commPort">输出的comport</param>
        /// <returns>有屏体，则返回true，否则返回false</returns>
        private bool GetFirstScreenInfo(PhysicalDisplayInfo physicalDisplayInfo, out ILEDDisplayInfo screenInfo, out string commPort)
        {
            // The null checks test the parameter, while the loop reads the _physicalDisplayInfo
            // field; every caller passes that field. It picks the first port in the dictionary's
            // enumeration order whose list is non-empty, and that list's first entry. The entry
            // can be null, which callers test for.
            screenInfo = null;
            commPort = "";

            if (physicalDisplayInfo == null || physicalDisplayInfo.LedInfoDic == null ||
                physicalDisplayInfo.LedInfoDic.Count == 0)
                return false;

            bool isFoundScreen = false;
            //查找电脑下带屏体的网口，并获得屏体信息
            foreach (var key in _physicalDisplayInfo.LedInfoDic.Keys)
            {
                List<ILEDDisplayInfo> screenInfos = _physicalDisplayInfo.LedInfoDic[key];
                if (screenInfos.Count > 0)
                {
                    isFoundScreen = true;
                    commPort = key;
                    //获得屏体信息
                    screenInfo = screenInfos[0];
                    break;
                }
            }

            return isFoundScreen;
        }

        /// <summary>
        /// 写屏体效果回调函数
        /// </summary>
        /// <param name="res"></param>
        private void OnCompleteWriteScreenEffect(bool res)
        {
            // Shared by CmdSetScreenEffect and CmdSetColorState. It does not marshal onto the
            // control's thread and swallows exceptions.
            try
            {
                if (res)
                {
                    string info = GetLangText("SetParamsSuccess", "设置成功!");
                    NotifyCommInfo(info, Color.Green);
                }
                else
                {
                    string info = GetLangText("SetParamsFail", "设置失败!");
                    NotifyCommInfo(info, Color.Red);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 固化回调函数
        /// </summary>
        /// <param name="res"></param>
        void OnCompleteSaveToHW(bool res)
        {
            try
            {
                // Waits 5000 ms in 100 ms steps on the control's thread before reporting, then
                // undoes CmdSaveToHW. EnableSetting comes from _isSupport18bit, the support and 3D
                // flags become true, and the HDR controls are re-enabled. HDRStateEnable is set
                // back to its snapshot last, so the snapshot wins over SetHDRInfoEnable.
                if (!_ucCtrl.InvokeRequired)
                {

                    CustomTransform.Delay(5000, 100);
                    if (res)
                    {
                        string info = GetLangText("SaveParamsSuccess", "固化成功!");
                        NotifyCommInfo(info, Color.Green);
                    }
                    else
                    {
                        string info = GetLangText("SaveParamsFail", "固化失败!");
                        NotifyCommInfo(info, Color.Red);
                    }
                    EnableSetting = _isSupport18bit;
                    CheckBox3DEnable = true;
                    SenderIsSupportLowDelay = true;
                    ScannerIsSupportLowDelay = true;
                    IsSvaeSetting(false);
                    HDRStateEnable = curHDREnableInfo;

                    // Re-applies the video and 3D button states from IsEnable3D, then lets the
                    // view enable saving again.
                    Set3DChange();
                    if (SetSaveEventHandle != null)
                    {
                        SetSaveEventHandle(true);
                    }
                }
                else
                {
                    SaveScreenInfoCallback callback = OnCompleteSaveToHW;
                    _ucCtrl.Invoke(callback, new object[] { res });
                }
            }
            catch (Exception e)
            {
                e.ToString();
                // On an exception the save button is still re-enabled, while the other controls
                // stay as CmdSaveToHW left them.
                if (SetSaveEventHandle != null)
                {
                    SetSaveEventHandle(true);
                }
            }
        }

        private void NotifyCommInfo(string info, Color foreColor)
        {
            // With no callback attached, the message is dropped.
            if (NotifyCommInfoCallback != null)
            {
                NotifyCommInfoCallback(info, foreColor);
            }
        }

        /// <summary>
        /// 获取多语言对应的字符串
        /// </summary>
        /// <param name="key">多语言对应的key</param>
        /// <param name="defaultText">多语言对应的字符串为空时，显示的默认字符串</param>
        /// <returns>多语言对应的字符串</returns>
        private string GetLangText(string key, string defaultText)
        {
            // Falls back to defaultText whenever the lookup reports failure.
            string szInfo = "";
            if (!CustomTransform.GetLanguageString(key, _hsLangTable, out szInfo))
            { szInfo = defaultText; }

            return szInfo;
        }

        private void NotifyRadioSelectChanged(HLGModel hLGModel)
        {
            if (RadioSelectChanged != null)
            {
                RadioSelectChanged(hLGModel);
            }
        }

        private void SetColorDVIStr()
        {
            if (SetColorDVIHandle != null)
            {
                SetColorDVIHandle(HDRState);
            }
           
        }

        private void NotifySetHlgRadioButtonEnable(bool Enable)
        {
            if (SetHlgRadioButtonEnable != null)
            {
                SetHlgRadioButtonEnable(Enable);
            }
        }

        /// <summary>
        /// Labels used in the HLG messages. Any value not listed is labelled as HLG5.
        /// </summary>
        private string GetHLGModelStr(HLGModel hLGModel)
        {
            switch (hLGModel)
            {
                case HLGModel.HLG1:
                    return "HLG1(300nits)";
                case HLGModel.HLG2:
                    return "HLG2(450nits)";
                case HLGModel.HLG3:
                    return "HLG3(600nits)";
                case HLGModel.HLG4:
                    return "HLG4(750nits)";
                case HLGModel.HLG5:
                    return "HLG5(1000nits)";
                case HLGModel.HLG6:
                    return "HLG6(1300nits)";
                case HLGModel.HLG7:
                    return "HLG7(1700nits)";
                default:
                    return "HLG5(1000nits)";
            }
        }

        /// <summary>
        /// Raised by NotifyReadHDRDataComplete after a successful HDR read.
        /// </summary>
        public event EventHandler ReadHDRDataComplete;
        /// <summary>
        /// Video settings are enabled only while 3D is on. The 3D checkbox is set to true only when
        /// 3D is on and is never cleared here, and the send button is enabled in every case.
        /// </summary>
        public void Set3DChange()
        {
            VideoCfgEnableSetting = IsEnable3D;
            if (IsEnable3D)
                CheckBox3DEnable = true;
            ThreeDSendBtnEnable = true;
        }
    }

}
