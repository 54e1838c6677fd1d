/*
 * Makes a link column whose cells are created from a DataGridViewImageLinkLabelCell template, so
 * they can draw an image.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace SyveTra.GigabitSystem.UI
{
    public class DataGridViewImageLinkLabelColumn : DataGridViewLinkColumn
    {
        public DataGridViewImageLinkLabelColumn()
        {
            CellTemplate = new DataGridViewImageLinkLabelCell();
        }
    }
}
