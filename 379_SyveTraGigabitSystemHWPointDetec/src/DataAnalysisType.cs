/*
 * Lists the data analysis kinds: monitor kinds are 1, smart-model kinds 2.
 */
namespace SyveTra.GigabitSystem.HWPointDetect
{
     internal enum DataAnalysisType
    {
         ConcurrentMonitor = 1,
         ConcurrentSmartModel = 2,
         SerialMonitor = 1,
         SerialSmartModel = 2,
    }
}
