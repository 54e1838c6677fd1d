namespace Nova.SampleFrameWork.Common
{
    /// <summary>
    /// Base of the framework's services: each service is one shared instance, reached as
    /// T.Instance or NormalSingleton&lt;T&gt;.Instance.
    /// </summary>
    public abstract class AbstractService<T> : NormalSingleton<T> where T : class
    {
    }
}
