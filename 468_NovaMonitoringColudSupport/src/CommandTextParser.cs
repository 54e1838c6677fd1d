using Newtonsoft.Json;

namespace Nova.Monitoring.ColudSupport
{
    /// <summary>
    /// 命令文本解析 (written for the build): a command text is the JSON form of its
    /// TransferParams, e.g. {"TranType":"M3_StopMonitorDataSend","Content":""}; the type may also
    /// be given by number.
    /// </summary>
    public static class CommandTextParser
    {
        public static TransferParams DeserialCmdTextToParam(string cmdText)
        {
            return JsonConvert.DeserializeObject<TransferParams>(cmdText);
        }
    }
}
