/*
 * Pairs a scan board's properties, created empty by default, with raw binary data.
 */
namespace SyveTra.GigabitSystem.Common
{

    /// <summary>
    /// 箱体文件信息
    /// </summary>
    public class CabinetFileInfo
    {
        public ScanBoardProperty ScanBoardProperty { get; set; } = new ScanBoardProperty();

        public byte[] binData;
    }
}
