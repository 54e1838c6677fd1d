// Stand-in for the map-tile library's coordinate (Nova.NovaCare.TileMap.Core, which no
// registry serves): a latitude and a longitude in degrees.
namespace Nova.NovaCare.TileMap.Core
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }

        public double Lng { get; set; }
    }
}
