/*
 * Reconnects the controller on one port and waits until the expected number of devices is found,
 * using at most ExecuteTimes connection attempts. StartUpdateStep subscribes to the proxy's
 * CompleteConnectEquipment event, reports Step_BeginSoftwareHandshake and calls GoReConnectNext.
 * GoReConnectNext waits and calls ConnectController until it succeeds or the attempts run out.
 * Each connect-complete event runs GoReConnectEquipment, which either unsubscribes and reports
 * Step_Complete on the thread pool or queues another GoReConnectNext.
 */
using System.Threading;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// Adds the device count that must be seen on the port before the handshake succeeds.
    /// </summary>
    public class ServeHandshakeParam : HardwareUpdateParamBase
    {
        /// <summary>
        /// 设备数量
        /// </summary>
        public int DeviceCount { get; set; }
    }

    public class ServeHandshakeStep : UpdateStepBase
    {
        /// <summary>
        /// Remaining connect attempts, read and decremented by the start call, the event handler
        /// and thread-pool callbacks. With ExecuteTimes 3 there are at most three ConnectController
        /// calls, and 0 fails at once.
        /// </summary>
        private int _executionTimes = 0;
        private string _comStr = null;
        private int _waitTime = 0;
        private int _deviceCount = 0;

        /// <summary>
        /// 开始执行步骤
        /// </summary>
        /// <param name="parameter">执行参数</param>
        /// <param name="callBack"></param>
        public override void StartUpdateStep(object parameter, HardwareUpdateCompeletCallBack callBack)
        {
            _compeletCallBackCallBack = callBack;
            if (!(parameter is ServeHandshakeParam))
            {
                SystemLogCtrl.Debug("parameter is error!");
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            ServeHandshakeParam param = parameter as ServeHandshakeParam;
            _proxy = param.ServerProxy;
            _waitTime = param.PackConfig.WaitTime;
            _proxy.CompleteConnectEquipment += CompleteConnectEquipmentEvent;
            _executionTimes = param.PackConfig.ExecuteTimes;
            _comStr = param.DeviceAddr.PortName;
            _deviceCount = param.DeviceCount;
            NotifyCallback(StepResultType.Step_BeginSoftwareHandshake);
            GoReConnectNext(null);
        }

        /// <summary>
        /// 检查设备连接结果
        /// </summary>
        private void GoReConnectEquipment()
        {
            if (_proxy == null)
            {
                SystemLogCtrl.Debug("GoReConnectEquipment >> Fail");
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            // The port must show at least one device and exactly DeviceCount of them. A
            // DeviceCount of 0 never matches, so the step retries until the attempts run out and
            // then fails.
            if (_proxy.EquipmentTable.ContainsKey(_comStr)
                && _proxy.EquipmentTable[_comStr].EquipTypeCount > 0
                && _proxy.EquipmentTable[_comStr].EquipTypeCount == _deviceCount)
            {
                SystemLogCtrl.Debug("GoReConnectNext >> Start NotifyCompleteResult");
                _proxy.CompleteConnectEquipment -= CompleteConnectEquipmentEvent;
                ThreadPool.QueueUserWorkItem(NotifyCompleteResult);
                return;
            }
            // A mismatch queues another attempt on the thread pool, which uses up one more of
            // _executionTimes.
            ThreadPool.QueueUserWorkItem(GoReConnectNext);
        }

        /// <summary>
        /// 重新连接设备
        /// </summary>
        /// <param name="state"></param>
        private void GoReConnectNext(object state)
        {
            bool isConnected = true;
            if (_executionTimes <= 0)
            {
                SystemLogCtrl.Debug("GoReConnectNext >> _executionTimes <= 0");
                _proxy.CompleteConnectEquipment -= CompleteConnectEquipmentEvent;
                NotifyCallback(StepResultType.Step_Fail);
                return;
            }
            CommonStepMethod.SetWaitTime(_waitTime);
            _executionTimes--;
            isConnected = _proxy.ConnectController(_comStr);
            // ConnectController returning true only ends this loop. The step then waits for the
            // CompleteConnectEquipment event to check the device count.
            while (!isConnected)
            {
                if (_executionTimes <= 0)
                {
                    SystemLogCtrl.Debug("GoReConnectNext >> _executionTimes <= 0");
                    _proxy.CompleteConnectEquipment -= CompleteConnectEquipmentEvent;
                    NotifyCallback(StepResultType.Step_Fail);
                    return;
                }
                _executionTimes--;
                CommonStepMethod.SetWaitTime(_waitTime);
                isConnected = _proxy.ConnectController(_comStr);
            }
        }

        /// <summary>
        /// The event arguments are ignored, so every completion re-checks the table for _comStr.
        /// </summary>
        private void CompleteConnectEquipmentEvent(object sender, ConnectEquipmentEventArgs e)
        {
            GoReConnectEquipment();
        }

        private void NotifyCompleteResult(object state)
        {
            NotifyCallback(StepResultType.Step_Complete);
        }
    }
}
