/*
 * Chooses the sender-card step builder by the package's StepType: 0 goes to CommonSenderSetp and 1
 * to Sender4KStep, which queries the device's 4K type before building. Other types are logged and
 * return null; a null address or package returns null without a log.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.UpdateConfigStep
{
    class SenderConfigStepFinder : ConfigStepBase
    {
        /// <summary>
        /// 类型对应的组装升级参数
        /// </summary>
        private Dictionary<int, IConfigStep> _senderConfigSetpMap = null;


        public SenderConfigStepFinder(ILCTServerBaseProxy proxy) : base(proxy)
        {
            _senderConfigSetpMap = new Dictionary<int, IConfigStep>();
            _senderConfigSetpMap.Add(0, new CommonSenderSetp(proxy));
            // Both builders are created once here and reused for every request, sharing the proxy.
            _senderConfigSetpMap.Add(1, new Sender4KStep(proxy));
        }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            if (deviceAddr == null || dataPack == null)
            {
                return null;
            }

            IConfigStep configStep = null;
            bool result = _senderConfigSetpMap.TryGetValue(dataPack.StepType, out configStep);
            if (!result)
            {
                SystemLogCtrl.Error(string.Format("stepcfg >>>> Try get step failed, StepType:{0}", dataPack.StepType));
                return null;
            }

            return configStep.TryGetStepInfo(deviceAddr, dataPack);
        }
    }
}
