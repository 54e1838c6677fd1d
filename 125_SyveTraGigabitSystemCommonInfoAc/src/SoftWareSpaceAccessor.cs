/*
 * Gathers software-space information from several ports one after another, and hands the whole
 * result to one callback. For each port in the list it first loads screen and DVI info through a
 * shared ScreenInfoAccessor, then redundancy info through a shared RedundancyInfoAccessor. Both
 * accessors are retargeted to that port's name and card type before each load. Each step is
 * started either by the previous step's completion callback or directly when a load refuses to
 * start. _curReadPortIndex is the only link between a completion and its port. Results go into a
 * per-run dictionary keyed by port name. After the last port's redundancy step, the busy flag is
 * cleared and the caller's callback receives that dictionary.
 */
using System.Collections.Generic;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 多端口软件空间访问类
    /// </summary>
    public class SoftWareSpaceAccessor
    {
        /// <summary>
        /// serverproxy对象
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            set
            {
                _serverProxy = value;
            }
        }
        /// <summary>
        /// server proxy对象
        /// </summary>
        private ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// 屏信息访问类
        /// </summary>
        private ScreenInfoAccessor _screenAccessor = null;

        /// <summary>
        /// 冗余访问类
        /// </summary>
        private RedundancyInfoAccessor _reduInfoAccessor = null;

        /// <summary>
        /// 读取的端口列表
        /// </summary>
        private List<string> _readPortList = null;

        /// <summary>
        /// 当前读取的端口索引
        /// </summary>
        private int _curReadPortIndex = 0;

        /// <summary>
        /// 是否忙读取状态
        /// </summary>
        private bool _isBusy = false;

        /// <summary>
        /// Created new on each run and filled with one entry per port; the same instance is passed
        /// to the completion callback.
        /// </summary>
        private Dictionary<string, SoftwareSpaceTotalInfo> _softwareTotalInfoDict = null;

        /// <summary>
        /// Called once per run, when the last port's redundancy step finishes.
        /// </summary>
        private CompletedReadPortsSoftwareSpaceInfoDele _callBack = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="serverProxy"></param>
        public SoftWareSpaceAccessor(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;
            // The card type and port given here are replaced per port in ReadOnePortScreenDviInfo
            // and ReadOnePortReduInfo before any load.
            _screenAccessor = new ScreenInfoAccessor(serverProxy, NSCardType.DBG128, string.Empty);
            _reduInfoAccessor = new RedundancyInfoAccessor(_serverProxy, NSCardType.DBG128, string.Empty);
        }

        /// <summary>
        /// 请求读取每个端口内的软件空间信息
        /// </summary>
        /// <param name="readPortList">端口列表</param>
        /// <param name="callBack">读取完成回调函数</param>
        public void ReadPortSoftwareSpaceInfo(List<string> readPortList, CompletedReadPortsSoftwareSpaceInfoDele callBack)
        {
            // A call made while a run is in progress is dropped silently: its callback is never
            // invoked, and the running read keeps its own list and callback.
            if (_isBusy)
            {
                return;
            }
            _readPortList = readPortList;
            _curReadPortIndex = 0;
            _callBack = callBack;
            _softwareTotalInfoDict = new Dictionary<string, SoftwareSpaceTotalInfo>();
            // The list must hold at least one port, because index 0 is read without a check; it is
            // read before the flag is set, so an empty list does not leave the accessor busy.
            string firstPort = _readPortList[_curReadPortIndex];
            _isBusy = true;
            ReadOnePortScreenDviInfo(firstPort);
        }

        /// <summary>
        /// 读取某一个端口的屏DVI信息
        /// </summary>
        /// <param name="portName">端口名</param>
        private void ReadOnePortScreenDviInfo(string portName)
        {
            HWSoftwareSpaceRes res;
            //找到ModelID,找到cardtype
            if (_serverProxy.EquipmentTable.ContainsKey(portName))
            {
                //修改 cardType;
                int modelID = _serverProxy.EquipmentTable[portName].ModuleID;
                // If the port is missing from the equipment table, the accessor keeps the card
                // type it last had: the previous port's type, or DBG128 on the first port.
                NSCardType cardType = CustomTransform.ModelIdToNSCarType(modelID);
                _screenAccessor.HWCardType = cardType;
            }
            _screenAccessor.SelectedPortName = portName;
            res = _screenAccessor.LoadDviScreenInfoFromHW(OnLoadScreenDviInfoCompeleted);
            // When the load refuses to start, no callback will come. An entry is written here with
            // both states set from the refusal, and the chain moves straight on to redundancy, so
            // the port still gets an entry that ReadOnePortReduInfo can index.
            if (res != HWSoftwareSpaceRes.OK)//无法读取
            {
                SoftwareSpaceTotalInfo info = new SoftwareSpaceTotalInfo();
                info.PortName = portName;
                info.ScreenInfo.HWInfoState = HWResToCommonInfoRes(res);
                info.DviInfo.HWInfoState = HWResToCommonInfoRes(res);
                AddSoftwareToatalInfo(portName, info);
                ReadOnePortReduInfo(portName);
            }
        }

        /// <summary>
        /// 读取某一个端口的冗余信息
        /// </summary>
        /// <param name="portName">端口名</param>
        private void ReadOnePortReduInfo(string portName)
        {
            HWSoftwareSpaceRes res;
            //找到ModelID,找到cardtype
            if (_serverProxy.EquipmentTable.ContainsKey(portName))
            {
                //修改 cardType;
                int modelID = _serverProxy.EquipmentTable[portName].ModuleID;
                NSCardType cardType = CustomTransform.ModelIdToNSCarType(modelID);
                _reduInfoAccessor.HWCardType = cardType;
            }
            _reduInfoAccessor.SelectedPortName = portName;
            res = _reduInfoAccessor.LoadReduInfoFromHW(OnLoadReduInfoCompeleted);
            if (res != HWSoftwareSpaceRes.OK)//无法读取
            {
                // The dictionary lookup relies on the screen step having added this port's entry
                // first, either on its refusal path or in OnLoadScreenDviInfoCompeleted.
                SoftwareSpaceTotalInfo info = _softwareTotalInfoDict[portName];
                info.SenderReduInfo.HWInfoState = HWResToCommonInfoRes(res);
                // When loads keep refusing, this branch calls the next port directly, so the run
                // can finish synchronously, with call depth growing by port count.
                if (_curReadPortIndex == _readPortList.Count - 1)
                {
                    NotifyReadPortSoftwareSpaceInfo(this, new CompletedReadPortsSoftwareSpaceEventArgs(_softwareTotalInfoDict));
                }
                else
                {
                    _curReadPortIndex++;
                    ReadOnePortScreenDviInfo(_readPortList[_curReadPortIndex]);
                }
            }
        }

        /// <summary>
        /// 添加软件空间信息
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="info">软件空间信息</param>
        private void AddSoftwareToatalInfo(string portName, SoftwareSpaceTotalInfo info)
        {
            // An existing entry for a repeated port name is overwritten, so a list holding the
            // same port twice ends with one entry for it.
            if (_softwareTotalInfoDict.ContainsKey(portName))
            {
                _softwareTotalInfoDict[portName] = info;
            }
            else
            {
                _softwareTotalInfoDict.Add(portName, info);
            }
        }

        /// <summary>
        /// 硬件空间处理结果转通用接口结果
        /// </summary>
        /// <param name="res">硬件空间处理结果</param>
        /// <returns>通用接口结果</returns>
        private CommonInfoCompeleteResult HWResToCommonInfoRes(HWSoftwareSpaceRes res)
        {
            // Any result not matched below, including OK, maps to CommonInfoCompeleteResult.OK.
            // For example, NotSupportDevice becomes NONSUPPORT_DEVICE.
            CommonInfoCompeleteResult commonRes = CommonInfoCompeleteResult.OK;
            switch (res)
            {
                case HWSoftwareSpaceRes.OK:
                    commonRes = CommonInfoCompeleteResult.OK;
                    break;
                case HWSoftwareSpaceRes.NotSupportDevice:
                    commonRes = CommonInfoCompeleteResult.NONSUPPORT_DEVICE;
                    break;
                case HWSoftwareSpaceRes.NoServerObject:
                    commonRes = CommonInfoCompeleteResult.NO_SERVER_OBJECT;
                    break;
                case HWSoftwareSpaceRes.FileError:
                    commonRes = CommonInfoCompeleteResult.FILE_ERROR;
                    break;
                case HWSoftwareSpaceRes.DataError:
                    commonRes = CommonInfoCompeleteResult.DATA_ERROR;
                    break;
                default:
                    break;
            }
            return commonRes;
        }

        /// <summary>
        /// 读取屏DVI信息完成回调
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="args">触发参数</param>
        private void OnLoadScreenDviInfoCompeleted(object sender, CommonInfoCompeleteArgs args)
        {
            SoftwareSpaceTotalInfo info = new SoftwareSpaceTotalInfo();
            // The port comes from the current index rather than from sender, which is why only one
            // run may be active at a time.
            info.PortName = _readPortList[_curReadPortIndex];
            info.ScreenInfo.HWInfoState = args.Result;
            info.DviInfo.HWInfoState = args.Result;
            if (args.Result == CommonInfoCompeleteResult.OK)
            {
                // The payload is cast only when the result is OK; on failure the entry keeps only
                // the state.
                ScreenDviInfoObj screenDviInfo = (ScreenDviInfoObj)args.SoftwareSpaceObj;
                info.ScreenInfo.DisplayInfoList = screenDviInfo.DisplayInfoList;
                info.DviInfo.GraphicsDviInfo = screenDviInfo.GraphicsDviInfo;
            }
            // A new entry replaces whatever the dictionary held for this port, and the chain then
            // moves to the same port's redundancy read.
            AddSoftwareToatalInfo(info.PortName, info);
            ReadOnePortReduInfo(_readPortList[_curReadPortIndex]);
        }

        /// <summary>
        /// 读取冗余信息完成回调
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="args">触发参数</param>
        private void OnLoadReduInfoCompeleted(object sender, CommonInfoCompeleteArgs args)
        {
            // Reads back the entry added by the screen step for the current port and records the
            // redundancy result on it.
            SoftwareSpaceTotalInfo info = _softwareTotalInfoDict[_readPortList[_curReadPortIndex]];
            info.SenderReduInfo.HWInfoState = args.Result;
            if (args.Result == CommonInfoCompeleteResult.OK)
            {
                RedundancyInfoObject redundancyInfo = (RedundancyInfoObject)args.SoftwareSpaceObj;
                info.SenderReduInfo.SenderReduInfoList = redundancyInfo.SenderReduInfoList;
            }
            // Example: with three ports, index 2 equals Count - 1 and ends the run; indexes 0 and
            // 1 advance to the next port's screen step.
            if (_curReadPortIndex == _readPortList.Count - 1)
            {
                NotifyReadPortSoftwareSpaceInfo(this, new CompletedReadPortsSoftwareSpaceEventArgs(_softwareTotalInfoDict));
            }
            else
            {
                _curReadPortIndex++;
                ReadOnePortScreenDviInfo(_readPortList[_curReadPortIndex]);
            }
        }

        /// <summary>
        /// 通知软件空间信息读取完成
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="args">触发参数</param>
        private void NotifyReadPortSoftwareSpaceInfo(object sender, CompletedReadPortsSoftwareSpaceEventArgs args)
        {
            // Busy is cleared before the callback runs, so the callback can start a new read of
            // its own.
            _isBusy = false;
            if (_callBack != null)
            {
                _callBack(sender, args);
            }
        }
    }

}
