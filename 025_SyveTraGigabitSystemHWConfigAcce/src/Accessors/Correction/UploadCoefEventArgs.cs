using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Message.Common;
using RSG;
using ScanBoardConfig;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
	/// 亮度事件参数
	/// </summary>
	public class UploadCoefEventArgs
    {
        /// <summary>
        /// 上传系数结果
        /// </summary>
        public UploadCoefResType UploadCoefRes { get; set; }
    }

	/// <summary>调整系数为手动还是从文件读取参数 </summary>
	public class CoefTypeArgs
    {
        /// <summary>
        /// 事件参数
        /// </summary>
        /// <param name="index">0:手动， 1：从文件读参数</param>
        /// <param name="typename"> 手动</param>
        public CoefTypeArgs(int index, string typename)
        {
            // Index is stored as given with no range check; the shown code documents only 0 for
            // manual entry and 1 for reading parameters from a file.
            this.Index = index;
            // TypeName is kept as passed, including null or empty, and is independent of Index, so
            // a caller can pair a name with either choice.
            this.TypeName = typename;
        }
        /// <summary> 索引 </summary>
        public int Index { get; set; }
        /// <summary> 类型名称 </summary>
        public string TypeName { get; set; }
    }
}
