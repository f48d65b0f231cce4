/*
 * Offers a tolerance picker built the same way as the multiplier picker. A button's Tag holds a
 * tolerance fraction. A click stores that fraction with the button's brush, echoes both in the
 * control, and raises SelectedBandChanged for the hosting page.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Resistor_Rx
{
    public partial class ToleranceBand : UserControl
    {
        public ToleranceBand()
        {
            InitializeComponent();
        }

        public string Title
        {
            get
            {
                return bandTitleTextBlock.Text;
            }

            set
            {
                bandTitleTextBlock.Text = value;
            }
        }

        /// <summary>
        /// These start at 0.1 with a black brush until the first click replaces both.
        /// </summary>
        private double tolerance = 0.1;
        private Brush bandBrush = new SolidColorBrush(Colors.Black);

        public event SelectedBandChangedEventHandler SelectedBandChanged;

        protected virtual void OnSelectedBandChanged(BandEventArgs e)
        {
            if (SelectedBandChanged != null)
            {
                this.SelectedBandChanged(this, e);
            }
        }

        private void band_Click(object sender, RoutedEventArgs e)
        {
            Button source = sender as Button;
            string tag = source.Tag.ToString();

            // The invariant culture makes a tag such as 0.05 parse the same way whatever the
            // device's decimal separator.
            tolerance = Convert.ToDouble(tag, CultureInfo.InvariantCulture);

            bandSelectedTextBlock.Text = tag;
            bandSelectedRect.Background = source.Background;
            bandBrush = source.Background;

            this.OnSelectedBandChanged(new BandEventArgs(tolerance, bandBrush));
        }
    }
}
