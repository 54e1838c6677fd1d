namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 异步设备登录结果
    /// </summary>
    public class LoginResult : ResultBase
    {
        /// <summary>
        /// 账号密码正确，但账号已经在线 (049's login dialog); LoginedNames are the users on line.
        /// </summary>
        public bool IsAlreadyLogin { get; set; }

        public string[] LoginedNames { get; set; }

        /// <summary>
        /// 账号密码正确; false with IsSucess false means a wrong user name or password.
        /// </summary>
        public bool IsValidation { get; set; }
    }
}
