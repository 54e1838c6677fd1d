/*
 * Declares how callers read and save the spot-check configuration tied to one screen address.
 */
using Monitor.BLL.Common;

namespace Monitor.BLL.SpotCheckConfigFileService
{
    public interface ISpotCheckConfigFileService
    {
        SpotCheckConfigModel GetSpotCheckConfig(ScreenAddress address);

        bool SaveSpotCheckConfig(ScreenAddress address, SpotCheckConfigModel model);
    }
}
