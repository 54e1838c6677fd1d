/*
 * Declares two delegate types nested in the LED screen control: a private event-handler shape and
 * a public reading callback.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.DataClass;


namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Standard : UserControl, I_UC_LEDScreen
    {
        private delegate void OnSenderModulationInfoChangedDele(object sender, SenderModulationInfoChangedEventArgs e);

        /// <summary>
        /// Receives a sender index byte and its raw data bytes.
        /// </summary>
        public delegate void ReadingScreenHandler(byte senderIndex, byte[] data);
    }
}
