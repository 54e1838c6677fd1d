namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 服务器上的一个文件(IHttpClientManager.FindAllFile的结果)
    /// </summary>
    public class HttpFileInfo
    {
    }
}
