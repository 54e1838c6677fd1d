/*
 * Two plain argument holders: one carries an upload result value, the other an index and type
 * name.
 */
using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
    /// 无封装传输事件参数类
    /// </summary>
    public class UploadCoefEventArgs
    {
        //功能类型
        public UploadCoefResType UploadCoefRes { get; set; }
    } 

    /// <summary>
    /// 稳定单点类型切换事件参数
    /// </summary>
    public class CoefTypeArgs
    {
        public int Index { get; set; }
        public string TypeName { get; set; }
        /// <summary>
        /// Stores both values unchanged; a null name is kept as given.
        /// </summary>
        public CoefTypeArgs(int index, string typename)
        {
            Index = index;
            TypeName = typename;
        }
    }
}
