/*
 * Three strings, key, phone_number and captcha, with no defaults or validation.
 */
namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 发送验证码的请求体
    /// </summary>
    public class VerifyPhoneBody
    {
        public string key { get; set; }
        public string phone_number { get; set; }
        public string captcha { get; set; }
    }
}
