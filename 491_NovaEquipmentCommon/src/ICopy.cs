namespace Nova.Equipment.Common
{
    /// <summary>
    /// 拷贝接口：把本对象的值拷贝到已有的目标对象（不生成新对象）。
    /// </summary>
    public interface ICopy
    {
        /// <summary>
        /// 拷贝到目标对象
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>True成功，false失败</returns>
        bool CopyTo(object obj);
    }
}
