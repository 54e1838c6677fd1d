/*
 * Shared command timeouts, growing from simple commands through data-carrying commands and
 * parameter saves to file downloads.
 */
namespace Nova.SILayer.InternalCommon
{
    public class CommandTimeOutConstant
    {
        public const int SenderSimplyCommandTimeout = 1000; // 简单的命令超时时间
        public const int SenderCommonCommandTimeout = 2000; // 一般命令超时时间
        public const int SenderSaveParamsTimeout = 3000; // 简单命令带数据超时时间或保存参数超时时间
        public const int SenderSimplyFileTimeout = 10000; // 没实际用途（每次下载配置文件超时时间）
    }
}
