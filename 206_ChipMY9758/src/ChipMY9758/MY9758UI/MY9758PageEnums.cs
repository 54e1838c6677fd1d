namespace ChipMY9758.MY9758UI
{
    // The option codes the MY9758 extend page offers, which no file held. Off is 0 in every field;
    // on fills the field: the open-circuit cross elimination is two bits wide (register 1, bits
    // 3-2), GCLK doubling and black-screen saving one bit. The fast DCLK mode is the 0x55 that the
    // chip's DCLKMode passes through (any other value reads as the normal mode 0).
    public enum CrossEliminate
    {
        Close = 0x00,
        Open = 0x03,
    }

    public enum GCKDoubFrequency
    {
        Close = 0x00,
        Open = 0x01,
    }

    public enum BlackEnergySaving
    {
        Close = 0x00,
        Open = 0x01,
    }

    public enum _3817TestMode
    {
        GrenralMode = 0x00,
        Fast = 0x55,
    }

    // The three scanning sequences (green and blue register 0, bits 15-8). PLACEHOLDER: the tree
    // gives no codes for them; they are numbered in the order the page lists them.
    public enum ScanSequence
    {
        Sequence1 = 0,
        Sequence2 = 1,
        Sequence3 = 2,
    }
}
