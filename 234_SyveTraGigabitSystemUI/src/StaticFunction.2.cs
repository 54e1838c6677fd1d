/*
 * Static checks run before the UI works with devices: whether the server proxy has any equipment,
 * whether a port has a sender at a given index, and how many of a display's sender cards are
 * missing. The two proxy checks read EquipmentTable only while holding the
 * serverProxy.EquimentObject lock.
 */
using System;
using System.Linq;

using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    public class StaticFunction
    {
        public static bool DetectSeverIsValid(ILCTServerBaseProxy serverProxy)
        {
            if (serverProxy == null)
                return false;

            lock (serverProxy.EquimentObject)
            {
                if (serverProxy.EquipmentTable.Count <= 0)
                    return false;

                if (serverProxy.EquipmentTable.Count <= 0)
                    return false;
            }

            return true;
        }
        public static bool DetectSenderIsExist(ILCTServerBaseProxy serverProxy , string commPort, byte senderIndex)
        {
            // The validity check takes and releases the lock before this method locks again, so
            // the table can change between the two steps.
            if (!DetectSeverIsValid(serverProxy))
                return false;

            lock (serverProxy.EquimentObject)
            {
                // Fails for an unknown port, a null entry, or a senderIndex not below
                // EquipTypeCount; with EquipTypeCount 2, indices 0 and 1 pass and 2 fails.
                if (!serverProxy.EquipmentTable.ContainsKey(commPort) || (object)serverProxy.EquipmentTable[commPort] == null
                    || serverProxy.EquipmentTable[commPort].EquipTypeCount <= senderIndex)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 检测屏幕信息是否合法有效
        /// </summary>
        /// <param name="physicalDisplayInfo"></param>
        /// <returns></returns>
        public static ScreenIsValidForDisplay DetectScreenInfoIsValid(PhysicalDisplayInfo physicalDisplayInfo,out int invalidCnt)
        {
            // isAllInvalid starts true and is cleared only by a non-null sender card, so a null
            // display, null LedInfoDic, no ports, or only null entries all give AllScreenInvalid.
            bool isAllInvalid = true;
            bool isSomeInvalid = false;
            invalidCnt = 0;
            if (physicalDisplayInfo != null && physicalDisplayInfo.LedInfoDic != null)
            {
                foreach (string portStr in physicalDisplayInfo.LedInfoDic.Keys)
                {
                    if (physicalDisplayInfo.LedInfoDic[portStr] == null)
                    {
                        isSomeInvalid = true;
                        // A whole missing port counts as ScreenCombineInfo.ScreenCount invalid
                        // screens, but only when that count is positive.
                        if (physicalDisplayInfo.ScreenCombineInfo != null && physicalDisplayInfo.ScreenCombineInfo.ScreenCount > 0)
                        { 
                            invalidCnt = invalidCnt + physicalDisplayInfo.ScreenCombineInfo.ScreenCount;
                        }
                    }
                    else
                    {
                        for (int sendcardIndex = 0; sendcardIndex < physicalDisplayInfo.LedInfoDic[portStr].Count; sendcardIndex++)
                        {
                            if (physicalDisplayInfo.LedInfoDic[portStr][sendcardIndex] == null)
                            {
                                invalidCnt = invalidCnt + 1;
                                isSomeInvalid = true;
                            }
                            else
                            {
                                isAllInvalid = false;
                            }
                        }
                    }
                }
            }
            // Example: port A holding [card, null] and port B null with ScreenCount 3 give
            // invalidCnt 4 and SomeScreenInvalid.
            if (isAllInvalid)
                return ScreenIsValidForDisplay.AllScreenInvalid;
            else if (isSomeInvalid)
            {
                return ScreenIsValidForDisplay.SomeScreenInvalid;
            }
            else
                return ScreenIsValidForDisplay.AllScreenOK;
        }
    }
}
