using System.Collections.Generic;

namespace Nova.SampleFrameWork.ApplicationCore
{
    /// <summary>
    /// 配置源. Init runs once when the source is added to the application core; GetConfiguration
    /// gives its items, which the core merges into one table by key.
    /// </summary>
    public interface IConfiguration
    {
        void Init();

        Dictionary<string, object> GetConfiguration();
    }
}
