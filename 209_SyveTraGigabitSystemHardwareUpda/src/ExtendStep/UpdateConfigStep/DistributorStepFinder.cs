/*
 * Forwards distributor step requests to the builder registered for the package's StepType. Only
 * type 0, DistributorStep, is registered, so any other type is logged and returns null; a null
 * address or package returns null with no log.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.UpdateConfigStep
{
    class DistributorStepFinder : ConfigStepBase
    {

        /// <summary>
        /// 类型对应的组装升级参数
        /// </summary>
        private Dictionary<int, IConfigStep> _setpMap = null;


        public DistributorStepFinder(ILCTServerBaseProxy proxy) : base(proxy)
        {
            _setpMap = new Dictionary<int, IConfigStep>();
            _setpMap.Add(0, new DistributorStep(proxy));
        }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            if (deviceAddr == null || dataPack == null)
            {
                return null;
            }

            IConfigStep configStep = null;
            // The key here is the package's StepType, not the device type, which StepConfigFinder
            // has already matched.
            bool result = _setpMap.TryGetValue(dataPack.StepType, out configStep);
            if (!result)
            {
                SystemLogCtrl.Error(string.Format("stepcfg >>>> Try get step failed, StepType:{0}", dataPack.StepType));
                return null;
            }

            return configStep.TryGetStepInfo(deviceAddr, dataPack);
        }
    }
}
