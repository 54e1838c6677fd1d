/*
 * Builds brightness-related log records and stores each one as a SQL insert into the
 * brightadjustlog table through MonitorDataAccessor. Each internal logging method fills a
 * BrightLogStruct from its inputs. Private helpers turn lists, byte data and addresses into short
 * text, and InsertBrightLog then escapes that text, adds a description of the ACK code and sends a
 * single command. Most logging methods do this on a background task and record a LogFail row
 * through InserFailLog when something throws. BrightAdjustToLog runs on the caller's thread and
 * reports errors to SystemLogCtrl instead. CleanRedundantLogs deletes rows older than three months
 * by comparing against the Ticks value kept in the first column.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Nova.Monitoring.DAL;
using SyveTra.GigabitSystem.MonitorDataAccessor;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Assistant;
using SmartBright;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.Log;

namespace Nova.Monitoring.MarsMonitorDataReader
{
    /// <summary>
    /// Stateless helper with no fields, so calls from several threads share nothing but the data
    /// accessor singleton.
    /// </summary>
    public static class BrightLog
    {
        #region - 亮度调节相关日志 -

        /// <summary>
        /// 读取屏体亮度并记录日志
        /// </summary>
        /// <param name="smartBrightNode"></param>
        /// <param name="readScannerBright"></param>
        /// <param name="allPortBright"></param>
        internal static void ReadBrightToLog(SmartBrightNode smartBrightNode, ReadDataStruct readScannerBright, List<int> allPortBright, ACK ACK)
        {
            // Fire-and-forget: the caller returns before the row is written, and the node's
            // properties are read only when the task runs, so the row holds their values at that
            // moment.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // DataPackage records only the read length (for example "DL:16"), not the
                    // bytes read back; AllResult holds the per-port brightness list as a JSON
                    // array.
                    BrightLogStruct log = new BrightLogStruct()
                    {
                        Time = DateTime.Now,
                        ScreenSN = smartBrightNode.SN,
                        AdjustType = smartBrightNode.OneSmartBrightConfig.ScheduleType,
                        DestinationScanner = GetScannerAddrsJson(smartBrightNode.ScreenAddr.ScannerAddrs),
                        DataPackage = GetReadDataJson(readScannerBright),
                        AdjustMode = smartBrightNode.ScreenAddr.SendMode,
                        ChipType = smartBrightNode.ScreenAddr.ChipType,
                        AllResult = ListJsonSerialize<int>(allPortBright),
                        ACK = ACK
                    };
                    InsertBrightLog(log);
                }
                catch (Exception ex)
                {
                    // The failure row goes through the same insert path, with the method name as a
                    // prefix so the source can be found in the table.
                    InserFailLog("ReadBrightToLog >>" + ex.Message);
                }
            });
        }

        /// <summary>
        /// 调亮度到发送亮度并将亮度日志存储到数据库中
        /// </summary>
        /// <param name="smartBrightNode"></param>
        /// <param name="writeBright"></param>
        /// <param name="res"></param>
        internal static void BrightAdjustToLog(SmartBrightNode smartBrightNode, WriteDataStruct writeBright, List<bool> res, ACK ACK)
        {
            // Computed outside the try, so an exception from formatting the write data reaches the
            // caller rather than SystemLogCtrl.
            string writeBrightJson = GetWriteBrightJson(writeBright);
            // Writes at most the first four characters of the hex text, which is the "0x" prefix
            // plus the first byte. For Data {0x1A,0x2B}, "0x1A-2B" becomes "0x1A"; a null
            // writeBright gives an empty string.
            SystemLogCtrl.Info(writeBrightJson.Length > 4 ? writeBrightJson.Substring(0, 4) : writeBrightJson);
            // Unlike the other logging methods, this one is synchronous, so the database insert
            // blocks the caller.
            try
            {
                // DataPackage holds the full hex string of every byte sent, unlike the
                // four-character line written to the system log above.
                BrightLogStruct log = new BrightLogStruct()
                {
                    Time = DateTime.Now,
                    ScreenSN = smartBrightNode.SN,
                    AdjustType = smartBrightNode.OneSmartBrightConfig.ScheduleType,
                    DestinationScanner = GetScannerAddrsJson(smartBrightNode.ScreenAddr.ScannerAddrs),
                    DataPackage = GetWriteBrightJson(writeBright),
                    AdjustMode = smartBrightNode.ScreenAddr.SendMode,
                    ChipType = smartBrightNode.ScreenAddr.ChipType,
                    AllResult = ListJsonSerialize<bool>(res),
                    ACK = ACK
                };
                InsertBrightLog(log);
            }
            catch (Exception ex)
            {
                // Errors go to the system log, not to a LogFail row in the table.
                SystemLogCtrl.Error(ex.Message);
            }
        }

        /// <summary>
        /// 发送Gamma值并将亮度日志存储到数据库中
        /// </summary>
        /// <param name="smartBrightNode"></param>
        /// <param name="gammaFileStruct"></param>
        /// <param name="res"></param>
        internal static void SendGammaToLog(SmartBrightNode smartBrightNode, WriteFileStruct gammaFileStruct, List<bool> res, ACK ACK)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Only the gamma file name is stored, not its contents; AllResult is the
                    // per-target success list as JSON, such as [true,false].
                    BrightLogStruct log = new BrightLogStruct()
                    {
                        Time = DateTime.Now,
                        ScreenSN = smartBrightNode.SN,
                        AdjustType = smartBrightNode.OneSmartBrightConfig.ScheduleType,
                        DestinationScanner = GetScannerAddrsJson(smartBrightNode.ScreenAddr.ScannerAddrs),
                        DataPackage = GetFileStructJson(gammaFileStruct),
                        AdjustMode = smartBrightNode.ScreenAddr.SendMode,
                        ChipType = smartBrightNode.ScreenAddr.ChipType,
                        AllResult = ListJsonSerialize<bool>(res),
                        ACK = ACK
                    };
                    InsertBrightLog(log);
                }
                catch (Exception ex)
                {
                    InserFailLog("SendGammaToLog >>" + ex.Message);
                }
            });
        }

        /// <summary>
        /// 更改超级屏物理属性并记录日志
        /// </summary>
        /// <param name="supperDisplayList"></param>
        /// <param name="ack"></param>
        internal static void ChangeSupperDisplayToLog(List<SupperDisplay> supperDisplayList, ACK ack)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Only time, data and code are set. ScreenSN, DestinationScanner and AllResult
                    // stay null and are written as empty text, and the enum columns store the
                    // default value 0.
                    BrightLogStruct log = new BrightLogStruct()
                    {
                        Time = DateTime.Now,
                        DataPackage = ListJsonSerialize<SupperDisplay>(supperDisplayList),
                        ACK = ack
                    };
                    InsertBrightLog(log);
                }
                catch (Exception ex)
                {
                    InserFailLog("ChangeSupperDisplayToLog >>" + ex.Message);
                }
            });
        }

        /// <summary>
        /// 写入屏体亮度配置表
        /// </summary>
        /// <param name="displayUDID"></param>
        /// <param name="config"></param>
        /// <param name="ack"></param>
        internal static void ScreenInfoToLog(string displayUDID, DisplaySmartBrightEasyConfig config, ACK ack)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // The adjust type, send mode and chip type are fixed placeholders, because a
                    // configuration entry is not tied to one adjustment. The config object is
                    // serialized whole into DataPackage.
                    BrightLogStruct log = new BrightLogStruct()
                    {
                        Time = DateTime.Now,
                        ScreenSN = displayUDID,
                        AdjustType = SmartBrightAdjustType.Unknow,
                        DestinationScanner = null,
                        DataPackage = JsonSerialize<DisplaySmartBrightEasyConfig>(config),
                        AdjustMode = SendBrightMode.SendBrightByPort,
                        ChipType = ChipType.Unknown,
                        AllResult = null,
                        ACK = ack
                    };
                    InsertBrightLog(log);
                }
                catch (Exception ex)
                {
                    InserFailLog("ScreenInfoToLog >>" + ex.Message);
                }
            });
        }

        /// <summary>
        /// 记录一个string类型的日志
        /// </summary>
        /// <param name="displayUDID"></param>
        /// <param name="ex"></param>
        /// <param name="ack"></param>
        internal static void StringInfoToLog(string displayUDID, string ex, ACK ack)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Generic entry point for free-text messages; the "ex" parameter is the
                    // message text, and it is stored unchanged in DataPackage.
                    BrightLogStruct log = new BrightLogStruct()
                    {
                        Time = DateTime.Now,
                        ScreenSN = displayUDID,
                        AdjustType = SmartBrightAdjustType.Unknow,
                        DestinationScanner = null,
                        DataPackage = ex,
                        AdjustMode = SendBrightMode.SendBrightByPort,
                        ChipType = ChipType.Unknown,
                        AllResult = null,
                        ACK = ack
                    };
                    InsertBrightLog(log);
                }
                catch (Exception exc)
                {
                    InserFailLog("StringInfoToLog >>" + exc.Message);
                }
            });
        }

        /// <summary>
        /// 组建屏体信息记日志
        /// </summary>
        /// <param name="displayUDID"></param>
        /// <param name="screenAddr"></param>
        /// <param name="ack"></param>
        internal static void BuildScreenInfoToLog(string displayUDID, ScreenAddr screenAddr, ACK ack)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Only SN, time, the serialized address and the code are filled; the other
                    // columns fall back to empty text or 0.
                    BrightLogStruct logStruct = new BrightLogStruct()
                    {
                        ScreenSN = displayUDID,
                        Time = DateTime.Now,
                        DataPackage = JsonSerialize<ScreenAddr>(screenAddr),
                        ACK = ack
                    };
                    BrightLog.InsertBrightLog(logStruct);
                }
                catch (Exception ex)
                {
                    InserFailLog("BuildScreenInfoToLog >>" + ex.Message);
                }
            });
        }

        /// <summary>
        /// 定时读取光探头并记录日志
        /// </summary>
        /// <param name="autoAdjustProperty"></param>
        /// <param name="sensorEnvirmentBright"></param>
        /// <param name="ack"></param>
        internal static void LoopReadBrightToLog(AutoAdjustProperty autoAdjustProperty, List<int> sensorEnvirmentBright, ACK ack)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // DataPackage packs the read count and the period as "[count:period]"; for
                    // example, AutoBrightReadLuxCnt 5 and AutoAdjustPeriod 60 give "[5:60]".
                    BrightLogStruct log = new BrightLogStruct()
                    {
                        Time = DateTime.Now,
                        DataPackage = string.Format("[{0}:{1}]", autoAdjustProperty.AutoBrightReadLuxCnt, autoAdjustProperty.AutoAdjustPeriod),
                        AllResult = ListJsonSerialize<int>(sensorEnvirmentBright),
                        ACK = ack
                    };
                    BrightLog.InsertBrightLog(log);
                }
                catch (Exception ex)
                {
                    InserFailLog("LoopReadBrightToLog >>" + ex.Message);
                }
            });
        }

        /// <summary>
        /// 获取Gamma值失败记录日志
        /// </summary>
        /// <param name="smartBrightNode"></param>
        /// <param name="gammaFile"></param>
        internal static void GetGammaFaildToLog(SmartBrightNode smartBrightNode, string gammaFile)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // The code is always GetGammaFail and the result text is fixed, so callers
                    // pass only the node and the gamma file identifier.
                    BrightLogStruct log = new BrightLogStruct()
                    {
                        Time = DateTime.Now,
                        ScreenSN = smartBrightNode.SN,
                        AdjustType = smartBrightNode.OneSmartBrightConfig.ScheduleType,
                        DestinationScanner = GetScannerAddrsJson(smartBrightNode.ScreenAddr.ScannerAddrs),
                        DataPackage = gammaFile,
                        AdjustMode = smartBrightNode.ScreenAddr.SendMode,
                        ChipType = smartBrightNode.ScreenAddr.ChipType,
                        AllResult = "获取Gamma表失败",
                        ACK = ACK.GetGammaFail
                    };
                    BrightLog.InsertBrightLog(log);
                }
                catch (Exception ex)
                {
                    InserFailLog("GetGammaFaildToLog >>" + ex.Message);
                }
            });
        }

        /// <summary>
        /// 清理冗余日志
        /// </summary>
        /// <returns></returns>
        internal static bool CleanRedundantLogs()
        {
            try
            {
                // AddMonths keeps the time of day and clamps the day to the length of the target
                // month. Rows older than this moment are removed.
                DateTime cleanDate = DateTime.Now.AddMonths(-3);
                // The comparison uses Ticks because InsertBrightLog writes b.Time.Ticks into the
                // first column, so the number compares directly with the stored value.
                List<string> cmds = new List<string>()
                {
                    string.Format("DELETE FROM brightadjustlog WHERE Time < {0};",cleanDate.Ticks)
                };
                // The accessor's insert method is reused to run the DELETE; its boolean result
                // only chooses between the success and failure messages.
                if (MonitorDataAccessor.Instance().InsertBrightLog(cmds))
                {
                    // The outcome is logged asynchronously with no screen SN, as a date-only text
                    // line.
                    StringInfoToLog(null, string.Format("清理{0}之前的冗余日志成功", cleanDate.ToString("yyyy-MM-dd")), ACK.Unknow);
                }
                else
                    StringInfoToLog(null, string.Format("清理{0}之前的冗余日志失败", cleanDate.ToString("yyyy-MM-dd")), ACK.Unknow);
                // Returns true whenever no exception occurred, even if the accessor reported the
                // delete as failed; only a thrown exception yields false.
                return true;
            }
            catch (Exception ex)
            {
                StringInfoToLog(null, string.Format("CleanRedundantLogs:清理冗余日志异常:{0}",ex.Message), ACK.RunningFail);
                return false;
            }
        }
        #endregion

        #region - private -

        /// <summary>
        /// Produces a compact text, not JSON. It is the first entry's port name followed by one
        /// bracket per entry. For example, two addresses on port A with sender 0, ports 1 and 2,
        /// give "PN:A[S:0,P:1][S:0,P:2]". A null or empty list gives "{}".
        /// </summary>
        private static string GetScannerAddrsJson(List<ScannerAddr> scannerAddrs)
        {
            if (scannerAddrs == null || scannerAddrs.Count == 0)
                return "{}";
            string res = string.Format("PN:{0}", scannerAddrs[0].PortName);
            scannerAddrs.ForEach(sc =>
            {
                res += string.Format("[S:{0},P:{1}]", sc.SenderIndex, sc.PortIndex);
            });
            return res;
        }

        /// <summary>
        /// BitConverter.ToString gives upper-case, dash-separated byte pairs, so Data {0x0A,0xFF}
        /// becomes "0x0A-FF". A null struct gives an empty string.
        /// </summary>
        private static string GetWriteBrightJson(WriteDataStruct writeBright)
        {
            if (writeBright == null)
                return string.Empty;
            else
                return string.Format("0x{0}", BitConverter.ToString(writeBright.Data));
        }

        /// <summary>
        /// Records only the data length, such as "DL:8", or an empty string for null input.
        /// </summary>
        private static string GetReadDataJson(ReadDataStruct readScannerBright)
        {
            if (readScannerBright == null)
                return string.Empty;
            else
                return string.Format("DL:{0}", readScannerBright.DataLengh);
        }

        /// <summary>
        /// Keeps only the file name, as "File:name", or an empty string when no file struct is
        /// given.
        /// </summary>
        private static string GetFileStructJson(WriteFileStruct gammaFileStruct)
        {
            if (gammaFileStruct == null)
                return string.Empty;
            else
                return string.Format("File:{0}", gammaFileStruct.FileName);
        }

        /// <summary>
        /// Builds one positional insert with no column list, so the eleven values must match the
        /// table's column order. That order is ticks, formatted time, SN, adjust type, scanner,
        /// data, mode, chip type, result, ACK code and ACK text.
        /// </summary>
        private static bool InsertBrightLog(BrightLogStruct b)
        {
            List<string> cmds = new List<string>();
            string ACKDes = GetACKDescription(b.ACK);
            // Text values are quoted and escaped, and enums are cast to int so they are written
            // unquoted. A null text argument is rendered empty by string.Format, so it is stored
            // as '' rather than SQL NULL. The readable time uses a colon before the milliseconds.
            string insert = string.Format("insert into brightadjustlog values({0},'{1}','{2}',{3},'{4}','{5}',{6},{7},'{8}',{9} ,'{10}');",
                                            b.Time.Ticks,
                                            b.Time.ToString("yyyy-MM-dd HH:mm:ss:fff"),
                                            EscapeSqlText(b.ScreenSN),
                                            (int)b.AdjustType,
                                            EscapeSqlText(b.DestinationScanner),
                                            EscapeSqlText(b.DataPackage),
                                            (int)b.AdjustMode,
                                            (int)b.ChipType,
                                            EscapeSqlText(b.AllResult),
                                            (int)b.ACK,
                                            EscapeSqlText(ACKDes));
            cmds.Add(insert);
            // Returns the accessor's success flag. Callers in this class ignore it, and a thrown
            // exception goes to their catch blocks.
            return MonitorDataAccessor.Instance().InsertBrightLog(cmds);
        }

        /// <summary>
        /// Doubles each single quote so that text such as "it's" stays inside its SQL literal as
        /// "it''s". Null passes through and ends up as empty quotes in the insert.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// A serialization failure yields an empty string instead of throwing, so the log row is
        /// still written. Json.NET turns a null list into the text "null".
        /// </summary>
        private static string ListJsonSerialize<T>(List<T> entitys)
        {
            try
            {
                var js = JsonConvert.SerializeObject(entitys);
                return js;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same fallback as the list version, used for single objects such as configurations and
        /// screen addresses.
        /// </summary>
        private static string JsonSerialize<T>(T entity)
        {
            try
            {
                var js = JsonConvert.SerializeObject(entity);
                return js;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Maps a code to the human-readable text stored in the last column. Unknow maps to "--",
        /// and any code without a case here leaves an empty string.
        /// </summary>
        private static string GetACKDescription(ACK aCK)
        {
            string res = string.Empty;
            switch (aCK)
            {
                case ACK.Unknow:
                    res = "--";
                    break;
                case ACK.RunningFail:
                    res = "Exception ex!";
                    break;
                #region - 亮度调节相关日志 -
                case ACK.Bright:
                    res = "亮度调节";
                    break;
                case ACK.BrightGradual:
                    res = "亮度渐变调节";
                    break;
                case ACK.DisposableBright:
                    res = "亮度单次调节";
                    break;
                case ACK.BrightBySender:
                    res = "按屏体发送亮度";
                    break;
                case ACK.ColorTemperature:
                    res = "色温调节";
                    break;
                case ACK.Gamma:
                    res = "Gamma调节";
                    break;
                case ACK.GetGammaFail:
                    res = "获取Gamma失败";
                    break;
                case ACK.SendGammaValue:
                    res = "发送Gamma值";
                    break;
                case ACK.SendGammaFile:
                    res = "发送Gamma文件";
                    break;
                case ACK.ReadBright:
                    res = "回读屏体亮度";
                    break;
                case ACK.ReadOneBright:
                    res = "回读单个屏体亮度-用于亮度渐变调节";
                    break;
                case ACK.LogFail:
                    res = "日志错误";
                    break;
                case ACK.ReadSensorLuxBright:
                    res = "读取光探头亮度和夜晚模式下亮度";
                    break;
                case ACK.LoopReadSensorLuxBright:
                    res = "循环读取光探头亮度";
                    break;
                case ACK.IsNotSupportGain:
                    res = "没有获取到电流增益信息";
                    break;
                case ACK.OldRGBGain:
                    res = "发送电流增益";
                    break;
                case ACK.NewRGBGain:
                    res = "新芯片模式发送电流增益";
                    break;
                case ACK.DisposableBrightBySender:
                    res = "按屏体单次发送亮度";
                    break;
                case ACK.GradualBrightBySender:
                    res = "按屏体渐变发送亮度";
                    break;
                case ACK.AddScreenInfo:
                    res = "添加屏体亮度信息";
                    break;
                case ACK.ChangeScreenInfo:
                    res = "更改屏体亮度信息";
                    break;
                case ACK.DeleteScreenInfo:
                    res = "删除屏体亮度信息";
                    break;
                case ACK.BuildScreenInfoFail:
                    res = "组建屏体信息失败";
                    break;
                case ACK.TimerRunFail:
                    res = "Timer触发异常";
                    break;
                case ACK.ChangeSupperDisplay:
                    res = "更改屏体物理信息";
                    break;
                case ACK.SetSystemTime:
                    res = "系统校时";
                    break;
                case ACK.ChangeBrightEnable:
                    res = "设置屏体自动亮度使能";
                    break;
                case ACK.BuildScreenInfoSucceed:
                    res = "组建屏体信息成功";
                    break;
                case ACK.BuildComboScreenInfoSucceed:
                    res = "组建组合屏体信息成功";
                    break;
                case ACK.BuildComboScreenInfoFail:
                    res = "组建组合屏体信息失败";
                    break;
                case ACK.SensorAccessorSucceed:
                    res = "组建光探头数据结构成功";
                    break;
                    #endregion
            }
            return res;
        }

        /// <summary>
        /// Writes a LogFail row whose DataPackage is the caller-supplied message. It has no try of
        /// its own, so if the database insert throws here, the exception leaves the catch block
        /// that called it.
        /// </summary>
        private static void InserFailLog(string message)
        {
            BrightLogStruct ex = new BrightLogStruct()
            {
                Time = DateTime.Now,
                DataPackage = message,
                ACK = ACK.LogFail
            };
            BrightLog.InsertBrightLog(ex);
        }

        #endregion
    }
}
