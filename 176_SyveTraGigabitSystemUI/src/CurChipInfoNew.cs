/*
 * Wraps one settable ProfessorSettingUIChipGainDecorator property with no further logic.
 */
using SyveTra.GigabitSystem.DataClass;
namespace SyveTra.GigabitSystem.UI
{
    public class CurChipInfoNew
    {
        public ProfessorSettingUIChipGainDecorator NewChipGain { get; set; }
    }
}
