/*
 * Builds usage-analytics events from the main form and sends them without blocking the UI thread.
 * HandleShenceData takes an operation key and a Hashtable of extra values. It gathers the
 * logged-in card's serial and type through GetCurrentLoginCardInfo, and the screen sizes and kinds
 * on its port through GetScreenInfo. It then picks an event name and payload shape by key and
 * passes the result to ShenceDataReport or ShenceHelper. The register-binding branch instead
 * builds its card and screen fields from comma lists in the table, using the GetRegisterScreens
 * helpers. reportShenCeData sends a first-launch install event and reports each newly seen
 * synchronous controller once, tracking them in the _DeviceList field.
 */
using Nova.Drawing.FontAdjuster;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.SupportDisplay;
using Nova.Monitoring.Logic;
using Nova.Lct.Framework.Common;
using Nova.Drawing;
using Nova.Control;
using SyveTra.GigabitSystem.BlackScreenSleep;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using NcpManager;
using System.Configuration;
using SyveTra.GigabitSystem.SerialPortMatch;
using SyveTra.GigabitSystem.ControllerHardwareInfo;
using SyveTra.GigabitSystem.Files;
using SyveTra.CabinetSynchronous;
using SyveTra.GigabitSystem.DHCPServer;
using SyveTra.GigabitSystem.SupperDisplayConstruct;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.ErasureCorrection;
using Nova.Net.Mail;
using SyveTra.GigabitSystem;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// 类功能：主窗体
    /// </summary>
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region 神策  


        //神策数据上传
        public void HandleShenceData(string key , Hashtable tableData)
        {

            // When the privatization switch is on, the method returns before any payload is built
            // and before any background task starts.
            if (SystemConfigHelper.PingBossPrivatizationSwitch)
            {
                return;
            }
            // All work runs on a thread-pool task, so the caller returns at once and never sees a
            // failure; exceptions surface only through the log in the catch below. Events from
            // separate calls may therefore be sent in any order, and a key that matches no branch
            // sends nothing.
            Task.Factory.StartNew(() =>
            {

                try
                {
                    //卡类型
                    string curCare_type;// 异步 ，同步
                    //卡sn号
                    string curCare_sn;
                    //卡细分类型
                    string curCare_device_type;
                    // This runs for every key, even keys whose payload ignores the result. For an
                    // asynchronous card the serial is replaced by AsyncDeviceVersion's value; with
                    // a ModuleID of 0 both type strings stay empty.
                    GetCurrentLoginCardInfo(out curCare_sn, out curCare_device_type, out curCare_type);

                    //屏详细信息
                    string width_list;
                    string hight_list;
                    string combition_list;
                    // Each out string is a comma list with one entry per display on the logged-in
                    // card's port, in the same order. Position i in the width, height and
                    // combination lists therefore describes the same screen. All three lists are
                    // empty when the port has no displays.
                    GetScreenInfo(out width_list, out hight_list, out combition_list);

                    //app启动
                    if (key == "启动")
                    {
                        // The startup event is reported at most once, because the flag is cleared
                        // after the report. Later calls with this key do nothing while the flag
                        // stays false.
                        if (_bIsFirstDataCome)
                        {
                            // The startup branch reads the asynchronous-device proxy's original
                            // equipment table, so _proxy must be of that type here. Any other type
                            // makes the cast throw, and the catch below logs it.
                            LCTServerMessageProxyAsyncDevice lct_proxy = (LCTServerMessageProxyAsyncDevice)_proxy;

                            string sn_list = "";
                            string module_id_list = "";
                            string device_type_list = "";
                            string type_list = "";
                            string control_sn_list = "";
                            // One pass appends an entry for each controller with a nonzero
                            // ModuleID to five parallel lists. Every list ends with the same
                            // count, and position i refers to the same controller in all of them.
                            foreach (KeyValuePair<string, EquipmentInfo> String_Acceptance_Calibration_Record in lct_proxy.OriginalEquipmentTable)
                            {
                                // Entries with ModuleID 0 are skipped entirely, so they appear in
                                // none of the five lists.
                                if (String_Acceptance_Calibration_Record.Value.ModuleID != 0)
                                {
                                    // Unlike the other lists, this one gets its comma before each
                                    // value. That is why it is trimmed at the front rather than
                                    // the back further down.
                                    module_id_list += string.Format(",{0}", String_Acceptance_Calibration_Record.Value.ModuleID);
                                    device_type_list += CustomTransform.GetDeviceTypeLanguage(CustomTransform.ModelIdToNSCarType((int)String_Acceptance_Calibration_Record.Value.ModuleID));
                                    device_type_list += ",";
                                    // Reuses curCare_type as a scratch value for each controller.
                                    // The startup payload sends type_list and does not read the
                                    // value GetCurrentLoginCardInfo left here.
                                    curCare_type = HardwareInfo.HardwareInfoList.IsAsynchronous((int)String_Acceptance_Calibration_Record.Value.ModuleID) ? "异步" : "同步";
                                    type_list += curCare_type;
                                    type_list += ",";
                                    // Asynchronous entries take their serial from the
                                    // AsyncDeviceVersion singleton rather than from the equipment
                                    // record. Synchronous entries use the record's FirstSenderSN.
                                    if (curCare_type == "异步")
                                    {
                                        sn_list += AsyncDeviceVersion.Instance().getIntSn();
                                    }
                                    else
                                    {
                                        sn_list += String_Acceptance_Calibration_Record.Value.FirstSenderSN;
                                    }
                                    sn_list += ",";
                                    // control_sn_list records the equipment's FirstSenderSN for
                                    // every entry, asynchronous or not, so for synchronous entries
                                    // it matches sn_list.
                                    control_sn_list += String_Acceptance_Calibration_Record.Value.FirstSenderSN;
                                    control_sn_list += ",";
                                }
                            }

                            // The separators are trimmed only when something was collected; with
                            // no qualifying controller, all five lists are sent as empty strings.
                            // Example: ModuleIDs 5 and 7 build module_id_list ",5,7", trimmed to
                            // "5,7", and serials a and b build "a,b,", trimmed to "a,b".
                            if (sn_list != "" && device_type_list != "")
                            {
                                // Only two lists are checked, but every qualifying controller adds
                                // an entry to all five. The other three are therefore nonempty too
                                // and can be trimmed the same way.
                                sn_list = sn_list.Substring(0, sn_list.Length - 1);
                                device_type_list = device_type_list.Substring(0, device_type_list.Length - 1);
                                type_list = type_list.Substring(0, type_list.Length - 1);
                                control_sn_list = control_sn_list.Substring(0, control_sn_list.Length - 1);
                                // Substring(1) drops the leading comma that module_id_list gets
                                // from its format string.
                                module_id_list = module_id_list.Substring(1);
                            }

                            // Device, OS and application version come from the ShenceDataConfig
                            // singleton. The controller fields are the joined lists built above.
                            var shence_data = new
                            {
                                //mac地址
                                mac = ShenceDataConfig.Instance().getMac(),
                                //操作系统
                                os = ShenceDataConfig.Instance().getOSVersion(),
                                // lct版本号
                                app_version = ShenceDataConfig.Instance().getLCTVersion(),
                                //接受卡sn号
                                sn = sn_list,
                                //接受卡类型
                                module_id = module_id_list,
                                //控制器sn
                                control_sn = control_sn_list,
                                //设备类型
                                device_types = device_type_list,
                                //接收卡类型 异步  同步
                                curcare_type = type_list
                            };

                            ShenceDataReport.getInstance().dataReport("lct_start", new List<object>()
                                { shence_data });
                            // The flag is cleared only after dataReport returns. If building or
                            // sending throws, the flag stays set and the next startup call tries
                            // again.
                            _bIsFirstDataCome = false;
                        }
                    }
                    else if (key == "保存下载")
                    {
                        // Nothing is reported unless the table holds a file id. The file name is
                        // read without a check, and a missing key gives null from the Hashtable
                        // indexer. A null table throws here, and the catch logs it.
                        if (tableData.Contains("file_id_var"))
                        {
                            // Of the lct_config_file payloads, only this save-and-download one
                            // carries module_id and a fixed operation_result of 1.
                            var screen_cache_list = new
                            {
                                //mac地址
                                mac = ShenceDataConfig.Instance().getMac(),
                                //操作系统
                                os = ShenceDataConfig.Instance().getOSVersion(),
                                // lct版本号
                                app_version = ShenceDataConfig.Instance().getLCTVersion(),
                                //是否组网数据
                                is_combination_file =  _curSystemType == SystemType.MultipleCombination?"是":"否",
                                //卡sn号
                                curcare_sn = curCare_sn,
                                //当前登录卡sn号
                                device_type = CloudServerManager.CurCare._sn,
                                //卡细分类型
                                device_detailed_type = curCare_device_type,
                                //module_id
                                module_id = CloudServerManager.CurCare._moduleID,
                                //同步-异步
                                curcare_type = curCare_type,
                                //操作 保存下载
                                operation = key,
                                operation_result = 1,
                                file_id = tableData["file_id_var"],
                                file_full_name = tableData["file_name_var"],
                                // 屏体长度
                                width_list = width_list,
                                //屏体高度
                                hight_list = hight_list,
                                //屏体组合
                                combition_list = combition_list
                            };
                            // Saves, cloud loads, batch downloads and local loads all report under
                            // the lct_config_file event name. They differ in the operation field
                            // and in their extra properties.
                            ShenceDataReport.getInstance().dataReport("lct_config_file", new List<object>()
                                { screen_cache_list });
                        }
                    }
                    else if (key == "云端加载" || key == "后门云端加载")
                    {
                        // The two cloud-load keys share one payload. The operation field keeps the
                        // exact key, so the two can still be told apart.
                        if (tableData.Contains("file_id_var"))
                        {
                            var screen_cache_list = new
                            {
                                //mac地址
                                mac = ShenceDataConfig.Instance().getMac(),
                                //操作系统
                                os = ShenceDataConfig.Instance().getOSVersion(),
                                // lct版本号
                                app_version = ShenceDataConfig.Instance().getLCTVersion(),
                                //是否组网数据
                                is_combination_file = _curSystemType == SystemType.MultipleCombination ? "是" : "否",
                                //卡sn号
                                curcare_sn = curCare_sn,
                                //当前登录卡sn号
                                device_type = CloudServerManager.CurCare._sn,
                                //卡细分类型
                                device_detailed_type = curCare_device_type,
                                //同步-异步
                                curcare_type = curCare_type,
                                //操作
                                operation = key,
                                file_id = tableData["file_id_var"],
                                file_full_name = tableData["file_name_var"],
                                // 屏体长度
                                width_list = width_list,
                                //屏体高度
                                hight_list = hight_list,
                                //屏体组合
                                combition_list = combition_list
                            };
                            ShenceDataReport.getInstance().dataReport("lct_config_file", new List<object>()
                                { screen_cache_list });
                        }
                    }
                    else if (key == "批量下载" || key == "后门批量下载")
                    {
                        // Batch downloads are gated on the file count instead of a file id, and
                        // they send that count as file_num.
                        if (tableData.Contains("file_num_var"))
                        {
                            var screen_cache_list = new
                            {
                                //mac地址
                                mac = ShenceDataConfig.Instance().getMac(),
                                //操作系统
                                os = ShenceDataConfig.Instance().getOSVersion(),
                                // lct版本号
                                app_version = ShenceDataConfig.Instance().getLCTVersion(),
                                //是否组网数据
                                is_combination_file = _curSystemType == SystemType.MultipleCombination ? "是" : "否",
                                //卡sn号
                                curcare_sn = curCare_sn,
                                //当前登录卡sn号
                                device_type = CloudServerManager.CurCare._sn,
                                //卡细分类型
                                device_detailed_type = curCare_device_type,
                                //同步-异步
                                curcare_type = curCare_type,
                                //操作
                                operation = key,
                                file_num = tableData["file_num_var"],
                                file_full_name = tableData["file_name_var"],
                                // 屏体长度
                                width_list = width_list,
                                //屏体高度
                                hight_list = hight_list,
                                //屏体组合
                                combition_list = combition_list
                            };
                            ShenceDataReport.getInstance().dataReport("lct_config_file", new List<object>()
                                { screen_cache_list });
                        }
                    }
                    else if (key == "本地加载" || key == "后门本地加载")
                    {
                        // Local loads have no file id, so the file name is both the gate and the
                        // only file field sent.
                        if (tableData.Contains("file_name_var"))
                        {
                            var screen_cache_list = new
                            {
                                //mac地址
                                mac = ShenceDataConfig.Instance().getMac(),
                                //操作系统
                                os = ShenceDataConfig.Instance().getOSVersion(),
                                // lct版本号
                                app_version = ShenceDataConfig.Instance().getLCTVersion(),
                                //是否组网数据
                                is_combination_file = _curSystemType == SystemType.MultipleCombination ? "是" : "否",
                                //卡sn号
                                curcare_sn = curCare_sn,
                                //当前登录卡sn号
                                device_type = CloudServerManager.CurCare._sn,
                                //卡细分类型
                                device_detailed_type = curCare_device_type,
                                //同步-异步
                                curcare_type = curCare_type,
                                //操作
                                operation = key,
                                file_full_name = tableData["file_name_var"],
                                // 屏体长度
                                width_list = width_list,
                                //屏体高度
                                hight_list = hight_list,
                                //屏体组合
                                combition_list = combition_list
                            };
                            ShenceDataReport.getInstance().dataReport("lct_config_file", new List<object>()
                                { screen_cache_list });
                        }
                    }
                    else if (key == "接收卡从文件载入")
                    {
                        // Loading the receiving card from a file is reported without any table
                        // check. Nothing on this path reads tableData, so the key also works with
                        // a null table.
                        var screen_cache_list = new
                        {
                            //mac地址
                            mac = ShenceDataConfig.Instance().getMac(),
                            //操作系统
                            os = ShenceDataConfig.Instance().getOSVersion(),
                            // lct版本号
                            app_version = ShenceDataConfig.Instance().getLCTVersion(),
                            //是否组网数据
                            is_combination_file = _curSystemType == SystemType.MultipleCombination ? "是" : "否",
                            //卡sn号
                            curcare_sn = curCare_sn,
                            //当前登录卡sn号
                            device_type = CloudServerManager.CurCare._sn,
                            //卡细分类型
                            device_detailed_type = curCare_device_type,
                            //module_id
                            module_id = CloudServerManager.CurCare._moduleID,
                            //同步-异步
                            curcare_type = curCare_type,
                            //操作
                            operation = key,
                            // 屏体长度
                            width_list = width_list,
                            //屏体高度
                            hight_list = hight_list,
                            //屏体组合
                            combition_list = combition_list
                        };
                        // Unlike the file branches above, this branch reports under
                        // lct_screen_config_page_click.
                        ShenceDataReport.getInstance().dataReport("lct_screen_config_page_click", new List<object>()
                        { screen_cache_list});
                    }
                    else if (key == "离线文件导出" )
                    {
                        // Offline file export is gated on the file name and uses the same
                        // page-click event name as the branch above.
                        if (tableData.Contains("file_name_var"))
                        {
                            var screen_cache_list = new
                            {
                                //mac地址
                                mac = ShenceDataConfig.Instance().getMac(),
                                //操作系统
                                os = ShenceDataConfig.Instance().getOSVersion(),
                                // lct版本号
                                app_version = ShenceDataConfig.Instance().getLCTVersion(),
                                //是否组网数据
                                is_combination_file = _curSystemType == SystemType.MultipleCombination ? "是" : "否",
                                //卡sn号
                                curcare_sn = curCare_sn,
                                //当前登录卡sn号
                                device_type = CloudServerManager.CurCare._sn,
                                //卡细分类型
                                device_detailed_type = curCare_device_type,
                                //module_id
                                module_id = CloudServerManager.CurCare._moduleID,
                                //同步-异步
                                curcare_type = curCare_type,
                                //操作
                                operation = key,
                                file_full_name = tableData["file_name_var"],
                                // 屏体长度
                                width_list = width_list,
                                //屏体高度
                                hight_list = hight_list,
                                //屏体组合
                                combition_list = combition_list
                            };
                            ShenceDataReport.getInstance().dataReport("lct_screen_config_page_click", new List<object>()
                        { screen_cache_list});
                        }
                    }
                    else if (key == "显示屏配置" || key == "一键配置" || key == "屏老板/屏博士" || key == "亮度" || key == "校正"
                        || key == "画面控制" || key == "监控" || key == "多功能卡" || key == "测试工具" || key == "画质引擎"
                        || key == "重新连接" || key == "多屏管理" || key == "硬件信息" || key == "预存画面" || key == "高级颜色配置"
                        || key == "显示屏效果调节" || key == "点检" || key == "多批次调节" || key == "控制器箱体配置文件导入" ||
                        key == "调节亮暗线" || key == "灯板ID设置" || key == "亮点修正" || key == "液晶清零" || key == "误码率检测" || key == "本地备份文件")
                    {
                        // Home-page clicks send only the machine fields, the combination flag and
                        // the key. They use neither the card info, the screen lists computed
                        // above, nor the table.
                        var click_info = new
                        {
                            //mac地址
                            mac = ShenceDataConfig.Instance().getMac(),
                            //操作系统
                            os = ShenceDataConfig.Instance().getOSVersion(),
                            // lct版本号
                            app_version = ShenceDataConfig.Instance().getLCTVersion(),
                            // 是否组合文件
                            is_combination_file = _curSystemType == SystemType.MultipleCombination ? "是" : "否",
                            //操作数据
                            operation = key
                        };
                        // Every listed home-page key goes to lct_home_page_click, so the event is
                        // told apart only by its operation field.
                        ShenceDataReport.getInstance().dataReport("lct_home_page_click", new List<object>()
                        { click_info});
                    }
                    else if (key == "备份绑定")
                    {
                        // All five keys must be present or nothing is sent. The values are sent as
                        // they are stored in the table.
                        if(tableData.Contains("username_var") && tableData.Contains("screen_name_list_var")
                            && tableData.Contains("file_name_var")&& tableData.Contains("result_var") && tableData.Contains("lct_node_var"))
                        {
                            var screen_cache_list = new
                            {
                                //mac地址
                                mac = ShenceDataConfig.Instance().getMac(),
                                //操作系统
                                os = ShenceDataConfig.Instance().getOSVersion(),
                                // lct版本号
                                app_version = ShenceDataConfig.Instance().getLCTVersion(),
                                //是否组网数据
                                is_combination_file = _curSystemType == SystemType.MultipleCombination ? "是" : "否",
                                //卡sn号
                                curcare_sn = curCare_sn,
                                //当前登录卡sn号
                                device_type = CloudServerManager.CurCare._sn,
                                //卡细分类型
                                device_detailed_type = curCare_device_type,
                                //module_id
                                module_id = CloudServerManager.CurCare._moduleID,
                                //同步-异步
                                curcare_type = curCare_type,
                                //备份绑定
                                operation = key,
                                //账号
                                login_name = tableData["username_var"],
                                //绑定屏体名称
                                screen_name = tableData["screen_name_list_var"],
                                //备份文件全称
                                file_full_name = tableData["file_name_var"],
                                //操作回复
                                operation_responses = tableData["result_var"],
                                // 屏体长度
                                width_list = width_list,
                                //屏体高度
                                hight_list = hight_list,
                                //屏体组合
                                combition_list = combition_list,
                                //进入lct前节点
                                lct_node = tableData["lct_node_var"]
                            };
                            ShenceDataReport.getInstance().dataReport("lct_bind_screen", new List<object>()
                            { screen_cache_list});
                        }
                    }
                    else if (key == "注册绑定")
                    {
                        // For register binding, the card and screen fields come from the table's
                        // comma lists rather than from the logged-in card. The card info and
                        // screen lists computed above are not sent in this payload.
                        if (tableData.Contains("username_var") && tableData.Contains("screen_name_list_var")
                            && tableData.Contains("sn_list") && tableData.Contains("port_list") && tableData.Contains("width_list")
                            && tableData.Contains("hight_list") && tableData.Contains("result_var") )
                        {
                            var screen_cache_list = new
                            {
                                //mac地址
                                mac = ShenceDataConfig.Instance().getMac(),
                                //操作系统
                                os = ShenceDataConfig.Instance().getOSVersion(),
                                // lct版本号
                                app_version = ShenceDataConfig.Instance().getLCTVersion(),
                                //是否组网数据
                                is_combination_file = _curSystemType == SystemType.MultipleCombination ? "是" : "否",
                                //卡sn号
                                curcare_sn_list = tableData["sn_list"],
                                //卡sn号
                                curcare_sn = tableData["sn_list"],
                                //卡类型
                                device_type = GetRegisterScreensDeviceType(tableData["sn_list"].ToString()),// 异步 ，同步
                                //卡细分类型
                                device_detailed_type = GetRegisterScreensSnType(tableData["sn_list"].ToString()),
                                //操作
                                operation = key,
                                //账号
                                login_name = tableData["username_var"],
                                //绑定屏体名称
                                screen_name = tableData["screen_name_list_var"],
                                //操作回复
                                operation_responses = tableData["result_var"],
                                // 屏体长度
                                width_list = tableData["width_list"],
                                //屏体高度
                                hight_list = tableData["hight_list"],
                                //屏体组合
                                combition_list = GetRegisterScreensType(tableData["port_list"].ToString())
                            };
                            // Register binding, backup binding and the delayed-backup branch below
                            // all share the lct_bind_screen event name.
                            ShenceDataReport.getInstance().dataReport("lct_bind_screen", new List<object>()
                            { screen_cache_list});
                        }
                    }
                    else if (key == "延迟备份绑定")
                    {
                        // Delayed backup binding sends context as operation_responses and
                        // result_var as operation_result. Backup binding above sends result_var as
                        // operation_responses instead.
                        if (tableData.Contains("screen_name_list_var") && tableData.Contains("context")
                            && tableData.Contains("username_var")  && tableData.Contains("result_var") )
                        {
                            var screen_cache_list = new
                            {
                                //mac地址
                                mac = ShenceDataConfig.Instance().getMac(),
                                //操作系统
                                os = ShenceDataConfig.Instance().getOSVersion(),
                                // lct版本号
                                app_version = ShenceDataConfig.Instance().getLCTVersion(),
                                //是否组网数据
                                is_combination_file = _curSystemType == SystemType.MultipleCombination ? "是" : "否",
                                //操作
                                operation = key,
                                module_id = CloudServerManager.CurCare._moduleID,
                                //账号
                                login_name = tableData["username_var"],
                                //绑定屏体名称
                                screen_name = tableData["screen_name_list_var"],
                                //操作回复
                                operation_responses = tableData["context"],
                                //操作结果
                                operation_result = tableData["result_var"],
                            };
                            ShenceDataReport.getInstance().dataReport("lct_bind_screen", new List<object>()
                            { screen_cache_list});
                        }
                    }
                    else if(key == "点屏固化成功" || key == "确认备份" || key == "取消备份" ||key == "发送" || key == "发送到硬件" || key == "发送到接收卡")
                    {
                        // These keys go through ShenceHelper.SendMessageBySC instead of
                        // ShenceDataReport, with fixed platform and channel strings. They need no
                        // table entries.
                        var mbrc_exception = new
                        {
                            //mac地址
                            mac = ShenceDataConfig.Instance().getMac(),
                            //操作系统
                            os = ShenceDataConfig.Instance().getOSVersion(),
                            // lct版本号
                            app_version = ShenceDataConfig.Instance().getLCTVersion(),
                            //操作
                            operation = key,
                            //卡sn号
                            curcare_sn = curCare_sn,
                            //当前登录卡sn号
                            device_type = CloudServerManager.CurCare._sn,
                            //卡细分类型
                            device_detailed_type = curCare_device_type,
                            //同步-异步
                            curcare_type = curCare_type,
                            //是否组网数据
                            is_combination_file = _curSystemType == SystemType.MultipleCombination? "是":"否",
                            module_id = CloudServerManager.CurCare._moduleID,
                            operation_platform = "LCT",
                            operation_chanel = "桌面软件",
                            // 屏体长度
                            width_list = width_list,
                            //屏体高度
                            hight_list = hight_list,
                            //屏体组合
                            combition_list = combition_list
                        };
                        // reportShenCeData also sends operation_LCT through SendMessageBySC, so
                        // operation events from both methods share one event name.
                        ShenceHelper.SendMessageBySC("operation_LCT", new List<object>()
                        { mbrc_exception});
                    }
                    else if(key == "云端恢复发送卡" || key == "云端恢复接收卡" || key == "云端恢复连屏" || key == "本地恢复发送卡" || key == "本地恢复接收卡" || key == "本地恢复连屏")
                    {
                        // The six restore keys (cloud or local, for the sending card, the
                        // receiving card or the screen connection) report only when all four table
                        // entries exist.
                        if(tableData.Contains("context") && tableData.Contains("lct_node_var")
                           && tableData.Contains("file_name_var") && tableData.Contains("result_var"))
                        {
                            var mbrc_exception = new
                            {
                                //mac地址
                                mac = ShenceDataConfig.Instance().getMac(),
                                //操作系统
                                os = ShenceDataConfig.Instance().getOSVersion(),
                                // lct版本号
                                app_version = ShenceDataConfig.Instance().getLCTVersion(),
                                //操作
                                operation = key,
                                //卡sn号
                                curcare_sn = curCare_sn,
                                //当前登录卡sn号
                                device_type = CloudServerManager.CurCare._sn,
                                //卡细分类型
                                device_detailed_type = curCare_device_type,
                                //同步-异步
                                curcare_type = curCare_type,
                                //module_id
                                module_id = CloudServerManager.CurCare._moduleID,
                                //是否组网数据
                                is_combination_file = _curSystemType == SystemType.MultipleCombination ? "是" : "否",
                                // 屏体长度
                                width_list = width_list,
                                //屏体高度
                                hight_list = hight_list,
                                //屏体组合
                                combition_list = combition_list,
                                //操作信息
                                context = tableData["context"],
                                //进入lct前节点
                                lct_node = tableData["lct_node_var"],
                                //文件名
                                file_name = tableData["file_name_var"],
                                //操作结果
                                result = tableData["result_var"]
                            };
                            // Restore results go to lct_recovery. Their context, lct_node,
                            // file_name and result fields come straight from the table.
                            ShenceHelper.SendMessageBySC("lct_recovery", new List<object>()
                        { mbrc_exception});
                        }
                    }
                    else if(key == "全屏黑屏诊断" ||key == "局部黑屏诊断"|| key == "亮度诊断"|| key == "4G问题诊断" || key == "有线网络诊断" || key == "点击获取帮助")
                    {
                        // Diagnostics read result and reason without a Contains check, so a
                        // missing key sends null. A null table throws and is logged.
                        var mbrc_exception = new
                        {
                            //mac地址
                            mac = ShenceDataConfig.Instance().getMac(),
                            //操作系统
                            os = ShenceDataConfig.Instance().getOSVersion(),
                            // lct版本号
                            app_version = ShenceDataConfig.Instance().getLCTVersion(),
                            //操作
                            operation = key,
                            //卡sn号
                            curcare_sn = curCare_sn,
                            //当前登录卡sn号
                            device_type = CloudServerManager.CurCare._sn,
                            //卡细分类型
                            device_detailed_type = curCare_device_type,
                            //同步-异步
                            curcare_type = curCare_type,
                            //是否组网数据
                            is_combination_file = _curSystemType == SystemType.MultipleCombination ? "是" : "否",
                            //module_id
                            module_id = CloudServerManager.CurCare._moduleID,
                            operation_platform = "LCT",
                            operation_chanel = "桌面软件",
                            // 屏体长度
                            width_list = width_list,
                            //屏体高度
                            hight_list = hight_list,
                            //屏体组合
                            combition_list = combition_list,
                            //操作结果
                           result = tableData["result"],
                           //原因
                            reason = tableData["reason"]
                        };
                        // Troubleshooting keys go to lct_troubleshooting with the same card and
                        // screen fields as the restore events, plus result and reason.
                        ShenceHelper.SendMessageBySC("lct_troubleshooting", new List<object>()
                        { mbrc_exception});
                    }

                }
                catch (Exception exp)
                {  
                    // The catch only logs, so the event for this call is dropped.
                    SystemLogCtrl.Error("Error:" + exp.ToString());
                }
            });
        }

        /// <summary>
        /// Builds one "同步" entry for each comma-separated item of snList, whatever the item's
        /// value. Example: "A,B,C" gives "同步,同步,同步", while null or empty input gives an empty
        /// string.
        /// </summary>
        private string GetRegisterScreensDeviceType(string snList)
        {
            string register_device_type = "";
            if (!string.IsNullOrEmpty(snList))
            {
                // Split keeps empty items, so "A,,B" counts as three entries and gives three
                // labels.
                string[] sn = snList.Split(',');
                foreach (string tempSn in sn)
                {
                    register_device_type += "同步" + ",";
                }
            }
            if (!string.IsNullOrEmpty(register_device_type))
            { 
                // Drops the comma added after the last entry.
                register_device_type = register_device_type.Substring(0, register_device_type.Length - 1);
            }
            return register_device_type;
        }

        /// <summary>
        /// For each serial in snList, finds the first equipment record whose FirstSenderSN equals
        /// the serial minus its last three characters. It then appends CustomTransform's
        /// device-type text for that record's ModuleID. A serial with no match adds nothing, so the
        /// result can have fewer entries than snList. Example: "ABC123001" is compared as "ABC123".
        /// </summary>
        private string GetRegisterScreensSnType(string snList)
        {
            string register_sn_type = "";
            if (!string.IsNullOrEmpty(snList))
            {
                string[] sn = snList.Split(',');
                foreach (string tempSn in sn)
                {
                    foreach (var pair in this._proxy.EquipmentTable)
                    {
                        if (tempSn.Substring(0, tempSn.Length - 3) == pair.Value.FirstSenderSN)
                        {
                            register_sn_type += CustomTransform.GetDeviceTypeLanguage(CustomTransform.ModelIdToNSCarType((int)pair.Value.ModuleID)) + ",";
                            // Stops at the first matching record, so one serial adds at most one
                            // entry even if several records share its sender serial.
                            break;
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(register_sn_type))
            {
                register_sn_type = register_sn_type.Substring(0, register_sn_type.Length - 1);
            }
            return register_sn_type;
        }

        /// <summary>
        /// Maps a comma list of port names to a comma list of screen kinds, adding one entry for
        /// each item found in _allCommPortLedDisplayDic. A run of equal consecutive ports indexes
        /// successive displays on that port. Example: "COM3,COM3,COM4" reads COM3's displays 0 and
        /// 1, then COM4's display 0, while "COM3,COM4,COM3" reads COM3's display 0 twice.
        /// </summary>
        private string GetRegisterScreensType(string portList)
        {
            //multiple 组合
            string type = "";
            // Any exception is swallowed, and whatever text was built before it is returned.
            try
            {
                if (!string.IsNullOrEmpty(portList))
                {
                    string[] port_del_list = portList.Split(',');
                    // repeat_count is the position within the current run of equal ports, and it
                    // resets to 0 whenever the port changes.
                    int repeat_count = 0;
                    string port_ = "";
                    foreach (string tempPort in port_del_list)
                    {
                        // Each item is compared only with the item just before it, not with all
                        // earlier items.
                        if (port_ == tempPort)
                        {
                            repeat_count++;
                        }
                        else
                        {
                            repeat_count = 0;
                            port_ = tempPort;
                        }

                        // Ports missing from the dictionary are skipped, so the output can be
                        // shorter than the input list.
                        if (_allCommPortLedDisplayDic.ContainsKey(tempPort))
                        {
                            // 组合数据
                            LEDDisplyType sn_type = _allCommPortLedDisplayDic[tempPort][repeat_count].Type;
                            // Only the StandardType name maps to "标准屏"; every other LEDDisplyType
                            // value becomes "复杂屏".
                            type += (System.Enum.GetName(typeof(LEDDisplyType), sn_type) == "StandardType" ? "标准屏" : "复杂屏");
                            type += ",";

                        }
                    }
                }
                // The trailing comma is removed only when at least one port matched.
                if (!string.IsNullOrEmpty(type))
                {
                    type = type.Substring(0, type.Length - 1);
                }
            }
            catch
            {
            }
            
            return type;
        }

        /// <summary>
        /// Fills in the logged-in card's serial, detail type and sync/async label from
        /// CloudServerManager.CurCare, which the callers then reuse across payload fields.
        /// </summary>
        private void GetCurrentLoginCardInfo(out string sn, out string detailtype, out string type)
        {
            sn = CloudServerManager.CurCare._sn;

            // 细分类型
            detailtype = "";
            // 类型 默认值
            type = "";
            // With ModuleID 0, both type strings keep their empty defaults, the async check below
            // cannot match, and the serial stays CurCare._sn.
            if (CloudServerManager.CurCare._moduleID != 0)
            {
                // 细分类型
                detailtype = CustomTransform.GetDeviceTypeLanguage(CustomTransform.ModelIdToNSCarType((int)CloudServerManager.CurCare._moduleID));
                // 类型
                // 匹配model list判定异步同步
                type = HardwareInfo.HardwareInfoList.IsAsynchronous((int)CloudServerManager.CurCare._moduleID) ? "异步" : "同步";
            }
            // 异步下若为离线文件 则显示为文件中的卡sn
            if (type.Equals("异步"))
            {
                // Only asynchronous cards take their serial from AsyncDeviceVersion's RealSN; all
                // other cards keep CurCare._sn.
                sn = AsyncDeviceVersion.Instance().RealSN;
            }
        }

        /// <summary>
        /// Maps an NSCardType to a display string. Several enum values share one string: three VSP
        /// values map to one string, and two iLGSendCard values map to another.
        /// </summary>
        private string GetDeviceTypeLanguage(NSCardType deviceType)
        {
            string t = string.Empty;
            switch (deviceType)
            {
                case NSCardType.MCTRL500:
                    t = "MCTRL500";
                    break;

                case NSCardType.MCTRL300_1:
                    t = "MCTRL300";
                    break;

                case NSCardType.MCTRL700:
                    t = "MCTRL700";
                    break;
                case NSCardType.MCTRL600:
                    t = "MCTRL600/660";
                    break;
                case NSCardType.MSD300:
                    t = "J6";
                    break;
                case NSCardType.MCTRL660PRO:
                    t = "MCTRL660 PRO";
                    break;
                case NSCardType.iLGMainCard:
                    t = "E510";
                    break;
                case NSCardType.MCTRL_R5:
                    t = "MCTRL660 ROE";
                    break;
                case NSCardType.VSP900:
                case NSCardType.VSP6_8:
                case NSCardType.VSP10P:
                    t = "E8000";
                    break;
                case NSCardType.iLGSendCardPro:
                    t = "4K-Prime";
                    break;
                case NSCardType.VSP900_Jr:
                    t = "NovaPro UHD";
                    break;
                case NSCardType.iLGSendCard_VSP30:
                    t = "NovaPro UHD Jr";
                    break;
                case NSCardType.iLGSendCard_Jr300_Pro:
                case NSCardType.iLGSendCard_mini300_Pro:
                    t = "H series";
                    break;
                case NSCardType.VX4S_HS_SendingCard_N:
                    t = "VX4S-N";
                    break;
                case NSCardType.HD_U4S_HS_N:
                    t = "K4S-N";
                    break;
                case NSCardType.VSP2_8:
                    t = "DP 4K 1-3";
                    break;
                case NSCardType.MP8000:
                    t = "MP8-JF";
                    break;
                case NSCardType.SDCP300:
                    t = "DS-D43V32";
                    break;
                case NSCardType.MCTRL2000:
                    t = "MCTRL2000";
                    break;
                case NSCardType.VC6_PRO:
                    t = "VC6 Pro";
                    break;
                case NSCardType.VC10_PRO:
                    t = "VC10 Pro";
                    break;
                case NSCardType.VX400_PRO:
                    t = "VX400 Pro";
                    break;
                case NSCardType.VX600_PRO:
                    t = "VX600 Pro";
                    break;
                case NSCardType.VX1000_PRO:
                    t = "VX1000 Pro";
                    break;
                case NSCardType.VX2000_PRO:
                    t = "VX2000 Pro";
                    break;
                // Any value without a case falls back to ToString. That gives the member name, or
                // the number as text for a value the enum does not define.
                default:
                    t = deviceType.ToString();
                    break;
            }
            return t;
        }

        /// <summary>
        /// Lists the width, height and kind of every display on the logged-in card's port. Example:
        /// a 1920x1080 StandardType display and a 640x480 display of another type give "1920,640",
        /// "1080,480" and "标准屏,复杂屏".
        /// </summary>
        private void GetScreenInfo(out string widthList, out string heightList, out string combitionList)
        {
            widthList = "";
            heightList = "";
            combitionList = "";
            string port = CloudServerManager.CurCare._port_name;
            // A port with no entry in _allCommPortLedDisplayDic leaves all three lists empty.
            if (_allCommPortLedDisplayDic.ContainsKey(port))
            {
                foreach (var ledDisplay in _allCommPortLedDisplayDic[port])
                {
                    widthList += ledDisplay.GetScreenSize().Width.ToString();
                    widthList += ",";
                    heightList += ledDisplay.GetScreenSize().Height.ToString();
                    heightList += ",";
                    combitionList += System.Enum.GetName(typeof(LEDDisplyType), ledDisplay.Type) == "StandardType" ? "标准屏" : "复杂屏";
                    combitionList += ",";
                }
            }
            // The three lists grow together, so they are either all empty or all trimmed of their
            // final comma.
            if (!string.IsNullOrEmpty(widthList) && !string.IsNullOrEmpty(heightList) && !string.IsNullOrEmpty(combitionList))
            {
                widthList = widthList.Substring(0, widthList.Length - 1);
                heightList = heightList.Substring(0, heightList.Length - 1);
                combitionList = combitionList.Substring(0, combitionList.Length - 1);
            }
        }

       

        #region 神测数据

        /// <summary>
        /// 保存上报
        /// </summary>
        /// <param name="operation"></param>
        private void reportShenCeData(string operation)
        {
            //神策修复app启动多次性能事件
            Task.Factory.StartNew(() =>
            {

                // Only "安装" and "连屏" do any work; any other operation starts a task that ends at
                // once.
                if (operation == "安装")
                {
                    //第一次启动 记录一次安装事件
                    SystemLogCtrl.Info(String.Format("devuser test0 :{0}", ConfigurationManager.AppSettings["FirstLaunch"]));

                    // The FirstLaunch app setting gates the install event. A missing setting
                    // converts to false, so nothing is sent.
                    if (Convert.ToBoolean(ConfigurationManager.AppSettings["FirstLaunch"]))
                    {
                        // The setting is written to false before the event is built and sent. A
                        // failure while sending therefore does not leave the flag set for a retry.
                        AppConfigSetting.SetConfigValue("FirstLaunch", "false");
                        var shence_data = new
                        {
                            //mac地址
                            mac = ShenceDataConfig.Instance().getMac(),
                            //操作系统
                            os = ShenceDataConfig.Instance().getOSVersion(),
                            // lct版本号
                            app_version = ShenceDataConfig.Instance().getLCTVersion(),
                            //操作 安装
                            operation = "安装",
                            //卡sn号
                            curcare_sn = "",
                            //卡类型
                            device_type = "",// 异步 ，同步
                            //卡细分类型
                            device_detailed_type = "",
                            operation_platform = "LCT",
                            operation_chanel = "桌面软件"
                        };
                        ShenceHelper.SendMessageBySC("operation_LCT", new List<object>()
                            { shence_data });
                    }
                }
                else if (operation == "连屏")
                {
                    // Collects one payload for each newly seen synchronous controller and sends
                    // them all in a single call.
                    var shence_data = new List<object>();

                    //多台控制器时，需要上报每一台
                    lock (_proxy.EquimentObject)
                    {
                        // The lock on EquimentObject covers enumerating EquipmentTable, updating
                        // _DeviceList and the send below.
                        foreach (string key in this._proxy.EquipmentTable.Keys)
                        {
                            // A controller is reported only while _DeviceList does not yet hold
                            // its FirstSenderSN, which is added on the first report. Asynchronous
                            // ModuleIDs are never reported here.
                            EquipmentInfo equipmentInfo_in_Proxy = this._proxy.EquipmentTable[key];
                            //过滤相同的控制器和异步设备
                            if (!_DeviceList.Contains(equipmentInfo_in_Proxy.FirstSenderSN) && !HardwareInfo.HardwareInfoList.IsAsynchronous((int)equipmentInfo_in_Proxy.ModuleID))
                            {
                                //记录已上报的控制器
                                _DeviceList.Add(equipmentInfo_in_Proxy.FirstSenderSN);

                                // module_id holds the sender serial and module_type the ModuleID.
                                // device_detailed_type is the NSCardType member name for that
                                // ModuleID, or null when no member has that value.
                                var screen_cache = new
                                {
                                    //mac地址
                                    mac = ShenceDataConfig.Instance().getMac(),
                                    //操作系统
                                    os = ShenceDataConfig.Instance().getOSVersion(),
                                    // lct版本号
                                    app_version = ShenceDataConfig.Instance().getLCTVersion(),
                                    //操作 连接
                                    operation = operation,
                                    //卡类型
                                    device_type = "同步",
                                    //卡sn号
                                    curcare_sn = equipmentInfo_in_Proxy.FirstSenderSN,
                                    //卡细分类型
                                    device_detailed_type = Enum.GetName(typeof(NSCardType), equipmentInfo_in_Proxy.ModuleID),
                                    //卡sn号
                                    module_id = equipmentInfo_in_Proxy.FirstSenderSN,
                                    module_type = equipmentInfo_in_Proxy.ModuleID,
                                    //操作平台
                                    operation_platform = "LCT",
                                    operation_chanel = "桌面软件",
                                    //是否组网数据
                                    is_combination_file =  _curSystemType == SystemType.MultipleCombination?"是":"否"
                                };
                                shence_data.Add(screen_cache);

                            }
                        }
                        // Nothing is sent when every controller was already reported or is
                        // asynchronous.
                        if (shence_data.Count > 0)
                        {
                            ShenceHelper.SendMessageBySC("operation_LCT", shence_data);
                        }
                    }
                }
            });
        }
        #endregion
        #endregion
        #region 密码文件生成
        /// <summary>
        /// 密码日志文件创建
        /// </summary>
        private void CreateDefaultPasswordFile()
        {
            // The file goes to Resource\PassWord.xml under the application's startup folder; the
            // format call only appends that relative path.
            string passwordFilePath = String.Format(Application.StartupPath + "{0}", "\\Resource\\PassWord.xml");//文件路径
            // Uses the name of PasswordLogType's default value, the member equal to zero, as the
            // password type.
            string type = default(PasswordLogType).ToString();//密码类型
            //生成默认Xml文件
            PasswordLogFile.CreateDefaultPasswordFile(passwordFilePath, type, "<DEFAULT_PASSWORD>");
        }

        #endregion
    }
}
