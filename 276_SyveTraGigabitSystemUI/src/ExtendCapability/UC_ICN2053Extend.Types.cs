/*
 * Declares helper types for the UC_ICN2053Extend control: two delegate signatures, a colour enum
 * and a holder for gain values.
 */
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_ICN2053Extend : UserControl
    {
        #region Delegate

        private delegate void ShowProcessFormDele(string msg, bool isShowCancel);
        private delegate void CloseProcessFormDele();

        #endregion Delegate

        #region Enumerate

        /// <summary>
        /// Members take the values 0 to 3 in declaration order.
        /// </summary>
        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }

        #endregion Enumerate
    }

    /// <summary>
    /// Each gain is a ushort, from 0 to 65535, and the flag defaults to false.
    /// </summary>
    public class CurrentRamGainInfo
    {
        public ushort RedGain { get; set; }
        public ushort GreenGain { get; set; }
        public ushort BlueGain { get; set; }
        public bool IsOpenGainInfo { get; set; }
    }
}
