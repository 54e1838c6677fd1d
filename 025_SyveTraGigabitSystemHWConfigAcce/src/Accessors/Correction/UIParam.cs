/*
 * Plain data holders: ResultData carries a reply status and message for an upload outcome, and
 * ModuleTopologyInfo carries a module id with its position and size.
 */
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class ResultData
    {
        public ReplyPackageResult ReplyPackageResult;
        public string ResultMsg;
    }

    public class ModuleTopologyInfo
    {
        public string id;
        public int x;
        public int y;
        public int width;
        public int height;
    }
}
