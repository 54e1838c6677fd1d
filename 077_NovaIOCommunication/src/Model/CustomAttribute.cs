using System.Collections.Generic;

namespace Nova.IO.Communication.Model
{
    /// <summary>
    /// 定制属性列表
    /// </summary>
    public class CustomAttribute
    {
        /// <summary>
        /// 所选值zh-CN是中文，值en-US是英文 
        /// </summary>
        public string language { get; set; }

        /// <summary>
        /// 值0公共参数，值1发布端，值3接收端，值4共用，值5子卡信息, 平台数据库存 
        /// </summary>
        public int mode { get; set; }

        /// <summary>
        /// 三合一定制类型，值1制造商、值2销售商、值3用户 
        /// </summary>
        public int type { get; set; }

        /// <summary>
        /// 三合一定制类型标识 
        /// </summary>
        public string identification { get; set; }

        /// <summary>
        /// 公司名称(类型值1) 
        /// </summary>
        public List<Custom> custom { get; set; }

        /// <summary>
        /// 图片列表
        /// </summary>
        public List<Picture> picture { get; set; }

        /// <summary>
        /// 发布端、接收端信息
        /// </summary>
        public List<DeviceCustom> deviceCustom { get; set; }
    }
}
