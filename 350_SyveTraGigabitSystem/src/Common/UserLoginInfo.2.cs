namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 用户登录信息类
    /// </summary>
    public class UserLoginInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UserLoginInfo()
        {
            // Every new instance starts as UnLogin until the caller sets a type.
            this.UserLoginType = UserLoginType.UnLogin;
        }

        /// <summary>
        /// 登陆用户类型
        /// </summary>
        public UserLoginType UserLoginType;
    }
}
