namespace Nova.SampleFrameWork.Common
{
    /// <summary>
    /// 引用类型深拷贝接口：把本对象的值拷贝到已有的目标对象中。
    /// </summary>
    /// <typeparam name="T">目标对象的类型</typeparam>
    public interface IDeepCopyReferenceType<T>
    {
        /// <summary>
        /// 拷贝到目标对象；目标无效时返回false。
        /// </summary>
        bool CopyTo(T obj);
    }
}
