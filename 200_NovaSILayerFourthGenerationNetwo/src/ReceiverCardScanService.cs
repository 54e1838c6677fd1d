/*
 * Finds receiver cards behind each 5GbE network adapter on a background thread and publishes what
 * it finds. StartScan first calls StopScan, which clears the communication service and aborts a
 * running scan; DoScan then runs DoOnceScan. DoOnceScan lists the adapters whose speed reads 5000
 * Mbps or unknown and whose description matches, drops any that are not up, and probes each one in
 * its own task through the discovery service's DetectScanBoard. Each detected adapter is
 * registered with the communication and equipment services, and a single ReceiverCardChanged event
 * follows. The pcap device list is shared with the capture code, which reads it through
 * DeviceList.
 */
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities;
using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode._5G;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.Receiver;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using BRARARIO.ControllerMode.Device;
using SharpPcap;
using SharpPcap.LibPcap;
using Nova.SampleFrameWork.Utilities.Converter;
using BRARARIO.ControllerMode.Event;
using BRARARIO.ControllerMode.Enum;
using System.Threading;
using System.Collections.Concurrent;
using System.Linq;
using BRARARIO.ControllerMode.NetWork;

namespace Nova.SILayer.FourthGenerationNetworkLayer
{
    public class ReceiverCardScanService : AbstractService<ReceiverCardScanService>
    {
        static string Tag = "ReceiverCardScanService";


        Thread _receiverCardScanThread = null;

        public void StartScan()
        {
            // Stopping first means an earlier scan thread is aborted before its replacement
            // starts, so two scans do not fill the shared services at once.
            StopScan();
            _receiverCardScanThread = new Thread(new ParameterizedThreadStart(DoScan));
            // Background, so an unfinished scan does not keep the process alive at exit.
            _receiverCardScanThread.IsBackground = true;
            _receiverCardScanThread.Start();
        }

        public void StopScan()
        {
            // Runs even when no thread is alive, so StopScan also resets the registered adapter
            // objects.
            NormalSingleton<ReceiverCardCommunicationService>.Instance.Clear();
            if (_receiverCardScanThread != null && _receiverCardScanThread.IsAlive)
            {
                _receiverCardScanThread.Abort();
                // Reset only when the thread was alive; a finished thread stays referenced until
                // the next StartScan replaces it.
                _receiverCardScanThread = null;
            }
        }
        void DoScan(object obj)
        {
            // Blocks until every adapter task has finished, so the lists registered below are
            // complete.
            List<AdapterCommunicationObject> receiverCardCommunicationPackageList = DoOnceScan();
            // Earlier direct-connection cards are cleared first, so each scan's results replace
            // the previous ones rather than adding to them.
            Singleton.NormalSingleton<EquipmentManagerService>.Instance.CLearDirectConnectionReceiverCard();
            foreach (AdapterCommunicationObject adapterCommunication in receiverCardCommunicationPackageList)
            {
                NormalSingleton<ReceiverCardCommunicationService>.Instance.AddAdapterCommunicationObject(adapterCommunication);
                Singleton.NormalSingleton<EquipmentManagerService>.Instance.AdapterList.Enqueue(adapterCommunication.FiveGbEAdapterInfo);
                foreach (ReceiverCardBaseProperties item in adapterCommunication.ReceiverCardList)
                {
                    Singleton.NormalSingleton<EquipmentManagerService>.Instance.AddReceiverCardBaseProperties(item);
                }
            }
            CustomEvent receiverCardChangedEvent = new CustomEvent();
            receiverCardChangedEvent.EventType = CustomEventEnum.ReceiverCardChanged;
            // Raised once per scan whatever the count, including an empty result, so listeners can
            // also react to cards disappearing.
            Singleton.NormalSingleton<CustomEventCenter>.Instance.TriggerEvent(receiverCardChangedEvent);
        }

        LibPcapLiveDeviceList _deviceList = null;
        /// <summary>
        /// Created and refreshed on the first read; GetAllFiveGbEAdapterInfo assigns a new list
        /// straight to the field and does not go through this getter.
        /// </summary>
        public LibPcapLiveDeviceList DeviceList
        {
            get
            {
                if(_deviceList == null)
                {
                    _deviceList = LibPcapLiveDeviceList.New();
                    _deviceList.Refresh();
                }
                return _deviceList;
            }
            set
            {
                _deviceList = value;
            }
        }


