namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 一个环境亮度对应的屏体亮度。
    /// </summary>
    public class EnvironmentAndScreenBrightInfo
    {
        public int EnvironmentBright { get; set; }

        public int ScreenBright { get; set; }

        public EnvironmentAndScreenBrightInfo(int environmentBright, int screenBright)
        {
            EnvironmentBright = environmentBright;
            ScreenBright = screenBright;
        }
    }
}
