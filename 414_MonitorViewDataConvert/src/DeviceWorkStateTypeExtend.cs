/*
 * Turns monitoring results into display text through static and extension helpers, and every label
 * is looked up with GetResource on one shared ViewModelBase. Status enums and booleans map
 * directly to a single label. Module row-line and socket results are walked entry by entry: the
 * names of failed signals are joined with commas, and each group of lines sits under a numbered
 * header. Spot-check counts become a multi-line summary plus an alarm level. Multi-line results
 * are joined with Environment.NewLine, and the null or empty inputs checked here give the unknown
 * label.
 */
using Monitor.BLL.Common;
using Monitor.View.Utilities.ViewMode;
using Nova.Monitoring.UI.ScannerStatusDisplay;
using MuduleRowLineStatus = SyveTra.GigabitSystem.Monitor.OneModuleErrorInfo;
using System;
using System.Collections.Generic;

namespace Monitor.View.DataConvert
{
    public static class DeviceWorkStateTypeExtend
    {
        /// <summary>
        /// One ViewModelBase is created for the class and reused by every GetResource call, so all
        /// helpers here share its resource lookup.
        /// </summary>
        private static readonly ViewModelBase BaseViewModel = new ViewModelBase();

        /// <summary>
        /// Every label in this class goes through here with a key and a default text, and both are
        /// passed unchanged to the shared view model.
        /// </summary>
        public static string GetResource(string key, string defaultValue = "")
        {
            return BaseViewModel.GetResource(key, defaultValue);
        }


        /// <summary>
        /// Unknown, and any value not listed, falls to the default branch and gets the unknown
        /// label.
        /// </summary>
        public static string ConvertTostring(this DeviceWorkStateType deviceWork)
        {
            switch (deviceWork)
            {
                case DeviceWorkStateType.OK:
                    return GetResource("OkStr", "正常");
                case DeviceWorkStateType.Alarm:
                    return GetResource("AlarmStr", "告警");
                case DeviceWorkStateType.Error:
                    return GetResource("ErrorStr", "异常");
                case DeviceWorkStateType.Unknown:
                default:
                    return GetResource("UnknownStr", "未知");
            }
        }

        public static string ConvertTostring(this MuduleRowLineStatus oneModuleErrorInfo)
        {
            // A null info or a null RGBStatus list gives the unknown label instead of a status
            // report.
            if (oneModuleErrorInfo==null|| oneModuleErrorInfo.RGBStatus==null)
            {
                return GetResource("UnknownStr", "未知");
            }
            List<string> statuslist = new List<string>();
            string status = "";

            // isHasError is set per entry and isHaveError covers the whole module; only
            // isHaveError decides between the fault report and the OK line below.
            bool isHasError = false;
            bool isHaveError = false;
            bool isRed = false, IsVRed = false;
            List<string> liststr = new List<string>();
            // Each RGBStatus entry is one numbered data group. Its failed checks are concatenated
            // into status in a fixed order: ABCD, Ctrl, DCLK, Latch, OE, R, G, B, VR.
            for (int i = 0; i < oneModuleErrorInfo.RGBStatus.Count; i++)
            {
                status = "";
                isHasError = false;

                IsVRed = false;
                List<string> tmp1 = new List<string>();
                var data = oneModuleErrorInfo.RGBStatus[i];

                isRed = false;
                // isRed marks that status already holds a name, so each later check puts a comma
                // first. The ABCD check comes first and so assigns rather than appends. Example:
                // only DCLK and G failing gives "DCLK,G".
                if (!data.IsABCDOk) { isRed = true; status = GetResource("ScanSignalStr", "扫描"); }
                if (!data.IsCtrlOk) { if (isRed == true) { status += ","; } status += "Ctrl"; isRed = true; }
                if (!data.IsDCLKOk) { if (isRed == true) { status += ","; } status += "DCLK"; isRed = true; }
                if (!data.IsLatchOk) { if (isRed == true) { status += ","; } isRed = true; status += "Latch"; }
                if (!data.IsOEOk) { if (isRed == true) { status += ","; } status += "OE"; isRed = true; }

                if (!data.IsRedOk) { if (isRed == true) { status += ","; } isRed = true; status += "R"; }
                if (!data.IsGreenOk) { if (isRed == true) { status += ","; } status += "G"; isRed = true; }
                if (!data.IsBlueOk) { if (isRed == true) { status += ","; }  status += "B"; isRed = true; }

                if (!data.IsVRedOk) { if (isRed == true) { status += ","; }  status += "VR"; isRed = true;}

                //排线故障
                if (isRed==true)
                {
                    isHasError = true;
                    // Group numbers are shown 1-based, so entry 0 becomes group 1. The header is
                    // followed by an indented line holding the failed names and the signal label.
                    tmp1.Add($"{GetResource("GroupStr","数据组数")}{i + 1}:");
                    tmp1.Add($"  {status}{GetResource("SignalStr", "信号")}");
                }

                if (isHasError==true)
                {
                    isHaveError = true;
                    liststr.AddRange(tmp1);
                }
            }

            // ModuleGroupIndex is also shown 1-based, and this prefix starts both the fault header
            // and the OK line.
            string moduleIndex = $"{GetResource("ModuleGroupIndexStr", "模组")}{oneModuleErrorInfo.ModuleGroupIndex +1}";
            if (isHaveError==true)
            {
                status = GetResource("FaultInfoStr", "故障信息")+":";
                status = moduleIndex + status;
                statuslist.Add(status);
                statuslist.AddRange(liststr);
            }
            else
            {
                status = GetResource("ModuleRowLineStr", "模组排线") + ":"+GetResource("OkStr", "正常");
                status = moduleIndex + status;
                statuslist.Add(status);
            }

            // Example with only group 2 failing Latch: three lines, namely the module prefix with
            // the fault label, the group 2 header, then the indented Latch line.
            return string.Join(Environment.NewLine, statuslist);
        }