        List<AdapterCommunicationObject> DoOnceScan()
        {
            // A concurrent queue because the adapter tasks enqueue from pool threads; result order
            // follows finishing order, not adapter order.
            ConcurrentQueue<AdapterCommunicationObject> adapterCommunicationObjectList = new ConcurrentQueue<AdapterCommunicationObject>();

            List<FiveGbEAdapterInfo> adapterInfoList = NormalSingleton<ReceiverCardScanService>.Instance.GetAllFiveGbEAdapterInfo();
            DefaultLogger.Instance.Log(Tag, "adapterInfoList=" + adapterInfoList.ToString());
            // Drops adapters that vanished or went down between enumeration and probing.
            adapterInfoList = FilterUnAvailableAdapters(adapterInfoList);
            
            
            List<Task> tasks = new List<Task>(); 
            foreach (FiveGbEAdapterInfo adapterInfo in adapterInfoList)
            {
                // Each task gets its own adapter reference to probe.
                FiveGbEAdapterInfo adapter = adapterInfo;
                Task task = Task.Run(() =>
                {

                    // An exception while probing one adapter is logged and loses only that
                    // adapter's result; the other tasks go on.
                    try
                    {
                        AdapterCommunicationObject adapterDetected = null;
                        if (NormalSingleton<ReceiverCardDeviceDiscoveryService>.Instance.DetectScanBoard(adapter,out adapterDetected))
                        {
                            adapterCommunicationObjectList.Enqueue(adapterDetected);
                        }
                    }catch (Exception ex)
                    {
                        DefaultLogger.Instance.Log(Tag, "DoOnceScan Exception=" + ex.ToString());
                    }
                });
                tasks.Add(task);

            }
            // Waiting in turn on each unfinished task ends only when all of them are done.
            foreach (var task in tasks)
            {
                if (!task.IsCompleted)
                {
                    task.Wait();
                }
            }
            List<AdapterCommunicationObject> receiverCardCommunicationPackageList =  adapterCommunicationObjectList.ToList();
            return receiverCardCommunicationPackageList;
        }


        /// <summary>
        /// Case-sensitive substring test: a description passes if it contains any one of the three
        /// strings, so a lower-case spelling fails.
        /// </summary>
        static bool CheckFiveGbEAdapterDescription(string description)
        {
            if (description == null)
            {
                return false;
            }
            else if (!description.Contains("Aquantia") && !description.Contains("QNAP") && !description.Contains("5GbE"))
            {
                DefaultLogger.Instance.Log(Tag, "CheckFiveGbEAdapterDescription failed description=" + description);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 该函数用来排除扫描过程中，设备发生拔插导致出错的情况
        /// </summary>
        List<FiveGbEAdapterInfo> FilterUnAvailableAdapters(List<FiveGbEAdapterInfo> adapterInfoList)
        {
            List<FiveGbEAdapterInfo> retList = new List<FiveGbEAdapterInfo>();
            foreach (var item in adapterInfoList)
            {
                NetworkInterface networkInterface = NetWorkOperUtils.GetNetWorkInterface(item.AdapterName);
                if (networkInterface == null)
                {
                    continue;
                }
                else if (networkInterface.OperationalStatus != OperationalStatus.Up)
                {
                    continue;
                }
                retList.Add(item);
            }

            return retList;
        }
        bool IfExistUnAvailableAdapters(List<FiveGbEAdapterInfo> adapterInfoList)
        {
            foreach (var item in adapterInfoList)
            {
                // An interface that cannot be found is skipped here, unlike one found but not up,
                // which returns true straight away.
                NetworkInterface networkInterface = NetWorkOperUtils.GetNetWorkInterface(item.AdapterName);
                if (networkInterface == null)
                {
                    continue;
                }
                else if (networkInterface.OperationalStatus != OperationalStatus.Up)
                {
                    return true;
                }
            }

            return false;
        }
        List<FiveGbEAdapterInfo> GetAllFiveGbEAdapterInfo()
        {
            List<FiveGbEAdapterInfo> adapterInfoList = new List<FiveGbEAdapterInfo>();
            try
            {
                // A fresh pcap list on each enumeration, so later captures search the adapters
                // present now.
                _deviceList = LibPcapLiveDeviceList.New();
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

                foreach (NetworkInterface adapter in interfaces)
                {
                    // Speed is in bits per second and -1 means unknown, which passes. Example:
                    // 5,000,000,000 / 1000 / 1000 = 5000 is kept, while 1,000,000,000 gives 1000
                    // and is skipped; with integer division 5,000,999,999 also gives 5000.
                    if (adapter.Speed != -1 && adapter.Speed / 1000 / 1000 != 5000)
                    {
                        continue;
                    }
                    if (!CheckFiveGbEAdapterDescription(adapter.Description))
                    {
                        continue;
                    }
                    String AdapterName = adapter.Name;
                    String AdapterDescription = adapter.Description;
                    // Status as seen at enumeration; FilterUnAvailableAdapters checks it again
                    // just before probing.
                    Boolean IsUp = adapter.OperationalStatus == OperationalStatus.Up;
                    FiveGbEAdapterInfo fiveGbeAadptetInfo = new FiveGbEAdapterInfo(AdapterName, AdapterDescription, IsUp);
                    adapterInfoList.Add(fiveGbeAadptetInfo);
                }
            }
            catch (Exception ex)
            {
                // After an exception the adapters collected so far are still returned.
                DefaultLogger.Instance.Log(Tag, "GetAllFiveGbEAdapterInfo Exception=" + ex.ToString());
            }
            return adapterInfoList;
        }
    }

}
