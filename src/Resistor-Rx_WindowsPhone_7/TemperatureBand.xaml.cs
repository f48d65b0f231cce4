/*
 * A user control for choosing a temperature-coefficient band. A click on one of its buttons reads
 * the button's Tag as a ppm number, shows the tag and the button's background as the current
 * selection, and raises SelectedBandChanged with the number and the brush.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Resistor_Rx
{
    public partial class TemperatureBand : UserControl
    {
        private int temperaturePpm = 100;
        private Brush bandBrush = new SolidColorBrush(Colors.Black);

        public string Title
        {
            get { return bandTitleTextBlock.Text; }
            set { bandTitleTextBlock.Text = value; }
        }

        public TemperatureBand()
        {
            InitializeComponent();
        }

        public event SelectedBandChangedEventHandler SelectedBandChanged;

        /// <summary>
        /// Checks for null so that a click with no subscribers raises nothing instead of throwing.
        /// </summary>
        protected virtual void OnSelectedBandChanged(BandEventArgs e)
        {
            if (SelectedBandChanged != null)
            {
                SelectedBandChanged(this, e);
            }
        }

        #region Band 1
        private void band_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            string tag = button.Tag.ToString();

            // temperaturePpm stays at 100 until a click; a non-integer Tag throws FormatException
            // here, before any display is updated.
            temperaturePpm = Convert.ToInt32(tag);

            bandSelectedTextBlock.Text = tag;
            bandSelectedRect.Background = button.Background;
            bandBrush = button.Background;

            OnSelectedBandChanged(new BandEventArgs(temperaturePpm, bandBrush));
        }
        #endregion
    }
}
