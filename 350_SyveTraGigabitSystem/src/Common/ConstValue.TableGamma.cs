namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The gamma values the SM16017DS scanner config (136) compares ScanBoardProperty.GammaValue
    /// with: at the parameter table's gamma it builds the tables afresh, otherwise it writes the
    /// tables the board holds. The tree gives neither value (placeholders): the parameter table's
    /// gamma is the default gamma, the HD-mode value the special gamma 254 (022's SPECIAL_GAMMA_ZERO).
    /// </summary>
    public partial class ConstValue
    {
        public const byte PARA_TABLE_GAMMA = DEFAULT_GAMMA;             // placeholder
        public const byte HD_MODE_GAMMA = 254;                          // placeholder
    }
}
