/*
 * Groups twelve integer coefficients, an R, G and B value for each of red, green, blue and white,
 * in a value type, so assigning one copies all twelve.
 */
namespace SyveTra.GigabitSystem.UI
{
   public struct BatchCoefficient 
  {

        public int RedR { get; set; }

        public int RedG { get; set; }

        public int RedB { get; set; }

        public int GreenR { get; set; }

        public int GreenG { get; set; }

        public int GreenB { get; set; }

        public int BlueR { get; set; }

        public int BlueG { get; set; }

        public int BlueB { get; set; }

        public int WhiteR { get; set; }

        public int WhiteG { get; set; }

        public int WhiteB { get; set; }
    }
}
