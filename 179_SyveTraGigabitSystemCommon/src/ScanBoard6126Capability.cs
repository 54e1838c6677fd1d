/*
 * Declares a capability that keeps ScanBoard2038SCapability's behavior unchanged.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ScanBoard6126Capability : ScanBoard2038SCapability
    {
        #region 初始化

        public ScanBoard6126Capability()
        {
        }

        #endregion 初始化
    }
}
