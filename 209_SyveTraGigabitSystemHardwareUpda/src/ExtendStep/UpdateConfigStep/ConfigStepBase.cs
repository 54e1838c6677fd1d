/*
 * Base of the step builders: keeps the proxy passed at construction for subclasses, and its
 * default TryGetStepInfo returns null, so a builder that does not override it gives no step.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

/*
 功能：四种设备类型：发送卡、接收卡、分线卡、3D卡
 备注：升级文件中的设备类型用的是7种（发送卡、4K发送卡、接收卡、68接收卡、3D卡、分线盒、模块箱）,类型编号请看文件 样机配置.txt中的相关定义
*/
namespace SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.UpdateConfigStep
{
    class ConfigStepBase : IConfigStep
    {
        protected ILCTServerBaseProxy _proxy;

        public ConfigStepBase(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
        }

        public virtual UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            return null;
        }
    }
}