        //显示屏检测
        internal static void GetMonitorLampBead(ScanBDSpotCheakErrorData cheakData, out string lampBead, out AlarmConfig.AlarmLevel lamptStatusAlarm)
        {
            // Null check data or null counts give the unknown text and AlarmLevel.Unknow through
            // the out parameters.
            if (cheakData==null || cheakData.ScanSpotCheakCount==null)
            {
                lampBead = GetResource("UnknownStr", "未知");
                lamptStatusAlarm = AlarmConfig.AlarmLevel.Unknow;
                return;
            }
            List<string> conveterList = new List<string>();
            // With zero pixels no ratio is computed, which avoids a division by zero, and the
            // fixed text 100.0% is written instead.
            if (cheakData.ScanSpotCheakCount.PixelCount==0)
            {
                conveterList.Add(GetResource("SpotCheakRatioStr", "死灯比例") + ":100.0%");
            }
            else
            {
                // The ratio expression is formatted with "f1", which gives one decimal place, and
                // a percent sign is appended.
                conveterList.Add(GetResource("SpotCheakRatioStr", "死灯比例") + ":" + (cheakData.ScanSpotCheakCount.TotalErrorPointCount / cheakData.ScanSpotCheakCount.PixelCount * 100).ToString("f1") + "%");
            }
            conveterList.Add(GetResource("TotalErrorPointStr", "死灯数") + ":" + cheakData.ScanSpotCheakCount.TotalErrorPointCount);
            conveterList.Add(GetResource("TotalRedErrorCountStr", "红") + ":" + cheakData.ScanSpotCheakCount.RedErrorCount);
            conveterList.Add(GetResource("TotalGreenErrorCountStr", "绿") + ":" + cheakData.ScanSpotCheakCount.GreenErrorCount);
            conveterList.Add(GetResource("TotalBlueErrorCountStr", "蓝") + ":" + cheakData.ScanSpotCheakCount.BlueErrorCount);
            lampBead = string.Join(Environment.NewLine, conveterList);
            // The alarm level depends only on the total error count, whatever the ratio text says.
            // For example, zero pixels and zero errors show 100.0% but give OK.
            if (cheakData.ScanSpotCheakCount.TotalErrorPointCount==0)
            {
                lamptStatusAlarm = AlarmConfig.AlarmLevel.OK;
            }
            else
            {
                lamptStatusAlarm = AlarmConfig.AlarmLevel.Alarm;
            }
           
        }

