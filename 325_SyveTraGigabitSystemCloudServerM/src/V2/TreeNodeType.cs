namespace SyveTra.GigabitSystem.CloudServerManager.V2
{
    /// <summary>
    /// 树节点类型
    /// </summary>
    public enum TreeNodeType
    {
        /// <summary>
        /// 文件夹
        /// </summary>
        Directory = 0,
        /// <summary>
        /// rcfgx 配置文件
        /// </summary>
        RcfgxFile = 1,
        /// <summary>
        /// 升级文件
        /// </summary>
        UpdateFile = 2,
        /// <summary>
        /// Second names used by RcfgxManagerService: a folder (is_parent 1) and a file leaf.
        /// </summary>
        Node = Directory,
        Leaf = RcfgxFile,
        /// <summary>
        /// Second names used by 215's cloud browser and 426's program loaders: a folder, a
        /// screen configuration file (.rcfgx) and a firmware (update) package.
        /// </summary>
        Folder = Directory,
        FOLDER = Directory,
        FILE = RcfgxFile,
        Screen = RcfgxFile,
        Firmware = UpdateFile,
        UpdateFirmwareLeaf = UpdateFile,
    }
}
