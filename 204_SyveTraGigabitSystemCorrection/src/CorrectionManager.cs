using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Nova.Lct.Framework.Common;
using RSG;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Correction.CoefficientOperate;
using SyveTra.GigabitSystem.Correction.ScreenOperate;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace SyveTra.GigabitSystem.Correction
{
    /// <summary>
    /// 校正管理 (written for the build: the tree does not hold this class; only the members that the
    /// correction pages (275) call): one entry for the screen lock/display switches
    /// (ScreenOperateController) and the coefficient reload/save commands (CoefficientOperateController),
    /// all sent through the same server proxy.
    /// </summary>
    public class CorrectionManager
    {
        private readonly ILCTServerBaseProxy _proxy;
        private readonly ScreenOperateController _screenOperate;
        private readonly CoefficientOperateController _coefOperate;

        public CorrectionManager(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
            _screenOperate = new ScreenOperateController(proxy);
            _coefOperate = new CoefficientOperateController(proxy);
        }

        /// <summary>锁屏/解锁所有屏（按显示屏信息）</summary>
        public bool SendAllScreenLockSwitchCmd(bool isLock, byte packId, List<DisplayOneScreenInfo> screens)
        {
            return _screenOperate.SendAllScreenLockSwitchCmd(isLock, packId, screens);
        }

        /// <summary>锁屏/解锁所有屏（键为端口名）</summary>
        public bool SendAllScreenLockSwitchCmd(bool isLock, byte packId, Dictionary<string, List<ILEDDisplayInfo>> screens)
        {
            return _screenOperate.SendAllScreenLockSwitchCmd(isLock, packId, screens);
        }

        /// <summary>开/关所有屏的显示（键为端口名）</summary>
        public bool SendAllScreenDisplaySwitchCmd(bool isOpen, byte packId, Dictionary<string, List<ILEDDisplayInfo>> screens)
        {
            return _screenOperate.SendAllScreenDisplaySwitchCmd(isOpen, packId, screens);
        }

        /// <summary>模组系数复载</summary>
        public Promise<bool> SendModuleCoefCheckCmd(string portName, List<ScanBoardPosition> selectScan, CoefType coef)
        {
            return _coefOperate.SendModuleCoefCheckCmd(portName, selectScan, coef);
        }

        /// <summary>接收卡系数固化</summary>
        public Promise<bool> SendScannerCoefSaveCmd(string portName, List<ScanBoardPosition> selectScan, CoefType coef)
        {
            return _coefOperate.SendScannerCoefSaveCmd(portName, selectScan, coef);
        }

        /// <summary>
        /// 接收卡系数复载: reloads <paramref name="coef"/> from the flash of every selected board, stopping
        /// at the first failure; with <paramref name="isLowlumApply"/> the last board is then polled until
        /// free and the low-luminance apply command goes to every board (the caller reloads lowlum
        /// first without it, then common with it).
        /// </summary>
        public Promise<bool> SendScannerCoefCheckCmd(string portName, List<ScanBoardPosition> selectScan, CoefType coef, bool isLowlumApply)
        {
            return new Promise<bool>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(portName) || selectScan == null || selectScan.Count <= 0)
                {
                    SystemLogCtrl.Error("#LD >> CorrectionManager >> SendScannerCoefCheckCmd >> string.IsNullOrEmpty(portName) || selectScan == null || selectScan.Count <= 0");
                    resolver.Invoke(false);
                    return;
                }
                Task.Factory.StartNew(() =>
                {
                    foreach (ScanBoardPosition one in selectScan)
                    {
                        if (!_coefOperate.SendCoefficientReloadFromSpiFlashCmd(portName, (byte)one.SenderIndex, (byte)one.PortIndex, (UInt16)one.ScanBdIndex, coef))
                        {
                            SystemLogCtrl.Error("#LD >> CorrectionManager >> SendCoefficientReloadFromSpiFlashCmd >> False");
                            resolver.Invoke(false);
                            return;
                        }
                    }
                    if (isLowlumApply)
                    {
                        var last = selectScan[selectScan.Count - 1];
                        var resultData = CommonMarsTransportOperate.CheckScannerIsFree(_proxy, portName, (byte)last.SenderIndex, (byte)last.PortIndex, (UInt16)last.ScanBdIndex,
                                            10000, 500, 20);
                        if (resultData.ReplyPackageResult != 0)
                        {
                            SystemLogCtrl.Error("#LD >> CorrectionManager >> SendScannerCoefCheckCmd >> 轮询失败");
                            resolver.Invoke(false);
                            return;
                        }
                        foreach (var one in selectScan)
                        {
                            if (!_coefOperate.SendLowlumApplicationCmd(portName, (byte)one.SenderIndex, (byte)one.PortIndex, (UInt16)one.ScanBdIndex))
                            {
                                SystemLogCtrl.Error("#LD >> CorrectionManager >> SendLowlumApplicationCmd >> 低灰应用指令下发失败");
                                resolver.Invoke(false);
                                return;
                            }
                        }
                    }
                    resolver.Invoke(true);
                });
            });
        }

        /// <summary>The server proxy every command goes through (the light-spot correction tool (184) reads the receiving card over it).</summary>
        public ILCTServerBaseProxy Proxy
        {
            get { return _proxy; }
        }
    }
}
