/*
 * Five string fields describe an object-storage target: access id and key, bucket, endpoint and
 * directory.
 */
namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 注册/绑定保存返回的oss结果
    /// </summary>
    public class NovaOssInfo
    {
        public string accessId { get; set; }
        public string bucket { get; set; }
        public string endpoint { get; set; }
        public string accessKey { get; set; }
        public string dir { get; set; }
    }
}
