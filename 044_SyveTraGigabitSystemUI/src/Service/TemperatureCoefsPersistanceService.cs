using SyveTra.GigabitSystem.UI.Model;
using System.Text;

namespace SyveTra.GigabitSystem.UI.Service
{
    /// <summary>
    /// Holds settings for reading and writing coefficient files; Encoding.Default depends on the
    /// system code page.
    /// </summary>
    public class TemperatureCoefsPersistanceService
    {
        private int GetByteLength(string s)
        {
            return defaultEncoding.GetByteCount(s);
        }

        Encoding defaultEncoding = Encoding.Default;
        Encoding utf8 = Encoding.UTF8;
        public readonly int rgtBitLength = 8;
        public readonly int PixelLengthFromFile = 3;
        public readonly int ResultOK = 0;
        string defaultCabinetID = "1";
    }
}
