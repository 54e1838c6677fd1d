/*
 * Shared text constants and helpers for the control log and monitor screens. The helpers build
 * human-readable address strings for function cards and power switches, and turn one control
 * result into a sentence and a success state. They also name a day's log file and check whether
 * email notification can be used.
 */
using Nova.FuncCard.Files;
using Nova.Net.Mail;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Every field here is public static and not readonly, so any code can reassign the texts at
    /// run time.
    /// </summary>
    public class StaticValueInfo
    {
        /// <summary>
        /// This suffix is appended by GetCtrlLogFileName after the date part.
        /// </summary>
        public static string CtrlLogFileSuffix = ".ctrllog";

        public static string SupperDisplayName = "SupperDisplay";

        public static string MonitorFrmText = "控制系统监控";

        public static string AllDisplayMonitorConfigSameStr = "所有屏统一进行刷新设置";

        public static string AllDisplayMonitorConfigDifferentStr = "每个屏分别进行刷新设置";

        public static string AdvanceSetFanName = "风扇";

        public static string AdvanceSetPowerName = "电源";

        // 查看控制日志相关
        public static string SenderName = "发送卡";

        public static string SenderPortName = "网口";

        public static string FuncCardName = "多功能卡";

        public static string PowerSwitch1 = "第";


        public static string PowerSwitch2 = "路";

        public static string YesStr = "是";

        public static string NoStr = "否";

        public static string TemperatureCtrlStr = "温度";

        public static string SmokeCtrlStr = "有烟箱体";

        public static string BrightDecreaseStr = "亮度降低";

        public static string RestoreBrightStr = "恢复亮度";

        public static string ShutOffForScreen = "显示屏断电";

        public static string OpenCoolingDevice = "打开散热设备";

        public static string CloseCoolingDevice = "关闭散热设备";

        public static string ViewPowerDetaiInfoStr = "查看";

        public static string SendNotifyEmail = "断电后发送邮件通知";

        public static string TemperatureControl = "温度控制";

        public static string SmokeControl = "烟雾控制";

        public static string AllScreenInfo = "全部";

        public static string SucceedStr = "成功";

        public static string FailedStr = "失败";

        public static string UnknownStr = "未知";

        public static string CabinetCntUnit = "个";

        public static string EmailNotifyInfoException = "邮件配置信息异常";

        /// <summary>
        /// Each of these three arrays holds exactly two entries, so any index used with them must
        /// be 0 or 1.
        /// </summary>
        public static string[] AddButtonText = { "添加", "确定" };

        public static string[] ExitButtonText = { "退出", "取消" };

        public static string[] AddConfigInfoFrmText = { "添加一个控制信息", "编辑控制信息" };
    }

    public class MonitorCtrlStaticFunction
    {
        public static int MinTempIntervalInOneCtrl = 5;
        /// <summary>
        /// This separator is placed between every part of the address strings built below.
        /// </summary>
        private static char PowerAddrSeperate = '-';

        /// <summary>
        /// 获取具体电源地址学
        /// </summary>
        public static string GetPowerDetailAddrStr(CtrlPowerAddrInfo powerAddr)
        {
            // A null input returns an empty string instead of throwing, and so does a missing
            // function card address.
            if (powerAddr == null || powerAddr.FCAddrInfo == null)
            {
                return "";
            }

            // The result is the card path, then '-', then the switch text. For example, a
            // PowerIndex of 0 ends the string with "-" + PowerSwitch1 + " 1 " + PowerSwitch2.
            return MonitorCtrlStaticFunction.GetFuncCardAddrStr(powerAddr.FCAddrInfo)
                + PowerAddrSeperate + MonitorCtrlStaticFunction.GetPowerSwitchStr(powerAddr.PowerIndex);
        }

        public static string GetFuncCardAddrStr(CtrlFCAddr funcCardAddr)
        {
            if (funcCardAddr == null)
            {
                return "";
            }
            // There are two layouts. A card on the comm port shows only the port and the card. Any
            // other card also shows the sender and port hops. In each layout, a null or empty
            // FCName falls back to the generic card label with its one-based address.
            if (funcCardAddr.FCIsConnectCommPort)
            {
                if (funcCardAddr.FCName == "" || funcCardAddr.FCName == null)
                {
                    // The addresses are zero-based, so +1 makes them one-based for display.
                    // FuncCardAddr 0 is shown as FuncCardName + " 1".
                    return funcCardAddr.CommPort + PowerAddrSeperate + StaticValueInfo.FuncCardName + " " + (funcCardAddr.FuncCardAddr + 1);
                }
                else
                {
                    return funcCardAddr.CommPort + PowerAddrSeperate + funcCardAddr.FCName;
                }
            }
            else
            {
                if (funcCardAddr.FCName == "" || funcCardAddr.FCName == null)
                {
                    // For example, SenderAddr 0, PortAddr 1 and FuncCardAddr 2 with no name give
                    // CommPort-SenderName 1-SenderPortName 2-FuncCardName 3.
                    return funcCardAddr.CommPort + PowerAddrSeperate
                        + StaticValueInfo.SenderName + " " + (funcCardAddr.SenderAddr + 1) + PowerAddrSeperate
                        + StaticValueInfo.SenderPortName + " " + (funcCardAddr.PortAddr + 1) + PowerAddrSeperate
                        + StaticValueInfo.FuncCardName + " " + (funcCardAddr.FuncCardAddr + 1);
                }
                else
                {
                    return funcCardAddr.CommPort + PowerAddrSeperate
                        + StaticValueInfo.SenderName + " " + (funcCardAddr.SenderAddr + 1) + PowerAddrSeperate
                        + StaticValueInfo.SenderPortName + " " + (funcCardAddr.PortAddr + 1) + PowerAddrSeperate
                        + funcCardAddr.FCName;
                }
            }
        }

        public static string GetPowerSwitchStr(byte powerIndex)
        {
            // The byte is promoted to int before adding 1, so index 255 becomes 256 with no
            // wraparound.
            return StaticValueInfo.PowerSwitch1 + " " + (powerIndex + 1) + " " + StaticValueInfo.PowerSwitch2;
        }

        /// <summary>
        /// 获取一个控制信息的详细内容
        /// </summary>
        public static void GetOneCtrlInfoStr(IMonitorCtrlRes oneCtrlResult, out string ctrlContent, out SendCtrlInfoResult ctrlResult)
        {
            // Both out values are set first, so every early return leaves an empty text and
            // Unknown.
            ctrlContent = "";
            ctrlResult = SendCtrlInfoResult.Unknown;

            if (oneCtrlResult == null)
            {
                return;
            }

            // Each branch casts to the concrete result type that matches OperateType. An object
            // whose type does not match its OperateType throws InvalidCastException. Operate types
            // not listed here leave the defaults unchanged.
            if (oneCtrlResult.OperateType == ControlOperateType.DecreaseBright)
            {
                CtrlDecreaseBrightRes ctrlDecreaseBright = (CtrlDecreaseBrightRes)oneCtrlResult;
                // Only the TemperatureHigh reason produces text. With any other reason the content
                // stays empty, but the result is still filled in. For example, threshold 60 and
                // DecreaseBright 20 give TemperatureCtrlStr + " > 60℃," + BrightDecreaseStr + "
                // 20%".
                if (ctrlDecreaseBright.CtrlMonitorReason == ControlReasonType.TemperatureHigh)
                {
                    ctrlContent = StaticValueInfo.TemperatureCtrlStr + " > " + ctrlDecreaseBright.CtrlThreshold + "℃,"
                        + StaticValueInfo.BrightDecreaseStr + " " + ctrlDecreaseBright.DecreaseBright + "%";
                }

                // Brightness operations report their own result directly, while power operations
                // below are summarised from their per-switch list.
                ctrlResult = ctrlDecreaseBright.CtrlResult;
            }
            else if (oneCtrlResult.OperateType == ControlOperateType.RestoreBright)
            {
                CtrlRestoreBrightRes ctrlRestoreBright = (CtrlRestoreBrightRes)oneCtrlResult;
                if (ctrlRestoreBright.CtrlMonitorReason == ControlReasonType.TemperatureDecrease)
                {
                    ctrlContent = StaticValueInfo.TemperatureCtrlStr + " < " + ctrlRestoreBright.CtrlThreshold + "℃,"
                        + StaticValueInfo.RestoreBrightStr;
                }

                ctrlResult = ctrlRestoreBright.CtrlResult;
            }
            else if (oneCtrlResult.OperateType == ControlOperateType.PowerOff)
            {
                CtrlPowerOffRes ctrlPowerOff = (CtrlPowerOffRes)oneCtrlResult;
                if (ctrlPowerOff.CtrlMonitorReason == ControlReasonType.TemperatureHigh)
                {
                    ctrlContent = StaticValueInfo.TemperatureCtrlStr + " > " + ctrlPowerOff.CtrlThreshold + "℃,"
                        + StaticValueInfo.ShutOffForScreen;
                }
                else if (ctrlPowerOff.CtrlMonitorReason == ControlReasonType.SmokeAlarm)
                {
                    // For a smoke alarm, the threshold is a cabinet count, so the unit is
                    // CabinetCntUnit instead of degrees.
                    ctrlContent = StaticValueInfo.SmokeCtrlStr + " > " + ctrlPowerOff.CtrlThreshold + StaticValueInfo.CabinetCntUnit + ","
                        + StaticValueInfo.ShutOffForScreen;
                }
                else if (ctrlPowerOff.CtrlMonitorReason == ControlReasonType.TemperatureDecrease)
                {
                    ctrlContent = StaticValueInfo.TemperatureCtrlStr + " < " + ctrlPowerOff.CtrlThreshold + "℃,"
                        + StaticValueInfo.CloseCoolingDevice;
                }

                // PowerOff covers three reasons: high temperature, smoke and falling temperature.
                // The last is worded as closing the cooling device, but all three share the same
                // power-list summary.
                ctrlResult = GetPowerCtrlIsSucceed(ctrlPowerOff.PowerCtrlResList);
            }
            else if (oneCtrlResult.OperateType == ControlOperateType.PowerOn)
            {
                CtrlPowerOnRes ctrlPowerOn = (CtrlPowerOnRes)oneCtrlResult;
                if (ctrlPowerOn.CtrlMonitorReason == ControlReasonType.TemperatureHigh)
                {
                    ctrlContent = StaticValueInfo.TemperatureCtrlStr + " > " + ctrlPowerOn.CtrlThreshold + "℃,"
                        + StaticValueInfo.OpenCoolingDevice;
                }

                ctrlResult = GetPowerCtrlIsSucceed(ctrlPowerOn.PowerCtrlResList);
            }
        }

        /// <summary>
        /// Summarises the per-switch results. A null list gives Unknown, and any single Failed
        /// entry gives Failed. Everything else gives Succeed, including an empty list and lists
        /// whose entries are all Unknown.
        /// </summary>
        public static SendCtrlInfoResult GetPowerCtrlIsSucceed(List<OnePowerCtrlRes> powerCtrlResList)
        {
            if (powerCtrlResList == null)
            {
                return SendCtrlInfoResult.Unknown;
            }
            for (int i = 0; i < powerCtrlResList.Count; i++)
            {
                // Null entries are skipped and count as neither success nor failure.
                if (powerCtrlResList[i] == null)
                {
                    continue;
                }
                // Returns on the first failure found, so the entries after it are not examined.
                if (powerCtrlResList[i].CtrlResult == SendCtrlInfoResult.Failed)
                {
                    return SendCtrlInfoResult.Failed;
                }
            }

            return SendCtrlInfoResult.Succeed;
        }

        /// <summary>
        /// 获取控制日志文件名
        /// </summary>
        public static string GetCtrlLogFileName(string folderName, System.DateTime Date)
        {
            string t_strFileName;

            // Builds one log file per day. folderName is joined directly with no separator added,
            // so it must already end with one. For example, "logs\" gives "logs\" + the yyyy-MM-dd
            // text + ".ctrllog".
            t_strFileName = Date.ToString("yyyy-MM-dd");
            t_strFileName = folderName + t_strFileName + StaticValueInfo.CtrlLogFileSuffix;

            return t_strFileName;
        }

        public static bool DetectEmailNotifyIsValid(EMailNotifyConfig emailConfigInfo)
        {
            // Notification is usable only when a config exists, is enabled, has at least one
            // receiver and has an address that is not the empty string. The address check compares
            // only with "".
            if (emailConfigInfo == null
                || !emailConfigInfo.EnableNotify
                || emailConfigInfo.ReceiveInfoList == null
                || emailConfigInfo.ReceiveInfoList.Count <= 0
                || emailConfigInfo.EmailAddr == "")//邮箱地址为空
            {
                return false;
            }

            return true;
        }
    }
}
