namespace Monitor.DB.Shared
{
    /// <summary>
    /// 当前屏幕读取参数的配置项
    /// </summary>
    public class T_ParameterConfig : ScreenIsPrimaryModelsBase
    {
        /// <summary>
        /// 读取数据的类型
        /// </summary>
        public string ReadType { get; set; }



        /// <summary>
        /// 是否读取
        /// </summary>
        public bool ReadEnable { get; set; }



        /// <summary>
        /// 硬件对象类型 枚举值
        /// CardModel
        /// 3468 3568 5468等小卡类型
        /// TypeModel
        /// 3468B1 3468B对象使用
        /// </summary>
        public int ParameterModel { get; set; }



        /// <summary>
        /// Rows are keyed by Id, so nothing here stops one ScreenKey from holding several rows with
        /// the same ReadType.
        /// </summary>
        public int GeneralExtendedValue { get; set; }





        /// <summary>
        /// 获取保留配置的序列化数据
        /// </summary>
        public string ReservedConfigValueStr { get; set; }



        /// <summary>
        /// 拓展序列化配置文件
        /// </summary>
        public string AdvanceExtendedConfigsSerializeStr { get; set; }
    }
}
