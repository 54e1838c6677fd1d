/*
 * Reads screen/DVI info and then redundancy info for each port in a list, one port after another,
 * and hands the collected results to a single callback at the end. Each step starts from the
 * previous step's completion handler, or runs at once when a sub-accessor refuses its load. The
 * steps share _curReadPortIndex, the port list and the result dictionary. Two sub-accessors are
 * reused for every port and are retargeted before each load. _isBusy rejects new reads until the
 * final notification.
 */
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    public class SoftWareSpaceAccessor
    {
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>算法服务代理</summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            // Setting this replaces only this field, which is used for EquipmentTable lookups. The
            // two sub-accessors keep the proxy they were given in the constructor.
            set { _serverProxy = value; }
        }

        /// <summary>
        /// One screen accessor serves every port in turn; its port name and model id are
        /// overwritten before each load.
        /// </summary>
        private ScreenInfoAccessorNew _screenAccessor = null;

        private RedundancyInfoAccessor _reduInfoAccessor = null;

        /// <summary>
        /// The caller's list object is kept, not copied, so changes to it during a read change
        /// which ports are visited.
        /// </summary>
        private List<string> _readPortList = null;                                      // 本次需读取的端口列表
        private int _curReadPortIndex = 0;                                              // 当前读取端口索引

        private bool _isBusy = false;                                                   // 是否通讯繁忙
        
        /// <summary>
        /// A new dictionary is created for each read, keyed by port name, and is handed to the
        /// callback once the last port finishes.
        /// </summary>
        private Dictionary<string, SoftwareSpaceTotalInfo> _softwareTotalInfoDict = null;       // 读到的软件结构总信息(包括读取完成状态)
        private CompletedReadPortsSoftwareSpaceInfoDele _callBack = null;               // 完成回调函数

        public SoftWareSpaceAccessor(ILCTServerBaseProxy serverProxy)
        {
            _serverProxy = serverProxy;

            // The model ids and empty port names given here are replaced per port, but only for
            // ports found in EquipmentTable.
            _screenAccessor = new ScreenInfoAccessorNew(serverProxy, 0x01, "");
            _reduInfoAccessor = new RedundancyInfoAccessor(_serverProxy, NSCardType.S20, "");
        }

        /// <summary>读取端口软件结构信息</summary>
        /// <param name="readPortList"> 要读取的端口名列表 </param>
        /// <param name="callBack"> 读取完成回调函数 </param>
        public void ReadPortSoftwareSpaceInfo(List<string> readPortList, 
                                            CompletedReadPortsSoftwareSpaceInfoDele callBack)
        {
            // A call made while a read is running returns silently; its list is ignored and its
            // callback never runs.
            if (_isBusy == true)
            {
                return;
            }

            _readPortList = readPortList;
            _curReadPortIndex = 0;

            _callBack = callBack;

            _softwareTotalInfoDict = new Dictionary<string,SoftwareSpaceTotalInfo>();

            // Ports are read one at a time, each read started from the previous one's completion;
            // an empty list throws here, before the flag is set, so the accessor is not left busy.
            string firstPort = _readPortList[_curReadPortIndex];
            _isBusy = true;
            ReadOnePortScreenDviInfo(firstPort);
        }

        /// <summary>按顺序读取一个端口的屏体信息和数字视频信息</summary>
        /// <param name="portName"> 端口名称 </param>
        private void ReadOnePortScreenDviInfo(string portName)
        {
            // 为了简化，此处此处更改该类的_serverProxy无效
            if (_serverProxy.EquipmentTable.ContainsKey(portName))
            {
                // For a port missing from EquipmentTable, the accessor keeps the previous port's
                // name and model id, or the constructor values.
                _screenAccessor.SelectedPortName = portName;
                _screenAccessor.ModelId = _serverProxy.EquipmentTable[portName].ModuleID;
            }

            // OK means a request was queued, and the chain continues in
            // OnLoadScreenDviInfoCompeleted. Any other result is recorded for both screen and DVI,
            // and the chain moves straight to the redundancy step.
            HWSoftwareSpaceRes res = _screenAccessor.LoadDviScreenInfoFromHW(OnLoadScreenDviInfoCompeleted);
            if (res != HWSoftwareSpaceRes.OK)
            {
                SoftwareSpaceTotalInfo tmpTotalInfo = new SoftwareSpaceTotalInfo();
                tmpTotalInfo.PortName = portName;
                tmpTotalInfo.ScreenInfo.HWInfoState = HWResToCommonInfoRes(res);
                tmpTotalInfo.DviInfo.HWInfoState = HWResToCommonInfoRes(res);
                AddSoftwareToatalInfo(portName, tmpTotalInfo);

                // When loads fail synchronously, the chain advances to the following ports through
                // nested calls on the caller's stack.
                ReadOnePortReduInfo(portName);
            }
        }

        /// <summary>读取一个端口的冗余信息</summary>
        /// <param name="portName"> 端口名称 </param>
        private void ReadOnePortReduInfo(string portName)
        {
            // 为了简化，此处此处更改该类的_serverProxy无效
            if (_serverProxy.EquipmentTable.ContainsKey(portName))
            {
                _reduInfoAccessor.SelectedPortName = portName;
                _reduInfoAccessor.ModelId = _serverProxy.EquipmentTable[portName].ModuleID;
            }

            HWSoftwareSpaceRes res = _reduInfoAccessor.LoadReduInfoFromHW(OnLoadReduInfoCompeleted);
            if (res != HWSoftwareSpaceRes.OK)
            {
                // An entry for this port always exists here, because the screen step stores one
                // before the redundancy step runs.
                SoftwareSpaceTotalInfo tmpTotalInfo = _softwareTotalInfoDict[portName];
                tmpTotalInfo.SenderReduInfo.HWInfoState = HWResToCommonInfoRes(res);

                // The last index triggers the notification; otherwise the index advances. For
                // example, with three ports, indexes 0 and 1 advance and index 2 notifies.
                if (_curReadPortIndex == _readPortList.Count - 1)                       // 读完所有端口
                {
                    NotifyReadPortSoftwareSpaceInfo(this, new CompletedReadPortsSoftwareSpaceEventArgs(this._softwareTotalInfoDict));
                }
                else
                {
                    ++_curReadPortIndex;
                    ReadOnePortScreenDviInfo(_readPortList[_curReadPortIndex]);
                }
            }
        }

        /// <summary>增加端口结构总信息</summary>
        /// <param name="portName"> 端口名称 </param>
        /// <param name="info"> 端口结构总信息 </param>
        private void AddSoftwareToatalInfo(string portName, SoftwareSpaceTotalInfo info)
        {
            // If a port name appears twice in the list, the later read replaces the earlier entry.
            if (_softwareTotalInfoDict.ContainsKey(portName))
            {
                _softwareTotalInfoDict[portName] = info;
            }
            else
            {
                _softwareTotalInfoDict.Add(portName, info);
            }
        }

        /// <summary>标签访问器结果转换为公共信息结果</summary>
        /// <param name="res"> 标签访问器结果</param>
        /// <returns> 转换结果 </returns>
        private CommonInfoCompeleteResult HWResToCommonInfoRes(HWSoftwareSpaceRes res)
        {
            // Any value not listed in the switch keeps this initial OK.
            CommonInfoCompeleteResult commonRes = CommonInfoCompeleteResult.OK;
            switch (res)
            {
                case HWSoftwareSpaceRes.OK:
                    {
                        commonRes = CommonInfoCompeleteResult.OK;
                        break;
                    }
                case HWSoftwareSpaceRes.NotSupportDevice:
                    {
                        commonRes = CommonInfoCompeleteResult.NotSupportDevice;
                        break;
                    }
                case HWSoftwareSpaceRes.NoServerObject:
                    {
                        commonRes = CommonInfoCompeleteResult.NoServerObject;
                        break;
                    }
                case HWSoftwareSpaceRes.FileError:
                    {
                        commonRes = CommonInfoCompeleteResult.FileReadError;
                        break;
                    }
                case HWSoftwareSpaceRes.DataError:
                    {
                        commonRes = CommonInfoCompeleteResult.ParseError;
                        break;
                    }
            }
            return commonRes;
        }

        /// <summary>读取一个端口的屏体数字视频信息完成</summary>
        /// <param name="sender"> 发送者 </param>
        /// <param name="args"> 参数 </param>
        private void OnLoadScreenDviInfoCompeleted(object sender, CommonInfoCompeleteArgs args)
        {
            SoftwareSpaceTotalInfo tmpTotalInfo = new SoftwareSpaceTotalInfo();
            // The port is taken from the current index, not from the sender, which works because
            // the chain keeps only one request outstanding.
            tmpTotalInfo.PortName = _readPortList[_curReadPortIndex];
            tmpTotalInfo.ScreenInfo.HWInfoState = args.Result;
            tmpTotalInfo.DviInfo.HWInfoState = args.Result;

            if (args.Result == CommonInfoCompeleteResult.OK)
            {
                // On OK, the screen accessor's result object is cast to ScreenDviInfoObj, and it
                // supplies both the display list and the DVI info.
                ScreenDviInfoObj screenDviInfoObj = (ScreenDviInfoObj)(args.SoftwareSpaceObj);
                tmpTotalInfo.ScreenInfo.DisplayInfoList = screenDviInfoObj.DisplayInfoList;
                tmpTotalInfo.DviInfo.GraphicsDviInfo = screenDviInfoObj.GraphicsDviInfo;
            }

            AddSoftwareToatalInfo(tmpTotalInfo.PortName, tmpTotalInfo);

            ReadOnePortReduInfo(_readPortList[_curReadPortIndex]);
        }

        /// <summary>读取一个端口的特性文件信息完成</summary>
        /// <param name="sender"> 发送者 </param>
        /// <param name="args"> 参数 </param>
        private void OnLoadReduInfoCompeleted(object sender, CommonInfoCompeleteArgs args)
        {
            // The entry was stored by OnLoadScreenDviInfoCompeleted or ReadOnePortScreenDviInfo
            // for this same index.
            SoftwareSpaceTotalInfo tmpTotalInfo = _softwareTotalInfoDict[_readPortList[_curReadPortIndex]];
            tmpTotalInfo.SenderReduInfo.HWInfoState = args.Result;

            if (args.Result == CommonInfoCompeleteResult.OK)
            {
                RedundancyInfoObject reduInfo = (RedundancyInfoObject)(args.SoftwareSpaceObj);
                tmpTotalInfo.SenderReduInfo.SenderReduInfoList = reduInfo.SenderReduInfoList;
            }

            if (_curReadPortIndex == _readPortList.Count - 1)                       // 读完所有端口
            {
                NotifyReadPortSoftwareSpaceInfo(this, new CompletedReadPortsSoftwareSpaceEventArgs(this._softwareTotalInfoDict));
            }
            else
            {
                ++_curReadPortIndex;
                ReadOnePortScreenDviInfo(_readPortList[_curReadPortIndex]);
            }
        }

        /// <summary>发出一个多端口读取软件结构完成通知</summary>
        /// <param name="sender"> 发送者 </param>
        /// <param name="args"> 参数 </param>
        private void NotifyReadPortSoftwareSpaceInfo(object sender, CompletedReadPortsSoftwareSpaceEventArgs args)
        {
            // Busy is cleared before the callback runs, so the callback may start a new read; it
            // is cleared even when no callback was given.
            _isBusy = false;
            if (_callBack != null)
            {
                _callBack(sender, args);
            }
        }
    }
}
