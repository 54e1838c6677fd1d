using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 恢复备份参数线程参数：which sender, which backup file and what to restore.
    /// </summary>
    internal class RestoreThreadObject
    {
        public RestoreThreadObject(byte senderIdex, string backUpFileName, RestoreType restoreType)
        {
            SenderIdex = senderIdex;
            BackUpFileName = backUpFileName;
            RestoreType = restoreType;
        }

        public byte SenderIdex { get; private set; }

        public string BackUpFileName { get; private set; }

        public RestoreType RestoreType { get; private set; }
    }
}