        public static String ConvertTostring(this List<SoketRowLineInfo> soketRowLineStatusList)
        {
            // A null or empty list gives the unknown label, not the OK line.
            if (soketRowLineStatusList==null || soketRowLineStatusList.Count==0)
            {
                return GetResource("UnknownStr", "未知");
            }
            List<string> conveterList = new List<string>();
            string status = "";

            bool isHasError = false;
            bool isHaveError = false;
            bool isRed = false, isSignalError = false;
            List<string> liststr = new List<string>();
            List<string> tmpRgb = null;
            SoketRowLineInfo tmpdata = null;

            liststr = new List<string>();
            // Each socket is reported under a 1-based header. Control-signal failures and failures
            // of the socket's RGB entries are gathered separately.
            for (int i = 0; i < soketRowLineStatusList.Count; i++)
            {
                status = "";
                isHasError = false;
                isSignalError = false;
                tmpdata = soketRowLineStatusList[i];

                // Uses the same comma joining as the module overload but checks only ABCD, Ctrl,
                // DCLK, Latch and OE. Any failure here writes the socket header and signal line at
                // once.
                if (!tmpdata.IsABCDOk) { isSignalError = true; status = GetResource("ScanSignalStr", "扫描"); }
                if (!tmpdata.IsCtrlOk) { if (isSignalError == true) { status += ","; } status += "Ctrl"; isSignalError = true; }
                if (!tmpdata.IsDCLKOk) { if (isSignalError == true) { status += ","; } status += "DCLK"; isSignalError = true; }
                if (!tmpdata.IsLatchOk) { if (isSignalError == true) { status += ","; } isSignalError = true; status += "Latch"; }
                if (!tmpdata.IsOEOk) { if (isSignalError == true) { status += ","; } status += "OE"; isSignalError = true; }

                if (isSignalError)
                {
                    isHaveError = true;
                    liststr.Add($"{GetResource("SoketStr", "插座")}{i + 1}:");
                    liststr.Add($"  {status}{GetResource("SignalStr", "信号")}");
                }

                // RGB lines are collected in tmpRgb and appended only if at least one entry
                // failed, so a socket whose RGB entries all pass adds nothing here.
                if (tmpdata.RGBStatusList != null && tmpdata.RGBStatusList.Count > 0)
                {
                    tmpRgb = new List<string>();
                    for (int k = 0; k < tmpdata.RGBStatusList.Count; k++)
                    {
                        status = "";
                        isRed = false;
                        if (!tmpdata.RGBStatusList[k].IsRedOk) { isRed = true; status = "R"; }
                        if (!tmpdata.RGBStatusList[k].IsGreenOk) { if (isRed == true) { status += ","; } status += "G"; isRed = true; }
                        if (!tmpdata.RGBStatusList[k].IsBlueOk) { if (isRed == true) { status += ","; }  status += "B"; isRed = true; }
                        if (!tmpdata.RGBStatusList[k].IsVRedOk) { if (isRed == true) { status += ","; }  status += "VR"; isRed = true;}
                        if (isRed == true)
                        {
                            isHasError = true;
                            // RGB entries are numbered 1-based within their socket and indented
                            // under its header.
                            tmpRgb.Add($"  {GetResource("SignalStr", "信号")}{k + 1}:{status}{GetResource("SignalStr", "信号")}");
                        }
                    }
                    if (isHasError==true)
                    {
                        isHaveError = true;
                        // The socket header was already written if a control signal failed, so it
                        // is added here only for sockets with RGB failures alone. This keeps one
                        // header per socket.
                        if (isSignalError==false)
                        {
                            liststr.Add($"{GetResource("SoketStr", "插座")}{i + 1}:");
                        }
                        liststr.AddRange(tmpRgb);
                    }
                }
            }

            // Unlike the module overload, no module index prefix is added. The result is either
            // the fault label followed by all socket lines, or the single OK line.
            if (isHaveError == true)
            {
                conveterList.Add(GetResource("FaultInfoStr", "故障信息") + ":");
                conveterList.AddRange(liststr);
            }
            else
            {
                conveterList.Add(status = GetResource("ModuleRowLineStr", "模组排线") + ":" + GetResource("OkStr", "正常"));
            }



            return string.Join(Environment.NewLine, conveterList);
        }

