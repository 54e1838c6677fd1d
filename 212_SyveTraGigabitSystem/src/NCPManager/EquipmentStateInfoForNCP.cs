/*
 * Holds three integers, ScandBordCount, SenderIndex and PortIndex, as a plain mutable container
 * for passing parameters; each property reads and writes its backing field directly with no
 * validation, so any value, negatives included, is accepted.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
namespace SyveTra.GigabitSystem.NCPManager
{
    /// <summary>
    /// 用作传递参数
    /// </summary>
    public class EquipmentStateInfoForNCP
    {
        private int _scandBordCount;
        private int _senderIndex;
        private int _portIndex;
        public int ScandBordCount
        {
            get { return _scandBordCount; }
            set { _scandBordCount = value; }
        }
        public int SenderIndex
        {
            get { return _senderIndex; }
            set { _senderIndex = value; }
        }
        public int PortIndex
        {
            get { return _portIndex; }
            set { _portIndex = value; }
        }
    }
}
