/*
 * Only a Country string is stored; it stays null until set.
 */
namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// IP所属国家信息
    /// </summary>
    public class IpInfo
    {
        public string Country { get; set; }
    }
}
