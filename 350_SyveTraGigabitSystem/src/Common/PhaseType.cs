/*
 * Names two phase modes, stored as 0 for TwoPhase and 1 for FourPhase.
 */
namespace SyveTra.GigabitSystem.Common
{
    public enum PhaseType
    {
        TwoPhase = 0,
        FourPhase = 1
    }
}
