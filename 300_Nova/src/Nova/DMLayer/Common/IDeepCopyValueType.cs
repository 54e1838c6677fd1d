namespace Nova.DMLayer.Common
{
    /// <summary>
    /// A value (or plain-field) type that copies its values into the target passed by reference;
    /// returns false when the copy could not be made.
    /// </summary>
    public interface IDeepCopyValueType<T>
    {
        bool CopyTo(ref T obj);
    }
}
