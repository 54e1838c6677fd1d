// Stand-in for the licence dongle library (Aladdin.HASP): no dongle is ever present, so every
// call refuses. Only the members the program calls.
namespace Aladdin.HASP
{
    public struct HaspFeature
    {
        private HaspFeature(int feature)
        {
            Feature = feature;
        }

        public int Feature { get; }

        public static HaspFeature FromFeature(int feature)
        {
            return new HaspFeature(feature);
        }
    }
}
