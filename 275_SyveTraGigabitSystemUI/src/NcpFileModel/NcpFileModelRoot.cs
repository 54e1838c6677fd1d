using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.NcpFileModel
{
    /// <summary>
    /// NCP 包的文件目录 (written for the build: the online-correction page reads it and no built part
    /// holds it; 276's NewNcpSend keeps a copy of the same shape): one entry per cabinet, each with
    /// its module files.
    /// </summary>
    public class NcpFileModelRoot
    {
        public List<NCPFileModel_Cabinet> cabinetFileInfoList { get; set; }
    }
}
