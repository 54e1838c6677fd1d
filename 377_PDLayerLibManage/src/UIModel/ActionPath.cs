namespace PDLayer.LibManage.UIModel
{
    /// <summary>
    /// 箱体信息的来源 0 默认值（之前列表点击的）1 jar 2 图片地址 3 扫描读取；
    /// Unknown（未指定）不在这几个编号之内，取 -1
    /// </summary>
    public enum ActionPath
    {
        Unknown = -1,
        Default = 0,
        Jar = 1,
        Picture = 2,
        Scan = 3,
    }
}
