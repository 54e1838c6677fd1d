/*
 * Pairs an NSCardType value with a card name.
 */
using SyveTra.GigabitSystem.Common;

namespace Nova.GigabitController.Mode
{
    public class DemoDevice
    {
        public NSCardType CardType { get; set; }
        public string CardName { get; set; }
    }
}
