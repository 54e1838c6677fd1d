namespace PDLayer.LibManage.Provider
{
    /// <summary>
    /// 模组库接口
    /// </summary>
    public class ModuleLibProvider
    {
        /// <summary>
        /// 模组缓存文件对象
        /// </summary>
        public static ModuleLibInfos MFileInfo { get { return _mFileInfo; } set { _mFileInfo = value; } }

        private static ModuleLibInfos _mFileInfo = new ModuleLibInfos();
    }
}
