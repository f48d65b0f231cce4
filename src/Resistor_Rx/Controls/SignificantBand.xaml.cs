/*
 * Offers a row of coloured buttons for one significant digit. Clicking one reads the digit from
 * the button's Tag, shows that digit and colour, and raises SelectedBandChanged with a
 * BandEventArgs carrying both.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Resistor_Rx
{
    public partial class SignificantBand : UserControl
    {
        private Brush bandBrush = new SolidColorBrush(Colors.Black);
        private int significantDigit = 0;

        public event SelectedBandChangedEventHandler SelectedBandChanged;

        public string Title
        {
            set
            {
                this.bandTitleTextBlock.Text = value;
            }
            get
            {
                return this.bandTitleTextBlock.Text;
            }
        }

        public SignificantBand()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raises the event only when a handler is attached, so clicks with no subscriber just
        /// update the display.
        /// </summary>
        protected virtual void OnSelectedBandChanged(BandEventArgs e)
        {
            if (SelectedBandChanged != null)
            {
                SelectedBandChanged(this, e);
            }
        }

        private void band_Click(object sender, RoutedEventArgs e)
        {
            Button selectedBand = sender as Button;
            // Each button's Tag must hold an integer string, or Convert.ToInt32 throws here.
            String selectedBandTag = selectedBand.Tag.ToString();
            significantDigit = Convert.ToInt32(selectedBandTag);
            this.bandSelectedTextBlock.Text = selectedBandTag;
            this.bandSelectedRect.Background = selectedBand.Background;
            // The chosen button's own background becomes the shown and reported colour, so
            // changing a button's colour in the layout changes what listeners receive.
            this.bandBrush = selectedBand.Background;
            OnSelectedBandChanged(new BandEventArgs(this.significantDigit, bandBrush));
        }
    }

    /// <summary>
    /// A read-only carrier for a selected band: its value and brush are fixed at construction.
    /// </summary>
    public class BandEventArgs : EventArgs
    {
        private double value;
        private Brush bandBrush;

        public double Value
        {
            get
            {
                return this.value;
            }
        }

        public Brush BandBrush
        {
            get
            {
                return this.bandBrush;
            }
        }

        public BandEventArgs(double value, Brush bandBrush)
        {
            this.value = value;
            this.bandBrush = bandBrush;
        }
    }
}
