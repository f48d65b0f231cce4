/*
 * Hosts the 4-band resistor page. On load it sets the resistor element's ResistorType to Band4.
 * After that, each of the four band controls raises SelectedBandChanged, and the matching handler
 * passes the chosen value to resistor.SetBand under the corresponding BandType. A parallel set of
 * button handlers parses a button Tag into a field and then calls UpdateResistorInfo.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Resistor_Rx
{
    public partial class Resistor4BandPage : PhoneApplicationPage
    {
        // Constructor
        public Resistor4BandPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Per-band state is written only by the band1 to band4 click handlers: the two digits as
        /// integers, the multiplier and tolerance as doubles.
        /// </summary>
        private int firstDigit = 0;
        private int secondDigit = 0;
        private double multiplier = 0.01;
        private double tolerance = 0.1;


        protected void UpdateResistorInfo()
        {
        }


        private void band1_Click(object sender, RoutedEventArgs e)
        {
            Button source = sender as Button;
            string tag = source.Tag.ToString();

            firstDigit = Convert.ToInt32(tag);

            UpdateResistorInfo();
        }

        private void band2_Click(object sender, RoutedEventArgs e)
        {
            Button source = sender as Button;
            string tag = source.Tag.ToString();

            secondDigit = Convert.ToInt32(tag);

            UpdateResistorInfo();
        }

        private void band3_Click(object sender, RoutedEventArgs e)
        {
            Button source = sender as Button;
            string tag = source.Tag.ToString();

            multiplier = Convert.ToDouble(tag);

            UpdateResistorInfo();
        }

        private void band4_Click(object sender, RoutedEventArgs e)
        {
            Button source = sender as Button;
            string tag = source.Tag.ToString();

            tolerance = Convert.ToDouble(tag);

            UpdateResistorInfo();
        }

        /// <summary>
        /// Each band handler forwards only e.Value, labelled with the BandType of the band it
        /// belongs to.
        /// </summary>
        private void significantBand1_SelectedBandChanged(object sender, BandEventArgs e)
        {
            resistor.SetBand(BandType.SignificantDigit1, e.Value);
        }

        private void significantBand2_SelectedBandChanged(object sender, BandEventArgs e)
        {
            resistor.SetBand(BandType.SignificantDigit2, e.Value);
        }

        private void multiplierBand_SelectedBandChanged(object sender, BandEventArgs e)
        {
            resistor.SetBand(BandType.Multiplier, e.Value);
        }

        private void toleranceBand_SelectedBandChanged(object sender, BandEventArgs e)
        {
            resistor.SetBand(BandType.Tolerance, e.Value);
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting the type on Loaded runs once the page's elements exist, before the user can
            // pick any band.
            resistor.ResistorType = ResistorType.Band4;
        }
    }
}
