using System;
using Nova.FuncCard.Files;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一张多功能卡各路电源的备注名（POWERCNT 路，未填为空串）
    /// </summary>
    public class PowerNoteInfo : ICloneable
    {
        public FuncCardAddrInfo AddrInfo = new FuncCardAddrInfo();
        public string[] WayNote = new string[] { "", "", "", "", "", "", "", "" };

        public PowerNoteInfo()
        {
        }

        public PowerNoteInfo(FuncCardAddrInfo addrInfo)
        {
            AddrInfo = addrInfo.Clone();
        }

        public object Clone()
        {
            PowerNoteInfo info = new PowerNoteInfo(AddrInfo);
            info.WayNote = (string[])WayNote.Clone();
            return info;
        }
    }
}
