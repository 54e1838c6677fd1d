/*
 * Converts a scan board's standard monitor reading into a dictionary of monitor items keyed by
 * type. Process forwards to FormatScannerBaseMonitor, which maps Timeout and Abort to a failed
 * read and always records the board's work status. Only for a locked board does it add
 * temperature, working voltage and humidity, plus the bit-error item when IsFindMonitor accepts
 * ScanBDErrorCode. A null state yields null.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Monitor;
using SyveTra.GigabitSystem.Common;
using Monitor.BLL.Common;

namespace Monitor.BLL.BaseService.DataProcess
{
    /// <summary>
    /// 负责解析驱动卡标准监控数据
    /// </summary>
    internal class ScannerBaseMonitorProcess : MonitorProcess
    {
		public ScannerBaseMonitorProcess(MonitorReadTypeConfig config)
			: base(config)
		{

		}
		/// <summary>
		///	外部调用方法
		/// </summary>
		public Dictionary<SystemMonitorType, MonitorItem> Process(ScanBDMonitorState state)
		{
            return FormatScannerBaseMonitor(state);
        }

		/// <summary>
		/// 转换驱动卡温湿度等数据
		/// </summary>
		/// <param name="state">接收的监控数据</param>
        private Dictionary<SystemMonitorType, MonitorItem> FormatScannerBaseMonitor(ScanBDMonitorState state)
        {
			Dictionary<SystemMonitorType, MonitorItem> result = new Dictionary<SystemMonitorType, MonitorItem>();
            if (state != null)
            {
                // 读数据结果
                ReadResultStateType readResult = ReadResultStateType.ReadComplate;
                if (state.Result == MonitorReadResult.Timeout)
                {
                    readResult = ReadResultStateType.ReadFail;
                }
                else if (state.Result == MonitorReadResult.Abort)
                {
                    readResult = ReadResultStateType.ReadFail;
                }
                // Locked is the only work status treated as connected; every other value reads as
                // disconnected.
                result.Add(SystemMonitorType.ScanBDWorkStatus, new ScanBDWorkState() { WorkState = state.WorkStatus == WorkStatusType.Locked ? DeviceWorkStateType.Connected : DeviceWorkStateType.Disconnected, ReadResultState = readResult });

                // Temperature, voltage and humidity are added without an IsFindMonitor check,
                // unlike the error code below.
                if (state.WorkStatus == WorkStatusType.Locked)
                {
                    // 驱动卡温度
                    result.Add(SystemMonitorType.ScanBDTemperature, new ScanBDTemperature() { Value = new TemperatureValue() { Value = state.ScanBDTemperature.Value, IsValid = state.ScanBDTemperature.IsValid }, ReadResultState = readResult });

                    // 驱动卡工作电压
                    result.Add(SystemMonitorType.ScanBDVoltage, new ScamBDWorkVoltage() { Value = new VoltageValue() { Value = state.ScanBDVoltage.Value, IsValid = state.ScanBDVoltage.IsValid }, ReadResultState = readResult });

                    // 驱动卡湿度
                    result.Add(SystemMonitorType.ScanBDHumidity, new ScanBDDumidity() { Value = new HumidityValue() { Value = state.ScanBDHumidity.Value, IsValid = state.ScanBDHumidity.IsValid }, ReadResultState = readResult });
                    if(IsFindMonitor(SystemMonitorType.ScanBDErrorCode))
                    {
                        // The bit-error value is always marked valid and carries no
                        // ReadResultState. The raw error state is cast straight into the
                        // BitCountValue error-code enum, so their numeric values must line up.
                        result.Add(SystemMonitorType.ScanBDErrorCode,
                                   new ScanBDBitErrorState()
                                       {
                                           Value = new BitCountValue()
                                                       {
                                                           IsValid = true, BitCount = state.BitErrorValue, ErrorCode = (BitCountValue.ScanBDErrorCode)state.ScanBDErrorState
                                                       }
                                       });
                    }
                }
                return result;
            }
            else return null;
        }
    }
}
