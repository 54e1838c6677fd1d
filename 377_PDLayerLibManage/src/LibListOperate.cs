/*
 * Empties the in-memory cabinet and/or module lists held by the providers; the null-conditional
 * chain skips any info object or list that is still null.
 */
using Nova.DMLayer.Object;
using PDLayer.LibManage.Provider;
using Nova.SampleFrameWork.Utilities;
using PDLayer.LibManage;

namespace PDLayer.LibManage
{
    /// <summary>
    /// 箱体库内部操作
    /// </summary>
    public class LibListOperate
    {
        /// <summary>
        /// 清空箱体列表缓存列表
        /// </summary>
        /// <param name="cabinet"></param>
        /// <param name="module"></param>
        public static void ClearCache(bool cabinet = true, bool module = true)
        {
            if(cabinet) CabinetLibProvider.CFileInfo?.LibList?.Clear();
            if(module)  ModuleLibProvider.MFileInfo?.LibList?.Clear();
        }
    }
}
