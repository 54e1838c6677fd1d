/*
 * Reads the screen/DVI and redundancy software-space data of several ports one after another and
 * hands the combined results to one callback. For each port it starts a screen/DVI load and
 * records the outcome in a SoftwareSpaceTotalInfo. It then starts a redundancy load on the same
 * port, and only after that moves to the next port. The chain advances from the completion
 * callbacks, or directly when a load cannot be started. _curReadPortIndex and _readPortList track
 * progress, _softwareTotalInfoDict holds the results, and _isBusy guards the run until the last
 * port is reported.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.HWConfigAccessor;
    using SyveTra.Message.Client;
    using System.Collections.Generic;

    public class SoftWareSpaceAccessor
    {
        private CompletedReadPortsSoftwareSpaceInfoDele _callBack;
        private int _curReadPortIndex;
        /// <summary>
        /// While true, ReadPortSoftwareSpaceInfo ignores new calls. It is cleared only in
        /// NotifyReadPortSoftwareSpaceInfo, just before the callback runs.
        /// </summary>
        private bool _isBusy;
        private List<string> _readPortList;
        private RedundancyInfoAccessor _reduInfoAccessor;
        private ScreenInfoAccessorNew _screenAccessor;
        private ILCTServerBaseProxy _serverProxy;
        private Dictionary<string, SoftwareSpaceTotalInfo> _softwareTotalInfoDict;

        /// <summary>
        /// One screen accessor and one redundancy accessor are created here and reused for every
        /// port; their port name and model ID are reset before each load.
        /// </summary>
        public SoftWareSpaceAccessor(ILCTServerBaseProxy serverProxy)
        {
            this._serverProxy = serverProxy;
            this._screenAccessor = new ScreenInfoAccessorNew(serverProxy, 1, "");
            this._reduInfoAccessor = new RedundancyInfoAccessor(this._serverProxy, NSCardType.NS_RECEICE_CARD, "");
        }

        private void AddSoftwareToatalInfo(string portName, SoftwareSpaceTotalInfo info)
        {
            // An existing entry is replaced, so a port listed twice keeps only the result of its
            // last visit.
            if (this._softwareTotalInfoDict.ContainsKey(portName))
            {
                this._softwareTotalInfoDict[portName] = info;
            }
            else
            {
                this._softwareTotalInfoDict.Add(portName, info);
            }
        }

        /// <summary>
        /// DataError maps to FileFormatError, and any value not listed falls through to OK.
        /// </summary>
        private CommonInfoCompeleteResult HWResToCommonInfoRes(HWSoftwareSpaceRes res)
        {
            CommonInfoCompeleteResult result = CommonInfoCompeleteResult.OK;
            switch (res)
            {
                case HWSoftwareSpaceRes.OK:
                    return CommonInfoCompeleteResult.OK;

                case HWSoftwareSpaceRes.NotSupportDevice:
                    return CommonInfoCompeleteResult.NotSupportDevice;

                case HWSoftwareSpaceRes.NoServerObject:
                    return CommonInfoCompeleteResult.NoServerObject;

                case HWSoftwareSpaceRes.FileError:
                    return CommonInfoCompeleteResult.FileError;

                case HWSoftwareSpaceRes.DataError:
                    return CommonInfoCompeleteResult.FileFormatError;
            }
            return result;
        }

        private void NotifyReadPortSoftwareSpaceInfo(object sender, CompletedReadPortsSoftwareSpaceEventArgs args)
        {
            this._isBusy = false;
            if (this._callBack != null)
            {
                this._callBack(sender, args);
            }
        }

        private void OnLoadReduInfoCompeleted(object sender, CommonInfoCompeleteArgs args)
        {
            // The entry is already present, because the screen/DVI step adds it for the current
            // port before the redundancy load starts.
            SoftwareSpaceTotalInfo info = this._softwareTotalInfoDict[this._readPortList[this._curReadPortIndex]];
            info.SenderReduInfo.HWInfoState = args.Result;
            if (args.Result == CommonInfoCompeleteResult.OK)
            {
                RedundancyInfoObject softwareSpaceObj = (RedundancyInfoObject)args.SoftwareSpaceObj;
                info.SenderReduInfo.SenderReduInfoList = softwareSpaceObj.SenderReduInfoList;
            }
            // Reaching the last index means every port has both results, so the whole dictionary
            // is delivered. Otherwise the index advances and the next port begins at its
            // screen/DVI step.
            if (this._curReadPortIndex == (this._readPortList.Count - 1))
            {
                this.NotifyReadPortSoftwareSpaceInfo(this, new CompletedReadPortsSoftwareSpaceEventArgs(this._softwareTotalInfoDict));
            }
            else
            {
                this._curReadPortIndex++;
                this.ReadOnePortScreenDviInfo(this._readPortList[this._curReadPortIndex]);
            }
        }

        private void OnLoadScreenDviInfoCompeleted(object sender, CommonInfoCompeleteArgs args)
        {
            // The nested initializers set HWInfoState on the ScreenInfo and DviInfo objects the
            // getters return; they do not create new ones. Both parts get the same result because
            // one load supplies both.
            SoftwareSpaceTotalInfo info = new SoftwareSpaceTotalInfo {
                PortName = this._readPortList[this._curReadPortIndex],
                ScreenInfo = { HWInfoState = args.Result },
                DviInfo = { HWInfoState = args.Result }
            };
            if (args.Result == CommonInfoCompeleteResult.OK)
            {
                ScreenDviInfoObj softwareSpaceObj = (ScreenDviInfoObj)args.SoftwareSpaceObj;
                info.ScreenInfo.DisplayInfoList = softwareSpaceObj.DisplayInfoList;
                info.DviInfo.GraphicsDviInfo = softwareSpaceObj.GraphicsDviInfo;
            }
            this.AddSoftwareToatalInfo(info.PortName, info);
            this.ReadOnePortReduInfo(this._readPortList[this._curReadPortIndex]);
        }

        private void ReadOnePortReduInfo(string portName)
        {
            // If the port is not in EquipmentTable, the accessor keeps the port name and model ID
            // from the previous port.
            if (this._serverProxy.EquipmentTable.ContainsKey(portName))
            {
                this._reduInfoAccessor.SelectedPortName = portName;
                this._reduInfoAccessor.ModelId = this._serverProxy.EquipmentTable[portName].ModuleID;
            }
            HWSoftwareSpaceRes res = this._reduInfoAccessor.LoadReduInfoFromHW(new LoadCommonInfoCompeleteCallBack(this.OnLoadReduInfoCompeleted));
            // A load that could not start produces no callback, so this path records the mapped
            // error and advances the chain itself, in the same way as OnLoadReduInfoCompeleted.
            if (res != HWSoftwareSpaceRes.OK)
            {
                this._softwareTotalInfoDict[portName].SenderReduInfo.HWInfoState = this.HWResToCommonInfoRes(res);
                if (this._curReadPortIndex == (this._readPortList.Count - 1))
                {
                    this.NotifyReadPortSoftwareSpaceInfo(this, new CompletedReadPortsSoftwareSpaceEventArgs(this._softwareTotalInfoDict));
                }
                else
                {
                    this._curReadPortIndex++;
                    this.ReadOnePortScreenDviInfo(this._readPortList[this._curReadPortIndex]);
                }
            }
        }

        private void ReadOnePortScreenDviInfo(string portName)
        {
            if (this._serverProxy.EquipmentTable.ContainsKey(portName))
            {
                this._screenAccessor.SelectedPortName = portName;
                this._screenAccessor.ModelId = this._serverProxy.EquipmentTable[portName].ModuleID;
            }
            HWSoftwareSpaceRes res = this._screenAccessor.LoadDviScreenInfoFromHW(new LoadCommonInfoCompeleteCallBack(this.OnLoadScreenDviInfoCompeleted));
            // A screen/DVI load that cannot start still gets an entry holding the mapped error and
            // goes straight on to the redundancy step, so every port ends up in the dictionary.
            if (res != HWSoftwareSpaceRes.OK)
            {
                SoftwareSpaceTotalInfo info = new SoftwareSpaceTotalInfo {
                    PortName = portName,
                    ScreenInfo = { HWInfoState = this.HWResToCommonInfoRes(res) },
                    DviInfo = { HWInfoState = this.HWResToCommonInfoRes(res) }
                };
                this.AddSoftwareToatalInfo(portName, info);
                this.ReadOnePortReduInfo(portName);
            }
        }

        /// <summary>
        /// Each run starts with a fresh dictionary, which the callback receives once, after the
        /// last port's redundancy step.
        /// </summary>
        public void ReadPortSoftwareSpaceInfo(List<string> readPortList, CompletedReadPortsSoftwareSpaceInfoDele callBack)
        {
            if (!this._isBusy)
            {
                this._readPortList = readPortList;
                this._curReadPortIndex = 0;
                this._callBack = callBack;
                this._softwareTotalInfoDict = new Dictionary<string, SoftwareSpaceTotalInfo>();
                // Indexed before the flag is set, so an empty list does not leave the accessor busy.
                string firstPort = this._readPortList[this._curReadPortIndex];
                this._isBusy = true;
                this.ReadOnePortScreenDviInfo(firstPort);
            }
        }

        /// <summary>
        /// The setter changes only this field; the two accessors were given the proxy at
        /// construction and are not updated here.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return this._serverProxy;
            }
            set
            {
                this._serverProxy = value;
            }
        }
    }
}