        /// <summary>
        /// 换算工作时长
        /// </summary>
        /// <param name="workTime"></param>
        /// <returns></returns>
        public static string ConvertTostring(this Int32 workTime)
        {
            // workTime is split as minutes: 135 gives "2H15M" and 59 gives "0H59M". Zero gives the
            // unknown label. A negative value shows a sign in both parts because C# integer
            // division truncates toward zero.
            if (workTime == 0)
            {
                return GetResource("UnknownStr", "未知");
            }
            else
            {
                return string.Format("{0}H{1}M", workTime / 60, workTime % 60);
            }

        }

        //模组检测
        public static AlarmConfig.AlarmLevel ConvertSpotCheakTostring(ModelSpotCheakErrorData modelSpot, out string spotCheakDescribe)
        {
            // Uses the same text and level rules as GetMonitorLampBead, but the level is the
            // return value and the text comes back through the out parameter.
            if (modelSpot==null || modelSpot.ScanSpotCheakCount==null)
            {
                spotCheakDescribe = GetResource("UnknownStr", "未知");
                return AlarmConfig.AlarmLevel.Unknow;
            }
         
            List<string> conveterList = new List<string>();
            if (modelSpot.ScanSpotCheakCount.PixelCount==0)
            {
                conveterList.Add(GetResource("SpotCheakRatioStr", "死灯比例") + ":100.0%");
            }
            else
            {
                conveterList.Add(GetResource("SpotCheakRatioStr", "死灯比例") + ":" + (modelSpot.ScanSpotCheakCount.TotalErrorPointCount / modelSpot.ScanSpotCheakCount.PixelCount * 100).ToString("f1") + "%");
            }
            conveterList.Add(GetResource("TotalErrorPointStr", "死灯数") + ":" + modelSpot.ScanSpotCheakCount.TotalErrorPointCount);
            conveterList.Add(GetResource("TotalRedErrorCountStr", "红") + ":" + modelSpot.ScanSpotCheakCount.RedErrorCount);
            conveterList.Add(GetResource("TotalGreenErrorCountStr", "绿") + ":" + modelSpot.ScanSpotCheakCount.GreenErrorCount);
            conveterList.Add(GetResource("TotalBlueErrorCountStr", "蓝") + ":" + modelSpot.ScanSpotCheakCount.BlueErrorCount);
            spotCheakDescribe = string.Join(Environment.NewLine, conveterList);
            // Zero errors is OK, and any other count is Alarm.
            return modelSpot.ScanSpotCheakCount.TotalErrorPointCount == 0 ? AlarmConfig.AlarmLevel.OK : AlarmConfig.AlarmLevel.Alarm;
        }

        public static String ConvertModWindingTostring(this AlarmConfig.AlarmLevel alarmLevel)
        {
            // Unknow, God and OK all read as normal, while Warning, Alarm and CommunicationError
            // read as error. Only values outside these six get the unknown label.
            switch (alarmLevel)
            {
                case AlarmConfig.AlarmLevel.Unknow:
                case AlarmConfig.AlarmLevel.God:
                case AlarmConfig.AlarmLevel.OK:
                    return GetResource("OkStr", "正常");

                case AlarmConfig.AlarmLevel.Warning:
                case AlarmConfig.AlarmLevel.Alarm:
                case AlarmConfig.AlarmLevel.CommunicationError:
                    return GetResource("ErrorStr", "异常");
                default:
                    return GetResource("UnknownStr", "未知");
            }
        }

        public static string ConvertBoolToString(this bool isAlarm)
        {
            // true reads as the alarm label and false as the normal label.
            return isAlarm ? GetResource("AlarmStr", "告警") : GetResource("OkStr", "正常");
        }

        public static string ConvertValidToString(this bool isValid)
        {
            return isValid ? GetResource("ValidStr", "有效") : GetResource("NotValidStr", "无效");
        }
    }
}
