namespace Common.Public.Enums
{
    /// <summary>
    /// Steps of a cabinet's configuration; a cabinet starts at 初始化 (initialisation).
    /// </summary>
    public enum CabConfigStepEnum
    {
        初始化
    }
}
