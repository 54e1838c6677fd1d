namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 电源控制页的模式：手动、定时（自动）、自定义跳线表
    /// </summary>
    public enum PowerPageType
    {
        Mannual = 0,
        Auto = 1,
        Custom = 2,
    }
}
