using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipFile
{
    /// <summary>
    /// ChipCNS7263 OE 文件类。As its CNS7253 sibling (183) it has no OE file of its own: it copies the
    /// temp OE file the auto-set writes into the scan board property; a new OE table is the base's (none).
    /// </summary>
    public class ChipCNS7263OEFile : ChipOEFileBase
    {
        /// <summary>
        /// 将临时.oe文件读入扫描板属性的OE数据
        /// </summary>
        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                using (var oeFileStream = new FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    scanBdProp.OEData = new byte[oeFileStream.Length];
                    oeFileStream.Read(scanBdProp.OEData, 0, scanBdProp.OEData.Length);
                }
            }
            return true;
        }
    }
}
