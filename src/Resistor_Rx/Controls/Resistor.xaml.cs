/*
 * Draws one resistor as up to six coloured band rectangles, with text for its resistance,
 * tolerance and temperature coefficient. The fields hold the band values. SetBand changes one
 * value, and the ResistorType setter shows or hides rectangles and labels for the chosen band
 * count; both then recompute the text and repaint every band from the fields. In 3- and 4-band
 * layouts the third rectangle carries the multiplier and only two digits count toward the
 * resistance; in 5- and 6-band layouts three digits count and the fourth rectangle carries the
 * multiplier.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Resistor_Rx
{
    public partial class Resistor : UserControl
    {
        /// <summary>
        /// Defaults describe a 6-band resistor reading 000 with multiplier 0.01, tolerance 0.1 and
        /// coefficient 100, until SetBand or ResistorType replaces them.
        /// </summary>
        private int significantDigit1 = 0;
        private int significantDigit2 = 0;
        private int significantDigit3 = 0;
        private double multiplier = 0.01;
        /// <summary>
        /// Stored as a fraction: 0.1 is shown as ten percent by UpdateResistorInfo.
        /// </summary>
        private double tolerance = 0.1;
        private int temperatureCoefficient = 100;
        private ResistorType resistorType = ResistorType.Band6;

        public ResistorType ResistorType
        {
            set
            {
                this.resistorType = value;
                // The 4-band layout hides the fourth and sixth rectangles, leaving the third for
                // the multiplier and the fifth for tolerance.
                if (resistorType == ResistorType.Band4)
                {
                    this.resistorBand4Rect.Visibility = Visibility.Collapsed;
                    this.resistorBand6Rect.Visibility = Visibility.Collapsed;
                    this.resistorBand1Rect.Visibility = Visibility.Visible;
                    this.resistorBand2Rect.Visibility = Visibility.Visible;
                    this.resistorBand3Rect.Visibility = Visibility.Visible;
                    this.resistorBand5Rect.Visibility = Visibility.Visible;
                    this.resistorTemperatureLabel.Visibility = Visibility.Collapsed;
                    this.resistorTemperatureTextBlock.Visibility = Visibility.Collapsed;
                    this.resistorToleranceLabel.Visibility = Visibility.Visible;
                    this.resistorToleranceTextBlock.Visibility = Visibility.Visible;
                }
                else if (resistorType == ResistorType.Band5)
                {
                    // The 5-band layout hides only the sixth rectangle and the temperature text.
                    this.resistorBand6Rect.Visibility = Visibility.Collapsed;
                    this.resistorBand1Rect.Visibility = Visibility.Visible;
                    this.resistorBand2Rect.Visibility = Visibility.Visible;
                    this.resistorBand3Rect.Visibility = Visibility.Visible;
                    this.resistorBand4Rect.Visibility = Visibility.Visible;
                    this.resistorBand5Rect.Visibility = Visibility.Visible;
                    this.resistorTemperatureLabel.Visibility = Visibility.Collapsed;
                    this.resistorTemperatureTextBlock.Visibility = Visibility.Collapsed;
                    this.resistorToleranceLabel.Visibility = Visibility.Visible;
                    this.resistorToleranceTextBlock.Visibility = Visibility.Visible;
                }
                else if (resistorType == ResistorType.Band6)
                {
                    this.resistorBand1Rect.Visibility = Visibility.Visible;
                    this.resistorBand2Rect.Visibility = Visibility.Visible;
                    this.resistorBand3Rect.Visibility = Visibility.Visible;
                    this.resistorBand4Rect.Visibility = Visibility.Visible;
                    this.resistorBand5Rect.Visibility = Visibility.Visible;
                    this.resistorBand6Rect.Visibility = Visibility.Visible;
                    this.resistorTemperatureLabel.Visibility = Visibility.Visible;
                    this.resistorTemperatureTextBlock.Visibility = Visibility.Visible;
                    this.resistorToleranceLabel.Visibility = Visibility.Visible;
                    this.resistorToleranceTextBlock.Visibility = Visibility.Visible;
                }
                else if (resistorType == ResistorType.Band3)
                {
                    // The 3-band layout keeps only the first three rectangles and hides both the
                    // tolerance and temperature text.
                    this.resistorBand4Rect.Visibility = Visibility.Collapsed;
                    this.resistorBand5Rect.Visibility = Visibility.Collapsed;
                    this.resistorBand6Rect.Visibility = Visibility.Collapsed;
                    this.resistorBand1Rect.Visibility = Visibility.Visible;
                    this.resistorBand2Rect.Visibility = Visibility.Visible;
                    this.resistorBand3Rect.Visibility = Visibility.Visible;
                    this.resistorTemperatureLabel.Visibility = Visibility.Collapsed;
                    this.resistorTemperatureTextBlock.Visibility = Visibility.Collapsed;
                    this.resistorToleranceLabel.Visibility = Visibility.Collapsed;
                    this.resistorToleranceTextBlock.Visibility = Visibility.Collapsed;
                }
                // Recomputes text and repaints because the band count changes how many digits
                // count and which rectangle holds the multiplier; a value outside the four handled
                // types changes no visibility but still refreshes.
                this.UpdateResistorInfo();
                this.UpdateBands();
            }
            get
            {
                return this.resistorType;
            }
        }

        public Resistor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores one band value and repaints its rectangle; digit and coefficient values go
        /// through Convert.ToInt32, which rounds to the nearest integer, sending halves to the even
        /// neighbour.
        /// </summary>
        public void SetBand(BandType bandType, double value)
        {
            if (bandType == BandType.SignificantDigit1)
            {
                this.significantDigit1 = Convert.ToInt32(value);
                resistorBand1Rect.Fill = ResistorUtil.GetSignificantDigitBrush(this.significantDigit1);
            }
            else if (bandType == BandType.SignificantDigit2)
            {
                this.significantDigit2 = Convert.ToInt32(value);
                resistorBand2Rect.Fill = ResistorUtil.GetSignificantDigitBrush(this.significantDigit2);
            }
            else if (bandType == BandType.SignificantDigit3)
            {
                this.significantDigit3 = Convert.ToInt32(value);
                resistorBand3Rect.Fill = ResistorUtil.GetSignificantDigitBrush(this.significantDigit3);
            }
            else if (bandType == BandType.Multiplier)
            {
                this.multiplier = value;
                // Which rectangle receives the multiplier depends on the type set at this moment;
                // the UpdateBands call below repaints all rectangles from the fields anyway.
                if (this.resistorType == ResistorType.Band4 || this.resistorType == ResistorType.Band3)
                {
                    resistorBand3Rect.Fill = ResistorUtil.GetMultiplierBrush(this.multiplier);
                }
                else
                {
                    resistorBand4Rect.Fill = ResistorUtil.GetMultiplierBrush(this.multiplier);
                }
            }
            else if (bandType == BandType.Tolerance)
            {
                this.tolerance = value;
                this.resistorBand5Rect.Fill = ResistorUtil.GetToleranceBrush(this.tolerance);
            }
            else if (bandType == BandType.TemperatureCoefficient)
            {
                this.temperatureCoefficient = Convert.ToInt32(value);
                this.resistorBand6Rect.Fill = ResistorUtil.GetTemperatureCoefficientBrush(this.temperatureCoefficient);
            }
            this.UpdateResistorInfo();
            this.UpdateBands();
        }

        /// <summary>
        /// Repaints every rectangle from the fields in an order that matters: the third rectangle
        /// first gets the third digit's colour and, for 3- and 4-band types, is then overwritten
        /// with the multiplier colour.
        /// </summary>
        protected void UpdateBands()
        {
            resistorBand1Rect.Fill = ResistorUtil.GetSignificantDigitBrush(this.significantDigit1);
            resistorBand2Rect.Fill = ResistorUtil.GetSignificantDigitBrush(this.significantDigit2);
            resistorBand3Rect.Fill = ResistorUtil.GetSignificantDigitBrush(this.significantDigit3);

            if (this.resistorType == ResistorType.Band4 || this.resistorType == ResistorType.Band3)
            {
                resistorBand3Rect.Fill = ResistorUtil.GetMultiplierBrush(this.multiplier);
            }
            else
            {
                resistorBand4Rect.Fill = ResistorUtil.GetMultiplierBrush(this.multiplier);
            }
            // Tolerance and coefficient rectangles are painted even while hidden, so they are
            // already correct when a type change shows them.
            resistorBand5Rect.Fill = ResistorUtil.GetToleranceBrush(this.tolerance);
            resistorBand6Rect.Fill = ResistorUtil.GetTemperatureCoefficientBrush(this.temperatureCoefficient);
        }

        /// <summary>
        /// Recomputes the displayed texts from the fields. For digits 4, 7, 0 and multiplier 100, a
        /// 4-band type gives 47 × 100 = 4700 ohms, and a 6-band type gives 470 × 100 = 47000 ohms.
        /// </summary>
        protected void UpdateResistorInfo()
        {
            double ohms;
            if (this.resistorType == ResistorType.Band4 || this.resistorType == ResistorType.Band3)
            {
                ohms = ((this.significantDigit1 * 10) + this.significantDigit2) * this.multiplier;
            }
            else
            {
                ohms = ((this.significantDigit1 * 100) + (this.significantDigit2 * 10) + this.significantDigit3) * this.multiplier;
            }
            resistorOhmsTextBlock.Text = ResistorUtil.GetFormattedOhms(ohms);
            // The p format multiplies by 100 and adds the current culture's percent sign with two
            // decimals, so 0.05 shows as five percent.
            resistorToleranceTextBlock.Text = String.Format("{0:p}", this.tolerance);
            resistorTemperatureTextBlock.Text = this.temperatureCoefficient.ToString();
        }

        /// <summary>
        /// Paints the bands once the control loads, covering the case where neither SetBand nor
        /// ResistorType has run yet.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.UpdateBands();
        }
    }
}
