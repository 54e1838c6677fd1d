/*
 * Entry point of the step lookup: it picks a finder by device type, and that finder picks a
 * builder by the package's StepType. Sender, receiving card, distributor and 3D card types are
 * registered, each with its own finder built on the same proxy. A null address or package, or an
 * unregistered device type, gives null.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.UpdateConfigStep
{
    class StepConfigFinder
    {

        /// <summary>
        /// 类型对应的组装升级参数对象
        /// </summary>
        private Dictionary<DeviceTypes, IConfigStep> _finderMap = null;


        public StepConfigFinder(ILCTServerBaseProxy proxy)
        {
            _finderMap = new Dictionary<DeviceTypes, IConfigStep>();
            _finderMap.Add(DeviceTypes.SenderType, new SenderConfigStepFinder(proxy));
            _finderMap.Add(DeviceTypes.RVCardType, new RvCardStepFinder(proxy));
            _finderMap.Add(DeviceTypes.DistributorType, new DistributorStepFinder(proxy));
            _finderMap.Add(DeviceTypes.RVCard3DType, new Card3DStepFinder(proxy));
        }

        public UpdataStepInfo TryGetStepInfo(DeviceTypes deviceTypes, ScannerInfo deviceAddr, DataPackage dataPack)
        {
            if (deviceAddr == null || dataPack == null)
            {
                return null;
            }

            IConfigStep configStep = null;
            // Keyed by the deviceTypes argument, not by anything in dataPack.
            bool result = _finderMap.TryGetValue(deviceTypes, out configStep);
            if (!result)
            {
                SystemLogCtrl.Error(string.Format("stepcfg >>>> Try get step failed, StepType:{0}", dataPack.StepType));
                return null;
            }

            return configStep.TryGetStepInfo(deviceAddr, dataPack);
        }
    }
}
