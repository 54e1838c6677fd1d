/*
 * Size limit in bytes for rolling log files, and the age in days for deleting them.
 */
namespace Nova.SampleFrameWork.Log
{
    public class LogConstants
    {
        public const int MaxFileSize = 1024 * 1024 * 2; //2M
        public const int OutOfDateDays = 30; //log文件存储天数
    }
}
