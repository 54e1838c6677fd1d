/*
 * Wraps the device configuration calls of the DAL access classes so that callers get results in
 * this namespace's own types. Each static method builds a fresh access object per call, converts
 * or passes along the caller's settings, and hands over two callbacks. The success callback maps
 * to IsSucess true and the failure callback to IsSucess false, and both copy Sn, ErrorCode and
 * Description across. A null result handler is allowed and simply drops the outcome. No state is
 * kept between calls, so the methods may be called in any order, and results arrive only through
 * the callbacks, whenever the access layer invokes them.
 */
using System;
using SyveTra.GigabitSystem.Common;
using Novc.Platform.DAL.Player.Access.SyveTra.AcquisitionConfig;
using Novc.Platform.DAL.Player.Access.SyveTra.HWConfig;
using Novc.Platform.DAL.Player.Access.SyveTra.SpotInspection;
using Novc.Platform.DAL.Player.Access.SyveTra.ScreenResolution;
using SyveTra.GigabitSystem.Log;
using Novc.Platform.DAL.Player.Access.SyveTra.SenderMode;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// All members are static and create their DAL objects locally, so concurrent calls for
    /// different devices share nothing in this class.
    /// </summary>
    public class AsyncSetConfig
    {
        /// <summary>
        /// Copies the three acquisition fields into the DAL AcquisitionInfo, so a null aconfig
        /// throws a NullReferenceException before anything is sent.
        /// </summary>
        public static void SetAcquisitionConfig(string sn, AcquisitionConfig aconfig, Action<SetConfigResult> setResultHandle)
        {
            SetAcquisitionConfig setConfig = new SetAcquisitionConfig();

            AcquisitionInfo info = new AcquisitionInfo()
            {
                DataPeriod = aconfig.DataPeriod,
                IsAutoRefresh = aconfig.IsAutoRefresh,
                RetryCount = aconfig.RetryCount
            };

            // The sn argument, not any field of the config, selects the device, and the handler
            // receives the Sn reported by the access result.
            setConfig.SetAcquisitionInfo(sn, info,
                (result) =>
                {
                    if (setResultHandle != null)
                    {
                        setResultHandle(new SetConfigResult()
                        {
                            Sn = result.Sn,
                            IsSucess = true,
                            ErrorCode = result.ErrorCode,
                            Description = result.Description
                        });
                    }
                },
                (result) =>
                {
                    if (setResultHandle != null)
                    {
                        setResultHandle(new SetConfigResult()
                        {
                            Sn = result.Sn,
                            IsSucess = false,
                            ErrorCode = result.ErrorCode,
                            Description = result.Description
                        });
                    }
                }
            );
        }

        /// <summary>
        /// Unlike the other setters, the caller's HWConfig is first copied into the DAL
        /// HWConfigInfo. The sn argument addresses the device, while the copied SN field travels
        /// inside the payload, and the two are never compared.
        /// </summary>
        public static void SetHWConfig(string sn, HWConfig aconfig, Action<SetConfigResult> setResultHandle)
        {
            SetHWConfig setConfig = new SetHWConfig();

            HWConfigInfo info = HWConfigToHWConfigInfo(aconfig);

            setConfig.SetHWConfigInfo(sn, info,
                (result) =>
                {
                    if (setResultHandle != null)
                    {
                        setResultHandle(new SetConfigResult()
                        {
                            Sn = result.Sn,
                            IsSucess = true,
                            ErrorCode = result.ErrorCode,
                            Description = result.Description
                        });
                    }
                },
                (result) =>
                {
                    if (setResultHandle != null)
                    {
                        setResultHandle(new SetConfigResult()
                        {
                            Sn = result.Sn,
                            IsSucess = false,
                            ErrorCode = result.ErrorCode,
                            Description = result.Description
                        });
                    }
                }
            );
        }

        /// <summary>
        /// Copies a caller HWConfig into the DAL shape entry by entry. A null or empty ConfigTable
        /// becomes null rather than an empty array, and the same holds for each entry's AdvParam.
        /// For example, a table of two entries, where the first has an empty AdvParam and the
        /// second has three, yields two DAL entries: the first with AdvParam null and the second
        /// with a new array of three. A null entry in either array throws a NullReferenceException.
        /// </summary>
        private static HWConfigInfo HWConfigToHWConfigInfo(HWConfig aconfig)
        {
            ParameterMonitoringConfig[] configTable = null;

            if (aconfig.ConfigTable != null && aconfig.ConfigTable.Length > 0)
            {
                configTable = new ParameterMonitoringConfig[aconfig.ConfigTable.Length];

                for (int i = 0; i < aconfig.ConfigTable.Length; i++)
                {
                    ParameterExtendedConfig[] advParams = null;
                    if (aconfig.ConfigTable[i].AdvParam != null && aconfig.ConfigTable[i].AdvParam.Length > 0)
                    {
                        advParams = new ParameterExtendedConfig[aconfig.ConfigTable[i].AdvParam.Length];
                        for (int j = 0; j < aconfig.ConfigTable[i].AdvParam.Length; j++)
                        {
                            advParams[j] = new ParameterExtendedConfig()
                            {
                                ParamContent = aconfig.ConfigTable[i].AdvParam[j].ParamContent,
                                ReceiveCardId = aconfig.ConfigTable[i].AdvParam[j].ReceiveCardId
                            };
                        }
                    }

                    // GeneralParam and ExtendParam are copied as plain numbers with no range
                    // check; only AdvParam needs a nested copy because it is an array of a
                    // different element type.
                    configTable[i] = new ParameterMonitoringConfig()
                    {
                        AdvParam = advParams,
                        ConfigType = aconfig.ConfigTable[i].ConfigType,
                        GeneralParam = aconfig.ConfigTable[i].GeneralParam,
                        MonitoringEnable = aconfig.ConfigTable[i].MonitoringEnable,
                        ParamType = aconfig.ConfigTable[i].ParamType,
                        ExtendParam = aconfig.ConfigTable[i].ExtendParam
                    };
                }
            }

            HWConfigInfo info = new HWConfigInfo()
            {
                SN = aconfig.SN,
                ConfigTable = configTable,
                MonitoringType = aconfig.MonitoringType
            };

            return info;
        }

        /// <summary>
        /// Hands the caller's SpotInspectionInfo reference straight to the DAL with no conversion,
        /// so the access layer works on the same object the caller holds.
        /// </summary>
        public static void SetSpotInspectionConfig(string sn, SpotInspectionInfo aconfig, Action<SetConfigResult> setResultHandle)
        {
            SetSpotInspectionConfig setConfig = new SetSpotInspectionConfig();

            setConfig.SetSpotInspectionInfo(sn, aconfig,
                (result) =>
                {
                    if (setResultHandle != null)
                    {
                        setResultHandle(new SetConfigResult()
                        {
                            Sn = result.Sn,
                            IsSucess = true,
                            ErrorCode = result.ErrorCode,
                            Description = result.Description
                        });
                    }
                },
                (result) =>
                {
                    if (setResultHandle != null)
                    {
                        setResultHandle(new SetConfigResult()
                        {
                            Sn = result.Sn,
                            IsSucess = false,
                            ErrorCode = result.ErrorCode,
                            Description = result.Description
                        });
                    }
                }
            );
        }

        /// <summary>
        /// Here IsSucess only reports that the call came back with a success callback, while Status
        /// carries the device's verdict, so callers must check Status as well.
        /// </summary>
        public static void SetScreenResolution(string sn, Resolution aconfig, Action<SetScreenConfigResult> setResultHandle)
        {
            SetResolution setConfig = new SetResolution();

            SystemLogCtrl.Info("SetScreenResolution");

            setConfig.SetResolutionInfo(sn, aconfig,
                (result) =>
                {
                    if (setResultHandle != null)
                    {
                        // A success with no payload still reports IsSucess true, but with Status
                        // -5 and ErrorCode and Description left at their defaults, so only Status
                        // tells it apart from a real change.
                        if (result.t == null)
                        {
                            SystemLogCtrl.Error("Failed.SetScreenResolution:result.t is null.");
                            setResultHandle(new SetScreenConfigResult()
                            {
                                Sn = result.Sn,
                                IsSucess = true,
                                Status = -5
                            });
                        }
                        else
                        {
                            // Logged only when a handler was supplied, since this branch sits
                            // inside the null check.
                            SystemLogCtrl.Info(string.Format("SucessCode:{0}Message{1}SideWidth{2}SideHeight{3}", result.ErrorCode.ToString(), result.t?.Message, result.t?.Side?.Width.ToString(), result.t?.Side?.Height.ToString()));
                            // The payload's message goes into Description instead of the access
                            // result's Description, and the Message property of
                            // SetScreenConfigResult is left unset.
                            setResultHandle(new SetScreenConfigResult()
                            {
                                Sn = result.Sn,
                                IsSucess = true,
                                Status = result.t.Status,
                                Side = result.t?.Side,
                                ErrorCode = result.ErrorCode,
                                Description = result.t?.Message
                            });
                        }
                    }
                },
                (result) =>
                {
                    // The failure branch logs before the handler check, so errors are logged even
                    // when no handler was given.
                    SystemLogCtrl.Error(string.Format("ErrorCode:{0}Message{1}", result.ErrorCode.ToString(), result.Description));
                    if (setResultHandle != null)
                    {
                        setResultHandle(new SetScreenConfigResult()
                        {
                            Sn = result.Sn,
                            IsSucess = false,
                            ErrorCode = result.ErrorCode,
                            Description = result.Description
                        });
                    }
                }
            );
        }

        /// <summary>
        /// Only the common result fields are mapped back; any payload on the access result is not
        /// read.
        /// </summary>
        public static void SetSenderMode(string sn, SenderModeInfo mode, Action<ResultBase> setResultHandle)
        {
            SenderMode senderMode = new SenderMode();

            senderMode.SetSenderMode(sn, mode,
                (result) =>
                {
                    if (setResultHandle != null)
                    {
                        setResultHandle(new ResultBase()
                        {
                            Sn = result.Sn,
                            IsSucess = true,
                            ErrorCode = result.ErrorCode,
                            Description = result.Description
                        });
                    }
                },
                (result) =>
                {
                    if (setResultHandle != null)
                    {
                        setResultHandle(new ResultBase()
                        {
                            Sn = result.Sn,
                            IsSucess = false,
                            ErrorCode = result.ErrorCode,
                            Description = result.Description
                        });
                    }
                }
            );
        }

        /// <summary>
        /// Reads the device's sender-only flag. On failure IsOnlySender is reported as false, so
        /// callers must check IsSucess before trusting that false.
        /// </summary>
        public static void GetSenderMode(string sn, Action<GetSenderModeResult> getResultHandle)
        {
            SenderMode senderMode = new SenderMode();

            senderMode.GetSenderMode(sn,
                (result) =>
                {
                    if (getResultHandle != null)
                    {
                        // The success mapping reads result.t.SenderOnly, or false when no payload arrived.
                        getResultHandle(new GetSenderModeResult()
                        {
                            IsOnlySender = result.t?.SenderOnly ?? false,
                            Sn = result.Sn,
                            IsSucess = true,
                            ErrorCode = result.ErrorCode,
                            Description = result.Description
                        });
                    }
                },
                (result) =>
                {
                    if (getResultHandle != null)
                    {
                        getResultHandle(new GetSenderModeResult()
                        {
                            IsOnlySender = false,
                            Sn = result.Sn,
                            IsSucess = false,
                            ErrorCode = result.ErrorCode,
                            Description = result.Description
                        });
                    }
                }
            );
        }
    }

    #region setResult define
    /// <summary>
    /// Adds no members; it gives the configuration setters their own result type, while the
    /// sender-mode calls use ResultBase and GetSenderModeResult.
    /// </summary>
    public class SetConfigResult : ResultBase
    {
    }

    /// <summary>
    /// Result of SetScreenResolution; Side is filled only on a success that carries a payload.
    /// </summary>
    public class SetScreenConfigResult : ResultBase
    {
        /// <summary>
        /// 判断更改是否成功，其值请参考ResolutionStatus，0代表成功，否则失败。
        /// </summary>
        public int Status
        {
            get;
            set;
        }

        /// <summary>
        /// Screen size echoed back after a resolution change; null on failure and when the success
        /// payload is missing.
        /// </summary>
        public Side Side
        {
            get;
            set;
        }

        /// <summary>
        /// Not filled by AsyncSetConfig; the device message is placed in Description instead.
        /// </summary>
        public string Message
        {
            get;
            set;
        }

        // Status values (ResolutionStatus) the multi-screen page of 276 tells apart: over the total
        // load, over the clock, over the input resolution, outside the limit width/height.
        // PLACEHOLDER codes: nobody in the tree gives them (numbered apart, 0x5300 up).
        public const int ExceedLoading = 0x5300;
        public const int SuperClock = 0x5301;
        public const int SuperInputResolution = 0x5302;
        public const int ExceedingLimit = 0x5303;
    }

    /// <summary>
    /// Result of GetSenderMode; IsOnlySender is meaningful only when IsSucess is true.
    /// </summary>
    public class GetSenderModeResult : ResultBase
    {
        public bool IsOnlySender
        {
            get;
            set;
        }

    }
    #endregion
}
