using Nova.DMLayer.Object.ScanBoard;

namespace PDLayer.LibManage.UIModel
{
    /// <summary>
    /// Carries the cabinet being edited plus the user's action and data source between library
    /// pages.
    /// </summary>
    public class CabinetUIObject
    {
        /// <summary>
        /// 箱体对象
        /// </summary>
        public ReceiverCard CabinetInfo { get; set; }

        /// <summary>
        /// 用户操作 0 取消 1添加 2 修改 3 创建
        /// </summary>
        public ActionEnum ActionInt { get; set; }

        /// <summary>
        /// 用户详及根据地址读取 0 默认值（之前列表点击的）1 jar2 图片地址  3扫描读取  
        /// </summary>
        public ActionPath ActionPathEnum { get; set; } = ActionPath.Unknown;


        /// <summary>
        /// 当前页面选择的文件名字（读取文件路径接口时候，文件名字会被文件实体覆盖来保留）
        /// </summary>
        public string SelectFileName { get; set; }


        /// <summary>
        /// 信息是否为扫描报表读取
        /// </summary>
        public bool IsReadParamFromScan { get; set; } = false;
    }
}
