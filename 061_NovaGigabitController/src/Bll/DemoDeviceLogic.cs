/*
 * Builds a fixed list of demo sender-card entries, writes one key/value pair into the running
 * executable's appSettings, and sets one module ID on every entry of a server proxy's equipment
 * table. Each demo entry pairs a card type with the name CustomTransform.GetDeviceTypeLanguage
 * returns for that type. The three methods share no instance state, so they can be called in any
 * order.
 */
using Nova.GigabitController.Mode;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.Configuration;

namespace Nova.GigabitController.Bll
{
    /// <summary>
    /// 处理演示设备逻辑
    /// </summary>
    public class DemoDeviceLogic
    {
        
        /// <summary>
        /// 获取所有演示设备
        /// </summary>
        /// <returns></returns>
        public List<DemoDevice> GetAllDemoSendCard()
        {
            // A new list of eleven entries is built on every call, always in this order, so
            // callers may change it without affecting later calls.
            List<DemoDevice> list = new List<DemoDevice>();
            list.Add(new DemoDevice { CardType = NSCardType.LCT_CTRL_DXSX, CardName = CustomTransform.GetDeviceTypeLanguage(NSCardType.LCT_CTRL_DXSX) });
            list.Add(new DemoDevice { CardType = NSCardType.LCT_ISTAR12, CardName = CustomTransform.GetDeviceTypeLanguage(NSCardType.LCT_ISTAR12) });
            list.Add(new DemoDevice { CardType = NSCardType.LCT_RACHOLPO, CardName = CustomTransform.GetDeviceTypeLanguage(NSCardType.LCT_RACHOLPO) });
            list.Add(new DemoDevice { CardType = NSCardType.LCT_SIF, CardName = CustomTransform.GetDeviceTypeLanguage(NSCardType.LCT_SIF) });
            list.Add(new DemoDevice { CardType = NSCardType.LCT_HUIYUAN, CardName = CustomTransform.GetDeviceTypeLanguage(NSCardType.LCT_HUIYUAN) });
            list.Add(new DemoDevice { CardType = NSCardType.LCT_RCVI7, CardName = CustomTransform.GetDeviceTypeLanguage(NSCardType.LCT_RCVI7) });
            list.Add(new DemoDevice { CardType = NSCardType.LCT_BARS4, CardName = CustomTransform.GetDeviceTypeLanguage(NSCardType.LCT_BARS4) });
            list.Add(new DemoDevice { CardType = NSCardType.LCT_BARS14, CardName = CustomTransform.GetDeviceTypeLanguage(NSCardType.LCT_BARS14) });
            list.Add(new DemoDevice { CardType = NSCardType.LCT_PROMPORE, CardName = CustomTransform.GetDeviceTypeLanguage(NSCardType.LCT_PROMPORE) });
            list.Add(new DemoDevice { CardType = NSCardType.LCT_CTRL_6226, CardName = CustomTransform.GetDeviceTypeLanguage(NSCardType.LCT_CTRL_6226) });
            list.Add(new DemoDevice { CardType = NSCardType.LCT_CTRL_6204, CardName = CustomTransform.GetDeviceTypeLanguage(NSCardType.LCT_CTRL_6204) });

            return list;
        }

        /// <summary>
        /// Called with no arguments, it stores SenderCardModuleID = 4353. It opens the
        /// configuration file of the running executable (ConfigurationUserLevel.None), not a
        /// per-user file.
        /// </summary>
        public void UpdateConfig(string key = @"SenderCardModuleID", string value = "4353")
        {
            var appConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // An existing key has its value replaced; only a missing key is added.
            if (appConfig.AppSettings.Settings[key] != null)
            {
                appConfig.AppSettings.Settings[key].Value = value;
            }
            else
            {
                appConfig.AppSettings.Settings.Add(key, value);
            }
            // Saving with ConfigurationSaveMode.Modified writes only the sections that changed.
            appConfig.Save(ConfigurationSaveMode.Modified);
            // ConfigurationManager caches appSettings, so without this refresh later reads in this
            // process would still return the old value.
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// 更改对端设备的型号 
        /// </summary>
        /// <param name="ServerProxy"></param>
        /// <param name="moduleID"></param>
        public void ChangeDevice(ILCTServerBaseProxy ServerProxy, ushort moduleID)
        {
            // A missing proxy, table or key collection makes the call do nothing, with no error
            // reported.
            if (ServerProxy == null || ServerProxy.EquipmentTable == null || ServerProxy.EquipmentTable.Keys == null)
            {
                return;
            }
            // The keys are copied into an array first, and the loop then indexes the table through
            // that array rather than enumerating the key collection directly.
            string[] strArray = new string[ServerProxy.EquipmentTable.Keys.Count];
            ServerProxy.EquipmentTable.Keys.CopyTo(strArray, 0);
            for (int i = 0; i < strArray.Length; i++)
            {
                // Every device in the table gets the same module ID; nothing is filtered by port
                // or type.
                ServerProxy.EquipmentTable[strArray[i]].ModuleID = moduleID;
            }
        }
    }
}
