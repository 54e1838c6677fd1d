/*
 * Runs a read-and-parse loop for an IIncreaseHWInteract, in which the object itself hands out read
 * descriptors one at a time until it has none left.
 */
using ServerProxy;
using System;

namespace Monitor.HWAccesser.Common
{
    public static class IIncreaseHWInteractExpansion
    {
        /// <summary>
        /// 通用初始化函数
        /// </summary>
        /// <param name="increaseHWInteract"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public static bool InitIncreaseHW(this IIncreaseHWInteract increaseHWInteract, Func<HWReadDate, SdkReadRequestData> func)
        {
            HWReadDate readData;
            // A failed request or a rejected reply stops the loop and returns false, and parts
            // already parsed keep their values. An object with no reads returns true at once.
            while (increaseHWInteract.GetReadData(out readData))
            {
                var ret = func(readData);
                if (!ServiceProxyExpansion.RequestResultVerify(ret.Result))
                {
                    return false;
                }
                if (!increaseHWInteract.FromArray(ret.ReadData))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
