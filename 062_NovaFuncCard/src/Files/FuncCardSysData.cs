using System.Collections.Generic;
using Nova.FuncCard.Files;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 多功能卡管理自身的配置（ConstValue.MUL_FUNC_CARD_CONFIG_SELFFILE）：AddrList 与 PowerConfigInfo
    /// 按下标一一对应，另有加载程序的路径
    /// </summary>
    public class FuncCardSysData
    {
        public List<FuncCardAddrInfo> AddrList = new List<FuncCardAddrInfo>();
        public List<FuncCardOperateInfo> PowerConfigInfo = new List<FuncCardOperateInfo>();
        public string PrograPath = "";
    }
}
