using Nova.Xml;

namespace DistributeLoadProgram
{
    /// <summary>
    /// 信息文件的字段与构造：根节点Programs，每条程序信息是一个第1级节点，含Name、FuncCardFPGA、FuncCardModel三项。
    /// </summary>
    public partial class DistributeProgramInfoFile
    {
        private const string VerTitle = "ver";

        private int[] _scaleIndex = new int[2];
        private string[] _pragramInfoName = new string[3];
        private string[] _programInfoValue = new string[3];
        private string _ver = "";

        public DistributeProgramInfoFile(string szXmlPathName, XmlFileFlag XmlFlag, out bool bSuccess)
            : base(szXmlPathName, XmlFlag, "Programs", out bSuccess)
        {
            _szScales[0] = "Programs";
            _szScales[1] = "Program";
            for (int i = 0; i < _pragramInfoName.Length; i++)
            {
                _pragramInfoName[i] = ProgramInfoField[i];
            }
        }
    }
}
