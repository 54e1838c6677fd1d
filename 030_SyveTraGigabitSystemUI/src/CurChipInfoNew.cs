using Nova.Control.FloatNumberTextbox;
using Nova.Control.GammaAdjust;
using Nova.Control.NumberTextBox;
using Nova.Control.PopButton;
using Nova.FuncCard.ConfigFiles;
using SyveTra.Common.Gamma;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.DataClass.CorrectionParams;
using SyveTra.GigabitSystem.DataClass.CorrectionParams.ColorTempBrightnessCorrect;
using SyveTra.GigabitSystem.DataClass.CorrectionParams.ColorTempBrightnessCorrect.Control;
using SyveTra.GigabitSystem.DataClass.CorrectionParams.ColorTempBrightnessCorrect.Model;
using SyveTra.GigabitSystem.DataClass.CorrectionParams.GammaCorrect;
using SyveTra.GigabitSystem.DataClass.CorrectionParams.GammaCorrect.Control;
using SyveTra.GigabitSystem.DataClass.CorrectionParams.GammaCorrect.ControlParam;
using SyveTra.GigabitSystem.DataClass.CorrectionParams.GammaCorrect.Model;
using SyveTra.GigabitSystem.DataClass.CorrectionParams.LEDPara;
using SyveTra.GigabitSystem.DataClass.CorrectionParams.Utility;
using SyveTra.GigabitSystem.DisplayModeSetting;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.Resource;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.LowBrightnessPerformanced.ReadSBParams;
using SyveTra.GigabitSystem.UI.Messenger;
using SyveTra.LCTServerMessageProxy;
using SyveTra.LCTServerNetProxy;
using Nova.Renderers;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Holds one chip-gain object for the display adjustment screens. It copies nothing and checks
    /// nothing, so whoever reads it sees the same instance that was last assigned.
    /// </summary>
    public class CurChipInfoNew
    {
        /// <summary>
        /// Stays null until set, since the auto-property has no initializer, so readers must check
        /// for null first. Any caller can replace it, and anyone holding the old reference keeps
        /// the old object.
        /// </summary>
        public DisplayAdjustChipGainDecorator NewChipGain { get; set; }
    }
}
