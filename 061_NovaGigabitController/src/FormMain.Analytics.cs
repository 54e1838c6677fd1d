/*
 * Sends usage analytics events for the main form and loads the advanced-user password.
 * HandleShenceData and reportShenCeData each queue their work on a background task.
 * HandleShenceData first gathers the current card's serial number, model and player type with
 * GetCurrentLoginCardInfo, and the current port's screen sizes and types with GetScreenInfo. It
 * then builds a payload that depends on the operation key and sends it through
 * ShenceDataReport.dataReport or ShenceCommand.SendMessageBySC. Both reporting methods read shared
 * form state such as _proxy, _allCommPortLedDisplayDic and CloudServerManager.CurCare, and change
 * the _bIsFirstDataCome and _DeviceList fields. CreateDefaultPasswordFile writes the default
 * password file under the startup Resource folder, and GetPassWord falls back to that same file
 * last.
 */
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.HardwareInfo;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;
using SystemType = Nova.Lct.Framework.Common.SystemType;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CloudServerManager = SyveTra.GigabitSystem.CloudServerManager;
using CloudBuryPointManager;

namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {
        /// <summary>
        /// 上报深溪接口
        /// </summary>
        /// <param name="key"></param>
        /// <param name="tableData"></param>
        public void HandleShenceData(string key, Hashtable tableData)
        {
            //不上报深溪且私有化处理
            if (SystemConfigHelper.PingBossPrivatizationSwitch)
            {
                // When the privatization switch is on, no event is queued for any key, and the
                // card and screen lookups below are skipped too.
                return;
            }
            // The lookups and sends run on a thread-pool task, so the caller returns at once.
            // Nothing reports success or failure back to it. Any exception inside ends up in the
            // catch at the bottom, which only logs it.
            Task.Factory.StartNew(() => {
                try
                {
                    string cureSentCardSnVar = "";
                    string curModelHine = "";
                    string playerTypeVar = "";
                    // The serial number, model text and player type come from
                    // CloudServerManager.CurCare. All three stay empty when its module ID is 0,
                    // and the serial number becomes the async device's RealSN when the card is
                    // asynchronous.
                    GetCurrentLoginCardInfo(out cureSentCardSnVar, out curModelHine, out playerTypeVar);
                    string widthlist = "";
                    string heightlist = "";
                    string combitionlist = "";
                    // All three values are comma-joined lists with one item per display on the
                    // current port, in the same order. They are empty strings when that port has
                    // no displays recorded.
                    GetScreenInfo(out widthlist, out heightlist, out combitionlist);
                    // The key is compared by exact string equality, so at most one branch runs per
                    // call. An unknown key sends nothing, although the card and screen lookups
                    // above have already been done.
                    if (key == "启动")
                    {
                        // _bIsFirstDataCome makes the "启动" event one-shot. It is cleared only
                        // after a successful dataReport call, so repeated "启动" keys send nothing
                        // more until something sets the flag again.
                        if (_bIsFirstDataCome)
                        {
                            // The start report needs the concrete proxy type because it reads
                            // OriginalEquipmentTable. If _proxy is another type, the cast throws
                            // InvalidCastException, the catch logs it, and the flag stays set.
                            LCTServerMessageProxyAsyncDevice proxy = (LCTServerMessageProxyAsyncDevice)_proxy;
                            string snlist = "";
                            string modeidlist = "";
                            string modelnamelist = "";
                            string playertypelist = "";
                            string snList = "";
                            // Builds five parallel lists from every equipment entry with a nonzero
                            // ModuleID. Entries with ModuleID 0 are skipped entirely, so they add
                            // no item to any list.
                            foreach (KeyValuePair<string, EquipmentInfo> item in proxy.OriginalEquipmentTable)
                            {
                                if (item.Value.ModuleID != 0)
                                {
                                    // Here the separator goes before each ID rather than after, so
                                    // the list starts with a comma. Substring(1) at the trim step
                                    // removes it, while the other lists lose a trailing comma
                                    // instead.
                                    modeidlist += string.Format(",{0}", item.Value.ModuleID);
                                    modelnamelist += CustomTransform.GetDeviceTypeLanguage(CustomTransform.ModelIdToNSCarType(item.Value.ModuleID));
                                    modelnamelist += ",";
                                    // This overwrites the local playerTypeVar from
                                    // GetCurrentLoginCardInfo. The value is classified per module
                                    // and only used within the start branch.
                                    playerTypeVar = HardwareInfoList.IsAsynchronous(item.Value.ModuleID) ? "异步" : "同步";
                                    playertypelist += playerTypeVar;
                                    playertypelist += ",";
                                    if ("异步" == playerTypeVar)
                                    {
                                        // Every asynchronous module adds the same value here, the
                                        // single async device's getIntSn result. Synchronous
                                        // modules add their own first sender-card serial number.
                                        snlist += AsyncDeviceVersion.Instance().getIntSn();
                                    }
                                    else
                                    {
                                        //取第1路发送卡SN
                                        snlist += item.Value.FirstSenderSN;
                                    }
                                    snlist += ",";
                                    // snList differs from snlist because it always takes
                                    // FirstSenderSN, even for asynchronous modules. The payload
                                    // sends snlist as snListVar and snList as snListNodeVar.
                                    snList += item.Value.FirstSenderSN;
                                    snList += ",";
                                }
                                
                            }
                            // The trim happens only when at least one module was added, because
                            // every qualifying module appends to all five lists. For example,
                            // modules with IDs 5 and 7 give ",5,7" and "a,b,". After trimming
                            // these become "5,7" and "a,b". With no modules all lists stay empty
                            // and are sent that way.
                            if (snlist != "" && modelnamelist != "")
                            {
                                snlist = snlist.Substring(0, snlist.Length - 1);
                                modelnamelist = modelnamelist.Substring(0, modelnamelist.Length - 1);
                                playertypelist = playertypelist.Substring(0, playertypelist.Length - 1);
                                snList = snList.Substring(0, snList.Length - 1);
                                modeidlist = modeidlist.Substring(1);
                            }
                            // The anonymous object's property names become the field names of the
                            // reported event. Renaming a property therefore changes what the
                            // receiving side sees.
                            var start = new
                            {
                                macVar = ShenceDataConfig.Instance().getMac(),
                                osVar = ShenceDataConfig.Instance().getOSVersion(),
                                versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                                snListVar = snlist,
                                modelidListVar = modeidlist,
                                snListNodeVar= snList,
                                modelNameListVar = modelnamelist,
                                playerTypeListVar = playertypelist
                            };
                            ShenceDataReport.getInstance().dataReport("lct_start", new List<object> { start });
                            // The flag is cleared after dataReport returns. If an earlier line
                            // throws, the catch leaves the flag set, and the next "启动" key tries
                            // the start report again.
                            _bIsFirstDataCome = false;
                        }
                    }
                    else if (key == "保存下载")
                    {
                        // Only file_id_var is checked. file_name_var is read through the Hashtable
                        // indexer, which yields null for a missing key, so the payload then
                        // carries a null file name rather than failing.
                        if (tableData.Contains("file_id_var"))
                        {
                            // isDemoVar is "是" only when the current system type is SendCard, and
                            // "否" otherwise. Every branch below that reports it derives it the
                            // same way.
                            var data_field = new
                            {
                                macVar = ShenceDataConfig.Instance().getMac(),
                                osVar = ShenceDataConfig.Instance().getOSVersion(),
                                versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                                isDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                                snVar = cureSentCardSnVar,
                                lctSnVar = CloudServerManager.CurCare._sn,
                                modelVar = curModelHine,
                                modelId= CloudServerManager.CurCare._moduleID,
                                playerTypeVar = playerTypeVar,
                                operationVar = key,
                                lctNodeVar = 1,
                                fileIdVar = tableData["file_id_var"],
                                fileNameVar = tableData["file_name_var"],
                                widthListVar = widthlist,
                                heightListVar = heightlist,
                                combitionListVar = combitionlist
                            };
                            ShenceDataReport.getInstance().dataReport("lct_config_file", new List<object> { data_field });
                        }
                    }
                    else if (key == "云端加载" || key == "后门云端加载")
                    {
                        // The cloud-load payload matches the save-download one except that it has
                        // no modelId and no lctNodeVar field. Both are sent under the same
                        // lct_config_file event name.
                        if (tableData.Contains("file_id_var"))
                        {
                            var data_field = new
                            {
                                macVar = ShenceDataConfig.Instance().getMac(),
                                osVar = ShenceDataConfig.Instance().getOSVersion(),
                                versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                                isDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                                snVar = cureSentCardSnVar,
                                lctSnVar = CloudServerManager.CurCare._sn,
                                modelVar = curModelHine,
                                playerTypeVar = playerTypeVar,
                                operationVar = key,
                                fileIdVar = tableData["file_id_var"],
                                fileNameVar = tableData["file_name_var"],
                                widthListVar = widthlist,
                                heightListVar = heightlist,
                                combitionListVar = combitionlist
                            };
                            ShenceDataReport.getInstance().dataReport("lct_config_file", new List<object> { data_field });
                        }
                    }
                    else if (key == "批量下载" || key == "后门批量下载")
                    {
                        // Only file_num_var is required. file_name_var and value may be missing,
                        // and they then go out as null fields.
                        if (tableData.Contains("file_num_var"))
                        {
                            var data_field = new
                            {
                                macVar = ShenceDataConfig.Instance().getMac(),
                                osVar = ShenceDataConfig.Instance().getOSVersion(),
                                versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                                isDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                                snVar = cureSentCardSnVar,
                                lctSnVar = CloudServerManager.CurCare._sn,
                                modelVar = curModelHine,
                                playerTypeVar = playerTypeVar,
                                operationVar = key,
                                fileNumVar = tableData["file_num_var"],
                                fileNameVar = tableData["file_name_var"],
                                valueVar = tableData["value"],
                                widthListVar = widthlist,
                                heightListVar = heightlist,
                                combitionListVar = combitionlist
                            };
                            ShenceDataReport.getInstance().dataReport("lct_config_file", new List<object> { data_field });
                        }
                    }
                    else if (key == "本地加载" || key == "后门本地加载")
                    {
                        // Local loads are keyed on the file name alone, since there is no file ID
                        // to check.
                        if (tableData.Contains("file_name_var"))
                        {
                            var data_field = new
                            {
                                macVar = ShenceDataConfig.Instance().getMac(),
                                osVar = ShenceDataConfig.Instance().getOSVersion(),
                                versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                                isDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                                snVar = cureSentCardSnVar,
                                lctSnVar = CloudServerManager.CurCare._sn,
                                modelVar = curModelHine,
                                playerTypeVar = playerTypeVar,
                                operationVar = key,
                                fileNameVar = tableData["file_name_var"],
                                widthListVar = widthlist,
                                heightListVar = heightlist,
                                combitionListVar = combitionlist
                            };
                            ShenceDataReport.getInstance().dataReport("lct_config_file", new List<object> { data_field });
                        }
                    }
                    else if (key == "接收卡从文件载入")
                    {
                        // This branch never reads tableData, so it reports even when the table is
                        // empty or null.
                        var data_field = new
                        {
                            macVar = ShenceDataConfig.Instance().getMac(),
                            osVar = ShenceDataConfig.Instance().getOSVersion(),
                            versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                            isDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                            snVar = cureSentCardSnVar,
                            lctSnVar = CloudServerManager.CurCare._sn,
                            modelVar = curModelHine,
                            modelId= CloudServerManager.CurCare._moduleID,
                            playerTypeVar = playerTypeVar,
                            operationVar = key,
                            widthListVar = widthlist,
                            heightListVar = heightlist,
                            combitionListVar = combitionlist
                        };
                        ShenceDataReport.getInstance().dataReport("lct_screen_config_page_click", new List<object> { data_field });
                    }
                    else if (key == "云端配置文件搜索")
                    {
                        // All three of search_type_var, value and result_var must be present.
                        // ToString on a missing entry throws NullReferenceException, and the catch
                        // logs it, so no search event is sent.
                        var data_field = new CloudBuryPointManager.Mode.SeacrhRcfgx()
                        {
                            MacVar = ShenceDataConfig.Instance().getMac(),
                            OsVar = ShenceDataConfig.Instance().getOSVersion(),
                            VersionVar = ShenceDataConfig.Instance().getLCTVersion(),
                            IsDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                            SnVar = cureSentCardSnVar,
                            LctSnVar = CloudServerManager.CurCare._sn,
                            ModelVar = curModelHine,
                            ModelId = CloudServerManager.CurCare._moduleID,
                            PlayerTypeVar = playerTypeVar,
                            WidthListVar = widthlist,
                            HeightListVar = heightlist,
                            CombitionListVar = combitionlist,
                            SearchVar = tableData["search_type_var"].ToString(),
                            ValueVar = tableData["value"].ToString(),
                            ResultVar=tableData["result_var"].ToString()
                        };
                        ShenceDataReport.getInstance().dataReport("lct_config_search", new List<object> { data_field });
                    }
                    else if (key == "云端载入" || key == "本地载入")
                    {
                        // Unlike the search branch, every table value here goes through a
                        // null-conditional ToString. Missing keys become null properties instead
                        // of exceptions, and no key is required.
                        var data_field = new CloudBuryPointManager.Mode.SCConfigFile()
                        {
                            MacVar = ShenceDataConfig.Instance().getMac(),
                            OsVar = ShenceDataConfig.Instance().getOSVersion(),
                            VersionVar = ShenceDataConfig.Instance().getLCTVersion(),
                            IsDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                            SnVar = cureSentCardSnVar,
                            OperationVar = key,
                            LctSnVar = CloudServerManager.CurCare._sn,
                            ModelVar = curModelHine,
                            ModelId = CloudServerManager.CurCare._moduleID,
                            PlayerTypeVar = playerTypeVar,
                            WidthListVar = widthlist,
                            HeightListVar = heightlist,
                            CombitionListVar = combitionlist,
                            FileIdVar = tableData["file_id_var"]?.ToString(),
                            FileNameVar = tableData["file_name_var"]?.ToString(),
                            FileNumVar = tableData["file_num_var"]?.ToString(),
                            ValueVar = tableData["value"]?.ToString(),
                            SearchTypeVar = tableData["search_type_var"]?.ToString()
                        };
                        ShenceDataReport.getInstance().dataReport("lct_config_file", new List<object> { data_field });
                    }
                    else if (key == "离线文件导出")
                    {
                        // The export event goes out under the same page-click event name as
                        // "接收卡从文件载入". Here it also requires a file name in the table.
                        if (tableData.Contains("file_name_var"))
                        {
                            var data_field = new
                            {
                                macVar = ShenceDataConfig.Instance().getMac(),
                                osVar = ShenceDataConfig.Instance().getOSVersion(),
                                versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                                isDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                                snVar = cureSentCardSnVar,
                                lctSnVar = CloudServerManager.CurCare._sn,
                                modelVar = curModelHine,
                                modelId = CloudServerManager.CurCare._moduleID,
                                playerTypeVar = playerTypeVar,
                                operationVar = key,
                                fileNameVar = tableData["file_name_var"],
                                widthListVar = widthlist,
                                heightListVar = heightlist,
                                combitionListVar = combitionlist
                            };
                            ShenceDataReport.getInstance().dataReport("lct_screen_config_page_click", new List<object> { data_field });
                        }
                    }
                    else if (key == "显示屏配置" || key == "一键配置"|| key == "屏老板/屏博士" || key == "亮度" || key == "校正" || key == "画面控制" || key == "监控" || key == "多功能卡" || key == "测试工具" || key == "画质引擎" || key == "重新连接" || key == "多屏管理" || key == "硬件信息" || key == "预存画面" || key == "高级颜色配置" || key == "显示屏效果调节" || key == "点检" || key == "多批次调节" || key == "控制器箱体配置文件导入" || key == "调节亮暗线"|| key == "灯板ID设置"|| key == "亮点修正" || key == "液晶清零"|| key == "误码率检测"|| key == "本地备份文件")
                    {
                        // Home-page clicks carry only the machine, OS, version, demo flag and
                        // operation. No card or screen lists are sent, so these events work even
                        // with no card connected.
                        var data_field = new
                        {
                            macVar = ShenceDataConfig.Instance().getMac(),
                            osVar = ShenceDataConfig.Instance().getOSVersion(),
                            versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                            isDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                            operationVar = key
                        };
                        ShenceDataReport.getInstance().dataReport("lct_home_page_click", new List<object> { data_field });
                    }
                    else if (key == "备份绑定")
                    {
                        // All five keys must be present or the event is dropped silently.
                        // lct_node_var comes from the caller here, whereas "保存下载" sends a fixed 1.
                        if (tableData.Contains("username_var") && tableData.Contains("screen_name_list_var") && tableData.Contains("file_name_var") && tableData.Contains("result_var") && tableData.Contains("lct_node_var"))
                        {
                            var data_field = new
                            {
                                macVar = ShenceDataConfig.Instance().getMac(),
                                osVar = ShenceDataConfig.Instance().getOSVersion(),
                                versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                                isDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                                snVar = cureSentCardSnVar,
                                lctSnVar = CloudServerManager.CurCare._sn,
                                modelVar = curModelHine,
                                modelId = CloudServerManager.CurCare._moduleID,
                                playerTypeVar = playerTypeVar,
                                operationVar = key,
                                usernameVar = tableData["username_var"],
                                screenNameListVar = tableData["screen_name_list_var"],
                                fileNameVar = tableData["file_name_var"],
                                resultVar = tableData["result_var"],
                                widthListVar = widthlist,
                                heightListVar = heightlist,
                                combitionListVar = combitionlist,
                                lctNodeVar = tableData["lct_node_var"]
                            };
                            ShenceDataReport.getInstance().dataReport("lct_bind_screen", new List<object> { data_field });
                        }
                    }
                    else if (key == "注册绑定")
                    {
                        if (tableData.Contains("username_var") && tableData.Contains("screen_name_list_var") && tableData.Contains("sn_list") && tableData.Contains("port_list")
                            && tableData.Contains("width_list") && tableData.Contains("hight_list") && tableData.Contains("result_var"))
                        {
                            // Every device field comes from the caller's sn_list rather than from
                            // the current card. Both snVar and lctSnVar receive the raw list.
                            // modelVar receives the per-entry "同步" list, and modelId receives the
                            // model names matched against _proxy.EquipmentTable. combitionListVar
                            // comes from port_list.
                            var data_field = new
                            {
                                macVar = ShenceDataConfig.Instance().getMac(),
                                osVar = ShenceDataConfig.Instance().getOSVersion(),
                                versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                                isDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                                snVar = tableData["sn_list"],
                                lctSnVar = tableData["sn_list"],
                                modelVar = GetRegisterScreensDeviceType(tableData["sn_list"].ToString()),
                                modelId = GetRegisterScreensSnType(tableData["sn_list"].ToString()),
                                operationVar = key,
                                usernameVar = tableData["username_var"],
                                screenNameListVar = tableData["screen_name_list_var"],
                                resultVar = tableData["result_var"],
                                widthListVar = tableData["width_list"],
                                heightListVar = tableData["hight_list"],
                                combitionListVar = GetRegisterScreensType(tableData["port_list"].ToString())
                            };
                            ShenceDataReport.getInstance().dataReport("lct_bind_screen", new List<object> { data_field });
                        }
                    }
                    else if (key == "延迟备份绑定")
                    {
                        // The delayed-binding event carries no card serial number and no screen
                        // lists. Its modelId still comes from the current card.
                        if (tableData.Contains("screen_name_list_var") && tableData.Contains("context") && tableData.Contains("username_var") && tableData.Contains("result_var"))
                        {
                            var data_field = new
                            {
                                macVar = ShenceDataConfig.Instance().getMac(),
                                osVar = ShenceDataConfig.Instance().getOSVersion(),
                                versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                                isDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                                operationVar = key,
                                modelId = CloudServerManager.CurCare._moduleID,
                                usernameVar = tableData["username_var"],
                                screenNameListVar = tableData["screen_name_list_var"],
                                contextVar = tableData["context"],
                                resultVar = tableData["result_var"]
                            };
                            ShenceDataReport.getInstance().dataReport("lct_bind_screen", new List<object> { data_field });
                        }
                    }
                    else if (key == "点屏固化成功" || key == "确认备份" || key == "取消备份" || key == "发送"|| key == "发送到硬件" || key == "发送到接收卡")
                    {
                        // These operations go through ShenceCommand.SendMessageBySC under the
                        // event name operation_LCT, not through ShenceDataReport. Their payload
                        // adds fixed typeVar and systemVar values. Installs and screen connections
                        // in reportShenCeData use the same event name.
                        var data_field = new
                        {
                            macVar = ShenceDataConfig.Instance().getMac(),
                            osVar = ShenceDataConfig.Instance().getOSVersion(),
                            versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                            operationVar = key,
                            snVar = cureSentCardSnVar,
                            lctSnVar = CloudServerManager.CurCare._sn,
                            modelVar = curModelHine,
                            playerTypeVar = playerTypeVar,
                            isDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                            modelId = CloudServerManager.CurCare._moduleID,
                            typeVar = "LCT",
                            systemVar = "桌面软件",
                            widthListVar = widthlist,
                            heightListVar = heightlist,
                            combitionListVar = combitionlist
                        };
                        ShenceCommand.SendMessageBySC("operation_LCT", new List<object>() { data_field });
                    }
                    else if (key == "云端恢复发送卡" || key == "云端恢复接收卡" || key == "云端恢复连屏" || key == "本地恢复发送卡" || key == "本地恢复接收卡" || key == "本地恢复连屏")
                    {
                        // Recovery events need all four keys and are sent through the command
                        // channel as lct_recovery.
                        if (tableData.Contains("context") && tableData.Contains("lct_node_var") && tableData.Contains("file_name_var") && tableData.Contains("result_var"))
                        {
                            var data_field = new
                            {
                                macVar = ShenceDataConfig.Instance().getMac(),
                                osVar = ShenceDataConfig.Instance().getOSVersion(),
                                versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                                operationVar = key,
                                snVar = cureSentCardSnVar,
                                lctSnVar = CloudServerManager.CurCare._sn,
                                modelVar = curModelHine,
                                playerTypeVar = playerTypeVar,
                                modelId = CloudServerManager.CurCare._moduleID,
                                isDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                                widthListVar = widthlist,
                                heightListVar = heightlist,
                                combitionListVar = combitionlist,
                                contextVar = tableData["context"],
                                lctNodeVar = tableData["lct_node_var"],
                                fileNameVar = tableData["file_name_var"],
                                resultVar = tableData["result_var"]
                            };
                            ShenceCommand.SendMessageBySC("lct_recovery", new List<object>() { data_field });
                        }
                    }
                    else if (key == "全屏黑屏诊断" || key == "局部黑屏诊断" || key == "亮度诊断" || key == "4G问题诊断" || key == "有线网络诊断" || key == "点击获取帮助")
                    {
                        // result and reason are read without a presence check. A missing key is
                        // placed in the payload as null, with no exception, because no ToString is
                        // called on it.
                        var data_field = new
                        {
                            macVar = ShenceDataConfig.Instance().getMac(),
                            osVar = ShenceDataConfig.Instance().getOSVersion(),
                            versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                            operationVar = key,
                            snVar = cureSentCardSnVar,
                            lctSnVar = CloudServerManager.CurCare._sn,
                            modelVar = curModelHine,
                            playerTypeVar = playerTypeVar,
                            isDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否",
                            modelId = CloudServerManager.CurCare._moduleID,
                            typeVar = "LCT",
                            systemVar = "桌面软件",
                            widthListVar = widthlist,
                            heightListVar = heightlist,
                            combitionListVar = combitionlist,
                            resultVar = tableData["result"],
                            reasonVar = tableData["reason"]
                        };
                        ShenceCommand.SendMessageBySC("lct_troubleshooting", new List<object>() { data_field });
                    }
                }
                catch (Exception err)
                {
                    // Every failure inside the branches lands here and is only logged. The caller
                    // is never told, and a partial start report leaves _bIsFirstDataCome
                    // unchanged.
                    SystemLogCtrl.Error("Error:" + err.ToString());
                }
            });
        }
        /// <summary>
        /// 获取注册屏上报发送卡信息
        /// </summary>
        /// <param name="snList"></param>
        /// <returns></returns>
        private string GetRegisterScreensDeviceType(string snList)
        {
            // The result has one "同步" per comma-separated entry, whatever the entry holds. For
            // example, "A,B,C" gives "同步,同步,同步", and a null or empty input gives "".
            string combitionvar = "";
            if (!string.IsNullOrEmpty(snList))
            {
                // Split keeps empty pieces, so "A,," counts as three entries and yields three
                // items.
                string[] list = snList.Split(new char[] { ',' });
                foreach (string sn in list)
                {
                    combitionvar += "同步,";
                }
            }
            if (!string.IsNullOrEmpty(combitionvar))
            {
                combitionvar = combitionvar.Substring(0, combitionvar.Length - 1);
            }
            return combitionvar;
        }
        /// <summary>
        /// 获取注册屏发送卡详细型号
        /// </summary>
        /// <param name="snList"></param>
        /// <returns></returns>
        private string GetRegisterScreensSnType(string snList)
        {
            // Maps each registered serial number to a model name. It does this by matching against
            // the first sender-card serial number of the entries in _proxy.EquipmentTable.
            string combitionvar = "";
            if (!string.IsNullOrEmpty(snList))
            {
                string[] list = snList.Split(new char[] { ',' });
                foreach (string sn in list)
                {
                    foreach (KeyValuePair<string, EquipmentInfo> item in _proxy.EquipmentTable)
                    {
                        // The last three characters of each entry are dropped before the compare,
                        // so each entry must be at least three characters long. For example,
                        // "1234567" is compared as "1234". Only the first matching equipment entry
                        // is used. An entry with no match adds nothing, so the output can have
                        // fewer items than the input.
                        if (sn.Substring(0, sn.Length - 3) == item.Value.FirstSenderSN)
                        {
                            combitionvar += CustomTransform.GetDeviceTypeLanguage(CustomTransform.ModelIdToNSCarType(item.Value.ModuleID)) + ",";
                            break;
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(combitionvar))
            {
                // The trailing comma is removed only when at least one entry matched. Otherwise
                // the empty string is returned as is.
                combitionvar = combitionvar.Substring(0, combitionvar.Length - 1);
            }
            return combitionvar;
        }
        /// <summary>
        /// 获取注册屏连接带载信息
        /// </summary>
        /// <param name="portList"></param>
        /// <returns></returns>
        private string GetRegisterScreensType(string portList)
        {
            // Turns a comma list of port names into one "标准屏" or "复杂屏" item per entry. It looks up
            // the display list recorded for each port.
            string combitionvar = "";
            try
            {
                if (!string.IsNullOrEmpty(portList))
                {
                    string[] port_list = portList.Split(new char[] { ',' });
                    // no counts how many times the same port has appeared in a row, and uses that
                    // count as the index into that port's display list. For example, "P1,P1,P2"
                    // reads P1's display 0, then P1's display 1, then P2's display 0. A port that
                    // reappears after another port starts again from 0.
                    int no = 0;
                    string card_num = "";
                    foreach (string sn in port_list)
                    {
                        if (card_num == sn)
                        {
                            no++;
                        }
                        else
                        {
                            no = 0;
                            card_num = sn;
                        }
                        // Ports with no recorded displays are skipped, so they add no item.
                        if (_allCommPortLedDisplayDic.ContainsKey(sn))
                        {
                            // An index past the end of the port's display list throws. The empty
                            // catch then ends the loop.
                            LEDDisplyType type = _allCommPortLedDisplayDic[sn][no].Type;
                            // Only the StandardType enum name counts as "标准屏". Every other display
                            // type is reported as "复杂屏".
                            combitionvar += Enum.GetName(typeof(LEDDisplyType), type) == "StandardType" ? "标准屏" : "复杂屏";
                            combitionvar += ",";
                        }
                    }
                }
                if (!string.IsNullOrEmpty(combitionvar))
                {
                    combitionvar = combitionvar.Substring(0, combitionvar.Length - 1);
                }
            }
            catch(Exception)
            {

            }
            // After a caught exception, the text collected so far is returned. If the throw came
            // before the trim step, it still ends with a comma.
            return combitionvar;
        }
        /// <summary>
        /// 获取屏参设置的发送卡信息
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="detailtype"></param>
        /// <param name="type"></param>
        private void GetCurrentLoginCardInfo(out string sn, out string detailtype, out string type)
        {
            // The serial number starts as the current card's _sn. It is replaced only when the
            // module turns out to be asynchronous.
            sn = CloudServerManager.CurCare._sn;
            detailtype = "";
            type = "";
            // Module ID 0 leaves both the model text and the type empty. The async check below
            // then fails, so the original _sn is kept.
            if (CloudServerManager.CurCare._moduleID != 0)
            {
                //详细型号 
                detailtype = CustomTransform.GetDeviceTypeLanguage(CustomTransform.ModelIdToNSCarType(CloudServerManager.CurCare._moduleID));
                //发送卡类型
                type = HardwareInfoList.IsAsynchronous(CloudServerManager.CurCare._moduleID) ? "异步" : "同步";
            }
            if (type.Equals("异步"))
            {
                // For asynchronous cards the reported serial number comes from the async device
                // rather than from CloudServerManager.CurCare.
                sn = AsyncDeviceVersion.Instance().RealSN;
            }
        }
        /// <summary>
        /// 获取屏组信息
        /// </summary>
        /// <param name="widthlist"></param>
        /// <param name="heightlist"></param>
        /// <param name="combitionlist"></param>
        private void GetScreenInfo(out string widthlist, out string heightlist, out string combitionlist)
        {
            widthlist = "";
            heightlist = "";
            combitionlist = "";
            // Only the displays of the port that CloudServerManager.CurCare currently points to
            // are listed.
            string port_name = CloudServerManager.CurCare._port_name;
            if (_allCommPortLedDisplayDic.ContainsKey(port_name))
            {
                foreach (ILEDDisplayInfo info in _allCommPortLedDisplayDic[port_name])
                {
                    // GetScreenSize is called separately for width and height. The three lists
                    // grow in step, so item n of each describes the same display.
                    widthlist += info.GetScreenSize().Width.ToString();
                    widthlist += ",";
                    heightlist += info.GetScreenSize().Height.ToString();
                    heightlist += ",";
                    // For example, a 1920x1080 standard display followed by a 640x480 display of
                    // another type gives "1920,640", "1080,480" and "标准屏,复杂屏" after trimming.
                    combitionlist += Enum.GetName(typeof(LEDDisplyType), info.Type) == "StandardType" ? "标准屏" : "复杂屏";
                    combitionlist += ",";
                }
            }
            // The trailing separators are removed only when all three lists are non-empty, which
            // is true whenever at least one display was listed.
            if (!string.IsNullOrEmpty(widthlist) && !string.IsNullOrEmpty(heightlist) && !string.IsNullOrEmpty(combitionlist))
            {
                widthlist = widthlist.Substring(0, widthlist.Length - 1);
                heightlist = heightlist.Substring(0, heightlist.Length - 1);
                combitionlist = combitionlist.Substring(0, combitionlist.Length - 1);
            }
        }
        /// <summary>
        /// 上报LCT安装及连屏事件
        /// </summary>
        /// <param name="operation"></param>
        private void reportShenCeData(string operation)
        {
            // The work runs on a thread-pool task and has no catch of its own. Only the "安装" and
            // "连屏" operations do anything.
            Task.Factory.StartNew(() => {
            if (operation == "安装")
            {
                // Convert.ToBoolean returns false for a null string, so a missing FirstLaunch
                // setting means no install event is sent.
                string FirstLaunch = ConfigurationManager.AppSettings["FirstLaunch"];
                SystemLogCtrl.Info(string.Format("jdoe test0 :{0}", FirstLaunch));
                if (Convert.ToBoolean(FirstLaunch))
                {
                    // The setting is written as "false" before the event is sent. The install
                    // report is therefore attempted once, even if the send then fails.
                    AppConfigSetting.SetConfigValue("FirstLaunch", "false");
                    var data_field = new
                    {
                        macVar = ShenceDataConfig.Instance().getMac(),
                        osVar = ShenceDataConfig.Instance().getOSVersion(),
                        versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                        operationVar = "安装",
                        snVar = "",
                        lctSnVar = "",
                        modelVar = "",
                        typeVar = "LCT",
                        systemVar = "桌面软件"
                    };
                    ShenceCommand.SendMessageBySC("operation_LCT", new List<object>() { data_field });
                }
            }
            else if (operation == "连屏")
            {//每次切串口，遍历屏组上传，避免上传失败重复提交
                // All new synchronous devices are gathered into one list and sent in a single
                // message instead of one message each.
                List<object> data_lists = new List<object>();
                foreach (string key in _proxy.EquipmentTable.Keys)
                {
                    EquipmentInfo tempInfo = _proxy.EquipmentTable[key];
                    // _DeviceList records each first sender-card serial number already reported. A
                    // device is sent only the first time it appears across serial-port switches,
                    // and asynchronous modules are never included.
                    if (!_DeviceList.Contains(tempInfo.FirstSenderSN) && !HardwareInfoList.IsAsynchronous(tempInfo.ModuleID))
                    {
                        _DeviceList.Add(tempInfo.FirstSenderSN);
                        var data_field = new
                        {
                            macVar = ShenceDataConfig.Instance().getMac(),
                            osVar = ShenceDataConfig.Instance().getOSVersion(),
                            versionVar = ShenceDataConfig.Instance().getLCTVersion(),
                            operationVar = "连屏",
                            playerTypeVar = "同步",
                            snVar = tempInfo.FirstSenderSN,
                            modelVar = Enum.GetName(typeof(NSCardType), tempInfo.ModuleID),
                            lctSnVar = tempInfo.FirstSenderSN,
                            modelId= tempInfo.ModuleID,
                            typeVar = "LCT",
                            systemVar = "桌面软件",
                            isDemoVar = _curSystemType == SystemType.SendCard ? "是" : "否"
                        };
                        data_lists.Add(data_field);
                    }
                }
                // Nothing is sent when every device was already reported or was asynchronous.
                if (data_lists.Count > 0)
                {
                    ShenceCommand.SendMessageBySC("operation_LCT", data_lists);
                }
            }
            });
        }
        /// <summary>
        /// Writes the default password file for the LED screen parameter type to PassWord.xml in
        /// the Resource folder under the startup path. That same file is GetPassWord's last
        /// fallback.
        /// </summary>
        private void CreateDefaultPasswordFile()
        { 
            string defaultlogxmlfilePath = string.Format(Application.StartupPath + "{0}", @"\Resource" + @"\" + "PassWord.xml"); 
            string xmltype = PasswordLogType.LED_SCREEN_PARAMETER.ToString();
            PasswordLogFile.CreateDefaultPasswordFile(defaultlogxmlfilePath, xmltype, "<DEFAULT_PASSWORD>");
        }
        private void GetPassWord()
        {
            string filepath = null;
            string oldpassword = null;


            // Sources are tried in a fixed order: the XML file in the config folder, then the text
            // file in the config folder, then the XML file in the startup Resource folder.
            filepath = string.Format(ConstValue.CONFIG_FOLDER + "{0}", @"PassWord.xml");
            if (File.Exists(filepath))
            {
                if (PasswordLogFile.ReadPasswordFromXMLFile(filepath, PasswordLogType.LED_SCREEN_PARAMETER.ToString(), out oldpassword))
                {
                    this.ADVANCED_USER_PW = oldpassword;
                }
                // The method stops as soon as a source file exists, even if reading it failed.
                // ADVANCED_USER_PW then keeps its previous value, and later sources are not tried.
                return;
            }

            filepath = string.Format(ConstValue.CONFIG_FOLDER + "{0}", @"PassWord.txt");
            if (File.Exists(filepath))
            {
                if (PasswordLogFile.ReadPasswordFromTxTFile(filepath, out oldpassword))
                {
                    this.ADVANCED_USER_PW = oldpassword;
                }
                return;
            }


            // The last fallback is not checked for existence. ADVANCED_USER_PW changes only if
            // ReadPasswordFromXMLFile reports success.
            filepath = string.Format(Application.StartupPath + "{0}", @"\Resource" + @"\" + "PassWord.xml");

            if (PasswordLogFile.ReadPasswordFromXMLFile(filepath, PasswordLogType.LED_SCREEN_PARAMETER.ToString(), out oldpassword))
            {
                this.ADVANCED_USER_PW = oldpassword;
            }
        }
    }
}
