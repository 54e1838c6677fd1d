namespace Nova.SampleFrameWork.Common
{
    /// <summary>
    /// A type that can make a deep copy of itself: the clone shares no mutable reference with the
    /// original.
    /// </summary>
    public interface IDeepCloneable<T>
    {
        T Clone();
    }
}
