namespace Nova.Lct.Framework.Common.Config
{
    /// <summary>
    /// The gamma settings that the TBS gamma sender (112) keeps after a successful send
    /// (gamma_max, lowgray_set): the appSettings of the program's .exe.config, as Config keeps them.
    /// </summary>
    public static class GammaConfig
    {
        public static string GetSetting(string key)
        {
            return Config.GetSetting(key);
        }

        public static void SetSetting(string key, string value)
        {
            Config.SetSetting(key, value);
        }
    }
}
