/*
 * View model behind the single-screen effect adjustment panel. It holds bindable state for 18-bit
 * mode, ClearView, 3D video, sender and receiving-card low delay and HDR, and turns UI commands
 * into calls on a ScreenEffectAccessor that Initialize builds. Reads run as a chain of
 * asynchronous callbacks: the screen-effect read, then the sender low-delay read, the scanner
 * low-delay read, HDR and optionally 3D, with IsSettingLowDelayModeEnd cleared when the chain
 * starts and set again where it ends. Most callbacks check the UserControl given to Initialize and
 * re-enter through Invoke, so property changes happen on its thread. Results reach the view
 * through PropertyChanged, NotifyCommInfoCallback messages and several events, and Initialize must
 * run before any command.
 */
using HardwareFunctionManager.Mode;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 屏体调节界面,MVVM模式
    /// </summary>
    public class UC_OneScreenEffectAdjust_VM : INotifyPropertyChanged
    {
        /// <summary>
        /// Created in Initialize with the server proxy and the ClearView mapping. Every read and
        /// write below goes through it, so a command called before Initialize dereferences null.
        /// </summary>
        private ScreenEffectAccessor _effectAccessor = null;
        /// <summary>
        /// Screen layout given to Initialize: LedInfoDic maps each comm port to its list of
        /// screens. Reads use only the first screen of the first non-empty port, while writes hand
        /// the whole dictionary to the accessor.
        /// </summary>
        private PhysicalDisplayInfo _physicalDisplayInfo = null;
        /// <summary>
        /// Used by IsNotSupoortAsynDevice and GetFunctionSupport to look up the first port's
        /// ModuleID in its EquipmentTable.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// Control whose InvokeRequired and Invoke move accessor callbacks onto its UI thread
        /// before they touch bindable properties.
        /// </summary>
        private UserControl _ucCtrl = null;
        private bool _isNeedReadOnterParam = true;
        /// <summary>
        /// Table passed to every CustomTransform.GetLanguageString call in this class. When the
        /// lookup reports no string, the default text given with the key is shown instead.
        /// </summary>
        private Hashtable _hsLangTable = null;
        /// <summary>
        /// Set by CmdReadScreenEffect and checked at the end of the HDR read callback to decide
        /// whether the chain goes on to the 3D read.
        /// </summary>
        private bool read3DData = false;

        private bool _enable18BitModel = false;
        public bool Enable18BitModel
        {
            get { return _enable18BitModel; }
            set
            {
                _enable18BitModel = value;
                // Raises the shared static event with a null sender and the new value on every
                // assignment, values copied from a hardware read included, before PropertyChanged
                // fires.
                if (Enable18BitModelClass.Enable18BitModelEventHandler != null)
                {
                    Enable18BitModelClass.Enable18BitModelEventHandler(null, value);
                }
                this.NotifyPropertyChanged("Enable18BitModel");
            }
        }

        private bool _enableClearView = false;

        /// <summary>
        /// ClearView on/off state that CmdSetScreenEffect writes to hardware together with
        /// ClearViewValue. The same flag decides there whether the HDR switch stays enabled.
        /// </summary>
        public bool EnableClearView
        {
            get { return _enableClearView; }
            set
            {
                _enableClearView = value;
                this.NotifyPropertyChanged("EnableClearView");
            }
        }

        private bool _enable_ClearView = false;
        /// <summary>
        /// Whether the ClearView controls can be used, separate from EnableClearView itself. It
        /// follows the inverse of HDRState in SetHDRInfoEnable and the HDR read, and is forced
        /// false for card types that IsNotSupoortAsynDevice reports.
        /// </summary>
        public bool Enable_ClearView
        {
            get { return _enable_ClearView; }
            set
            {
                _enable_ClearView = value;
                this.NotifyPropertyChanged("Enable_ClearView");
            }
        }

        private int _clearViewValue = 0;

        /// <summary>
        /// Level sent along with EnableClearView. The accessor gets the mapping from
        /// GetClearViewMapping, whose keys run from -6 to 6.
        /// </summary>
        public int ClearViewValue
        {
            get { return _clearViewValue; }
            set
            {
                _clearViewValue = value;
                this.NotifyPropertyChanged("ClearViewValue");
            }
        }



        #region 视频模式

        /// <summary>
        /// Enables the video-mode controls. Set3DChange ties it to IsEnable3D, and saves and 3D
        /// writes turn it off while they run.
        /// </summary>
        private bool _videoCfgEnableSetting = true;
        public bool VideoCfgEnableSetting
        {
            get
            {
                return _videoCfgEnableSetting;
            }
            set
            {
                _videoCfgEnableSetting = value;
                this.NotifyPropertyChanged("VideoCfgEnableSetting");
            }
        }

        /// <summary>
        /// Enables the 3D checkbox. CmdSaveToHW and CmdSetScreen3DEffec clear it, and their
        /// completion callbacks or a successful 3D read set it again.
        /// </summary>
        private bool _checkBox3DEnable = true;
        public bool CheckBox3DEnable
        {
            get
            {
                return _checkBox3DEnable;
            }
            set
            {
                _checkBox3DEnable = value;
                this.NotifyPropertyChanged("CheckBox3DEnable");
            }
        }

        private bool _3dSendBtnEnabl = true;
        /// <summary>
        /// Enables the 3D send button. CmdSaveToHW clears it, and Set3DChange always sets it back
        /// to true.
        /// </summary>
        public bool ThreeDSendBtnEnable
        {
            get
            {
                return _3dSendBtnEnabl;
            }

            set
            {
                _3dSendBtnEnabl = value;
                this.NotifyPropertyChanged("ThreeDSendBtnEnable");
            }
        }

        private bool _isHDRStateEnable = true;
        /// <summary>
        /// Taken from IsSupportHDR on a successful HDR read and cleared when that read fails. It is
        /// separate from HDRStateEnable, which saves and the ClearView logic toggle.
        /// </summary>
        public bool IsHDRStateEnable
        {
            get
            {
                return _isHDRStateEnable;
            }
            set
            {
                _isHDRStateEnable = value;
                this.NotifyPropertyChanged("IsHDRStateEnable");
            }
        }

        private bool _isVisibleTip = true;
        /// <summary>
        /// Shown when HDR is unsupported or its read failed. The HDR read sets it to the inverse of
        /// IsSupportHDR, or to true on failure.
        /// </summary>
        public bool IsVisibleTip
        {
            get { return _isVisibleTip; }
            set
            {
                _isVisibleTip = value;
                this.NotifyPropertyChanged("IsVisibleTip");
            }
        }

        private bool _isEnable3D = false;
        /// <summary>
        /// 3D on/off state read from and written to hardware as Screen3DEffectInfo.Enable3DState.
        /// Set3DChange derives the 3D control enable states from it.
        /// </summary>
        public bool IsEnable3D
        {
            get
            {
                return _isEnable3D;
            }
            set
            {
                _isEnable3D = value;
                this.NotifyPropertyChanged("IsEnable3D");
            }
        }

        private bool _phaseControl = false; //$"左眼在前{Environment.NewLine}右眼在后"
        /// <summary>
        /// Encoded into the first byte by GetBytes and decoded from it by FormToByte.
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

        private ViderTyp _videoMode = ViderTyp.None; //$"左右分离[上下压扁]"

        /// <summary>
        /// Cast to a byte to become the second byte of GetBytes. FormToByte maps only two byte
        /// values back to named modes.
        /// </summary>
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
        /// Size of the block that GetBytes builds and FormToByte expects.
        /// </summary>
        int DataLength = 2;
        /// <summary>
        /// Builds the 3D data block that CmdSetScreen3DEffec sends. Byte 0 is 0x32 when
        /// PhaseControl is true and stays 0 otherwise, and byte 1 is the VideoMode enum value cast
        /// to byte.
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] bytes = new byte[DataLength];
            if (PhaseControl)
            {
                bytes[0] = 0x32;
            }
            bytes[1] = (byte)VideoMode;
            return bytes;
        }

        /// <summary>
        /// Reads the two-byte block written by GetBytes, so data must hold at least two bytes. Any
        /// phase byte other than 0x32 reads as false, and any unrecognised mode byte falls back to
        /// None (side by side).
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
            if (data[1] == 0x08)
            {
                VideoMode = ViderTyp.UpAndDown;
            }
            else if (data[1] == 0x18)
            {
                VideoMode = ViderTyp.FramePacking;
            }
            else
            {
                VideoMode = ViderTyp.None;
            }
        }

        #endregion



        #region 低延迟

        /// <summary>
        /// Read from the sender card in the read chain and written by
        /// CmdSetScreenSenderLowDelayEnable, which resets it to false when the layout check fails.
        /// </summary>
        private bool _enableSenderLowDelay = false;
        public bool EnableSenderLowDelay
        {
            get
            {
                return _enableSenderLowDelay;
            }
            set
            {
                _enableSenderLowDelay = value;
                this.NotifyPropertyChanged("EnableSenderLowDelay");
            }
        }

        /// <summary>
        /// Filled from ScanLowDelayEn in the scanner step of the read chain.
        /// </summary>
        private bool _enableScannerLowDelay = false;
        public bool EnableScannerLowDelay
        {
            get
            {
                return _enableScannerLowDelay;
            }
            set
            {
                _enableScannerLowDelay = value;
                this.NotifyPropertyChanged("EnableScannerLowDelay");
            }
        }

        /// <summary>
        /// Starts false and becomes true whenever either low-delay read callback runs. CmdSaveToHW
        /// clears it for the length of a save.
        /// </summary>
        private bool _scannerIsSupportLowDelay = false;
        public bool ScannerIsSupportLowDelay
        {
            get
            {
                return _scannerIsSupportLowDelay;
            }
            set
            {
                _scannerIsSupportLowDelay = value;
                this.NotifyPropertyChanged("ScannerIsSupportLowDelay");
            }
        }
        /// <summary>
        /// Starts true. CmdSaveToHW clears it, and the save completion and both low-delay read
        /// callbacks set it again.
        /// </summary>
        private bool _senderIsSupportLowDelay = true;
        public bool SenderIsSupportLowDelay
        {
            get
            {
                return _senderIsSupportLowDelay;
            }
            set
            {
                _senderIsSupportLowDelay = value;
                this.NotifyPropertyChanged("SenderIsSupportLowDelay");
            }
        }

        /// <summary>
        /// Busy indicator: false while the read chain or a sender low-delay write runs, and true
        /// once they end.
        /// </summary>
        private bool _isSettingLowDelayModeEnd = true;
        public bool IsSettingLowDelayModeEnd
        {
            get
            {
                return _isSettingLowDelayModeEnd;
            }
            set
            {
                _isSettingLowDelayModeEnd = value;
                this.NotifyPropertyChanged("IsSettingLowDelayModeEnd");
            }
        }

        /// <summary>
        /// Baseline for EnableSetting after saves and 3D writes, taken at the end of each
        /// screen-effect read callback.
        /// </summary>
        private bool _isSupport18bit = false;
        private bool _enableSetting = true;
        /// <summary>
        /// Main enable state for the screen-effect controls. Null screens, missing 18-bit support
        /// and running writes clear it, and a successful screen-effect read sets it.
        /// </summary>
        public bool EnableSetting
        {
            get
            {
                return _enableSetting;
            }
            set
            {
                _enableSetting = value;
                this.NotifyPropertyChanged("EnableSetting");
            }
        }

        #endregion
        public bool IsNeedReadOtherParam
        {
            set
            {
                _isNeedReadOnterParam = value;
            }
        }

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

        #region 方法

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="serverProxy">服务器代理</param>
        /// <param name="physicalDisplayInfo">物理屏信息</param>
        /// <returns>bool</returns>
        public bool Initialize(ILCTServerBaseProxy serverProxy, PhysicalDisplayInfo physicalDisplayInfo, UserControl ucCtrl)
        {
            // The mapping is built before the accessor, which receives it at construction. The
            // table is fixed and does not depend on the arguments.
            ClearViewValueMapping clearViewValMapping = GetClearViewMapping();
            _ucCtrl = ucCtrl;
            _serverProxy = serverProxy;
            _physicalDisplayInfo = physicalDisplayInfo;
            _effectAccessor = new ScreenEffectAccessor(serverProxy, clearViewValMapping);
            // A port whose screen list is null disables settings at once, and the loop stops
            // there. An empty list does not disable them. Nothing here sets EnableSetting back to
            // true; a later successful screen-effect read does.
            if (physicalDisplayInfo != null && physicalDisplayInfo.LedInfoDic != null && physicalDisplayInfo.LedInfoDic.Count > 0)
            {
                foreach (string commPort in this._physicalDisplayInfo.LedInfoDic.Keys)
                {
                    if (this._physicalDisplayInfo.LedInfoDic[commPort] == null)
                    {
                        this.EnableSetting = false;
                        break;//这一个串口有空屏时,就更改control状态
                    }
                }
            }
            // Always returns true. A null or empty display info only skips the port check, and
            // later reads meet it through GetFirstScreenInfo.
            return true;
        }

        /// <summary>
        /// 不支持异步设备组合
        /// </summary>
        public bool IsNotSupoortAsynDevice()
        {
            bool result;
            ILEDDisplayInfo firstScreenInfo;
            string commPort;
            // Only the first screen's port counts. Its ModuleID in the proxy's EquipmentTable
            // becomes a card type, and that type is tested. A missing screen, empty port or
            // unknown port is logged and yields false, which leaves ClearView usable after the HDR
            // read.
            result = GetFirstScreenInfo(_physicalDisplayInfo, out firstScreenInfo, out commPort);
            if (!result)
            {
                SystemLogCtrl.Error("获取comPort失败");
                return false;
            }
            if (string.IsNullOrEmpty(commPort) || !_serverProxy.EquipmentTable.ContainsKey(commPort))
            {
                SystemLogCtrl.Error("comPort异常！");
                return false;
            }
            int moduleId = _serverProxy.EquipmentTable[commPort].ModuleID;
            NSCardType cardType = CustomTransform.ModelIdToNSCarType(moduleId);
            return CustomTransform.IsDealOneScreenEffectAdjustDevice(cardType);
        }

        /// <summary>
        /// 获取某些设备不支持基础亮度与调节锁定
        /// </summary>
        /// <returns></returns>
        public bool GetFunctionSupport()
        {
            bool result;
            ILEDDisplayInfo firstScreenInfo;
            string commPort;
            string noFunctionSupportString;
            result = GetFirstScreenInfo(_physicalDisplayInfo, out firstScreenInfo, out commPort);
            if (!result)
            {
                SystemLogCtrl.Error("获取comPort失败");
                return false;
            }
          
            // The setting is read as a comma-separated list of hexadecimal module IDs; for example
            // "A1,B2" gives 0xA1 and 0xB2. The result is true only when the first port's ModuleID
            // is in that list. An empty setting, a port missing from EquipmentTable or no screen
            // returns false.
            noFunctionSupportString = Nova.Lct.Framework.Common.Config.Config.GetSetting("NoScreenEffectAdjustSupport");
            if (!String.IsNullOrEmpty(commPort) && _serverProxy.EquipmentTable.ContainsKey(commPort) && !String.IsNullOrEmpty(noFunctionSupportString))
            {
                var modeId = _serverProxy.EquipmentTable[commPort].ModuleID;
                var noCfgModeId = noFunctionSupportString.Split(',');
                ushort[] ids = new ushort[noCfgModeId.Length];
                // One entry that fails to parse ends the check with false, even if another entry
                // would match, because every entry is parsed before the lookup runs.
                for (int i = 0; i < noCfgModeId.Length; i++)
                {
                    try
                    {
                        ids[i] = (ushort)Convert.ToInt32(noCfgModeId[i], 16);
                    }
                    catch (FormatException ex)
                    {
                        SystemLogCtrl.Error($"无效的格式: {noCfgModeId[i]}:{ex}");
                        return false;
                    }
                    catch (OverflowException ex)
                    {
                        SystemLogCtrl.Error($"超出范围: {noCfgModeId[i]}:{ex}");
                        return false;
                    }

                }
                return Array.Exists(ids, e => e == modeId);
            }
            return false;
        }


        /// <summary>
        /// 获取clearView和master/slave的映射
        /// </summary>
        /// <returns>返回映射关系</returns>
        private ClearViewValueMapping GetClearViewMapping()
        {
            // Thirteen entries, one per integer level from -6 to 6, each with a master and a slave
            // value. Dictionary.Add throws on a repeated key, so each level appears once. Every
            // display gets the same table.
            ClearViewValueMapping clearViewValueMapping = new ClearViewValueMapping();
            Dictionary<int, ClearViewValuePair> clearViewValDict = new Dictionary<int, ClearViewValuePair>();
            clearViewValDict.Add(-6, new ClearViewValuePair() { MasterValue = 0x3a, SlaveValue = 0x23 });
            clearViewValDict.Add(-5, new ClearViewValuePair() { MasterValue = 0x44, SlaveValue = 0x1e });
            clearViewValDict.Add(-4, new ClearViewValuePair() { MasterValue = 0x50, SlaveValue = 0x18 });
            clearViewValDict.Add(-3, new ClearViewValuePair() { MasterValue = 0x5c, SlaveValue = 0x12 });
            clearViewValDict.Add(-2, new ClearViewValuePair() { MasterValue = 0x6e, SlaveValue = 0x09 });
            clearViewValDict.Add(-1, new ClearViewValuePair() { MasterValue = 0x76, SlaveValue = 0x05 });
            clearViewValDict.Add(0, new ClearViewValuePair() { MasterValue = 0x80, SlaveValue = 0x00 });
            clearViewValDict.Add(1, new ClearViewValuePair() { MasterValue = 0x88, SlaveValue = -4 });
            clearViewValDict.Add(2, new ClearViewValuePair() { MasterValue = 0x90, SlaveValue = -8 });
            clearViewValDict.Add(3, new ClearViewValuePair() { MasterValue = 0x98, SlaveValue = -12 });
            clearViewValDict.Add(4, new ClearViewValuePair() { MasterValue = 0xa0, SlaveValue = -16 });
            clearViewValDict.Add(5, new ClearViewValuePair() { MasterValue = 0xa8, SlaveValue = -20 });
            clearViewValDict.Add(6, new ClearViewValuePair() { MasterValue = 0xb0, SlaveValue = -24 });
            clearViewValueMapping.ClearViewValMappingDict = clearViewValDict;
            return clearViewValueMapping;
        }

        /// <summary>
        /// 按下读取按钮
        /// </summary>
        /// <returns>是否执行成功</returns>
        public bool CmdReadScreenEffect(bool isRead3D)
        {

          
            ILEDDisplayInfo firstScreenInfo;
            string commPort = "";
            _isNeedReadOnterParam = true;
            // Returns false without a message when no port has screens. IsSettingLowDelayModeEnd
            // keeps its value in that case, because it is cleared only further down.
            bool result = GetFirstScreenInfo(_physicalDisplayInfo, out firstScreenInfo, out commPort);
            if (!result) { return false; }

            string info = "";
            // GetFirstScreenInfo succeeds as soon as a port has a non-empty list, but that list's
            // first entry can still be null. That case disables settings and reports an empty
            // screen.
            if (firstScreenInfo == null)
            {
                EnableSetting = false;
                if (!CustomTransform.GetLanguageString("AllScreenNotExist", _hsLangTable, out info))
                {
                    info = "当前屏为空";
                }
                NotifyCommInfo(info, Color.Red);
                return false;
            }
            info = GetLangText("ReadingParams", "正在读取参数...");
            NotifyCommInfo(info, Color.Green);
            // Remembered for the HDR read callback at the end of the chain. Passing true adds the
            // 3D read as the last step.
            read3DData = isRead3D;
            // Cleared here and set true again by the callback that ends the chain, such as the HDR
            // callback without 3D, the 3D callback, or the exception handler in the screen-effect
            // callback.
            IsSettingLowDelayModeEnd = false;
            // The return value is the accessor's own. The data arrives later in
            // OnCompleteReadScreenEffect, which starts the rest of the chain.
            result = _effectAccessor.ReadScreenEffectData(commPort, firstScreenInfo, OnCompleteReadScreenEffect);
            return result;
        }

        /// <summary>
        /// 保存设置信息
        /// </summary>
        public void CmdSetScreenEffect()
        {

            // ClearView and HDR exclude each other here. Turning ClearView on disables the HDR
            // switch, and that setter then raises the adjust event with HDRState && false.
            if (EnableClearView)
            {
                HDRStateEnable = false;
            }
            else
            {
                HDRStateEnable = true;
            }
            ScreenEffectInfo info = new ScreenEffectInfo()
            {
                Enable18BitModel = this.Enable18BitModel,
                EnableClearView = this.EnableClearView,
                ClearViewValue = this.ClearViewValue
            };
            // Writes to every screen in LedInfoDic, not only the first. The outcome comes back
            // only as a message through OnCompleteWriteScreenEffect.
            this._effectAccessor.SetScreenEffectData(this._physicalDisplayInfo.LedInfoDic, info, OnCompleteWriteScreenEffect);
        }

        /// <summary>
        /// 保存颜色管理
        /// </summary>
        public void CmdSetColorState(byte data)
        {

            // The colour byte is written to all screens. Success or failure comes back as the same
            // generic set-parameters message that CmdSetScreenEffect uses.
            this._effectAccessor.SetColorInfoData(this._physicalDisplayInfo.LedInfoDic, data, OnCompleteWriteScreenEffect);
        }

        /// <summary>
        /// 打开动态引擎
        /// </summary>
        /// <param name="isOpen">是否打开</param>
        public void OpenDynamicEngine(byte[] data, bool isOpen)
        {
            string info = GetLangText("OpenDynamicEngine", "正在开启动态引擎...");
            NotifyCommInfo(info, Color.Green);
            // The accessor returns its result directly, so the progress and result messages are
            // raised in order on the caller's thread.
            if (this._effectAccessor.OpenDynamicEngineToHW(this._physicalDisplayInfo.LedInfoDic, data, isOpen))
            {
                info = GetLangText("OpenDynamicSuccess", "开启动态引擎成功!");
                NotifyCommInfo(info, Color.Green);
            }
            else
            {
                info = GetLangText("OpenDynamicFail", "开启动态引擎失败!");
                NotifyCommInfo(info, Color.Red);
            }
        }

        /// <summary>
        /// 读取峰值亮度回调
        /// </summary>
        /// <param name="data"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public bool ReadPeakBrightnessToHW(out byte[] data, out byte[] status)
        {
            // Both outputs start as null, so every early return leaves them null. On the accessor
            // path they hold whatever the accessor wrote.
            data = null;
            status = null;
            ILEDDisplayInfo firstScreenInfo;
            string commPort = "";
            bool result = GetFirstScreenInfo(this._physicalDisplayInfo, out firstScreenInfo, out commPort);
            if (!result) { return false; }
            string info = "";
            if (firstScreenInfo == null)
            {
                EnableSetting = false;
                if (!CustomTransform.GetLanguageString("AllScreenNotExist", _hsLangTable, out info))
                {
                    info = "当前屏为空";
                }
                NotifyCommInfo(info, Color.Red);
                // Unlike the screen-effect read, this exit also marks the busy state as ended, so
                // a view waiting on IsSettingLowDelayModeEnd is released.
                IsSettingLowDelayModeEnd = true;
                return false;
            }
            info = GetLangText("ReadingPeakBrightness", "正在读取动态引擎峰值亮度信息...");
            NotifyCommInfo(info, Color.Green);
            result = this._effectAccessor.ReadPeakBrightnessData(commPort, firstScreenInfo, out data, out status);
            if (result)
            {
                info = GetLangText("ReadingPeakBrightnessSuccess", "读取动态引擎峰值亮度信息成功!");
                NotifyCommInfo(info, Color.Green);
            }
            else
            {
                info = GetLangText("ReadingPeakBrightnessFail", "读取动态引擎峰值亮度信息失败!");
                NotifyCommInfo(info, Color.Red);
            }
            return result;
        }

        /// <summary>
        /// 刷新灰度
        /// </summary>
        public void ReadScanBdParam()
        {
            ILEDDisplayInfo firstScreenInfo;
            string commPort;
            bool recvListPortResult = GetFirstScreenInfo(this._physicalDisplayInfo, out firstScreenInfo, out commPort);
            // When no screen is found, nothing is read and nothing is reported; the empty branch
            // is that path.
            if (!recvListPortResult) { }
            else
            {
                this._effectAccessor.ReadScanBDParam(commPort, firstScreenInfo);
            }
        }

        /// <summary>
        /// 发送逆伽玛和灰度
        /// </summary>
        public void SendGammaAndGrayDepth(bool isOpen, HDEnableMode hDEnable)
        {
            string info = GetLangText("SendingGamma", "正在下发Gamma...");
            NotifyCommInfo(info, Color.Green);
            // Same pattern as OpenDynamicEngine: the whole display dictionary, the on/off flag and
            // the HD mode go to the accessor, and its bool picks the message.
            if (this._effectAccessor.SendGammaAndDepth(this._physicalDisplayInfo.LedInfoDic, isOpen, hDEnable))
            {
                info = GetLangText("SendingGammaSuccess", "下发Gamma成功!");
                NotifyCommInfo(info, Color.Green);
            }
            else
            {
                info = GetLangText("SendingGammaFail", "下发Gamma失败!");
                NotifyCommInfo(info, Color.Red);
            }
        }

        public void CmdSaveToHW()
        {
            // Every control that can start another hardware write is disabled before the save
            // begins. OnCompleteSaveToHW turns them back on.
            EnableSetting = false;
            VideoCfgEnableSetting = false;
            ThreeDSendBtnEnable = false;
            CheckBox3DEnable = false;
            SenderIsSupportLowDelay = false;
            ScannerIsSupportLowDelay = false;
            // Saved because IsSvaeSetting(true) clears the HDR switch enablement. The save
            // callback writes this value back after it re-enables the HDR controls.
            curHDREnableInfo = HDRStateEnable;
            IsSvaeSetting(true);
            // Listeners get false while the save runs and true when it ends, including when the
            // completion callback throws.
            if (SetSaveEventHandle != null)
            {
                SetSaveEventHandle(false);
            }
            string info = GetLangText("SavingParams", "正在固化...");
            NotifyCommInfo(info, Color.Green);
            // This save always passes 0x08. The byte overload passes the caller's value and
            // completes through a different callback.
            this._effectAccessor.SaveScreenEffectToHW(this._physicalDisplayInfo.LedInfoDic, 0x08, OnCompleteSaveToHW);
        }

        /// <summary>
        /// 固化模式
        /// </summary>
        /// <param name="data"></param>
        public void CmdSaveToHW(byte data)
        {
            // Unlike the parameterless save, this locks no controls and shows no progress message.
            // Its completion reports only a failure and then raises SaveSuccseEventHandler.
            this._effectAccessor.SaveScreenEffectToHW(this._physicalDisplayInfo.LedInfoDic, data, OnCompleteSaveCoefToHW);
        }


        /// <summary>
        /// Runs on whichever thread the accessor calls back on. A failed save is reported first;
        /// SaveSuccseEventHandler is still raised, as it closes the progress box.
        /// </summary>
        private void OnCompleteSaveCoefToHW(bool res)
        {
            try
            {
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
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 下载系数表
        /// </summary>
        /// <param name="data"></param>
        public void CmdUpLoadCoef(byte[] data)
        {
            // Sends the coefficient bytes to all screens. UpLoadCoefSuccseEventHandler fires only
            // on success, from OnCompleteSendCoefToHW on the control's thread.
            this._effectAccessor.UpLoadCoefToHW(this._physicalDisplayInfo.LedInfoDic, data, OnCompleteSendCoefToHW);
        }
        private void OnCompleteSendCoefToHW(bool res)
        {
            try
            {
                // Off the UI thread, the method re-enters itself through Control.Invoke, which
                // waits for the UI-thread run to finish; the second entry then takes this branch.
                if (!this._ucCtrl.InvokeRequired)
                {
                    if (res)
                    {
                        string info;
                        if (!CustomTransform.GetLanguageString("loadOk", _hsLangTable, out info))
                        {
                            info = "载入成功";
                        }
                        NotifyCommInfo(info, Color.Green);
                        if (UpLoadCoefSuccseEventHandler != null)
                        {
                            UpLoadCoefSuccseEventHandler();
                        }
                    }
                    else
                    {
                        string info;
                        if (!CustomTransform.GetLanguageString("loadFail", _hsLangTable, out info))
                        {
                            info = "载入失败";
                        }
                        NotifyCommInfo(info, Color.Red);
                    }

                }
                else
                {
                    SaveScreenInfoCallback cb = OnCompleteSendCoefToHW;
                    this._ucCtrl.Invoke(cb, new object[] { res });
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 3D回读
        /// </summary>
        /// <returns></returns>
        private bool CmdRead3DToHW()
        {
           
            // Last, optional step of the read chain. OnCompleteReadScreenHDR calls it when
            // read3DData is set, and its callback OnCompleteReadScreen3DEffect ends the chain.
            ILEDDisplayInfo firstScreenInfo;
            string commPort = "";
            bool result = GetFirstScreenInfo(this._physicalDisplayInfo, out firstScreenInfo, out commPort);
            if (!result) { return false; }

            string info = "";
            if (firstScreenInfo == null)
            {
                EnableSetting = false;
                if (!CustomTransform.GetLanguageString("AllScreenNotExist", _hsLangTable, out info))
                {
                    info = "当前屏为空";
                }
                NotifyCommInfo(info, Color.Red);
                return false;
            }
            info = GetLangText("Reading3DParams", "正在读取3D参数...");
            NotifyCommInfo(info, Color.Green);
            result = this._effectAccessor.ReadScreen3DEffectData(commPort, firstScreenInfo, OnCompleteReadScreen3DEffect);
            return result;
        }

        /// <summary>
        /// 保存设置信息
        /// </summary>
        public void CmdSetScreen3DEffec()
        {
         
            // Locks the settings, video, 3D and HDR controls for the write, and keeps the HDR
            // switch enablement in curHDREnableInfo so OnCompleteSetScreen3DEffec can restore it.
            EnableSetting = false;
            VideoCfgEnableSetting = false;
            CheckBox3DEnable = false;
            curHDREnableInfo = HDRStateEnable;
            IsSvaeSetting(true);
            string info = GetLangText("Set3DParams", "正在设置3D参数...");
            NotifyCommInfo(info, Color.Green);
            Screen3DEffectInfo info3D = new Screen3DEffectInfo();
            info3D.Enable3DState = IsEnable3D;
            // The payload is the two bytes from GetBytes. They are sent with the on/off flag even
            // when 3D is being turned off.
            info3D.DateInfo = GetBytes();
            this._effectAccessor.SetScreen3DEffectData(this._physicalDisplayInfo.LedInfoDic, info3D, OnCompleteSetScreen3DEffec);
        }

        private void OnCompleteSetScreen3DEffec(bool res)
        {
            if (!this._ucCtrl.InvokeRequired)
            {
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
                // Settings go back to what the last screen-effect read found rather than simply to
                // true, so a card without 18-bit support stays locked.
                EnableSetting = _isSupport18bit;
                CheckBox3DEnable = true;
                // Order matters here. IsSvaeSetting(false) sets HDRStateEnable to true through
                // SetHDRInfoEnable, and the next line overwrites that with the value captured
                // before the write. For example, if ClearView on had made HDRStateEnable false, it
                // ends false again.
                IsSvaeSetting(false);
                HDRStateEnable = curHDREnableInfo;
                Set3DChange();
            }
            else
            {
                WriteScreen3DEffectInfoCallback cb = OnCompleteSetScreen3DEffec;
                this._ucCtrl.Invoke(cb, new object[] { res });
            }
        }

        public void OnCompleteReadScreenEffect(bool result, ScreenEffectInfo info)
        {
            try
            {
                if (!this._ucCtrl.InvokeRequired)
                {
                    if (result)
                    {
                        Enable18BitModel = info.Enable18BitModel;
                        EnableClearView = info.EnableClearView;
                        ClearViewValue = info.ClearViewValue;
                        // Colour management support decides which event the view gets: either the
                        // current colour byte with its coefficients, or the not-supported notice.
                        if (info.IsSupportColorManaage)
                        {
                            GetColorState(info.ColorData, info.ColorCoefData);
                        }
                        else
                        {
                            SetColorEnale();
                        }
                        string succInfo = GetLangText("ReadParamsSuccess", "读取成功!");
                        // A successful read re-enables settings first. The 18-bit support check
                        // below may then disable them again.
                        EnableSetting = true;
                        NotifyCommInfo(succInfo, Color.Green);
                        if (!info.IsSupport)
                        {
                            string info18bit = GetLangText("NoSupport", "不支持18bit功能!");
                            this.EnableSetting = false;
                            NotifyCommInfo(info18bit, Color.Red);
                        }
                    }
                    else
                    {
                        // The failure branch leaves EnableSetting unchanged. It reads
                        // info.ColorData only when the accessor passes an info.
                        SetColorEnale();
                        string errInfo = GetLangText("ReadParamsFail", "读取失败!");
                        if (info != null) GetColorState(info.ColorData, info.ColorCoefData);
                        NotifyCommInfo(errInfo, Color.Red);
                    }
                    // EnableSetting at this point becomes the baseline that the save and 3D write
                    // callbacks restore. It may have been set by a success, cleared by missing
                    // 18-bit support, or left unchanged by a failure.
                    _isSupport18bit = EnableSetting;
                    // Starts the next read in the chain only after the screen-effect result has
                    // been applied. An exception thrown earlier in this block skips this call,
                    // and the catch below logs it and clears the busy flag.
                    this.CmdReadSenderLowDelayToHW();

                }
                else
                {
                    ReadScreenEffectInfoCallback cb = OnCompleteReadScreenEffect;
                    this._ucCtrl.Invoke(cb, new object[] { result, info });
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("读屏体参数出现异常:" + ex.ToString());
                IsSettingLowDelayModeEnd = true;
            }
        }

        /// <summary>
        /// 抛出颜色管理事件
        /// </summary>
        /// <param name="data"></param>
        private void GetColorState(byte data, byte[] coefData)
        {
            // Only raises ColorStateEventHandler with the byte and the coefficient array. With no
            // subscriber the data is dropped.
            if (null != ColorStateEventHandler)
            {
                ColorStateEventHandler(data, coefData);
            }
        }

        private void SetColorEnale()
        {
            // Raises the not-supported colour-management event. It runs for cards without colour
            // management and on every failed screen-effect read.
            if (NoSupportColorManageEventHandler != null)
            {
                NoSupportColorManageEventHandler();
            }
        }


        public delegate void ColorStateHandler(byte data, byte[] coefData);

        /// <summary>
        /// Raised with the colour byte and coefficient table taken from a screen-effect read.
        /// </summary>
        public event ColorStateHandler ColorStateEventHandler;

        public delegate void UpLoadCoefSuccseHandler();

        /// <summary>
        /// Raised on the control's thread after a coefficient upload succeeds.
        /// </summary>
        public event UpLoadCoefSuccseHandler UpLoadCoefSuccseEventHandler;

        public delegate void SaveSuccseHandler();

        /// <summary>
        /// Raised when the coefficient-mode save completes, whatever its result.
        /// </summary>
        public event SaveSuccseHandler SaveSuccseEventHandler;

        public delegate void NoSupportColorManageHandler();

        /// <summary>
        /// Raised when a screen-effect read reports no colour-management support, and on every
        /// failed read.
        /// </summary>
        public event NoSupportColorManageHandler NoSupportColorManageEventHandler;


        #region HDR设置
        private bool _dhrState = true;
        /// <summary>
        /// The setter notifies, then raises the adjust event with HDRState &amp;&amp;
        /// HDRStateEnable and the DVI colour event with HDRState. The view therefore hears of every
        /// change, including those made by a read.
        /// </summary>
        public bool HDRState
        {
            get
            {
                return _dhrState;
            }
            set
            {
                _dhrState = value;
                this.NotifyPropertyChanged("HDRState");
                SetHDRAdjustEnable();
                SetColorDVIStr();
            }
        }

        private bool _hdrStateEnable = true;
        /// <summary>
        /// Changing enablement recomputes the same adjust event, so that event carries true only
        /// when HDR is on and its switch is enabled.
        /// </summary>
        public bool HDRStateEnable
        {
            get
            {
                return _hdrStateEnable;
            }
            set
            {
                _hdrStateEnable = value;
                this.NotifyPropertyChanged("HDRStateEnable");
                SetHDRAdjustEnable();
            }
        }

        private bool _enablePeakLight = true;
        public bool EnablePeakLight
        {
            get
            {
                return _enablePeakLight;
            }
            set
            {
                _enablePeakLight = value;
                this.NotifyPropertyChanged("EnablePeakLight");
            }
        }


        private bool _enableAmbientLight = true;
        public bool EnableAmbientLight
        {
            get
            {
                return _enableAmbientLight;
            }
            set
            {
                _enableAmbientLight = value;
                this.NotifyPropertyChanged("EnableAmbientLight");
            }
        }

        private bool _enableLowAshEffect = true;
        public bool EnableLowAshEffect
        {
            get
            {
                return _enableLowAshEffect;
            }
            set
            {
                _enableLowAshEffect = value;
                this.NotifyPropertyChanged("EnableLowAshEffect");
            }
        }

        private int _ambientLight = 30;
        /// <summary>
        /// Values above 190 jump to 200, and then every value is cut to a multiple of ten by
        /// integer division. For example, 195 gives 200, 187 gives 180 and 5 gives 0. A negative
        /// value such as -15 truncates toward zero and gives -10.
        /// </summary>
        public int AmbientLight
        {
            get
            {
                return _ambientLight;
            }
            set
            {
                if (value > 190)
                {
                    value = 200;
                }
                value = value / 10 * 10;
                _ambientLight = value;
                this.NotifyPropertyChanged("AmbientLight");
            }
        }

        private int _screenPeakLight = 1000;
        /// <summary>
        /// Held within 100 to 10000 in steps of ten. Values above 9990 become 10000, values below
        /// 110 become 100, and the rest are truncated to tens. For example, 9995 gives 10000, 105
        /// gives 100, 1234 gives 1230, and 9990 stays 9990.
        /// </summary>
        public int ScreenPeakLight
        {
            get
            {
                return _screenPeakLight;
            }
            set
            {
                if (value > 9990)
                {
                    value = 10000;
                }
                else if (value < 110)
                {
                    value = 100;
                }
                value = value / 10 * 10;
                _screenPeakLight = value;
                this.NotifyPropertyChanged("ScreenPeakLight");
            }
        }

        private int _lowAshEffect = 15;
        /// <summary>
        /// Stored as given, with no range check. CmdSetLowAshEffect sends it tagged as the
        /// HDR10MinLum write.
        /// </summary>
        public int LowAshEffect
        {
            get
            {
                return _lowAshEffect;
            }
            set
            {
                _lowAshEffect = value;
                this.NotifyPropertyChanged("LowAshEffect");
            }
        }

        private HDRType _hdrSelectTypeType;
        /// <summary>
        /// Selected HDR standard. CmdSetScreenHDREnable moves it from SDR to HDR10 when HDR is
        /// turned on.
        /// </summary>
        public HDRType HDRSelectType
        {
            get
            {
                return _hdrSelectTypeType;
            }
            set
            {
                _hdrSelectTypeType = value;
                NotifyPropertyChanged("HDRSelectType");
            }
        }

        private HLGModel _hLGModel;
        /// <summary>
        /// Unlike the other properties, this raises RadioSelectChanged instead of PropertyChanged,
        /// so the view updates its radio buttons through that event.
        /// </summary>
        public HLGModel hLGModel
        {
            get { return _hLGModel; }
            set
            {
                _hLGModel = value;
                NotifyRadioSelectChanged(_hLGModel);
            }

        }

        /// <summary>
        /// Writes only the HLG model, tagged HLGModle so that OnCompleteSetHDRType words the
        /// message as a model result.
        /// </summary>
        public void CmdSetHLGModel(HLGModel hLGModel)
        {
            ScreenHDREffectInfo info = new ScreenHDREffectInfo()
            {
                HLGModel = hLGModel,
                WriteHDRtypeInfo = WriteHDRtype.HLGModle
            };
            this._effectAccessor.SetScreenHLGModel(this._physicalDisplayInfo.LedInfoDic, info, OnCompleteSetHDRType);
        }
        /// <summary>
        /// Builds its message from the write tag: model writes show the label from GetHLGModelStr,
        /// and type writes show the HDRType value. Any other tag leaves the text empty but still
        /// sends it. The method switches no threads and needs a non-null info.
        /// </summary>
        private void OnCompleteSetHDRType(bool res, ScreenHDREffectInfo info)
        {
            string opeatorTip = "";
            if (res)
            {
                if (info.WriteHDRtypeInfo == WriteHDRtype.HLGModle)
                {
                    opeatorTip = string.Format(GetLangText("SetHLGModleSuccess", "{0}模式设置成功!"), GetHLGModelStr(info.HLGModel));
                }
                else if (info.WriteHDRtypeInfo == WriteHDRtype.HDRType)
                {
                    opeatorTip = string.Format(GetLangText("SetHDRTypeSuccess", "{0}类型设置成功!"), info.HDRSelectType);
                }
                NotifyCommInfo(opeatorTip, Color.Green);

            }
            else
            {
                if (info.WriteHDRtypeInfo == WriteHDRtype.HLGModle)
                {
                    opeatorTip = string.Format(GetLangText("SetHLGModleFail", "{0}模式设置失败!"), GetHLGModelStr(info.HLGModel));
                }
                else if (info.WriteHDRtypeInfo == WriteHDRtype.HDRType)
                {
                    opeatorTip = string.Format(GetLangText("SetHDRTypeFail", "{0}类型设置失败!"), info.HDRSelectType);
                }
                NotifyCommInfo(opeatorTip, Color.Red);
            }
        }

        /// <summary>
        /// 读取发送卡低延迟
        /// </summary>
        public bool CmdReadSenderLowDelayToHW()
        {

            // Second step of the read chain, called by OnCompleteReadScreenEffect. It is public,
            // so it can also start a read on its own, and the chain then continues through the
            // scanner and HDR reads.
            ILEDDisplayInfo firstScreenInfo;
            string commPort = "";
            bool result = GetFirstScreenInfo(this._physicalDisplayInfo, out firstScreenInfo, out commPort);
            if (!result) { return false; }
            if (firstScreenInfo == null)
            {
                EnableSetting = false;
                string info = "";
                if (!CustomTransform.GetLanguageString("AllScreenNotExist", _hsLangTable, out info))
                {
                    info = "当前屏为空";
                }
                NotifyCommInfo(info, Color.Red);
                // The null-screen exit ends the chain here, so the busy flag is released.
                IsSettingLowDelayModeEnd = true;
                return false;
            }
            string info1 = GetLangText("ReadingSenderLowDelayParams", "正在读取发送卡低延迟参数...");
            NotifyCommInfo(info1, Color.Green);
            result = _effectAccessor.ReadScreenLowDelayData(commPort, firstScreenInfo, OnCompleteReadSenderLowDelayData);
            return result;
        }

        /// <summary>
        /// 发送卡低延时设置
        /// </summary>
        /// <param name="result"></param>
        /// <param name="info"></param>
        private void OnCompleteReadSenderLowDelayData(bool result, ScreenLowDelayInfo info)
        {
            try
            {
                if (!this._ucCtrl.InvokeRequired)
                {
                    // Both support flags are turned back on at the start of every completion,
                    // failed reads included, which undoes the lock CmdSaveToHW puts on them.
                    SenderIsSupportLowDelay = true;
                    ScannerIsSupportLowDelay = true;

                    if (result)
                    {
                        // Only the sender flag comes from this read. The scanner flag comes from
                        // the next step.
                        EnableSenderLowDelay = info.SenderLowDelayEn;
                        string opeatorTip = GetLangText("ReadSenderLowDealyParamsSucceed", "读取发送卡低延迟参数成功!");
                        NotifyCommInfo(opeatorTip, Color.Green);
                    }
                    else
                    {
                        string opeatorTip = GetLangText("ReadSenderLowDealyParamsFail", "读取发送卡低延迟参数失败!");
                        NotifyCommInfo(opeatorTip, Color.Red);
                    }
                    // Called in both branches, so a failed sender read still moves the chain on.
                    this.CmdReadScannerLowDelayToHW();
                }
                else
                {
                    ReadScreenLowDelayInfoCallback cb = OnCompleteReadSenderLowDelayData;
                    this._ucCtrl.Invoke(cb, new object[] { result, info });
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("读低延迟出现异常:" + ex.ToString());
            }
        }



        /// <summary>
        /// 读取接收卡低延迟
        /// </summary>
        private bool CmdReadScannerLowDelayToHW()
        {

            // Third step of the chain. Its result goes to OnCompleteReadScanLowDelayData, which
            // then starts the HDR read.
            ILEDDisplayInfo firstScreenInfo;
            string commPort = "";
            bool result = GetFirstScreenInfo(this._physicalDisplayInfo, out firstScreenInfo, out commPort);
            if (!result) { return false; }
            if (firstScreenInfo == null)
            {
                EnableSetting = false;
                string info = "";
                if (!CustomTransform.GetLanguageString("AllScreenNotExist", _hsLangTable, out info))
                {
                    info = "当前屏为空";
                }
                NotifyCommInfo(info, Color.Red);
                return false;
            }

            string info1 = GetLangText("ReadingScanderLowDelayParams", "正在读取发送卡低延迟参数...");
            NotifyCommInfo(info1, Color.Green);
            result = _effectAccessor.ReadScreenScanLowDelayData(commPort, firstScreenInfo, OnCompleteReadScanLowDelayData);
            return result;
            
        }


        /// <summary>
        /// 接收卡低延迟设置
        /// </summary>
        /// <param name="result"></param>
        /// <param name="info"></param>
        private void OnCompleteReadScanLowDelayData(bool result, ScreenLowDelayInfo info)
        {
            try
            {
                if (!this._ucCtrl.InvokeRequired)
                {
                    SenderIsSupportLowDelay = true;
                    ScannerIsSupportLowDelay = true;
                    if (result)
                    {
                        // Only ScanLowDelayEn is applied. As in the sender step, the chain moves
                        // on to the HDR read in both branches.
                        EnableScannerLowDelay = info.ScanLowDelayEn;
                        string opeatorTip = GetLangText("ReadScannerLowDealyParamsSucceed", "读取接收卡低延迟参数成功!");
                        NotifyCommInfo(opeatorTip, Color.Green);
                    }
                    else
                    {
                        string opeatorTip = GetLangText("ReadScannerLowDealyParamsFail", "读取接收卡低延迟参数失败!");
                        NotifyCommInfo(opeatorTip, Color.Red);
                    }
                    this.CmdReadHDRToHW();

                }
                else
                {
                    ReadScreenLowDelayInfoCallback cb = OnCompleteReadScanLowDelayData;
                    this._ucCtrl.Invoke(cb, new object[] { result, info });
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("读低延迟出现异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// 发送卡低延时
        /// </summary>
        public void CmdSetScreenSenderLowDelayEnable()
        {
            List<ILEDDisplayInfo> screenInfoList ;
            GetAllScreenInfoList(this._physicalDisplayInfo, out screenInfoList);
            // Turning low delay on needs at least one screen and a layout that
            // CommonCaculator.CheckLowDelayPort accepts. Otherwise the checkbox is put back to
            // false and nothing is written. Turning it off skips the check.
            if (EnableSenderLowDelay && (screenInfoList.Count == 0 || (!CommonCaculator.CheckLowDelayPort(screenInfoList))))
            {
                string info = GetLangText("ValidLowDelayScreenInfo", "屏体走线方式不能开启低延迟!");
                NotifyCommInfo(info, Color.Red);
                EnableSenderLowDelay = false;
                return;
            }
            // The structure also carries the scanner support and enable flags as they currently
            // stand in the view.
            ScreenLowDelayInfo eff = new ScreenLowDelayInfo()
            {
                ScanBoardIsSupportLowDelay = ScannerIsSupportLowDelay,
                SenderLowDelayEn = EnableSenderLowDelay,
                ScanLowDelayEn = EnableScannerLowDelay
            };
            // Cleared for the write. OnCompleteWriteSenderLowDelayInfo sets it true again on both
            // outcomes.
            this.IsSettingLowDelayModeEnd = false;
            this._effectAccessor.SetScreenSenderLowDelayData(this._physicalDisplayInfo.LedInfoDic, eff, OnCompleteWriteSenderLowDelayInfo);
        }
        private void OnCompleteWriteSenderLowDelayInfo(bool result)
        {
            if (!this._ucCtrl.InvokeRequired)
            {
                string opeatorTip = string.Empty;
                if (result)
                {
                    opeatorTip = GetLangText("SetParamsSuccess", "设置成功!");
                    NotifyCommInfo(opeatorTip, Color.Green);
                }
                else
                {
                    opeatorTip = GetLangText("SetParamsFail", "设置失败!");
                    // On failure, the flag that was just written is inverted, so the view shows
                    // the opposite of what was sent.
                    EnableSenderLowDelay = !EnableSenderLowDelay;
                    NotifyCommInfo(opeatorTip, Color.Red);
                }
                this.IsSettingLowDelayModeEnd = true;
            }
            else
            {
                WriteScreenLowDelayInfoCallback cb = OnCompleteWriteSenderLowDelayInfo;
                this._ucCtrl.Invoke(cb, new object[] { result });
            }
        }

        /// <summary>
        /// Flattens every port's screens into one list in dictionary order, skipping null or empty
        /// ports. The list is always created, so callers can test Count even when the method
        /// returns false for a null or empty dictionary.
        /// </summary>
        private bool GetAllScreenInfoList(PhysicalDisplayInfo physicalDisplayInfo, out List<ILEDDisplayInfo> screenInfoList)
        {
            ILEDDisplayInfo screenInfo = null;
            screenInfoList = new List<ILEDDisplayInfo>();
            if (!((physicalDisplayInfo != null) && (physicalDisplayInfo.LedInfoDic != null)) || physicalDisplayInfo.LedInfoDic.Count == 0)
            {
                return false;
            }
            else
            {
                #region 获取选择的屏所有信息
                List<ScreenPortAddrInfo> screenPortAddrList;
                foreach (string commPort in physicalDisplayInfo.LedInfoDic.Keys)
                {
                    //根据串口遍历字典里面的list
                    List<ILEDDisplayInfo> screenInfoList1 = physicalDisplayInfo.LedInfoDic[commPort];
                    if (screenInfoList1 == null || !(screenInfoList1.Count > 0))
                    {
                        continue;//此串口为空串口
                    }
                    for (int j = 0; j < screenInfoList1.Count; j++)
                    {
                        screenInfo = screenInfoList1[j];
                        screenInfoList.Add(screenInfo);
                        screenInfo.GetScreenPortAddrInfo(out screenPortAddrList);
                    }
                }
                #endregion
                return true;
            }

        }
        /// <summary>
        /// 接收卡低延时设置
        /// </summary>
        public void CmdSetScreenScanLowDelayEnable()
        {
            // Unlike the sender variant, this runs no layout check and sets no busy flag, and a
            // failed write leaves EnableScannerLowDelay as it was set.
            ScreenLowDelayInfo eff = new ScreenLowDelayInfo()
            {
                ScanBoardIsSupportLowDelay = ScannerIsSupportLowDelay,
                SenderLowDelayEn = EnableSenderLowDelay,
                ScanLowDelayEn = EnableScannerLowDelay
            };
            this._effectAccessor.SetScreenScanLowDelayData(this._physicalDisplayInfo.LedInfoDic, eff, OnCompleteWriteScanLowDelayInfo);
        }
        private void OnCompleteWriteScanLowDelayInfo(bool result)
        {
            if (!this._ucCtrl.InvokeRequired)
            {
                string opeatorTip = string.Empty;
                if (result)
                {
                    opeatorTip = GetLangText("SetParamsSuccess", "设置成功!");
                    NotifyCommInfo(opeatorTip, Color.Green);
                }
                else
                {
                    opeatorTip = GetLangText("SetParamsFail", "设置失败!");
                    NotifyCommInfo(opeatorTip, Color.Red);
                }
            }
            else
            {
                WriteScreenLowDelayInfoCallback cb = OnCompleteWriteScanLowDelayInfo;
                this._ucCtrl.Invoke(cb, new object[] { result });
            }
        }

        /// <summary>
        /// HDR回读
        /// </summary>
        /// <returns></returns>
        private bool CmdReadHDRToHW()
        {

            // Fourth step of the read chain. OnCompleteReadScreenHDR either ends the chain or
            // hands over to the 3D read.
            ILEDDisplayInfo firstScreenInfo;
            string commPort = "";
            bool result = GetFirstScreenInfo(this._physicalDisplayInfo, out firstScreenInfo, out commPort);
            if (!result) { return false; }
            string info = "";
            if (firstScreenInfo == null)
            {
                EnableSetting = false;
                if (!CustomTransform.GetLanguageString("AllScreenNotExist", _hsLangTable, out info))
                {
                    info = "当前屏为空";
                }
                NotifyCommInfo(info, Color.Red);
                return false;
            }
            info = GetLangText("ReadingHDRParams", "正在读取HDR参数...");
            NotifyCommInfo(info, Color.Green);
            result = this._effectAccessor.ReadScreenHDREffectData(commPort, firstScreenInfo, OnCompleteReadScreenHDR);
            return result;
        }

        public void OnCompleteReadScreenHDR(bool result, ScreenHDREffectInfo info)
        {
            try
            {
                if (!this._ucCtrl.InvokeRequired)
                {
                    if (result)
                    {
                        IsHDRStateEnable = info.IsSupportHDR;
                        // Assigning HDRState raises the adjust and DVI events before the detail
                        // values below are copied.
                        HDRState = info.EnableHDRState;
                        // Peak light, ambient light, low-grey level, HLG model and HDR type are
                        // copied only when HDR is on; with HDR off the view keeps its earlier
                        // values. The peak and ambient values pass through their setters, so an
                        // ambient reading of 195 shows as 200.
                        if (HDRState)
                        {
                            ScreenPeakLight = info.ScreenPeakLightValue;
                            AmbientLight = info.AmbientLightValue;
                            LowAshEffect = info.LowAshEffect;
                            hLGModel = info.HLGModel;
                            HDRSelectType = info.HDRSelectType;
                        }
                        // Raised after the values are in place but before the enable states below
                        // are applied.
                        NotifyReadHDRDataComplete();
                        IsVisibleTip = !info.IsSupportHDR;
                        // SetHDRInfoEnable on the next line sets Enable_ClearView to the same
                        // value and also sets HDRStateEnable back to true.
                        Enable_ClearView = !HDRState;
                        SetHDRInfoEnable(HDRState);
                        string succInfo = GetLangText("ReadHDRParamsSuccess", "读取HDR参数成功!");
                        NotifyCommInfo(succInfo, Color.Green);
                    }
                    else
                    {
                        // A failed read marks HDR as unsupported, shows the tip and leaves
                        // ClearView usable. The detail values are not touched.
                        IsHDRStateEnable = false;
                        Enable_ClearView = true;
                        IsVisibleTip = true;
                        string errInfo = GetLangText("ReadHDRParamsFail", "读取HDR参数失败!");
                        NotifyCommInfo(errInfo, Color.Red);
                    }
                    // Applied after both branches, so these card types keep ClearView disabled
                    // even when HDR is off.
                    if (IsNotSupoortAsynDevice())
                    {
                        this.Enable_ClearView = false;
                    }
                    // 3D is read only when the chain was started with isRead3D. Otherwise the
                    // chain ends here.
                    if (read3DData)
                    {
                        CmdRead3DToHW();
                    }
                    else
                    {
                        IsSettingLowDelayModeEnd = true;
                    }
                }
                else
                {
                    ReadScreenHDREffectInfoCallback cb = OnCompleteReadScreenHDR;
                    this._ucCtrl.Invoke(cb, new object[] { result, info });
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("读HDR出现异常:" + ex.ToString());
            }
        }
        /// <summary>
        /// Kept from the last CmdSetScreenHDREnable call so that a successful HDR on/off write can
        /// update its HDEnable.
        /// </summary>
        private SenderProperty _senderProperty = null;

        public void CmdSetScreenHDREnable(SenderProperty senderProperty)
        {
            // Enable states for the new HDR setting are applied before the write, so the controls
            // change even if the write then fails.
            SetHDRInfoEnable(HDRState);
            Enable_ClearView = !HDRState;
            this._senderProperty = senderProperty;
            ScreenHDREffectInfo info = new ScreenHDREffectInfo()
            {
                EnableHDRState = HDRState,
                WriteHDRtypeInfo = WriteHDRtype.HDRState
            };
            if (HDRState)
            {
                // HDR cannot be switched on with SDR selected, so the type becomes HDR10 in both
                // the payload and the view. Turning HDR off always sends SDR and leaves
                // HDRSelectType as it was.
                if (HDRSelectType == HDRType.SDR)
                {
                    info.HDRSelectType = HDRType.HDR10;
                    HDRSelectType = HDRType.HDR10;
                }
                else
                {
                    info.HDRSelectType = HDRSelectType;
                }
            }
            else
            {
                info.HDRSelectType = HDRType.SDR;
            }

            this._effectAccessor.SetScreenHDRData(this._physicalDisplayInfo.LedInfoDic, info, OnCompleteWriteHDRInfo);
        }

        public void CmdSetAmbientLight()
        {
            // Sends the field, which the setter has already rounded to tens and capped at 200.
            ScreenHDREffectInfo info = new ScreenHDREffectInfo()
            {
                AmbientLightValue = _ambientLight,
                WriteHDRtypeInfo = WriteHDRtype.AmbientLight
            };
            this._effectAccessor.SetAmbientLight(this._physicalDisplayInfo.LedInfoDic, info, OnCompleteWriteHDRInfo);
        }

        public void CmdSetScreenPeakLight()
        {
            // Sends the stored peak value, which the setter has already kept within 100 to 10000
            // in steps of ten.
            ScreenHDREffectInfo info = new ScreenHDREffectInfo()
            {
                ScreenPeakLightValue = _screenPeakLight,
                WriteHDRtypeInfo = WriteHDRtype.ScreenPeakLight
            };
            this._effectAccessor.SetScreenPeakLight(this._physicalDisplayInfo.LedInfoDic, info, OnCompleteWriteHDRInfo);
        }

        public void CmdSetLowAshEffect()
        {
            ScreenHDREffectInfo info = new ScreenHDREffectInfo()
            {
                LowAshEffect = _lowAshEffect,
                WriteHDRtypeInfo = WriteHDRtype.HDR10MinLum
            };
            this._effectAccessor.SetHDR10MinLum(this._physicalDisplayInfo.LedInfoDic, info, OnCompleteWriteHDRInfo);
        }

        /// <summary>
        /// HDR设置完成回调
        /// </summary>
        /// <param name="res"></param>
        /// <param name="info"></param>
        private void OnCompleteWriteHDRInfo(bool res, ScreenHDREffectInfo info)
        {
            // Runs on the accessor's callback thread without Invoke. It builds messages and, for a
            // successful HDR on/off write, sets the stored sender property to Hdr10Enable or SD.
            // Unknown tags give an empty message, and any exception is swallowed.
            try
            {
                if (res)
                {
                    string opeatorTip = "";
                    switch (info.WriteHDRtypeInfo)
                    {
                        case WriteHDRtype.HDRState:
                            opeatorTip = GetLangText("SetHDREnableSuccess", "HDR操作设置成功!");
                            // Only the success path touches _senderProperty, so after a failed
                            // write its HDEnable stays unchanged.
                            if (this._senderProperty != null)
                            {
                                if (info.EnableHDRState)
                                {
                                    _senderProperty.HDEnable = HDEnableMode.Hdr10Enable;
                                }
                                else
                                {
                                    _senderProperty.HDEnable = HDEnableMode.SD;
                                }
                            }
                            break;
                        case WriteHDRtype.AmbientLight:
                            opeatorTip = GetLangText("SetAmbientLightSuccess", "环境亮度操作设置成功!");
                            break;
                        case WriteHDRtype.ScreenPeakLight:
                            opeatorTip = GetLangText("SetScreenPeakLightSuccess", "屏体峰值亮度操作设置成功!");
                            break;
                        case WriteHDRtype.HDR10MinLum:
                            opeatorTip = GetLangText("SetScreenHDR10MinLumSucces", "低灰模式操作设置成功!");
                            break;
                    }
                    NotifyCommInfo(opeatorTip, Color.Green);
                }
                else
                {
                    string opeatorTip = "";
                    switch (info.WriteHDRtypeInfo)
                    {
                        case WriteHDRtype.HDRState:
                            opeatorTip = GetLangText("SetHDREnableFail", "HDR模式设置失败!");
                            break;
                        case WriteHDRtype.AmbientLight:
                            opeatorTip = GetLangText("SetAmbientLightFail", "环境亮度操作设置失败!");
                            break;
                        case WriteHDRtype.ScreenPeakLight:
                            opeatorTip = GetLangText("SetScreenPeakLightFail", "屏体峰值亮度操作设置失败!");
                            break;
                        case WriteHDRtype.HDR10MinLum:
                            opeatorTip = GetLangText("SetScreenHDR10MinLumFail", "低灰模式操作设置失败!");
                            break;
                    }
                    NotifyCommInfo(opeatorTip, Color.Red);
                }
            }
            catch (Exception)
            {
            }
        }

        private void IsSvaeSetting(bool isSaveStart)
        {
            // Passing true locks the HDR switch and its three detail controls for a save or 3D
            // write. Passing false hands over to SetHDRInfoEnable, which also re-enables the
            // switch, so callers restore curHDREnableInfo afterwards.
            if (isSaveStart)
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
        private void SetHDRInfoEnable(bool hdrState)
        {
            // The HDR switch is always enabled here. The peak, ambient and low-grey controls
            // follow hdrState, and ClearView is usable only with HDR off.
            HDRStateEnable = true;
            EnablePeakLight = hdrState;
            EnableAmbientLight = hdrState;
            EnableLowAshEffect = hdrState;
            Enable_ClearView = !hdrState;
        }

        /// <summary>
        /// 发送HDR制式
        /// </summary>
        public void SendScreenHDRType(HDRType SelectItem)
        {

            ILEDDisplayInfo screenInfo;
            bool recvListPortResult = false;
            string commPort = "";
            recvListPortResult = GetFirstScreenInfo(_physicalDisplayInfo, out screenInfo, out commPort);
            // Stops without a message when no port has screens.
            if (!recvListPortResult)
            {
                return;
            }
            // Gray depth and the 18-bit flag start at 0 and false. For types other than HDR10 they
            // are filled in from the hardware before sending.
            ScreenHDREffectInfo effInfo = new ScreenHDREffectInfo()
            {
                HDRSelectType = SelectItem,
                WriteHDRtypeInfo = WriteHDRtype.HDRType,
                GrayDepth = 0,
                Gray18BitEn = false
            };
         
            // An empty task with one continuation is started, so the send or readback runs as a
            // scheduled task and this method returns before the hardware answers.
            Task task = new Task(() => { });
          
            Action sendData = new Action(() =>
            {
                this._effectAccessor.SetScreenHDRType(_physicalDisplayInfo.LedInfoDic, effInfo, (bool result, ScreenHDREffectInfo info) =>
                    {
                        OnCompleteSetHDRType(result, info);
                    });
            });
            // HDR10 is sent at once. Every other type first reads the HLG gray depth and 18-bit
            // flag from the first screen's port.
            if (SelectItem == HDRType.HDR10)
            {
                task.ContinueWith(old =>
                {
                    sendData();
                });
            }
            else
            {
                task.ContinueWith(old =>
                {
                    this._effectAccessor.ReadHLGGrayDepthAndBit(commPort, screenInfo, (bool result, ScreenHDREffectInfo info) =>
                    {
                        // The HLG radio buttons are enabled only when that readback succeeds. When
                        // it fails, nothing is sent and the failure is reported as a failed type
                        // write.
                        NotifySetHlgRadioButtonEnable(result);
                        if (result)
                        {
                            effInfo.GrayDepth = info.GrayDepth;
                            effInfo.Gray18BitEn = info.Gray18BitEn;
                            sendData();
                        }
                        else
                        {
                            OnCompleteSetHDRType(result, effInfo);
                        }
                    });

                });
            }
            task.Start();
        }
        #endregion

        /// <summary>
        /// HDR switch enablement saved when a save or 3D write starts and written back by their
        /// completion callbacks.
        /// </summary>
        private bool curHDREnableInfo = false;


        public void OnCompleteReadScreen3DEffect(bool result, Screen3DEffectInfo info)
        {
            try
            {
                if (!this._ucCtrl.InvokeRequired)
                {
                    if (result)
                    {
                        IsEnable3D = info.Enable3DState;
                        CheckBox3DEnable = true;
                        ThreeDSendBtnEnable = true;
                        // With 3D on, the block is decoded into phase and video mode through
                        // setters that notify the view. With 3D off, only the 3D control enable
                        // states are refreshed, and the previous phase and mode stay.
                        if (IsEnable3D)
                        {
                            FormToByte(info.DateInfo);
                        }
                        else
                        {
                            Set3DChange();
                        }
                        string succInfo = GetLangText("Read3DParamsSuccess", "读取3D参数成功!");
                        NotifyCommInfo(succInfo, Color.Green);
                    }
                    else
                    {
                        string errInfo = GetLangText("Read3DParamsFail", "读取3D参数失败!");
                        NotifyCommInfo(errInfo, Color.Red);
                    }
                    // Final step of the read chain: the busy flag is released whether the 3D read
                    // succeeded or failed.
                    IsSettingLowDelayModeEnd = true;
                }
                else
                {
                    ReadScreen3DEEffectInfoCallback cb = OnCompleteReadScreen3DEffect;
                    this._ucCtrl.Invoke(cb, new object[] { result, info });
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 获取第一个串口的第一个屏体信息
        /// </summary>
        /// <param name="physicalDisplayInfo"></param>
        /// <param name="screenInfo"></param>
        /// <param name="commPort"></param>
        /// <returns></returns>
        private bool GetFirstScreenInfo(PhysicalDisplayInfo physicalDisplayInfo, out ILEDDisplayInfo screenInfo, out string commPort)
        {
            // Walks the ports in dictionary order and stops at the first one with a non-empty
            // list, returning that port and the list's first entry. It returns false with an empty
            // port string when the dictionary is null or empty, or when every list is null or
            // empty.
            screenInfo = null;
            commPort = "";
            if (!((physicalDisplayInfo != null) && (physicalDisplayInfo.LedInfoDic != null)) || physicalDisplayInfo.LedInfoDic.Count == 0)
            {
                return false;
            }
            else
            {
                bool recvListPortResult = false;
                foreach (string comPort in this._physicalDisplayInfo.LedInfoDic.Keys)
                {
                    List<ILEDDisplayInfo> screenInfoList = this._physicalDisplayInfo.LedInfoDic[comPort];
                    if (screenInfoList != null && screenInfoList.Count > 0)
                    {
                        recvListPortResult = true;
                        commPort = comPort;
                        screenInfo = screenInfoList[0];
                        break;
                    }
                }
                return recvListPortResult;
            }

        }
        /// <summary>
        /// Shared by CmdSetScreenEffect and CmdSetColorState. It reports only success or failure
        /// and does not switch threads.
        /// </summary>
        private void OnCompleteWriteScreenEffect(bool res)
        {
            try
            {
                if (res)
                {
                    string succInfo = GetLangText("SetParamsSuccess", "设置成功!");
                    NotifyCommInfo(succInfo, Color.Green);
                }
                else
                {
                    string errInfo = GetLangText("SetParamsFail", "设置失败!");
                    NotifyCommInfo(errInfo, Color.Red);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 保存设置信息
        /// </summary>
        private void OnCompleteSaveToHW(bool res)
        {
            try
            {
                if (!this._ucCtrl.InvokeRequired)
                {
                    // The delay runs on the UI thread before the result message appears and before
                    // any control is unlocked.
                    CustomTransform.Delay(5000, 100);
                    if (res)
                    {
                        string succInfo = GetLangText("SaveParamsSuccess", "固化成功!");
                        NotifyCommInfo(succInfo, Color.Green);

                    }
                    else
                    {
                        string errInfo = GetLangText("SaveParamsFail", "固化失败!");
                        NotifyCommInfo(errInfo, Color.Red);
                    }
                    // Restores the controls that CmdSaveToHW locked. Settings return to the last
                    // read's 18-bit result, the 3D checkbox and both low-delay support flags to
                    // true, and the HDR group through IsSvaeSetting(false). The saved switch
                    // enablement comes last, because SetHDRInfoEnable sets it to true.
                    EnableSetting = _isSupport18bit;
                    CheckBox3DEnable = true;
                    SenderIsSupportLowDelay = true;
                    ScannerIsSupportLowDelay = true;
                    IsSvaeSetting(false);
                    HDRStateEnable = curHDREnableInfo;
                    Set3DChange();
                    // Tells listeners the save is over so they can leave their saving state.
                    if (SetSaveEventHandle != null)
                    {
                        SetSaveEventHandle(true);
                    }

                }
                else
                {
                    SaveScreenInfoCallback cb = OnCompleteSaveToHW;
                    this._ucCtrl.Invoke(cb, new object[] { res });
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                // Even after an exception, listeners are told that the save ended.
                if (SetSaveEventHandle != null)
                {
                    SetSaveEventHandle(true);
                }
            }

        }

        /// <summary>
        /// 抛出界面信息提示事件
        /// </summary>
        /// <param name="info">消息内容</param>
        /// <param name="foreColor">颜色</param>
        private void NotifyCommInfo(string info, Color foreColor)
        {
            // With no callback assigned, messages are dropped.
            if (null != NotifyCommInfoCallback)
            {
                NotifyCommInfoCallback(info, foreColor);
            }
        }

        /// <summary>
        /// Returns the table's text for the key, or the given default when
        /// CustomTransform.GetLanguageString reports no match. Most status messages here go through
        /// it; a few make the same lookup inline.
        /// </summary>
        private string GetLangText(string key, string defaultText)
        {
            string text = "";
            if (!CustomTransform.GetLanguageString(key, _hsLangTable, out text))
            {
                text = defaultText;
            }
            return text;
        }

        #endregion
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Takes the property name as a string, so a renamed property needs its literal updated, or
        /// bindings stop refreshing.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// A public delegate field rather than an event, so assigning it replaces any earlier
        /// handler.
        /// </summary>
        public NotifyCommInfoDele NotifyCommInfoCallback = null;

        public delegate void SetSaveHandle(bool Enable);
        /// <summary>
        /// Receives false when CmdSaveToHW starts, and true when OnCompleteSaveToHW finishes or
        /// throws.
        /// </summary>
        public event SetSaveHandle SetSaveEventHandle;

        public delegate void SetScreenEffectAdjustEnable(bool Enable);
        /// <summary>
        /// Carries whether HDR detail adjustment is available, as HDRState &amp;&amp;
        /// HDRStateEnable.
        /// </summary>
        public event SetScreenEffectAdjustEnable SetScreenEffectAdjustEnableHandle;
        /// <summary>
        /// Receives HDRState each time that property is assigned.
        /// </summary>
        public event SetScreenEffectAdjustEnable SetColorDVIHandle;

        private void SetHDRAdjustEnable()
        {
            if (SetScreenEffectAdjustEnableHandle != null)
            {
                SetScreenEffectAdjustEnableHandle(HDRState && HDRStateEnable);
            }
        }

        private void SetColorDVIStr()
        {
            if(SetColorDVIHandle != null)
            {
                SetColorDVIHandle(HDRState);
            }
        }

        public delegate void SetHlgRadioButtonEnableHandler(bool Enable);
        /// <summary>
        /// Raised from the HLG readback in SendScreenHDRType, on the task's thread, with the
        /// readback's success.
        /// </summary>
        public event SetHlgRadioButtonEnableHandler SetHlgRadioButtonEnable;

        private void NotifySetHlgRadioButtonEnable(bool Enable)
        {
            if (SetHlgRadioButtonEnable != null)
            {
                SetHlgRadioButtonEnable(Enable);
            }
        }
        public delegate void RadioSelectChangedHandler(HLGModel hLGModel);
        public event RadioSelectChangedHandler RadioSelectChanged;

        private void NotifyRadioSelectChanged(HLGModel hLGModel)
        {
            if (RadioSelectChanged != null)
            {
                RadioSelectChanged(hLGModel);
            }
        }

        /// <summary>
        /// Raised after a successful HDR read has copied its values, with a null sender and null
        /// arguments.
        /// </summary>
        public event EventHandler ReadHDRDataComplete;
        public void NotifyReadHDRDataComplete()
        {
            if (ReadHDRDataComplete != null)
            {
                ReadHDRDataComplete(null, null);
            }
        }

        public void Set3DChange()
        {
            // Video-mode controls follow IsEnable3D and the send button is always enabled. The 3D
            // checkbox is only ever turned on here, never off, so a checkbox disabled elsewhere
            // stays disabled when 3D is off.
            VideoCfgEnableSetting = IsEnable3D;
            if (IsEnable3D)
            {
                CheckBox3DEnable = true;
            }
            ThreeDSendBtnEnable = true;
        }

        private string GetHLGModelStr(HLGModel hLGModel)
        {
            // Labels each HLG model for the status message. Any value outside the seven listed
            // falls back to the HLG_14 label.
            switch (hLGModel)
            {
                case HLGModel.HLG_10:
                    return "HLG1(300nits)";
                case HLGModel.HLG_11:
                    return "HLG2(450nits)";
                case HLGModel.HLG_12:
                    return "HLG3(600nits)";
                case HLGModel.HLG_13:
                    return "HLG4(750nits)";
                case HLGModel.HLG_14:
                    return "HLG5(1000nits)";
                case HLGModel.HLG_15:
                    return "HLG6(1300nits)";
                case HLGModel.HLG_16:
                    return "HLG7(1700nits)";
                default:
                    return "HLG5(1000nits)";
            }
        }
        /// <summary>
        /// 单屏参数调节读取发送卡功能支持情况
        /// </summary>
        /// <param name="senderFunctionList">功能情况</param>
        public void ReadSenderFunctionSupport(out Dictionary<SendFunction, bool> senderFunctionList)
        {
            // The out dictionary starts empty, so a missing screen yields an empty result rather
            // than null.
            senderFunctionList = new Dictionary<SendFunction, bool>();
            ILEDDisplayInfo screenInfo;
            string commPort;
            bool recvListPortResult = GetFirstScreenInfo(this._physicalDisplayInfo, out screenInfo, out commPort);
            if (!recvListPortResult)
            {
                return;
            }
            senderFunctionList = _effectAccessor.ReadSenderFunctionSupport(commPort);
        }

        /// <summary>
        /// 单屏参数调节读取扫描板功能支持情况
        /// </summary>
        /// <param name="scannerFunctionList">扫描板功能情况</param>
        public void ReadScannerFunctionSupport(out Dictionary<ScanFunction, bool> scannerFunctionList)
        {
            // Works like the sender variant but passes the first screen as well as its port.
            scannerFunctionList = new Dictionary<ScanFunction, bool>();
            ILEDDisplayInfo screenInfo;
            string commPort;
            bool recvListPortResult = GetFirstScreenInfo(this._physicalDisplayInfo, out screenInfo, out commPort);
            if (!recvListPortResult)
            {
                return;
            }
            scannerFunctionList = _effectAccessor.ReadScannerFunctionSupport(commPort, screenInfo);
        }

        /// <summary>
        /// 读取发送卡参数
        /// </summary>
        public HDRSenderParameter ReadHDRSenderParameter()
        {
            // The new object is what the caller gets when no screen is found. On the read path the
            // accessor's out argument replaces it, and the success message follows once that call
            // returns.
            HDRSenderParameter hdrSenderParameter = new HDRSenderParameter();
            ILEDDisplayInfo screenInfo;
            string commPort;
            bool recvListPortResult = GetFirstScreenInfo(this._physicalDisplayInfo, out screenInfo, out commPort);
            if (recvListPortResult)
            {
                _effectAccessor.ReadHDRSenderParameter(commPort, screenInfo, out hdrSenderParameter);
                NotifyMessage("ReadSenderSuccess", "回读发送卡参数成功!", Color.Green);
            }
            else
            {
                NotifyMessage("ReadSenderFail", "回读发送卡参数失败!", Color.Red);
            }
            return hdrSenderParameter;
        }

        public void NotifyMessage(string tipStr, string msg, Color color)
        {
            // Public wrapper: looks up the key with its fallback text, then raises the coloured
            // message.
            string opeatorTip = GetLangText(tipStr, msg);
            NotifyCommInfo(opeatorTip, color);
        }

        /// <summary>
        /// 读取扫描板参数
        /// </summary>
        public HDRScanParameter ReadHDRScannerParameter()
        {
            // Mirrors ReadHDRSenderParameter for the receiving-card parameters and message keys.
            HDRScanParameter hdrScanParameter = new HDRScanParameter();
            ILEDDisplayInfo screenInfo;
            string commPort;
            bool recvListPortResult = GetFirstScreenInfo(this._physicalDisplayInfo, out screenInfo, out commPort);
            if (recvListPortResult)
            {
                _effectAccessor.ReadHDRScanParameter(commPort, screenInfo, out hdrScanParameter);
                NotifyMessage("ReadScannerSuccess", "回读接收卡参数成功!", Color.Green);
            }
            else
            {
                NotifyMessage("ReadScannerFail", "回读接收卡参数失败!", Color.Red);
            }
            return hdrScanParameter;
        }

        /// <summary>
        /// 参数下发
        /// </summary>
        /// <param name="hdrSenderParameter"></param>
        public bool SendHDRSenderParameter(HDRSenderParameter hdrSenderParameter)
        {
            // These write methods pass the whole LedInfoDic and return the accessor's result
            // without a message, so the caller reports the outcome. They dereference
            // _physicalDisplayInfo directly, so Initialize must have run with non-null display
            // info.
            return _effectAccessor.SendHDRSenderParameter(this._physicalDisplayInfo.LedInfoDic, hdrSenderParameter);
        }
        public bool SendHDRScanParameter(HDRScanParameter hDRScanParam)
        {
            return _effectAccessor.SendHDRScanParameter(this._physicalDisplayInfo.LedInfoDic, hDRScanParam);
        }

        /// <summary>
        /// 下发Gamma表
        /// </summary>
        /// <param name="hDRUIParameter"></param>
        /// <returns></returns>
        public bool SendGammaTable(HDRUIParameter hDRUIParameter)
        {
            return _effectAccessor.SendHDRGammaTable(this._physicalDisplayInfo.LedInfoDic, hDRUIParameter);
        }

        /// <summary>
        /// 下发绿光
        /// </summary>
        /// <returns></returns>
        public bool SendGlobalBrightness()
        {
            // Passes no value of its own; what gets sent is decided by the accessor.
            return _effectAccessor.SendGlobalBrightness(this._physicalDisplayInfo.LedInfoDic);
        }
        /// <summary>
        /// 下发固化
        /// </summary>
        /// <returns></returns>
        public bool SendSolidify()
        {
            // Returns the accessor's result directly, setting no busy flag and showing no message.
            return _effectAccessor.SendSolidify(this._physicalDisplayInfo.LedInfoDic);
        }
    }
}
