namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读取配置完成后回调的信息基类：读取结果 (written for the build: the tree does not hold this
    /// class; only the members its callers use).
    /// </summary>
    public class ReadConfigCallBackInfo
    {
        /// <summary>
        /// 读取结果
        /// </summary>
        public ReadConfigRes ReadRes { get; set; }

        public ReadConfigCallBackInfo()
        {
        }

        public ReadConfigCallBackInfo(ReadConfigRes readRes)
        {
            ReadRes = readRes;
        }
    }
}
