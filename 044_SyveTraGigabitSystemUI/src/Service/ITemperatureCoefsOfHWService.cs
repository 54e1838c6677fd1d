using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.Model;

namespace SyveTra.GigabitSystem.UI.Service
{
    /// <summary>
    /// 硬件温度校正服务：reads and writes the temperature-correction coefficients and switch of
    /// the receiving cards of one screen.
    /// </summary>
    public interface ITemperatureCoefsOfHWService
    {
        bool GetTemperatureCoefsSwitch(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo);

        RectTemperatureCoefs ReadCoefs(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo);

        bool WriteTemperatureCoefs(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo, RectTemperatureCoefs currentTemperatureCoefs);

        bool WriteSwitch(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo, bool state);

        bool WriteClearCoefs(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo);

        bool WriteSaveToFlash(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo);

        bool TemperatureCoefsErase(string selectedPortName, ILEDDisplayInfo LEDDisplayInfo);
    }
}
