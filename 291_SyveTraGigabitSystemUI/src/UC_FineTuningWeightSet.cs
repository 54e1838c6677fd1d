/*
 * A WinForms control with three horizontal scroll bars that show and fine-tune the red, green and
 * blue parts of a colour-correction coefficient for one LED colour. A caller sets RGBThreshold,
 * LEDColorValue and CoefficienttCurrent, then calls SetTrackBarInitializeValue to load the bars
 * from the coefficient. When the user releases a bar, the coefficient is adjusted through
 * AdjustCoefficient.MicroAdjustCoefficient and DisplayColorEvent reports the LED colour with the
 * updated coefficient. The restore button copies CoefficientDefault back into the current
 * coefficient and reloads the bars. IsChange records that the user has moved a bar; only the
 * caller clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CoefficientAdjustment;
using CommonData = CoefficientAdjustment.CommonData;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_FineTuningWeightSet : UserControl
    {
        /// <summary>
        /// Set only around the reload done by the restore button, so that
        /// SetTrackBarInitializeValue raises DisplayColorEvent on that path but not when a caller
        /// loads the bars.
        /// </summary>
        private bool _isChangeValue = false;

        private int _currentBatch = 0;
        /// <summary>
        /// Chooses which LED's three coefficients the bars show, and its enum name is turned into
        /// the Color sent with DisplayColorEvent.
        /// </summary>
        private CommonData.LEDColor _lEDColorValue = 0;

        CommonData.Coefficient _coefficient;
        CommonData.Coefficient _coefficientDefault;

        
        CommonData.RGBThreshold _rgbThreshold;
        bool _isChange = false;
        /// <summary>
        /// Raised with the LED colour and the coefficient after a bar is released, and after the
        /// restore button.
        /// </summary>
        public delegate void DisplayColorEventHandler(Color color, CommonData.Coefficient coefficient);
        public event DisplayColorEventHandler DisplayColorEvent;

        public UC_FineTuningWeightSet()
        {
            InitializeComponent();
        }

        public int CurrentBatch
        {
            get
            {
                return _currentBatch;
            }
            set
            {
                _currentBatch = value;
            }
        }

        public CommonData.LEDColor LEDColorValue
        {
            get
            {
                return _lEDColorValue;
            }
            set
            {
                _lEDColorValue = value;
            }
        }

        public CommonData.Coefficient CoefficienttCurrent
        {
            get
            {
                
                return _coefficient;
            }

            set
            {
                _coefficient = value;
            }
        }

        public CommonData.Coefficient CoefficientDefault
        {
            get
            {
                return _coefficientDefault;
            }

            set
            {
                _coefficientDefault = value;
            }
        }

        /// <summary>
        /// Set this before SetTrackBarInitializeValue or any scrolling, because both clamp to its
        /// min and max fields.
        /// </summary>
        public CommonData.RGBThreshold RGBThreshold
        {
            get
            {
                return _rgbThreshold;
            }

            set
            {
                _rgbThreshold = value;

                // Each bar's Maximum becomes the larger of 2048 and the threshold max, so it is
                // never below that max. Values clamped to the max therefore still fit the bar.
                // With LargeChange 1, the user can drag all the way to Maximum.
                if (_rgbThreshold.maxR < 2048)
                {
                    hScrollBar_RedWeight.Maximum = 2048;
                }
                else
                {
                    hScrollBar_RedWeight.Maximum = _rgbThreshold.maxR;
                }

                if (_rgbThreshold.maxG < 2048)
                {
                    hScrollBar_GreenWeight.Maximum = 2048;
                }
                else
                {
                    hScrollBar_GreenWeight.Maximum = _rgbThreshold.maxG;
                }

                if (_rgbThreshold.maxB < 2048)
                {
                    hScrollBar_BlueWeight.Maximum = 2048;
                }
                else
                {
                    hScrollBar_BlueWeight.Maximum = _rgbThreshold.maxB;
                }
            }
        }

        /// <summary>
        /// Set to true by any scroll and never cleared here, so a caller must reset it after
        /// saving.
        /// </summary>
        public bool IsChange
        {
            get
            {
                return _isChange;
            }
            set
            {
                _isChange = value;
            }
        }

        private void crystalButton_FineTuningWeightDefault_Click(object sender, EventArgs e)
        {
            // Raising the flag makes the reload below fire DisplayColorEvent with the restored
            // coefficient. It is lowered afterward so that later external reloads stay silent.
            this._coefficient = this._coefficientDefault;
            this._isChangeValue = true;

            this.SetTrackBarInitializeValue();

            this._isChangeValue = false;
        }

        private void hScrollBar_Weight_Scroll(object sender, ScrollEventArgs e)
        {
            // Any scroll event counts as a change, even one that leaves the value where it was.
            _isChange = true;

            // If the sender's name matches no case, the component stays R.
            CommonData.RGBComponent rgbComponent = CommonData.RGBComponent.R;

            switch ((sender as HScrollBar).Name)
            {
                case "hScrollBar_RedWeight":
                    rgbComponent = CommonData.RGBComponent.R;
                    // Writing back the clamped NewValue keeps the bar inside the threshold range.
                    // For example, 2100 with maxR 2048 becomes 2048, and the label shows the same
                    // number.
                    e.NewValue = HScrollBarValueChange(e.NewValue, this.RGBThreshold.minR, this.RGBThreshold.maxR);
                    label_RedWeightValue.Text = e.NewValue.ToString();
                    break;
                case "hScrollBar_GreenWeight":
                    rgbComponent = CommonData.RGBComponent.G;
                    e.NewValue = HScrollBarValueChange(e.NewValue, this.RGBThreshold.minG, this.RGBThreshold.maxG);
                    label_GreenWeightValue.Text = e.NewValue.ToString();
                    break;
                case "hScrollBar_BlueWeight":
                    rgbComponent = CommonData.RGBComponent.B;
                    e.NewValue = HScrollBarValueChange(e.NewValue, this.RGBThreshold.minB, this.RGBThreshold.maxB);
                    label_BlueWeightValue.Text = e.NewValue.ToString();
                    break;

                default:
                    break;
            }

            // The coefficient is adjusted only when the drag or click ends, not on every
            // intermediate scroll event. The bar's Value property is passed, not e.NewValue.
            if (e.Type == ScrollEventType.EndScroll)
            {
                AdjustCoefficient.MicroAdjustCoefficient(rgbComponent, (sender as HScrollBar).Value, this._lEDColorValue, ref this._coefficient);
                if (DisplayColorEvent != null)
                {
                    DisplayColorEvent(System.Drawing.Color.FromName(this._lEDColorValue.ToString()), this._coefficient);
                }
            }
        }

        /// <summary>
        /// Loads all three bars and their value labels from the current coefficient for the
        /// selected LED colour. For any other colour the bars keep their values, but the labels are
        /// still refreshed.
        /// </summary>
        public void SetTrackBarInitializeValue()
        {
            switch (this._lEDColorValue)
            {
                case CommonData.LEDColor.Red:
                    // For a single LED colour, each bar shows that LED's coefficient for one
                    // component, clamped to the threshold range.
                    hScrollBar_RedWeight.Value = HScrollBarValueChange(this._coefficient.redRCoef, this._rgbThreshold.minR, this._rgbThreshold.maxR);
                    hScrollBar_GreenWeight.Value = HScrollBarValueChange(this._coefficient.redGCoef, this._rgbThreshold.minG, this._rgbThreshold.maxG);
                    hScrollBar_BlueWeight.Value = HScrollBarValueChange(this._coefficient.redBCoef, this._rgbThreshold.minB, this._rgbThreshold.maxB);
                    break;
                case CommonData.LEDColor.Green:
                    hScrollBar_RedWeight.Value = HScrollBarValueChange(this._coefficient.greenRCoef, this._rgbThreshold.minR, this._rgbThreshold.maxR);
                    hScrollBar_GreenWeight.Value = HScrollBarValueChange(this._coefficient.greenGCoef, this._rgbThreshold.minG, this._rgbThreshold.maxG);
                    hScrollBar_BlueWeight.Value = HScrollBarValueChange(this._coefficient.greenBCoef, this._rgbThreshold.minB, this._rgbThreshold.maxB);
                    break;
                case CommonData.LEDColor.Blue:
                    hScrollBar_RedWeight.Value = HScrollBarValueChange(this._coefficient.blueRCoef, this._rgbThreshold.minR, this._rgbThreshold.maxR);
                    hScrollBar_GreenWeight.Value = HScrollBarValueChange(this._coefficient.blueGCoef, this._rgbThreshold.minG, this._rgbThreshold.maxG);
                    hScrollBar_BlueWeight.Value = HScrollBarValueChange(this._coefficient.blueBCoef, this._rgbThreshold.minB, this._rgbThreshold.maxB);
                    break;
                case CommonData.LEDColor.White:

                   // For white, each bar shows the sum of that component over the red, green and
                   // blue LEDs. It is clamped to the bar's own Minimum and Maximum, not the
                   // threshold. For example, 1000 + 600 + 700 = 2300 is shown as 2048 when Maximum
                   // is 2048.
                   WhiteInitializeValue(hScrollBar_RedWeight, this._coefficient.redRCoef + this._coefficient.greenRCoef + this._coefficient.blueRCoef);
                   WhiteInitializeValue(hScrollBar_GreenWeight, this._coefficient.redGCoef + this._coefficient.greenGCoef + this._coefficient.blueGCoef);
                   WhiteInitializeValue(hScrollBar_BlueWeight, this._coefficient.redBCoef + this._coefficient.greenBCoef + this._coefficient.blueBCoef);
                  
                    break;
                default:
                    break;
            }
            label_RedWeightValue.Text = hScrollBar_RedWeight.Value.ToString();
            label_GreenWeightValue.Text = hScrollBar_GreenWeight.Value.ToString();
            label_BlueWeightValue.Text = hScrollBar_BlueWeight.Value.ToString();
            
            if (DisplayColorEvent != null && _isChangeValue)
            {
                DisplayColorEvent(System.Drawing.Color.FromName(this._lEDColorValue.ToString()), this._coefficient);
            }
        }

        /// <summary>
        /// Sets the bar to the value limited to its Minimum..Maximum, so assigning Value never
        /// falls outside the bar's range.
        /// </summary>
        private void WhiteInitializeValue(HScrollBar hScrollBar_Weight, int hScrollValue)
        {
            if (hScrollValue > hScrollBar_Weight.Maximum)
            {
                hScrollBar_Weight.Value = hScrollBar_Weight.Maximum;
            }
            else if (hScrollValue < hScrollBar_Weight.Minimum)
            {
                hScrollBar_Weight.Value = hScrollBar_Weight.Minimum;
            }
            else
            {
                
                hScrollBar_Weight.Value = hScrollValue;
            }
        }

        

        /// <summary>
        /// Limits a value to the range [min, max]. The min test runs first, so if min exceeds max,
        /// a low value returns min. For example, (-5, 0, 2048) gives 0, and (1500, 0, 2048) gives
        /// 1500.
        /// </summary>
        private int HScrollBarValueChange(int hScrollBarValue, int minConfigurationValue, int maxConfigurationValue)
        {
            int returnVlaue = 0;
            if (hScrollBarValue < minConfigurationValue)
            {
                returnVlaue = minConfigurationValue;
            }
            else if (hScrollBarValue > maxConfigurationValue)
            {
                returnVlaue = maxConfigurationValue;
            }
            else
            {
                returnVlaue = hScrollBarValue;
            }
            return returnVlaue;
        }

        /// <summary>
        /// Only changes the caption beside the red bar; nothing else here reads the text.
        /// </summary>
        public string StrRedWeightName
        {
            set { label_RedWeight.Text = value; }
        }
        
        public string StrGreenWeightName
        {
            set { label_GreenWeight.Text = value; }
        }

        
        public string StrBlueWeightName
        {
            set { label_BlueWeight.Text = value; }
        }
        /// <summary>
        /// Reads and writes the caption of the restore button, whose click resets the coefficient
        /// to CoefficientDefault.
        /// </summary>
        public string ButtonText
        {
            get { return this.crystalButton_FineTuningWeightDefault.Text; }
            set { this.crystalButton_FineTuningWeightDefault.Text = value; }
        }
    }
}
