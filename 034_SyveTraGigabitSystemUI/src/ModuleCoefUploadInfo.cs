using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// This class is not marked Serializable, unlike ModuleInfoCoef, so binary serialization of it
    /// fails.
    /// </summary>
    public class ModuleCoefUploadInfo
    {
        /// <summary>
        /// 起始地址
        /// </summary>
        public int BaseAddr { get; set; }

        /// <summary>
        /// 系数数组
        /// </summary>
        public ushort[] CoefArray { get; set; }

        /// <summary>
        /// 单点的系数的字节长度
        /// </summary>
        public int SinglePointByteLength { get; set; }
    }
}
