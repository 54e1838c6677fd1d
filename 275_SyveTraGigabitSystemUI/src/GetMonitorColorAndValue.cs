/*
 * Static helpers for the monitoring view. They map a module's read state to a colour, build the
 * dash-separated key that names a grid rectangle, look up fan and power counts per scan-board key,
 * and convert Celsius readings for display.
 */
using SyveTra.GigabitSystem.Common;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 获取监控颜色和数值辅助类
    /// </summary>
    public class GetMonitorColorAndValue
    {
        /// <summary>
        /// 存储信息分割使用的符号
        /// </summary>
        public static readonly char SCANBORDADDR_SEPERATE = '-';

        /// <summary>
        /// 获取扫描板状态颜色和状态值
        /// </summary>
        /// <param name="monitorData">扫描板数据</param>
        /// <param name="clr">颜色值</param>
        public static void GetSBStatusColorAndStr(FlashRunTimeInfo monitorData, ref Color clr)
        {
            // Gray is the result for a null record or an Unkonwn state. Error gives red, and any
            // other known state gives green.
            clr = Color.Gray;
            if (null != monitorData)
            {
                if (ReadTimeValid.Unkonwn != monitorData.IsValid)
                {
                    if (ReadTimeValid.Error == monitorData.IsValid)
                    {
                        clr = Color.Red;
                    }
                    else
                    {
                        clr = Color.Green;
                    }
                }
            }
        }

        /// <summary>
        /// 获取矩阵图的Key
        /// </summary>
        public static string GetRectangleKey(string commPort, int senderIndex, int portIndex, int connectIndex, int busIndex, int flashconnectIndex)
        {
            // Example: port "COM3", sender 0, port 1, connect 2, bus 3 and flash index 4 give
            // "COM3-0-1-2-3-4". The char separator joins as text because the left operand is
            // already a string.
            return commPort + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + senderIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + portIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + connectIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + busIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + flashconnectIndex;
        }

        /// <summary>
        /// 获取监控卡风扇数目：统一数目，或按接收卡地址配置的数目（地址未配置时取统一数目）。
        /// A count type of Nulll with SameCount 0 (fan updates off) gives 0.
        /// </summary>
        public static uint GetMonitorFanCnt(ScanBdMonitoredParamUpdateInfo fanInfo, string sbKey)
        {
            // fanInfo must not be null. A Same count type ignores the dictionary even when the
            // dictionary holds sbKey.
            if (fanInfo.CountType != ScanBdMonitoredParamCountType.Same
                && fanInfo.CountDicOfScanBd != null && fanInfo.CountDicOfScanBd.ContainsKey(sbKey))
            {
                return fanInfo.CountDicOfScanBd[sbKey];
            }
            return fanInfo.SameCount;
        }

        /// <summary>
        /// 获取监控卡电源数目，规则同风扇数目。
        /// </summary>
        public static uint GetMonitorPowerCnt(ScanBdMonitoredPowerInfo powerInfo, string sbKey)
        {
            // Uses the same order of checks as the fan count: a null dictionary or a missing key
            // falls back to SameCount, and a null powerInfo throws.
            if (powerInfo.CountType != ScanBdMonitoredParamCountType.Same
                && powerInfo.CountDicOfScanBd != null && powerInfo.CountDicOfScanBd.ContainsKey(sbKey))
            {
                return powerInfo.CountDicOfScanBd[sbKey];
            }
            return powerInfo.SameCount;
        }

        /// <summary>
        /// 按显示单位换算摄氏温度：华氏为 摄氏 × 9 / 5 + 32（79 ℃ 为 174.2 ℉），摄氏原样返回。
        /// </summary>
        public static float GetDisplayTempValueByCelsius(TemperatureType displayType, float celsiusValue)
        {
            if (displayType == TemperatureType.Fahrenheit)
            {
                // Example: 25 °C gives 25 * 9 = 225, then / 5 = 45, then + 32 = 77 °F. Any
                // TemperatureType other than Fahrenheit returns the input unchanged.
                return celsiusValue * 9 / 5 + 32;
            }
            return celsiusValue;
        }
    }
}
