namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 发送卡型号 (written for the build: the tree does not hold this enum; only the names its
    /// callers use). The caller compares it with SenderProperty.ModalID.
    /// PLACEHOLDER code, numbered apart: the tree gives no model ID for this card, so no sender
    /// matches it and the rotation switch that only this card gets is not written.
    /// </summary>
    public enum SenderType
    {
        TYPE_RV908M32_I = 0x2000,
    }
}
