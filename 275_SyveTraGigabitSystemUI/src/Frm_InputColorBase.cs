/*
 * A modal dialog that collects three per-channel base values (red, green, blue) for the correction
 * coefficients. On load it sets the spinners' maximum from ConstValue.CorrectionCoefsBitLength,
 * then fills the spinners from the temporary coefficient file, capped at that maximum. Confirming
 * writes the raw spinner values back to the same file. It also exposes them through red, green and
 * blue, multiplied by 4 when the coefficients are 6-bit. The caller should read those properties
 * only after DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_InputColorBase : Form, ILCTFunctionForm
    {
        public Frm_InputColorBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// @brief
        ///     红色偏移值
        /// <para>Date: 2013-11-26</para>
        /// </summary>
        public int red
        {
            // Holds the red output, which stays 0 until the confirm button sets it; for 6-bit
            // coefficients it is four times the spinner value.
            get;
            set;
        }

        /// <summary>
        /// @brief
        ///     绿色偏移值
        /// <para>Date: 2013-11-26</para>
        /// </summary>
        public int green
        {
            get;
            set;
        }

        /// <summary>
        /// @brief
        ///     蓝色偏移值
        /// <para>Date: 2013-11-26</para>
        /// </summary>
        public int blue
        {
            get;
            set;
        }



        /// <summary>
        /// @brief
        ///     读取本地配置文件
        /// <para>Date: 2013-11-26</para>
        /// </summary>
        private void ReadData()
        {
            // Any exception while loading the file or assigning a value is swallowed, so the
            // dialog opens with whatever values were set up to that point.
            try
            {
                if (System.IO.File.Exists(ConstValue.TEMP_SCANNER_COEFCLEARVALUES_FILE))
                {
                    CoefLoadObject obj = FactroyConfigXml.LoadCoefLoadFile(ConstValue.TEMP_SCANNER_COEFCLEARVALUES_FILE);
                    // A stored value above the spinner's current Maximum is cut to that maximum,
                    // e.g. a stored 300 with 8-bit coefficients shows as 255; this relies on Load
                    // having set Maximum first.
                    this.numericUpDown_red.Value = obj.RedValue > this.numericUpDown_red.Maximum ? this.numericUpDown_red.Maximum : obj.RedValue;
                    this.numericUpDown_green.Value = obj.GreenValue > this.numericUpDown_green.Maximum ? this.numericUpDown_green.Maximum : obj.GreenValue;
                    this.numericUpDown_blue.Value = obj.BlueValue > this.numericUpDown_blue.Maximum ? this.numericUpDown_blue.Maximum : obj.BlueValue;
                }
            }
            catch
            {

            }
        }

        #region ILCTFunctionForm 成员

        public bool UpdateFont(System.Drawing.Font windowFont)
        {
            // The passed font is not read; sizing comes from attaching the form to the shared
            // FontAdjuster on Frm_CorrectionConfig.
            Frm_CorrectionConfig.FontAdjuster.Attach(this);
            return true;
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        #endregion

        /// <summary>
        /// @brief
        ///     button_cancel_Click 事件
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <para>Date: 2013-11-26</para>
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves red, green and blue untouched and writes nothing to the file.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// @brief
        ///     button_save_Click 事件
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <para>Date: 2013-11-26</para>
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            CoefLoadObject obj = new CoefLoadObject();
            obj.RedValue = (int)this.numericUpDown_red.Value;
            obj.GreenValue = (int)this.numericUpDown_green.Value;
            obj.BlueValue = (int)this.numericUpDown_blue.Value;

            // The file receives the unscaled spinner values, which is what ReadData loads back the
            // next time the dialog opens.
            FactroyConfigXml.SaveConfigFile(ConstValue.TEMP_SCANNER_COEFCLEARVALUES_FILE, obj);

            // For 6-bit coefficients the output is multiplied by 4, so the spinner's 0–63 range
            // maps to 0–252, e.g. 63 becomes 252.
            if (ConstValue.CorrectionCoefsBitLength == 6)
            {
                red = (int)this.numericUpDown_red.Value * 4;
                green = (int)this.numericUpDown_green.Value * 4;
                blue = (int)this.numericUpDown_blue.Value * 4;
            }
            else
            {
                red = (int)this.numericUpDown_red.Value;
                green = (int)(this.numericUpDown_green.Value);
                blue = (int)(this.numericUpDown_blue.Value);  
            }
          
            // Setting OK tells the caller that red, green and blue now hold the confirmed values.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// @brief
        ///     如果是16位的则设置最大值为65535，8位的则设置为255
        /// <para>Date: 2013-11-26</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_InputColorBase_Load(object sender, EventArgs e)
        {
            // Any other bit length keeps the designer maximum of 65535.
            if (ConstValue.CorrectionCoefsBitLength == 16)
            {
                numericUpDown_red.Maximum = numericUpDown_green.Maximum = numericUpDown_blue.Maximum = 65535;
            }
            else if (ConstValue.CorrectionCoefsBitLength == 8)
            {
                numericUpDown_red.Maximum = numericUpDown_green.Maximum = numericUpDown_blue.Maximum = 255;
            }
            else if (ConstValue.CorrectionCoefsBitLength == 6)
            {
                numericUpDown_red.Maximum = numericUpDown_green.Maximum = numericUpDown_blue.Maximum = 63;
            }

            // ReadData runs after the maximum is set, so that its capping uses the bit-length
            // limit instead of the designer's 65535.
            ReadData();
        }
    }
}
