using System;

namespace Nova.SampleFrameWork.Common
{
    /// <summary>
    /// One shared instance of T per process, made on first use of Instance (also through a
    /// non-public constructor). Classes derive from it to get T.Instance; it holds no other state,
    /// so T may still be created with new elsewhere.
    /// </summary>
    public class NormalSingleton<T> where T : class
    {
        private static readonly Lazy<T> _instance = new Lazy<T>(() => (T)Activator.CreateInstance(typeof(T), true), true);

        public static T Instance
        {
            get { return _instance.Value; }
        }
    }
}
