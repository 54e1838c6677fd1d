namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MBI5759's custom scan order (the 32 bytes after the register groups in the special group): the
    /// same words as its MBI5759B sibling's (219), whose class keeps them.
    /// </summary>
    public class ChipMBI5759CustomExtendProperty : ChipMBI5759BCustomExtendProperty
    {
    }
}
