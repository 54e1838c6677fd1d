namespace Singleton
{
    /// <summary>
    /// One shared instance of T per process. Callers reach the same classes both through this
    /// name and through Nova.SampleFrameWork.Common.NormalSingleton&lt;T&gt;, so both hand out
    /// the one instance that the latter keeps.
    /// </summary>
    public class NormalSingleton<T> where T : class
    {
        public static T Instance
        {
            get { return Nova.SampleFrameWork.Common.NormalSingleton<T>.Instance; }
        }
    }
}
