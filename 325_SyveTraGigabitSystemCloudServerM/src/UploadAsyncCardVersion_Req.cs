/*
 * Pairs an integer sid with the soft_version string to be saved.
 */
namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 异步卡固件请求(保存异步卡固件)
    /// </summary>
    public class UploadAsyncCardVersion_Req
    {
        public int sid { get; set; }
        public string soft_version { get; set; }
    }
}
