/*
 * Static checks that other code uses on the server connection and on display data.
 * DetectSeverIsValid and DetectSenderIsExist read the proxy's EquipmentTable while holding its
 * EquimentObject lock, and DetectSenderIsExist runs the connection check before its own lookup.
 * DetectScreenInfoIsValid sorts a PhysicalDisplayInfo by how many of its LED entries are null and
 * also returns the number of invalid slots.
 */
using System.Windows.Forms;

using SyveTra.Message.Client;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.UI
{
    public class StaticFunction
    {
        /// <summary>
        /// 检测後台管理连接状志
        /// </summary>
        /// <returns>连接是否有效</returns>
        static public bool DetectSeverIsValid(ILCTServerBaseProxy serverProxy)
        {
            // A null proxy or an empty equipment table both count as no connection.
            if (null == serverProxy)
            {
                return false;
            }

            // The table is read under EquimentObject, the same lock DetectSenderIsExist takes for
            // its lookup.
            lock (serverProxy.EquimentObject)
            {
                if (!(serverProxy.EquipmentTable.Count > 0))
                {
                    return false;
                }

                if (!(serverProxy.EquipmentTable.Count > 0))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 检测發送卡是否存在
        /// </summary>
        /// <param name="commPort">发送卡对应的端口号</param>
        /// <param name="senderIndex">发送卡索引</param>
        /// <returns></returns>
        static public bool DetectSenderIsExist(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex)
        {
            if (!StaticFunction.DetectSeverIsValid(serverProxy))
            {
                return false;
            }

            lock (serverProxy.EquimentObject)
            {
                // Fails when the port is absent, its entry is null, or senderIndex is not below
                // EquipTypeCount; with EquipTypeCount 2, indices 0 and 1 pass and 2 fails.
                if (!(serverProxy.EquipmentTable.ContainsKey(commPort) && null != serverProxy.EquipmentTable[commPort]) || !(serverProxy.EquipmentTable[commPort].EquipTypeCount > senderIndex))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 检测屏体数据是否有效
        /// </summary>
        /// <param name="displayInfo"></param>
        /// <returns></returns>
        static public ScreenIsValidForDisplay DetectScreenInfoIsValid(PhysicalDisplayInfo physicalDisplayInfo, out int invalidCnt)
        {
            // screenAllIsNull starts true, so a null display, a null dictionary, or one with no
            // non-null LED gives AllScreenInvalid.
            bool screenAllIsNull = true;        //屏体全为空
            bool screenSomeIsNull = false;      //屏体部份为空
            invalidCnt = 0;
            if (null != physicalDisplayInfo && null != physicalDisplayInfo.LedInfoDic)
            {
                foreach (string key in physicalDisplayInfo.LedInfoDic.Keys)
                {

                    // A null LED list adds the display's whole ScreenCount to invalidCnt, while a
                    // null entry inside a list adds one; with ScreenCount 4, one null list plus a
                    // three-entry list holding one null gives 5.
                    if (null == physicalDisplayInfo.LedInfoDic[key])
                    {
                        screenSomeIsNull = true;
                        if (null != physicalDisplayInfo.ScreenCombineInfo && physicalDisplayInfo.ScreenCombineInfo.ScreenCount > 0)
                        {
                            invalidCnt = invalidCnt + physicalDisplayInfo.ScreenCombineInfo.ScreenCount;
                        }
                    }
                    else
                    {
                        for (int ledIndex = 0; ledIndex < physicalDisplayInfo.LedInfoDic[key].Count; ledIndex++)
                        {
                            if (null == physicalDisplayInfo.LedInfoDic[key][ledIndex])
                            {
                                invalidCnt = invalidCnt + 1;
                                screenSomeIsNull = true;
                            }
                            else
                            {
                                screenAllIsNull = false;
                            }
                        }
                    }
                }
            }

            // All-null outranks partial: when no LED is non-null the result is AllScreenInvalid
            // even though screenSomeIsNull is also set.
            if (screenAllIsNull)
            {
                return ScreenIsValidForDisplay.AllScreenInvalid;
            }
            else if (screenSomeIsNull)
            {
                return ScreenIsValidForDisplay.SomeScreenInvalid;
            }
            else
            {
                return ScreenIsValidForDisplay.AllScreenOK;
            }
        }
    }
}
