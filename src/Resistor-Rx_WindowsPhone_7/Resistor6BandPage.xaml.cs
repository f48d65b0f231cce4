/*
 * Drives the six-band resistor page. Each selector (three significant digits, multiplier,
 * tolerance and temperature coefficient) raises SelectedBandChanged, and its handler passes the
 * value to the resistor control under the matching BandType. The band1 to band4 click handlers
 * parse the clicked button's Tag into local digit, multiplier and tolerance fields and call
 * UpdateResistorInfo.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Resistor_Rx
{
    public partial class Resistor6BandPage : PhoneApplicationPage
    {
        private int firstDigit;
        private int secondDigit;
        private double multiplier = 0.01;
        private double tolerance = 0.1;

        public Resistor6BandPage()
        {
            InitializeComponent();
        }

        protected void UpdateResistorInfo()
        {
        }

        #region Band 1
        private void band1_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            string tag = button.Tag.ToString();

            // Expects sender to be a Button with an integer string in Tag; Convert.ToInt32 throws
            // FormatException for other text.
            firstDigit = Convert.ToInt32(tag);

            UpdateResistorInfo();
        }
        #endregion

        #region Band 2
        private void band2_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            string tag = button.Tag.ToString();

            secondDigit = Convert.ToInt32(tag);

            UpdateResistorInfo();
        }
        #endregion

        #region Band 3
        private void band3_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            string tag = button.Tag.ToString();

            // Parsed as a double, so fractional tags like "0.1" work; the decimal separator
            // follows the current culture.
            multiplier = Convert.ToDouble(tag);

            UpdateResistorInfo();
        }
        #endregion

        #region Band 4
        private void band4_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            string tag = button.Tag.ToString();

            tolerance = Convert.ToDouble(tag);

            UpdateResistorInfo();
        }
        #endregion

        private void significantBand1_SelectedBandChanged(object sender, BandEventArgs e)
        {
            resistor.SetBand(BandType.SignificantDigit1, e.Value);
        }

        private void significantBand2_SelectedBandChanged(object sender, BandEventArgs e)
        {
            resistor.SetBand(BandType.SignificantDigit2, e.Value);
        }

        private void significantBand3_SelectedBandChanged(object sender, BandEventArgs e)
        {
            resistor.SetBand(BandType.SignificantDigit3, e.Value);
        }

        private void multiplierBand_SelectedBandChanged(object sender, BandEventArgs e)
        {
            resistor.SetBand(BandType.Multiplier, e.Value);
        }

        private void toleranceBand_SelectedBandChanged(object sender, BandEventArgs e)
        {
            resistor.SetBand(BandType.Tolerance, e.Value);
        }

        private void temperatureBand_SelectedBandChanged(object sender, BandEventArgs e)
        {
            // For this band e.Value is the ppm number that TemperatureBand parsed from its clicked
            // button's Tag.
            resistor.SetBand(BandType.TemperatureCoefficient, e.Value);
        }
    }
}
