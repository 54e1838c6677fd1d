/*
 * Per-sender flags for backup test mode, both false by default.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
   public class SenderBackUpTestMode
    {
        public int SenderIndex = 0;
        public bool IsSupportBackUpTestMode = false;
        public bool IsOpenBackUpTestMode = false;
    }
}
