/*
 * Reads and writes a device's function-card settings through FunCardInfoSet, mapping replies to
 * SetFunCardConfigResult or GetFunCardConfigResult. Both methods first check the given SN with the
 * AsyncDeviceSearch singleton. When that SN is not connected, they switch to the SN held by
 * AsyncLoginService, so a request can go to a different device than the one named. The result's Sn
 * comes from the reply, which lets a caller see which device answered.
 */
using Novc.Platform.DAL.Player.Access.SyveTra.FunCardInfoConfig;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 提供异步方式用于设置功能卡信息
    /// </summary>
   public class AsyncSetFunCardConfig
    {
        /// <summary>
        /// 设置功能卡信息
        /// </summary>
        /// <param name="sn">操作的Sn</param>
        /// <param name="aconfig">设置的功能卡的信息</param>
        /// <param name="setResultHandle">设置的结果返回</param>
        public static void SetFunCardConfig(string sn, List<FunCardInfo> aconfig, Action<SetFunCardConfigResult> setResultHandle)
        {
            // Falls back to the logged-in SN when sn is not connected. If no login is stored,
            // GetLoginSn returns String.Empty and that value is sent instead.
            if (!AsyncDeviceSearch.Instance.IsConnect(sn))
            {
                sn = AsyncLoginService.Instance.GetLoginSn();
            }
            FunCardInfoSet set = new FunCardInfoSet();
            // The caller's list is set as FunCardList of the request wrapper, and a null list is
            // passed on as null.
            FunCardInfoList funCardList = new FunCardInfoList()
            {
                FunCardList=aconfig
            };
            // Returns at once, and the handler receives the reply later.
            set.SetFunCardInfo( sn, funCardList, (success) =>
            {
                if (setResultHandle != null)
                {
                    SetFunCardConfigResult result = new SetFunCardConfigResult()
                    {
                        Sn = success.Sn,
                        IsSucess = true,
                        ErrorCode = success.ErrorCode,
                        Description = success.Description
                    };
                    setResultHandle(result);
                }
            }, (error) =>
            {
                if (setResultHandle != null)
                {
                    SetFunCardConfigResult result = new SetFunCardConfigResult()
                    {
                        Sn = error.Sn,
                        IsSucess = false,
                        ErrorCode = error.ErrorCode,
                        Description = error.Description
                    };
                    setResultHandle(result);
                }
            });
        }
        /// <summary>
        /// 获取功能卡信息
        /// </summary>
        /// <param name="sn">操作的设备Sn</param>
        /// <param name="setResultHandle">获取结果的返回</param>
        public static void GetFunCardConfig(string sn, Action<GetFunCardConfigResult> setResultHandle)
        {
            // Applies the same fallback to the logged-in SN as SetFunCardConfig.
            if (!AsyncDeviceSearch.Instance.IsConnect(sn))
            {
                sn = AsyncLoginService.Instance.GetLoginSn();
            }
            FunCardInfoSet set = new FunCardInfoSet();
            set.GetFunCardInfo(sn, (success) =>
            {
                if (setResultHandle != null)
                {
                    // Only the success path fills FunCardList. On error it stays null, so check
                    // IsSucess before reading it.
                    GetFunCardConfigResult result = new GetFunCardConfigResult()
                    {
                        Sn = success.Sn,
                        IsSucess = true,
                        ErrorCode = success.ErrorCode,
                        Description = success.Description,
                        FunCardList=success.t
                    };
                    setResultHandle(result);
                }
            }, (error) =>
            {
                if (setResultHandle != null)
                {
                    GetFunCardConfigResult result = new GetFunCardConfigResult()
                    {
                        Sn = error.Sn,
                        IsSucess = false,
                        ErrorCode = error.ErrorCode,
                        Description = error.Description
                    };
                    setResultHandle(result);
                }
            });
        }
    } 


    /// <summary>
    /// 提供设置功能卡信息结果返回
    /// </summary>
    public class SetFunCardConfigResult : ResultBase
    {

    }
    /// <summary>
    /// 提供获取功能卡信息结果返回
    /// </summary>
    public class GetFunCardConfigResult : ResultBase
    {
        /// <summary>
        /// 功能卡信息集合
        /// </summary>
        public FunCardInfoList FunCardList { get; set; }
    }
}
