/*
 * Holds a single chip gain decorator in a settable property, with no other state or logic.
 */
using Nova.Control.GammaAdjust;
using SyveTra.Common.Gamma;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.Resource;
using SyveTra.GigabitSystem.UI;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class CurChipInfoNew
    {
        /// <summary>
        /// Nothing here creates, copies or checks the assigned value.
        /// </summary>
        public DisplayAdjustChipGainDecorator NewChipGain { get; set; }
    }
}
