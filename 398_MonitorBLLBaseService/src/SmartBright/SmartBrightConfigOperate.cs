/*
 * Reads and writes the smart brightness configuration on sender hardware through one
 * SmartBrightAccesser. Reading asks only the first sender and converts the result with
 * SmartBrightConfigHelper for the given screen. Saving converts the config once and writes it to
 * each sender in turn.
 */
using System.Collections.Generic;
using Monitor.BLL.Common;
using Monitor.HWAccesser;
using Monitor.HWAccesser.Common.SmartBright;

namespace Monitor.BLL.BaseService.SmartBright
{
    public class SmartBrightConfigOperate : ISmartBrightConfigOperate
    {
        SmartBrightAccesser _smartBrightAccesser = new SmartBrightAccesser();
        #region Public Function
        public SmartBrightConfig ReadConfigFromHW(ScreenAddress screenAddress, SenderAddressCollection systemSenderInfo)
        {
            // Missing senders or a missing screen address give null without touching hardware.
            if (systemSenderInfo == null || systemSenderInfo.SenderAddresses == null || systemSenderInfo.SenderAddresses.Count == 0
                || screenAddress == null)
            { return null; }
            // Only the first sender in the collection is read.
            Monitor.HWAccesser.Common.SenderAddress senderAddress = systemSenderInfo.SenderAddresses[0];
            SmartBrightConfigHW smartBrightConfigHW = _smartBrightAccesser.ReadSmartConfig(senderAddress);

            if (smartBrightConfigHW != null)
            {
                if (smartBrightConfigHW.DisplaySmartBrightEasyConfigBase != null
                    && smartBrightConfigHW.DisplaySmartBrightEasyConfigBase.AutoBrightSetting != null
                    && smartBrightConfigHW.DisplaySmartBrightEasyConfigBase.AutoBrightSetting.UseLightSensorList != null
                    && smartBrightConfigHW.DisplaySmartBrightEasyConfigBase.AutoBrightSetting.UseLightSensorList.Count != 0)
                {
                    List<PeripheralsLocation> peripheralsLocation = smartBrightConfigHW.DisplaySmartBrightEasyConfigBase.AutoBrightSetting.UseLightSensorList;
                    // Before conversion, each light sensor location is stamped with the screen's
                    // FirstSenderSN and the read sender's Com port.
                    for (int i = 0; i < peripheralsLocation.Count; i++)
                    {
                        peripheralsLocation[i].FirstSenderSN = screenAddress.FirstSenderSN;
                        peripheralsLocation[i].CommPort = senderAddress.Com;
                    }
                }

                return SmartBrightConfigHelper.GetSmartBrightConfig(smartBrightConfigHW.DisplaySmartBrightEasyConfigBase, screenAddress);
            }
            // Null when the accesser returns no configuration.
            return null;
        }

        public bool SaveConfigToHW(SenderAddressCollection systemSenderInfo, SmartBrightConfig config)
        {
            if (systemSenderInfo == null || systemSenderInfo.SenderAddresses == null || systemSenderInfo.SenderAddresses.Count == 0
                || config == null)
            { return false; }

            DisplaySmartBrightEasyConfigBase item = SmartBrightConfigHelper.GetSmartBrightConfigHW(config);
            SmartBrightConfigHW smartBrightConfigHW = new SmartBrightConfigHW(item);


            // Stops at the first failed write and returns false; senders written before it keep
            // the new config, since this method writes nothing back to them.
            for (int j = 0; j < systemSenderInfo.SenderAddresses.Count; j++)
            {
                if (!_smartBrightAccesser.SetSmartConfig(systemSenderInfo.SenderAddresses[j], smartBrightConfigHW))
                { return false; }
            }
            // True only when every sender accepted the write.
            return true;
        }
        #endregion
    }
}
