using System;

namespace Commom.Helper
{
    /// <summary>
    /// Process-wide notices of the chip pages: ChangeLanguageEvent is raised after the language
    /// resources were switched, so the pages that built texts in code rebuild them.
    /// </summary>
    public static class EventHelper
    {
        public static event Action ChangeLanguageEvent;

        public static void RaiseChangeLanguageEvent()
        {
            ChangeLanguageEvent?.Invoke();
        }
    }
}
