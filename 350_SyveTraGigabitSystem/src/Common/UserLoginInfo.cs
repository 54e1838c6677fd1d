namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 用户登陆相关信息类
    /// </summary>
    public class UserLoginInfo
    {
        /// <summary>
        /// 用户登陆等级
        /// </summary>
        public UserLoginType UserLoginType;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserLoginInfo()
        {
            // Every new instance starts as UnLogin, whatever value the enum would default to.
            UserLoginType = UserLoginType.UnLogin;
        }
    }

}
