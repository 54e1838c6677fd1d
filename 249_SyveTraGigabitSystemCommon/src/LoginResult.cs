namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 异步设备登录结果
    /// </summary>
    public class LoginResult : ResultBase
    {
    }
}
