namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 操作结果：结果码、结果信息及其语言键、读取到的数据对象 (written for the build: the tree does
    /// not hold this class; only the members its callers use, as 028's Mars proxy copy has them).
    /// </summary>
    public class ResultData
    {
        public ReplyPackageResult ReplyPackageResult;

        public string ResultMsg;

        /// <summary>
        /// 结果信息的语言键
        /// </summary>
        public string ResultMsgLanguageKey;

        /// <summary>
        /// 读取到的数据对象
        /// </summary>
        public object GetDataObject;
    }
}
