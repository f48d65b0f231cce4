/*
 * Shared enums for resistor layouts and band kinds, plus the handler signature for band-selection
 * events that carry BandEventArgs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Resistor_Rx
{
    public enum ResistorType { Band3, Band4, Band5, Band6 }
    public enum BandType { SignificantDigit1, SignificantDigit2, SignificantDigit3, Multiplier, Tolerance, TemperatureCoefficient }
    public delegate void SelectedBandChangedEventHandler(object sender, BandEventArgs e);
}
