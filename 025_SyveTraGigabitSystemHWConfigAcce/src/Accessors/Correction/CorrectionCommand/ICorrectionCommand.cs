/*
 * Command contract: one correction action, run by a single parameterless Execute call.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CorrectionCommand
{
    public interface ICorrectionCommand
    {
        void Execute();
    }
}
