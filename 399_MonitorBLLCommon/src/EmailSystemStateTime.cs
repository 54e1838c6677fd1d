using System;

namespace Monitor.BLL.Common {
    /// <summary>
    /// 配置时间类
    /// </summary>
    public class EmailSystemStateTime {
        /// <summary>
        /// Which of SendMailWeek and SendMailDayOfMonth applies depends on TimeModel; the other
        /// field is ignored.
        /// </summary>
        public EmailTimeModel TimeModel { get; set; }
        /// <summary>
        /// 北京时间每周时间
        /// </summary>
        public DayOfWeek SendMailWeek { get; set; }
        /// <summary>
        /// 北京时间每月天数
        /// </summary>
        public int SendMailDayOfMonth { get; set; }
        /// <summary>
        /// 北京时间具体发送时间
        /// </summary>
        public DateTime SendMailTime { get; set; }

    }

}
