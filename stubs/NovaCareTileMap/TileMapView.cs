// Stand-in for the map view of the map-tile library (no registry serves it; the real one picks
// a position on map tiles loaded from the network): a plain dialog where the position is typed
// as latitude and longitude. ShowDialog answers true when OK is pressed with two numbers.
using System.Globalization;
using System.Windows.Forms;
using Nova.NovaCare.TileMap.Core;

namespace Nova.Monitoring.Control
{
    public class TileMapView
    {
        public PointLatLng CurrentPosition { get; set; }

        public bool? ShowDialog()
        {
            using (var form = new Form { Text = "Position", Width = 300, Height = 150, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen })
            {
                var lat = new TextBox { Left = 10, Top = 10, Width = 260, Text = CurrentPosition.Lat.ToString(CultureInfo.InvariantCulture) };
                var lng = new TextBox { Left = 10, Top = 40, Width = 260, Text = CurrentPosition.Lng.ToString(CultureInfo.InvariantCulture) };
                var ok = new Button { Text = "OK", Left = 110, Top = 75, DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Cancel", Left = 195, Top = 75, DialogResult = DialogResult.Cancel };
                form.Controls.AddRange(new System.Windows.Forms.Control[] { lat, lng, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                double la, ln;
                if (form.ShowDialog() != DialogResult.OK
                    || !double.TryParse(lat.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out la)
                    || !double.TryParse(lng.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out ln))
                {
                    return false;
                }
                CurrentPosition = new PointLatLng(la, ln);
                return true;
            }
        }
    }
}
