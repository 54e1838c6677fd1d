namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MBI5759's global and per-colour registers (the eighteen 16-bit words its advanced page shows and
    /// the special group carries): the same layout as its MBI5759B sibling's (219), whose class keeps them.
    /// </summary>
    public class ChipMBI5759GRGBExtendProperty : ChipMBI5759BGRGBExtendProperty
    {
    }
}
