using Nova.FuncCard.Files;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一张多功能卡的电源操作配置：控制模式、自定义跳线表和各路备注
    /// </summary>
    public class FuncCardOperateInfo
    {
        public FuncCardAddrInfo AddrInfo = new FuncCardAddrInfo();
        public string FuncCardName = "";
        public PowerPageType CurPowerPageMode = PowerPageType.Mannual;
        public PowerCustomOperInfo CurPLCCustomOperInfo = new PowerCustomOperInfo();
        public PowerNoteInfo CurPLCNotes = new PowerNoteInfo();
        /// <summary>
        /// 监控页显示的监控卡电源路数和风扇个数
        /// </summary>
        public int MonitorPowerCnt = Nova.FuncCard.UI.StaticValueInfo.PowerMaxCount;
        public int MonitorFanCnt = Nova.FuncCard.UI.StaticValueInfo.FanMaxCount;

        public FuncCardOperateInfo()
        {
        }

        public FuncCardOperateInfo(FuncCardAddrInfo addrInfo)
        {
            AddrInfo = addrInfo.Clone();
        }
    }
}
