using System.Drawing;

namespace SyveTra.GigabitSystem.UI.Model
{
    /// <summary>
    /// The module fields of a queued coefficient packet (module coefficient upload).
    /// </summary>
    public partial class QueueCorrectionCofeOriginal
    {
        /// <summary>
        /// 模组在扫描板上的索引（不是模组上传时为0）
        /// </summary>
        public int ModuleIndex { get; set; }

        /// <summary>
        /// 模组ID（不是模组上传时为空）
        /// </summary>
        public string ModuleId { get; set; } = string.Empty;

        /// <summary>
        /// 构造函数：带模组索引与模组ID
        /// </summary>
        public QueueCorrectionCofeOriginal(string commPort, byte senderIndex, byte portIndex, ushort connectIndex, int scanBoardAddr, byte[] coef, ushort width, ushort height, Rectangle selectedRectInScanBd, int singlePointByteLength, bool isGroupLastPackage, bool isLastPackage, int moduleIndex, string moduleId)
            : this(commPort, senderIndex, portIndex, connectIndex, scanBoardAddr, coef, width, height, selectedRectInScanBd, singlePointByteLength, isGroupLastPackage, isLastPackage)
        {
            ModuleIndex = moduleIndex;
            ModuleId = moduleId;
        }
    }
}
