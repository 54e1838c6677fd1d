namespace SyveTra.GigabitSystem.ProtocalLanguageParser.SendData
{
    /// <summary>
    /// 负载下发程序信息：名称、FPGA文件名、机型
    /// </summary>
    public class DistributeProgramInfo
    {
        public string Name;
        public string DistributeFPGAFileName;
        public string DistributeModel;
    }
}
