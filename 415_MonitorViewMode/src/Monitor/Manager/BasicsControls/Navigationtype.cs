namespace Monitor.Manager.BasicsControls
{
    /// <summary>
    /// Enum values are set explicitly, so keep them unchanged if they are stored or compared as
    /// numbers.
    /// </summary>
    public enum NavigationType
    {
        MainTable = 0,//表示主界面
        ScreenTable = 1,//表示细节查询界面
        /// <summary>
        /// Second names used by 408's navigation frame.
        /// </summary>
        MainPage = MainTable,
        ScreenPage = ScreenTable
    }
}
