using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.NcpFileModel
{
    /// <summary>
    /// NCP 包中的一个箱体及其模组文件
    /// </summary>
    public class NCPFileModel_Cabinet
    {
        public string cabinetName { get; set; }

        public string cabinetBinFilePath { get; set; }

        /// <summary>箱体的模组文件，未填时为 null</summary>
        public List<NCPFileModel_Model> modelFileInfoList { get; set; }
    }
}
