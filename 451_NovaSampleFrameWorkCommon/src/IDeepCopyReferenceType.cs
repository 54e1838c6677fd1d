namespace Nova.SampleFrameWork.Common
{
    /// <summary>
    /// A reference type that copies its values into an existing instance; returns false when the
    /// copy could not be made.
    /// </summary>
    public interface IDeepCopyReferenceType<T> where T : class
    {
        bool CopyTo(T obj);
    }
}
