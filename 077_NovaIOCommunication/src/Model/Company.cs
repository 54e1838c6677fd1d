using System.Collections.Generic;

namespace Nova.IO.Communication.Model
{
    /// <summary>
    /// 公司信息
    /// </summary>
    public class Company
    {
        /// <summary>
        /// 公司名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string email { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string phone { get; set; }
        /// <summary>
        /// 公司地址
        /// </summary>
        public string address { get; set; }
        /// <summary>
        /// 定制属性
        /// </summary>
        public List<CustomAttribute> customAttribute { get; set; }
    }
}
