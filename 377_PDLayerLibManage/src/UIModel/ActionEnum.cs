namespace PDLayer.LibManage.UIModel
{
    /// <summary>
    /// 用户操作 0 取消 1添加 2 修改 3 创建
    /// </summary>
    public enum ActionEnum
    {
        Cancel = 0,
        Add = 1,
        Modify = 2,
        Create = 3,
    }
}
