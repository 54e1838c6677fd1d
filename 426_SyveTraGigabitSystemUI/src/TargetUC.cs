/*
 * Names three user control targets, numbered 0 to 2 in declaration order.
 */
namespace SyveTra.GigabitSystem.UI
{
    public enum TargetUC
    {
        UC_LoadPrograms,
        /// <summary>
        /// ProHD
        /// </summary>
        UC_ProProgramLoader,
        UC_ProProgramLoader_New
    }
}
