/*
 * Names the spot-detection step where an error occurred, from reading configuration to reading
 * detection data.
 */
namespace SyveTra.GigabitSystem.HWPointDetect
{
    //点检错误出现步骤
    public enum ErrorStep
    {
        None,
        ReadConfig,
        SendConfig,
        SendDTCommand,
        FindMonitorBoard,
        ReadParams,
        ReadRunLine,
        ReadDTData,
    }
}
