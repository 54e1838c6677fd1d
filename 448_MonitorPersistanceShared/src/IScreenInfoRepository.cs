using Monitor.BLL.Common;
using System.Collections.Generic;

namespace Monitor.Persistance.Shared
{
    /// <summary>
    /// Repository of the 屏信息 and topology.
    /// </summary>
    public interface IScreenInfoRepository : IRepository
    {
        bool DeleteScreenInfo(ScreenAddress address);
        SystemScreenInfo GetScreenInfo(ScreenAddress address);
        List<SystemScreenInfo> GetALLScreenInfo();
        bool InsertScreenInfo(SystemScreenInfo dto);
        bool UpdateScreenInfo(SystemScreenInfo dto);
    }
}
