/*
 * Declares the contract for LS-series chip group members that get, from outside, the bin file
 * paths used under chained scanning and a function that supplies the template path.
 */
using System;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.LEDConfigAccessor;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 所有LS系列芯片的个性界面基类
    /// </summary>
    public interface ILSChipGroupTemplateInitializer : IChipGroupMember
    {
        /// <summary>
        /// 链式扫描下bin文件的路径
        /// </summary>
        void InjectPmPath(string pmpath, string dmfirstPath, string dmsecondPath, string thirdPath);

        /// <summary>
        /// Takes a delegate instead of a string, so the template path is produced each time the
        /// implementer invokes it.
        /// </summary>
        void InjectTemplatePathFunction(Func<string> func);
    }
}
