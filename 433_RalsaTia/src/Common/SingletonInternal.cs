/*
 * Gives each derived type T one eagerly created shared instance and rejects any later
 * construction.
 */
using RalsaTia.Diagnostics;

namespace RalsaTia.Common
{
    public class SingletonInternal<T>
        where T:SingletonInternal<T>,new()
    {
        private static readonly T m_Instance = new T() { m_Initialized = true };

        public static T Instance => m_Instance;
        private bool m_Initialized = false;

        protected SingletonInternal()
        {
            // During the static initializer, m_Instance is still null, and m_Initialized is set
            // only after the constructor returns, so that first creation passes. Any later new T()
            // throws.
            if(m_Instance != null)
            {
                if (m_Instance.m_Initialized)
                {
                    throw RalsaTia.Diagnostics.Exceptions.InvalidOperation($"can not create more instance by type[{typeof(T)}]");
                }
              
            }
        }
    }
}
