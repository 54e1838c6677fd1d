/*
 * Two string identifiers, uid and oid, with no defaults; both stay null unless set.
 */
namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 执行算法必须放到头部的参数
    /// </summary>
    public class ExecuteHeaderModel
    {
        public string uid { get; set; }
        public string oid { get; set; }
    }
}
