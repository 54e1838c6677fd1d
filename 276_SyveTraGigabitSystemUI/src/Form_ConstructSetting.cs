/*
 * Provides a DataGridView text cell with a drawn frame and its column, a column-header cell that
 * draws a clickable checkbox and reports its state, and the code-behind of the cabinet information
 * dialog. The dialog copies a ScanBoardProperty's CabinetInfo into seven numeric fields, resets
 * unparseable entries when a field loses focus, and writes the field texts back into the held
 * _cabinetInfomation when Apply is clicked. Two helpers convert between a CabinetInfomation and a
 * 16-byte layout: each decimal value takes two bytes, and the pixel sizes are stored as 16-bit
 * big-endian values.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Nova.Control;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{ 
    #region Class DataGridViewTextBoxEditCell
    public class DataGridViewTextBoxEditCell : DataGridViewTextBoxCell
    {

        /// <summary>
        /// Lets the base class prepare the shared editing control first, then gives it a
        /// single-line border; the as-cast leaves any editing control that is not a TextBox
        /// untouched.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            TextBox textBox = this.DataGridView.EditingControl as TextBox;
            if (textBox != null)
            {
                textBox.BorderStyle = BorderStyle.FixedSingle;
            }
        }


        protected override void Paint(Graphics graphics,
           Rectangle clipBounds,
           Rectangle cellBounds,
           int rowIndex,
           DataGridViewElementStates cellState,
           object value,
           object formattedValue,
           string errorText,
           DataGridViewCellStyle cellStyle,
           DataGridViewAdvancedBorderStyle advancedBorderStyle,
           DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // Draws a frame inset from the cell edges. For a 100x22 cell at (0,0) the rectangle is
            // (2,1,96,19), and because DrawRectangle covers width+1 by height+1 pixels it spans x
            // 2..98 and y 1..20.
            Rectangle areaBox = new Rectangle(cellBounds.X + 2, cellBounds.Y + 1, cellBounds.Width - 4, cellBounds.Height - 3);
            graphics.DrawRectangle(SystemPens.WindowFrame, areaBox);
        }
    }
    #endregion

    #region Class DataGridViewTextBoxEditColumn

    /// <summary>
    /// Uses DataGridViewTextBoxEditCell as the cell template, so new rows in this column get the
    /// framed cell.
    /// </summary>
    public class DataGridViewTextBoxEditColumn : DataGridViewColumn
    {
        public DataGridViewTextBoxEditColumn()
            : base(new DataGridViewTextBoxEditCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // The check tests whether a DataGridViewTextBoxEditCell can be assigned to the
                // value's own type. It therefore accepts that exact type and its base types,
                // rejects other cell types, and lets null through.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(DataGridViewTextBoxEditCell)))
                {
                    throw new InvalidCastException("Must be a CalendarCell");
                }
                base.CellTemplate = value;
            }
        }
    }
    #endregion
    
    #region Class DataGridViewCheckBoxHeaderEventArgs
    public class DataGridViewCheckBoxHeaderEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the header checkbox state after the click has toggled it.
        /// </summary>
        public bool State { get; set; }
        public DataGridViewCheckBoxHeaderEventArgs() { }
    }
    #endregion
    
    #region Class DataGridViewCheckBoxHeaderCell
    public class DataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// These fields are refreshed on every Paint, and OnMouseClick hit-tests against them, so a
        /// click is measured against the layout of the most recent paint.
        /// </summary>
        private System.Windows.Forms.VisualStyles.CheckBoxState _state = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
        private Point _checkBoxLocation;
        private Size _checkBoxSize;
        private Point _cellLocation;
        public bool Checked { get; set; }

        public event DataGridViewCheckBoxHeaderEventHander OnCheckBoxClicked;

        protected override void Paint(Graphics graphics, 
            Rectangle clipBounds, 
            Rectangle cellBounds, 
            int rowIndex, 
            DataGridViewElementStates dataGridViewElementState, 
            object value, 
            object formattedValue, 
            string errorText, 
            DataGridViewCellStyle cellStyle, 
            DataGridViewAdvancedBorderStyle advancedBorderStyle, 
            DataGridViewPaintParts paintParts)
        {
            // Passes string.Empty instead of formattedValue, so the header draws its background
            // and borders but no caption text, leaving room for the checkbox.
            base.Paint(
                graphics, 
                clipBounds, 
                cellBounds, 
                rowIndex, 
                dataGridViewElementState, 
                value,
                string.Empty, 
                errorText, 
                cellStyle, 
                advancedBorderStyle, 
                paintParts);
            Point p = new Point();
            Size s = CheckBoxRenderer.GetGlyphSize(graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            // Centres the glyph in the cell, one pixel left of exact centre. With the cell at
            // X=100, width 40 and a 13-pixel glyph: 100 + 20 - 6 - 1 = 113. Integer division drops
            // the half pixel.
            p.X = cellBounds.Location.X + (cellBounds.Width / 2) - (s.Width / 2) -1;
            p.Y = cellBounds.Location.Y + (cellBounds.Height / 2) - (s.Height / 2);
            _cellLocation = cellBounds.Location;
            _checkBoxLocation = p;
            _checkBoxSize = s;
            // The drawn state always follows Checked, so code that sets Checked directly only
            // needs to repaint the header.
            if (Checked)
            {
                _state = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
            }
            else
            {
                _state =System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
            }
            CheckBoxRenderer.DrawCheckBox(graphics, _checkBoxLocation, _state);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // The mouse position is relative to the cell, so the cached cell origin converts it to
            // the same coordinates as _checkBoxLocation. Both bounds are inclusive, so a click one
            // pixel past the glyph's right or bottom edge still counts.
            Point p = new Point(e.X + _cellLocation.X, e.Y + _cellLocation.Y);
            if (p.X >= _checkBoxLocation.X && p.X <= _checkBoxLocation.X + _checkBoxSize.Width
                && p.Y >= _checkBoxLocation.Y && p.Y <= _checkBoxLocation.Y + _checkBoxSize.Height)
            {
                // The state flips and the cell is repainted even with no subscriber.
                Checked = !Checked;
                DataGridViewCheckBoxHeaderEventArgs args = new DataGridViewCheckBoxHeaderEventArgs();
                args.State = this.Checked;
                // Handlers receive a new plain object as sender, not this cell, so they must rely
                // on args.State rather than on the sender.
                object sender=new object();

                if (OnCheckBoxClicked != null)
                {
                    OnCheckBoxClicked(sender, args);
                }
                // Repaints the header so Paint draws the glyph in its new state.
                this.DataGridView.InvalidateCell(this);
            }
            // The base handler runs whether or not the click hit the checkbox.
            base.OnMouseClick(e);
        }
    }
    #endregion

    #region Class Form_CabinetInformation
    public partial class Form_CabinetInformation : Form
    {
        /// <summary>
        /// This default instance is replaced in the constructor by the one taken from
        /// scanBoardProperty.
        /// </summary>
        CabinetInfomation _cabinetInfomation = new CabinetInfomation();
               
        /// <summary>
        /// Reads scanBoardProperty.CabinetInfo repeatedly, so both it and its CabinetInfo must be
        /// non-null. Values are written through Text using current-culture ToString.
        /// </summary>
        public Form_CabinetInformation(ScanBoardProperty scanBoardProperty)
        {
            InitializeComponent();

            _cabinetInfomation = scanBoardProperty.CabinetInfo;
                    

             textBox_height.Text = scanBoardProperty.CabinetInfo.Height.ToString();
             textBox_pixelHeight.Text = scanBoardProperty.CabinetInfo.PixelHeight.ToString();
            textBox_pixelWidth.Text = scanBoardProperty.CabinetInfo.PixelWidth.ToString();
            textBox_power.Text = scanBoardProperty.CabinetInfo.Power.ToString();
            textBox_voltage.Text = scanBoardProperty.CabinetInfo.Voltage.ToString();
            textBox_weight.Text = scanBoardProperty.CabinetInfo.Weight.ToString();
            textBox_width.Text = scanBoardProperty.CabinetInfo.Width.ToString();
         }

        /// <summary>
        /// Formats each float with two decimals in the invariant culture and splits it at the dot:
        /// Weight 12.05 gives "12.05", then data[0]=12 and data[1]=5. Pixel sizes are stored high
        /// byte first, so 1920 gives 0x07, 0x80. Bytes 14 and 15 stay zero.
        /// </summary>
        private byte[] GetCabinetByteInfo(CabinetInfomation cabinetInfo)
        {
            byte[] data = new byte[16];
            // An integer part above 255 or a negative value makes Convert.ToByte throw. The catch
            // then returns the array as it stands, with bytes written before the failure kept and
            // the rest still zero.
            try
            {
                data[0] = Convert.ToByte(cabinetInfo.Weight.ToString("f2", CultureInfo.InvariantCulture).Split('.')[0]);
                data[1] = Convert.ToByte(cabinetInfo.Weight.ToString("f2", CultureInfo.InvariantCulture).Split('.')[1]);
                data[2] = Convert.ToByte(cabinetInfo.Power.ToString("f2", CultureInfo.InvariantCulture).Split('.')[0]);
                data[3] = Convert.ToByte(cabinetInfo.Power.ToString("f2", CultureInfo.InvariantCulture).Split('.')[1]);
                data[4] = Convert.ToByte(cabinetInfo.Voltage.ToString("f2", CultureInfo.InvariantCulture).Split('.')[0]);
                data[5] = Convert.ToByte(cabinetInfo.Voltage.ToString("f2", CultureInfo.InvariantCulture).Split('.')[1]);
                data[6] = Convert.ToByte(cabinetInfo.Width.ToString("f2", CultureInfo.InvariantCulture).Split('.')[0]);
                data[7] = Convert.ToByte(cabinetInfo.Width.ToString("f2", CultureInfo.InvariantCulture).Split('.')[1]);
                data[8] = Convert.ToByte(cabinetInfo.Height.ToString("f2", CultureInfo.InvariantCulture).Split('.')[0]);
                data[9] = Convert.ToByte(cabinetInfo.Height.ToString("f2", CultureInfo.InvariantCulture).Split('.')[1]);
                data[10] = (byte)(cabinetInfo.PixelWidth >> 8);
                data[11] = (byte)(cabinetInfo.PixelWidth);
                data[12] = (byte)(cabinetInfo.PixelHeight >> 8);
                data[13] = (byte)(cabinetInfo.PixelHeight);
                data[14] = 0x00;
                data[15] = 0x00;
                return data;
            }
            catch
            {
                return data;
            }
        }
        /// <summary>
        /// Reverses GetCabinetByteInfo for an array of exactly 16 bytes. Any other array, including
        /// null, yields a freshly constructed CabinetInfomation.
        /// </summary>
        private CabinetInfomation GettCabinetInfo(byte[] databyte)
        {
            CabinetInfomation cabinetInfomation = new CabinetInfomation();
            if (databyte != null && databyte.Length == 16)
            {
                // A fraction byte of 9 or less gets a leading zero, so bytes 12 and 5 give "12.05"
                // = 12.05 rather than 12.5. Larger bytes are appended as they are.
                if (databyte[1] > 9) { cabinetInfomation.Weight = float.Parse(databyte[0].ToString() + "." + databyte[1].ToString(), CultureInfo.InvariantCulture); }
                else { cabinetInfomation.Weight = float.Parse(databyte[0].ToString() + ".0" + databyte[1].ToString(), CultureInfo.InvariantCulture); }
                if (databyte[3] > 9) { cabinetInfomation.Power = float.Parse(databyte[2].ToString() + "." + databyte[3].ToString(), CultureInfo.InvariantCulture); }
                else { cabinetInfomation.Power = float.Parse(databyte[2].ToString() + ".0" + databyte[3].ToString(), CultureInfo.InvariantCulture); }
                if (databyte[5] > 9) { cabinetInfomation.Voltage = float.Parse(databyte[4].ToString() + "." + databyte[5].ToString(), CultureInfo.InvariantCulture); }
                else { cabinetInfomation.Voltage = float.Parse(databyte[4].ToString() + ".0" + databyte[5].ToString(), CultureInfo.InvariantCulture); }
                if (databyte[7] > 9) { cabinetInfomation.Width = float.Parse(databyte[6].ToString() + "." + databyte[7].ToString(), CultureInfo.InvariantCulture); }
                else { cabinetInfomation.Width = float.Parse(databyte[6].ToString() + ".0" + databyte[7].ToString(), CultureInfo.InvariantCulture); }
                if (databyte[9] > 9) { cabinetInfomation.Height = float.Parse(databyte[8].ToString() + "." + databyte[9].ToString(), CultureInfo.InvariantCulture); }
                else { cabinetInfomation.Height = float.Parse(databyte[8].ToString() + ".0" + databyte[9].ToString(), CultureInfo.InvariantCulture); }
                // Rebuilds the 16-bit pixel width from its high and low bytes: (0x07 << 8) + 0x80
                // = 1920.
                cabinetInfomation.PixelWidth = (databyte[10] << 8) + databyte[11];
                cabinetInfomation.PixelHeight = (databyte[12] << 8) + databyte[13];
            }
            return cabinetInfomation;
        }

        /// <summary>
        /// Converts each field's Text with the current culture and throws if a text cannot be
        /// parsed. The Leave handlers below are what normally keep the texts parseable. The
        /// designer sets DialogResult.OK on this button, so the dialog closes with OK after the
        /// handler runs.
        /// </summary>
        private void applyBtn_Click(object sender, EventArgs e)
        {
            _cabinetInfomation.Height = Convert.ToSingle(textBox_height.Text);
            _cabinetInfomation.PixelHeight = Convert.ToInt32(textBox_pixelHeight.Text);
            _cabinetInfomation.PixelWidth = Convert.ToInt32(textBox_pixelWidth.Text);
            _cabinetInfomation.Power = Convert.ToSingle(textBox_power.Text);
            _cabinetInfomation.Voltage = Convert.ToSingle(textBox_voltage.Text);
            _cabinetInfomation.Weight = Convert.ToSingle(textBox_weight.Text);
            _cabinetInfomation.Width = Convert.ToSingle(textBox_width.Text);
       }

        /// <summary>
        /// Applies the language resources first and then the shared font settings.
        /// </summary>
        private void Form_CabinetInformation_Load(object sender, EventArgs e)
         {
             UpdateLanguage();
             UpdateFont();
      }

        //更新字体大小
        public bool UpdateFont()
        {
            // Registers this form with the font adjuster held by Form_LEDScreenConfig, then
            // applies that form's current font. The method returns true in every case.
            Form_LEDScreenConfig.FontAdjuster.Attach(this);
            Form_LEDScreenConfig.FontAdjuster.UpdateFont(Form_LEDScreenConfig.CurrentFont);
            return true;
        }

        public void UpdateLanguage()
        {
            // Uses the language file named by Form_LEDScreenConfig to update this form's control
            // texts.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, this);
        }

        /// <summary>
        /// On losing focus, replaces text that float.TryParse rejects under the current culture
        /// with "0.00". The parsed value is discarded, so no range is checked here. The other
        /// decimal fields below use the same pattern.
        /// </summary>
        private void textBox_weight_Leave(object sender, EventArgs e)
        {
            float f = 0.00f;
            if (!float.TryParse(textBox_weight.Text, out f))
            {
                textBox_weight.Text = "0.00";
            }
        }

        /// <summary>
        /// Same reset to "0.00" for the power field.
        /// </summary>
        private void textBox_power_Leave(object sender, EventArgs e)
        {
            float f = 0.00f;
            if (!float.TryParse(textBox_power.Text, out f))
            {
                textBox_power.Text = "0.00";
            }
        }

        /// <summary>
        /// Same reset to "0.00" for the width field.
        /// </summary>
        private void textBox_width_Leave(object sender, EventArgs e)
        {
            float f = 0.00f;
            if (!float.TryParse(textBox_width.Text, out f))
            {
                textBox_width.Text = "0.00";
            }
        }

        /// <summary>
        /// Same reset to "0.00" for the height field.
        /// </summary>
        private void textBox_height_Leave(object sender, EventArgs e)
        {
            float f = 0.00f;
            if (!float.TryParse(textBox_height.Text, out f))
            {
                textBox_height.Text = "0.00";
            }
        }

        /// <summary>
        /// Same reset to "0.00" for the voltage field.
        /// </summary>
        private void textBox_voltage_Leave(object sender, EventArgs e)
        {
            float f = 0.00f;
            if (!float.TryParse(textBox_voltage.Text, out f))
            {
                textBox_voltage.Text = "0.00";
            }
        }

        /// <summary>
        /// Pixel fields take whole numbers, so any text that int.TryParse rejects, including a
        /// decimal such as "12.5", is reset to "0".
        /// </summary>
        private void textBox_pixelWidth_Leave(object sender, EventArgs e)
        {
            int ii = 0;
            if (!int.TryParse(textBox_pixelWidth.Text, out ii))
            {
                textBox_pixelWidth.Text = "0";
            }
        }

        /// <summary>
        /// Same whole-number reset to "0" for the pixel height field.
        /// </summary>
        private void textBox_pixelHeight_Leave(object sender, EventArgs e)
        {
            int ii = 0;
            if (!int.TryParse(textBox_pixelHeight.Text, out ii))
            {
                textBox_pixelHeight.Text = "0";
            }
        }
  
    }

    #endregion
}
